using System.Collections;

using UnityEngine;

public class WeaponsScript : MonoBehaviour
{
	private void Awake()
	{
		this._animator = this.shooter.GetComponent<Animator>();
	}

	/// <summary>
	/// Update is public, so other scripts can call it on top of Unity's once-per-frame call.
	/// </summary>
	public void Update()
	{
		// While fire is held the gun shoots again as soon as its cooldown ends.
		if (this.EsRafaga)
		{
			this.Shoot();
		}
	}

	public void IniciaRafaga()
	{
		this.EsRafaga = true;
		this.Shoot();
	}

	public void DetenerRafaga()
	{
		this.EsRafaga = false;
	}

	/// <summary>
	/// One bullet from the fire point, the way the shooter faces, then none until TiempoParaDispara
	/// has passed.
	/// </summary>
	public void Shoot()
	{
		if (!this.countdown)
		{
			GameObject bala = UnityEngine.Object.Instantiate(this.bulletPrefab, this._firePoint.position, Quaternion.identity);
			bala.GetComponent<Bullet>().direction = this.shooter.GetComponent<PlayerController>()._facingRight ? Vector2.right : Vector2.left;
			this.countdown = true;
			base.StartCoroutine(this.TiempoParaVolverADisparar());
		}
	}

	private IEnumerator TiempoParaVolverADisparar()
	{
		yield return new WaitForSeconds(this.TiempoParaDispara);
		this.countdown = false;
	}

	private Animator _animator;

	public GameObject bulletPrefab;

	public GameObject shooter;

	public Transform _firePoint;

	private bool countdown;

	public float TiempoParaDispara;

	public bool EsRafaga;
}
