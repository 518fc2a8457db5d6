/*
 * Keeps a marker under the player. Each frame it copies the player's x and z and keeps its own
 * height, which starts at 1 and rises one unit each time a trigger is entered.
 */
using UnityEngine;
using System;

[System.Serializable]
public class GroundMarker : MonoBehaviour {
public UnityEngine.Transform player;
public void Start (){
	Vector3 position =transform.position;
	position.y= 1;
	transform.position =position;
	}

public void Update (){
	Vector3 positionX =transform.position;
	positionX.x=player.transform.position.x;
	transform.position =positionX;
	Vector3 positionZ =transform.position;
	positionZ.z=player.transform.position.z;
	transform.position =positionZ;
	// Once the player is at or below 0.2, the renderer is switched off, and nothing here turns it
	// back on.
	if (!(player.transform.position.y >0.2f)) renderer.enabled= false;
		
	}

public void OnTriggerEnter (){
	Vector3 position =transform.position;
	position.y+=1;
	transform.position =position;
	}

public void Main (){
	}
}
