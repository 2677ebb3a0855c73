using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the death ad through the ad service; nothing is shown once ads are removed.
/// </summary>
public class Advertisements : MonoBehaviour
{
    public void DeathObjeto()
    {
        if (GameManager.AnunciosEliminados == false)
        {
            Advertisement.Show("DeathObjeto");
        }
    }
}
