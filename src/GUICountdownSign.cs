using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GUICountdownSign : MonoBehaviour {

	 
	/// <summary>
	/// Switched off as soon as it starts, so it only shows once reactivated.
	/// </summary>
	public virtual void Start () {
	
	gameObject.SetActiveRecursively (false); //Turn it off
	
	} //Start 
	 
	
	public virtual void SlideUp ()
	{
	} //SlideUp
	
	
	public virtual void SlideDown ()
	{
	} //SlideDown
	 
	 
	public virtual void Main () { } //Main 

	} //GUICountdownSign
