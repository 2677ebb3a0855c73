/*
 * Holds ten weapon objects, keeps at most one active, and raises a matching Equipada flag for it.
 * The order in Armas() ties selection numbers to weapons. Start registers the static instance and
 * equips weapon 1.
 */
using UnityEngine;

public class PlayerWeaponsScript : MonoBehaviour
{
	private void Start()
	{
		// Other scripts reach the component through this static field, which stays unset until
		// this Start has run.
		PlayerWeaponsScript.playerWeaponsScript = this;
		this.SeleccionarArma(1);
	}

	/// <summary>
	/// Numbers follow the fields: 1 Revolver, 2 Rifle, 3 Escopeta, 4 EscopetaRecortada, 5 Uzi, 6 MP5,
	/// 7 M16, 8 Ak47, 9 RPG, 10 Minigun.
	/// </summary>
	public void SeleccionarArma(int NumeroArma)
	{
		this.DesactivarArmas();
		switch (NumeroArma)
		{
		case 1: this.RevolverEquipado = true; break;
		case 2: this.RifleEquipada = true; break;
		case 3: this.EscopetaEquipada = true; break;
		case 4: this.EscopetaRecortadaEquipada = true; break;
		case 5: this.UziEquipada = true; break;
		case 6: this.MP5Equipada = true; break;
		case 7: this.M16Equipada = true; break;
		case 8: this.Ak47Equipada = true; break;
		case 9: this.RPGEquipada = true; break;
		case 10: this.MinigunEquipada = true; break;
		}
		// The number is 1-based. For example, 3 gives Armas()[2], Escopeta. A number outside 1 to
		// 10 sets no flag, and this lookup then throws after every weapon has already been
		// switched off.
		this.Armas()[NumeroArma - 1].SetActive(true);
	}

	public void Disparar()
	{
		foreach (GameObject arma in this.Armas())
		{
			// Only weapons that are active themselves start a burst.
			if (arma.activeSelf)
			{
				arma.GetComponent<WeaponsScript>().IniciaRafaga();
			}
		}
	}

	public void DetenerRafaga()
	{
		foreach (GameObject arma in this.Armas())
		{
			// Every weapon is stopped, whether active or not, so no burst flag stays on.
			arma.GetComponent<WeaponsScript>().DetenerRafaga();
		}
	}

	public void DesactivarArmas()
	{
		// Bursts are stopped first so that a weapon does not resume firing on its own when it is
		// reactivated with its burst flag still on.
		this.DetenerRafaga();
		foreach (GameObject arma in this.Armas())
		{
			arma.SetActive(false);
		}
		this.RevolverEquipado = this.RifleEquipada = this.EscopetaEquipada = this.EscopetaRecortadaEquipada = this.UziEquipada = false;
		this.MP5Equipada = this.M16Equipada = this.Ak47Equipada = this.RPGEquipada = this.MinigunEquipada = false;
	}

	public void DesactivarSprites()
	{
		foreach (GameObject arma in this.Armas())
		{
			// Only the sprites are hidden; active state and flags stay as they are.
			arma.GetComponent<SpriteRenderer>().enabled = false;
		}
	}

	public void ActivarSprites()
	{
		foreach (GameObject arma in this.Armas())
		{
			arma.GetComponent<SpriteRenderer>().enabled = true;
		}
	}

	private GameObject[] Armas()
	{
		// A new array is built on each call, and its order sets the weapon numbering.
		return new GameObject[] { this.Revolver, this.Rifle, this.Escopeta, this.EscopetaRecortada, this.Uzi, this.MP5, this.M16, this.Ak47, this.RPG, this.Minigun };
	}

	public static PlayerWeaponsScript playerWeaponsScript;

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
