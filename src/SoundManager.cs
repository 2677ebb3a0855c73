using UnityEngine;

public class SoundManager : MonoBehaviour
{
	private void Start()
	{
	}

	public void SonidoRewardedSound()
	{
	}

	public void SonidoBoton()
	{
	}

	public void SonidoErrorSound()
	{
	}

	public void SonidoComprarSound()
	{
	}

	public void SonidoQuiparArmaSound()
	{
	}

	/// <summary>
	/// A static field is shared by every instance, so it holds a single reference for the whole
	/// program.
	/// </summary>
	public static SoundManager soundManager;

	public GameObject BotonSound;

	public GameObject ErrorSound;

	public GameObject ComprarSound;

	public GameObject EquiparArmaSound;

	public GameObject RewardedSound;
}
