/*
 * Turns a physics lever into a lava switch. Update reads the lever's local rotation and, once it
 * tips past either threshold, fires the matching result once until the lever crosses to the other
 * side. Tipping one way drains the target lava by shrinking its y scale, and the other way regrows
 * it to the configured size. Outside the get-ready phase, each flip also moves the main camera to
 * a preset spot for three seconds behind sliding letterbox bars, with the HUD and pause control
 * moved off screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LeverLava : MonoBehaviour
{

	public Transform Target;
	public bool StartOn;
	public AudioClip Steam;
	bool FlippedOff;
	bool FlippedOn;
	int n;
	Vector3 ResetCamera;	
	
	public float TargetScaleX;
	public float TargetScaleY;
	public float TargetScaleZ;
	
	public GUITexture LetterBoxTop;
	public GUITexture LetterBoxBottom;
	public Transform HudToHide;
	public Transform PauseToHide;
	public Vector3 MoveCameraPos;
	
	public LeverLava () 
	{}
	
	public void Start () 
	{ 
		
		if (StartOn){
			Quaternion startRotation = transform.localRotation;
			// Exactly -0.25 is not below the -0.25 threshold in Update, so this start pose
			// triggers neither result.
			startRotation.x = -0.25f;
			transform.localRotation = startRotation;
			rigidbody.Sleep();
			}
		
		}
		
	
	public void Update () 
	{
		
		// This reads the raw quaternion x component, not an angle. The two flags make each side
		// fire once per crossing.
		if (transform.localRotation.x > 0.25f &&  FlippedOn != true)
			ResultOn();

		
		if (transform.localRotation.x < -0.25f &&  FlippedOff != true)
			ResultOff();	
	}
	
	
	public void ResultOff () 
	{
		FlippedOff = true;
		FlippedOn = false;
		        
		rigidbody.Sleep();

		if (GlobalVars.LevelGetReady != true)
			StartCoroutine ( MoveCamera() );
       	
		StartCoroutine ( ShrinkLava() );
           
		
		audio.Play();
		}

	public void ResultOn () 
	{
		
		FlippedOn = true;
		FlippedOff = false;
                
		if (GlobalVars.LevelGetReady != true)
			StartCoroutine ( MoveCamera() );
       
		StartCoroutine ( ExpandLava() );
                
		rigidbody.Sleep();

		if (GlobalVars.LevelGetReady != true)
			audio.Play();
	}
	

	
	public IEnumerator ShrinkLava () 
	{

		audio.PlayOneShot(Steam);
		// The scale loses 0.02 per frame until y goes negative, then the whole scale is zeroed;
		// from y = 1 that takes about 51 frames.
		while(Target.transform.localScale.y >= 0)
		{
			Vector3 newScale = Target.transform.localScale;
			newScale.y = newScale.y - 0.02f;
			Target.transform.localScale = newScale;
			yield return new WaitForEndOfFrame();
		}

		Target.transform.localScale = new Vector3(0,0,0);

	}
	

	public IEnumerator ExpandLava () 
	{
        if (GlobalVars.LevelGetReady != true)
            audio.PlayOneShot(Steam);
		// Restarting from y = 0 makes every expansion run full length; with TargetScaleY 1 it
		// takes about 50 frames and may end up to 0.02 past the target.
		Target.transform.localScale = new Vector3(TargetScaleX,0,TargetScaleZ);
		
		while(Target.transform.localScale.y < TargetScaleY)
		{
			Vector3 newScale = Target.transform.localScale;
			newScale.y = newScale.y + 0.02f;
			Target.transform.localScale = newScale;
			yield return new WaitForEndOfFrame();
		}
		
	}
	
	
	public IEnumerator MoveCamera () 
	{
		// A flip back during a running shot keeps that shot, so its saved camera position stands.
		if (GlobalVars.ButtonOverhead) yield break;
		GlobalVars.ButtonOverhead = true;
		
		var Cam2 = GameObject.FindWithTag("MainCamera");
		// The world position is saved and restored, while the preset is applied as a local
		// position.
		ResetCamera = Cam2.transform.position;
		

		Cam2.transform.localPosition = MoveCameraPos;
		
		StartCoroutine ( OpenLetterBox() );            
		
		yield return new WaitForSeconds(3.0f);
		
		StartCoroutine ( CloseLetterBox() );
		
		Cam2.transform.position = ResetCamera;
		
		GlobalVars.ButtonOverhead = false;
	}
	
	
	//////////////////////////////////////////////
	/////////////// LETERBOX SWITCH //////////////
	//////////////////////////////////////////////
	public IEnumerator OpenLetterBox()
	{
		LetterBoxTop.gameObject.active = true;
		LetterBoxBottom.gameObject.active = true;
			
		//// Put the pause option and HUD out of sight
		Vector3 hudPosition = HudToHide.transform.position;
		hudPosition.y = -2;
		HudToHide.transform.position = hudPosition;
		Vector3 pausePosition = PauseToHide.transform.position;
		pausePosition.y = -2;
		PauseToHide.transform.position = pausePosition;
			
		// n runs from 0 to 25 inclusive, giving 26 frames of 2 pixels, so the top bar moves 52
		// pixels down and the bottom bar 52 pixels up.
		for (n = 0; n <= 25; ++n)
		{
			Rect topInset = LetterBoxTop.guiTexture.pixelInset;
			topInset.y = topInset.y - 2;
			LetterBoxTop.guiTexture.pixelInset = topInset;
			Rect bottomInset = LetterBoxBottom.guiTexture.pixelInset;
			bottomInset.y = bottomInset.y + 2;
			LetterBoxBottom.guiTexture.pixelInset = bottomInset;
			yield return new WaitForEndOfFrame();
		}

	}
	
	public IEnumerator CloseLetterBox()
	{
		
		// This reverses the 52-pixel slide exactly, using the same field n as the opening loop.
		for (n = 0; n <= 25; ++n)
		{
			Rect topInset = LetterBoxTop.guiTexture.pixelInset;
			topInset.y = topInset.y + 2;
			LetterBoxTop.guiTexture.pixelInset = topInset;
			Rect bottomInset = LetterBoxBottom.guiTexture.pixelInset;
			bottomInset.y = bottomInset.y - 2;
			LetterBoxBottom.guiTexture.pixelInset = bottomInset;
			yield return new WaitForEndOfFrame();
		}
		
		//// Set the pause option and HUD back into view
		Vector3 hudPosition = HudToHide.transform.position;
		// y is set back to 0, not to the height read before hiding.
		hudPosition.y = 0;
		HudToHide.transform.position = hudPosition;
		Vector3 pausePosition = PauseToHide.transform.position;
		pausePosition.y = 0;
		PauseToHide.transform.position = pausePosition;
		
		LetterBoxTop.gameObject.active = false;
		LetterBoxBottom.gameObject.active = false;
		
	}
}
