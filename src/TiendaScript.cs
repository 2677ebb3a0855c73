using System;
using System.Collections;
using TMPro;
using UnityEngine;

[Serializable]
public class TiendaScript : MonoBehaviour
{
	private void Start()
	{
	}

	public void VerificarCompras()
	{
	}

	public void ComprarSkin(int NumeroSkin)
	{
	}

	public void ComprarCorazones()
	{
	}

	public void ComprarQuitarAnuncios()
	{
	}

	public IEnumerator ComprobarAnuncioComprado()
	{
		return null;
	}

	public void ComprobarDesbloquearBotonMinigun()
	{
	}

	public void BorrarPartida()
	{
	}

	public GameObject BotonVerAnuncio;

	public GameObject Player;

	/// <summary>
	/// These instance flags are serialized per component and are separate from the static
	/// SkinNComprada flags below.
	/// </summary>
	public bool Skin1CompradaHabilitada;

	public bool Skin2CompradaHabilitada;

	public bool Skin3CompradaHabilitada;

	public bool Skin4CompradaHabilitada;

	public bool Skin5CompradaHabilitada;

	public bool Skin6CompradaHabilitada;

	public bool Skin7CompradaHabilitada;

	public bool Skin8CompradaHabilitada;

	public bool Skin9CompradaHabilitada;

	public bool Skin10CompradaHabilitada;

	public TextMeshProUGUI ComprarSkin1Text;

	public TextMeshProUGUI ComprarSkin2Text;

	public TextMeshProUGUI ComprarSkin3Text;

	public TextMeshProUGUI ComprarSkin4Text;

	public TextMeshProUGUI ComprarSkin5Text;

	public TextMeshProUGUI ComprarSkin6Text;

	public TextMeshProUGUI ComprarSkin7Text;

	public TextMeshProUGUI ComprarSkin8Text;

	public TextMeshProUGUI ComprarSkin9Text;

	public TextMeshProUGUI ComprarSkin10Text;

	public TextMeshProUGUI AnunciosEliminadosText;

	public GameObject BotonMinigun;

	public GameObject Instrucciones;

	public GameObject TextComprarCorazon;

	public GameObject TextCorazonComprado;

	/// <summary>
	/// This is a single static reference shared across all instances.
	/// </summary>
	[NonSerialized]
	public static TiendaScript tiendaScript;

	public static int UltimaSkinSeleccionada;

	/// <summary>
	/// Unity does not serialize static fields, so these ownership flags are never stored with the
	/// scene. They live only while the app process runs and are shared by every instance of this
	/// component.
	/// </summary>
	public static bool Skin1Comprada;

	public static bool Skin2Comprada;

	public static bool Skin3Comprada;

	public static bool Skin4Comprada;

	public static bool Skin5Comprada;

	public static bool Skin6Comprada;

	public static bool Skin7Comprada;

	public static bool Skin8Comprada;

	public static bool Skin9Comprada;

	public static bool Skin10Comprada;

	public static bool AnunciosEliminadosComprado;

	private TiendaCargarYGuardar tiendaCargarYGuardar;

	/// <summary>
	/// Being static, this counter is not reset when the shop object is destroyed or a scene
	/// reloads, only when the process restarts.
	/// </summary>
	private static int contadorVerAnuncio;
}
