using UnityEngine;

public class PlayerGridPadre : MonoBehaviour
{
	/// <summary>
	/// Unity calls this on every physics step while the other collider stays inside the trigger.
	/// OnTriggerExit2D runs once when that collider leaves.
	/// </summary>
	public void OnTriggerStay2D(Collider2D collision)
	{
	}

	public void OnTriggerExit2D(Collider2D collision)
	{
	}

	public GameObject Player;
}
