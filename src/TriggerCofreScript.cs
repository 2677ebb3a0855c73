/*
 * Shows the chest's open button while the player stays in this trigger and hides it when they
 * leave, through BotonAbrirCofre's static instance.
 */
using UnityEngine;

public class TriggerCofreScript : MonoBehaviour
{
    public void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            BotonAbrirCofre.botonAbrirCofre.ActivaBoton();
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            BotonAbrirCofre.botonAbrirCofre.DesactivaBoton();
        }
    }
}
