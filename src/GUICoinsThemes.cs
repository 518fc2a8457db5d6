using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GUICoinsThemes : MonoBehaviour {

	public AudioClip Magma;
	public AudioClip Wind;
	public Transform Water;
	
	public Material MagmaMat;
	public Material IceMat;

	/// <summary>
	/// Levels up to 10 keep the clip and water material already assigned. Levels 11 to 20 get wind
	/// and ice, and 21 to 30 get magma.
	/// </summary>
	public virtual void Start () { 
	
	//TURN ON THE SOUNDS HERE
	
	if (GlobalVars.CurrentLevel<=10)
	
	{
	gameObject.audio.Play(); //Ambience
	}
	
	if(GlobalVars.CurrentLevel>=11 && GlobalVars.CurrentLevel<=20)
	{
	audio.clip = Wind;
	gameObject.audio.Play(); //Ambience
	Water.renderer.material = IceMat; //Ice material goes on now
	}
	
	if(GlobalVars.CurrentLevel>=21 && GlobalVars.CurrentLevel<=30)
	{
	audio.clip = Magma;
	gameObject.audio.Play(); //Ambience
	Water.renderer.material = MagmaMat; 
	}
	
	} //Start
	
	public virtual void Main () { } //Main 

} //GUICoinsThemes Class
