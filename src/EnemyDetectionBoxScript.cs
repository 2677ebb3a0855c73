/*
 * Makes its enemy shoot at the player from a trigger zone. On entry it sets the weapon's fire
 * interval and halts the enemy. While the player stays inside, it sets the bullet direction for
 * the current facing and calls Shoot every physics step. On exit it stops the weapon. All control
 * goes through EnemyControllerScript's public fields and EnemyWeaponScript.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyDetectionBoxScript : MonoBehaviour {

    public GameObject Enemy;
    public GameObject Arma;

    public GameObject Pistola;

    public GameObject Ak47;

    public GameObject Escopeta;

    /// <summary>
    /// Copied into the weapon's DireccionLeft or DireccionRight during OnTriggerStay2D; the weapon
    /// picks between them by facing when a bullet spawns.
    /// </summary>
    public Vector2 directionParaMandarLeft;
    public Vector2 directionParaMandarRight;





    void OnTriggerEnter2D(Collider2D collision) {

        // Fires on the "Player"; each entry starts another VolverADisparar that runs in parallel.
        if(collision.gameObject.tag == "Player") {
            SeleccionDeArma(Enemy.GetComponent<EnemyControllerScript>().NumeroArmaRandom);
            Enemy.GetComponent<EnemyControllerScript>().Disparando = true;
            Enemy.GetComponent<EnemyControllerScript>().Quieto = true;
            StartCoroutine(VolverADisparar());
        }
    }

    /// <summary>
    /// Timeline from entry: speed is 0 for 1.5 s, then 3. At 3 s the weapon is stopped and
    /// Disparando cleared. The enemy is held still until 5.5 s, then walks.
    /// </summary>
    IEnumerator VolverADisparar() {
        Enemy.GetComponent<EnemyControllerScript>().Velocidad = 0;
        yield return new WaitForSeconds(1.5f);
        Enemy.GetComponent<EnemyControllerScript>().Velocidad = 3;
        yield return new WaitForSeconds(1.5f);

        Arma.GetComponent<EnemyWeaponScript>().Parar();
        Enemy.GetComponent<EnemyControllerScript>().Disparando = false;
        Enemy.GetComponent<EnemyControllerScript>().Quieto = true;
        yield return new WaitForSeconds(2.5f);
        Enemy.GetComponent<EnemyControllerScript>().Quieto = false;
    }

    public void Disparar() {

        Arma.GetComponent<EnemyWeaponScript>().Shoot();

    }

    void OnTriggerStay2D(Collider2D collision) {

        if (collision.gameObject.tag == "Player" && Enemy.GetComponent<EnemyControllerScript>().DireccionLeftRight == true) {
            

            Arma.GetComponent<EnemyWeaponScript>().DireccionLeft = directionParaMandarLeft;
            
        }

        if (collision.gameObject.tag == "Player" && Enemy.GetComponent<EnemyControllerScript>().DireccionLeftRight == false) {

            Arma.GetComponent<EnemyWeaponScript>().DireccionRight = directionParaMandarRight;
        }

        // Called every stay step, but the weapon's countdown limits real shots to one per
        // TiempoParaDispara.
        if (collision.gameObject.tag == "Player") { Disparar(); }
    }

    void OnTriggerExit2D(Collider2D collision) {

        if (collision.gameObject.tag == "Player") {
            Arma.GetComponent<EnemyWeaponScript>().Parar();
        }
    }

    /// <summary>
    /// Number 0 gives 1 s, 1 gives 0.2 s and 2 gives 2 s; any other value leaves the interval
    /// unchanged.
    /// </summary>
    public void SeleccionDeArma(int NumeroDeArmaQuipada) {

        if (NumeroDeArmaQuipada == 0) { Arma.GetComponent<EnemyWeaponScript>().TiempoParaDispara = 1f; }

        if (NumeroDeArmaQuipada == 1) { Arma.GetComponent<EnemyWeaponScript>().TiempoParaDispara = 0.2f; }

        if (NumeroDeArmaQuipada == 2) { Arma.GetComponent<EnemyWeaponScript>().TiempoParaDispara = 2f; }
    }
}
