/*
 * Drives the player ball and the level state it shares through GlobalVars. Start counts tagged
 * diamonds and bonuses, scales the level time, resets the level flags, fills the HUD texts and
 * places the ball. FixedUpdate then handles the ball each physics step, in priority order: dead,
 * frozen for a lever camera shot, level complete or time up, and finally force from tilt,
 * on-screen joystick or keyboard. Blink runs alongside and swaps eye textures until the level
 * ends.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(Rigidbody))]
public class PlayerInputs : MonoBehaviour
{
	private Transform CachedTransform;
	private Renderer CachedRenderer;
	private Rigidbody CachedBody;
	/// <summary>
	/// Raised on each collision enter and lowered on each exit, so zero means the ball touches
	/// nothing and the rolling sound is stopped.
	/// </summary>
	private int CollisionCount;
	/// <summary>
	/// Set once the knock and rolling sound start, so they play once per landing until contact is
	/// lost.
	/// </summary>
	private bool IsRolling;

	public AudioClip BallKnock;
	public BallRollingNoiseFunctions BallNoises;
	public AudioClip OpeningCatchPhrase;
	public Texture2D EyesTexture;
	public Texture2D BlinkTexture;
	public Texture2D HUDEyesTexture;
	public Texture2D HUDBlinkTexture;
	public Transform HairA;
	public Transform HairB;
	public Transform HairC;

	private bool KeepBlinking = true;
	/// <summary>
	/// Sensitivity multiplier chosen in FixedUpdate. It keeps its last value when Sensitivity is
	/// outside 1 to 5, and starts at 0.
	/// </summary>
	private float Factor;

	public string LevelName;
	public int LevelTime;
	public int StartY;

	public GUIText IslandName;
	public GUIText IslandNumber;
	public GUIText LevelDiamonds;
	public GUIText PlayerLives;
	public GUIBallIcon hudball;
	public GUITexture HudBallGraphic;
	public GUITimesUp TimesUp;
	public GUILevelComplete LevelComplete;
	public GUIGameOver GameOver;
	public GUIText PlayerLivesGUI;

	public Vector3 tilt = Vector3.zero;
	public float speed;
	private float circ;
	private Vector3 previousPosition;
	private float adjust;
	private bool DefaultOrientation;
	/// <summary>
	/// Negated when DefaultOrientation is off, which reverses every tilt direction.
	/// </summary>
	private float Nudge = 1f;
	private GUILayer test;
	public string HitButtonName;

	public virtual void Awake()
	{
		CachedTransform = transform;
		CachedRenderer = renderer;
		CachedBody = rigidbody;
	}

	public virtual void Start()
	{
		rigidbody.drag = 0.25f;
		StartCoroutine(Blink());
		// -1 is Unity's never-sleep value, so the screen stays on while playing.
		Screen.sleepTimeout = -1;
		AudioListener.volume = 1f;
		circ = 2 * Mathf.PI * collider.bounds.extents.x;
		previousPosition = CachedTransform.position;
		// The count restarts at 0 and gains one per object tagged Diamond; with 12 diamonds the
		// HUD shows "/12".
		GlobalVars.DiamondsRemaining[GlobalVars.CurrentLevel] = 0;
		foreach (GameObject diamond in GameObject.FindGameObjectsWithTag("Diamond"))
		{
			GlobalVars.DiamondsRemaining[GlobalVars.CurrentLevel]++;
		}
		GlobalVars.BonusesRemaining = 0;
		foreach (GameObject bonus in GameObject.FindGameObjectsWithTag("Bonus"))
		{
			GlobalVars.BonusesRemaining++;
		}
		GlobalVars.Drowned = false;
		GlobalVars.LevelSuccess = false;
		GlobalVars.LevelGetReady = true;
		GlobalVars.TimeUp = false;
		GlobalVars.LevelNames[GlobalVars.CurrentLevel] = LevelName;
		// Modifier 3 triples and 2 doubles the level time, and any other value keeps it. For
		// example, 90 with modifier 2 gives 180, which StartTimeThisLevel then copies.
		if (GlobalVars.TimeModifier == 3)
		{
			GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = LevelTime * 3;
		}
		else if (GlobalVars.TimeModifier == 2)
		{
			GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = LevelTime * 2;
		}
		else
		{
			GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = LevelTime;
		}
		GlobalVars.StartTimeThisLevel = GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel];
		GlobalVars.DiamondsRemainingThisLevel[GlobalVars.CurrentLevel] = GlobalVars.DiamondsRemaining[GlobalVars.CurrentLevel];
		GlobalVars.DiamondsCollectedThisLevel = 0;
		GlobalVars.EmeraldsCollectedThisLevel = 0;
		GlobalVars.GamePaused = false;
		GlobalVars.GameOver = false;
		IslandName.text = GlobalVars.LevelNames[GlobalVars.CurrentLevel];
		IslandNumber.text = GlobalVars.LevelNumbers[GlobalVars.CurrentLevel];
		LevelDiamonds.text = RuntimeServices.op_Addition("/", GlobalVars.DiamondsRemaining[GlobalVars.CurrentLevel].ToString());
		PlayerLives.text = GlobalVars.PlayerLives.ToString();
		CachedBody.velocity = Vector3.zero;
		CachedBody.angularVelocity = Vector3.zero;
		// The y from PlayerStartY is replaced just below by this object's StartY.
		CachedTransform.position = new Vector3(GlobalVars.PlayerStartX, GlobalVars.PlayerStartY, GlobalVars.PlayerStartZ);
		Vector3 position = CachedTransform.position;
		position.y = StartY;
		CachedTransform.position = position;
	}

	public virtual void Reset()
	{
	}

	/// <summary>
	/// Waits half a second, plays the catch phrase, then blinks at random 0.5 to 8 second gaps for
	/// 0.2 seconds on both ball and HUD. The end flags are checked before and after each wait, so
	/// no blink starts once the level is over.
	/// </summary>
	public virtual IEnumerator Blink()
	{
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot(OpeningCatchPhrase);
		while (KeepBlinking)
		{
			if (GlobalVars.LevelSuccess || GlobalVars.GameOver || GlobalVars.TimeUp)
			{
				KeepBlinking = false;
				yield break;
			}
			yield return new WaitForSeconds(UnityEngine.Random.Range(0.5f, 8f));
			if (GlobalVars.LevelSuccess || GlobalVars.GameOver || GlobalVars.TimeUp)
			{
				KeepBlinking = false;
				yield break;
			}
			CachedRenderer.material.mainTexture = BlinkTexture;
			HudBallGraphic.guiTexture.texture = HUDBlinkTexture;
			yield return new WaitForSeconds(0.2f);
			CachedRenderer.material.mainTexture = EyesTexture;
			HudBallGraphic.guiTexture.texture = HUDEyesTexture;
		}
	}

	public virtual void Appear()
	{
		GlobalVars.PlayerDead = false;
		renderer.enabled = true;
		HairA.renderer.enabled = true;
		HairB.renderer.enabled = true;
		HairC.renderer.enabled = true;
	}

	public virtual void Disappear()
	{
		renderer.enabled = false;
		HairA.renderer.enabled = false;
		HairB.renderer.enabled = false;
		HairC.renderer.enabled = false;
	}

	public virtual void HideBall()
	{
		Disappear();
		CachedBody.velocity = Vector3.zero;
		CachedBody.angularVelocity = Vector3.zero;
	}

	/// <summary>
	/// Lowers lives and starts the HUD ball animation without checking for zero; TimeUpNow checks
	/// lives afterwards.
	/// </summary>
	public virtual void Death()
	{
		GlobalVars.PlayerLives--;
		PlayerLivesGUI.text = GlobalVars.PlayerLives.ToString();
		GlobalVars.PlayerDeath = true;
		hudball.StartCoroutine(hudball.Animate());
	}

	public virtual void ZeroPlayerLives()
	{
		BallNoises.StopFast();
		GlobalVars.GameOver = true;
		GameOver.ShowGameOver();
		GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = 0;
		HideBall();
	}

	/// <summary>
	/// FixedUpdate calls this every step while TimeUp holds, and the PlayerDeath check keeps Death
	/// from running again while that flag stays set. With 1 life, lives fall to 0 and the game-over
	/// path runs instead of the times-up panel.
	/// </summary>
	public virtual void TimeUpNow()
	{
		BallNoises.StopFast();
		GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = 0;
		if (!GlobalVars.PlayerDeath)
		{
			Death();
		}
		if (GlobalVars.PlayerLives == 0)
		{
			ZeroPlayerLives();
			return;
		}
		TimesUp.ShowTimesUp();
		HideBall();
	}

	public virtual void OnCollisionEnter()
	{
		CollisionCount++;
	}

	public virtual void OnCollisionExit()
	{
		CollisionCount--;
	}

	public virtual void FixedUpdate()
	{
		// The final else tests GamePaused != true, so it acts only when the game is not paused.
		bool flag = true;
		if (GlobalVars.PlayerDead)
		{
			HitButtonName = string.Empty;
			CachedBody.velocity = Vector3.zero;
			CachedBody.angularVelocity = Vector3.zero;
			return;
		}
		// Set by LeverSmasher.MoveCamera, so the ball stays still and asleep during the camera
		// shot.
		if (GlobalVars.ButtonOverhead)
		{
			CachedBody.velocity = Vector3.zero;
			CachedBody.angularVelocity = Vector3.zero;
			CachedBody.Sleep();
			return;
		}
		// No return here, so the time-up check and the input block below still run in the same
		// step.
		if (GlobalVars.LevelSuccess)
		{
			LevelComplete.ShowLevelComplete();
			HideBall();
			BallNoises.StopFast();
		}
		if (GlobalVars.TimeUp && !GlobalVars.LevelSuccess)
		{
			TimeUpNow();
		}
		if (!GlobalVars.LevelGetReady && !GlobalVars.PlayerDead && !GlobalVars.GamePaused)
		{
			// Knock and rolling sound start only when speed exceeds 1.2 while touching something
			// and not already rolling.
			if (CachedBody.velocity.magnitude > 1.2f && !IsRolling && CollisionCount > 0)
			{
				BallNoises.PlayFast();
				audio.PlayOneShot(BallKnock);
				IsRolling = true;
			}
			if (CollisionCount == 0)
			{
				IsRolling = false;
				BallNoises.StopFast();
			}
			// Tilt factors run from 1.3 to 2.1 in steps of 0.2. This path returns, so joystick and
			// keyboard are not read.
			if (GlobalVars.UseTilt)
			{
				if (GlobalVars.Sensitivity == 1)
				{
					Factor = 1.3f;
				}
				if (GlobalVars.Sensitivity == 2)
				{
					Factor = 1.5f;
				}
				if (GlobalVars.Sensitivity == 3)
				{
					Factor = 1.7f;
				}
				if (GlobalVars.Sensitivity == 4)
				{
					Factor = 1.9f;
				}
				if (GlobalVars.Sensitivity == 5)
				{
					Factor = 2.1f;
				}
				if (GlobalVars.DefaultOrientation)
				{
					// Two forces: acceleration y pushes along (-1, 0, 1) and acceleration x along
					// (1, 0, 1). For acceleration y 0.5 and Nudge 1, tilt is (-0.5, 0, 0.5),
					// scaled by Factor, speed and deltaTime.
					tilt.x = -Input.acceleration.y * Nudge;
					tilt.z = Input.acceleration.y * Nudge;
					CachedBody.AddForce(tilt * Factor * speed * Time.deltaTime);
					tilt.z = Input.acceleration.x * Nudge;
					tilt.x = Input.acceleration.x * Nudge;
					CachedBody.AddForce(tilt * Factor * speed * Time.deltaTime);
					return;
				}
				if (GlobalVars.UseTilt && !GlobalVars.DefaultOrientation)
				{
					tilt.x = -Input.acceleration.y * -Nudge;
					tilt.z = Input.acceleration.y * -Nudge;
					CachedBody.AddForce(tilt * Factor * speed * Time.deltaTime);
					tilt.z = Input.acceleration.x * -Nudge;
					tilt.x = Input.acceleration.x * -Nudge;
					CachedBody.AddForce(tilt * Factor * speed * Time.deltaTime);
					return;
				}
			}
			// Joystick factors run from 1.1 to 1.9, 0.2 lower than tilt at the same setting.
			if (GlobalVars.UseJoy)
			{
				if (GlobalVars.Sensitivity == 1)
				{
					Factor = 1.1f;
				}
				if (GlobalVars.Sensitivity == 2)
				{
					Factor = 1.3f;
				}
				if (GlobalVars.Sensitivity == 3)
				{
					Factor = 1.5f;
				}
				if (GlobalVars.Sensitivity == 4)
				{
					Factor = 1.7f;
				}
				if (GlobalVars.Sensitivity == 5)
				{
					Factor = 1.9f;
				}
				HitButtonName = string.Empty;
				if (test.HitTest(Input.mousePosition) != null)
				{
					HitButtonName = test.HitTest(Input.mousePosition).name;
				}
				// With no touch, the step ends here, so keyboard axes are not read while the
				// joystick is in use.
				if (Input.touchCount == 0)
				{
					return;
				}
				if (HitButtonName == "JoystickBrake")
				{
					Vector3 velocity = CachedBody.velocity;
					// Braking scales x and z by 0.8 each step, so 10 falls to 8 and then 6.4,
					// while y is left alone.
					velocity.x *= 0.8f;
					CachedBody.velocity = velocity;
					Vector3 velocity2 = CachedBody.velocity;
					velocity2.z *= 0.8f;
					CachedBody.velocity = velocity2;
					return;
				}
				if (HitButtonName == "JoystickUp")
				{
					// At sensitivity 3 this pushes with 15 along world forward.
					CachedBody.AddForce(Vector3.forward * (Factor * 10f));
					return;
				}
				if (HitButtonName == "JoystickDown")
				{
					CachedBody.AddForce(Vector3.forward * (Factor * -10f));
					return;
				}
				if (HitButtonName == "JoystickRight")
				{
					CachedBody.AddForce(Vector3.right * (Factor * 10f));
					return;
				}
				if (HitButtonName == "JoystickLeft")
				{
					CachedBody.AddForce(Vector3.right * (Factor * -10f));
					return;
				}
			}
			// Only one key direction applies per step, with vertical first, at a fixed force of 10
			// that ignores Factor.
			if (Input.GetAxis("Vertical") > 0f)
			{
				CachedBody.AddForce(Vector3.forward * 10f);
			}
			else if (Input.GetAxis("Vertical") < 0f)
			{
				CachedBody.AddForce(Vector3.forward * -10f);
			}
			else if (Input.GetAxis("Horizontal") > 0f)
			{
				CachedBody.AddForce(Vector3.right * 10f);
			}
			else if (Input.GetAxis("Horizontal") < 0f)
			{
				CachedBody.AddForce(Vector3.right * -10f);
			}
		}
		else if (GlobalVars.GamePaused != flag)
		{
			// Reached while the level is still getting ready, so the ball is hidden and held
			// still.
			Disappear();
			CachedBody.velocity = Vector3.zero;
			CachedBody.angularVelocity = Vector3.zero;
		}
	}

	public virtual void Main()
	{
		// FixedUpdate's joystick path hit-tests this layer, so it must be assigned before that
		// runs.
		test = (GUILayer)Camera.main.GetComponent(typeof(GUILayer));
	}
}
