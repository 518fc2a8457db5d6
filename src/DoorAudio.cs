/*
 * Plays the attached audio source whenever any collider enters the trigger.
 */
using UnityEngine;
[System.Serializable]
public class DoorAudio : MonoBehaviour {
	public DoorAudio () {
	}

	public void  OnTriggerEnter ( Collider other  ){
		audio.Play();
	}

	public void Main() {
	}
}
