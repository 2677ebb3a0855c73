using UnityEngine;

public class TriggerBorrarSpawnGridScript : MonoBehaviour
{
	private void Awake()
	{
		TriggerBorrarSpawnGridScript.triggerBorrarSpawnGridScript = this;
	}

	/// <summary>
	/// On the player: a chunk's terrain generator spawns the next chunk and goes; the boss's chunk
	/// halts the background and the spiked wall.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.CompareTag("GeneradorTerreno"))
		{
			SpawnTerreno.spawnTerreno.SpawnNuevoGrid();
			UnityEngine.Object.Destroy(collision.gameObject);
		}
		if (collision.CompareTag("TerrenoJefe"))
		{
			this.BackGroundAnim.GetComponent<Animator>().enabled = false;
			this.ParedPincho.GetComponent<Animator>().enabled = false;
		}
	}

	public void ReactivarMovimeinto()
	{
		this.BackGroundAnim.GetComponent<Animator>().enabled = true;
		this.ParedPincho.GetComponent<Animator>().enabled = true;
	}

	public static TriggerBorrarSpawnGridScript triggerBorrarSpawnGridScript;

	public GameObject BackGroundAnim;

	public GameObject ParedPincho;
}
