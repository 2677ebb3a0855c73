/*
 * Reports a death to the shared GameManager whenever the player enters this trigger.
 */
using UnityEngine;
using TMPro;

public class ParedInvibleDeath : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            GameManager.gameManager.PlayerDeath();
        }
    }
}
