/*
 * A grey GUI texture that starts fully transparent. Alpha sets its opacity from a boxed float.
 * FadeOut lowers the alpha from 1 to 0 in 51 steps of 0.02, then deactivates the object and its
 * children.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GUICountdownGo : MonoBehaviour {

	int i;
	float n;
	 
	public virtual void Start () {
	
	guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0);
	
	} //Start 

	 
	public virtual void Alpha(object a)
	{
	guiTexture.color = new Color (0.5f, 0.5f, 0.5f, RuntimeServices.UnboxSingle(a));
	} //Alpha
	
	
	public virtual IEnumerator FadeOut()
	{
	i = 0;
	while (i <= 50)
	{
	// i = 0 gives 1 and i = 50 gives 0, so the last step leaves the texture invisible.
	n = 1 - (i * 0.02f);
	yield return new WaitForSeconds (0.001f);
	guiTexture.color = new Color (0.5f, 0.5f, 0.5f, n);
	i++;
	}
	
	gameObject.SetActiveRecursively (false); //Turn it off
	
	} //FadeOut

	public virtual void Main () {} //Main
	
	} //GUICountdownGo
