/*
 * Turns a physics lever into a switch for a Squasher. Update watches the lever's local rotation,
 * and when its quaternion x passes +0.25 or -0.25, ResultOn or ResultOff sets the target's speed
 * and pause, sleeps the rigidbody and plays a sound. Unless the level is still getting ready, each
 * flip also runs MoveCamera. MoveCamera holds the main camera at a set spot for three seconds
 * while letterbox bars slide in and the HUD moves off screen, then restores them.
 */
using Boo.Lang;
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LeverSmasher : MonoBehaviour
{
	public Squasher Target;
	public bool StartOn;

	public float SpeedOfTarget = 0f;
	public float PauseOfTarget = 1f;

	/// <summary>
	/// Both flags start false. Each result sets its own flag and clears the other, so the lever
	/// must cross to the opposite side before the same result can fire again.
	/// </summary>
	private bool FlippedOff;
	private bool FlippedOn;
	private int n;
	private Vector3 ResetCamera;

	public GUITexture LetterBoxTop;
	public GUITexture LetterBoxBottom;

	public Transform HudToHide;
	public Transform PauseToHide;

	public Vector3 MoveCameraPos;

	public virtual void Start()
	{
		if (StartOn)
		{
			// Setting x to exactly -0.25 leaves the lever on the off side without passing Update's
			// strict < -0.25 test, so ResultOff does not fire at load.
			Quaternion rotation = transform.localRotation;
			rotation.x = -0.25f;
			transform.localRotation = rotation;
			rigidbody.Sleep();
		}
	}

	public virtual void Update()
	{
		if (transform.localRotation.x > 0.25f && !FlippedOn)
		{
			ResultOn();
		}
		if (transform.localRotation.x < -0.25f && !FlippedOff)
		{
			ResultOff();
		}
	}

	public virtual void ResultOff()
	{
		FlippedOff = true;
		FlippedOn = false;
		rigidbody.Sleep();
		if (!GlobalVars.LevelGetReady)
		{
			StartCoroutine(MoveCamera());
		}
		Target.Speed = 0f;
		audio.Play();
	}

	public virtual void ResultOn()
	{
		FlippedOn = true;
		FlippedOff = false;
		if (!GlobalVars.LevelGetReady)
		{
			StartCoroutine(MoveCamera());
		}
		Target.Speed = SpeedOfTarget;
		Target.Pause = PauseOfTarget;
		rigidbody.Sleep();
		audio.Play();
	}

	public virtual IEnumerator MoveCamera()
	{
		// While this is set, PlayerInputs.FixedUpdate zeroes and sleeps the ball, so the player is
		// frozen for the cut. A flip back during a running shot keeps that shot, so its saved
		// camera position stands.
		if (GlobalVars.ButtonOverhead) yield break;
		GlobalVars.ButtonOverhead = true;
		GameObject Cam2 = GameObject.FindWithTag("MainCamera");
		// The world position is saved but the shot is set as a local position, and the restore
		// below returns to the saved world spot.
		ResetCamera = Cam2.transform.position;
		Cam2.transform.localPosition = MoveCameraPos;
		StartCoroutine(OpenLetterBox());
		yield return new WaitForSeconds(3);
		StartCoroutine(CloseLetterBox());
		Cam2.transform.position = ResetCamera;
		GlobalVars.ButtonOverhead = false;
	}

	public virtual IEnumerator OpenLetterBox()
	{
		LetterBoxTop.gameObject.active = true;
		LetterBoxBottom.gameObject.active = true;
		Vector3 position = HudToHide.transform.position;
		position.y = -2;
		HudToHide.transform.position = position;
		Vector3 position2 = PauseToHide.transform.position;
		position2.y = -2;
		PauseToHide.transform.position = position2;
		// n is shared with CloseLetterBox. Each loop runs 26 frames at 2 pixels, so the bars move
		// 52 pixels in and later 52 back.
		n = 0;
		while (n <= 25)
		{
			Rect pixelInset = LetterBoxTop.guiTexture.pixelInset;
			pixelInset.y -= 2f;
			LetterBoxTop.guiTexture.pixelInset = pixelInset;
			Rect pixelInset2 = LetterBoxBottom.guiTexture.pixelInset;
			pixelInset2.y += 2f;
			LetterBoxBottom.guiTexture.pixelInset = pixelInset2;
			yield return new WaitForEndOfFrame();
			n++;
		}
	}

	public virtual IEnumerator CloseLetterBox()
	{
		n = 0;
		while (n <= 25)
		{
			Rect pixelInset = LetterBoxTop.guiTexture.pixelInset;
			pixelInset.y += 2f;
			LetterBoxTop.guiTexture.pixelInset = pixelInset;
			Rect pixelInset2 = LetterBoxBottom.guiTexture.pixelInset;
			pixelInset2.y -= 2f;
			LetterBoxBottom.guiTexture.pixelInset = pixelInset2;
			yield return new WaitForEndOfFrame();
			n++;
		}
		Vector3 position = HudToHide.transform.position;
		position.y = 0;
		HudToHide.transform.position = position;
		Vector3 position2 = PauseToHide.transform.position;
		position2.y = 0;
		PauseToHide.transform.position = position2;
		LetterBoxTop.gameObject.active = false;
		LetterBoxBottom.gameObject.active = false;
	}

	public virtual void Main()
	{
	}
}
