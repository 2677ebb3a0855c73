/*
 * Only logs a message when a 2D collider enters this trigger.
 */
using UnityEngine;

public class JefeReactivadorDeVelicidad : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log("COLISIONENTRO EN TRIGGER");
    }

}
