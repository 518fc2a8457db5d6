/*
 * Runs a level's opening sequence and then its per-second timer. Start copies the inspector clip
 * distances into GlobalVars, hides play-only controls, resets the level flags and starts
 * MoveToDiamonds. After a pause, MoveToDiamonds flies the camera over each object tagged Diamond
 * and counts it up, then puts the camera above the player start, lowers it and turns the play
 * controls on. It ends by fading in the demo signs and starting TickTock, which lowers the level's
 * remaining time once a second, drives the clock and hurry-up signals and sets GlobalVars.TimeUp.
 * State is shared through GlobalVars statics and PosCam, which Main sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Countdown : MonoBehaviour
{
	/// <summary>
	/// Seconds MoveToDiamonds waits before it shows the first diamond.
	/// </summary>
	private int BirdsEyePause = 3;

	/// <summary>
	/// This and the next four values are copied into GlobalVars by Start, which is where the camera
	/// code reads them.
	/// </summary>
	public float CamZNearStart;

	public float CamZNearDiamonds;

	public float CamZFarDiamonds;

	public float CamZNearPlay;

	public float CamZFarPlay;

	public Transform JoyStick;

	public GUITimeBonus TimeBonusGem;

	public GUIHUDDiamondsRemaining DisplayReset;

	public bool IsAFinalIsland;

	/// <summary>
	/// Height where the camera's descent stops. Main copies it into PosCam.
	/// </summary>
	public int CameraStartY;

	public Transform GroundMarker;

	public Transform Sprinkle;

	public Transform CountdownGUI;

	public GUIText LevelStartSignNumber;

	public AudioClip DingSound;

	public AudioClip BallGo;

	public AudioClip EggTimer;

	public AudioClip Alarm;

	public AudioClip EmeraldDingAudio;

	public GUIClockIcon ClockIcon;

	public GUICountdownHurryUp HurryUp;

	public GUICountdownGo CountdownGo;

	public GUIDiamondIcon DiamondIcon;

	public GUIHUDDiamondsRemaining DiamondDisplayNumber;

	public GUICountdownGetReady CountdownGetReady;

	public GUICountdownSign CountdownSign;

	public PlayerInputs Player;

	private GameObject[] DemoObjects;

	private GameObject Demo;

	public GUIPauseButton PauseButton;

	private int i;

	private int t;

	/// <summary>
	/// Base height of the camera during the diamond tour and after the descent. It stays 0 until
	/// Main runs.
	/// </summary>
	private int PosCam;

	private GameObject Cam;

	private float CamY;

	private float posX;

	private float posY;

	private float posZ;

	private int TickTime;

	private int check;

	private DemoObjectScript Script;

	private Transform Clone;

	/// <summary>
	/// Starts a FadeIn coroutine on the DemoObjectScript of each object tagged DemoSign at the time
	/// of the call. Each such object is assumed to carry that script.
	/// </summary>
	public virtual void DemosAppear()
	{
		DemoObjects = GameObject.FindGameObjectsWithTag("DemoSign");
		foreach (GameObject demoSign in DemoObjects)
		{
			Script = (DemoObjectScript)demoSign.GetComponent(typeof(DemoObjectScript));
			Script.StartCoroutine(Script.FadeIn());
		}
	}

	public virtual IEnumerator MoveToDiamonds()
	{
		// BirdsEyePause is an int, so the wait is a whole number of seconds.
		yield return new WaitForSeconds(BirdsEyePause);
		if (!IsAFinalIsland)
		{
			CountdownGetReady.StartCoroutine(CountdownGetReady.FadeIn());
		}
		Cam = GameObject.FindWithTag("MainCamera");
		Cam.GetComponent<Camera>().nearClipPlane = GlobalVars.CamZNearDiamonds;
		CamY = Cam.transform.position.y;
		int diamondIndex = 0;
		// Only diamonds that exist at this moment are visited, in the order the search returns
		// them.
		GameObject[] diamonds = GameObject.FindGameObjectsWithTag("Diamond");
		int diamondCount = diamonds.Length;
		while (diamondIndex < diamondCount)
		{
			posX = diamonds[diamondIndex].transform.position.x;
			posY = diamonds[diamondIndex].transform.position.y;
			posZ = diamonds[diamondIndex].transform.position.z;
			// The sprinkle effect appears one unit above the diamond, and its own Kill coroutine
			// removes it.
			Clone = (Transform)Instantiate(Sprinkle, new Vector3(posX, posY + 1, posZ), Quaternion.identity);
			DiamondParticles CloneScript = (DiamondParticles)Clone.GetComponent(typeof(DiamondParticles));
			((MonoBehaviour)CloneScript).StartCoroutine(CloneScript.Kill());
			// The camera sits 12 units back on x and z and 15 above PosCam. A diamond at (20, 3,
			// 10) with PosCam 0 puts the camera at (8, 15, -2).
			Cam.transform.position = new Vector3(posX - 12, PosCam + 15, posZ - 12);
			Cam.GetComponent<Camera>().farClipPlane = GlobalVars.CamZFarDiamonds;
			((MonoBehaviour)DiamondIcon).StartCoroutine(DiamondIcon.Animate());
			DiamondDisplayNumber.AddOne();
			GetComponent<AudioSource>().PlayOneShot(DingSound);
			// Each diamond holds the camera for DelayPerDiamond seconds, so 4 diamonds at 2
			// seconds take 8 seconds.
			yield return new WaitForSeconds(GlobalVars.DelayPerDiamond);
			diamondIndex++;
		}
		CountdownGetReady.Disappear();
		CountdownSign.SlideDown();
		GetComponent<AudioSource>().PlayOneShot(BallGo);
		Player.Appear();
		CountdownGo.Alpha(1);
		// Only x and z move, to 5 less than the player start. The camera keeps its tour height for
		// the descent below.
		Vector3 camPosition = Cam.transform.position;
		camPosition.x = GlobalVars.PlayerStartX - 5;
		Cam.transform.position = camPosition;
		camPosition = Cam.transform.position;
		camPosition.z = GlobalVars.PlayerStartZ - 5;
		Cam.transform.position = camPosition;
		Player.Appear();
		GlobalVars.LevelGetReady = false;
		DisplayReset.SetZero();
		Cam.GetComponent<Camera>().nearClipPlane = GlobalVars.CamZNearPlay;
		// The camera drops 0.4 units per step, and each wait is shorter than a frame. From 15 down
		// to 3 this is 30 steps.
		while (Cam.transform.position.y > CameraStartY)
		{
			camPosition = Cam.transform.position;
			camPosition.y -= 0.4f;
			Cam.transform.position = camPosition;
			yield return new WaitForSeconds(Time.deltaTime / 10);
		}
		Cam.GetComponent<Camera>().farClipPlane = GlobalVars.CamZFarPlay;
		CountdownGo.StartCoroutine(CountdownGo.FadeOut());
		camPosition = Cam.transform.position;
		// The loop can stop up to 0.4 below CameraStartY, so y is set exactly to PosCam here.
		camPosition.y = PosCam;
		Cam.transform.position = camPosition;
		// The pause button and its pressed image become half-transparent grey, and the pressed
		// image is moved 1 unit left on x.
		PauseButton.PauseButtonPressed.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		PauseButton.PauseButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		Vector3 buttonPosition = PauseButton.PauseButtonPressed.position;
		buttonPosition.x -= 1;
		PauseButton.PauseButtonPressed.position = buttonPosition;
		GroundMarker.GetComponent<Renderer>().enabled = true;
		if (GlobalVars.UseJoy)
		{
			JoyStick.gameObject.SetActiveRecursively(true);
		}
		// Demo signs and the timer start only after the camera has finished its descent.
		DemosAppear();
		StartCoroutine(TickTock());
	}

	/// <summary>
	/// The flags are reset before MoveToDiamonds starts, so the tour and the timer begin with a
	/// clean level state.
	/// </summary>
	public virtual void Start()
	{
		GlobalVars.CamZNearStart = CamZNearStart;
		GlobalVars.CamZNearDiamonds = CamZNearDiamonds;
		GlobalVars.CamZFarDiamonds = CamZFarDiamonds;
		GlobalVars.CamZNearPlay = CamZNearPlay;
		GlobalVars.CamZFarPlay = CamZFarPlay;
		Cam = GameObject.FindWithTag("MainCamera");
		Cam.GetComponent<Camera>().nearClipPlane = GlobalVars.CamZNearStart;
		// The scene camera's own far clip is stored as the start value. Only the near clip is set
		// from this component.
		GlobalVars.CamZFarStart = Cam.GetComponent<Camera>().farClipPlane;
		if (GlobalVars.UseJoy)
		{
			JoyStick.gameObject.SetActiveRecursively(false);
		}
		GroundMarker.GetComponent<Renderer>().enabled = false;
		((GUITexture)PauseButton.PauseTarget.GetComponent(typeof(GUITexture))).color = new Color(0.5f, 0.5f, 0.5f, 0f);
		LevelStartSignNumber.text = "Island " + GlobalVars.LevelNumbers[GlobalVars.CurrentLevel];
		Cam = GameObject.FindWithTag("MainCamera");
		GlobalVars.CameraStartPosition = Cam.transform.position;
		GlobalVars.GameOver = false;
		GlobalVars.LevelSuccess = false;
		GlobalVars.TimeUp = false;
		GlobalVars.PlayerDeath = false;
		GlobalVars.GameOver = false;
		Vector3 guiPosition = CountdownGUI.transform.position;
		guiPosition.y = 0;
		CountdownGUI.transform.position = guiPosition;
		CountdownSign.SlideUp();
		StartCoroutine(MoveToDiamonds());
	}

	public virtual IEnumerator TickTock()
	{
		// The limit is one more than the starting time. Paused seconds do not advance t, so the
		// loop can outlast the limit in real time.
		GlobalVars.TickTime = GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] + 1;
		t = 0;
		while (t <= GlobalVars.TickTime && (!GlobalVars.TimeUp && !GlobalVars.LevelSuccess))
		{
			// check holds the time left before this second's decrement, and it chooses the signal
			// for the tick.
			check = GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel];
			if (!GlobalVars.GamePaused)
			{
				// A hurry-up sign still showing while more than 10 seconds remain is hidden.
				if (HurryUp.gameObject.active && check > 10)
				{
					HurryUp.gameObject.SetActiveRecursively(false);
				}
				if (check <= 10)
				{
					// The sign fades in on the tick at 10 and starts fading out at 9. Every tick
					// from 10 down plays the alarm.
					if (check == 10 && !GlobalVars.LevelSuccess)
					{
						HurryUp.gameObject.SetActiveRecursively(true);
						((MonoBehaviour)HurryUp).StartCoroutine(HurryUp.FadeIn());
					}
					if (check == 9)
					{
						((MonoBehaviour)HurryUp).StartCoroutine(HurryUp.FadeOut());
					}
					GetComponent<AudioSource>().PlayOneShot(Alarm);
					((MonoBehaviour)ClockIcon).StartCoroutine(ClockIcon.Alert());
				}
				else
				{
					GetComponent<AudioSource>().PlayOneShot(EggTimer);
					((MonoBehaviour)ClockIcon).StartCoroutine(ClockIcon.Animate());
				}
			}
			else
			{
				// While paused, this +1 cancels the −1 below and t −= 1 cancels t += 1, so a
				// paused second costs nothing.
				GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] += 1;
				t -= 1;
			}
			GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] -= 1;
			yield return new WaitForSeconds(1);
			// When time reaches 0, the value is clamped and TimeUp is set, which ends the loop.
			// Starting at 12, this happens after the tick that reads 1.
			if (GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] <= 0)
			{
				GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = 0;
				GlobalVars.TimeUp = true;
			}
			t += 1;
		}
	}

	/// <summary>
	/// Drops the time-bonus gem and plays the emerald sound.
	/// </summary>
	public virtual void EmeraldDing()
	{
		TimeBonusGem.StartCoroutine(TimeBonusGem.Drop());
		GetComponent<AudioSource>().PlayOneShot(EmeraldDingAudio);
	}

	public virtual void Main()
	{
		PosCam = CameraStartY;
	}
}
