/*
 * Start forces the x scale to 1, then deactivates the object.
 */
using UnityEngine;

[System.Serializable]
public class Letterbox : MonoBehaviour
{
	public Letterbox () 
	{}
	
	public void Start () 
	{ 
	Vector3 newScale = transform.localScale;
	newScale.x = 1;
	transform.localScale = newScale;
	gameObject.active = false;
	}
}
