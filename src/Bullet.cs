using UnityEngine;

public class Bullet : MonoBehaviour
{
    private SpriteRenderer _renderer;
    private Rigidbody2D _rigidbody;
    public int Dano;
    public float speed = 500f;
    public Vector2 direction;
    private float livingTime;

    public GameObject SonidoArma;
    public GameObject EfectoExplo;

    private void Awake()
    {
        _renderer = GetComponent<SpriteRenderer>();
        _rigidbody = GetComponent<Rigidbody2D>();
    }

    // Start is called before the first frame update
    private void Start()
    {
        Instantiate(SonidoArma, transform.position, Quaternion.identity);
        _rigidbody.velocity = direction * speed * Time.fixedDeltaTime;
    }

    /// <summary>
    /// An enemy hit hands the damage to what was hit (enemy, jar or boss), spawns the explosion and
    /// removes the bullet; a player hit removes it without the effect.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Enemy"))
        {
            collision.SendMessage("DanoEnemy", Dano);
            Instantiate(EfectoExplo, this.transform.position, Quaternion.identity);
            Destroy(this.gameObject);
        }

        PlayerController player = collision.GetComponent<PlayerController>();
        if (player != null)
        {
            Destroy(gameObject);
        }
    }

    private void FixedUpdate()
    {
        // Lifetime is capped at just over 3 s so missed shots do not pile up.
        if (livingTime > 3f)
        {
            Destroy(gameObject);
        }
        livingTime += Time.deltaTime;
    }
}
