/*
 * Spawns one enemy each time this component starts. Start runs TiempoSpawn, which shows Alerta,
 * waits, hides it and then calls GeneraEnemigo. GeneraEnemigo first sets Vida on every referenced
 * animal once the GameManager's play time passes the threshold. It then clones one animal chosen
 * at random, so the clone carries the raised value.
 */
using System.Collections;
using UnityEngine;

public class SpawnEnemyScript : MonoBehaviour
{
	public void Start()
	{
		base.StartCoroutine(this.TiempoSpawn());
	}

	/// <summary>
	/// One of the nine animals, at random, at SpawnPointEnemy.
	/// </summary>
	public void GeneraEnemigo()
	{
		this.AumentarVidaEnemy();
		// The integer Range excludes its upper bound, so this gives 0 to 8, one index for each
		// entry of Enemigos(). The float is cast back to int for indexing.
		this.NumeroParaSeleccionarEnemigo = UnityEngine.Random.Range(0, 9);
		UnityEngine.Object.Instantiate(this.Enemigos()[(int)this.NumeroParaSeleccionarEnemigo], this.SpawnPointEnemy.position, Quaternion.identity);
	}

	private IEnumerator TiempoSpawn()
	{
		// The alert shows for TiempoParaAparecer seconds, then the enemy comes.
		this.Alerta.SetActive(true);
		yield return new WaitForSeconds(this.TiempoParaAparecer);
		this.Alerta.SetActive(false);
		this.GeneraEnemigo();
	}

	/// <summary>
	/// Once play time passes TiempoDeJuegoParaVidaEnemy, the animals come with NuevaVidaEnemy.
	/// </summary>
	public void AumentarVidaEnemy()
	{
		if (GameManager.gameManager.TiempoDeJuego > this.TiempoDeJuegoParaVidaEnemy)
		{
			foreach (GameObject enemigo in this.Enemigos())
			{
				// This writes to the referenced originals rather than to enemies already spawned,
				// so only later clones get the new Vida.
				enemigo.GetComponent<EnemyControllerScript>().Vida = this.NuevaVidaEnemy;
			}
		}
	}

	private GameObject[] Enemigos()
	{
		// The order here decides which index picks which animal. A new array is built on every
		// call.
		return new GameObject[] { this.Buho, this.Cerdo, this.Cocodrilo, this.Conejo, this.Gato, this.Mapache, this.Panda, this.Perro, this.Pinguino };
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
