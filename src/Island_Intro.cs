/*
 * Runs a group intro. It fades a GUI texture in and makes the ball jump halfway through, then
 * starts a fade-out after two seconds. Near the end of the fade-out it waits 20 more frames and
 * loads the group's first stage by scene name.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class Island_Intro : MonoBehaviour {
private int i;
private int i2;
public UnityEngine.Transform LoadingSign;
public OpeningScenePlayerJump Ball;
private int l;
public IEnumerator FadeIn (){
	for (i =0; i<=100; i++) {
		// Each pass yields once, so the fade moves one step per frame; alpha goes from 0 to 2.0 in
		// steps of 0.02.
		yield return typeof (WaitForEndOfFrame);
		guiTexture.color =new Color (0.5f, 0.5f, 0.5f, i*0.02f);
		if (i ==50) Ball.StartCoroutine_Auto(Ball.Jump());
			
		
		
	}
	}

public IEnumerator FadeOut (){
	for (i2 =100; i2>=0; i2--) {
		yield return typeof (WaitForEndOfFrame);
		guiTexture.color =new Color (0.5f, 0.5f, 0.5f, i2*0.02f);
		if (i2 ==19) StartCoroutine_Auto(SlideLoadSign());
			
		
		
	}
	}

public IEnumerator SlideLoadSign (){
	for (l =0; l<=19; l++) {
		yield return typeof (WaitForEndOfFrame);
		}
	// Scenes with names other than these three intro names load nothing.
	if (Application.loadedLevelName =="Group1Intro") Application.LoadLevel("1-0");
		
	if (Application.loadedLevelName =="Group2Intro") Application.LoadLevel("2-0");
		
	if (Application.loadedLevelName =="Group3Intro") Application.LoadLevel("3-0");
		
		
	}

public IEnumerator Start (){
	guiTexture.color =new Color (0.5f, 0.5f, 0.5f, 0);
	StartCoroutine_Auto(FadeIn());
	yield return new WaitForSeconds (2);
	StartCoroutine_Auto(FadeOut());
	}

public void Main (){
	}
}
