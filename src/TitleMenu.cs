/*
 * Runs a title screen and its chain of menus: continue or new game, confirm, difficulty and
 * control method. Coroutines slide GUI objects and the main camera by a fixed step each frame.
 * Update hit-tests the GUI layer under the pointer and, on a press, starts the coroutine for that
 * element; boolean latch fields keep a second press from starting it again until a coroutine
 * clears them. CurrentState records which menu is showing so Back can pick the matching return
 * animation. Choices go into GlobalVars and PlayerPrefs, and Load then switches scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// The public Transform and Texture2D fields are scene objects and textures set in the Inspector,
/// and each one the code touches must be assigned.
/// </summary>
[Serializable]
public class TitleMenu : MonoBehaviour
{
	public Transform LiteStrip;
	public Transform LiteButton;
	public Transform HairA;
	public Transform HairB;
	public Transform HairC;
	public Transform HelpButton;
	public Transform HomeButton;
	public Transform ContactBoard;
	public Transform PreviousButton;
	public Texture2D PreviousButtonPressed;
	public Texture2D PreviousButtonNormal;
	public Texture2D HelpButtonPressed;
	public Texture2D HomeButtonPressed;
	public Texture2D HelpButtonNormal;
	public Texture2D HomeButtonNormal;
	public Transform GameCenterButton;
	public Texture2D GameCenterButtonPressed;
	public Texture2D GameCenterButtonNormal;
	public Transform Seamus;
	public Transform LogoInSpace;
	public Transform GameLogo;
	public Transform LeavesTL;
	public Transform LeavesTR;
	public Transform LeavesBL;
	public Transform LeavesBR;
	public Transform GreenSign;
	public GUIText GreenText;
	public Transform Instructions;
	public Transform StartSign;
	/// <summary>
	/// While true, a press on empty or unrelated screen area does not call StartLogo. It is true
	/// from construction until the Instructions finish sliding up in Start, and StartLogo and Info
	/// set it again.
	/// </summary>
	public bool StartButton;
	/// <summary>
	/// ContinueButton, DifficultyButton, ControlsButton, ConfirmButton, InfoButton and BackButton
	/// latch their menu: Update sets one when it accepts a press and ignores further presses for
	/// that group until a coroutine resets it.
	/// </summary>
	public bool ContinueButton;
	public bool DifficultyButton;
	public bool ControlsButton;
	public bool ConfirmButton;
	public bool InfoButton;
	/// <summary>
	/// BackButton is shared by the Home, Previous, link and achievements buttons, so while one of
	/// those actions is running the others are refused.
	/// </summary>
	public bool BackButton;
	public Transform ContinueGUI;
	public Transform DifficultyGUI;
	public Transform ControlsGUI;
	public Transform ConfirmGUI;
	public Transform TiltGUI;
	/// <summary>
	/// The Check objects are tick marks shown on a chosen option; Start hides all ten and each
	/// choice in Update shows one.
	/// </summary>
	public Transform Check1;
	public Transform Check2;
	public Transform Check3;
	public Transform Check4;
	public Transform Check5;
	public Transform CheckJoy;
	public Transform CheckTouch;
	public Transform CheckTilt;
	public Transform Check8;
	public Transform Check9;
	public AudioClip Bamboo;
	/// <summary>
	/// Set when the player confirms a new game. Back from the difficulty menu then returns straight
	/// to the title instead of to the continue menu, and clears it.
	/// </summary>
	private bool ChangedToNew;
	/// <summary>
	/// Name of the GUI element under the pointer this frame, or empty when none is hit.
	/// </summary>
	private string n;
	/// <summary>
	/// Loop counter for LeavesAppear.
	/// </summary>
	private int i;
	/// <summary>
	/// Step counter shared by the ConfirmGUI branch of SlideUp and by BackToContinue; each counts
	/// ten 0.1 steps, so the two must not run at the same time.
	/// </summary>
	private int i6;
	/// <summary>
	/// Start coordinate of the current camera move: z for the forward moves and x for the reverse
	/// move.
	/// </summary>
	private float CamStart;
	/// <summary>
	/// The main camera's GUILayer, which Update hit-tests every frame; it is assigned only in Main.
	/// </summary>
	private GUILayer test;
	/// <summary>
	/// Menu on screen: "Continue", "Difficulty", "Controls" or "Confirm", read by Back. It is null
	/// until the first menu sets it, and while it is null no branch of Back matches.
	/// </summary>
	private string CurrentState;

	public TitleMenu()
	{
		StartButton = true;
	}

	/// <summary>
	/// Moves the decorations away from their scene positions so the intro coroutines can bring them
	/// back. Each leaf group moves 1 unit outward on both axes, GreenSign moves 1 up, Instructions
	/// and StartSign move 1 down, and ConfirmGUI is placed at y = -1.
	/// </summary>
	public virtual IEnumerator Start()
	{
		if (Screen.width == 480 && Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Application.Quit();
		}
		if (GlobalVars.IsLite)
		{
			LiteStrip.gameObject.active = true;
			LiteButton.gameObject.active = true;
		}
		// Keeps title presses blocked until the intro is over; it is cleared below, once the
		// Instructions slide has finished.
		StartButton = true;
		Screen.autorotateToLandscapeRight = true;
		Screen.autorotateToLandscapeLeft = true;
		Screen.sleepTimeout = 0;
		{
			Vector3 vector = GreenSign.position;
			vector.y += 1;
			GreenSign.position = vector;
		}
		{
			Vector3 vector2 = LeavesTL.position;
			vector2.x -= 1;
			LeavesTL.position = vector2;
		}
		{
			Vector3 vector3 = LeavesTL.position;
			vector3.y += 1;
			LeavesTL.position = vector3;
		}
		{
			Vector3 vector4 = LeavesTR.position;
			vector4.x += 1;
			LeavesTR.position = vector4;
		}
		{
			Vector3 vector5 = LeavesTR.position;
			vector5.y += 1;
			LeavesTR.position = vector5;
		}
		{
			Vector3 vector6 = LeavesBL.position;
			vector6.x -= 1;
			LeavesBL.position = vector6;
		}
		{
			Vector3 vector7 = LeavesBL.position;
			vector7.y -= 1;
			LeavesBL.position = vector7;
		}
		{
			Vector3 vector8 = LeavesBR.position;
			vector8.x += 1;
			LeavesBR.position = vector8;
		}
		{
			Vector3 vector9 = LeavesBR.position;
			vector9.y -= 1;
			LeavesBR.position = vector9;
		}
		{
			Vector3 vector10 = Instructions.position;
			vector10.y -= 1;
			Instructions.position = vector10;
		}
		{
			Vector3 vector11 = StartSign.position;
			vector11.y -= 1;
			StartSign.position = vector11;
		}
		{
			// ConfirmGUI's y is set absolutely, not offset, so the confirm panel starts hidden at
			// -1 whatever its scene position; SlideUp(ConfirmGUI) later raises it to 0.
			Vector3 vector12 = ConfirmGUI.position;
			vector12.y = -1;
			ConfirmGUI.position = vector12;
		}
		Check1.gameObject.active = false;
		Check2.gameObject.active = false;
		Check3.gameObject.active = false;
		Check4.gameObject.active = false;
		Check5.gameObject.active = false;
		CheckJoy.gameObject.active = false;
		CheckTouch.gameObject.active = false;
		CheckTilt.gameObject.active = false;
		Check8.gameObject.active = false;
		Check9.gameObject.active = false;
		// The achievements button and sign-in are enabled only on the IPhonePlayer platform and
		// only outside the lite build.
		if (Application.platform == RuntimePlatform.IPhonePlayer && !GlobalVars.IsLite)
		{
			GameCenterButton.gameObject.active = true;
			GameCenterLogin();
		}
		// The leaves and the character run at the same time as the slide. Only the Instructions
		// slide is awaited before title presses are enabled.
		StartCoroutine_Auto(LeavesAppear());
		StartCoroutine_Auto(SeamusPop());
		yield return StartCoroutine(SlideUp(Instructions));
		StartButton = false;
		yield break;
	}

	/// <summary>
	/// Asks the Social API to sign in the local user. The callback only logs the outcome and the
	/// user details, so no other code here depends on the result.
	/// </summary>
	public virtual void GameCenterLogin()
	{
		Social.localUser.Authenticate((bool success) =>
		{
			if (success)
			{
				Debug.Log("Authentication successful");
				string text = "";
				text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Username: ", Social.localUser.userName), "\nUser ID: "), Social.localUser.id), "\nIsUnderage: "), Social.localUser.underage);
				Debug.Log(text);
			}
			else
			{
				Debug.Log("Authentication failed");
			}
		});
	}

	/// <summary>
	/// Seamus rises and the logo falls by 0.6 per frame, mirrored. From y = 8 the loop runs at 8,
	/// 8.6, … 13.4, which is ten steps, and stops at 14.0, while the logo goes from 18.825 down to
	/// 12.825.
	/// </summary>
	public virtual IEnumerator SeamusPop()
	{
		{
			Vector3 vector = Seamus.transform.position;
			// Absolute start heights make the pop the same whatever the scene positions are.
			vector.y = 8;
			Seamus.transform.position = vector;
		}
		{
			Vector3 vector2 = LogoInSpace.transform.position;
			vector2.y = 18.825f;
			LogoInSpace.transform.position = vector2;
		}
		while (Seamus.transform.position.y <= 13.61317f)
		{
			Vector3 vector3 = Seamus.transform.position;
			vector3.y += 0.6f;
			Seamus.transform.position = vector3;
			Vector3 vector4 = LogoInSpace.transform.position;
			vector4.y -= 0.6f;
			LogoInSpace.transform.position = vector4;
			yield return new WaitForEndOfFrame();
		}
	}

	/// <summary>
	/// Skips the click sound while the source is already playing, so rapid taps do not stack copies
	/// of it.
	/// </summary>
	public virtual void PlayBamboo()
	{
		if (!audio.isPlaying)
		{
			audio.PlayOneShot(Bamboo);
		}
	}

	/// <summary>
	/// Undoes Start's outward offsets. Ten passes (i = 0 to 9) of 0.1 on each axis move each leaf
	/// group exactly 1 unit back to its scene position.
	/// </summary>
	public virtual IEnumerator LeavesAppear()
	{
		i = 0;
		while (i <= 9)
		{
			Vector3 vector = LeavesTL.position;
			vector.x += 0.1f;
			LeavesTL.position = vector;
			Vector3 vector2 = LeavesTL.position;
			vector2.y -= 0.1f;
			LeavesTL.position = vector2;
			Vector3 vector3 = LeavesTR.position;
			vector3.x -= 0.1f;
			LeavesTR.position = vector3;
			Vector3 vector4 = LeavesTR.position;
			vector4.y -= 0.1f;
			LeavesTR.position = vector4;
			Vector3 vector5 = LeavesBL.position;
			vector5.x += 0.1f;
			LeavesBL.position = vector5;
			Vector3 vector6 = LeavesBL.position;
			vector6.y += 0.1f;
			LeavesBL.position = vector6;
			Vector3 vector7 = LeavesBR.position;
			vector7.x -= 0.1f;
			LeavesBR.position = vector7;
			Vector3 vector8 = LeavesBR.position;
			vector8.y += 0.1f;
			LeavesBR.position = vector8;
			// A Type object is not a special Unity yield value, so each step waits one frame, as
			// yielding null would.
			yield return typeof(WaitForEndOfFrame);
			i++;
		}
	}

	/// <summary>
	/// Only two targets do anything, matched by equality against the Instructions and ConfirmGUI
	/// fields; for any other object the coroutine ends at once.
	/// </summary>
	public virtual IEnumerator SlideUp(object target)
	{
		if (RuntimeServices.EqualityOperator(target, Instructions))
		{
			// Instructions rises 0.1 per frame until its y passes 0, and only then does StartSign
			// do the same. From y = -1 that takes about ten frames for each.
			while (Instructions.transform.position.y <= 0)
			{
				Vector3 vector = Instructions.transform.position;
				vector.y += 0.1f;
				Instructions.transform.position = vector;
				yield return typeof(WaitForEndOfFrame);
			}
			while (StartSign.transform.position.y <= 0)
			{
				Vector3 vector2 = StartSign.transform.position;
				vector2.y += 0.1f;
				StartSign.transform.position = vector2;
				yield return typeof(WaitForEndOfFrame);
			}
		}
		if (RuntimeServices.EqualityOperator(target, ConfirmGUI))
		{
			// Lowers ContinueGUI by exactly 1 unit in ten 0.1 steps, then raises ConfirmGUI from
			// its -1 start until y reaches 0. BackToContinue reverses both moves.
			i6 = 0;
			while (i6 <= 9)
			{
				Vector3 vector3 = ContinueGUI.transform.position;
				vector3.y -= 0.1f;
				ContinueGUI.transform.position = vector3;
				yield return typeof(WaitForEndOfFrame);
				i6++;
			}
			while (ConfirmGUI.transform.position.y < 0)
			{
				Vector3 vector4 = ConfirmGUI.transform.position;
				vector4.y += 0.1f;
				ConfirmGUI.transform.position = vector4;
				yield return typeof(WaitForEndOfFrame);
			}
		}
		yield break;
	}

	/// <summary>
	/// The target argument is not read. It always moves Instructions and StartSign down together,
	/// 0.1 per frame, until Instructions is below -1.
	/// </summary>
	public virtual IEnumerator SlideDown(object target)
	{
		while (Instructions.transform.position.y >= -1f)
		{
			Vector3 vector = Instructions.transform.position;
			vector.y -= 0.1f;
			Instructions.transform.position = vector;
			Vector3 vector2 = StartSign.transform.position;
			vector2.y -= 0.1f;
			StartSign.transform.position = vector2;
			yield return typeof(WaitForEndOfFrame);
		}
		yield break;
	}

	/// <summary>
	/// Direction 1 lowers the sign 0.5 per frame until its y is at most 1.05; any other value
	/// raises it until y is at least 2. For example, from 2.0 it stops at 1.0 after two frames, and
	/// from 1.0 it goes back to 2.0 in two frames.
	/// </summary>
	public virtual IEnumerator GreenHeader(object direction)
	{
		// The comparison goes through RuntimeServices equality, so the boxed int argument matches
		// 1 by value.
		if (RuntimeServices.EqualityOperator(direction, 1))
		{
			while (GreenSign.transform.position.y > 1.05f)
			{
				Vector3 vector = GreenSign.transform.position;
				vector.y -= 0.5f;
				GreenSign.transform.position = vector;
				yield return typeof(WaitForEndOfFrame);
			}
		}
		else
		{
			while (GreenSign.transform.position.y < 2)
			{
				Vector3 vector2 = GreenSign.transform.position;
				vector2.y += 0.5f;
				GreenSign.transform.position = vector2;
				yield return typeof(WaitForEndOfFrame);
			}
		}
		yield break;
	}

	/// <summary>
	/// Reached from StartLogo when Island1Status is not 0. After the sound delay the camera swings
	/// out and the header drops, then the logo slides off to x -1, then the continue panel slides
	/// in to x 0.5.
	/// </summary>
	public virtual IEnumerator Continue()
	{
		PlayBamboo();
		yield return new WaitForSeconds(0.5f);
		// CurrentState changes only after the 0.5 s delay, so a Back press during that delay still
		// sees the previous state.
		CurrentState = "Continue";
		StartCoroutine_Auto(MoveCamera());
		StartCoroutine_Auto(GreenHeader(1));
		while (GameLogo.transform.position.x > -1)
		{
			Vector3 vector = GameLogo.transform.position;
			vector.x -= 0.25f;
			GameLogo.transform.position = vector;
			yield return typeof(WaitForEndOfFrame);
		}
		while (ContinueGUI.transform.position.x > 0.5f)
		{
			Vector3 vector2 = ContinueGUI.transform.position;
			vector2.x -= 0.25f;
			ContinueGUI.transform.position = vector2;
			yield return typeof(WaitForEndOfFrame);
		}
		yield break;
	}

	/// <summary>
	/// Back from the difficulty menu. When Island1Status is 2 it returns to the continue menu: the
	/// header goes up, is retitled and comes down, DifficultyGUI goes out to x 1.5 and ContinueGUI
	/// comes back to x 0.5. Otherwise it hands over to PreviousHome.
	/// </summary>
	public virtual IEnumerator PreviousContinue()
	{
		PreviousButton.guiTexture.texture = PreviousButtonPressed;
		PlayBamboo();
		yield return new WaitForSeconds(0.5f);
		if (PlayerPrefs.GetInt("Island1Status") == 2)
		{
			CurrentState = "Continue";
			Check1.gameObject.active = false;
			Check2.gameObject.active = false;
			StartCoroutine_Auto(MoveCameraReverse());
			// The header is awaited on its way up before its text changes, so the text swap
			// happens while the header is raised.
			yield return StartCoroutine_Auto(GreenHeader(0));
			GreenText.text = "Continue?";
			StartCoroutine_Auto(GreenHeader(1));
			while (DifficultyGUI.transform.position.x < 1.5f)
			{
				Vector3 vector = DifficultyGUI.transform.position;
				vector.x += 0.25f;
				DifficultyGUI.transform.position = vector;
				yield return typeof(WaitForEndOfFrame);
			}
			while (ContinueGUI.transform.position.x < 0.5f)
			{
				Vector3 vector2 = ContinueGUI.transform.position;
				vector2.x += 0.25f;
				ContinueGUI.transform.position = vector2;
				yield return typeof(WaitForEndOfFrame);
			}
			{
				// ConfirmGUI goes back to x 0, y -1, the hidden start position that Start and
				// Difficulty also use, so SlideUp(ConfirmGUI) can raise it again.
				Vector3 vector4 = ConfirmGUI.transform.position;
				vector4.x = 0;
				ConfirmGUI.transform.position = vector4;
			}
			{
				Vector3 vector3 = ConfirmGUI.transform.position;
				vector3.y = -1;
				ConfirmGUI.transform.position = vector3;
			}
			// Clears the continue-menu latch so New and Continue take presses again.
			ContinueButton = false;
		}
		else
		{
			// PreviousHome sets the pressed texture and clears BackButton itself. The two lines
			// after this still run at once, before it finishes.
			StartCoroutine_Auto(PreviousHome());
		}
		PreviousButton.guiTexture.texture = PreviousButtonNormal;
		BackButton = false;
		yield break;
	}

	/// <summary>
	/// Returns to the title. It pushes ContinueGUI and DifficultyGUI off to x 1.5, reverses the
	/// camera, raises the header and restores the character, hair and space logo that MoveCamera
	/// hid. It then slides the Instructions back up, and only after that slide clears BackButton,
	/// StartButton and InfoButton to re-enable title presses.
	/// </summary>
	public virtual IEnumerator PreviousHome()
	{
		PreviousButton.guiTexture.texture = PreviousButtonPressed;
		while (ContinueGUI.transform.position.x < 1.5f)
		{
			Vector3 vector = ContinueGUI.transform.position;
			vector.x += 0.25f;
			ContinueGUI.transform.position = vector;
			yield return typeof(WaitForEndOfFrame);
		}
		{
			// Undoes Difficulty and Controls moving ConfirmGUI out to x -1.
			Vector3 vector3 = ConfirmGUI.transform.position;
			vector3.x = 0;
			ConfirmGUI.transform.position = vector3;
		}
		StartCoroutine_Auto(MoveCameraReverse());
		StartCoroutine_Auto(GreenHeader(0));
		PreviousButton.gameObject.active = false;
		HomeButton.gameObject.active = false;
		Seamus.renderer.enabled = true;
		HairA.renderer.enabled = true;
		HairB.renderer.enabled = true;
		HairC.renderer.enabled = true;
		LogoInSpace.gameObject.active = true;
		while (DifficultyGUI.transform.position.x < 1.5f)
		{
			Vector3 vector2 = DifficultyGUI.transform.position;
			vector2.x += 0.25f;
			DifficultyGUI.transform.position = vector2;
			yield return typeof(WaitForEndOfFrame);
		}
		yield return StartCoroutine(SlideUp(Instructions));
		PreviousButton.guiTexture.texture = PreviousButtonNormal;
		BackButton = false;
		StartButton = false;
		HelpButton.gameObject.active = true;
		InfoButton = false;
		yield break;
	}

	/// <summary>
	/// Asks the player to confirm a new game. The header lifts, is retitled and drops, while
	/// SlideUp(ConfirmGUI) swaps the continue panel down for the confirm panel. Unlike the other
	/// menus, the state is set before the delay.
	/// </summary>
	public virtual IEnumerator Confirm()
	{
		CurrentState = "Confirm";
		PlayBamboo();
		yield return new WaitForSeconds(0.5f);
		yield return StartCoroutine_Auto(GreenHeader(0));
		GreenText.text = "Are You Sure?";
		StartCoroutine_Auto(GreenHeader(1));
		StartCoroutine_Auto(SlideUp(ConfirmGUI));
		yield break;
	}

	/// <summary>
	/// Reverses SlideUp(ConfirmGUI): ten 0.1 steps lower ConfirmGUI by 1, then ten more raise
	/// ContinueGUI by 1. Both panels end where they were before Confirm, up to float rounding.
	/// </summary>
	public virtual IEnumerator BackToContinue()
	{
		// The New/Continue latch and its tick are cleared straight away. The confirm latch and the
		// No tick are cleared only after both panels have moved.
		ContinueButton = false;
		Check1.gameObject.active = false;
		PlayBamboo();
		yield return new WaitForSeconds(0.5f);
		CurrentState = "Continue";
		i6 = 0;
		while (i6 <= 9)
		{
			Vector3 vector = ConfirmGUI.transform.position;
			vector.y -= 0.1f;
			ConfirmGUI.transform.position = vector;
			yield return typeof(WaitForEndOfFrame);
			i6++;
		}
		GreenText.text = "Continue?";
		i6 = 0;
		while (i6 <= 9)
		{
			Vector3 vector2 = ContinueGUI.transform.position;
			vector2.y += 0.1f;
			ContinueGUI.transform.position = vector2;
			yield return typeof(WaitForEndOfFrame);
			i6++;
		}
		Check8.gameObject.active = false;
		ConfirmButton = false;
		PreviousButton.guiTexture.texture = PreviousButtonNormal;
		BackButton = false;
		yield break;
	}

	/// <summary>
	/// Brings in the difficulty menu. It is reached from a first press with Island1Status 0
	/// (ContinueGUI already parked at y -1), from the Continue choice and from Yes on the confirm
	/// panel. The logo, continue panel and confirm panel slide off to x -1 in turn, then
	/// DifficultyGUI slides to x 0. A loop exits at once for a panel already past its mark.
	/// </summary>
	public virtual IEnumerator Difficulty()
	{
		PlayBamboo();
		yield return new WaitForSeconds(0.5f);
		CurrentState = "Difficulty";
		// Each menu step forward adds one 11.2-unit camera move, and every return path reverses
		// the same number of moves.
		StartCoroutine_Auto(MoveCamera());
		while (GameLogo.transform.position.x > -1)
		{
			Vector3 vector = GameLogo.transform.position;
			vector.x -= 0.25f;
			GameLogo.transform.position = vector;
			yield return typeof(WaitForEndOfFrame);
		}
		// Only when Island1Status is 2 does the header drop and ContinueGUI first slide in to x
		// 0.5 before all the panels leave.
		if (PlayerPrefs.GetInt("Island1Status") == 2)
		{
			StartCoroutine_Auto(GreenHeader(1));
			while (ContinueGUI.transform.position.x > 0.5f)
			{
				Vector3 vector2 = ContinueGUI.transform.position;
				vector2.x -= 0.25f;
				ContinueGUI.transform.position = vector2;
				yield return typeof(WaitForEndOfFrame);
			}
		}
		while (ConfirmGUI.transform.position.x > -1)
		{
			Vector3 vector3 = ConfirmGUI.transform.position;
			vector3.x -= 0.25f;
			ConfirmGUI.transform.position = vector3;
			yield return typeof(WaitForEndOfFrame);
		}
		StartCoroutine_Auto(GreenHeader(0));
		GreenText.text = "Select Difficulty Level";
		while (ContinueGUI.transform.position.x > -1)
		{
			Vector3 vector4 = ContinueGUI.transform.position;
			vector4.x -= 0.25f;
			ContinueGUI.transform.position = vector4;
			yield return typeof(WaitForEndOfFrame);
		}
		StartCoroutine_Auto(GreenHeader(1));
		while (DifficultyGUI.transform.position.x > 0)
		{
			Vector3 vector5 = DifficultyGUI.transform.position;
			vector5.x -= 0.25f;
			DifficultyGUI.transform.position = vector5;
			yield return typeof(WaitForEndOfFrame);
		}
		{
			// Leaves ConfirmGUI hidden at x 0, y -1, ready for the next SlideUp(ConfirmGUI).
			Vector3 vector7 = ConfirmGUI.transform.position;
			vector7.x = 0;
			ConfirmGUI.transform.position = vector7;
		}
		{
			Vector3 vector6 = ConfirmGUI.transform.position;
			vector6.y = -1;
			ConfirmGUI.transform.position = vector6;
		}
		yield break;
	}

	/// <summary>
	/// Back from the controls menu. It reverses one camera move, retitles the header, clears the
	/// three difficulty ticks, slides ControlsGUI out to x 1.5 and DifficultyGUI back to x 0, then
	/// reopens the difficulty latch.
	/// </summary>
	public virtual IEnumerator PreviousDifficulty()
	{
		PreviousButton.guiTexture.texture = PreviousButtonPressed;
		PlayBamboo();
		yield return new WaitForSeconds(0.5f);
		CurrentState = "Difficulty";
		StartCoroutine_Auto(MoveCameraReverse());
		yield return StartCoroutine_Auto(GreenHeader(0));
		GreenText.text = "Select Difficulty Level";
		StartCoroutine_Auto(GreenHeader(1));
		Check3.gameObject.active = false;
		Check4.gameObject.active = false;
		Check5.gameObject.active = false;
		while (ControlsGUI.transform.position.x < 1.5f)
		{
			Vector3 vector = ControlsGUI.transform.position;
			vector.x += 0.25f;
			ControlsGUI.transform.position = vector;
			yield return typeof(WaitForEndOfFrame);
		}
		while (DifficultyGUI.transform.position.x < 0)
		{
			Vector3 vector2 = DifficultyGUI.transform.position;
			vector2.x += 0.25f;
			DifficultyGUI.transform.position = vector2;
			yield return typeof(WaitForEndOfFrame);
		}
		DifficultyButton = false;
		PreviousButton.guiTexture.texture = PreviousButtonNormal;
		BackButton = false;
		yield break;
	}

	/// <summary>
	/// Brings in the control-method menu after a difficulty pick. The logo, continue and confirm
	/// panels go to x -1, DifficultyGUI settles at x 0 and then leaves to -1 while the header is
	/// retitled, and ControlsGUI slides to x 0.
	/// </summary>
	public virtual IEnumerator Controls()
	{
		PlayBamboo();
		yield return new WaitForSeconds(0.5f);
		CurrentState = "Controls";
		StartCoroutine_Auto(MoveCamera());
		StartCoroutine_Auto(GreenHeader(1));
		while (GameLogo.transform.position.x > -1)
		{
			Vector3 vector = GameLogo.transform.position;
			vector.x -= 0.25f;
			GameLogo.transform.position = vector;
			yield return typeof(WaitForEndOfFrame);
		}
		while (ContinueGUI.transform.position.x > -1)
		{
			Vector3 vector2 = ContinueGUI.transform.position;
			vector2.x -= 0.25f;
			ContinueGUI.transform.position = vector2;
			yield return typeof(WaitForEndOfFrame);
		}
		while (ConfirmGUI.transform.position.x > -1)
		{
			Vector3 vector3 = ConfirmGUI.transform.position;
			vector3.x -= 0.25f;
			ConfirmGUI.transform.position = vector3;
			yield return typeof(WaitForEndOfFrame);
		}
		while (DifficultyGUI.transform.position.x > 0)
		{
			Vector3 vector4 = DifficultyGUI.transform.position;
			vector4.x -= 0.25f;
			DifficultyGUI.transform.position = vector4;
			yield return typeof(WaitForEndOfFrame);
		}
		StartCoroutine_Auto(GreenHeader(0));
		GreenText.text = "Select Control Method";
		while (DifficultyGUI.transform.position.x > -1)
		{
			Vector3 vector5 = DifficultyGUI.transform.position;
			vector5.x -= 0.25f;
			DifficultyGUI.transform.position = vector5;
			yield return typeof(WaitForEndOfFrame);
		}
		StartCoroutine_Auto(GreenHeader(1));
		while (ControlsGUI.transform.position.x > 0)
		{
			Vector3 vector6 = ControlsGUI.transform.position;
			vector6.x -= 0.25f;
			ControlsGUI.transform.position = vector6;
			yield return typeof(WaitForEndOfFrame);
		}
		yield break;
	}

	/// <summary>
	/// Hides the title character, hair, space logo and help button, then moves the main camera -1.6
	/// on z and +1.6 on x per frame while z stays within 10 of its start. That is seven steps, 11.2
	/// on each axis. The Previous button appears only once the camera has arrived.
	/// </summary>
	public virtual IEnumerator MoveCamera()
	{
		Seamus.renderer.enabled = false;
		HairA.renderer.enabled = false;
		HairB.renderer.enabled = false;
		HairC.renderer.enabled = false;
		LogoInSpace.gameObject.active = false;
		HelpButton.gameObject.active = false;
		GameObject Cam = GameObject.FindWithTag("MainCamera");
		// CamStart is a field shared by all the camera coroutines. Running two at once makes each
		// overwrite the other's start value.
		CamStart = Cam.transform.position.z;
		while (Cam.transform.position.z >= CamStart - 10)
		{
			Vector3 vector = Cam.transform.position;
			vector.z -= 1.6f;
			Cam.transform.position = vector;
			Vector3 vector2 = Cam.transform.position;
			vector2.x += 1.6f;
			Cam.transform.position = vector2;
			yield return typeof(WaitForEndOfFrame);
		}
		PreviousButton.gameObject.active = true;
		yield break;
	}

	/// <summary>
	/// Leaves the news board. ContactBoard first slides left to x -0.5, then the camera makes the
	/// same seven-step forward move as MoveCamera, undoing the reverse move Info made.
	/// </summary>
	public virtual IEnumerator MoveCameraHome()
	{
		HomeButton.gameObject.active = false;
		while (ContactBoard.transform.position.x > -0.5f)
		{
			Vector3 vector = ContactBoard.transform.position;
			vector.x -= 0.25f;
			ContactBoard.transform.position = vector;
			yield return typeof(WaitForEndOfFrame);
		}
		GameObject Cam = GameObject.FindWithTag("MainCamera");
		CamStart = Cam.transform.position.z;
		while (Cam.transform.position.z >= CamStart - 10)
		{
			Vector3 vector2 = Cam.transform.position;
			vector2.z -= 1.6f;
			Cam.transform.position = vector2;
			Vector3 vector3 = Cam.transform.position;
			vector3.x += 1.6f;
			Cam.transform.position = vector3;
			yield return typeof(WaitForEndOfFrame);
		}
		yield break;
	}

	/// <summary>
	/// Mirror of MoveCamera, tracked on x: +1.6 on z and -1.6 on x per frame while x stays within
	/// 10 of its start. This is again seven steps of 11.2, so one forward move and one reverse move
	/// bring the camera back to where it began, up to float rounding.
	/// </summary>
	public virtual IEnumerator MoveCameraReverse()
	{
		HelpButton.gameObject.active = false;
		HelpButton.guiTexture.texture = HelpButtonNormal;
		GameObject Cam = GameObject.FindWithTag("MainCamera");
		CamStart = Cam.transform.position.x;
		while (Cam.transform.position.x >= CamStart - 10)
		{
			Vector3 vector = Cam.transform.position;
			vector.z += 1.6f;
			Cam.transform.position = vector;
			Vector3 vector2 = Cam.transform.position;
			vector2.x -= 1.6f;
			Cam.transform.position = vector2;
			yield return typeof(WaitForEndOfFrame);
		}
		yield break;
	}

	/// <summary>
	/// Entered from the Previous button with BackButton already set; the coroutine each branch
	/// starts clears BackButton when it ends.
	/// </summary>
	public virtual IEnumerator Back()
	{
		if (CurrentState == "Continue")
		{
			PreviousButton.guiTexture.texture = PreviousButtonPressed;
			PlayBamboo();
			yield return new WaitForSeconds(0.5f);
			StartCoroutine_Auto(PreviousHome());
		}
		if (CurrentState == "Difficulty")
		{
			// After Yes on the confirm panel, the camera has made two forward moves (Continue and
			// Difficulty) and there is no continue menu to go back to. So this branch reverses one
			// move here and PreviousHome reverses the other.
			if (!ChangedToNew)
			{
				StartCoroutine_Auto(PreviousContinue());
			}
			else
			{
				PlayBamboo();
				PreviousButton.guiTexture.texture = PreviousButtonPressed;
				// The camera finishes reversing before PreviousHome runs, so both reverse moves do
				// not share CamStart.
				yield return StartCoroutine(MoveCameraReverse());
				StartCoroutine_Auto(PreviousHome());
				ChangedToNew = false;
			}
		}
		if (CurrentState == "Controls")
		{
			StartCoroutine_Auto(PreviousDifficulty());
		}
		// The pressed texture is set here; BackToContinue restores the normal texture and clears
		// BackButton.
		if (CurrentState == "Confirm")
		{
			PreviousButton.guiTexture.texture = PreviousButtonPressed;
			StartCoroutine_Auto(BackToContinue());
		}
		yield break;
	}

	/// <summary>
	/// Opens the news board from the title. It blocks title presses, reverses the camera, slides
	/// the Instructions down and the logo off to x -1, retitles and drops the header and shows
	/// Home, then slides ContactBoard in to x 0.5. InfoButton is cleared before the board has
	/// arrived.
	/// </summary>
	public virtual IEnumerator Info()
	{
		StartButton = true;
		HelpButton.guiTexture.texture = HelpButtonPressed;
		PlayBamboo();
		yield return new WaitForSeconds(0.5f);
		StartCoroutine_Auto(MoveCameraReverse());
		StartCoroutine_Auto(SlideDown(Instructions));
		while (GameLogo.transform.position.x > -1)
		{
			Vector3 vector = GameLogo.transform.position;
			vector.x -= 0.25f;
			GameLogo.transform.position = vector;
			yield return typeof(WaitForEndOfFrame);
		}
		GreenText.text = "News & Updates";
		StartCoroutine_Auto(GreenHeader(1));
		InfoButton = false;
		HomeButton.gameObject.active = true;
		while (ContactBoard.transform.position.x < 0.5f)
		{
			Vector3 vector2 = ContactBoard.transform.position;
			vector2.x += 0.25f;
			ContactBoard.transform.position = vector2;
			yield return typeof(WaitForEndOfFrame);
		}
		yield break;
	}

	/// <summary>
	/// Leaves the news board. The header rises and is retitled, MoveCameraHome undoes Info's
	/// reverse move, and the Instructions slide up, all at the same time. The latches are cleared
	/// at once rather than when these finish.
	/// </summary>
	public virtual IEnumerator Home()
	{
		PlayBamboo();
		HomeButton.guiTexture.texture = HomeButtonPressed;
		yield return new WaitForSeconds(0.5f);
		StartCoroutine_Auto(GreenHeader(0));
		GreenText.text = "Continue?";
		StartCoroutine_Auto(MoveCameraHome());
		StartCoroutine_Auto(SlideUp(Instructions));
		HelpButton.gameObject.active = true;
		StartButton = false;
		BackButton = false;
		HomeButton.guiTexture.texture = HomeButtonNormal;
		yield break;
	}

	/// <summary>
	/// Called from Update on a title press. Island1Status 0, which is also what GetInt returns for
	/// a missing key, means no progress: the island and score keys are set, ContinueGUI is parked
	/// at y -1 and the flow goes straight to Difficulty. Any other value opens the continue menu.
	/// </summary>
	public virtual void StartLogo()
	{
		StartButton = true;
		StartCoroutine_Auto(SlideDown(Instructions));
		if (PlayerPrefs.GetInt("Island1Status") == 0)
		{
			PlayerPrefs.SetInt("Island11Status", 1);
			PlayerPrefs.SetInt("Island21Status", 1);
			PlayerPrefs.SetInt("PlayerScore", 0);
			{
				Vector3 vector = ContinueGUI.transform.position;
				vector.y = -1;
				ContinueGUI.transform.position = vector;
			}
			StartCoroutine_Auto(Difficulty());
		}
		else
		{
			StartCoroutine_Auto(Continue());
		}
	}

	/// <summary>
	/// Copies settings into GlobalVars and switches scene. A stored Sensitivity of 0, which is also
	/// what a missing key reads as, becomes 3.
	/// </summary>
	public virtual void Load()
	{
		GlobalVars.Sensitivity = PlayerPrefs.GetInt("Sensitivity");
		if (GlobalVars.Sensitivity == 0)
		{
			GlobalVars.Sensitivity = 3;
		}
		// DefaultOrientation is true only for LandscapeLeft; any other orientation gives false.
		if (Screen.orientation == ScreenOrientation.LandscapeLeft)
		{
			GlobalVars.DefaultOrientation = true;
		}
		else
		{
			GlobalVars.DefaultOrientation = false;
		}
		// Tilt control turns off both landscape autorotations that Start turned on.
		if (GlobalVars.UseTilt)
		{
			Screen.autorotateToLandscapeRight = false;
			Screen.autorotateToLandscapeLeft = false;
		}
		if (PlayerPrefs.GetInt("Island1Status") == 0)
		{
			Application.LoadLevel("Group1Intro");
		}
		else
		{
			Application.LoadLevel("MapScene");
		}
	}

	/// <summary>
	/// Swipe and Joy set exactly one input flag true before the sound delay, while Tilt sets them
	/// after its delay. Load runs right after the header starts dropping and does not wait for it
	/// to land.
	/// </summary>
	public virtual IEnumerator Swipe()
	{
		GlobalVars.UseSwipe = true;
		GlobalVars.UseTilt = false;
		GlobalVars.UseJoy = false;
		PlayBamboo();
		yield return new WaitForSeconds(1f);
		yield return StartCoroutine_Auto(GreenHeader(0));
		GreenText.text = "Loading...";
		StartCoroutine_Auto(GreenHeader(1));
		Load();
		yield break;
	}

	public virtual IEnumerator Joy()
	{
		GlobalVars.UseJoy = true;
		GlobalVars.UseSwipe = false;
		GlobalVars.UseTilt = false;
		PlayBamboo();
		yield return new WaitForSeconds(1f);
		yield return StartCoroutine_Auto(GreenHeader(0));
		GreenText.text = "Loading...";
		StartCoroutine_Auto(GreenHeader(1));
		Load();
		yield break;
	}

	/// <summary>
	/// Slides ControlsGUI and TiltGUI left together, 0.25 per frame, until TiltGUI reaches x 0. It
	/// then shows a notice for 3 s and loads the same way as the other choices.
	/// </summary>
	public virtual IEnumerator Tilt()
	{
		PlayBamboo();
		yield return new WaitForSeconds(1f);
		GlobalVars.UseTilt = true;
		GlobalVars.UseSwipe = false;
		GlobalVars.UseJoy = false;
		while (TiltGUI.transform.position.x > 0)
		{
			Vector3 vector = ControlsGUI.transform.position;
			vector.x -= 0.25f;
			ControlsGUI.transform.position = vector;
			Vector3 vector2 = TiltGUI.transform.position;
			vector2.x -= 0.25f;
			TiltGUI.transform.position = vector2;
			yield return typeof(WaitForEndOfFrame);
		}
		GreenText.text = "GET READY!";
		yield return new WaitForSeconds(3f);
		yield return StartCoroutine_Auto(GreenHeader(0));
		GreenText.text = "Loading...";
		StartCoroutine_Auto(GreenHeader(1));
		Load();
		yield break;
	}

	/// <summary>
	/// Holds BackButton for the whole 1 s, so Home, Previous and the link buttons ignore presses
	/// while the achievements UI opens. The pressed texture shows for the same time.
	/// </summary>
	public virtual IEnumerator LoadGameCenter()
	{
		BackButton = true;
		GameCenterButton.guiTexture.texture = GameCenterButtonPressed;
		PlayBamboo();
		yield return new WaitForSeconds(0.2f);
		Social.ShowAchievementsUI();
		yield return new WaitForSeconds(0.8f);
		GameCenterButton.guiTexture.texture = GameCenterButtonNormal;
		BackButton = false;
		yield break;
	}

	/// <summary>
	/// Every check needs a press this frame from GetMouseButtonDown(0) and a match on n. The
	/// check's latch stops a repeated press from restarting the same coroutine.
	/// </summary>
	public virtual void Update()
	{
		// test is used here every frame but assigned only in Main, so Main must run before the
		// first Update.
		n = string.Empty;
		if (test.HitTest(Input.mousePosition) != null)
		{
			n = test.HitTest(Input.mousePosition).name;
		}
		// While StartButton is clear, any press outside the help, buy and achievements buttons
		// starts the game flow, including a press that hits no GUI element. StartLogo sets
		// StartButton, so this fires only once.
		if (Input.GetMouseButtonDown(0) && !StartButton && n != "HelpButton" && n != "Buy" && n != "BuyStrip" && n != "GameCenterButton")
		{
			StartLogo();
		}
		// Named-button handling is skipped when nothing is hit.
		if (!(n == string.Empty))
		{
			if (Input.GetMouseButtonDown(0) && n == "HelpButton" && !InfoButton)
			{
				InfoButton = true;
				StartCoroutine_Auto(Info());
			}
			if (Input.GetMouseButtonDown(0) && n == "HomeButton" && !BackButton)
			{
				BackButton = true;
				StartCoroutine_Auto(Home());
			}
			if (Input.GetMouseButtonDown(0) && n == "PreviousButton" && !BackButton)
			{
				BackButton = true;
				StartCoroutine_Auto(Back());
			}
			// The four link buttons set and clear BackButton in the same frame, so the latch only
			// refuses a link while another BackButton action is running.
			if (Input.GetMouseButtonDown(0) && n == "Twitter" && !BackButton)
			{
				BackButton = true;
				// On Android the sound plays. BackButton is cleared right after opening the link.
				if (Application.platform == RuntimePlatform.Android)
				{
					PlayBamboo();
				}
				Application.OpenURL("https://twitter.com/#!/ExampleStudio");
				BackButton = false;
			}
			if (Input.GetMouseButtonDown(0) && n == "Web" && !BackButton)
			{
				BackButton = true;
				if (Application.platform == RuntimePlatform.Android)
				{
					PlayBamboo();
				}
				Application.OpenURL("http://www.game-site.example");
				BackButton = false;
			}
			if (Input.GetMouseButtonDown(0) && n == "Facebook" && !BackButton)
			{
				BackButton = true;
				if (Application.platform == RuntimePlatform.Android)
				{
					PlayBamboo();
				}
				Application.OpenURL("http://www.facebook.com/pages/Example-Game/000000000000000");
				BackButton = false;
			}
			if (Input.GetMouseButtonDown(0) && n == "Buy")
			{
				if (!BackButton)
				{
					BackButton = true;
					if (Application.platform == RuntimePlatform.Android)
					{
						PlayBamboo();
					}
					Application.OpenURL("http://itunes.apple.com/us/app/example-game/id000000000?ls=1&mt=8");
					BackButton = false;
				}
			}
			else if (Input.GetMouseButtonDown(0) && n == "BuyStrip" && !BackButton)
			{
				BackButton = true;
				if (Application.platform == RuntimePlatform.Android)
				{
					PlayBamboo();
				}
				Application.OpenURL("http://itunes.apple.com/us/app/example-game/id000000000?ls=1&mt=8");
				BackButton = false;
			}
			if (Input.GetMouseButtonDown(0) && n == "GameCenterButton" && !BackButton)
			{
				StartCoroutine_Auto(LoadGameCenter());
			}
			// New and Continue share ContinueButton, so only the first press on either is taken
			// until a menu resets it.
			if (Input.GetMouseButtonDown(0) && n == "GUINew" && !ContinueButton)
			{
				ContinueButton = true;
				Check1.gameObject.active = true;
				StartCoroutine_Auto(Confirm());
			}
			else if (Input.GetMouseButtonDown(0) && n == "GUIContinue" && !ContinueButton)
			{
				ContinueButton = true;
				Check2.gameObject.active = true;
				StartCoroutine_Auto(Difficulty());
			}
			// Yes deletes every PlayerPrefs key, then sets Island1Status back to 0 along with the
			// other starting keys, sets level 1 and sets ChangedToNew before opening Difficulty.
			if (Input.GetMouseButtonDown(0) && n == "GUIYes" && !ConfirmButton)
			{
				ConfirmButton = true;
				Check9.gameObject.active = true;
				PlayerPrefs.DeleteAll();
				PlayerPrefs.SetInt("Island1Status", 0);
				PlayerPrefs.SetInt("Island11Status", 1);
				PlayerPrefs.SetInt("Island21Status", 1);
				PlayerPrefs.SetInt("PlayerScore", 0);
				GlobalVars.CurrentLevel = 1;
				ChangedToNew = true;
				StartCoroutine_Auto(Difficulty());
			}
			else if (Input.GetMouseButtonDown(0) && n == "GUINo" && !ConfirmButton)
			{
				ConfirmButton = true;
				Check8.gameObject.active = true;
				StartCoroutine_Auto(BackToContinue());
			}
			// Each difficulty sets an inverse pair: Easy gives time 3 and score 1, Normal 2 and 2,
			// Expert 1 and 3, so the two modifiers always sum to 4.
			if (Input.GetMouseButtonDown(0) && n == "GUIEasy" && !DifficultyButton)
			{
				DifficultyButton = true;
				GlobalVars.TimeModifier = 3;
				GlobalVars.ScoreModifier = 1;
				Check3.gameObject.active = true;
				StartCoroutine_Auto(Controls());
			}
			else if (Input.GetMouseButtonDown(0) && n == "GUINormal" && !DifficultyButton)
			{
				DifficultyButton = true;
				GlobalVars.TimeModifier = 2;
				GlobalVars.ScoreModifier = 2;
				Check4.gameObject.active = true;
				StartCoroutine_Auto(Controls());
			}
			else if (Input.GetMouseButtonDown(0) && n == "GUIExpert" && !DifficultyButton)
			{
				DifficultyButton = true;
				GlobalVars.TimeModifier = 1;
				GlobalVars.ScoreModifier = 3;
				Check5.gameObject.active = true;
				StartCoroutine_Auto(Controls());
			}
			// Each control method accepts two element names. Choosing one hides the Previous, lite
			// and achievements buttons so the flow cannot be left, and the first two branches
			// return at once so no later check runs in that frame.
			if (Input.GetMouseButtonDown(0))
			{
				if (n == "GUITilt" || n == "GUIControl3")
				{
					if (!ControlsButton)
					{
						ControlsButton = true;
						CheckTilt.gameObject.active = true;
						PreviousButton.gameObject.active = false;
						LiteButton.gameObject.active = false;
						GameCenterButton.gameObject.active = false;
						StartCoroutine_Auto(Tilt());
						return;
					}
				}
			}
			if (Input.GetMouseButtonDown(0))
			{
				if (n == "GUITouch" || n == "GUIControl2")
				{
					if (!ControlsButton)
					{
						ControlsButton = true;
						CheckTouch.gameObject.active = true;
						PreviousButton.gameObject.active = false;
						LiteButton.gameObject.active = false;
						GameCenterButton.gameObject.active = false;
						StartCoroutine_Auto(Swipe());
						return;
					}
				}
			}
			if (Input.GetMouseButtonDown(0))
			{
				if (n == "GUIJoypad" || n == "GUIControl1")
				{
					if (!ControlsButton)
					{
						ControlsButton = true;
						CheckJoy.gameObject.active = true;
						PreviousButton.gameObject.active = false;
						LiteButton.gameObject.active = false;
						GameCenterButton.gameObject.active = false;
						StartCoroutine_Auto(Joy());
					}
				}
			}
		}
	}

	/// <summary>
	/// Fetches the main camera's GUILayer for Update's hit tests.
	/// </summary>
	public virtual void Main()
	{
		test = (GUILayer) Camera.main.GetComponent(typeof(GUILayer));
	}
}
