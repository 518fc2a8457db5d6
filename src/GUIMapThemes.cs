/*
 * Swaps the attached audio source's clip for one of three assigned clips and starts playback,
 * replacing whatever was playing.
 */
using UnityEngine;

[System.Serializable]
public class GUIMapThemes : MonoBehaviour
{
	public AudioClip Magma;
	public AudioClip Wind;
	
	public AudioClip Ocean;

	public virtual void PlayWind ()
	{
		audio.clip = Wind;
		audio.Play();
	}

	public virtual void PlayMagma ()
	{
		audio.clip = Magma;
		audio.Play();
	}

	public virtual void PlayOcean ()
	{
		audio.clip = Ocean;
		audio.Play();
	}

	public virtual void Main ()
	{
	}
}
