using UnityEngine;
using UnityEngine.UI;

public class PlayerWeaponsScript : MonoBehaviour
{
	private void Start()
	{
	}

	public void SeleccionarArma(int NumeroArma)
	{
	}

	public void Disparar()
	{
	}

	public void DetenerRafaga()
	{
	}

	public void DesactivarArmas()
	{
	}

	public void DesactivarSprites()
	{
	}

	public void ActivarSprites()
	{
	}

	/// <summary>
	/// A static field is shared by every instance, so it holds a single reference for the whole
	/// program.
	/// </summary>
	public static PlayerWeaponsScript playerWeaponsScript;

	/// <summary>
	/// There is one flag for each gun, and each pairs with the GameObject of the same name below.
	/// </summary>
	public bool RevolverEquipado;

	public bool RifleEquipada;

	public bool EscopetaEquipada;

	public bool EscopetaRecortadaEquipada;

	public bool UziEquipada;

	public bool MP5Equipada;

	public bool M16Equipada;

	public bool Ak47Equipada;

	public bool RPGEquipada;

	public bool MinigunEquipada;

	public GameObject Revolver;

	public GameObject Rifle;

	public GameObject Escopeta;

	public GameObject EscopetaRecortada;

	public GameObject Uzi;

	public GameObject MP5;

	public GameObject M16;

	public GameObject Ak47;

	public GameObject RPG;

	public GameObject Minigun;

	public GameObject Spawner;
}
