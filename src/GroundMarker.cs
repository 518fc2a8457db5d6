using UnityEngine;
using System;

[System.Serializable]
public class GroundMarker : MonoBehaviour {
public UnityEngine.Transform player;
public void Start (){
	int y= 1;
	Vector3 position;
	position =transform.position;
	float newY;
	newY =y;
	position.y=newY;
	transform.position =position;
	}

/// <summary>
/// Only X and Z are copied, so the marker's own height is kept while it tracks the ball.
/// </summary>
public void Update (){
	float x= player.transform.position.x;
	Vector3 positionX;
	positionX =transform.position;
	float newX;
	newX =x;
	positionX.x=newX;
	transform.position =positionX;
	float z;
	z =player.transform.position.z;
	Vector3 positionZ;
	positionZ =transform.position;
	float newZ;
	newZ =z;
	positionZ.z=newZ;
	transform.position =positionZ;
	// Once the player drops to 0.2 or lower the marker is hidden, and nothing here shows it again.
	if (!(player.transform.position.y >0.2f)) renderer.enabled= false;
		
	}

/// <summary>
/// Each trigger entry raises the marker by 1 with no upper limit.
/// </summary>
public void OnTriggerEnter (){
	float y;
	y =transform.position.y+1;
	Vector3 position;
	position =transform.position;
	float newY;
	newY =y;
	position.y=newY;
	transform.position =position;
	}

public void Main (){
	}
}
