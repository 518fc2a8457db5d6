using UnityEngine;
using System.Collections;
[System.Serializable]
public class SplashMenu : MonoBehaviour {
	public Transform GameLogo;
	public Transform LeavesTL;
	public Transform LeavesTR;
	public Transform LeavesBL;
	public Transform LeavesBR;
	
	public Transform GreenSign;
	public GUIText GreenText;
	public Transform Instructions;
	public Transform StartSign;
	public GUIText Instructions1;
	public GUIText Instructions2;
	public bool StartButton;
	public AudioClip Bamboo;
	
	private string n;
	int i;
	int i1;
	int i2;
	int i3;
	int i4;
	int i5;
	int i6;
	int i7;
	float temp;
	int LevelToLoad;
	GUILayer test;

	public SplashMenu () {
	}

	/// <summary>
	/// Every element moved here is offset by exactly the distance its entry coroutine later moves
	/// it back, so the scene's placed positions are where the animation ends.
	/// </summary>
	public void  Start (){
		Screen.sleepTimeout = 30;
		
        Vector3 temp2 = GreenSign.position;
        temp2.y += 1;
        GreenSign.position = temp2;
		
        Vector3 temp3 = LeavesTL.position;
        temp3.x -= 1;
        LeavesTL.position = temp3;
        
        Vector3 temp4 = LeavesTL.position;
        temp4.y += 1;
        LeavesTL.position = temp4;
		
        Vector3 temp5 = LeavesTR.position;
        temp5.x += 1;
        LeavesTR.position = temp5;
        
        Vector3 temp6 = LeavesTR.position;
        temp6.y += 1;
        LeavesTR.position = temp6;
		
        Vector3 temp7 = LeavesBL.position;
        temp7.x -= 1;
        LeavesBL.position = temp7;
        
        Vector3 temp8 = LeavesBL.position;
        temp8.y -= 1;
        LeavesBL.position = temp8;
		
        Vector3 temp9 = LeavesBR.position;
        temp9.x += 1;
        LeavesBR.position = temp9;
        
        Vector3 temp10 = LeavesBR.position;
        temp10.y -= 1;
        LeavesBR.position = temp10;
		
        Vector3 temp11 = Instructions.position;
        temp11.y -= 1;
        Instructions.position = temp11;
		
		// Casting the Vector2 to Vector3 gives z = 0, so only x and y scale shrink; LeavesAppear
		// adds 0.025 × 20 = 0.5 back.
		GameLogo.transform.localScale = GameLogo.transform.localScale - (Vector3)new Vector2(0.5f, 0.5f);

		StartCoroutine(LeavesAppear());
		StartCoroutine(SlideUp(Instructions));
		StartCoroutine(RotateText());
	}
	
	/// <summary>
	/// Rotate never changes, so this loops for the life of the object. There are six messages at 4
	/// s each, giving a 24 s cycle. The first wait leaves the scene's own text up for 4 s.
	/// </summary>
	public IEnumerator RotateText () {
		bool a = true;
		bool Rotate = true;
		while(Rotate == a) {
			yield return new WaitForSeconds(4);
			Instructions1.guiText.text = "The demo includes the first three";
			Instructions2.guiText.text = "islands from the full game...";
			yield return new WaitForSeconds(4);
			Instructions1.guiText.text = "...Use the arrow keys, or W,A,S,D";
			Instructions2.guiText.text = "to play using your keyboard...";
			yield return new WaitForSeconds(4);
			Instructions1.guiText.text = "...The full game supports both";
			Instructions2.guiText.text = "touch and tilt play modes...";
			yield return new WaitForSeconds(4);
			Instructions1.guiText.text = "...Thirty Islands, difficulty levels,";
			Instructions2.guiText.text = "save game, island maps and more...";
			yield return new WaitForSeconds(4);
			Instructions1.guiText.text = "...Coming soon to the App Store";
			Instructions2.guiText.text = "for iPhone, iPod Touch and ipad.";
			yield return new WaitForSeconds(4);
			Instructions1.guiText.text = "Reach the next island by collecting all";
			Instructions2.guiText.text = "the diamonds before the time runs out.";
		}
	}

	/// <summary>
	/// The isPlaying check keeps repeated calls from stacking the clip.
	/// </summary>
	public void PlayBamboo () {
		if(!(audio).isPlaying)
			(audio).PlayOneShot(Bamboo);
	}

	public IEnumerator LeavesAppear () {
		// There are 20 frames (0 to 19) of 0.05 each, a total of 1 unit, which undoes the offsets
		// from Start. Steps are per frame, so the speed follows the frame rate.
		for(i = 0; i <= 19; i++) {
			Vector3 temp12 = LeavesTL.position;
			temp12.x += 0.05f;
			LeavesTL.position = temp12;

			Vector3 temp13 = LeavesTL.position;
			temp13.y -= 0.05f;
			LeavesTL.position = temp13;

			Vector3 temp14 = LeavesTR.position;
			temp14.x -= 0.05f;
			LeavesTR.position = temp14;

			Vector3 temp15 = LeavesTR.position;
			temp15.y -= 0.05f;
			LeavesTR.position = temp15;

			Vector3 temp16 = LeavesBL.position;
			temp16.x += 0.05f;
			LeavesBL.position = temp16;

			Vector3 temp17 = LeavesBL.position;
			temp17.y += 0.05f;
			LeavesBL.position = temp17;

			Vector3 temp18 = LeavesBR.position;
			temp18.x -= 0.05f;
			LeavesBR.position = temp18;

			Vector3 temp19 = LeavesBR.position;
			temp19.y += 0.05f;
			LeavesBR.position = temp19;

			GameLogo.transform.localScale = GameLogo.transform.localScale + (Vector3)new Vector2(0.025f, 0.025f);
			yield return null;
		}
	}

	public IEnumerator SlideUp (object target) {
		// Only the Instructions transform moves; any other target makes this a no-op.
		if(object.Equals(target, Instructions)) {
			for(i1 = 0; i1 <= 19; i1++) {
				Vector3 temp20 = Instructions.transform.position;
				temp20.y += 0.05f;
				Instructions.transform.position = temp20;
				yield return null;
			}	
		}
	}

	/// <summary>
	/// The target is ignored; Instructions and StartSign always both drop 1 unit (20 × 0.05).
	/// </summary>
	public IEnumerator SlideDown (object target) {
		for(i2 = 0; i2 <= 19; i2++) {
			Vector3 temp21 = Instructions.transform.position;
			temp21.y -= 0.05f;
			Instructions.transform.position = temp21;

			Vector3 temp22 = StartSign.transform.position;
			temp22.y -= 0.05f;
			StartSign.transform.position = temp22;

			yield return null;
		}
	}

	public IEnumerator GreenHeader(object direction) {
		// A boxed 1 moves the sign down and any other value moves it up. Steps are 0.5, so it can
		// stop anywhere from 0.55 to 1.05 going down, and at 2 or above going up.
		if(object.Equals(direction, 1)) {
			while(GreenSign.transform.position.y > 1.05f) {
				Vector3 temp23 = GreenSign.transform.position;
				temp23.y -= 0.5f;
				GreenSign.transform.position = temp23;
				yield return null;

			}
		} else {
			while(GreenSign.transform.position.y < 2) {
				Vector3 temp24 = GreenSign.transform.position;
				temp24.y += 0.5f;
				GreenSign.transform.position = temp24;
				yield return null;
			}
		}
	}

	/// <summary>
	/// n is the element under the pointer, or empty over empty space.
	/// </summary>
	public void OnGUI () {
		if(test.HitTest(Input.mousePosition) != null)
			n = test.HitTest(Input.mousePosition).name;
		else
			n = string.Empty;
		if(Input.GetMouseButtonDown(0))
			if(n == "GUIStartSignText" || n == "GUISplashLogo")
				if(!StartButton) {
					StartButton = true;
					StartCoroutine(Load(2));

				}
	}

	/// <summary>
	/// The one-second wait lets the bamboo sound and header slide play before the scene with build
	/// index l replaces this one.
	/// </summary>
	public IEnumerator Load (int l) {
		print("loading..");
		PlayBamboo();
		StartCoroutine(GreenHeader(1));
		yield return new WaitForSeconds(1);
		Application.LoadLevel(l);
	}

	public void Main() {
		// This caches the GUILayer that OnGUI hit-tests against.
		test = (GUILayer) Camera.main.GetComponent(typeof(GUILayer));
	}
}
