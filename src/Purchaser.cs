using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Asks the store for the no-ads product; a paid answer removes the ads and saves the purchase.
/// Sits on the shop, beside TiendaCargarYGuardar.
/// </summary>
public class Purchaser : MonoBehaviour
{
    public static Purchaser purchaser;

    void Awake()
    {
        purchaser = this;
    }

    public void BuyNoAds()
    {
        if (Store.Buy("no_ads"))
        {
            TiendaScript.AnunciosEliminadosComprado = true;
            GameManager.AnunciosEliminados = true;
            GetComponent<TiendaCargarYGuardar>().Guardar(TiendaScript.tiendaScript);
        }
    }
}
