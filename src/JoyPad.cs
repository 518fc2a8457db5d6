/*
 * Turns this object and its children off at start unless joystick control is on.
 */
using UnityEngine;
using System;

[System.Serializable]
public class JoyPad : MonoBehaviour {
public UnityEngine.Transform Leaf;
public void Start (){
	if (!GlobalVars.UseJoy) gameObject.SetActiveRecursively(false);
		
	}

public void Main (){
	}
}
