using UnityEngine;

public class BulletEnemyScript : MonoBehaviour
{
    public int Damage;

    public float speed;

    public Vector2 direction;

    public float livingTime;

    private SpriteRenderer _renderer;

    private Rigidbody2D _rigidbody;

    private AudioSource audioSource;

    private BoxCollider2D _boxCollider2D;

    /// <summary>
    /// Awake runs before Start, so Start can use anything set up here.
    /// </summary>
    private void Awake()
    {
        _renderer = GetComponent<SpriteRenderer>();
        _rigidbody = GetComponent<Rigidbody2D>();
        audioSource = GetComponent<AudioSource>();
        _boxCollider2D = GetComponent<BoxCollider2D>();
    }

    /// <summary>
    /// The bullet goes by itself once livingTime has passed.
    /// </summary>
    private void Start()
    {
        Destroy(gameObject, livingTime);
    }

    /// <summary>
    /// Hurts the player it hits and goes; walls and floor stop it too.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            collision.GetComponent<PlayerController>().DanoHurt(Damage);
            Destroy(gameObject);
        }
        if (collision.CompareTag("parartodo") || collision.CompareTag("floor"))
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Runs on the fixed physics step, so moves made here do not depend on frame rate.
    /// </summary>
    private void FixedUpdate()
    {
        _rigidbody.velocity = direction * speed;
    }
}
