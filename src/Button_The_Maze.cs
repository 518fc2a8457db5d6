/*
 * A one-shot floor button that starts the DropItSlow coroutine on a DropThis target.
 * OnTriggerEnter waits for ButtonDrop to sink the button, then starts MoveCamera for a
 * three-second letterboxed overhead shot. During the shot GlobalVars.ButtonOverhead is true, which
 * holds the follow camera still. After that it starts the target's drop.
 */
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
		// Triggered lets the button fire only once, for any collider.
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
		// The coroutine is started on Target, so it runs under that object rather than under this
		// button. It starts whether or not the game was paused.
		Target.StartCoroutine(Target.DropItSlow());
	}
	
	public virtual IEnumerator MoveCamera()
	{
		GlobalVars.ButtonOverhead = true;
		GameObject tempCam = GameObject.FindWithTag("MainCamera");
		// The world position is saved here and written back after the three-second wait.
		ResetCamera = tempCam.transform.position;
		
		tempCam.transform.localPosition = MoveCameraPos;
		StartCoroutine(OpenLetterBox());
		
		yield return new WaitForSeconds(3);
		// Closing is not awaited, so the camera returns while the bars are still sliding out.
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
		
		var position = HudToHide.transform.position;
		position.y = -2;
		HudToHide.transform.position = position;
		
		position = PauseToHide.transform.position;
		position.y = -2;
		PauseToHide.transform.position = position;
		
		// This loop runs 26 frames at 2 pixels, moving the top bar down 52 pixels and the bottom
		// bar up 52 pixels.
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
		// The HUD and pause objects are put back at y 0, undoing the move to -2 in OpenLetterBox.
		position.y = 0;
		HudToHide.transform.position = position;
		
		position = PauseToHide.transform.position;
		position.y = 0;
		PauseToHide.transform.position = position;
		LetterBoxTop.gameObject.active = false;
		LetterBoxBottom.gameObject.active = false;
	}
	
}
