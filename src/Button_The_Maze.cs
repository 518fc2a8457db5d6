using UnityEngine;
using System.Collections;

[System.Serializable]
public class Button_The_Maze : MonoBehaviour
{
	public Texture2D	OnTexture;
	public bool		Triggered = false;
	public DropThis		Target;
	public Vector3		MoveCameraPos;
	public GUITexture	LetterBoxTop;
	public GUITexture	LetterBoxBottom;
	public Transform	HudToHide;
	public Transform	PauseToHide;
	
	private int i = 0;
	private int n = 0;
	
	private Vector3  ResetCamera;
	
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
	/// One-shot trigger. Triggered is set before the first yield, so repeated contacts are ignored.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter( Collider other  ) {
		if(Triggered)
		{
			yield break;
		}
		Triggered = true;
		audio.Play();
		yield return StartCoroutine(ButtonDrop());
		if(!GlobalVars.GamePaused)
		{
			StartCoroutine(MoveCamera());
		}
		// The wall's coroutine is started on Target itself, so its lifetime is tied to that object
		// rather than to this button.
		Target.StartCoroutine(Target.DropItSlow());
	}
	
	public virtual IEnumerator MoveCamera()
	{
		// CameraFollow skips its update while ButtonOverhead is true, which lets the camera hold
		// MoveCameraPos.
		GlobalVars.ButtonOverhead = true;
		GameObject tempCam = GameObject.FindWithTag("MainCamera");
		ResetCamera = tempCam.transform.position;
		
		tempCam.transform.localPosition = MoveCameraPos;
		StartCoroutine(OpenLetterBox());
		
		// The shot lasts 3 seconds. Closing the bars is started, not awaited, so the camera snaps
		// back while they are still sliding.
		yield return new WaitForSeconds(3);
		StartCoroutine(CloseLetterBox());
		tempCam.transform.position = ResetCamera;
		GlobalVars.ButtonOverhead = false;
		
		tempCam.transform.position = ResetCamera;
		GlobalVars.ButtonOverhead = false;
	}
	
	public virtual IEnumerator OpenLetterBox()
	{
		LetterBoxTop.gameObject.active = true;
		LetterBoxBottom.gameObject.active = true;
		
		var temp2 = HudToHide.transform.position;
		temp2.y = -2;
		HudToHide.transform.position = temp2;
		
		var temp4 = PauseToHide.transform.position;
		temp4.y = -2;
		PauseToHide.transform.position = temp4;
		
		// Each bar slides 2 pixels per frame for 26 frames, 52 pixels in all, and CloseLetterBox
		// reverses it exactly.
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
