/*
 * When something enters this trigger, the button sinks and the ice wall climbs until it passes
 * Top. Unless the game is paused, the main camera is moved to MoveCameraPos for three seconds
 * while letterbox bars cover the screen edges and the HUD and pause objects are moved to y -2.
 * ButtonDrop hands off to ButtonReset, and ButtonReset clears Triggered once the button is back
 * up. GlobalVars.ButtonOverhead marks the span in which the camera is away.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Button_IceWall_Up : MonoBehaviour {
	
	public Transform IceWall;
	public float Top;
	public Vector3 MoveCameraPos;
	public AudioClip Rumble;
	public AudioClip ButtonSound;
	public GUITexture LetterBoxTop;
	public GUITexture LetterBoxBottom;
	public Transform HudToHide;
	public Transform PauseToHide;
	
	/// <summary>
	/// Blocks OnTriggerEnter from the first trigger until ButtonReset finishes, so the wall cannot
	/// be started twice while the button is down.
	/// </summary>
	private bool Triggered = false;
	private int i;
	private int i2;
	private int n;
	private Vector3 ResetCamera;
	
	public virtual IEnumerator RaiseWall () {
		audio.PlayOneShot(Rumble);
		// Each frame adds 0.1 only while y is still at or below Top, so the wall ends up to 0.1
		// above Top. For example, from 4.95 with Top 5.0, one step gives 5.05 and the loop stops.
		while (IceWall.position.y <= Top) {
			IceWall.transform.position = new Vector3 (IceWall.transform.position.x, IceWall.transform.position.y + 0.1f, IceWall.transform.position.z);
			yield return new WaitForEndOfFrame();
		}
	}
	
	public virtual IEnumerator ButtonDrop () {
		for (i = 0; i < 19; i++) {
			transform.position = new Vector3 (transform.position.x, transform.position.y - 0.01f, transform.position.z);
			yield return new WaitForEndOfFrame();
		}
		// The button stays sunk for six seconds before ButtonReset lifts it by the same 19 steps
		// of 0.01.
		yield return new WaitForSeconds (6);
		StartCoroutine (ButtonReset ());
	}
	
	public virtual IEnumerator ButtonReset () {
		audio.PlayOneShot(ButtonSound);
		for (i2 = 0; i2 < 19; i2++) {
			transform.position = new Vector3 (transform.position.x, transform.position.y + 0.01f, transform.position.z);
			yield return new WaitForEndOfFrame();
		}
		Triggered = false;
	}
	
	public virtual IEnumerator MoveCamera () {
		StartCoroutine (ButtonDrop ());
		GlobalVars.ButtonOverhead = true;
		GameObject Cam2 = GameObject.FindWithTag("MainCamera");
		// The camera's world position is saved here so the shot can be undone after three seconds,
		// while the shot itself is applied as a local position.
		ResetCamera = Cam2.transform.position;
		Cam2.transform.localPosition = MoveCameraPos;
		StartCoroutine (OpenLetterBox ());
		yield return new WaitForSeconds (3);
		StartCoroutine (CloseLetterBox ());
		Cam2.transform.position = ResetCamera;
		GlobalVars.ButtonOverhead = false;
	}
	
	public virtual void OnTriggerEnter ( Collider other  ) {
		if (Triggered) return;
		audio.PlayOneShot(ButtonSound);
		if (!GlobalVars.GamePaused) StartCoroutine (MoveCamera ());
		StartCoroutine (RaiseWall ());
		// MoveCamera drops the button itself, so it is dropped here only when paused.
		if (GlobalVars.GamePaused) StartCoroutine (ButtonDrop ());
		Triggered = true;
	}

	public virtual IEnumerator OpenLetterBox () {
		LetterBoxTop.gameObject.active = true;
		LetterBoxBottom.gameObject.active = true;
		HudToHide.transform.position = new Vector3 (HudToHide.transform.position.x, -2, HudToHide.transform.position.z);
		PauseToHide.transform.position = new Vector3 (PauseToHide.transform.position.x, -2, PauseToHide.transform.position.z);
		// Runs 26 frames at 2 pixels each, moving the top bar down and the bottom bar up by 52
		// pixels.
		for (n = 0; n <= 25; n++) {
			Rect topInset = LetterBoxTop.guiTexture.pixelInset;
			topInset.y = topInset.y - 2;
			LetterBoxTop.guiTexture.pixelInset = topInset;
			Rect bottomInset = LetterBoxBottom.guiTexture.pixelInset;
			bottomInset.y = bottomInset.y + 2;
			LetterBoxBottom.guiTexture.pixelInset = bottomInset;
			yield return new WaitForEndOfFrame();
		}
	}
	
	public virtual IEnumerator CloseLetterBox () {
		for (n = 0; n <= 25; n++) {
			Rect topInset = LetterBoxTop.guiTexture.pixelInset;
			topInset.y = topInset.y + 2;
			LetterBoxTop.guiTexture.pixelInset = topInset;
			Rect bottomInset = LetterBoxBottom.guiTexture.pixelInset;
			bottomInset.y = bottomInset.y - 2;
			LetterBoxBottom.guiTexture.pixelInset = bottomInset;
			yield return new WaitForEndOfFrame();
		}
		// The bars are hidden and the HUD and pause objects restored only after the reverse slide
		// completes.
		HudToHide.transform.position = new Vector3 (HudToHide.transform.position.x, 0, HudToHide.transform.position.z);
		PauseToHide.transform.position = new Vector3 (PauseToHide.transform.position.x, 0, PauseToHide.transform.position.z);
		LetterBoxTop.gameObject.active = false;
		LetterBoxBottom.gameObject.active = false;
	}
}
