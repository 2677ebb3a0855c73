using UnityEngine;

/// <summary>
/// Boss weapon that shows one of three arrow patterns by toggling six child arrow objects on or
/// off.
/// </summary>
public class JefeArma : MonoBehaviour
{
    private Animator _animator;
    private AudioSource _audioSource;//le pegamos el audio que lo recibe de su hijo 2 que se encuentra mutilado 
    public Transform SpawnPoint;//esta posicion la envia  su hijo jefe 2, mutilado
    public GameObject FlechaPrefab;
    public GameObject FlechaPrefab2;
    public GameObject FlechaPrefab3;
    public GameObject FlechaPrefab4;
    public GameObject FlechaPrefab5;
    public GameObject FlechaPrefab6;

    
    int Numero;//aleatorio
    void Awake()
    {//esto ya esta mas comentadocomo funciona en el script de jefe 2
        _animator = GetComponent<Animator>();
        _audioSource = GetComponent<AudioSource>();
        // All six arrows start hidden so nothing shows until the first Shoot call picks a pattern.
        FlechaPrefab.SetActive(false);
        FlechaPrefab2.SetActive(false);
        FlechaPrefab3.SetActive(false);
        FlechaPrefab4.SetActive(false);
        FlechaPrefab5.SetActive(false);
        FlechaPrefab6.SetActive(false);
        
    }
    //esta variable seta activo o desactivo los prefabs
    public void Shoot()
    {
        // The int overload of Random.Range excludes the upper bound, so Numero is 2, 3 or 4 and
        // the default branch is never taken.
        Numero = Random.Range(2, 5);

        // Each case sets all six arrows explicitly, so the previous pattern never leaks into the
        // next one.
        switch (Numero)
        {
            case 2:
                FlechaPrefab.SetActive(true);
                FlechaPrefab2.SetActive(true);
                FlechaPrefab3.SetActive(false);
                FlechaPrefab4.SetActive(false);
                FlechaPrefab5.SetActive(true);
                FlechaPrefab6.SetActive(true);
                break;
            case 3:
                FlechaPrefab.SetActive(false);
                FlechaPrefab2.SetActive(false);
                FlechaPrefab3.SetActive(true);
                FlechaPrefab4.SetActive(true);
                FlechaPrefab5.SetActive(false);
                FlechaPrefab6.SetActive(false);
                break;
            case 4:
                FlechaPrefab.SetActive(true);
                FlechaPrefab2.SetActive(false);
                FlechaPrefab3.SetActive(false);
                FlechaPrefab4.SetActive(true);

                FlechaPrefab5.SetActive(false);
                FlechaPrefab6.SetActive(true);
                break;
            default:
                break;
        }



    }
    public void DispararFlechas()
    {



        // A zero delay still defers Shoot through Invoke rather than calling it directly.
        Invoke("Shoot", 0f);
    }
}
