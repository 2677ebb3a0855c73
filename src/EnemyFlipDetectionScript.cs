/*
 * Turns the enemy around when this detector touches a collider tagged "parartodo" or "Player".
 */
using UnityEngine;

public class EnemyFlipDetectionScript : MonoBehaviour{
    public GameObject Enemy;

    void OnTriggerEnter2D(Collider2D collision) {
        if (collision.tag == "parartodo" || collision.tag == "Player" ) {
            Enemy.GetComponent<EnemyControllerScript>().Flip();
            
        }
    }
}
