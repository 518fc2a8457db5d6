/*
 * Animate gives the icon a 0.1 second press effect: it turns full white and shrinks by 0.01, then
 * returns to grey.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GUIDiamondIcon : MonoBehaviour {
	

	public virtual IEnumerator Animate()
	{
	 
	guiTexture.color = new Color (1, 1, 1, 1);
	transform.localScale = (transform.localScale + new Vector3(-0.01f, -0.01f, -0.01f));
	
	yield return new WaitForSeconds(0.1f);
	
	// Adding back the same 0.01 undoes the shrink, so overlapping calls still cancel out once each
	// finishes.
	guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 1);
	transform.localScale = (transform.localScale + new Vector3(0.01f, 0.01f, 0.01f));
	
	} //Animate
	
	
	public virtual void Main () { } //Main 
	
	} //GUIDiamondIcon
