/*
 * Destroys the assigned ObjetoPadre, not only this object, when DestruirTerreno's trigger calls
 * it.
 */
using System;
using UnityEngine;

public class DestruirTerrenoActivador : MonoBehaviour
{
	public void DestruirTodo()
	{
		UnityEngine.Object.Destroy(this.ObjetoPadre);
	}

	public GameObject ObjetoPadre;
}
