/*
 * Holds no behaviour: Start and Main are both empty.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GUICountdownSignNumber : MonoBehaviour {

	 
	public virtual void Start () {
	} //Start 
	 
	 
	public virtual void Main () { } //Main 

	} //GUICountdownSignNumber
