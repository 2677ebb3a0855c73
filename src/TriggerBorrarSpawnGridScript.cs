using UnityEngine;

public class TriggerBorrarSpawnGridScript : MonoBehaviour
{
	private void Awake()
	{
	}

	private void OnTriggerEnter2D(Collider2D collision)
	{
	}

	public void ReactivarMovimeinto()
	{
	}

	public static TriggerBorrarSpawnGridScript triggerBorrarSpawnGridScript;

	public GameObject BackGroundAnim;

	public GameObject ParedPincho;
}
