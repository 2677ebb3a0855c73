/*
 * Sells and equips the chest's weapons. A weapon number from 1 to 10 picks its price from the
 * matching text, then the coins are checked and taken, the player's weapon is switched, and one
 * equipped flag is set. The flags decide which equipped mark is shown, and clearing every flag
 * before setting one keeps at most one mark visible.
 */
using TMPro;
using UnityEngine;

public class CofreScript : MonoBehaviour
{
    public static CofreScript cofreScript;

    public bool RevolverEquipado;

    public bool SniperEquipado;

    public bool EscopetaEquipado;

    public bool EscopetaRecortadaEquipado;

    public bool UziEquipado;

    public bool Mp5Equipado;

    public bool M16Equipado;

    public bool Ak47Equipado;

    public bool RPGEquipado;

    public bool MinigunEquipado;

    public GameObject Revolver;

    public GameObject Sniper;

    public GameObject Escopeta;

    public GameObject EscopetaRecortada;

    public GameObject Uzi;

    public GameObject Mp5;

    public GameObject M16;

    public GameObject Ak47;

    public GameObject RPG;

    public GameObject Minigun;

    public TextMeshProUGUI ValorRevolver;

    public TextMeshProUGUI ValorSniper;

    public TextMeshProUGUI ValorEscopeta;

    public TextMeshProUGUI ValorEscopetaRecortada;

    public TextMeshProUGUI ValorUzi;

    public TextMeshProUGUI ValorMp5;

    public TextMeshProUGUI ValorM16;

    public TextMeshProUGUI ValorAk47;

    public TextMeshProUGUI ValorRPG;

    public TextMeshProUGUI ValorMinigun;

    private void Start()
    {
        cofreScript = this;
        VerificarLasArmasCompradas();
    }

    /// <summary>
    /// Numbers run from 1 to 10. For example, 3 reads ValorEscopeta at index 2 and sets
    /// EscopetaEquipado. A number outside that range throws before any coins are taken.
    /// </summary>
    public void SeleccionarArma(int NumeroDeArmaSeleccionada)
    {
        // The price is the value the weapon shows, in the same order as the fields above.
        TextMeshProUGUI[] valores = { ValorRevolver, ValorSniper, ValorEscopeta, ValorEscopetaRecortada, ValorUzi, ValorMp5, ValorM16, ValorAk47, ValorRPG, ValorMinigun };
        // int.Parse throws if the shown text is not a plain whole number, so each price text must
        // hold digits only.
        int precio = int.Parse(valores[NumeroDeArmaSeleccionada - 1].text);
        // Having exactly the price is enough, so 50 coins buy a weapon priced 50.
        if (GameManager.Monedas < precio)
        {
            SoundManager.soundManager.SonidoErrorSound();
            return;
        }
        // Coins are taken before the weapon changes, and a failed check returns early, so nothing
        // is charged or equipped then.
        GameManager.gameManager.RestarMonedas(precio);
        PlayerWeaponsScript.playerWeaponsScript.SeleccionarArma(NumeroDeArmaSeleccionada);
        DesactivarLosBools();
        if (NumeroDeArmaSeleccionada == 1) { RevolverEquipado = true; }
        if (NumeroDeArmaSeleccionada == 2) { SniperEquipado = true; }
        if (NumeroDeArmaSeleccionada == 3) { EscopetaEquipado = true; }
        if (NumeroDeArmaSeleccionada == 4) { EscopetaRecortadaEquipado = true; }
        if (NumeroDeArmaSeleccionada == 5) { UziEquipado = true; }
        if (NumeroDeArmaSeleccionada == 6) { Mp5Equipado = true; }
        if (NumeroDeArmaSeleccionada == 7) { M16Equipado = true; }
        if (NumeroDeArmaSeleccionada == 8) { Ak47Equipado = true; }
        if (NumeroDeArmaSeleccionada == 9) { RPGEquipado = true; }
        if (NumeroDeArmaSeleccionada == 10) { MinigunEquipado = true; }
        // Refreshes the marks after the flags change. Start calls this too, so the marks match the
        // flags set in the Inspector.
        VerificarLasArmasCompradas();
        SoundManager.soundManager.SonidoQuiparArmaSound();
    }

    public void DesactivarLosBools()
    {
        RevolverEquipado = SniperEquipado = EscopetaEquipado = EscopetaRecortadaEquipado = UziEquipado = false;
        Mp5Equipado = M16Equipado = Ak47Equipado = RPGEquipado = MinigunEquipado = false;
    }

    /// <summary>
    /// Shows the mark of the equipped weapon and hides the others.
    /// </summary>
    public void VerificarLasArmasCompradas()
    {
        Revolver.SetActive(RevolverEquipado);
        Sniper.SetActive(SniperEquipado);
        Escopeta.SetActive(EscopetaEquipado);
        EscopetaRecortada.SetActive(EscopetaRecortadaEquipado);
        Uzi.SetActive(UziEquipado);
        Mp5.SetActive(Mp5Equipado);
        M16.SetActive(M16Equipado);
        Ak47.SetActive(Ak47Equipado);
        RPG.SetActive(RPGEquipado);
        Minigun.SetActive(MinigunEquipado);
    }
}
