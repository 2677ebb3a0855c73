/*
 * Keeps one GameManager alive across scene reloads and tracks the run, the distance record, the
 * coins, the death screen, ad timing and muting. The first instance to run Start becomes the
 * static gameManager and survives loads. Each later copy from a reloaded scene hands its UI and
 * camera references to that instance and destroys itself. While EnJuego is set, Update counts play
 * time as distance. PlayerDeath shows the death screen after a delay, freezes time, saves the
 * record and coins through CargarYGuardar, and may show an ad. ReiniciarNivel reloads scene 0,
 * which starts the hand-over again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using Random=System.Random;

#region Advertisement
using UnityEngine.Advertisements;
#endregion

public class GameManager : MonoBehaviour
{
    //Variables GameManager
    public static GameManager gameManager;
    private CargarYGuardar cargarYGuardar;
    /// <summary>
    /// Seconds played in the current run; ReiniciarNivel and BorrarPartida set it back to zero.
    /// </summary>
    public float Distancia;
    /// <summary>
    /// Static, so the record outlives the scene reloads done by ReiniciarNivel.
    /// </summary>
    public static float DistanciaRecord;
    public TextMeshProUGUI DistanciaText;
    public TextMeshProUGUI DistanciaRecordText;
    public GameObject NuevoRecord;
    public TextMeshProUGUI NuevoRecordText;
    /// <summary>
    /// Static coin count, read from the PlayerPrefs key "MonedaText" in the first instance's Start.
    /// </summary>
    public static int Monedas;
    /// <summary>
    /// Copy of Monedas shown in MonedasText; PuntosRecompensa zeroes it once it goes above 10.
    /// </summary>
    public int PuntosVisibles;
    public TextMeshProUGUI MonedasText;
    public TextMeshProUGUI MonedasActualesText;
    public TextMeshProUGUI MonedasActualesTextCofre;
    public TextMeshProUGUI MonedasActualesTextMenuPrincipal;
    public TextMeshProUGUI DeathText;
    public float TiempoDeJuego;

    //Variables Anuncio
    public static float TiempoParaAnuncio;
    public static bool AnunciosEliminados;

    //Variables teclado
    public GameObject Controles;
    public GameObject PantallaMuerte;
    public bool EnJuego;
    public GameObject MainCamera;
    private bool Silenciar;
    public static bool PrimerAnuncioVisto;    
    public static bool SegundoAnuncioVisto;
    public static bool TercerAnuncioVisto;
    public static bool CuartoAnuncioVisto;
    private int ContadorPoliticas;
    /// <summary>
    /// Counts deaths; only even counts can lead to an ad.
    /// </summary>
    private int NumeroParaTextDeath;

    // Start is called before the first frame update
    void Start()
    {
        if (gameManager == null)
        {
            gameManager = this;
        }
        else if (gameManager != this)
        {
            // The kept instance takes this copy's scene objects, as its own went with the old scene.
            gameManager.DistanciaText = DistanciaText;
            gameManager.DistanciaRecordText = DistanciaRecordText;
            gameManager.NuevoRecord = NuevoRecord;
            gameManager.NuevoRecordText = NuevoRecordText;
            gameManager.MonedasText = MonedasText;
            gameManager.MonedasActualesText = MonedasActualesText;
            gameManager.MonedasActualesTextCofre = MonedasActualesTextCofre;
            gameManager.MonedasActualesTextMenuPrincipal = MonedasActualesTextMenuPrincipal;
            gameManager.DeathText = DeathText;
            gameManager.Controles = Controles;
            gameManager.PantallaMuerte = PantallaMuerte;
            gameManager.MainCamera = MainCamera;
            // Adding zero only refreshes the newly handed texts with the current coin count.
            gameManager.SumarMonedas(0);
            // Returning here keeps the duplicate from calling DontDestroyOnLoad or reloading the
            // coins.
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);

        cargarYGuardar = CargarYGuardar.cargarYGuardar;

        Monedas = PlayerPrefs.GetInt("MonedaText", 0);
        SumarMonedas(0);

        // Starting at 20 lets the very first death already pass the 20-second ad gate.
        TiempoParaAnuncio = 20;
    }

    // Update is called once per frame
    void Update()
    {
        if (EnJuego == true)
        {
            TiempoDeJuego += Time.deltaTime;
            TiempoParaAnuncio += Time.deltaTime;

            // Both values reset together and TiempoDeJuego only grows, so Distancia follows it;
            // after 12.5 s the text reads "12.50".
            if (Distancia < TiempoDeJuego)
            {

                Distancia = TiempoDeJuego;
            }
            DistanciaText.text = Distancia.ToString("0.00");
        }

        // Reapplied every frame, so the Silenciar setting wins over any other change to the
        // listener volume.
        if (Silenciar == false)
        {
            AudioListener.volume = 1;
        }
        else if (Silenciar == true)
        {
            AudioListener.volume = 0;
        }
        // Runs every frame, so MonedasText ends up showing PuntosVisibles rather than Monedas.
        PuntosRecompensa();

    }

    /// <summary>
    /// A negative argument subtracts; the new total is shown on all four texts and written to
    /// PlayerPrefs at once.
    /// </summary>
    public void SumarMonedas(int MonedasRecibidas)
    {
        Monedas += MonedasRecibidas;
        PuntosVisibles = Monedas;
        MonedasText.text = Monedas.ToString();
        MonedasActualesText.text = Monedas.ToString();
        MonedasActualesTextCofre.text = Monedas.ToString();
        MonedasActualesTextMenuPrincipal.text = Monedas.ToString();
        PlayerPrefs.SetInt("MonedaText", Monedas);
        PlayerPrefs.Save();
    }

    public void RestarMonedas(int MonedasRecibidas)
    {
        // Nothing changes once the count is zero or below; otherwise the full amount is taken, so
        // 3 coins minus 5 leaves -2.
        if (Monedas > 0)
        {
            Monedas -= MonedasRecibidas;
            PuntosVisibles = Monedas;
            MonedasText.text = Monedas.ToString();
            MonedasActualesText.text = Monedas.ToString();
            MonedasActualesTextCofre.text = Monedas.ToString();
            MonedasActualesTextMenuPrincipal.text = Monedas.ToString();
            PlayerPrefs.SetInt("MonedaText", Monedas);
            PlayerPrefs.Save();
        }
    }

    public void PlayerDeath()
    {
        NumeroParaTextDeath += 1;
        StartCoroutine(TiempoActivarPantallaDeath());
    }

    IEnumerator TiempoActivarPantallaDeath()
    {
        // The wait must come before timeScale is set to 0, because WaitForSeconds uses scaled time
        // and would never finish afterwards.
        yield return new WaitForSeconds(0.6f);
        PantallaMuerte.SetActive(true);
        Controles.SetActive(false);
        Time.timeScale = 0;
        FrasesCuandoMuereRata();
        // A run longer than the record becomes the record, and the death screen says so.
        if (Distancia > DistanciaRecord)
        {
            DistanciaRecord = Distancia;
            ActualizarRecord();
            NuevoRecord.SetActive(true);
            NuevoRecordText.text = DistanciaRecordText.text;
        }
        // The record and coins are saved on every death, new record or not.
        cargarYGuardar.GuardarJuegoPorDistancia(DistanciaRecord);
        cargarYGuardar.GuardarJuegoPorMonedas(Monedas);
        EnJuego = false;

        // Fewer than 20 counted seconds since the last ad means no ad this time.
        if (TiempoParaAnuncio < 20)
        {
            yield break;
        }

        // An ad needs an even death count, TercerVistoDeAnuncio set on the camera's Interstitial,
        // and a coin toss.
        if (NumeroParaTextDeath % 2 == 0)
        {
            if (MainCamera.GetComponent<Interstitial>().TercerVistoDeAnuncio == true)
            {
                int EleccionAnuncio;
                // The integer upper bound is exclusive, so this is 0 or 1.
                EleccionAnuncio = UnityEngine.Random.Range(0, 2);

                if (EleccionAnuncio == 0)
                {
                    yield break;
                }
                else
                {
                    MainCamera.GetComponent<Advertisements>().DeathObjeto();
                    TiempoParaAnuncio = 0;
                }
            }
        }
    }

    public void ReiniciarNivel()
    {
        // Each restart adds one second toward the ad gate.
        TiempoParaAnuncio += 1;
        ContadorPoliticas += 1;
        // Distance counts each run from zero.
        Distancia = 0;
        TiempoDeJuego = 0;
        // The reloaded scene brings a new GameManager copy, whose Start hands its objects to this
        // instance; timeScale had been left at 0 by the death screen.
        SceneManager.LoadScene(0);
        Time.timeScale = 1;
    }

    public void ComenzarJuego()
    {
        Time.timeScale = 1;
        EnJuego = true;
    }


    public void ComprarQuitarAnuncios()
    {
        #region buyproduct
        Purchaser.purchaser.BuyNoAds();
        #endregion
    }


    public void AbrirURL()
    {
        Application.OpenURL("https://channel.example/subscribe");
    }

    public void SilenciarJuego()
    {
        if (Silenciar == false)
        {
            AudioListener.volume = 0;
            Silenciar = true;
        }
        else
        {
            AudioListener.volume = 1;
            Silenciar = false;
        }
    }

    public void ActualizarRecord()
    {
        // Shown with two decimals, so 7.3 becomes "7.30", and saved straight away.
        DistanciaRecordText.text = DistanciaRecord.ToString("0.00");
        cargarYGuardar.GuardarJuegoPorDistancia(DistanciaRecord);
    }

    public void PausarJuego()
    {
        Time.timeScale = 0;
    }

    public void ContinuarJuego()
    {
        Time.timeScale = 1;
    }


    public void PuntosRecompensa()
    {
        // Only Monedas values up to 10 show as they are; 11 coins makes the display read 0, while
        // Monedas itself keeps its value.
        if (PuntosVisibles < 11)
        {
            MonedasText.text = PuntosVisibles.ToString();
        }
        else 
        {
            PuntosVisibles = 0;
            MonedasText.text = PuntosVisibles.ToString();
        }
    }

    public void BorrarPartida()
    {
        // Clears the record, the ad removal and the saved game, then restarts the level and quits
        // the application.
        DistanciaText.text = "00.00";
        DistanciaRecordText.text = "00.00";
        DistanciaRecord = 0;
        Distancia = 0;
        AnunciosEliminados = false;
        // The ad removal is stored with the shop's purchases.
        TiendaScript.AnunciosEliminadosComprado = false;
        // The shop's own saver writes the cleared flag alongside its other purchases.
        TiendaScript.tiendaScript.GetComponent<TiendaCargarYGuardar>().Guardar(TiendaScript.tiendaScript);
        cargarYGuardar.BorrarJuego();
        ReiniciarNivel();
        Application.Quit();
    }

    public void TrucoPoliticas()
    {
        Application.OpenURL("https://policies.example/privacy.pdf");
    }

    public void FrasesCuandoMuereRata()
    {
        int NumeroFrase;
        // Range(0, 7) yields 0 to 6, one value for each case below.
        NumeroFrase = UnityEngine.Random.Range(0, 7);

        switch (NumeroFrase)
        {
            case 0:
                DeathText.text = "No te rindas!";
                break;
            case 1:
                DeathText.text = "La próxima vez mejor";
                break;
            case 2:
                DeathText.text = "Mañana mejor intenta de pasar algunos Nivelecitos";
                break;
            case 3:
                DeathText.text = "Viene con ganas el roedorcin";
                break;
            case 4:
                DeathText.text = "Buen trabajo como siempre, este juego es muy facil nomas";
                break;
            case 5:
                DeathText.text = "Jueguito muy sencillo";
                break;
            case 6:
                DeathText.text = "Que te parecería seguir jugando?";
                break;
        }
    }
}
