/*
 * Runs the island results screen. On start it parks the HUD pieces out of view, fills the eight
 * coin rows with titles and descriptions, reads this island's saved records from PlayerPrefs, and
 * compares the run's score and time with them. After a 1.5 second pause, SetScore calls
 * TallyCoins. TallyCoins marks newly met coin challenges and starts a coroutine that steps the
 * coin list up one row at a time, awarding each earned coin on the way. Once the list settles, the
 * Next sign and Home button appear, swipes in Update scroll the list, and OnGUI turns a press on
 * Home or Next into a scene load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Every scene reference is an inspector field, and the coin rows use numbered fields 1 to 8. A new
/// row therefore needs its own fields and its own line in each slide method.
/// </summary>
[Serializable]
public class GUICoins : MonoBehaviour
{
    /// <summary>
    /// Blink swaps this graphic between HUDEyesTexture and HUDBlinkTexture.
    /// </summary>
    public Transform HudBallGraphic;
    public Texture2D HUDBlinkTexture;
    public Texture2D HUDEyesTexture;
    /// <summary>
    /// Blink loops while this is true, and nothing in this class clears it, so blinking lasts for
    /// the life of the component.
    /// </summary>
    private bool KeepBlinking = true;
    /// <summary>
    /// Start parks it at y = -1, below the view in the legacy GUI's viewport units, and nothing
    /// here moves it back.
    /// </summary>
    public Transform Coins;
    public Transform Paper;
    public Transform CoinsTop;
    public Transform CoinsBottom;
    public Transform CoinGraphic1;
    public Transform CoinGraphic2;
    public Transform CoinGraphic3;
    public Transform CoinGraphic4;
    public Transform CoinGraphic5;
    public Transform CoinGraphic6;
    public Transform CoinGraphic7;
    public Transform CoinGraphic8;
    public Texture2D GameCenterTexture;
    public Transform CoinIcon1;
    public Transform CoinIcon2;
    public Transform CoinIcon3;
    public Transform CoinIcon4;
    public Transform CoinIcon5;
    public Transform CoinIcon6;
    public Transform CoinIcon7;
    public Transform CoinIcon8;
    /// <summary>
    /// Game Center badges on rows 3, 6 and 7, the three coins that SetGCAchievement reports. Start
    /// hides them on any platform other than iPhone.
    /// </summary>
    public Transform CoinGCIcon3;
    public Transform CoinGCIcon6;
    public Transform CoinGCIcon7;
    public GUIText CoinTitle1;
    public GUIText CoinTitle2;
    public GUIText CoinTitle3;
    public GUIText CoinTitle4;
    public GUIText CoinTitle5;
    public GUIText CoinTitle6;
    public GUIText CoinTitle7;
    public GUIText CoinTitle8;
    public GUIText CoinText1;
    public GUIText CoinText2;
    public GUIText CoinText3;
    public GUIText CoinText4;
    public GUIText CoinText5;
    public GUIText CoinText6;
    public GUIText CoinText7;
    public GUIText CoinText8;
    /// <summary>
    /// Texture a coin graphic shows once its challenge is recorded as won, either from saved data
    /// or during the tally.
    /// </summary>
    public Texture2D CoinWon;
    /// <summary>
    /// PulseScoreBG and PulseTimeBG flash these highlights when the run sets a new record.
    /// </summary>
    public Transform ScoreBG;
    public Transform TimeBG;
    /// <summary>
    /// Shown for 1.5 seconds during each award. Start offsets its inset below the screen centre.
    /// </summary>
    public Transform CoinGlow;
    public GUIText IslandNumber;
    public GUIText IslandName;
    public GUIText BestTime;
    public GUIText BestScore;
    public GUIText BestScoreTitle;
    public Transform HomeButton;
    public Texture2D HomeButtonPressed;
    public Transform NextSign;
    public Texture2D NextSignPressed;
    public Transform LoadingSign;
    public AudioClip Ding;
    public AudioClip PaperRustle;
    public AudioClip AwardSound;
    public AudioClip Click;
    /// <summary>
    /// Saved best scores of islands 10, 20 and 30, read in LoadSaveGame and tested by LoadNext.
    /// </summary>
    private int GroupOneComplete;
    private int GroupTwoComplete;
    private int GroupThreeComplete;
    /// <summary>
    /// Saved CompletedEveryIsland flag; when it is 1, LoadNext does not send the player to
    /// GameComplete again.
    /// </summary>
    private int GameCompleted;
    /// <summary>
    /// Layer whose HitTest finds the GUI element under the pointer in OnGUI.
    /// </summary>
    public GUILayer test;
    /// <summary>
    /// Set when Home or Next is pressed so that only one load starts. CoinsSlideUp and
    /// CoinsSlideDown also clear it when they finish.
    /// </summary>
    private bool ButtonClicked;
    /// <summary>
    /// Name of the element under the pointer; OnGUI writes it and Update reads it.
    /// </summary>
    private string Clicked;
    /// <summary>
    /// These PlayerPrefs keys are built once, when the component is created, from
    /// GlobalVars.CurrentLevel; level 12 gives Island12Coin1. CurrentLevel must already name the
    /// island just played, because later changes do not rebuild the keys.
    /// </summary>
    private string C1 = "Island" + GlobalVars.CurrentLevel + "Coin1".ToString(); 
    private string C2 = "Island" + GlobalVars.CurrentLevel + "Coin2".ToString(); 
    private string C3 = "Island" + GlobalVars.CurrentLevel + "Coin3".ToString(); 
    private string C4 = "Island" + GlobalVars.CurrentLevel + "Coin4".ToString(); 
    private string C5 = "Island" + GlobalVars.CurrentLevel + "Coin5".ToString(); 
    private string C6 = "Island" + GlobalVars.CurrentLevel + "Coin6".ToString(); 
    private string C7 = "Island" + GlobalVars.CurrentLevel + "Coin7".ToString(); 
    private string C8 = "Island" + GlobalVars.CurrentLevel + "Coin8".ToString(); 
    /// <summary>
    /// Keys for this island's best score, best time and coin total, built the same way as the coin
    /// keys.
    /// </summary>
    private string SavedScore = "Island" + GlobalVars.CurrentLevel + "Score".ToString(); 
    private string SavedTime = "Island" + GlobalVars.CurrentLevel + "Time".ToString(); 
    private string SavedCoinTotal = "Island" + GlobalVars.CurrentLevel + "CoinTotal".ToString(); 
    /// <summary>
    /// LoadSaveGame reads these from integer prefs; a value of zero means no record yet.
    /// </summary>
    private float SavedBestScore;
    private float SavedBestTime;
    /// <summary>
    /// Starts as the saved total and grows by one for each coin that TallyCoins newly earns.
    /// </summary>
    private int CoinCount;
    /// <summary>
    /// Saved coin flags, where 1 means won; TallyCoins only awards a coin whose flag is 0.
    /// </summary>
    private int Coin1;
    private int Coin2;
    private int Coin3;
    private int Coin4;
    private int Coin5;
    private int Coin6;
    private int Coin7;
    private int Coin8;
    /// <summary>
    /// TallyCoins sets these for coins earned this run. The show coroutines pause on a row to award
    /// its coin only when its flag is set.
    /// </summary>
    private bool StopAt1;
    private bool StopAt2;
    private bool StopAt3;
    private bool StopAt4;
    private bool StopAt5;
    private bool StopAt6;
    private bool StopAt7;
    private bool StopAt8;
    /// <summary>
    /// Frame counter shared by CoinsSlideUp and CoinsSlideDown.
    /// </summary>
    private int i;
    /// <summary>
    /// Seconds text, which SetTime pads to two digits.
    /// </summary>
    private string display;
    private int s;
    private int Minutes;
    private int Seconds;
    /// <summary>
    /// Touch start and current positions in screen pixels; Update compares their y values to tell
    /// an upward swipe from a downward one.
    /// </summary>
    private Vector2 StartPos;
    private Vector2 EndPos;
    private Vector2 touchDeltaPosition;
    private float SwipeDistance;
    private float MinimumSwipe = 50;
    /// <summary>
    /// Stays false until ShowLocalCoins or ShowGCCoins finishes, which keeps Update from scrolling
    /// during the tally.
    /// </summary>
    private bool CoinsReady;
    /// <summary>
    /// True while a slide runs; Update starts no new slide until it is false again.
    /// </summary>
    private bool CoinsMoving;
    /// <summary>
    /// Index of the row in view, from 0 to 7. It starts at 7 because the tally moves the list up
    /// seven rows before swiping is allowed.
    /// </summary>
    private int CurrentCoin = 7;

    /// <summary>
    /// LoadSaveGame has to run before SetScore and SetTime, which compare the run against the
    /// records it loads. It also has to run before TallyCoins, which SetScore calls 1.5 seconds
    /// later and which reads the loaded coin flags.
    /// </summary>
    public virtual void  Start (){
		// Game Center badges stay visible only on iPhone.
		if (Application.platform != RuntimePlatform.IPhonePlayer) {
			CoinGCIcon3.gameObject.active = false;
			CoinGCIcon6.gameObject.active = false;
			CoinGCIcon7.gameObject.active = false;
		}
		// On the Lite build running on iPhone, row 8 shows the Game Center picture instead of a
		// coin.
		if (GlobalVars.IsLite && Application.platform == RuntimePlatform.IPhonePlayer) {
			CoinGraphic8.guiTexture.texture = GameCenterTexture;
		}
		// Islands 11 to 20 and 21 to 30 tint the paper; islands 1 to 10 keep its scene colour.
		if (GlobalVars.CurrentLevel >= 11 && GlobalVars.CurrentLevel <= 20) {
			Paper.guiTexture.color = new Color (0.54f, 0.640000f, 0.93f, 0.5f);
		}
		if (GlobalVars.CurrentLevel >= 21 && GlobalVars.CurrentLevel <= 30) {
			Paper.guiTexture.color = new Color (0.67f, 0.38f, 0.38f, 0.5f);
		}
		// Home, Coins and Next go to y = -1 and Paper to x = -0.5, all outside the view, so they
		// can be slid or popped in later.
		Vector3 homePosition = HomeButton.transform.position;
		homePosition.y = -1;
		HomeButton.transform.position = homePosition;
		ScoreBG.gameObject.active = false;
		TimeBG.gameObject.active = false;
		Rect glowInset = CoinGlow.guiTexture.pixelInset;
		// Uses integer division: with a 640 pixel screen this is -320 - 114 = -434.
		glowInset.y = -(Screen.height / 2) - 38 * 3;
		CoinGlow.guiTexture.pixelInset = glowInset;
		CoinGlow.gameObject.active = false;
		Vector3 coinsPosition = Coins.transform.position;
		coinsPosition.y = -1;
		Coins.transform.position = coinsPosition;
		Vector3 paperPosition = Paper.transform.position;
		paperPosition.x = -0.5f;
		Paper.transform.position = paperPosition;
		Vector3 nextPosition = NextSign.transform.position;
		nextPosition.y = -1;
		NextSign.transform.position = nextPosition;
		BestScore.guiText.font.material.color = Color.black;
		BestScoreTitle.guiText.font.material.color = Color.black;
		// Titles and descriptions for the eight rows; row 8 changes for Lite, and row 7 changes
		// for the later island groups below.
		CoinTitle1.guiText.text = "EASY PEASY";
		CoinTitle2.guiText.text = "NORMALITY";
		CoinTitle3.guiText.text = "HARD NUT";
		CoinTitle4.guiText.text = "SWIPE MASTER";
		CoinTitle5.guiText.text = "HIGH ROLLER";
		CoinTitle6.guiText.text = "TREASURE HUNTER";
		CoinTitle7.guiText.text = "LANDLUBBER";
		CoinTitle8.guiText.text = "STICK AROUND";
		if (GlobalVars.IsLite) {
			CoinTitle8.guiText.text = "WANT MORE?";
		}
		CoinText1.guiText.text = "Complete the island on \nEasy difficulty.";
		CoinText2.guiText.text = "Complete the island on \nNormal difficulty.";
		CoinText3.guiText.text = "Complete the island on \nExpert difficulty.";
		CoinText4.guiText.text = "Complete the island using \nthe touch controls.";
		CoinText5.guiText.text = "Complete the island using \nthe tilt controls.";
		CoinText6.guiText.text = "Secure all the bonus gemstones \non the island.";
		CoinText7.guiText.text = "Complete the island without \ntaking a dip in the ocean.";
		CoinText8.guiText.text = "Stay tuned for updates for \nmore gold coin challenges.";
		if (GlobalVars.IsLite) {
			CoinText8.guiText.text = "Upgrade to the full version for \nGame Center achievements.";
		}
		if (GlobalVars.CurrentLevel >= 11 && GlobalVars.CurrentLevel <= 20) {
			CoinText7.guiText.text = "Complete the island without \nfalling in the icy water.";
		}
		if (GlobalVars.CurrentLevel >= 21 && GlobalVars.CurrentLevel <= 30) {
			CoinText7.guiText.text = "Complete the island without \nbeing burned by lava.";
		}
		// Blink runs on its own. The calls after it set texts, place rows and load saved data
		// before the coroutines that depend on that data start.
		StartCoroutine_Auto (Blink ());
		SetIslandName ();
		IntroduceCoins ();
		LoadSaveGame ();
		StartCoroutine_Auto (SetScore ());
		SetTime ();
		StartCoroutine_Auto (SlideInPaper ());
	}

	/// <summary>
	/// Waits a random 0.5 to 8 seconds, shows the closed-eye texture for 0.2 seconds, then restores
	/// the open eyes, and repeats.
	/// </summary>
	public virtual IEnumerator Blink (){
		while (KeepBlinking) {
			yield return new WaitForSeconds (Random.Range (0.5f, 8));
			HudBallGraphic.guiTexture.texture = HUDBlinkTexture;
			yield return new WaitForSeconds (0.2f);
			HudBallGraphic.guiTexture.texture = HUDEyesTexture;
		}
	}	

	/// <summary>
	/// Awards one coin: it saves the coin's key as 1, swaps in the won texture, plays the award
	/// sound, and shows the glow for 1.5 seconds. After 0.75 seconds more it slides the list up one
	/// row. Callers yield on it, so the next row waits for the whole award.
	/// </summary>
	public virtual IEnumerator SetLocalAchievement (string Passed, Transform TargetGraphic){
		PlayerPrefs.SetInt (Passed, 1);
		TargetGraphic.guiTexture.texture = CoinWon;
		audio.PlayOneShot (AwardSound);
		CoinGlow.gameObject.active = true;
		yield return new WaitForSeconds (1.5f);
		CoinGlow.gameObject.active = false;
		yield return new WaitForSeconds (0.75f);
		yield return StartCoroutine (CoinsSlideUp ());
	}	

	/// <summary>
	/// Runs the same award steps as SetLocalAchievement. Then, only for the keys of coins 3, 6 and
	/// 7, it reports 100 percent progress to Social, using the PlayerPrefs key as the achievement
	/// id. The report goes out after the slide, and its callback only logs the outcome.
	/// </summary>
	public virtual IEnumerator SetGCAchievement (string Passed, Transform TargetGraphic){
		PlayerPrefs.SetInt (Passed, 1);
		TargetGraphic.guiTexture.texture = CoinWon;
		audio.PlayOneShot (AwardSound);
		CoinGlow.gameObject.active = true;
		yield return new WaitForSeconds (1.5f);
		CoinGlow.gameObject.active = false;
		yield return new WaitForSeconds (0.75f);
		yield return StartCoroutine (CoinsSlideUp ());
		if (Passed == C3 || Passed == C6 || Passed == C7) {				
			Action<bool> AchievementResults = delegate(bool result) {	
				if (result) {
					Debug.Log("Successfully reported achievement progress: " + Passed);
				} else {
					Debug.Log("Failed to report achievement: " + Passed);
				}
			};
			Social.ReportProgress(Passed, 100f, AchievementResults);
		}	

	}

	/// <summary>
	/// Checks coins 1 to 7 against this run: difficulty 1, 2 or 3 from ScoreModifier, swipe or tilt
	/// controls, no bonuses remaining, and not drowned. A coin already saved as 1 is skipped, so a
	/// replay never counts it twice, and coin 8 is never earned here. With ScoreModifier 2, swipe
	/// on, and coins 2 and 4 unwon, StopAt2 and StopAt4 are set and a saved total of 3 becomes 5.
	/// </summary>
	public virtual void  TallyCoins (){
		if (GlobalVars.ScoreModifier == 1 && Coin1 == 0) {
			StopAt1 = true;
			CoinCount++;
		}
		if (GlobalVars.ScoreModifier == 2 && Coin2 == 0) {
			StopAt2 = true;
			CoinCount++;
		}
		if (GlobalVars.ScoreModifier == 3 && Coin3 == 0) {
			StopAt3 = true;
			CoinCount++;
		}
		if (GlobalVars.UseSwipe && Coin4 == 0) {
			StopAt4 = true;
			CoinCount++;
		}
		if (GlobalVars.UseTilt && Coin5 == 0) {
			StopAt5 = true;
			CoinCount++;
		}
		if (GlobalVars.BonusesRemaining == 0 && Coin6 == 0) {
			StopAt6 = true;
			CoinCount++;
		}
		if (!GlobalVars.Drowned && Coin7 == 0) {
			StopAt7 = true;
			CoinCount++;
		}
		// The total is saved before any award plays, while each coin's own flag is written only as
		// its award plays.
		PlayerPrefs.SetInt (SavedCoinTotal, CoinCount);
		// The choice between the two display coroutines is made once, here, from whether the local
		// user is authenticated.
		if(Social.localUser.authenticated){
			StartCoroutine_Auto (ShowGCCoins ());
		}
		else{
			StartCoroutine_Auto (ShowLocalCoins ());
		}
	}

	/// <summary>
	/// Walks rows 1 to 7 in order and yields on each step. An earned row is awarded; any other row
	/// waits 0.4 seconds. Either way the list moves up one row, so after seven steps it rests on
	/// row 8, matching CurrentCoin = 7. Only then are swipes enabled and the Next sign raised.
	/// </summary>
	public virtual IEnumerator ShowLocalCoins (){
		MonoBehaviour.print ("Showing Local Coins");
		if (StopAt1) {
			yield return StartCoroutine (SetLocalAchievement (C1, CoinGraphic1));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		if (StopAt2) {
			yield return StartCoroutine (SetLocalAchievement (C2, CoinGraphic2));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		if (StopAt3) {
			yield return StartCoroutine (SetLocalAchievement (C3, CoinGraphic3));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		if (StopAt4) {
			yield return StartCoroutine (SetLocalAchievement (C4, CoinGraphic4));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		if (StopAt5) {
			yield return StartCoroutine (SetLocalAchievement (C5, CoinGraphic5));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		if (StopAt6) {
			yield return StartCoroutine (SetLocalAchievement (C6, CoinGraphic6));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		if (StopAt7) {
			yield return StartCoroutine (SetLocalAchievement (C7, CoinGraphic7));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		CoinsReady = true;
		StartCoroutine_Auto (SlideUpNextSign ());
	}

	/// <summary>
	/// Same walk as ShowLocalCoins, but it awards through SetGCAchievement, so coins 3, 6 and 7 are
	/// also reported to Social.
	/// </summary>
	public virtual IEnumerator ShowGCCoins (){
		MonoBehaviour.print ("Showing Game Center Coins");
		if (StopAt1) {
			yield return StartCoroutine (SetGCAchievement (C1, CoinGraphic1));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		if (StopAt2) {
			yield return StartCoroutine (SetGCAchievement (C2, CoinGraphic2));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		if (StopAt3) {
			yield return StartCoroutine (SetGCAchievement (C3, CoinGraphic3));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		if (StopAt4) {
			yield return StartCoroutine (SetGCAchievement (C4, CoinGraphic4));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		if (StopAt5) {			
			yield return StartCoroutine (SetGCAchievement (C5, CoinGraphic5));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		if (StopAt6) {
			yield return StartCoroutine (SetGCAchievement (C6, CoinGraphic6));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		if (StopAt7) {
			yield return StartCoroutine (SetGCAchievement (C7, CoinGraphic7));
		} else {
			yield return new WaitForSeconds (0.4f);
			yield return StartCoroutine (CoinsSlideUp ());
		}
		CoinsReady = true;
		StartCoroutine_Auto (SlideUpNextSign ());
	}

	/// <summary>
	/// Drops the loading sign 0.05 per frame for 20 frames, 1.0 viewport units in all, then waits
	/// 0.5 seconds and loads GameStart. OnGUI has already reset CurrentLevel to 0.
	/// </summary>
	public virtual IEnumerator LoadHome (){
		audio.PlayOneShot (Ding);
		int S = 0;
		while (S <= 19) {
			Vector3 position = LoadingSign.transform.position;
			position.y -= 0.05f;
			LoadingSign.transform.position = position;
			// Yielding a plain object resumes the coroutine on the next frame.
			yield return typeof(WaitForEndOfFrame);
			S++;
		}
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("GameStart");
	}
	

	/// <summary>
	/// Plays the same loading sign animation as LoadHome, then picks the next scene.
	/// </summary>
	public virtual IEnumerator LoadNext (){
		audio.PlayOneShot (Ding);
		int s = 0;
		while (s <= 19) {
			Vector3 position = LoadingSign.transform.position;
			position.y -= 0.05f;
			LoadingSign.transform.position = position;
			yield return typeof(WaitForEndOfFrame);
			s++;
		}
		yield return new WaitForSeconds (0.5f);
		// GameComplete loads when the island just played is 10, 20 or 30, the other two of those
		// islands have a nonzero saved score, and CompletedEveryIsland is not yet 1. For example,
		// finishing island 20 after islands 10 and 30 have scores qualifies. In every other case
		// the map loads.
		if ((GlobalVars.CurrentLevel == 10 && GroupTwoComplete > 0 && GroupThreeComplete > 0 && GameCompleted != 1) || (GlobalVars.CurrentLevel == 20 && GroupOneComplete > 0 && GroupThreeComplete > 0 && GameCompleted != 1) || (GlobalVars.CurrentLevel == 30 && GroupOneComplete > 0 && GroupTwoComplete > 0 && GameCompleted != 1)) {
			PlayerPrefs.SetInt ("CompletedEveryIsland", 1);
			Application.LoadLevel ("GameComplete");
		} else {
			Application.LoadLevel ("MapScene");
		}
	}

	/// <summary>
	/// Moves the paper right 0.1 per frame from the -0.5 set in Start until x is no longer below
	/// -0.1. That takes about four frames; the exact count depends on float rounding.
	/// </summary>
	public virtual IEnumerator SlideInPaper (){
		audio.PlayOneShot (PaperRustle);
		while (Paper.transform.position.x < -0.1f) {
			Vector3 position = Paper.transform.position;
			position.x += 0.1f;
			Paper.transform.position = position;
			yield return typeof(WaitForEndOfFrame);
		}
	}

	/// <summary>
	/// Raises the Next sign 0.1 per frame until y reaches 0, about ten frames from -1, then shows
	/// the Home button at y = 1 in a single jump. Nothing in this class lowers Home again.
	/// </summary>
	public virtual IEnumerator SlideUpNextSign (){
		while (NextSign.transform.position.y < 0) {
			Vector3 position = NextSign.transform.position;
			position.y += 0.1f;
			NextSign.transform.position = position;
			yield return typeof(WaitForEndOfFrame);
		}
		Vector3 position1 = HomeButton.transform.position;
		position1.y = 1;
		HomeButton.transform.position = position1;
	}

	/// <summary>
	/// Lowers the Next sign 0.1 per frame until y is at most -1; Update calls this when the view
	/// leaves row 8.
	/// </summary>
	public virtual IEnumerator SlideDownNextSign (){
		while (NextSign.transform.position.y > -1) {
			Vector3 position = NextSign.transform.position;
			position.y -= 0.1f;
			NextSign.transform.position = position;
			yield return typeof(WaitForEndOfFrame);
		}
	}

	/// <summary>
	/// Runs to completion inside Start rather than as a coroutine, so the rows appear already in
	/// place instead of animating. It moves every row element up 9 pixels at a time until coin 1's
	/// inset y passes Screen.height / 2 - 91. With a 640 pixel screen and coin 1 starting at y = 0,
	/// that takes 26 steps and ends at 234. If coin 1 already starts above that height, nothing
	/// moves.
	/// </summary>
	public virtual void  IntroduceCoins (){
		float Theight = Screen.height / 2 - 91;
		float DistanceToMove = 9f;
		while (CoinGraphic1.guiTexture.pixelInset.y <= Theight) {
			SlideInset (CoinsTop, DistanceToMove);
			SlideInset (CoinsBottom, DistanceToMove);
			SlideInset (CoinGraphic1, DistanceToMove);
			SlideInset (CoinGraphic2, DistanceToMove);
			SlideInset (CoinGraphic3, DistanceToMove);
			SlideInset (CoinGraphic4, DistanceToMove);
			SlideInset (CoinGraphic5, DistanceToMove);
			SlideInset (CoinGraphic6, DistanceToMove);
			SlideInset (CoinGraphic7, DistanceToMove);
			SlideInset (CoinGraphic8, DistanceToMove);
			SlideInset (CoinGCIcon3, DistanceToMove);
			SlideInset (CoinGCIcon6, DistanceToMove);
			SlideInset (CoinGCIcon7, DistanceToMove);
			SlideInset (CoinIcon1, DistanceToMove);
			SlideInset (CoinIcon2, DistanceToMove);
			SlideInset (CoinIcon3, DistanceToMove);
			SlideInset (CoinIcon4, DistanceToMove);
			SlideInset (CoinIcon5, DistanceToMove);
			SlideInset (CoinIcon6, DistanceToMove);
			SlideInset (CoinIcon7, DistanceToMove);
			SlideOffset (CoinTitle1, DistanceToMove);
			SlideOffset (CoinTitle2, DistanceToMove);
			SlideOffset (CoinTitle3, DistanceToMove);
			SlideOffset (CoinTitle4, DistanceToMove);
			SlideOffset (CoinTitle5, DistanceToMove);
			SlideOffset (CoinTitle6, DistanceToMove);
			SlideOffset (CoinTitle7, DistanceToMove);
			SlideOffset (CoinTitle8, DistanceToMove);
			SlideOffset (CoinText1, DistanceToMove);
			SlideOffset (CoinText2, DistanceToMove);
			SlideOffset (CoinText3, DistanceToMove);
			SlideOffset (CoinText4, DistanceToMove);
			SlideOffset (CoinText5, DistanceToMove);
			SlideOffset (CoinText6, DistanceToMove);
			SlideOffset (CoinText7, DistanceToMove);
			SlideOffset (CoinText8, DistanceToMove);
		}
	}

	/// <summary>
	/// Moves every row element up 256 / 8 = 32 pixels per frame for five frames, 160 pixels in all,
	/// which is one step in the list. While it runs, CoinsMoving blocks new swipes.
	/// </summary>
	public virtual IEnumerator CoinsSlideUp (){
		CoinsMoving = true;
		int DistanceToMove = 256;
		DistanceToMove /= 8;
		audio.PlayOneShot (Click);
		// Because i is a field, this count is shared with CoinsSlideDown; after the tally,
		// Update's CoinsMoving check keeps the two from running at once.
		i = 0;
		while (i <= 4) {
			SlideInset (CoinsTop, DistanceToMove);
			SlideInset (CoinsBottom, DistanceToMove);
			SlideInset (CoinGraphic1, DistanceToMove);
			SlideInset (CoinGraphic2, DistanceToMove);
			SlideInset (CoinGraphic3, DistanceToMove);
			SlideInset (CoinGraphic4, DistanceToMove);
			SlideInset (CoinGraphic5, DistanceToMove);
			SlideInset (CoinGraphic6, DistanceToMove);
			SlideInset (CoinGraphic7, DistanceToMove);
			SlideInset (CoinGraphic8, DistanceToMove);
			SlideInset (CoinIcon1, DistanceToMove);
			SlideInset (CoinIcon2, DistanceToMove);
			SlideInset (CoinIcon3, DistanceToMove);
			SlideInset (CoinIcon4, DistanceToMove);
			SlideInset (CoinIcon5, DistanceToMove);
			SlideInset (CoinIcon6, DistanceToMove);
			SlideInset (CoinIcon7, DistanceToMove);
			SlideInset (CoinGCIcon3, DistanceToMove);
			SlideInset (CoinGCIcon6, DistanceToMove);
			SlideInset (CoinGCIcon7, DistanceToMove);
			SlideOffset (CoinTitle1, DistanceToMove);
			SlideOffset (CoinTitle2, DistanceToMove);
			SlideOffset (CoinTitle3, DistanceToMove);
			SlideOffset (CoinTitle4, DistanceToMove);
			SlideOffset (CoinTitle5, DistanceToMove);
			SlideOffset (CoinTitle6, DistanceToMove);
			SlideOffset (CoinTitle7, DistanceToMove);
			SlideOffset (CoinTitle8, DistanceToMove);
			SlideOffset (CoinText1, DistanceToMove);
			SlideOffset (CoinText2, DistanceToMove);
			SlideOffset (CoinText3, DistanceToMove);
			SlideOffset (CoinText4, DistanceToMove);
			SlideOffset (CoinText5, DistanceToMove);
			SlideOffset (CoinText6, DistanceToMove);
			SlideOffset (CoinText7, DistanceToMove);
			SlideOffset (CoinText8, DistanceToMove);
			yield return typeof(WaitForEndOfFrame);
			i++;
		}
		ButtonClicked = false;
		CoinsMoving = false;
	}

	/// <summary>
	/// Mirrors CoinsSlideUp: the same elements move the same 160 pixels over five frames, but
	/// downward.
	/// </summary>
	public virtual IEnumerator CoinsSlideDown (){
		CoinsMoving = true;
		int DistanceToMove = 256;
		DistanceToMove /= 8;
		audio.PlayOneShot (Click);
		i = 0;
		while (i <= 4) {
			SlideInset (CoinsTop, -DistanceToMove);
			SlideInset (CoinsBottom, -DistanceToMove);
			SlideInset (CoinGraphic1, -DistanceToMove);
			SlideInset (CoinGraphic2, -DistanceToMove);
			SlideInset (CoinGraphic3, -DistanceToMove);
			SlideInset (CoinGraphic4, -DistanceToMove);
			SlideInset (CoinGraphic5, -DistanceToMove);
			SlideInset (CoinGraphic6, -DistanceToMove);
			SlideInset (CoinGraphic7, -DistanceToMove);
			SlideInset (CoinGraphic8, -DistanceToMove);
			SlideInset (CoinIcon1, -DistanceToMove);
			SlideInset (CoinIcon2, -DistanceToMove);
			SlideInset (CoinIcon3, -DistanceToMove);
			SlideInset (CoinIcon4, -DistanceToMove);
			SlideInset (CoinIcon5, -DistanceToMove);
			SlideInset (CoinIcon6, -DistanceToMove);
			SlideInset (CoinIcon7, -DistanceToMove);
			SlideInset (CoinGCIcon3, -DistanceToMove);
			SlideInset (CoinGCIcon6, -DistanceToMove);
			SlideInset (CoinGCIcon7, -DistanceToMove);
			SlideOffset (CoinTitle1, -DistanceToMove);
			SlideOffset (CoinTitle2, -DistanceToMove);
			SlideOffset (CoinTitle3, -DistanceToMove);
			SlideOffset (CoinTitle4, -DistanceToMove);
			SlideOffset (CoinTitle5, -DistanceToMove);
			SlideOffset (CoinTitle6, -DistanceToMove);
			SlideOffset (CoinTitle7, -DistanceToMove);
			SlideOffset (CoinTitle8, -DistanceToMove);
			SlideOffset (CoinText1, -DistanceToMove);
			SlideOffset (CoinText2, -DistanceToMove);
			SlideOffset (CoinText3, -DistanceToMove);
			SlideOffset (CoinText4, -DistanceToMove);
			SlideOffset (CoinText5, -DistanceToMove);
			SlideOffset (CoinText6, -DistanceToMove);
			SlideOffset (CoinText7, -DistanceToMove);
			SlideOffset (CoinText8, -DistanceToMove);
			yield return typeof(WaitForEndOfFrame);
			i++;
		}
		ButtonClicked = false;
		CoinsMoving = false;
	}

	/// <summary>
	/// Rect is a struct, so the inset is copied, changed, and assigned back. A positive distance
	/// moves the texture up in screen pixels.
	/// </summary>
	private static void  SlideInset (Transform target, float distance){
		Rect inset = target.guiTexture.pixelInset;
		inset.y = target.guiTexture.pixelInset.y + distance;
		target.guiTexture.pixelInset = inset;
	}

	/// <summary>
	/// Uses the same copy-and-assign pattern for a text's pixel offset, which is a Vector2.
	/// </summary>
	private static void  SlideOffset (GUIText target, float distance){
		Vector2 offset = target.guiText.pixelOffset;
		offset.y = target.guiText.pixelOffset.y + distance;
		target.guiText.pixelOffset = offset;
	}

	/// <summary>
	/// Maps levels 1 to 30 onto the name fields Name1_0 to Name3_9 (group, then position within the
	/// group) and onto LevelNumbers at the same index. Level 14 gives Name2_3 and LevelNumbers[14].
	/// Any other level leaves both texts as the scene set them.
	/// </summary>
	public virtual void  SetIslandName (){
		if (GlobalVars.CurrentLevel == 1) {
			IslandName.text = GlobalVars.Name1_0;
			IslandNumber.text = GlobalVars.LevelNumbers [1];
		}
		if (GlobalVars.CurrentLevel == 2) {
			IslandName.text = GlobalVars.Name1_1;
			IslandNumber.text = GlobalVars.LevelNumbers [2];
		}
		if (GlobalVars.CurrentLevel == 3) {
			IslandName.text = GlobalVars.Name1_2;
			IslandNumber.text = GlobalVars.LevelNumbers [3];
		}
		if (GlobalVars.CurrentLevel == 4) {
			IslandName.text = GlobalVars.Name1_3;
			IslandNumber.text = GlobalVars.LevelNumbers [4];
		}
		if (GlobalVars.CurrentLevel == 5) {
			IslandName.text = GlobalVars.Name1_4;
			IslandNumber.text = GlobalVars.LevelNumbers [5];
		}
		if (GlobalVars.CurrentLevel == 6) {
			IslandName.text = GlobalVars.Name1_5;
			IslandNumber.text = GlobalVars.LevelNumbers [6];
		}
		if (GlobalVars.CurrentLevel == 7) {
			IslandName.text = GlobalVars.Name1_6;
			IslandNumber.text = GlobalVars.LevelNumbers [7];
		}
		if (GlobalVars.CurrentLevel == 8) {
			IslandName.text = GlobalVars.Name1_7;
			IslandNumber.text = GlobalVars.LevelNumbers [8];
		}
		if (GlobalVars.CurrentLevel == 9) {
			IslandName.text = GlobalVars.Name1_8;
			IslandNumber.text = GlobalVars.LevelNumbers [9];
		}
		if (GlobalVars.CurrentLevel == 10) {
			IslandName.text = GlobalVars.Name1_9;
			IslandNumber.text = GlobalVars.LevelNumbers [10];
		}
		if (GlobalVars.CurrentLevel == 11) {
			IslandName.text = GlobalVars.Name2_0;
			IslandNumber.text = GlobalVars.LevelNumbers [11];
		}
		if (GlobalVars.CurrentLevel == 12) {
			IslandName.text = GlobalVars.Name2_1;
			IslandNumber.text = GlobalVars.LevelNumbers [12];
		}
		if (GlobalVars.CurrentLevel == 13) {
			IslandName.text = GlobalVars.Name2_2;
			IslandNumber.text = GlobalVars.LevelNumbers [13];
		}
		if (GlobalVars.CurrentLevel == 14) {
			IslandName.text = GlobalVars.Name2_3;
			IslandNumber.text = GlobalVars.LevelNumbers [14];
		}
		if (GlobalVars.CurrentLevel == 15) {
			IslandName.text = GlobalVars.Name2_4;
			IslandNumber.text = GlobalVars.LevelNumbers [15];
		}
		if (GlobalVars.CurrentLevel == 16) {
			IslandName.text = GlobalVars.Name2_5;
			IslandNumber.text = GlobalVars.LevelNumbers [16];
		}
		if (GlobalVars.CurrentLevel == 17) {
			IslandName.text = GlobalVars.Name2_6;
			IslandNumber.text = GlobalVars.LevelNumbers [17];
		}
		if (GlobalVars.CurrentLevel == 18) {
			IslandName.text = GlobalVars.Name2_7;
			IslandNumber.text = GlobalVars.LevelNumbers [18];
		}
		if (GlobalVars.CurrentLevel == 19) {
			IslandName.text = GlobalVars.Name2_8;
			IslandNumber.text = GlobalVars.LevelNumbers [19];
		}
		if (GlobalVars.CurrentLevel == 20) {
			IslandName.text = GlobalVars.Name2_9;
			IslandNumber.text = GlobalVars.LevelNumbers [20];
		}
		if (GlobalVars.CurrentLevel == 21) {
			IslandName.text = GlobalVars.Name3_0;
			IslandNumber.text = GlobalVars.LevelNumbers [21];
		}
		if (GlobalVars.CurrentLevel == 22) {
			IslandName.text = GlobalVars.Name3_1;
			IslandNumber.text = GlobalVars.LevelNumbers [22];
		}
		if (GlobalVars.CurrentLevel == 23) {
			IslandName.text = GlobalVars.Name3_2;
			IslandNumber.text = GlobalVars.LevelNumbers [23];
		}
		if (GlobalVars.CurrentLevel == 24) {
			IslandName.text = GlobalVars.Name3_3;
			IslandNumber.text = GlobalVars.LevelNumbers [24];
		}
		if (GlobalVars.CurrentLevel == 25) {
			IslandName.text = GlobalVars.Name3_4;
			IslandNumber.text = GlobalVars.LevelNumbers [25];
		}
		if (GlobalVars.CurrentLevel == 26) {
			IslandName.text = GlobalVars.Name3_5;
			IslandNumber.text = GlobalVars.LevelNumbers [26];
		}
		if (GlobalVars.CurrentLevel == 27) {
			IslandName.text = GlobalVars.Name3_6;
			IslandNumber.text = GlobalVars.LevelNumbers [27];
		}
		if (GlobalVars.CurrentLevel == 28) {
			IslandName.text = GlobalVars.Name3_7;
			IslandNumber.text = GlobalVars.LevelNumbers [28];
		}
		if (GlobalVars.CurrentLevel == 29) {
			IslandName.text = GlobalVars.Name3_8;
			IslandNumber.text = GlobalVars.LevelNumbers [29];
		}
		if (GlobalVars.CurrentLevel == 30) {
			IslandName.text = GlobalVars.Name3_9;
			IslandNumber.text = GlobalVars.LevelNumbers [30];
		}
	}

	/// <summary>
	/// After one second, plays the award sound and shows the score highlight for half a second.
	/// SetScore starts it only on a new best.
	/// </summary>
	public virtual IEnumerator PulseScoreBG (){
		yield return new WaitForSeconds (1);
		audio.PlayOneShot (AwardSound);
		ScoreBG.gameObject.active = true;
		yield return new WaitForSeconds (0.5f);
		ScoreBG.gameObject.active = false;
	}

	/// <summary>
	/// Same timing as PulseScoreBG, for the time highlight; SetTime starts it only on a new best.
	/// </summary>
	public virtual IEnumerator PulseTimeBG (){
		yield return new WaitForSeconds (1);
		audio.PlayOneShot (AwardSound);
		TimeBG.gameObject.active = true;
		yield return new WaitForSeconds (0.5f);
		TimeBG.gameObject.active = false;
	}

	/// <summary>
	/// A run is a new best when its time is below the saved one or nothing is saved yet (0); a tie
	/// keeps the old record. The new best is saved in whole seconds before formatting.
	/// </summary>
	public virtual void  SetTime (){
		if (GlobalVars.CurrentTime < SavedBestTime || SavedBestTime == 0) {
			PlayerPrefs.SetInt (SavedTime, GlobalVars.CurrentTime);
			// A time of 420 seconds or more matches no branch, so Minutes keeps its previous value
			// and the whole count is shown as seconds.
			if (GlobalVars.CurrentTime < 60) {
				Minutes = 0;
			} else if (GlobalVars.CurrentTime >= 60 && GlobalVars.CurrentTime < 120) {
				Minutes = 1;
				// Formatting subtracts the minutes from GlobalVars.CurrentTime itself, so after
				// this call it holds only the seconds part. For 135 seconds this gives Minutes 2,
				// CurrentTime 15, and the text 2:15.
				GlobalVars.CurrentTime -= 60;
			} else if (GlobalVars.CurrentTime >= 120 && GlobalVars.CurrentTime < 180) {
				Minutes = 2;
				GlobalVars.CurrentTime -= 120;
			} else if (GlobalVars.CurrentTime >= 180 && GlobalVars.CurrentTime < 240) {
				Minutes = 3;
				GlobalVars.CurrentTime -= 180;
			} else if (GlobalVars.CurrentTime >= 240 && GlobalVars.CurrentTime < 300) {
				Minutes = 4;
				GlobalVars.CurrentTime -= 240;
			} else if (GlobalVars.CurrentTime >= 300 && GlobalVars.CurrentTime < 360) {
				Minutes = 5;
				GlobalVars.CurrentTime -= 300;
			} else if (GlobalVars.CurrentTime >= 360 && GlobalVars.CurrentTime < 420) {
				Minutes = 6;
				GlobalVars.CurrentTime -= 360;
			}
			Seconds = GlobalVars.CurrentTime;
			// Pads single digits, so 5 seconds shows as 05.
			if (Seconds < 10 || Seconds == 0) {
				display = "0" + Seconds;
			} else {
				display = Seconds.ToString ();
			}
			BestTime.text = Minutes + ":" + display;
			StartCoroutine_Auto (PulseTimeBG ());
		} else {
			// Shows the saved record instead, split the same way; 65 seconds gives 1:05. Only this
			// field copy of the record is reduced, not the stored pref.
			if(SavedBestTime < 60)
				Minutes = 0;
			else if(SavedBestTime >= 60 && SavedBestTime < 120) {
				Minutes = 1;
				SavedBestTime = SavedBestTime - 60;
			}
			else if(SavedBestTime >= 120 && SavedBestTime < 180) {
				Minutes = 2;
				SavedBestTime = SavedBestTime - 120;
			}
			else if(SavedBestTime >= 180 && SavedBestTime < 240) {
				Minutes = 3;
				SavedBestTime = SavedBestTime - 180;
			}
			else if(SavedBestTime >= 240 && SavedBestTime < 300) {
				Minutes = 4;
				SavedBestTime = SavedBestTime - 240;
			}
			else if(SavedBestTime >= 300 && SavedBestTime < 360) {
				Minutes = 5;
				SavedBestTime = SavedBestTime - 300;
			}
			else if(SavedBestTime >= 360 && SavedBestTime < 420) {
				Minutes = 6;
				SavedBestTime = SavedBestTime - 360;
			}
					
			// This local hides the Seconds field, which keeps its earlier value on this path.
			var Seconds = (int)SavedBestTime;
			
			if(Seconds < 10 || Seconds == 0){
				display = "0" + Seconds;
			}
			else{
				display = Seconds.ToString();
			}
			BestTime.text = Minutes + ":" + display;
		}
	}

	/// <summary>
	/// A score strictly above the saved best is shown, flashed, saved under this island's key, and
	/// submitted when the user is signed in; otherwise the saved best is shown. Either way
	/// TallyCoins runs after 1.5 seconds, so the coin tally always follows the score display.
	/// </summary>
	public virtual IEnumerator SetScore (){

		if(GlobalVars.CurrentScore > SavedBestScore){
			if(Social.localUser.authenticated){
				Action<bool> SubmitScoreResults = delegate(bool result) {				
					if (result) {
						Debug.Log("Successfully reported Score");
					} else {
						Debug.Log("Failed to report Score");
					}
				};
				// Submits GlobalVars.PlayerScore to the leaderboard with id TopPlayers; the
				// callback only logs the result.
				Social.ReportScore((long)GlobalVars.PlayerScore, "TopPlayers", SubmitScoreResults);
			}
			
			BestScore.text = GlobalVars.CurrentScore.ToString ();
			StartCoroutine_Auto (PulseScoreBG ());
			PlayerPrefs.SetInt (SavedScore, GlobalVars.CurrentScore);
			yield return new WaitForSeconds (1.5f);
			TallyCoins ();
		}		
		else{
			BestScore.text = SavedBestScore.ToString ();
			yield return new WaitForSeconds (1.5f);
			TallyCoins ();
		}
	}

	/// <summary>
	/// Reads every saved value for this island plus the four keys shared across islands.
	/// PlayerPrefs.GetInt returns 0 for a key never set, so a first visit sees no coins, a score of
	/// 0 and a time of 0. Each coin stored as 1, including coin 8, shows the won texture before any
	/// tally.
	/// </summary>
	public virtual void  LoadSaveGame (){
		// Reads the best score of the last island in each group of ten; LoadNext treats a nonzero
		// value as that group being finished.
		GroupOneComplete = PlayerPrefs.GetInt ("Island10Score");
		GroupTwoComplete = PlayerPrefs.GetInt ("Island20Score");
		GroupThreeComplete = PlayerPrefs.GetInt ("Island30Score");
		GameCompleted = PlayerPrefs.GetInt ("CompletedEveryIsland");
		Coin1 = PlayerPrefs.GetInt (C1);
		Coin2 = PlayerPrefs.GetInt (C2);
		Coin3 = PlayerPrefs.GetInt (C3);
		Coin4 = PlayerPrefs.GetInt (C4);
		Coin5 = PlayerPrefs.GetInt (C5);
		Coin6 = PlayerPrefs.GetInt (C6);
		Coin7 = PlayerPrefs.GetInt (C7);
		Coin8 = PlayerPrefs.GetInt (C8);
		CoinCount = PlayerPrefs.GetInt (SavedCoinTotal);
		SavedBestScore = PlayerPrefs.GetInt (SavedScore);
		SavedBestTime = PlayerPrefs.GetInt (SavedTime);
		if (Coin1 == 1) {
			CoinGraphic1.guiTexture.texture = CoinWon;
		}
		if (Coin2 == 1) {
			CoinGraphic2.guiTexture.texture = CoinWon;
		}
		if (Coin3 == 1) {
			CoinGraphic3.guiTexture.texture = CoinWon;
		}
		if (Coin4 == 1) {
			CoinGraphic4.guiTexture.texture = CoinWon;
		}
		if (Coin5 == 1) {
			CoinGraphic5.guiTexture.texture = CoinWon;
		}
		if (Coin6 == 1) {
			CoinGraphic6.guiTexture.texture = CoinWon;
		}
		if (Coin7 == 1) {
			CoinGraphic7.guiTexture.texture = CoinWon;
		}
		if (Coin8 == 1) {
			CoinGraphic8.guiTexture.texture = CoinWon;
		}
	}

	/// <summary>
	/// Clicked is the element under the pointer, or empty over empty space. ButtonClicked lets
	/// only one of Home or Next start a scene load.
	/// </summary>
	public virtual void  OnGUI (){
		// The names compared below are the GameObject names of the element hit, so renaming
		// HomeButton or ArrowNext in the scene stops these presses from working.
		if (test.HitTest (Input.mousePosition) != null) {
			Clicked = (test.HitTest (Input.mousePosition)).name;
		} else {
			Clicked = string.Empty;
		}
		// OnGUI can run more than once per frame, but ButtonClicked lets the first press win, and
		// it blocks Next after Home and the other way round.
		if (Input.GetMouseButtonDown(0) && Clicked == "HomeButton" && !ButtonClicked) {
			ButtonClicked = true;
			// The level is reset before LoadHome runs; the keys built from it in this component
			// were made at creation and are unaffected.
			GlobalVars.CurrentLevel = 0;
			HomeButton.guiTexture.texture = HomeButtonPressed;
			StartCoroutine_Auto (LoadHome ());
		}
		if (Input.GetMouseButtonDown(0) && Clicked == "ArrowNext" && !ButtonClicked) {
			ButtonClicked = true;
			NextSign.guiTexture.texture = NextSignPressed;
			StartCoroutine_Auto (LoadNext ());
		}
	}

	public virtual void  Update (){
		// Swiping is ignored until the tally has finished and while Home or Next is pointed at.
		if (!CoinsReady || Clicked == "ArrowNext" || Clicked == "HomeButton") {
			return;
		}
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) {
			StartPos = Input.GetTouch(0).position;
		}
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved) {
			touchDeltaPosition = Input.GetTouch(0).deltaPosition;
			// Only the first touch is tracked.
			SwipeDistance = (EndPos - StartPos).magnitude;
		}
		if (Input.touchCount > 0 && (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Ended)) {
			EndPos = Input.GetTouch(0).position;
			// A downward swipe shows the previous row, down to index 0, and judges only direction,
			// not length. Each Moved frame can step again once the previous slide ends, so a long
			// drag can move several rows. Leaving row 8 (index 7 to 6) lowers the Next sign.
			if (EndPos.y < StartPos.y && CurrentCoin > 0 && !CoinsMoving) {
				CurrentCoin--;
				if (CurrentCoin == 6) {
					StartCoroutine_Auto (SlideDownNextSign ());
				}
				StartCoroutine_Auto (CoinsSlideDown ());
			}
			// An upward swipe shows the next row, up to index 7; on reaching it, the Next sign is
			// raised again and Home is set visible.
			if (EndPos.y > StartPos.y && CurrentCoin < 7 && !CoinsMoving) {
				CurrentCoin++;
				StartCoroutine_Auto (CoinsSlideUp ());
				if (CurrentCoin == 7) {
					StartCoroutine_Auto (SlideUpNextSign ());
				}
			}
		}
	}

	/// <summary>
	/// Empty, and not called from this class.
	/// </summary>
	public virtual void  Main (){}
}
