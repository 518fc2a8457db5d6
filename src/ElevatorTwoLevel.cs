/*
 * Moves a platform through three stops: ElevatorBottom, ElevatorMiddle and ElevatorTop. It stops
 * at the middle in both directions. Update starts MoveElevator each frame while the game is
 * unpaused and the platform is visible. Each run steps the height by ElevatorSpeed times frame
 * time, upward while flipper is true. At every stop the height is clamped and the audio plays
 * outside the get-ready phase. FloorTexture is then shown for FloorPause seconds. The ends reverse
 * direction only if the game is unpaused after the wait.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class ElevatorTwoLevel : MonoBehaviour {
	public ElevatorTwoLevel () {
		FloorPause = 1;
		flipper = true;
	}

	public Texture2D RegTexture;
	public Texture2D FloorTexture;
	public float ElevatorTop;
	public float ElevatorMiddle;
	public float ElevatorBottom;
	public float ElevatorSpeed;
	public float FloorPause;
	bool flipper;
	/// <summary>
	/// Records whether the middle stop was made on the way up. It keeps each middle stop to one
	/// firing per trip.
	/// </summary>
	bool IsAboveMiddle;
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
			if(!GlobalVars.LevelGetReady && !(audio).isPlaying)
				(audio).Play();
			CachedRenderer.material.mainTexture = FloorTexture;
			yield return new WaitForSeconds(FloorPause);
			if(!GlobalVars.GamePaused) {
				CachedRenderer.material.mainTexture = RegTexture;
				flipper = false;
			}
		}
		// Upward middle stop. Example with bottom 0, middle 5 and top 10: rising from 0, the
		// platform stops at 5 and sets IsAboveMiddle. It then goes on to 10 and reverses. Unlike
		// the end stops, the flag is set even if the game is paused.
		if(CachedTransform.position.y >= ElevatorMiddle && flipper && !IsAboveMiddle) {
			Vector3 position = CachedTransform.position;
			position.y = ElevatorMiddle;
			CachedTransform.position = position;
			if(!GlobalVars.LevelGetReady && !(audio).isPlaying)
				(audio).Play();
			CachedRenderer.material.mainTexture = FloorTexture;
			yield return new WaitForSeconds(FloorPause);
			if(!GlobalVars.GamePaused)
				CachedRenderer.material.mainTexture = RegTexture;
			IsAboveMiddle = true;
		}
		// Downward middle stop. It needs the flag from the upward stop and clears it, so the next
		// upward trip can stop at the middle again.
		if(CachedTransform.position.y <= ElevatorMiddle && !flipper && IsAboveMiddle) {
			Vector3 position = CachedTransform.position;
			position.y = ElevatorMiddle - 0.01f;
			CachedTransform.position = position;
			if(!GlobalVars.LevelGetReady && !(audio).isPlaying)
				(audio).Play();
			CachedRenderer.material.mainTexture = FloorTexture;
			yield return new WaitForSeconds(FloorPause);
			if(!GlobalVars.GamePaused)
				CachedRenderer.material.mainTexture = RegTexture;
			IsAboveMiddle = false;
		}
		if(CachedTransform.position.y <= ElevatorBottom) {
			Vector3 position = CachedTransform.position;
			position.y = ElevatorBottom;
			CachedTransform.position = position;
			if(!GlobalVars.LevelGetReady && !(audio).isPlaying)
				(audio).Play();
			CachedRenderer.material.mainTexture = FloorTexture;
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
