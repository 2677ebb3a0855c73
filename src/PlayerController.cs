using System.Collections;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Unity calls this on the fixed physics step rather than once per frame, so Rigidbody2D forces
	/// and velocity changes belong here rather than in Update.
	/// </summary>
	private void FixedUpdate()
	{
	}

	public void DanoHurt(int DanoRecibido)
	{
	}

	private IEnumerator VisualFeedback()
	{
		return null;
	}

	public void RecuperaCorazon(int CantidadQueRecupera)
	{
	}

	private bool IsGrounded()
	{
		return default(bool);
	}

	public void Saltar()
	{
	}

	private IEnumerator SaltoCount()
	{
		return null;
	}

	public void Disparar()
	{
	}

	public void DetenerRafaga()
	{
	}

	public void Flip()
	{
	}

	private PlayerController _playerController;

	private SpriteRenderer _spriteRenderer;

	private Animator _Animator;

	private Rigidbody2D _rigidbody2D;

	private BoxCollider2D _boxCollider2D;

	private AudioSource _audioSource;

	/// <summary>
	/// SerializeField keeps this mask private to the class while still letting it be set in the
	/// Inspector.
	/// </summary>
	[SerializeField]
	private LayerMask GroundLayer;

	private Vector2 _movement;

	public bool _facingRight;

	public Joystick joystick;

	/// <summary>
	/// Vida is public, so other scripts can read or change the health value directly.
	/// </summary>
	public int Vida;

	public float speed;

	public float JumpForce;

	public GameObject SonidoSaltar;

	public GameObject PlayerWeapons;

	public GameObject DeteccionBox;

	private bool Saltando;
}
