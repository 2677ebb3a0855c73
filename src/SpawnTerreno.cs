using UnityEngine;

public class SpawnTerreno : MonoBehaviour
{
	public void Start()
	{
	}

	private void Update()
	{
	}

	public void CambiarSpawnPoint(Transform TranformaParaSpawn)
	{
		// This keeps a reference to the Transform, not a copy, so later moves of that Transform
		// change where spawning happens.
		this.SpawnPoint = TranformaParaSpawn;
	}

	public void SpawnNuevoGrid()
	{
	}

	public static SpawnTerreno spawnTerreno;

	public float Velocidad;

	private float TiempoAparecer;

	public GameObject Terreno2;

	public GameObject Terreno3;

	public GameObject Terreno4;

	public GameObject Terreno5;

	public GameObject Terreno6;

	public GameObject Terreno7;

	public GameObject Terreno8;

	public GameObject Terreno9;

	public GameObject Terreno10;

	public GameObject TerrenoJefe;

	public int NumeroRandom;

	public int NumeroAparecerJefe;

	public bool JefeDerrotado;

	public Transform SpawnPoint;

	public int CountBajarVelocidad;

	public bool LimiteAlcanzado;
}
