/*
 * A one-shot floor button that sets the speed of a Platform. OnTriggerEnter waits for ButtonDrop
 * to sink the button, then starts MoveCamera for a three-second letterboxed shot, and finally
 * writes TargetSpeed into Target. GlobalVars.ButtonOverhead stays true during the shot so the
 * follow camera does not move.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Button_Platform : MonoBehaviour
{
	public Platform		Target;
	public float		TargetSpeed = 0;
	public Texture2D	OnTexture;
	public bool		Triggered = false;
	public Vector3		MoveCameraPos;
	public GUITexture	LetterBoxTop;
	public GUITexture	LetterBoxBottom;
	public Transform	HudToHide;
	public Transform	PauseToHide;

	private int i = 0;
	private int n = 0;

	private Vector3		ResetCamera;

	public virtual IEnumerator ButtonDrop()
	{
		renderer.material.mainTexture = OnTexture;

		// 19 frames at 0.01 each lower the button by 0.19 units.
		for(i = 0; i < 19; i++)
		{
			var position = transform.position;
			position.y -= 0.01f;
			transform.position = position;
			yield return new WaitForEndOfFrame();	
		}
		
	}

	public virtual IEnumerator OnTriggerEnter( Collider other  ) {
		// Triggered lets the button fire only once, whatever collider enters.
		if(Triggered)
		{
			yield break;
		}
		Triggered = true;
		audio.Play();
		yield return StartCoroutine(ButtonDrop());
		// A paused game skips the camera shot but still gets the new platform speed.
		if(!GlobalVars.GamePaused)
		{
			StartCoroutine(MoveCamera());
		}
		// The speed is set right after the drop finishes, without waiting for the camera shot.
		Target.PlatformSpeed = TargetSpeed;
	}

	public virtual IEnumerator MoveCamera()
	{
		GlobalVars.ButtonOverhead = true;
		GameObject tempCam = GameObject.FindWithTag("MainCamera");
		// The camera is saved in world space and restored in world space.
		ResetCamera = tempCam.transform.position;

		tempCam.transform.localPosition = MoveCameraPos;
		StartCoroutine(OpenLetterBox());

		yield return new WaitForSeconds(3);
		// The camera is restored the moment closing starts, not when the bars finish.
		StartCoroutine(CloseLetterBox());
		tempCam.transform.position = ResetCamera;
		GlobalVars.ButtonOverhead = false;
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

		// Opening and closing share the field n, so running them at the same time would disturb
		// both counts. Each loop moves each bar by 26 × 2 = 52 pixels.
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
		// This assumes the HUD and pause objects normally sit at y 0.
		position.y = 0;
		HudToHide.transform.position = position;

		position = PauseToHide.transform.position;
		position.y = 0;
		PauseToHide.transform.position = position;
		LetterBoxTop.gameObject.active = false;
		LetterBoxBottom.gameObject.active = false;
	}

}
