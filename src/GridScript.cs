using System;
using UnityEngine;

public class GridScript : MonoBehaviour
{
	private void Start()
	{
		// One terrain generator is created per grid, at SpawnPoint and without rotation.
		UnityEngine.Object.Instantiate(this.GeneradorTerreno, this.SpawnPoint.position, Quaternion.identity);
	}

	public GameObject GeneradorTerreno;

	public Transform SpawnPoint;
}
