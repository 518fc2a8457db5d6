/*
 * A grey GUI texture that starts transparent and inactive. FadeIn takes its alpha from 0 to 1 and
 * FadeOut from 1 to 0, each in 51 steps of 0.02. FadeOut then deactivates the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GUICountdownHurryUp : MonoBehaviour {

	int i;

	 
	public virtual void Start () {
	
	guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0);
	
	gameObject.SetActiveRecursively (false); //Turn it off
	
	} //Start 
	
	
	public virtual IEnumerator FadeIn()
	{
	i = 0;
	while (i <= 50)
	{
	yield return new WaitForSeconds (0.001f);
	guiTexture.color = new Color (0.5f, 0.5f, 0.5f, i * 0.02f);
	i++;
	}
	
	} //FadeIn

	
	public virtual IEnumerator FadeOut()
	{
	i = 0;
	while (i <= 50)
	{
	yield return new WaitForSeconds (0.001f);
	guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 1 - (i * 0.02f));
	i++;
	}
	
	gameObject.SetActiveRecursively (false); //Turn it off
	} //FadeOut
	 
	
	public virtual void Update()
	{
	
	// While the level counts as a success, the texture is set back to transparent every frame.
	if (!GlobalVars.LevelSuccess) return; 
	guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0);
	
	} //Update 
	 
	public virtual void Main () { } //Main 

	} //GUICountdownHurryUp
