/*
 * Spawns enemy bullets with a cooldown. Shoot fires only while countdown is clear and then starts
 * a coroutine that clears countdown after TiempoParaDispara. In burst mode that coroutine also
 * fires again, so shots chain without further calls. Parar sets countdown to block shots.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyWeaponScript : MonoBehaviour {

    private Animator _animator;
    public GameObject bulletPrefab;
    public GameObject shooter;
    public GameObject shootSound;
    public Transform _firePoint;

    public bool EsDeRafaga;

    /// <summary>
    /// True while a shot is blocked, either by the reload wait or by Parar.
    /// </summary>
    private bool countdown;
    
    public float TiempoParaDispara;
    public Vector2 DireccionLeft;
    public Vector2 DireccionRight;

    void Awake() {
        _animator = shooter.GetComponent<Animator>();
    }

    public void Shoot() {

        if (countdown == false) {

            // A missing sound or bullet prefab is skipped, but the cooldown still starts.
            if (shootSound) {
                Instantiate(shootSound, transform.position, Quaternion.identity);
            }

            if (bulletPrefab) {
                GameObject _bullet;
                _bullet = Instantiate(bulletPrefab, _firePoint.position, Quaternion.identity);
                // The bullet flies the way the enemy faces.
                _bullet.GetComponent<BulletEnemyScript>().direction = shooter.GetComponent<EnemyControllerScript>().DireccionLeftRight ? DireccionLeft : DireccionRight;
            }

            countdown = true;
            StartCoroutine(TiempoParaVolverADisparar());
        }
    }

    IEnumerator TiempoParaVolverADisparar() {
        yield return new WaitForSeconds(TiempoParaDispara);
        countdown = false;
        // With EsDeRafaga set and a 0.2 s interval, this fires five times a second. A Parar during
        // the wait is undone here, because countdown is cleared first.
        if(EsDeRafaga)Shoot();
        
    }

    public void Parar() {
        countdown = true;
    }
}
