/*
 * Holds game-wide settings and level state as static fields that any script can read. Awake marks
 * the component so it is not destroyed when a scene loads. Start runs ResetGlobal, which clears
 * the level outcome flags and the collection counts and points TimeRemainingThisLevel at the
 * TimeRemaining array. Main points both per-level arrays at their master arrays and fills the
 * level labels and the hint texts.
 */
using System;
using UnityEngine;

[Serializable]
public class GlobalVars2 : MonoBehaviour
{
	[NonSerialized]
	public static int TimeModifier = 2;

	[NonSerialized]
	public static int ScoreModifier = 2;

	[NonSerialized]
	public static bool LevelGetReady = true;

	/// <summary>
	/// This array and the next are replaced by the master arrays in Main and ResetGlobal, so the
	/// five-slot arrays created here last only until then.
	/// </summary>
	[NonSerialized]
	public static int[] DiamondsRemainingThisLevel = new int[5];

	[NonSerialized]
	public static int[] TimeRemainingThisLevel = new int[5];

	[NonSerialized]
	public static int CurrentLevel = 1;

	[NonSerialized]
	public static int PlayerStartX = 8;

	[NonSerialized]
	public static int PlayerStartY = 20;

	[NonSerialized]
	public static int PlayerStartZ = -2;

	[NonSerialized]
	public static int PlayerLives = 3;

	[NonSerialized]
	public static int DelayPerDiamond = 2;

	[NonSerialized]
	public static int DiamondValue = 200;

	[NonSerialized]
	public static int EmeraldValue = 50;

	[NonSerialized]
	public static int ClockBonus = 100;

	/// <summary>
	/// Index 0 is the START entry, and each index after it is one scene entry, including MAP and
	/// INTRO entries.
	/// </summary>
	[NonSerialized]
	public static string[] LevelNumbers = new string[50];

	[NonSerialized]
	public static string[] LevelNames = new string[50];

	[NonSerialized]
	public static int[] DiamondsRemaining = new int[50];

	[NonSerialized]
	public static int[] CameraY = new int[50];

	[NonSerialized]
	public static int[] TimeRemaining = new int[50];

	[NonSerialized]
	public static string[] HintLine = new string[10];

	[NonSerialized]
	public static bool GamePaused;

	[NonSerialized]
	public static bool TimeUp;

	[NonSerialized]
	public static bool LevelSuccess;

	[NonSerialized]
	public static bool GameOver;

	[NonSerialized]
	public static bool PlayerDeath;

	[NonSerialized]
	public static bool Tally;

	[NonSerialized]
	public static bool TimeUpButton;

	[NonSerialized]
	public static bool PlayerDead;

	[NonSerialized]
	public static int DiamondsCollectedThisLevel;

	[NonSerialized]
	public static int EmeraldsCollectedThisLevel;

	[NonSerialized]
	public static int PlayerScore;

	/// <summary>
	/// This initializer runs once when the type is first used, with the arrays declared above still
	/// unfilled. The result does not change when those arrays change later.
	/// </summary>
	[NonSerialized]
	public static int LevelGetReadyDelay = DiamondsRemaining[CurrentLevel] * 2;

	/// <summary>
	/// Like LevelGetReadyDelay, this is computed once at type initialization from the values
	/// present then.
	/// </summary>
	[NonSerialized]
	public static int LastTime = TimeRemainingThisLevel[CurrentLevel] - LevelGetReadyDelay;

	[NonSerialized]
	public static bool UseJoystick;

	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(this);
	}

	public virtual void ResetGlobal()
	{
		TimeUp = false;
		LevelGetReady = true;
		LevelSuccess = false;
		GameOver = false;
		PlayerDeath = false;
		Tally = false;
		TimeUpButton = false;
		PlayerDead = false;
		// Array assignment copies the reference, so time taken off TimeRemainingThisLevel also
		// changes TimeRemaining.
		TimeRemainingThisLevel = TimeRemaining;
		DiamondsCollectedThisLevel = 0;
		EmeraldsCollectedThisLevel = 0;
	}

	public virtual void Start()
	{
		ResetGlobal();
	}

	public virtual void Main()
	{
		// Both per-level names now refer to the master arrays themselves, not to copies.
		DiamondsRemainingThisLevel = DiamondsRemaining;
		TimeRemainingThisLevel = TimeRemaining;
		// Replaces the 50-slot array. The new length comes from this list.
		LevelNumbers = new string[]
		{
			"START",
			"1-1",
			"1-2",
			"1-3",
			"1-2",
			"MAP",
			"1-3",
			"MAP",
			"1-4",
			"MAP",
			"1-5",
			"MAP",
			"1-6",
			"MAP",
			"1-7",
			"MAP",
			"1-8",
			"MAP",
			"1-9",
			"INTRO2",
			"2-1",
			"MAP",
			"2-2",
			"MAP",
			"2-3",
			"MAP",
			"2-4",
			"MAP",
			"2-5",
			"MAP",
			"2-6",
			"MAP",
			"2-7",
			"MAP",
			"2-8",
			"MAP",
			"2-9",
			"INTRO3",
			"3-1",
			"MAP",
			"3-2",
			"MAP",
			"3-3",
			"MAP",
			"3-4",
			"MAP",
			"3-5",
			"MAP",
			"3-6",
			"MAP",
			"3-7",
			"MAP",
			"3-8",
			"MAP",
			"3-9"
		};
		// The hint array gets as many entries as are listed here, not the 10 it started with.
		HintLine = new string[]
		{
			"Did You Know? If you're stuck\n you can change difficulty\n every time you play.",
			"Did You Know?\n Tilt controls are not\n recommended for beginners",
			"Did You Know? You can\n swap control methods\n every time you play.",
			"Did You Know?\n Moveable objects reappear\n if they fall in the ocean.",
			"Did You Know?\n Springboards can help\n you reach higher places.",
			"Did You Know?\n Sometimes slow and steady\n wins the race.",
			"Did You Know?\n Sometimes you just need\n to roll with it.",
			"Did You Know?\n The tilt controls are harder\n so you get more time.",
			"Did You Know? Multi-tapping\n the joypad especially\n on slopes builds momentum.",
			"Did You Know? You can alter\n direction and momentum\n in mid-air.",
			"Did You Know?\n some obstacles require\n activation elsewhere."
		};
	}
}
