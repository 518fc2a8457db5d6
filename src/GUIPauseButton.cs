/*
 * Runs the in-level pause menu. Each frame, Update hit-tests the pointer against the main camera's
 * GUI layer, stores the name of the element it hits in n, and matches that name against fixed
 * element names to pause, resume, open or close the sensitivity panel, toggle music, or load
 * another scene. Pause freezes the ball, the tagged scene objects and the camera, saving the ball
 * velocity and camera position that UnPause later restores, so UnPause relies on Pause having run
 * first. Toggle records which pause button is showing, and ButtonPressed blocks input while a
 * button action or scene load is under way.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class GUIPauseButton : MonoBehaviour
{
	
		public Transform JoyStick;

	public new Transform AudioButton;
	
		public Texture2D AudioButtonPressed;
		
		public Texture2D AudioButtonUnpressed;
	
		public Transform SensitivityButton;
		
		public Transform SensitivityButtonPressed;
	
		public Transform SensitivityModule;
		
		public GUISensitivity SensitivityFunctions;
	
	public AudioClip Click;
	
	public BallRollingNoiseFunctions BallNoise;
	
	public new Transform PauseText;

	public new Transform PauseButton;

	public new Transform PauseButtonPressed;
	
	public new Transform PauseTarget;

	public Transform PlayerSphere;

	public Transform GroundMarker;

	public new PlayerInputs PlayerBall; 

	/// <summary>
	/// Linear velocity saved by Pause before the ball is stopped and reapplied by UnPause; angular
	/// velocity is not saved.
	/// </summary>
	private Vector3 Vel;

	/// <summary>
	/// Name of the GUI element under the pointer; it is set and cleared within the same Update
	/// pass, so a name never carries into the next frame.
	/// </summary>
	private string n;

	/// <summary>
	/// The main camera's GUILayer, used to hit-test the pointer position against GUI elements.
	/// </summary>
	private GUILayer test;
	
	/// <summary>
	/// Camera position captured by Pause before it moves the camera to the start position; UnPause
	/// moves the camera back here, then replaces y with the countdown's start height.
	/// </summary>
	private Vector3 ResetCamera;
	
	/// <summary>
	/// True while the resume button is showing; it stops a second pause click from running Pause
	/// again.
	/// </summary>
	private bool Toggle;
	
	private bool ButtonPressed;
	
	/// <summary>
	/// Viewport position of the player sphere, recomputed every frame that is not skipped.
	/// </summary>
	private Vector3 TwoDCoordinates;

	public new Transform HomeButton;
	
	public Texture2D HomeButtonPressed;
	
	public new Transform MapButton;
	
	public Texture2D MapButtonPressed;
	
	public Transform LoadingSign;
	
	public GUIText MapName;
	
	public AudioClip Ding;
	
	private GameObject[] Diamonds;
	
	private GameObject Dim;
	
	private GameObject[] Bonuses;

	private GameObject Bon;
	
	private GameObject[] Physical;

	private GameObject Phy;
	
	private GameObject[] Speeders;
	
	private GameObject Speed;
	
	private GameObject[] AnimatedArch;
	
	private GameObject Ani;
	
	private SpeederBlock Script;
	
	private Countdown CameraScript;
	
	private string Target;

	public virtual void Start ()
	{
		var position = transform.position;
		position.y = 0;
		transform.position = position;
		// All three pause visuals start at alpha 0; ShowToggle later raises one of them to 0.5.
		PauseText.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
		PauseButtonPressed.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
		PauseButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
		test = (GUILayer)Camera.main.GetComponent(typeof(GUILayer));
		// The menu buttons stay hidden until the pause button is clicked.
		MapButton.gameObject.active = false;
		HomeButton.gameObject.active = false;
		AudioButton.gameObject.active = false;
		SensitivityButton.gameObject.active = false;
		SensitivityButtonPressed.gameObject.active = false;
		// When music is already off, the audio button starts with its pressed texture and the
		// sphere's music is stopped.
		if (!GlobalVars.MusicOn)
		{
			AudioButton.guiTexture.texture = AudioButtonPressed;
			PlayerSphere.audio.Stop();
		}
	}
		
	/// <summary>
	/// After 0.2 s, shows the given button at half alpha and moves it to x = 0; the caller hides
	/// the other button by moving it to x = -1, off screen. Any target other than PauseButton
	/// reveals PauseButtonPressed.
	/// </summary>
	public virtual IEnumerator ShowToggle (object target)
	{
		yield return new WaitForSeconds(0.2f);
		if (target==PauseButton)
		{
			PauseButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			var position = PauseButton.position;
			position.x = 0;
			PauseButton.position = position;
		}
		else
		{
			PauseButtonPressed.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			var position = PauseButtonPressed.position;
			position.x = 0;
			PauseButtonPressed.position = position;
		}
	}
	
	/// <summary>
	/// The order of steps matters here: velocity is read before it is zeroed, and the camera
	/// position is read before it is replaced, so UnPause has the values to restore.
	/// </summary>
	public virtual IEnumerator Pause ()
	{
		BallNoise.StopFast();
		GroundMarker.renderer.enabled = false;
		if (GlobalVars.UseJoy) JoyStick.gameObject.SetActiveRecursively(false);
		AudioListener.volume = 0.2f;
		Vel = PlayerBall.rigidbody.velocity;
		PlayerBall.rigidbody.velocity = Vector3.zero;
		PlayerBall.rigidbody.angularVelocity = Vector3.zero;
		PlayerBall.rigidbody.Sleep();
		// Tagged objects are searched again on every pause, so the arrays match the scene as it is
		// at that moment.
		Diamonds = GameObject.FindGameObjectsWithTag("Diamond");
		Bonuses = GameObject.FindGameObjectsWithTag("Bonus");
		Physical = GameObject.FindGameObjectsWithTag("PhysicsObject");
		Speeders = GameObject.FindGameObjectsWithTag("SpeederBlock");
		AnimatedArch = GameObject.FindGameObjectsWithTag("Animated");
		foreach (GameObject dim in Diamonds) dim.animation.Stop();
		foreach (GameObject bon in Bonuses) bon.animation.Stop();
		foreach (GameObject phy in Physical) phy.rigidbody.Sleep();
		foreach (GameObject ani in AnimatedArch) ani.animation.Stop();
		foreach (GameObject speed in Speeders)
		{
			Script = (SpeederBlock)speed.GetComponent(typeof(SpeederBlock));
			Script.Anim = false;
		}
		GameObject Cam2 = GameObject.FindWithTag("MainCamera");
		ResetCamera = Cam2.transform.position;
		Cam2.camera.nearClipPlane = GlobalVars.CamZNearStart;
		Cam2.camera.farClipPlane = GlobalVars.CamZFarStart;
		Cam2.transform.position = GlobalVars.CameraStartPosition;
		// The pause text flashes for one second only if the level has not ended. PauseTarget is
		// shown afterwards only if the game is still paused, because a resume during that second
		// clears GamePaused.
		if ((!GlobalVars.LevelSuccess && !GlobalVars.TimeUp) && !GlobalVars.GameOver)
		{
			PauseText.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			yield return new WaitForSeconds(1);
			PauseText.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
			if (GlobalVars.GamePaused) PauseTarget.guiTexture.color = new Color(0.5f, 0.5f, 0.5f,  0.5f);
		}
	}
	
	/// <summary>
	/// Reverses Pause and puts the camera back at ResetCamera with its y replaced by the
	/// Countdown's CameraStartY. It also reapplies the saved velocity after Appear, and swaps the
	/// resume button back to the pause button after ShowToggle's delay.
	/// </summary>
	public virtual void  UnPause ()
	{
		BallNoise.PlayFast();
		GlobalVars.GamePaused = false;
		GroundMarker.renderer.enabled = true;
		if (GlobalVars.UseJoy) JoyStick.gameObject.SetActiveRecursively(true);
		PauseTarget.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
		GameObject Cam = GameObject.FindWithTag("MainCamera");
		var position = PauseButtonPressed.position;
		position.x = -1;
		PauseButtonPressed.position = position;
		Toggle = false;
		PauseButtonPressed.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
		StartCoroutine(ShowToggle(PauseButton));
		PauseText.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
		Cam.camera.nearClipPlane = GlobalVars.CamZNearPlay;
		Cam.camera.farClipPlane = GlobalVars.CamZFarPlay;
		CameraScript = (Countdown)Cam.GetComponent(typeof(Countdown));
		Cam.transform.position = ResetCamera;
		position = Cam.transform.position;
		position.y = CameraScript.CameraStartY;
		Cam.transform.position = position;
		AudioListener.volume = 1;
		PlayerBall.Appear();
		PlayerBall.rigidbody.velocity = Vel;
		Diamonds = GameObject.FindGameObjectsWithTag("Diamond");
		Bonuses = GameObject.FindGameObjectsWithTag("Bonus");
		Physical = GameObject.FindGameObjectsWithTag("PhysicsObject");
		Speeders = GameObject.FindGameObjectsWithTag("SpeederBlock");
		AnimatedArch = GameObject.FindGameObjectsWithTag("Animated");
		foreach (GameObject dim in Diamonds) dim.animation.Play();
		foreach (GameObject bon in Bonuses) bon.animation.Play();
		foreach (GameObject ani in AnimatedArch) ani.animation.Play();
		foreach (GameObject phy in Physical) phy.rigidbody.WakeUp();
		foreach (GameObject speed in Speeders)
		{
			Script = (SpeederBlock)speed.GetComponent(typeof(SpeederBlock));
			Script.Anim = true;
			// Each speeder's FlipFlop coroutine is started on that speeder's own script, so the
			// coroutine runs under that object.
			Script.StartCoroutine(Script.FlipFlop());
		}
	}
		
	/// <summary>
	/// Plays a ding, waits 0.2 s, then slides the loading sign down by 0.05 each frame until its y
	/// drops below 0, and then loads the map scene. For example, a sign starting at y = 1 takes
	/// about 20 frames.
	/// </summary>
	public virtual IEnumerator ButtonLoadMap ()
	{
		audio.PlayOneShot(Ding);
		yield return new WaitForSeconds(0.2f);
		MapName.guiText.text = string.Empty;
		LoadingSign.gameObject.SetActiveRecursively(true);
		while (LoadingSign.transform.position.y >= 0)
		{
			var position = LoadingSign.transform.position;
			position.y -= 0.05f;
			LoadingSign.transform.position = position;
			// Yields once per loop pass, so the sign moves one step per frame.
			yield return typeof(WaitForEndOfFrame);
		}
		Application.LoadLevel("MapScene");
	}
		
	/// <summary>
	/// Runs the same slide-down sequence as ButtonLoadMap but ends by loading the start scene.
	/// </summary>
	public virtual IEnumerator ButtonLoadHome ()
	{
		audio.PlayOneShot(Ding);
		yield return new WaitForSeconds(0.2f);
		MapName.guiText.text = string.Empty;
		LoadingSign.gameObject.SetActiveRecursively(true);
		while (LoadingSign.transform.position.y >= 0)
		{
			var position = LoadingSign.transform.position;
			position.y -= 0.05f;
			LoadingSign.transform.position = position;
			yield return typeof(WaitForEndOfFrame);
		}
		Application.LoadLevel("GameStart");
	}
		
	/// <summary>
	/// Swaps the sensitivity button for its pressed version and shows the panel. ButtonPressed is
	/// raised and cleared within this single call.
	/// </summary>
	public virtual void OpenSensitivity ()
	{
		ButtonPressed = true;
		audio.PlayOneShot(Click);
		SensitivityButton.gameObject.active = false;
		SensitivityModule.gameObject.SetActiveRecursively(true);
		SensitivityButtonPressed.gameObject.active = true;
		SensitivityFunctions.LoadSignDown();
		ButtonPressed = false;
	}
		
	/// <summary>
	/// Reverses OpenSensitivity; the home and map handlers also call it before a scene load so the
	/// panel is closed.
	/// </summary>
	public virtual void CloseSensitivity ()
	{
		ButtonPressed = true;
		audio.PlayOneShot(Click);
		SensitivityButtonPressed.gameObject.active = false;
		SensitivityModule.gameObject.SetActiveRecursively(false);
		SensitivityFunctions.LoadSignUp();
		SensitivityButton.gameObject.active = true;
		ButtonPressed = false;
	}

	public virtual void Update ()
	{

		// While a touch begins away from every GUI element, or while a button action is running,
		// the whole frame is skipped.
		if ((((Input.touchCount > 0) && (Input.GetTouch(0).phase == TouchPhase.Began)) && (test.HitTest(Input.mousePosition) == null)) || ButtonPressed)
		{
			return;
		}
		// PauseTarget follows the ball on screen. The sphere's world position is converted to
		// viewport coordinates, from 0 to 1, which are the units GUITexture positions use.
		TwoDCoordinates = Camera.main.WorldToViewportPoint(PlayerSphere.position);
		var position = PauseTarget.transform.position;
		position.y = TwoDCoordinates.y;
		PauseTarget.transform.position = position;
		position = PauseTarget.transform.position;
		position.x = TwoDCoordinates.x;
		PauseTarget.transform.position = position;
		// Below this point, buttons respond only while play is active; PauseTarget keeps tracking
		// even after the level ends.
		if (((GlobalVars.TimeUp || GlobalVars.LevelGetReady) || GlobalVars.LevelSuccess) || GlobalVars.GameOver || GlobalVars.PlayerDeath)
		{
			return;
		}
		// When HitTest finds nothing, n stays empty from the previous clear, so no branch below
		// matches.
		if (test.HitTest(Input.mousePosition)) n = test.HitTest(Input.mousePosition).name;
		// Pause branch: moves the pause button off screen to x = -1, shows the resume button after
		// 0.2 s, reveals the menu buttons and starts the Pause coroutine.
		if ((((Input.GetMouseButtonDown(0) && (n == "GUI-PauseButton")) && (!Toggle))))
		{
			GlobalVars.GamePaused = true;
			PauseButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
			position = PauseButton.position;
			position.x = -1;
			PauseButton.position = position;
			Toggle = true;
			StartCoroutine(ShowToggle(PauseButtonPressed));
			HomeButton.gameObject.active = true;
			AudioButton.gameObject.active = true;
			SensitivityButton.gameObject.active = true;
			// The map button appears only when the Island1Status preference equals 2.
			if (PlayerPrefs.GetInt("Island1Status") == 2) MapButton.gameObject.active = true;
			StartCoroutine(Pause());
		}
		// The click that paused hit GUI-PauseButton, so this resume branch cannot fire on that
		// same click.
		if ((((Input.GetMouseButtonDown(0) && (n == "GUI-PauseButtonPressed")) && (GlobalVars.GamePaused && Toggle))))
		{
			UnPause();
			HomeButton.gameObject.active = false;
			MapButton.gameObject.active = false;
			AudioButton.gameObject.active = false;
			SensitivityButton.gameObject.active = false;
			SensitivityButtonPressed.gameObject.active = false;
			// Resuming also closes the sensitivity panel, without the click sound CloseSensitivity
			// would play.
			SensitivityModule.gameObject.SetActiveRecursively(false);
			SensitivityFunctions.LoadSignUp();
		}
		// ButtonPressed is set after CloseSensitivity, which clears it, so later taps are ignored
		// while the scene loads.
		if (((Input.GetMouseButtonDown(0) && (n == "PauseHomeButton")) && (!ButtonPressed)))
		{
			HomeButton.guiTexture.texture = HomeButtonPressed;
			CloseSensitivity();
			ButtonPressed = true;
			StartCoroutine(ButtonLoadHome());
		}
		if (((Input.GetMouseButtonDown(0) && (n == "PauseSensitivityButton")) && (!ButtonPressed)))
		{
			OpenSensitivity();
		}
		if (((Input.GetMouseButtonDown(0) && (n == "PauseSensitivityButtonPressed")) && (!ButtonPressed)))
		{
			CloseSensitivity();
		}
		if (((Input.GetMouseButtonDown(0) && (n == "PauseMapButton")) && (!ButtonPressed)))
		{
			MapButton.guiTexture.texture = MapButtonPressed;
			CloseSensitivity();
			ButtonPressed = true;
			StartCoroutine(ButtonLoadMap());
		}
		// Music is toggled according to whether the sphere's audio is currently playing, not
		// according to GlobalVars.MusicOn; the result is then written to MusicOn.
		if (((Input.GetMouseButtonDown(0) && (n == "PauseAudioButton")) && (!ButtonPressed)))
		{
			audio.PlayOneShot(Click);
			if (PlayerSphere.audio.isPlaying)
			{
				AudioButton.guiTexture.texture = AudioButtonPressed;
				PlayerSphere.audio.Stop();
				GlobalVars.MusicOn = false;
			}
			else
			{
				AudioButton.guiTexture.texture = AudioButtonUnpressed;
				PlayerSphere.audio.Play();
				GlobalVars.MusicOn = true;
			}
		}
		n = string.Empty;
	}

	public virtual void Main ()
	{
	}
}
