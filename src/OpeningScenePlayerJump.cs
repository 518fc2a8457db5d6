/*
 * Holds a ball asleep until Jump wakes it, adds 15 to its upward velocity, plays its sound and,
 * 0.2 seconds later, the catch phrase clip.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class OpeningScenePlayerJump : MonoBehaviour
{
	public AudioClip CatchPhrase;

	public virtual void Start()
	{
		rigidbody.Sleep();
	}

	public virtual IEnumerator Jump()
	{
		rigidbody.WakeUp();
		Vector3 velocity = rigidbody.velocity;
		velocity.y += 15f;
		rigidbody.velocity = velocity;
		audio.Play();
		yield return new WaitForSeconds(0.2f);
		audio.PlayOneShot(CatchPhrase);
	}

	public virtual void Main()
	{
	}
}
