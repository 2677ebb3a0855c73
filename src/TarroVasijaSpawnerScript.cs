/*
 * Places either a Tarro or a Vasija at this position, chosen once at Start.
 */
using System;
using UnityEngine;

public class TarroVasijaSpawnerScript : MonoBehaviour
{
	private void Start()
	{
		this.NumeroRandom = UnityEngine.Random.Range(1, 100);
		// Range gives 1 to 99, so 50 to 99 picks Tarro and 1 to 49 picks Vasija.
		if (this.NumeroRandom >= 50)
		{
			UnityEngine.Object.Instantiate(this.Tarro, base.transform.position, Quaternion.identity);
			return;
		}
		UnityEngine.Object.Instantiate(this.Vasija, base.transform.position, Quaternion.identity);
	}

	public GameObject Tarro;

	public GameObject Vasija;

	private int NumeroRandom;
}
