/*
 * A one-shot floor button that shrinks the lava object in Target once something enters its
 * trigger. OnTriggerEnter waits for ButtonDrop to sink the button. It then starts MoveCamera,
 * which sets GlobalVars.ButtonOverhead so the follow camera holds still during a three-second
 * letterboxed shot. ShrinkLava runs alongside it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Button_Lava : MonoBehaviour
{
	public Transform	Target;
	public Texture2D	OnTexture;
	public bool		Triggered = false;
	public Vector3		MoveCameraPos;
	public GUITexture	LetterBoxTop;
	public GUITexture	LetterBoxBottom;
	public Transform	HudToHide;
	public Transform	PauseToHide;
	public float		TargetScaleX = 0.0f;
	public float		TargetScaleY = 0.0f;
	public float		TargetScaleZ = 0.0f;
	public AudioClip	Steam;

	private int i = 0;
	private int n = 0;

	private Vector3  ResetCamera;

	public virtual IEnumerator ButtonDrop()
	{
		renderer.material.mainTexture = OnTexture;

		// 19 frames at 0.01 each lower the button by 0.19 units in total.
		for(i = 0; i < 19; i++)
		{
			var position = transform.position;
			position.y -= 0.01f;
			transform.position = position;
			yield return new WaitForEndOfFrame();	
		}

	}

	public virtual IEnumerator OnTriggerEnter( Collider other  ) {
		// Triggered makes the button fire only once. Any collider entering counts, since there is
		// no tag check.
		if(Triggered)
		{
			yield break;
		}
		Triggered = true;
		audio.Play();
		yield return StartCoroutine(ButtonDrop());
		// While the game is paused the camera shot is skipped, but the lava still shrinks.
		if(!GlobalVars.GamePaused)
		{
			StartCoroutine(MoveCamera());
		}
		StartCoroutine(ShrinkLava());
	}

	public virtual IEnumerator MoveCamera()
	{
		GlobalVars.ButtonOverhead = true;
		GameObject tempCam = GameObject.FindWithTag("MainCamera");
		// The world position is saved and restored, while MoveCameraPos is applied as a local
		// position.
		ResetCamera = tempCam.transform.position;

		tempCam.transform.localPosition = MoveCameraPos;
		StartCoroutine(OpenLetterBox());

		yield return new WaitForSeconds(3);
		// Closing is started but not awaited, so the camera snaps back at once while the bars
		// slide away.
		StartCoroutine(CloseLetterBox());
		tempCam.transform.position = ResetCamera;
		GlobalVars.ButtonOverhead = false;
	}

	public virtual IEnumerator ShrinkLava()
	{
		audio.PlayOneShot(Steam);
		// This takes 0.02 off the y scale each frame until y drops below zero, which is about 51
		// frames from a scale of 1. The line after the loop then zeroes all three axes.
		while(Target.transform.localScale.y >= 0)
		{
			var scale = Target.transform.localScale;
			scale.y -= 0.02f;
			Target.transform.localScale = scale;
			yield return new WaitForEndOfFrame();
		}
		Target.transform.localScale = new Vector3(0,0,0);
	}

	public virtual IEnumerator OpenLetterBox()
	{
		LetterBoxTop.gameObject.active = true;
		LetterBoxBottom.gameObject.active = true;

		var position = HudToHide.transform.position;
		position.y = -2;
		HudToHide.transform.position = position;

		position = PauseToHide.transform.position;
		position.y = -2;
		PauseToHide.transform.position = position;

		// n runs from 0 to 25, giving 26 frames at 2 pixels each, so each bar slides 52 pixels.
		// CloseLetterBox reverses exactly that.
		for(n = 0; n <= 25; n++)
		{			
			var inset = LetterBoxTop.guiTexture.pixelInset;
			inset.y -= 2;
			LetterBoxTop.guiTexture.pixelInset = inset;	

			inset = LetterBoxBottom.guiTexture.pixelInset;
			inset.y += 2;
			LetterBoxBottom.guiTexture.pixelInset = inset;	
			yield return new WaitForEndOfFrame();
		}
	}

	public virtual IEnumerator CloseLetterBox()
	{
		for(n = 0; n <= 25; n++)
		{
			var inset = LetterBoxTop.guiTexture.pixelInset;
			inset.y += 2;
			LetterBoxTop.guiTexture.pixelInset = inset;

			inset = LetterBoxBottom.guiTexture.pixelInset;
			inset.y -= 2;
			LetterBoxBottom.guiTexture.pixelInset = inset;	
			yield return new WaitForEndOfFrame();
		}

		var position = HudToHide.transform.position;
		// The HUD and pause objects return to y 0, not to the height they had before opening.
		position.y = 0;
		HudToHide.transform.position = position;

		position = PauseToHide.transform.position;
		position.y = 0;
		PauseToHide.transform.position = position;
		LetterBoxTop.gameObject.active = false;
		LetterBoxBottom.gameObject.active = false;
	}

}
