/*
 * Moves the player's 2D body from an on-screen joystick: Update reads the horizontal axis, turns
 * the sprite and sets the animator flags, and FixedUpdate turns that axis into horizontal speed.
 * Health is kept in Vida, and each damage or healing call sends the new count to the hearts
 * display; at zero or below the game manager is told. Jumping and firing are started from outside,
 * and firing is passed on to the PlayerWeaponsScript on PlayerWeapons. Awake caches the components
 * that the later methods use.
 */
using System.Collections;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	private void Awake()
	{
		this._spriteRenderer = base.GetComponent<SpriteRenderer>();
		this._Animator = base.GetComponent<Animator>();
		this._rigidbody2D = base.GetComponent<Rigidbody2D>();
		this._boxCollider2D = base.GetComponent<BoxCollider2D>();
		this._audioSource = base.GetComponent<AudioSource>();
	}

	private void Start()
	{
		CorazonesGUIScript.corazonesGUIScript.ActualizarCorazones(this.Vida);
	}

	private void Update()
	{
		// Only the horizontal axis is read, so the joystick's vertical input never moves the
		// player.
		this._movement = new Vector2(this.joystick.Horizontal, 0f);
		// Turns to face the way the joystick points.
		if ((this._movement.x > 0f && !this._facingRight) || (this._movement.x < 0f && this._facingRight))
		{
			this.Flip();
		}
		this._Animator.SetBool("Running", this._movement.x != 0f);
		// Jumping is true whenever the box is off the ground, so falls animate as jumps too.
		this._Animator.SetBool("Jumping", !this.IsGrounded());
	}

	private void FixedUpdate()
	{
		// For example, an axis of 0.5 with speed 6 gives 3 units per second. Vertical velocity is
		// kept so that gravity and jumps are untouched.
		this._rigidbody2D.velocity = new Vector2(this._movement.x * this.speed, this._rigidbody2D.velocity.y);
	}

	/// <summary>
	/// Takes hearts, flashes and updates the hearts shown; with none left the run ends.
	/// </summary>
	public void DanoHurt(int DanoRecibido)
	{
		// There is no lower bound. A 3-damage hit at Vida 1 leaves -2, which still counts as
		// death. Every later hit calls PlayerDeath again.
		this.Vida -= DanoRecibido;
		base.StartCoroutine(this.VisualFeedback());
		CorazonesGUIScript.corazonesGUIScript.ActualizarCorazones(this.Vida);
		if (this.Vida <= 0)
		{
			GameManager.gameManager.PlayerDeath();
		}
	}

	private IEnumerator VisualFeedback()
	{
		// The sprite turns half-transparent red for 0.1 s and then returns to opaque white. Each
		// hit starts its own coroutine.
		this._spriteRenderer.color = new Color(1f, 0f, 0f, 0.5f);
		yield return new WaitForSeconds(0.1f);
		this._spriteRenderer.color = new Color(1f, 1f, 1f, 1f);
	}

	public void RecuperaCorazon(int CantidadQueRecupera)
	{
		// Healing has no upper cap on Vida.
		this.Vida += CantidadQueRecupera;
		CorazonesGUIScript.corazonesGUIScript.ActualizarCorazones(this.Vida);
	}

	private bool IsGrounded()
	{
		return this._boxCollider2D.IsTouchingLayers(this.GroundLayer);
	}

	/// <summary>
	/// Jumps only from the ground, and not again until SaltoCount has run out.
	/// </summary>
	public void Saltar()
	{
		if (this.IsGrounded() && !this.Saltando)
		{
			// This replaces the current vertical speed rather than adding to it.
			this._rigidbody2D.velocity = new Vector2(this._rigidbody2D.velocity.x, this.JumpForce);
			UnityEngine.Object.Instantiate(this.SonidoSaltar, base.transform.position, Quaternion.identity);
			base.StartCoroutine(this.SaltoCount());
		}
	}

	private IEnumerator SaltoCount()
	{
		// Saltando blocks jumps for 0.5 s after takeoff. Without it, presses in the frames while
		// the box still touches the ground would jump again.
		this.Saltando = true;
		yield return new WaitForSeconds(0.5f);
		this.Saltando = false;
	}

	public void Disparar()
	{
		this.PlayerWeapons.GetComponent<PlayerWeaponsScript>().Disparar();
	}

	public void DetenerRafaga()
	{
		this.PlayerWeapons.GetComponent<PlayerWeaponsScript>().DetenerRafaga();
	}

	public void Flip()
	{
		this._facingRight = !this._facingRight;
		// Negating the x scale mirrors the sprite and any child objects.
		base.transform.localScale = new Vector3(-base.transform.localScale.x, base.transform.localScale.y);
	}

	private PlayerController _playerController;

	private SpriteRenderer _spriteRenderer;

	private Animator _Animator;

	private Rigidbody2D _rigidbody2D;

	private BoxCollider2D _boxCollider2D;

	private AudioSource _audioSource;

	[SerializeField]
	private LayerMask GroundLayer;

	private Vector2 _movement;

	public bool _facingRight;

	public Joystick joystick;

	public int Vida;

	public float speed;

	public float JumpForce;

	public GameObject SonidoSaltar;

	public GameObject PlayerWeapons;

	public GameObject DeteccionBox;

	private bool Saltando;
}
