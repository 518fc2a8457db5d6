/*
 * Runs the end-of-level panel: Start parks its signs at y = -1 and deactivates it,
 * ShowLevelComplete wakes it once the level succeeds, and Slide then TallyScores raise the signs
 * one after another while counting diamonds, bonuses and seconds into the score. Slide also pauses
 * play, hides the pause button and records island unlock state in PlayerPrefs. TallyScores saves
 * the new score, and Update waits for a click on the next arrow before Load leaves for the Coins
 * scene. Update hit-tests through a GUILayer that only Main assigns, so Main must run before
 * Update.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class GUILevelComplete : MonoBehaviour {
	public Transform JoyStick;	
	public Texture2D IslandGroup2Bonus;
	public Texture2D IslandGroup3Bonus;
	public GUIBallIcon HudBallIcon;
	public Transform LevelCompleteSign;
	public Transform LeavesLeft;
	public Transform LeavesRight;
	public Transform TotalSign;
		
	public Transform DiamondsSign;
	public Transform DiamondIcon;
		
	public Transform BonusesSign;
	public Transform BonusesIcon;
		
	public Transform TimeSign;
	public Transform TimeIcon;
		
	public Transform NextSign;
	public Transform NextSignArrow;
	public Texture2D NextSignOver;
		
	public Transform PlayerBall;
	public Transform LoadingSign;
		
	public GUIText IslandName;
	public GUIText DiamondsText;
	public GUIText BonusesText;
	public GUIText TimeText;
	public GUIText EasyText;
	public GUIText TotalText;
		
	public GUIPauseButton PauseButton;
		
	public AudioClip MarimbaSuccess;
	public AudioClip Bleep;
	public AudioClip Ding;
		
	/// <summary>
	/// Key, LockValue, NextKey and NextLockValue build and hold the PlayerPrefs island status
	/// entries written in Slide.
	/// </summary>
	private string Key  ;
	private int LockValue  ;
	private string NextKey ;
	private int NextLockValue ;
	/// <summary>
	/// Loop counters; each SlideUp branch and each TallyScores loop uses its own field.
	/// </summary>
	private int i1  ;
	private int i2  ;
	private int i3  ;
	private int i3b  ;
	private int i4  ;
	private int i5  ;
	private int i6  ;
	private int i7  ;
	private int i8  ;
	private int i9  ;
	private int i10  ;
	private string n  ;
		
	/// <summary>
	/// Per-level counts copied at the start of each tally step, because the loops then change the
	/// matching GlobalVars values.
	/// </summary>
	private int DiamondsToTally  ;
	private int EmeraldsToTally  ;
	private int SecondsToTally  ;

	private bool Hidden = true;
	private int LevelReached  ;     
	/// <summary>
	/// TempScore is the saved score before tallying, and TempTime is the time used, captured before
	/// TallyScores counts the remaining time down.
	/// </summary>
	private int TempScore  ;
	private int TempTime  ;
	private GUILayer test  ;
	
	public void  Start (){
		// Each sign gets y = -1 so that SlideUp's total rise of 1.0 brings it to about y = 0.
		LoadingSign.gameObject.SetActiveRecursively(false);
		
		//set these signs BELOW the screen until cued below

			Vector3 tempVector  = LevelCompleteSign.transform.position;
			tempVector.y = -1;
			LevelCompleteSign.transform.position = tempVector;
		
			tempVector  = LeavesLeft.transform.position;
			tempVector.y = -1;
			LeavesLeft.transform.position = tempVector;
		
			tempVector  = LeavesRight.transform.position;
			tempVector.y = -1;
			LeavesRight.transform.position = tempVector;
		
			tempVector  = TotalSign.transform.position;
			tempVector.y = -1;
			TotalSign.transform.position = tempVector;
		
			tempVector  = DiamondsSign.transform.position;
			tempVector.y = -1;
			DiamondsSign.transform.position = tempVector;
		
			tempVector  = DiamondIcon.transform.position;
			tempVector.y = -1;
			DiamondIcon.transform.position = tempVector;
		
			tempVector  = BonusesSign.transform.position;
			tempVector.y = -1;
			BonusesSign.transform.position = tempVector;
		
			tempVector  = BonusesIcon.transform.position;
			tempVector.y = -1;
			BonusesIcon.transform.position = tempVector;
		
			tempVector  = TimeSign.transform.position;
			tempVector.y = -1;
			TimeSign.transform.position = tempVector;
		
			tempVector  = TimeIcon.transform.position;
			tempVector.y = -1;
			TimeIcon.transform.position = tempVector;
		
			tempVector  = NextSign.transform.position;
			tempVector.y = -1;
			NextSign.transform.position = tempVector;
		
			EasyText.text = string.Empty;
		
			Hidden = true;
				
			//change bonus texture per island group
			if(GlobalVars.CurrentLevel >= 11 && GlobalVars.CurrentLevel <= 20)	BonusesIcon.guiTexture.texture = IslandGroup2Bonus;
			if(GlobalVars.CurrentLevel >= 21 && GlobalVars.CurrentLevel <= 30)	BonusesIcon.guiTexture.texture = IslandGroup3Bonus;
		
			// The whole panel stays inactive until ShowLevelComplete turns it back on.
			gameObject.SetActiveRecursively(false);	
	}

	//show the loading sign and load the Coins scene
	public IEnumerator  Load (){
		audio.PlayOneShot(Ding);
		
		yield return new WaitForSeconds (0.2f);
			
		IslandName.text = string.Empty;

		LoadingSign.gameObject.SetActiveRecursively(true);
		
		// Moves the loading sign down 0.05 per frame and stops once its y falls below 0, then
		// loads the scene.
		while(LoadingSign.transform.position.y >= 0){	
			Vector3 tempVector  = LoadingSign.transform.position;
			tempVector.y -= 0.05f;
			LoadingSign.transform.position = tempVector;
			
			yield return new WaitForEndOfFrame();
		}
		
		Application.LoadLevel("Coins");
    }

	//causes panel to come into view when level ends
	public void ShowLevelComplete (){
		// Hidden keeps a second call from restarting Slide while the panel is already up.
		if(GlobalVars.LevelSuccess == true && Hidden == true){//and this element is NOT already slid onto the screen
			gameObject.SetActiveRecursively(true);
			Hidden = false;
			audio.PlayOneShot(MarimbaSuccess);
			StartCoroutine(Slide());
		}
	}

	//makes badge icons pulse when counting scores and bonuses at the end of the level
	public IEnumerator Pulse ( object icon  ){ 
		// The icon is matched by reference against the three badge transforms; any other object
		// does nothing. Each match flashes the icon white and shrinks it by 0.01 for 0.05 s,
		// restores grey and size, then bleeps, so a caller that yields on it waits those 0.05 s.
		if(icon == DiamondIcon){
			DiamondIcon.guiTexture.color = new Color(1,1,1,1);
			DiamondIcon.transform.localScale = DiamondIcon.transform.localScale + new Vector3(-0.01f, -0.01f, -0.01f);		
			yield return new WaitForSeconds (0.05f);
			DiamondIcon.guiTexture.color = new Color(0.5f,0.5f,0.5f,1);
			DiamondIcon.transform.localScale = DiamondIcon.transform.localScale + new Vector3(0.01f, 0.01f, 0.01f);
			audio.PlayOneShot(Bleep);
		}
			
		if(icon == BonusesIcon){
			BonusesIcon.guiTexture.color = new Color(1,1,1,1);
			BonusesIcon.transform.localScale = BonusesIcon.transform.localScale + new Vector3(-0.01f, -0.01f, -0.01f);		
			yield return new WaitForSeconds (0.05f);
			BonusesIcon.guiTexture.color = new Color(0.5f,0.5f,0.5f,1);
			BonusesIcon.transform.localScale = BonusesIcon.transform.localScale + new Vector3(0.01f, 0.01f, 0.01f);
			audio.PlayOneShot(Bleep);
		}
			
		if(icon == TimeIcon){
			TimeIcon.guiTexture.color = new Color(1,1,1,1);
			TimeIcon.transform.localScale = TimeIcon.transform.localScale + new Vector3(-0.01f, -0.01f, -0.01f);		
			yield return new WaitForSeconds (0.05f);
			TimeIcon.guiTexture.color = new Color(0.5f,0.5f,0.5f,1);
			TimeIcon.transform.localScale = TimeIcon.transform.localScale + new Vector3(0.01f, 0.01f, 0.01f);
			audio.PlayOneShot(Bleep);
		}	
	}
		
	/// <summary>
	/// Each branch raises its target 0.1 per frame over ten frames (0 to 9 inclusive), 1.0 in all.
	/// Some targets bring a partner along: LeavesLeft moves LeavesRight, and each score sign moves
	/// its icon.
	/// </summary>
	public IEnumerator SlideUp (object target  ){
		if(target == LeavesLeft){
			for(i1 = 0; i1 <= 9; i1++){
				Vector3 tempVector  = LeavesLeft.transform.position;
				tempVector.y += 0.1f;
				LeavesLeft.transform.position = tempVector;
				
				tempVector  = LeavesRight.transform.position;
				tempVector.y += 0.1f;//keep the elements in motion
				LeavesRight.transform.position = tempVector;
				
				yield return new WaitForEndOfFrame();
			}	
		}
		
		if(target == LevelCompleteSign){
			for(i3 = 0; i3 <= 9; i3++){
				Vector3 tempVector  = LevelCompleteSign.transform.position;
				tempVector.y += 0.1f;
				LevelCompleteSign.transform.position = tempVector;
				
				yield return new WaitForEndOfFrame();
			}			
		}
		
		if(target == TotalSign){
			for(i3b = 0; i3b <= 9; i3b++){
				Vector3 tempVector  = TotalSign.transform.position;
				tempVector.y += 0.1f;
				TotalSign.transform.position = tempVector;
				
				yield return new WaitForEndOfFrame();
			}					
		}	
		
		if(target == DiamondsSign){
			for(i4 = 0; i4 <= 9; i4++){
				Vector3 tempVector  = DiamondsSign.transform.position;
				tempVector.y += 0.1f;
				DiamondsSign.transform.position = tempVector;
				
				tempVector  = DiamondIcon.transform.position;
				tempVector.y += 0.1f;
				DiamondIcon.transform.position = tempVector;
				
				yield return new WaitForEndOfFrame();
			}					
		}	
		
		if(target == BonusesSign){
			for(i5 = 0; i5 <= 9; i5++){
				Vector3 tempVector  = BonusesSign.transform.position;
				tempVector.y += 0.1f;
				BonusesSign.transform.position = tempVector;
				
				tempVector  = BonusesIcon.transform.position;
				tempVector.y += 0.1f;
				BonusesIcon.transform.position = tempVector;
				
				yield return new WaitForEndOfFrame();
			}		
		}
		
		if(target == TimeSign){
			for(i6 = 0; i6 <= 9; i6++){
				Vector3 tempVector  = TimeSign.transform.position;
				tempVector.y += 0.1f;
				TimeSign.transform.position = tempVector;
				
				tempVector  = TimeIcon.transform.position;
				tempVector.y += 0.1f;
				TimeIcon.transform.position = tempVector;
				
				yield return new WaitForEndOfFrame();
			}		
		}
		
		if(target == NextSign){
			for(i7 = 0; i7 <= 9; i7++){
				Vector3 tempVector  = NextSign.transform.position;
				tempVector.y += 0.1f;
				NextSign.transform.position = tempVector;
				
				yield return new WaitForEndOfFrame();
			}						
		}
	}

	//causes elements to 'slide' in from the bottom
	public IEnumerator Slide (){
		// Hides the joystick, stops the ball's sound and takes the pause button off screen by
		// setting its textures' alpha to 0.
		if(GlobalVars.UseJoy) JoyStick.gameObject.SetActiveRecursively(false);
		
		PlayerBall.audio.Stop();
		PauseButton.StartCoroutine(PauseButton.Pause());//remove pause button
		
		//also remove pause button icons

		PauseButton.PauseText.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
		PauseButton.PauseButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
		PauseButton.PauseButtonPressed.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
		PauseButton.PauseTarget.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
		
		AudioListener.volume = 1;
		
		GlobalVars.GamePaused = true;

		HudBallIcon.StartCoroutine(HudBallIcon.Celebrate());
		
		StartCoroutine(SlideUp(LevelCompleteSign));
		
		yield return new WaitForSeconds (0.5f);

		// The score is reloaded from PlayerPrefs so TempScore is the saved total before this
		// level's tally.
		GlobalVars.PlayerScore = PlayerPrefs.GetInt("PlayerScore");
		TempScore = GlobalVars.PlayerScore;

		// Time used = start time minus time left; it must be taken here, before TallyScores counts
		// TimeRemainingThisLevel down to 0.
		TempTime = GlobalVars.StartTimeThisLevel - GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel];

		TotalText.text = "Total " + GlobalVars.PlayerScore.ToString();
		
		StartCoroutine(SlideUp(LeavesLeft));
		StartCoroutine(SlideUp(TotalSign));
		
		yield return new WaitForSeconds (0.7f);

		// Raises the stored LevelReached to CurrentLevel + 1 unless it is already higher: with
		// level 5 complete, a stored 3 becomes 6, while a stored 8 stays 8.
		int LevelReached  = PlayerPrefs.GetInt("LevelReached");
		if(LevelReached <= GlobalVars.CurrentLevel + 1)
		PlayerPrefs.SetInt("LevelReached",GlobalVars.CurrentLevel + 1);	//next island is now unlocked - update LevelReached
		
		Key = "Island" + GlobalVars.CurrentLevel.ToString() + "Status";
		// Status 2 marks this island complete.
		LockValue = 2;
		PlayerPrefs.SetInt(Key, LockValue);	//this island is complete

		NextKey = "Island" + (GlobalVars.CurrentLevel + 1).ToString() + "Status";
		NextLockValue = PlayerPrefs.GetInt(NextKey);
		// The next island becomes 1 (unlocked) unless it is already 2, so a finished island is
		// never downgraded.
		if(NextLockValue != 2){
			NextLockValue = 1;
			PlayerPrefs.SetInt(NextKey, NextLockValue);	//next island is now unlocked
		}
		
		StartCoroutine(TallyScores());
	}

	public IEnumerator TallyScores (){
		// The global count is zeroed and then increased once per pulse, so the label counts up
		// from 0. With 3 diamonds, DiamondValue 10 and ScoreModifier 2, each step adds 20, for 60
		// in all.
		DiamondsToTally = GlobalVars.DiamondsCollectedThisLevel;
		GlobalVars.DiamondsCollectedThisLevel = 0;
		
		StartCoroutine(SlideUp(DiamondsSign));
		yield return new WaitForSeconds(0.5f);
		
		for(i8 = 1; i8 <= DiamondsToTally; i8++){
			yield return StartCoroutine(Pulse(DiamondIcon));
			
			GlobalVars.PlayerScore += GlobalVars.DiamondValue * GlobalVars.ScoreModifier;
			GlobalVars.DiamondsCollectedThisLevel++;

			DiamondsText.text = "Diamonds " + GlobalVars.DiamondsCollectedThisLevel + "X" + (GlobalVars.DiamondValue * GlobalVars.ScoreModifier).ToString();
			TotalText.text = "Total " + GlobalVars.PlayerScore.ToString();
			
			yield return new WaitForSeconds(0.1f);	
		}
		
		EmeraldsToTally = GlobalVars.EmeraldsCollectedThisLevel;
		GlobalVars.EmeraldsCollectedThisLevel = 0;
		
		StartCoroutine(SlideUp(BonusesSign));	
		yield return new WaitForSeconds(1);
		
		for(i9 = 1; i9 <= EmeraldsToTally; i9++){
			yield return StartCoroutine(Pulse(BonusesIcon));
			
			GlobalVars.PlayerScore += GlobalVars.EmeraldValue * GlobalVars.ScoreModifier;
			GlobalVars.EmeraldsCollectedThisLevel++;

			BonusesText.text = "Bonuses " + GlobalVars.EmeraldsCollectedThisLevel + "X" + (GlobalVars.EmeraldValue * GlobalVars.ScoreModifier).ToString();
			TotalText.text = "Total " + GlobalVars.PlayerScore.ToString();
			
			yield return new WaitForSeconds(0.1f);	
		}
		
		// Taken before the loop, since the loop decrements this same array entry.
		SecondsToTally = GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel];
		
		StartCoroutine(SlideUp(TimeSign));
		yield return new WaitForSeconds(0.5f);
		
		// When TimeModifier is 3 no time bonus is added; otherwise each remaining second adds
		// ClockBonus * ScoreModifier and counts the clock down to 0. This loop has no 0.1 s wait,
		// so each second takes only the pulse's 0.05 s.
		if(GlobalVars.TimeModifier != 3){ //if not easy difficulty
			for(i10 = 1; i10 <= SecondsToTally; i10++){
				yield return StartCoroutine(Pulse(TimeIcon));
				
				GlobalVars.PlayerScore += GlobalVars.ClockBonus * GlobalVars.ScoreModifier;
				GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] - 1;

				TimeText.text = "Time " + GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] + "X" + (GlobalVars.ClockBonus * GlobalVars.ScoreModifier).ToString();
				TotalText.text = "Total " + GlobalVars.PlayerScore.ToString();
			}
		}else{
			TimeText.text = string.Empty;
			EasyText.text = "Easy = No Bonus";
		}
	
		// CurrentScore is this level's gain: the new total minus the total saved before the tally.
		PlayerPrefs.SetInt("PlayerScore", GlobalVars.PlayerScore);
		GlobalVars.CurrentScore = GlobalVars.PlayerScore - TempScore;
		GlobalVars.CurrentTime = TempTime;
	
		// The next sign rises only after all tallying, so the arrow cannot be reached before the
		// score is saved.
		StartCoroutine(SlideUp(NextSign));
	}

	public void  Update (){
		// Nothing reacts to the pointer until the level has succeeded.
		if(!GlobalVars.LevelSuccess) return;
			
		// n is the element under the pointer, or empty over empty space.
		if(test.HitTest(Input.mousePosition))	n = test.HitTest(Input.mousePosition).name;
		else n = string.Empty;
			
		if(Input.GetMouseButtonDown(0)){
			// TimeUpButton is set on the first click on the next arrow, so later clicks cannot
			// start Load again.
			if(n == "GUI-iOS-ArrowNext" && !GlobalVars.TimeUpButton){	
				GlobalVars.TimeUpButton = true;
				NextSignArrow.guiTexture.texture = NextSignOver;
				StartCoroutine(Load());		
			}
		}
	}	
		
	/// <summary>
	/// Fills the diamond and bonus labels from the current counts and caches the main camera's
	/// GUILayer for Update's hit tests.
	/// </summary>
	public void Main (){
		DiamondsText.text = "Diamonds " + GlobalVars.DiamondsCollectedThisLevel + "X" + (GlobalVars.DiamondValue * GlobalVars.ScoreModifier).ToString();		
		BonusesText.text = "Bonuses " + GlobalVars.EmeraldsCollectedThisLevel + "X" + (GlobalVars.EmeraldValue * GlobalVars.ScoreModifier).ToString();		
					
		test = (GUILayer) Camera.main.GetComponent(typeof(GUILayer));
	}
}
