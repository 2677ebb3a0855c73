/*
 * Removes its GameObject TiempoParaDestruir seconds after Start runs.
 */
using UnityEngine;

public class DestruirObjetoScript : MonoBehaviour
{
    public float TiempoParaDestruir;

    private void Start()
    {
        Destroy(gameObject, TiempoParaDestruir);
    }
}
