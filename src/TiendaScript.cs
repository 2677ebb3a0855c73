/*
 * Runs an in-game shop that spends GameManager coins on skins and hearts, starts the remove-ads
 * purchase, and updates the shop's texts, buttons and the Player's Animator. Ownership and the
 * chosen skin live in static fields that SkinComprada reaches by reference, so every buy or reset
 * writes them directly. Start loads saved state before the first refresh. Each skin change then
 * saves and calls VerificarCompras so the labels match the flags.
 */
using System;
using System.Collections;
using TMPro;
using UnityEngine;

[Serializable]
public class TiendaScript : MonoBehaviour
{
	private void Start()
	{
		TiendaScript.tiendaScript = this;
		// The TiendaCargarYGuardar component must sit on the same GameObject, because Start calls
		// it on the next line.
		this.tiendaCargarYGuardar = base.GetComponent<TiendaCargarYGuardar>();
		this.tiendaCargarYGuardar.Cargar();
		// Runs after Cargar so whatever Cargar sets shows in the first refresh.
		this.VerificarCompras();
		this.ComprobarDesbloquearBotonMinigun();
	}

	/// <summary>
	/// Shows each skin as owned or for sale, the chosen skin on the Player, and the ads removed.
	/// </summary>
	public void VerificarCompras()
	{
		TextMeshProUGUI[] textos = new TextMeshProUGUI[] { this.ComprarSkin1Text, this.ComprarSkin2Text, this.ComprarSkin3Text, this.ComprarSkin4Text, this.ComprarSkin5Text, this.ComprarSkin6Text, this.ComprarSkin7Text, this.ComprarSkin8Text, this.ComprarSkin9Text, this.ComprarSkin10Text };
		// Index i maps to skin i+1, so the array order must match the skin numbers. An unbought
		// skin shows "100".
		for (int i = 0; i < textos.Length; i++)
		{
			textos[i].text = (TiendaScript.SkinComprada(i + 1) ? "Comprada" : TiendaScript.PrecioSkin.ToString());
		}
		this.Player.GetComponent<Animator>().SetInteger("Skin", TiendaScript.UltimaSkinSeleccionada);
		if (TiendaScript.AnunciosEliminadosComprado)
		{
			// Re-applies the ads-removed texts and buttons each time the shop refreshes with the
			// flag already set.
			base.StartCoroutine(this.ComprobarAnuncioComprado());
		}
	}

	/// <summary>
	/// Buys the skin when the coins cover its price, or chooses it when it is already bought.
	/// </summary>
	public void ComprarSkin(int NumeroSkin)
	{
		// An owned skin plays only the button sound and then falls through to be selected and
		// saved.
		if (TiendaScript.SkinComprada(NumeroSkin))
		{
			SoundManager.soundManager.SonidoBoton();
		}
		else if (GameManager.Monedas >= TiendaScript.PrecioSkin)
		{
			GameManager.gameManager.RestarMonedas(TiendaScript.PrecioSkin);
			// Writes through the ref that SkinComprada returns, so the static flag itself changes.
			// With 150 coins, skin 3 costs 100, leaves 50 and is marked bought.
			TiendaScript.SkinComprada(NumeroSkin) = true;
			SoundManager.soundManager.SonidoComprarSound();
		}
		else
		{
			SoundManager.soundManager.SonidoErrorSound();
			// Returning here leaves the selection and the saved data untouched when coins fall
			// short, for example with 99.
			return;
		}
		TiendaScript.UltimaSkinSeleccionada = NumeroSkin;
		this.tiendaCargarYGuardar.Guardar(this);
		this.VerificarCompras();
	}

	public void ComprarCorazones()
	{
		// Spends 50 coins on 3 hearts and swaps the two text objects; nothing here is saved.
		if (GameManager.Monedas < TiendaScript.PrecioCorazones)
		{
			SoundManager.soundManager.SonidoErrorSound();
			return;
		}
		GameManager.gameManager.RestarMonedas(TiendaScript.PrecioCorazones);
		this.Player.GetComponent<PlayerController>().RecuperaCorazon(TiendaScript.CorazonesComprados);
		this.TextComprarCorazon.SetActive(false);
		this.TextCorazonComprado.SetActive(true);
		SoundManager.soundManager.SonidoComprarSound();
	}

	public void ComprarQuitarAnuncios()
	{
		Purchaser.purchaser.BuyNoAds();
		// Starts the check right after the purchase call, so the result is read one frame later.
		base.StartCoroutine(this.ComprobarAnuncioComprado());
	}

	/// <summary>
	/// Checks the store's answer a frame later: ads removed, or the shop says the purchase failed.
	/// </summary>
	public IEnumerator ComprobarAnuncioComprado()
	{
		yield return null;
		if (TiendaScript.AnunciosEliminadosComprado)
		{
			this.AnunciosEliminadosText.text = "Anuncios eliminados";
			this.BotonVerAnuncio.SetActive(false);
			GameManager.AnunciosEliminados = true;
			this.ComprobarDesbloquearBotonMinigun();
		}
		else
		{
			this.AnunciosEliminadosText.text = "Compra no realizada";
		}
	}

	/// <summary>
	/// The minigun comes with the ads removed.
	/// </summary>
	public void ComprobarDesbloquearBotonMinigun()
	{
		this.BotonMinigun.SetActive(TiendaScript.AnunciosEliminadosComprado);
	}

	public void BorrarPartida()
	{
		// Clears skins 1 to 10; UltimaSkinSeleccionada 0 then goes to the Animator as "Skin" 0.
		for (int i = 1; i <= 10; i++)
		{
			TiendaScript.SkinComprada(i) = false;
		}
		TiendaScript.UltimaSkinSeleccionada = 0;
		TiendaScript.AnunciosEliminadosComprado = false;
		GameManager.AnunciosEliminados = false;
		this.AnunciosEliminadosText.text = "";
		this.BotonVerAnuncio.SetActive(true);
		// Saves before the refresh so the stored data and the labels show the reset together.
		this.tiendaCargarYGuardar.Guardar(this);
		this.VerificarCompras();
		this.ComprobarDesbloquearBotonMinigun();
	}

	private static ref bool SkinComprada(int NumeroSkin)
	{
		// Any number outside 1 to 9, including 0 or a negative, resolves to Skin10Comprada.
		switch (NumeroSkin)
		{
		case 1: return ref TiendaScript.Skin1Comprada;
		case 2: return ref TiendaScript.Skin2Comprada;
		case 3: return ref TiendaScript.Skin3Comprada;
		case 4: return ref TiendaScript.Skin4Comprada;
		case 5: return ref TiendaScript.Skin5Comprada;
		case 6: return ref TiendaScript.Skin6Comprada;
		case 7: return ref TiendaScript.Skin7Comprada;
		case 8: return ref TiendaScript.Skin8Comprada;
		case 9: return ref TiendaScript.Skin9Comprada;
		default: return ref TiendaScript.Skin10Comprada;
		}
	}

	/// <summary>
	/// One price shared by all ten skins.
	/// </summary>
	private const int PrecioSkin = 100;

	private const int PrecioCorazones = 50;

	private const int CorazonesComprados = 3;

	public GameObject BotonVerAnuncio;

	public GameObject Player;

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

	[NonSerialized]
	public static TiendaScript tiendaScript;

	/// <summary>
	/// Passed to the Player's Animator as the "Skin" integer on every refresh.
	/// </summary>
	public static int UltimaSkinSeleccionada;

	/// <summary>
	/// Static, so ownership is shared by every instance and kept across scene loads.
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

	private static int contadorVerAnuncio;
}
