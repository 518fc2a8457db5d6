/*
 * Runs single islands through Player.Run and checks what the island prints about its clock, lives,
 * sounds and ball position. It covers the opening fly-over, the hurry-up and time-up cases,
 * keyboard and joystick control, diamond and emerald pickups, pause, and the time lost to drowning
 * and squashing.
 */
using Xunit;

namespace Game.Tests
{
	public class IslandTests
	{
		[Fact]
		public void TheFlyOverCountsTheDiamondsThenTheClockTicks()
		{
			string output = Player.Run("", "load 1-0", "wait 12", "show");
			Assert.Contains("[text] LevelDiamonds: /3", output);
			// Only the output before BallGo is searched, so HudDiamonds must already read 1 during
			// the fly-over.
			Assert.Contains("[text] HudDiamonds: 1", output.Split("BallGo")[0]);
			Assert.Contains("[text] LevelStartSignNumber: Island 1-0", output);
			Assert.Contains("[text] IslandName: Shipwrecked", output);
			Assert.Equal(3, output.Split("[sound] Camera: DingSound").Length - 1);
			Assert.Contains("[text] TimeRemaining: 2:00", output);
			Assert.Contains("text TimeRemaining: 1:57", output);
		}

		[Fact]
		public void HurryUpAtTenSecondsAndTimeUpAtZeroCostALife()
		{
			// wait 132 runs the clock through the 0:10 alarm down to 0:00, which drops the lives
			// to 2 before RetryMapButton leaves for the map.
			string output = Player.Run("", "load 1-0", "wait 132", "tap RetryMapButton", "wait 3");
			Assert.Contains("[text] TimeRemaining: 0:10", output);
			Assert.Contains("[sound] Camera: Alarm", output);
			Assert.Contains("[text] TimeRemaining: 0:00", output);
			Assert.Contains("[text] PlayerLives: 2", output);
			Assert.Contains("[sound] TimesUp: MarimbaTimeUp", output);
			Assert.Contains("[scene] MapScene", output);
		}

		[Fact]
		public void TheKeyboardPushesTheBallAndTheRollingSoundFollowsTheGround()
		{
			// The ball is on Ground while pushed forward, so BallNoises plays; leaving Ground
			// stops it, and the later sideways push moves x from 8.0 to 7.9 while z still goes
			// from -1.8 to -1.5.
			string output = Player.Run("", "load 1-0", "wait 11", "touch Ground", "hold Vertical 1 10", "show", "leave Ground", "hold Horizontal -1 5", "show");
			Assert.Contains("Player Ball at (8.0, 2.0, -1.8)", output);
			Assert.Contains("[sound] BallNoises plays", output);
			Assert.Contains("[sound] BallNoises stops", output);
			Assert.Contains("Player Ball at (7.9, 2.0, -1.5)", output);
		}

		[Fact]
		public void DiamondsAddTimeAndTheLastWinsTheIsland()
		{
			// In the "touch A by B" form B does the touching, so Diamond2 meeting the Sign is not
			// the ball touching it.
			string output = Player.Run("", "load 1-0", "wait 11", "touch Diamond1", "touch Sign by Diamond2", "touch Emerald", "touch Diamond2", "touch Diamond3", "wait 1");
			Assert.Contains("[text] HudDiamonds: 1", output.Split("BallGo")[1]);
			Assert.Contains("[text] TimeRemaining: 2:08", output);
			Assert.Contains("[sound] Camera: EmeraldDingAudio", output);
			Assert.Contains("[text] TimeRemaining: 2:20", output);
			Assert.DoesNotContain("HudDiamonds: 4", output);
			Assert.Contains("[sound] LevelComplete: MarimbaSuccess", output);
		}

		[Fact]
		public void PauseStopsTheClockAndTheChipsSaveTheSensitivity()
		{
			// Before the island, the saved Island1Status=2 and the GameStart menu taps choose
			// Normal and the joypad control.
			string output = Player.Run("Island1Status=2\n", "load GameStart", "wait 2", "tap 900 700", "wait 2", "tap GUIContinue", "wait 3", "tap GUINormal", "wait 2",
				"tap GUIJoypad", "wait 5", "load 1-0", "wait 11", "hold JoystickUp 1 20", "tap GUI-PauseButton", "wait 3", "show", "tap PauseSensitivityButton", "wait 1",
				"tap Chip5", "tap PauseAudioButton", "wait 1", "tap GUI-PauseButtonPressed", "frames 10", "show Ball", "wait 2", "tap GUI-PauseButton", "wait 1", "tap PauseMapButton", "wait 3");
			// The paused show finds the ball at z -0.6 and the clock at 1:58, which never reaches
			// 1:55 during the pause; ten resumed frames later the ball is at z 0.6.
			Assert.Contains("Player Ball at (8.0, 2.0, -0.6)", output);
			Assert.Contains("Ball at (8.0, 2.0, 0.6)", output);
			Assert.Contains("text TimeRemaining: 1:58", output);
			Assert.DoesNotContain("TimeRemaining: 1:55", output);
			Assert.Contains("Sensitivity=5", Player.Saved);
			Assert.Contains("[sound] Ball stops", output);
			Assert.Contains("[text] TimeRemaining: 1:57", output);
			Assert.Contains("[scene] MapScene", output);
		}
	
		[Fact]
		public void FallingOutOfTheWaterZoneCostsTenSecondsAndRespawnsTheBall()
		{
			// Leaving DrownZone from below costs ten seconds (the clock shows 1:48) and puts the
			// ball back at (8, 2, -2).
			string output = Player.Run("", "load 1-0", "wait 11", "place Ball 8 -1 -2", "leave DrownZone", "wait 2", "show");
			Assert.Contains("[text] TimeRemaining: 1:48", output);
			Assert.Contains("[sound] DrownZone plays", output);
			Assert.Contains("Player Ball at (8.0, 2.0, -2.0)", output);
		}

		[Fact]
		public void OnEasyDrowningCostsNoTimeButTheSquashZoneDoes()
		{
			string output = Player.Run("", "load GameStart", "wait 2", "tap 900 700", "wait 2", "tap GUIEasy", "wait 2", "tap GUIJoypad", "wait 1.5", "load 1-0", "wait 11",
				"place Ball 8 -1 -2", "leave DrownZone", "wait 2", "place Ball 8 3 4", "touch SquashZone", "wait 2", "show");
			// On Easy the clock never shows 2:47, so the drown costs nothing, while SquashZone
			// takes ten seconds, from 2:56 to 2:46, and shows the blink face.
			Assert.Contains("[text] TimeRemaining: 2:56", output);
			Assert.DoesNotContain("TimeRemaining: 2:47", output);
			Assert.Contains("[text] TimeRemaining: 2:46", output);
			Assert.Contains("hudball shows GraphicBlink", output);
			Assert.Contains("Player Ball at (8.0, 2.0, -2.0)", output);
		}
	}
}
