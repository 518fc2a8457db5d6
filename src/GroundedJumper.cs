using System;
using UnityEngine;

[System.Serializable]
public class GroundedJumper : MonoBehaviour
{
	public GroundedJumper() {}
	
	// A press is read each frame and kept for the next fixed step, which may not run on the
	// frame of the press.
	private bool JumpPressed;
	
	public void Update()
	{
		if (Input.GetButtonDown("Jump")) JumpPressed = true;
	}
	
	public void FixedUpdate()
	{
		// Jumps only when something lies within 1.5 units below along the object's down axis.
		if (JumpPressed && Physics.Raycast(transform.position,-transform.up,1.5f))
		{
			// Replaces the whole velocity, so horizontal speed is dropped on each jump.
			rigidbody.velocity = new Vector3(0,5,0);
		}
		JumpPressed = false;
	}
}
