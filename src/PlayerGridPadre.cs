using UnityEngine;

public class PlayerGridPadre : MonoBehaviour
{
	/// <summary>
	/// Unity calls this on every physics step while the other collider stays inside the trigger.
	/// OnTriggerExit2D runs once when that collider leaves.
	/// </summary>
	public void OnTriggerStay2D(Collider2D collision)
	{
		// The player rides the grid it stands on.
		if (collision.CompareTag("floor"))
		{
			this.Player.transform.parent = collision.transform;
		}
	}

	public void OnTriggerExit2D(Collider2D collision)
	{
		if (collision.CompareTag("floor"))
		{
			this.Player.transform.parent = null;
		}
	}

	public GameObject Player;
}
