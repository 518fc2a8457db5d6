/*
 * Pulses a clock icon by briefly shrinking its transform scale and then restoring it. Each
 * coroutine spans about one second, 0.1 s shrunk and 0.9 s waiting, so starting one per second
 * gives a steady beat.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class GUIClockIcon : MonoBehaviour
{
	public virtual IEnumerator Animate()
	{
		transform.localScale = transform.localScale + new Vector3(-0.01f, -0.01f, -0.01f);
		
		yield return new WaitForSeconds(0.1f);
		
		transform.localScale = transform.localScale + new Vector3(0.01f, 0.01f, 0.01f);

		yield return new WaitForSeconds(0.9f);
	}
	
	public virtual IEnumerator Alert()
	{
		guiTexture.color = new Color(200,200,200,1);
		
		// Squeezes x five times harder than Animate does, then restores the scale and dims the
		// tint to mid grey.
		transform.localScale = transform.localScale + new Vector3(-0.05f, -0.01f, -0.01f);
		
		yield return new WaitForSeconds(0.1f);
		
		transform.localScale = transform.localScale + new Vector3(0.05f, 0.01f, 0.01f);
		
		guiTexture.color = new Color(0.5f,0.5f,0.5f,1);
		
		yield return new WaitForSeconds(0.9f);
	}
	
	public virtual void Main()
	{
		
	}
}
