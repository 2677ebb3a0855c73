/*
 * A breakable pot. A hit through DanoEnemy may drop a coin or a heart, plays the pot's sound and
 * turns off its collider. It then starts the Explotado animation and destroys the pot 0.3 seconds
 * later.
 */
using System;
using UnityEngine;

public class TarroScript : MonoBehaviour
{
	private void Awake()
	{
		this._boxCollider2D = base.GetComponent<BoxCollider2D>();
		this._animator = base.GetComponent<Animator>();
		this._audioSource = base.GetComponent<AudioSource>();
	}

	public void DanoEnemy(int DanoRecibido)
	{
		this.ActivarObjetoAleatorio();
		this._audioSource.Play();
		// Turning off the collider stops further hits from dropping more items during the
		// 0.3-second delay before destruction.
		this._boxCollider2D.enabled = false;
		this._animator.SetBool("Explotado", true);
		UnityEngine.Object.Destroy(base.gameObject, 0.3f);
	}

	public void ActivarObjetoAleatorio()
	{
		// Range gives 1 to 99. Values 1 to 30 drop a coin, 31 to 45 drop a heart, and 46 to 99
		// drop nothing; for example, 40 gives a heart.
		this.NumeroAleatorio = UnityEngine.Random.Range(1, 100);
		if (this.NumeroAleatorio <= 30)
		{
			GameObject moneda = UnityEngine.Object.Instantiate(this.Coin, base.transform.position, Quaternion.identity);
			moneda.transform.position = new Vector2(base.transform.position.x, base.transform.position.y + 0.5f);
			return;
		}
		if (this.NumeroAleatorio > 30 && this.NumeroAleatorio <= 45)
		{
			UnityEngine.Object.Instantiate(this.Corazon, base.transform.position, Quaternion.identity);
		}
	}

	private BoxCollider2D _boxCollider2D;

	private Animator _animator;

	private AudioSource _audioSource;

	public int Vida;

	public GameObject Coin;

	public GameObject Corazon;

	private int NumeroAleatorio;
}
