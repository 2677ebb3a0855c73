using System.Collections;
using UnityEngine;

public class SpawnEnemyScript : MonoBehaviour
{
	public void Start()
	{
	}

	public void GeneraEnemigo()
	{
	}

	private IEnumerator TiempoSpawn()
	{
		// This waits TiempoParaAparecer seconds, then the coroutine ends.
		yield return new WaitForSeconds(this.TiempoParaAparecer);
		yield break;
	}

	public void AumentarVidaEnemy()
	{
	}

	private IEnumerator GeneraSegundoEnemigoCoroutine()
	{
		yield break;
	}

	public float TiempoParaAparecer;

	public float NumeroParaSeleccionarEnemigo;

	public GameObject Buho;

	public GameObject Cerdo;

	public GameObject Cocodrilo;

	public GameObject Conejo;

	public GameObject Gato;

	public GameObject Mapache;

	public GameObject Panda;

	public GameObject Perro;

	public GameObject Pinguino;

	public Transform SpawnPointEnemy;

	public GameObject Alerta;

	public float TiempoDeJuegoParaVidaEnemy;

	public int NuevaVidaEnemy;
}
