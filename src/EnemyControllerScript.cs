/*
 * Drives one 2D enemy: it picks one of three weapons at start, faces left or right by mirroring
 * its scale, walks while not standing still, and drops coins once on death. Other scripts steer it
 * through the public fields Quieto, Disparando, Velocidad and NumeroArmaRandom and through Flip
 * and DanoEnemy. Update turns those fields into animator flags, movement and the weapon's burst
 * mode each frame. Awake must capture the starting scale before Orientar runs, because both
 * facings are built from it.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemyControllerScript: MonoBehaviour {

    private EnemyControllerScript enemyControllerScript;
    private Animator _animator;
    private Rigidbody2D _rigidbody2D;
    private SpriteRenderer _spriteRenderer;
    private BoxCollider2D _boxCollider2D;
    private AudioSource _audioSource;

    public int Vida;
    public float Velocidad;
    public bool Disparando;
    public bool Quieto;
    public bool DireccionLeftRight;
    public bool Murio;
    public GameObject Arma;
    public int NumeroArmaRandom;
    public GameObject Pistola;
    public GameObject Ak47;
    public GameObject Escopeta;
    public GameObject EnemyFlipDetection;
    public GameObject DetectionBoxes;
    public GameObject CoinPrefab;
    public Transform CoinPoint;
    /// <summary>
    /// Starting scale captured in Awake, so flips set the scale outright and never compound.
    /// Example: a start scale of (2,2) gives (-2,2) facing left and (2,2) facing right, however
    /// often Flip runs.
    /// </summary>
    private float Scalex;
    private float Scaley;

    void Awake() {
        _animator = GetComponent<Animator>();
        _spriteRenderer = GetComponent<SpriteRenderer>();
        _rigidbody2D = GetComponent<Rigidbody2D>();
        _boxCollider2D = GetComponent<BoxCollider2D>();
        _audioSource = GetComponent<AudioSource>();
        Scalex = transform.localScale.x;
        Scaley = transform.localScale.y;
    }

    void Start() {

        // The integer overload of Random.Range excludes the upper bound, so the result is 0, 1 or
        // 2. These values match the three weapon objects toggled in Update and the three intervals
        // in EnemyDetectionBoxScript.SeleccionDeArma.
        NumeroArmaRandom = Random.Range(0, 3);
        Orientar();
    }

    /// <summary>
    /// Sets the body's x sign from DireccionLeftRight and gives EnemyFlipDetection the opposite
    /// sign. It places the detector at x = 7 when DireccionLeftRight is set and at x = -7
    /// otherwise, at y = -0.7 in both cases.
    /// </summary>
    void Orientar() {
        if (DireccionLeftRight) {
            transform.localScale = new Vector3(-Scalex, Scaley);
            EnemyFlipDetection.transform.localScale = new Vector3(Scalex, Scaley);
            EnemyFlipDetection.transform.localPosition = new Vector3(7, -0.7f);
        }

        else {
            transform.localScale = new Vector3(Scalex, Scaley);
            EnemyFlipDetection.transform.localScale = new Vector3(-Scalex, Scaley);
            EnemyFlipDetection.transform.localPosition = new Vector3(-7, -0.7f);
        }
    }

    void Update() {

        // Re-applied every frame, so a runtime change to NumeroArmaRandom swaps the visible weapon
        // on the next frame. Exactly one weapon shows for 0 to 2, and none for any other value.
        if(NumeroArmaRandom == 0) { Pistola.SetActive(true); }
        else { Pistola.SetActive(false); }
        if (NumeroArmaRandom == 1) { Ak47.SetActive(true); }
        else { Ak47.SetActive(false); }
        if (NumeroArmaRandom == 2) { Escopeta.SetActive(true); }
        else { Escopeta.SetActive(false); }


        // Runs every frame while Vida <= 0. Disabling both detectors stops further flips and
        // shooting triggers, and the Murio latch limits InstanciarMoneda to a single call.
        if (Vida <= 0) {
            _rigidbody2D.gravityScale = 20f;
            Quieto = true;
            Disparando = false;
            DetectionBoxes.SetActive(false);
            EnemyFlipDetection.SetActive(false);
            _animator.SetBool("Murio", true);
            if (Murio == false) {
                Murio = true;
                InstanciarMoneda();
            }
        }

        else {

            // Walking moves the transform, not the rigidbody, so only physics motion such as
            // falling or being pushed sets Jumping.
            if (_rigidbody2D.velocity == new Vector2(0f, 0f)) { _animator.SetBool("Jumping", false); }
            else { _animator.SetBool("Jumping", true); }

            if (Quieto == false) {
                // Velocidad moves the body the way it faces: left while DireccionLeftRight is set.
                transform.position += new Vector3((DireccionLeftRight ? -Velocidad : Velocidad) * Time.deltaTime, 0f);
                _animator.SetBool("Running", true);
            }
            else { _animator.SetBool("Running", false); }

            // While Disparando is set, the weapon re-fires by itself after each interval.
            if (!Disparando) { Arma.GetComponent<EnemyWeaponScript>().EsDeRafaga = false; }
            else { Arma.GetComponent<EnemyWeaponScript>().EsDeRafaga = true; }

        }
    }

    /// <summary>
    /// A living enemy also pauses through TiempoQuieto after turning; a dead one only turns.
    /// </summary>
    public void Flip() {
        DireccionLeftRight = !DireccionLeftRight;
        Orientar();
        if (Vida > 0) {
            StartCoroutine(TiempoQuieto());
        }
    }

    void OnTriggerEnter2D(Collider2D collision) {
        if (collision.gameObject.tag == "parartodo") {
            // Clearing Quieto here is overridden at once while alive, because Flip's TiempoQuieto
            // sets it back to true.
            Quieto = false;
            Flip();
        }
       
    }

    /// <summary>
    /// Stands still for 1.5 s, sets Velocidad to 3 whatever it was before, and resumes walking 0.1
    /// s later. Overlapping runs from repeated flips each finish, so an earlier run can clear
    /// Quieto before a later pause ends.
    /// </summary>
    IEnumerator TiempoQuieto() {
        Velocidad = 0f;
        _animator.SetBool("Running", false);
        Quieto = true;

        yield return new WaitForSeconds(1.5f);
        Velocidad = 3;

        yield return new WaitForSeconds(0.1f);
        Quieto = false;
    }


    public void DanoEnemy(int DanoRecibido) {

        Vida -= DanoRecibido;
        // Only a hit that leaves the enemy alive, while it isn't shooting, turns it around. Sound
        // and flash play on every hit, including the killing one.
        if (Disparando == false && Vida > 0) { Flip(); }
        _audioSource.Play();
        StartCoroutine(VisualFeedback());
    }

    IEnumerator VisualFeedback() {

        // A half-transparent red tint for 0.1 s, then opaque white, which replaces any other
        // colour the sprite had.
        _spriteRenderer.color = new Color(1f, 0f, 0f, 0.5f);

        yield return new WaitForSeconds(0.1f);
        _spriteRenderer.color = new Color(1f, 1f, 1f, 1f);

    }

    /// <summary>
    /// Spawns 11 coins at CoinPoint: 3 worth 1, 6 worth 5 and 2 worth 10, for a total of 3 + 30 +
    /// 20 = 53.
    /// </summary>
    public void InstanciarMoneda() {

        for (int i = 0; i < 3; i++) {

            GameObject _coin;
            _coin = Instantiate(CoinPrefab, CoinPoint.position, Quaternion.identity);
            _coin.transform.GetComponent<CoinScript>().ValorMoneda = 1;
        }

        for (int i = 0; i < 6; i++) {

            GameObject _coin;
            _coin = Instantiate(CoinPrefab, CoinPoint.position, Quaternion.identity);
            _coin.transform.GetComponent<CoinScript>().ValorMoneda = 5;
        }

        for (int i = 0; i < 2; i++) {

            GameObject _coin;
            _coin = Instantiate(CoinPrefab, CoinPoint.position, Quaternion.identity);
            _coin.transform.GetComponent<CoinScript>().ValorMoneda = 10;
        }
    }
}
