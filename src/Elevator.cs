/*
 * Moves a platform between ElevatorBottom and ElevatorTop, but only while the game is unpaused and
 * the platform is on screen. Each frame Update starts MoveElevator, which steps the height by
 * ElevatorSpeed times frame time, upward while flipper is true. At either end the height is
 * clamped and FloorTexture is shown. The audio plays unless the level is in its get-ready phase.
 * After FloorPause seconds RegTexture returns and the direction flips.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Elevator : MonoBehaviour {
	public Elevator () {
		FloorPause = 1;
		flipper = true;
	}

	public Texture2D RegTexture;
	public Texture2D FloorTexture;
	public float ElevatorTop;
	public float ElevatorBottom;
	public float ElevatorSpeed;
	public float FloorPause;
	bool flipper;
	Transform CachedTransform;
	Renderer CachedRenderer;

	public void  Awake (){
		CachedTransform = transform;
		CachedRenderer = renderer;
	}
	
	public IEnumerator  MoveElevator () {
		if(flipper) {
			Vector3 position = CachedTransform.position;
			position.y += ElevatorSpeed * Time.deltaTime;
			CachedTransform.position = position;
		} else {
			Vector3 position = CachedTransform.position;
			position.y -= ElevatorSpeed * Time.deltaTime;
			CachedTransform.position = position;
		}
		if(CachedTransform.position.y > ElevatorTop) {
			Vector3 position = CachedTransform.position;
			position.y = ElevatorTop;
			CachedTransform.position = position;
			CachedRenderer.material.mainTexture = FloorTexture;
			if(!GlobalVars.LevelGetReady && !(audio).isPlaying)
				(audio).Play();
			yield return new WaitForSeconds(FloorPause);
			// If the game is paused when the wait ends, the texture and direction stay as they
			// are, and a later frame arrives at the same end again.
			if(!GlobalVars.GamePaused) {
				CachedRenderer.material.mainTexture = RegTexture;
				flipper = false;
			}
		}
		// This test is inclusive, while the top test is strict, so a height exactly at
		// ElevatorBottom already counts as an arrival.
		if(CachedTransform.position.y <= ElevatorBottom) {
			Vector3 position = CachedTransform.position;
			position.y = ElevatorBottom;
			CachedTransform.position = position;
			CachedRenderer.material.mainTexture = FloorTexture;
			if(!GlobalVars.LevelGetReady && !(audio).isPlaying)
				(audio).Play();
			yield return new WaitForSeconds(FloorPause);
			if(!GlobalVars.GamePaused) {
				CachedRenderer.material.mainTexture = RegTexture;
				flipper = true;
			}
		}
	}

	public void  Update () {
		if(GlobalVars.GamePaused || !renderer.isVisible)
			return;
		StartCoroutine(MoveElevator());
	}

	public void Main() {
	}
}
