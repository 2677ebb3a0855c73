using UnityEngine;

/// <summary>
/// The interstitial ad on the main camera: GameManager may show it on death only while ads have not
/// been removed.
/// </summary>
public class Interstitial : MonoBehaviour
{
    public bool TercerVistoDeAnuncio
    {
        get { return GameManager.AnunciosEliminados == false; }
    }
}
