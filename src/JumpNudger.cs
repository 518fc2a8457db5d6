/*
 * On each frame the named button goes down, the object moves 2 units along world z.
 */
using System;
using UnityEngine;

[System.Serializable]
public class JumpNudger : MonoBehaviour
{
	public JumpNudger() {}
	
	public void Update()
	{
		float dist = 2;
		if (Input.GetButtonDown("jump"))
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + dist);
		}
	}
	
	public void Main() { gameObject.tag = "Player"; }
}
