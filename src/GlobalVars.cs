/*
 * Keeps game settings, progress and per-level tables in static fields, so any script can read and
 * change them through the class name without finding this component. The values belong to the
 * class rather than to a scene object, so they carry across scene loads, and Awake also keeps the
 * component itself alive across loads. Start clears the per-level flags and counters through
 * ResetGlobal. Main fills the level-label and hint tables and points the ThisLevel arrays at the
 * level tables.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class GlobalVars : MonoBehaviour {
/// <summary>
/// Each static starts from its initializer when the class is first used and is never reloaded from
/// a scene, so a value lasts until code assigns a new one.
/// </summary>
[System.NonSerialized]
public static bool IsLite= false;
[System.NonSerialized]
public static float CamZNearStart;
[System.NonSerialized]
public static float CamZFarStart;
[System.NonSerialized]
public static float CamZNearDiamonds;
[System.NonSerialized]
public static float CamZFarDiamonds;
[System.NonSerialized]
public static float CamZNearPlay;
[System.NonSerialized]
public static float CamZFarPlay;
[System.NonSerialized]
public static int Sensitivity;
[System.NonSerialized]
public static bool DefaultOrientation;
[System.NonSerialized]
public static bool UseSwipe;
[System.NonSerialized]
public static bool UseTilt;
[System.NonSerialized]
public static bool UseJoy;
[System.NonSerialized]
public static bool ButtonOverhead;
[System.NonSerialized]
public static UnityEngine.Vector3 CameraStartPosition;
[System.NonSerialized]
public static bool MusicOn = true;
[System.NonSerialized]
public static bool GamePaused;
[System.NonSerialized]
public static bool TimeUp;
[System.NonSerialized]
public static bool LevelSuccess;
[System.NonSerialized]
public static bool GameOver;
[System.NonSerialized]
public static bool PlayerDeath;
[System.NonSerialized]
public static bool Tally;
[System.NonSerialized]
public static bool TimeUpButton;
[System.NonSerialized]
public static bool PlayerDead;
[System.NonSerialized]
public static int TickTime;
[System.NonSerialized]
public static int TimeModifier= 2;
[System.NonSerialized]
public static int ScoreModifier= 2;
[System.NonSerialized]
public static int DiamondsCollectedThisLevel;
[System.NonSerialized]
public static int EmeraldsCollectedThisLevel;
[System.NonSerialized]
public static int CurrentScore;
[System.NonSerialized]
public static int CurrentTime;
[System.NonSerialized]
public static int StartTimeThisLevel;
[System.NonSerialized]
public static int BonusesRemaining;
[System.NonSerialized]
public static bool Drowned;
[System.NonSerialized]
public static int PlayerScore;
[System.NonSerialized]
public static bool LevelGetReady= true;
/// <summary>
/// Per-level arrays have 50 slots indexed by level number and start as zeros. Main makes them refer
/// to DiamondsRemaining and TimeRemaining.
/// </summary>
[System.NonSerialized]
public static int[] DiamondsRemainingThisLevel = new int[50];
[System.NonSerialized]
public static int[] TimeRemainingThisLevel = new int[50];
/// <summary>
/// Level 1 is the index of "1-0" in LevelNumbers, because slot 0 holds START.
/// </summary>
[System.NonSerialized]
public static int CurrentLevel = 1;
[System.NonSerialized]
public static int PlayerStartX = 8;
[System.NonSerialized]
public static int PlayerStartY = 20;
[System.NonSerialized]
public static int PlayerStartZ = -2;
[System.NonSerialized]
public static int PlayerLives = 3;
[System.NonSerialized]
public static int DelayPerDiamond = 2;
[System.NonSerialized]
public static int DiamondValue = 200;
[System.NonSerialized]
public static int EmeraldValue = 50;
[System.NonSerialized]
public static int ClockBonus = 100;
[System.NonSerialized]
public static bool UseJoystick;
/// <summary>
/// Has 32 slots, matching the START entry, the 30 stage labels and the END entry that Main stores.
/// </summary>
[System.NonSerialized]
public static string[] LevelNumbers = new string[32];
/// <summary>
/// Each name is a separate field labelled by group and stage as in LevelNumbers; for example,
/// Name2_4 goes with label "2-4" at index 15.
/// </summary>
[System.NonSerialized]
public static string Name1_0 = "Shipwrecked";
[System.NonSerialized]
public static string Name1_1 = "Hidden Temple";
[System.NonSerialized]
public static string Name1_2 = "Switchback Isle";
[System.NonSerialized]
public static string Name1_3 = "Mousetrap Island";
[System.NonSerialized]
public static string Name1_4 = "Twin Bridge Islands";
[System.NonSerialized]
public static string Name1_5 = "Leap O' Faith";
[System.NonSerialized]
public static string Name1_6 = "Ropebridge Rocks";
[System.NonSerialized]
public static string Name1_7 = "Under Construction";
[System.NonSerialized]
public static string Name1_8 = "Ziggurat Isles";
[System.NonSerialized]
public static string Name1_9 = "Nemo's Lookout";
[System.NonSerialized]
public static string Name2_0 = "The Maze";
[System.NonSerialized]
public static string Name2_1 = "Icy Plaza Isle";
[System.NonSerialized]
public static string Name2_2 = "Loopshot Spires";
[System.NonSerialized]
public static string Name2_3 = "The Ice Wall";
[System.NonSerialized]
public static string Name2_4 = "Breakaway Icebergs";
[System.NonSerialized]
public static string Name2_5 = "Pinball Island";
[System.NonSerialized]
public static string Name2_6 = "Abandoned Facility";
[System.NonSerialized]
public static string Name2_7 = "Ice Castle Ruins";
[System.NonSerialized]
public static string Name2_8 = "Observatory Isle";
[System.NonSerialized]
public static string Name2_9 = "Backbone Island";
[System.NonSerialized]
public static string Name3_0 = "The Great Hall";
[System.NonSerialized]
public static string Name3_1 = "Lavawheel Isles";
[System.NonSerialized]
public static string Name3_2 = "The Pump Room";
[System.NonSerialized]
public static string Name3_3 = "Abandoned Mixers";
[System.NonSerialized]
public static string Name3_4 = "Masher Island";
[System.NonSerialized]
public static string Name3_5 = "Filtration Plant";
[System.NonSerialized]
public static string Name3_6 = "Volcanic Outcrop";
[System.NonSerialized]
public static string Name3_7 = "Tapped Volcano";
[System.NonSerialized]
public static string Name3_8 = "Lava Processing";
[System.NonSerialized]
public static string Name3_9 = "Tiki Temple Isles";
[System.NonSerialized]
public static string[] LevelNames = new string[50];
[System.NonSerialized]
public static int[] DiamondsRemaining = new int[50];
[System.NonSerialized]
public static int[] CameraY = new int[50];
[System.NonSerialized]
public static int[] TimeRemaining = new int[50];
/// <summary>
/// Has 14 slots, matching the hints that Main stores.
/// </summary>
[System.NonSerialized]
public static string[] HintLine = new string[14];
/// <summary>
/// Computed once, at static initialization, from CurrentLevel (1) and DiamondsRemaining[1] as they
/// are at that moment. The array then holds zeros, so this starts at 0, and later changes to the
/// level or the array do not update it. Had the slot been 10, the delay would be 20.
/// </summary>
[System.NonSerialized]
public static int LevelGetReadyDelay= DiamondsRemaining[CurrentLevel] * 2;
/// <summary>
/// Static initializers run in declaration order, so the delay above is already set here. With
/// zeroed arrays this starts as 0 - 0 = 0.
/// </summary>
[System.NonSerialized]
public static int LastTime= TimeRemainingThisLevel[CurrentLevel] - LevelGetReadyDelay;
public void Awake (){
	// Keeps the object that holds this component alive when a new scene loads.
	UnityEngine.Object.DontDestroyOnLoad(this);
	}

/// <summary>
/// Sets per-level flags and collection counters back to their start-of-level values. Score, lives,
/// current level and control settings are left unchanged.
/// </summary>
public void ResetGlobal (){
	TimeUp= false;
	LevelGetReady= true;
	LevelSuccess= false;
	GameOver= false;
	PlayerDeath= false;
	Tally= false;
	TimeUpButton= false;
	PlayerDead= false;
	// Assigns the array reference, so afterwards both names share one array and a write through
	// either is seen through the other.
	TimeRemainingThisLevel= TimeRemaining;
	DiamondsCollectedThisLevel= 0;
	EmeraldsCollectedThisLevel= 0;
	}

public void Start (){
	// Start runs after Awake, so this reset happens once, when the component first becomes active.
	ResetGlobal();
	}

/// <summary>
/// Main is UnityScript's load-time code: Unity runs it when the object is loaded, after Awake,
/// and it fills the tables below.
/// </summary>
public void Main (){
	// As in ResetGlobal, these lines share arrays rather than copying them.
	DiamondsRemainingThisLevel= DiamondsRemaining;
	TimeRemainingThisLevel= TimeRemaining;
	LevelNumbers= new string[] {"START",
	"1-0",
	"1-1",
	"1-2",
	"1-3",
	"1-4",
	"1-5",
	"1-6",
	"1-7",
	"1-8",
	"1-9",
	"2-0",
	"2-1",
	"2-2",
	"2-3",
	"2-4",
	"2-5",
	"2-6",
	"2-7",
	"2-8",
	"2-9",
	"3-0",
	"3-1",
	"3-2",
	"3-3",
	"3-4",
	"3-5",
	"3-6",
	"3-7",
	"3-8",
	"3-9",
	"END"}
	;
	// Each hint has its line breaks built in.
	HintLine= new string[] {"Did You Know? If you're stuck\n you can change difficulty\n every time you play.",
	"Did You Know?\n Tilt controls are not\n recommended for beginners",
	"Did You Know? You can\n swap control methods\n every time you play.",
	"Did You Know?\n Moveable objects reappear\n if they fall in the ocean.",
	"Did You Know?\n Springboards can help\n you reach higher places.",
	"Did You Know?\n Sometimes slow and steady\n wins the race.",
	"Did You Know?\n Sometimes you just need\n to roll with it.",
	"Did You Know? Fast swipes,\n especially on slopes,\n build momentum.",
	"Did You Know? You can\n change direction and\n momentum in mid-air.",
	"Did You Know? If you are\n lost, use pause for\n a bird's-eye view.",
	"Did You Know?\n some obstacles require\n activation elsewhere.",
	"Did You Know?\n if you play on Easy you get \n extra safety barriers.",
	"Did You Know? the black dot\n that sometimes appears\n is to guide you in mid-air.",
	"Did You Know? You can adjust\n touch & tilt sensitivity\n in the pause menu."}
	;
	}
}
