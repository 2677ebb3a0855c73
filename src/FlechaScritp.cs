/*
 * Projectile that destroys itself when it touches a collider tagged "parartodo" or "floor". Awake
 * caches its sprite renderer, animator, rigidbody and box collider.
 */
using UnityEngine;

public class FlechaScritp : MonoBehaviour {

    public int Damage;

    public float speed;
    public Vector2 direction;

    public GameObject DirectionArrow;

    private float livingTime;

    private SpriteRenderer _renderer;
    private Animator _animator;
    private Rigidbody2D _rigidbody;
    private BoxCollider2D _boxCollider2D;

    void Awake() {
        _renderer = GetComponent<SpriteRenderer>();
        _animator = GetComponent<Animator>();
        _rigidbody = GetComponent<Rigidbody2D>();
        _boxCollider2D = GetComponent<BoxCollider2D>();

    }

    private void Start() {

    }

    void FixedUpdate() {
       
    }

    void OnTriggerEnter2D(Collider2D collision) {
        
        // Colliders with any other tag, the player included, leave the projectile intact.
        if (collision.gameObject.tag == "parartodo" || collision.gameObject.tag == "floor" ) {
            Destroy(this.gameObject);
        }
    }
}
