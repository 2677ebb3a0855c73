/*
 * Keeps the enemy walking while any collider stays in this trigger, and stops it when one leaves.
 */
using UnityEngine;

public class EnemyGridPadre : MonoBehaviour {

    public GameObject Enemy;

    public void OnTriggerStay2D(Collider2D collision) {
        Enemy.GetComponent<EnemyControllerScript>().Quieto = false;
    }

    public void OnTriggerExit2D(Collider2D collision) {
        Enemy.GetComponent<EnemyControllerScript>().Quieto = true;
    }
}
