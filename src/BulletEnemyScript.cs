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
    }

    private void Start()
    {
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
    }

    /// <summary>
    /// Runs on the fixed physics step, so moves made here do not depend on frame rate.
    /// </summary>
    private void FixedUpdate()
    {
    }
}
