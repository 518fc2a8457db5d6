/*
 * Drives the splash screen. Start pushes the leaves and instructions off their resting spots and
 * shrinks the logo. Three coroutines then run together: LeavesAppear slides the leaves back and
 * regrows the logo, SlideUp raises the instructions, and RotateText cycles the instruction lines.
 * OnGUI hit-tests the pointer through the GUILayer in test. The first click on the start sign text
 * or the logo starts Load, which plays a sound, moves the green sign, and switches scenes after a
 * second.
 */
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
	/// <summary>
	/// Set by the first accepted click so further clicks cannot start Load again; it is never
	/// cleared here.
	/// </summary>
	public bool StartButton;
	public AudioClip Bamboo;
	
	private string n;
	/// <summary>
	/// Loop counters are kept in fields: i for LeavesAppear, i1 for SlideUp and i2 for SlideDown.
	/// </summary>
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
	/// <summary>
	/// The main camera's GUILayer, used by OnGUI for hit tests. It is assigned only in Main, so
	/// Main must run before OnGUI.
	/// </summary>
	GUILayer test;

	public SplashMenu () {
	}

	public void  Start (){
		// Lets the screen sleep after 30 seconds without input.
		Screen.sleepTimeout = 30;
		
        // The coroutines undo these offsets. Each leaf moves 1 unit outward on both axes, and
        // LeavesAppear brings it back by 20 × 0.05 = 1. Instructions drop 1 and SlideUp raises
        // them by 1. The green sign is only moved later, by GreenHeader.
        Vector3 position = GreenSign.position;
        position.y += 1;
        GreenSign.position = position;
		
        position = LeavesTL.position;
        position.x -= 1;
        LeavesTL.position = position;
        
        position = LeavesTL.position;
        position.y += 1;
        LeavesTL.position = position;
		
        position = LeavesTR.position;
        position.x += 1;
        LeavesTR.position = position;
        
        position = LeavesTR.position;
        position.y += 1;
        LeavesTR.position = position;
		
        position = LeavesBL.position;
        position.x -= 1;
        LeavesBL.position = position;
        
        position = LeavesBL.position;
        position.y -= 1;
        LeavesBL.position = position;
		
        position = LeavesBR.position;
        position.x += 1;
        LeavesBR.position = position;
        
        position = LeavesBR.position;
        position.y -= 1;
        LeavesBR.position = position;
		
        position = Instructions.position;
        position.y -= 1;
        Instructions.position = position;
		
		// The Vector2 converts with z = 0, so only x and y shrink by 0.5. LeavesAppear then adds
		// back 20 × 0.025 = 0.5.
		GameLogo.transform.localScale = GameLogo.transform.localScale - (Vector3)new Vector2(0.5f, 0.5f);

		StartCoroutine(LeavesAppear());
		StartCoroutine(SlideUp(Instructions));
		StartCoroutine(RotateText());
	}
	
	/// <summary>
	/// Each pass shows five messages, then the first again, four seconds apart, so a pass takes 24
	/// seconds. The labels keep their starting text for the first four seconds. Rotate is never
	/// cleared, so the loop runs as long as the object exists.
	/// </summary>
	public IEnumerator RotateText () {
		bool Rotate = true;
		while(Rotate) {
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
	/// Skips the clip while the source is already playing, so repeated calls do not layer the
	/// sound.
	/// </summary>
	public void PlayBamboo () {
		if(!(audio).isPlaying)
			(audio).PlayOneShot(Bamboo);
	}

	public IEnumerator LeavesAppear () {
		// The bound is inclusive, so 20 frames of movement, matching the offsets set in Start.
		for(i = 0; i <= 19; i++) {
			Vector3 position = LeavesTL.position;
			position.x += 0.05f;
			LeavesTL.position = position;

			position = LeavesTL.position;
			position.y -= 0.05f;
			LeavesTL.position = position;

			position = LeavesTR.position;
			position.x -= 0.05f;
			LeavesTR.position = position;

			position = LeavesTR.position;
			position.y -= 0.05f;
			LeavesTR.position = position;

			position = LeavesBL.position;
			position.x += 0.05f;
			LeavesBL.position = position;

			position = LeavesBL.position;
			position.y += 0.05f;
			LeavesBL.position = position;

			position = LeavesBR.position;
			position.x -= 0.05f;
			LeavesBR.position = position;

			position = LeavesBR.position;
			position.y += 0.05f;
			LeavesBR.position = position;

			GameLogo.transform.localScale = GameLogo.transform.localScale + (Vector3)new Vector2(0.025f, 0.025f);
			yield return null;
		}
	}

	/// <summary>
	/// Moves only when target is the Instructions transform itself. Any other argument ends at once
	/// without movement.
	/// </summary>
	public IEnumerator SlideUp (object target) {
		if(object.Equals(target, Instructions)) {
			for(i1 = 0; i1 <= 19; i1++) {
				Vector3 position = Instructions.transform.position;
				position.y += 0.05f;
				Instructions.transform.position = position;
				yield return null;
			}	
		}
	}

	/// <summary>
	/// Ignores target and lowers both Instructions and StartSign by 1 unit over 20 frames.
	/// </summary>
	public IEnumerator SlideDown (object target) {
		for(i2 = 0; i2 <= 19; i2++) {
			Vector3 position = Instructions.transform.position;
			position.y -= 0.05f;
			Instructions.transform.position = position;

			position = StartSign.transform.position;
			position.y -= 0.05f;
			StartSign.transform.position = position;

			yield return null;
		}
	}

	/// <summary>
	/// direction is matched with object.Equals, so only a boxed int 1 moves the sign down; any
	/// other value moves it up. Example going down from y 3: 2.5, 2.0, 1.5, 1.0, then the loop
	/// stops because 1.0 is not above 1.05.
	/// </summary>
	public IEnumerator GreenHeader(object direction) {
		if(object.Equals(direction, 1)) {
			while(GreenSign.transform.position.y > 1.05f) {
				Vector3 position = GreenSign.transform.position;
				position.y -= 0.5f;
				GreenSign.transform.position = position;
				yield return null;

			}
		} else {
			// Going up, it stops at the first height of 2 or more. From 1.0 that is 1.5 and then
			// 2.0.
			while(GreenSign.transform.position.y < 2) {
				Vector3 position = GreenSign.transform.position;
				position.y += 0.5f;
				GreenSign.transform.position = position;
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
		// Only a left-button press counts, and only over one of the two named elements.
		if(Input.GetMouseButtonDown(0))
			if(n == "GUIStartSignText" || n == "GUISplashLogo")
				if(!StartButton) {
					StartButton = true;
					StartCoroutine(Load(2));

				}
	}

	/// <summary>
	/// l is the build index of the scene to load. The one-second wait lets the sound and sign slide
	/// play before the scene changes.
	/// </summary>
	public IEnumerator Load (int l) {
		print("loading..");
		PlayBamboo();
		StartCoroutine(GreenHeader(1));
		yield return new WaitForSeconds(1);
		Application.LoadLevel(l);
	}

	public void Main() {
		// Fills test with the main camera's GUILayer for OnGUI's hit tests.
		test = (GUILayer) Camera.main.GetComponent(typeof(GUILayer));
	}
}
