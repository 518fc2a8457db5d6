/*
 * Asks this object and its children to Melt whenever any collider enters.
 */
using UnityEngine;
using System;

[System.Serializable]
public class IceCubeTrigger : MonoBehaviour {
public void OnTriggerEnter (Collider other){
	gameObject.BroadcastMessage("Melt");
	}

public void Main (){
	}
}
