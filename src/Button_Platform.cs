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

		for(i = 0; i < 19; i++)
		{
			var temp2 = transform.position;
			temp2.y -= 0.01f;
			transform.position = temp2;
			yield return new WaitForEndOfFrame();	
		}
		
	}

	/// <summary>
	/// Same one-shot trigger as the lava button. Triggered is set before any yield.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter( Collider other  ) {
		if(Triggered)
		{
			yield break;
		}
		Triggered = true;
		audio.Play();
		// The platform speed changes only after the button has finished sinking.
		yield return StartCoroutine(ButtonDrop());
		if(!GlobalVars.GamePaused)
		{
			StartCoroutine(MoveCamera());
		}
		// This runs even when the camera shot is skipped because the game is paused.
		Target.PlatformSpeed = TargetSpeed;
	}

	public virtual IEnumerator MoveCamera()
	{
		// This flag pauses CameraFollow until the last line here. The camera is restored to the
		// world position saved just below.
		GlobalVars.ButtonOverhead = true;
		GameObject tempCam = GameObject.FindWithTag("MainCamera");
		ResetCamera = tempCam.transform.position;

		tempCam.transform.localPosition = MoveCameraPos;
		StartCoroutine(OpenLetterBox());

		yield return new WaitForSeconds(3);
		StartCoroutine(CloseLetterBox());
		tempCam.transform.position = ResetCamera;
		GlobalVars.ButtonOverhead = false;
	}

	public virtual IEnumerator OpenLetterBox()
	{
		LetterBoxTop.gameObject.active = true;
		LetterBoxBottom.gameObject.active = true;

		// The HUD and pause menu are pushed to y = -2, off the viewport, while the bars are shown.
		// They are restored to 0 on close.
		var temp2 = HudToHide.transform.position;
		temp2.y = -2;
		HudToHide.transform.position = temp2;

		var temp4 = PauseToHide.transform.position;
		temp4.y = -2;
		PauseToHide.transform.position = temp4;

		// The loop runs 26 frames of 2 pixels, a 52-pixel slide. Open and close must keep the same
		// count so the bars end where they began.
		for(n = 0; n <= 25; n++)
		{
			var temp6 = LetterBoxTop.guiTexture.pixelInset;
			temp6.y -= 2;
			LetterBoxTop.guiTexture.pixelInset = temp6;	

			var temp8 = LetterBoxBottom.guiTexture.pixelInset;
			temp8.y += 2;
			LetterBoxBottom.guiTexture.pixelInset = temp8;
						
			yield return new WaitForEndOfFrame();
		}
	}

	public virtual IEnumerator CloseLetterBox()
	{
		for(n = 0; n <= 25; n++)
		{
			var tempRec1 = LetterBoxTop.guiTexture.pixelInset;
			tempRec1.y += 2;
			LetterBoxTop.guiTexture.pixelInset = tempRec1;

			var tempRec2 = LetterBoxBottom.guiTexture.pixelInset;
			tempRec2.y -= 2;
			LetterBoxBottom.guiTexture.pixelInset = tempRec2;
						
			yield return new WaitForEndOfFrame();
		}

		var temp12 = HudToHide.transform.position;
		temp12.y = 0;
		HudToHide.transform.position = temp12;

		var temp14 = PauseToHide.transform.position;
		temp14.y = 0;
		PauseToHide.transform.position = temp14;
		LetterBoxTop.gameObject.active = false;
		LetterBoxBottom.gameObject.active = false;
	}

}
