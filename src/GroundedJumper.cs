using System;
using UnityEngine;

[System.Serializable]
public class GroundedJumper : MonoBehaviour
{
	public GroundedJumper() {}
	
	public void FixedUpdate()
	{
		// Jumps only when something lies within 1.5 units below along the object's down axis.
		if (Input.GetButtonDown("Jump") && Physics.Raycast(transform.position,-transform.up,1.5f))
		{
			// Replaces the whole velocity, so horizontal speed is dropped on each jump.
			rigidbody.velocity = new Vector3(0,5,0);
		}
	}
}
