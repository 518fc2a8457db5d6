/*
 * Applies one diamond pickup: ding sound, time-bonus drop, HUD counter and icon animation, one
 * fewer diamond remaining, and 10 added to the tick time, the level start time and the level's
 * remaining time.
 */
using UnityEngine;
[System.Serializable]
public class DiamondDing : MonoBehaviour {
	public DiamondDing () {
	}

	public GUITimeBonus TimeBonusDiamond;
	public GUIDiamondIcon HudDiamondIcon;
	public GUIHUDDiamondsRemaining HudDisplayNumber;
	public AudioClip DingSound;
	public AudioClip ScorePlusOne;

	public void  PlayDing (){
		TimeBonusDiamond.StartCoroutine(TimeBonusDiamond.Drop());
		audio.PlayOneShot(DingSound);
		HudDisplayNumber.AddOne();
		GlobalVars.DiamondsRemainingThisLevel[GlobalVars.CurrentLevel] -= 1;
		GlobalVars.TickTime += 10;
		GlobalVars.StartTimeThisLevel += 10;
		GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] += 10;
		// Reaching zero remaining diamonds marks the level as won.
		if(GlobalVars.DiamondsRemainingThisLevel[GlobalVars.CurrentLevel] == 0)
			GlobalVars.LevelSuccess = true;
		
		HudDiamondIcon.StartCoroutine(HudDiamondIcon.Animate());
	}
	public void Main() {
	}
}
