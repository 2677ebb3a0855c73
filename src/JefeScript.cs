using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JefeScript : MonoBehaviour
{
    private JefeScript jefeScript;

    private Animator _animator;
    private Rigidbody2D _rigidbody2D;
    private SpriteRenderer _spriteRenderer;
    private BoxCollider2D _boxCollider2D;
    private AudioSource _audioSource;


    public int Vida;
    public bool Disparando;
    public bool Murio = false;

    public GameObject Arco;
    public GameObject CoinPrefab;
    public Transform CoinPoint;

    private float Scalex;

    private float Scaley;

    //conexiones a todas las referncias necesarias para el movimiento y comportamientop de animacion 
    void Awake()
    {

        _animator = GetComponent<Animator>();
        _rigidbody2D = GetComponent<Rigidbody2D>();
        _boxCollider2D = GetComponent<BoxCollider2D>();
        _spriteRenderer = GetComponent<SpriteRenderer>();
        _audioSource = GetComponent<AudioSource>();
    }


    // Start is called before the first frame update
    void Start()
    {
        //esto se reinicia en cada estadoe jecutado
        Scalex = gameObject.transform.localScale.x;
        Scaley = gameObject.transform.localScale.y;
        Disparando = false;
        Murio = false;
    }

    //ya esta comentado en codigo de jefe 1
    //se hace invoke en el codigo de inicio de luvha del LEVELMANAGEER
    public void IniciarLoop()
    {
        // Murio is cleared here as well as in Start, so a repeated call restarts the loop on a
        // live boss.
        Murio = false; StartCoroutine(LoopAtaque());
    }

    //ya esta comentado en codigo de jefe 1
    //en caso de que la vida de este jefe sea 0 o 0 mas, se quiebra el loop de combate, muere el jefe, se da drop de monedas
    IEnumerator LoopAtaque()
    {
        while (true)
        {
            // Death is detected by polling every frame, not inside DanoEnemy, so this branch runs
            // once at most before the loop exits below.
            if (Vida <= 0)
            {
                Murio = true;

                _animator.SetBool("IsDead", true);
                // Zero gravity and velocity with the collider off keep the dead boss still and
                // stop further hits.
                _rigidbody2D.gravityScale = 0;
                _rigidbody2D.velocity = new Vector2(0, 0);
                _boxCollider2D.enabled = false;
                InstanciarMoneda();
                // The background and the wall move again, and no boss's chunk comes after this.
                TriggerBorrarSpawnGridScript.triggerBorrarSpawnGridScript.ReactivarMovimeinto();
                SpawnTerreno.spawnTerreno.JefeDerrotado = true;

            }
            // DanoEnemy can set Murio without the death branch above running; the loop then exits
            // without the death animation or coins.
            if (Murio == true)
            {
                _animator.SetBool("IsHit", false);

                yield break; // salgo del loop
            }

            // Waits one frame between health checks.
            yield return null;
        }
    }

    //==================================VIDA=========================
    //===============================================================

    public void DanoEnemy(int DanoRecibido)
    {
        // Health may go negative; any value of zero or less counts as dead.
        Vida -= DanoRecibido;
        // Every hit starts its own flash, so rapid hits run overlapping flashes on the same
        // sprite.
        StartCoroutine(VisualFeedback());


        if (Vida <= 0)
        {
            Murio = true;
        }
        else
        {

            _animator.SetBool("IsHit", true);



        }


    }

    //===================sistema para hacer parpadear cuando recibe dano el jefe===================
    //=============================================================================================

    IEnumerator VisualFeedback()
    {
        // Four red flashes of 0.15 s each, about 0.6 s in total.
        int Loop = 0;


        while (true)
        {

            if (Loop < 4)
            {
                Loop++;
                _spriteRenderer.color = Color.red;
                yield return new WaitForSeconds(0.15f);
                // Color takes components from 0 to 1, so 255 in each channel is clamped and
                // displays as white.
                _spriteRenderer.color = new Color(255, 255, 255, 255);
            }
            if (Loop >= 4)
            {
                break;
            }

            yield return null;
        }



    }
    //=======================drop de las monedas que funciona igual que el del jefe 2==============
    //=============================================================================================

    public void InstanciarMoneda()
    {
        // Coins drop two seconds after death.
        Invoke("InstanciarMoneda02", 2f);

    }

    void InstanciarMoneda02()
    {
        for (int i = 0; i < 10; i++)
        {
            Instantiate(CoinPrefab, CoinPoint.position, Quaternion.identity);
        }
    }
}
