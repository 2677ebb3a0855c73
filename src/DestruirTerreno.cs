/*
 * Any collider entering this trigger that carries a DestruirTerrenoActivador has that activator's
 * ObjetoPadre destroyed.
 */
using UnityEngine;

public class DestruirTerreno : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D collision)
	{
		DestruirTerrenoActivador activador = collision.GetComponent<DestruirTerrenoActivador>();
		if (activador != null)
		{
			activador.DestruirTodo();
		}
	}
}
