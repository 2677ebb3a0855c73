/*
 * Drives a spike wall: 0.6 s after start it plays "Inicio", then replays "Avanza" every 0.55 s.
 * Only the instance marked EsElPadrePincho touches the GameManager. That instance sets EnJuego to
 * true and plays the spike sound about 2.6 s after start. When the player enters its trigger, it
 * sets EnJuego to false and spawns the counter sound.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class ParedPinchoScript : MonoBehaviour
{
    private Animator _animator;
    public bool EsElPadrePincho;
    public GameObject SonidoContador;
    public GameObject SonidoPincho;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(TiempoAvanzaInicio());
    }

    private void Awake()
    {
        _animator = GetComponent<Animator>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            if (EsElPadrePincho == true)
            {
                GameManager.gameManager.EnJuego = false;
                Instantiate(SonidoContador, Vector3.zero, Quaternion.identity);
            }
        }
    }

    IEnumerator TiempoAvanzaInicio()
    {
        yield return new WaitForSeconds(0.6f);
        _animator.Play("Inicio");
        StartCoroutine(TiempoAvanza());

        yield return new WaitForSeconds(2f);
        Sonido();
    }

    public void LoopAcanza()
    {
        StartCoroutine(TiempoAvanza());
    }

    /// <summary>
    /// Each run schedules the next one, so the loop never ends; LoopAcanza starts an extra chain
    /// that runs alongside it.
    /// </summary>
    IEnumerator TiempoAvanza()
    {
        yield return new WaitForSeconds(0.55f);
        _animator.Play("Avanza");
        StartCoroutine(TiempoAvanza());
    }

    public void Sonido()
    {
        if (EsElPadrePincho == true)
        {
            GameManager.gameManager.EnJuego = true;
            Invoke("SonidoPinchos", 0.05f);
        }
    }

    public void SonidoPinchos()
    {
        Instantiate(SonidoPincho, Vector3.zero, Quaternion.identity);
    }
}
