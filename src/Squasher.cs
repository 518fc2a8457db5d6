/*
 * Start launches a coroutine that loops for as long as KeepSquashing is true. Each pass moves the
 * object down by Speed per frame until it passes Bottom, plays a sound and waits Pause seconds. It
 * then moves the object up until it passes Top and waits again.
 */
using System;
using UnityEngine;
using System.Collections;

// Squasher: Game object. Squashes things up and down.
// Version: 1.0
// Written: 03/09/2010, 22:20
// Last Updated: 03/09/2010, 22:20

[System.Serializable]
public class Squasher : MonoBehaviour
{
	public float Top;
	public float Bottom;
        public float Speed;
	public float Pause;
	private bool KeepSquashing;
	
	public Squasher()
	{
		Speed = 0.2f;
		Pause = 1;
		KeepSquashing = true;
	}
	
	public void Start() { StartCoroutine(Squash()); }
	
	public IEnumerator Squash()
	{
		while (KeepSquashing)
		{
			// Movement is per frame, not per second, and the loop still yields while the game is
			// paused. From y 5 with Speed 0.2 and Bottom 1, the object stops just under 1. A Speed
			// of 0 skips both loops and the sound, so only the pauses repeat.
			while (transform.position.y >= Bottom && Speed != 0)
			{
				if (!GlobalVars.GamePaused) transform.position = new Vector3(transform.position.x, transform.position.y - Speed, transform.position.z);
				yield return new WaitForEndOfFrame();
			}
			// Sound effect
                        if (Speed != 0)  audio.Play();
			yield return new WaitForSeconds(Pause);
			while (transform.position.y <= Top && Speed != 0)
			{
				if (!GlobalVars.GamePaused) transform.position = new Vector3(transform.position.x, transform.position.y + Speed, transform.position.z);
				yield return new WaitForEndOfFrame();
			}
			yield return new WaitForSeconds(Pause);
		}
	}
}
