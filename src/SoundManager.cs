/*
 * Plays interface sounds, with each method spawning one copy of its own prefab. Start publishes
 * the instance through a static field.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	private void Start()
	{
		SoundManager.soundManager = this;
	}

	public void SonidoRewardedSound()
	{
		// The copy is spawned with no position, so it appears at the prefab's own position.
		UnityEngine.Object.Instantiate(this.RewardedSound);
	}

	public void SonidoBoton()
	{
		UnityEngine.Object.Instantiate(this.BotonSound);
	}

	public void SonidoErrorSound()
	{
		UnityEngine.Object.Instantiate(this.ErrorSound);
	}

	public void SonidoComprarSound()
	{
		UnityEngine.Object.Instantiate(this.ComprarSound);
	}

	public void SonidoQuiparArmaSound()
	{
		UnityEngine.Object.Instantiate(this.EquiparArmaSound);
	}

	public static SoundManager soundManager;

	public GameObject BotonSound;

	public GameObject ErrorSound;

	public GameObject ComprarSound;

	public GameObject EquiparArmaSound;

	public GameObject RewardedSound;
}
