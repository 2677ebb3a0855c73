using UnityEngine;

public class BotonAbrirCofre : MonoBehaviour
{
    /// <summary>
    /// One static slot shared by all instances, not one per button.
    /// </summary>
    public static BotonAbrirCofre botonAbrirCofre;

    public GameObject GUI;

    public GameObject BotonAbrir;

    public GameObject ArmasCofre;

    private void Start()
    {
        botonAbrirCofre = this;
    }

    /// <summary>
    /// The weapons panel takes the place of the game's GUI while the chest is open.
    /// </summary>
    public void AbrirCofre()
    {
        ArmasCofre.SetActive(true);
        GUI.SetActive(false);
    }

    public void CerrarCofre()
    {
        ArmasCofre.SetActive(false);
        GUI.SetActive(true);
    }

    public void ActivaBoton()
    {
        BotonAbrir.SetActive(true);
    }

    public void DesactivaBoton()
    {
        BotonAbrir.SetActive(false);
    }
}
