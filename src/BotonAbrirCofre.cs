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
    }

    public void AbrirCofre()
    {
    }

    public void CerrarCofre()
    {
    }

    public void ActivaBoton()
    {
    }

    public void DesactivaBoton()
    {
    }
}
