/*
 * Adds ValorMoneda coins when the player touches the coin, spawns the Sonido object at its
 * position, then removes the coin.
 */
using UnityEngine;

public class CoinScript : MonoBehaviour
{
    public int ValorMoneda;

    public GameObject Sonido;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            GameManager.gameManager.SumarMonedas(ValorMoneda);
            Instantiate(Sonido, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
