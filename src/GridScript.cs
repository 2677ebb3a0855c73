using System;
using UnityEngine;

public class GridScript : MonoBehaviour
{
	private void Start()
	{
		// One terrain generator is created per grid, at SpawnPoint and without rotation.
		UnityEngine.Object.Instantiate(this.GeneradorTerreno, this.SpawnPoint.position, Quaternion.identity);
		// The next chunk is spawned where this one ends.
		SpawnTerreno.spawnTerreno.CambiarSpawnPoint(this.SpawnPoint);
	}

	public GameObject GeneradorTerreno;

	public Transform SpawnPoint;
}
