/*
 * When the player enters the trigger, pushes the ball back against its horizontal motion and down.
 * Only components above 10 are capped: an x velocity of 14 becomes 10, so the force on x is -10 ×
 * KnockBack.
 */
using System;
using UnityEngine;

[Serializable]
public class PInballBumper : MonoBehaviour
{
	public Transform PlayerBall;

	public float KnockBack;

	private float VelX;
	private float VelZ;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Player"))
		{
			audio.Play();
			VelX = PlayerBall.rigidbody.velocity.x;
			VelZ = PlayerBall.rigidbody.velocity.z;
			if (VelX > 10f)
			{
				VelX = 10f;
			}
			if (VelZ > 10f)
			{
				VelZ = 10f;
			}
			VelX = -VelX;
			VelZ = -VelZ;
			PlayerBall.rigidbody.AddForce(new Vector3(VelX * KnockBack, -200f, VelZ * KnockBack));
		}
	}

	public virtual void Main()
	{
	}
}
