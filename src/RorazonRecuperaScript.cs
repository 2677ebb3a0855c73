using UnityEngine;

public class RorazonRecuperaScript : MonoBehaviour
{
	/// <summary>
	/// Unity only calls this when this collider is a trigger and at least one of the two objects
	/// has a Rigidbody2D.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D collision)
	{
	}

	public int CuentoRecupera;

	public GameObject Sound;
}
