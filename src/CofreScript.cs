using TMPro;
using UnityEngine;

public class CofreScript : MonoBehaviour
{
    /// <summary>
    /// One static slot shared by all instances of this script.
    /// </summary>
    public static CofreScript cofreScript;

    /// <summary>
    /// Each of the ten weapons has a matching bool, object and value text below; keep all three
    /// lists in step when adding or removing one.
    /// </summary>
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
    }

    /// <summary>
    /// Takes an int instead of a weapon reference, so whoever calls it must agree on which number
    /// means which weapon.
    /// </summary>
    public void SeleccionarArma(int NumeroDeArmaSeleccionada)
    {
    }

    public void DesactivarLosBools()
    {
    }

    public void VerificarLasArmasCompradas()
    {
    }
}
