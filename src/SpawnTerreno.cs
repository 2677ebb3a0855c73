using UnityEngine;

public class SpawnTerreno : MonoBehaviour
{
	public void Start()
	{
		SpawnTerreno.spawnTerreno = this;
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

	/// <summary>
	/// A random chunk of Terreno2 to Terreno10 at SpawnPoint; once NumeroAparecerJefe chunks have
	/// come, the boss's chunk instead, until the boss is beaten. The boss's fight starts as it comes.
	/// </summary>
	public void SpawnNuevoGrid()
	{
		this.NumeroAparecerJefe--;
		if (this.NumeroAparecerJefe <= 0 && !this.JefeDerrotado)
		{
			UnityEngine.Object.Instantiate(this.TerrenoJefe, this.SpawnPoint.position, Quaternion.identity).GetComponentInChildren<JefeScript>().IniciarLoop();
			return;
		}
		GameObject[] terrenos = new GameObject[] { this.Terreno2, this.Terreno3, this.Terreno4, this.Terreno5, this.Terreno6, this.Terreno7, this.Terreno8, this.Terreno9, this.Terreno10 };
		this.NumeroRandom = UnityEngine.Random.Range(0, terrenos.Length);
		UnityEngine.Object.Instantiate(terrenos[this.NumeroRandom], this.SpawnPoint.position, Quaternion.identity);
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
