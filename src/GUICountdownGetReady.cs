/*
 * A grey GUI texture that starts fully transparent. FadeIn raises its alpha in 51 steps of 0.02,
 * from 0 to 1, and Disappear deactivates the object together with its children.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GUICountdownGetReady : MonoBehaviour {

	int i;
	public virtual void Start () {
	
	guiTexture.color = new Color (0.5f, 0.5f, 0.5f, 0);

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


	public virtual void Disappear()
	{
	gameObject.SetActiveRecursively (false); //Turn it off
	} //Disappear

	 
	public virtual void Main () { } //Main 

	} //GUICountdownGetReady
