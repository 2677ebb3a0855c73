/*
 * A heart pickup. When a collider tagged Player enters the trigger, the player gains
 * CuentoRecupera, the sound is spawned and the pickup destroys itself.
 */
using UnityEngine;

public class RorazonRecuperaScript : MonoBehaviour
{
	public void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.CompareTag("Player"))
		{
			collision.GetComponent<PlayerController>().RecuperaCorazon(this.CuentoRecupera);
			UnityEngine.Object.Instantiate(this.Sound, base.transform.position, Quaternion.identity);
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public int CuentoRecupera;

	public GameObject Sound;
}
