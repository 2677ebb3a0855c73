using System.Collections;

using UnityEngine;

public class WeaponsScript : MonoBehaviour
{
	private void Awake()
	{
	}

	/// <summary>
	/// Update is public, so other scripts can call it on top of Unity's once-per-frame call.
	/// </summary>
	public void Update()
	{
	}

	public void IniciaRafaga()
	{
	}

	public void DetenerRafaga()
	{
	}

	public void Shoot()
	{
	}

	private IEnumerator TiempoParaVolverADisparar()
	{
		return null;
	}

	private Animator _animator;

	public GameObject bulletPrefab;

	public GameObject shooter;

	public Transform _firePoint;

	private bool countdown;

	public float TiempoParaDispara;

	public bool EsRafaga;
}
