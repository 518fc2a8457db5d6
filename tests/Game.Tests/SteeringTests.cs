/*
 * Checks how the player ball moves under each control scheme. Play first goes through the title
 * screens, picks Normal and the given control, loads level 1-0 and waits before running the test's
 * own commands. Each test then asserts the ball position printed by show.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
	public class SteeringTests
	{
		/// <summary>
		/// The control argument is appended to a tap command, so it must name a button on the
		/// control screen, such as GUIJoypad or GUITilt.
		/// </summary>
		static string Play(string save, string control, params string[] commands) =>
			Player.Run(save, new[] { "load GameStart", "wait 2", "tap 900 700", "wait 2", "tap GUINormal", "wait 2", "tap " + control, "wait 5", "load 1-0", "wait 11" }
				.Concat(commands).ToArray());

		[Fact]
		public void TheJoypadPushesWhileTouchedAndTheBrakeSlows()
		{
			string output = Play("", "GUIJoypad", "hold JoystickUp 1 20", "show", "hold JoystickBrake 1 20", "show");
			Assert.Contains("Player Ball at (8.0, 2.0, -0.7)", output);
			Assert.Contains("Player Ball at (8.0, 2.0, -0.3)", output);
		}

		[Fact]
		public void SwipesUpRightAndLeftPushTheBallThoseWays()
		{
			string output = Play("", "GUITouch", "swipe 500 300 600 400", "frames 10", "show", "swipe 500 300 400 298", "frames 10", "show");
			Assert.Contains("Player Ball at (9.2, 2.0, -1.7)", output);
			Assert.Contains("Player Ball at (9.7, 2.0, -0.4)", output);
		}

		[Fact]
		public void TiltPushesWithTheSavedSensitivity()
		{
			string output = Play("Sensitivity=5\n", "GUITilt", "tilt 0.5 0", "frames 50", "show");
			Assert.Contains("Player Ball at (9.1, 2.0, -0.9)", output);
		}

		[Fact]
		public void JumpNeedsGroundBelowAndJumpNudgesForward()
		{
			// The first jump has nothing placed below it, so the ball stays at its start; the
			// second jump comes after Ground is placed under the ball.
			string output = Player.Run("", "load 1-0", "wait 11", "press Jump", "frames 5", "show", "place Ground 8 0.5 -2", "press Jump", "frames 5", "press jump", "show");
			Assert.Contains("Player Ball at (8.0, 2.0, -2.0)", output);
			Assert.Contains("Player Ball at (8.0, 2.6, 0.0)", output);
		}
	}
}
