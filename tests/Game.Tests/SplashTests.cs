/*
 * Drives the splash and level-select scenes through Player.Run with an empty save, then checks the
 * text, sound and scene lines in the returned output.
 */
using Xunit;

namespace Game.Tests
{
	public class SplashTests
	{
		[Fact]
		public void InstructionsRotateAndTheStartSignLoadsTheTitle()
		{
			string output = Player.Run("", "wait 4.1", "show", "tap GUIStartSignText", "wait 1.2", "show");
			Assert.Contains("text Instructions1: The demo includes the first three", output);
			Assert.Contains("[sound] SplashMenu: Bamboo", output);
			Assert.Contains("scene GameStart", output);
		}

		[Fact]
		public void AClickInLevelSelectLoadsSceneZero()
		{
			// The tap is given as screen coordinates rather than an object name.
			string output = Player.Run("", "load LevelSelect", "tap 10 10", "wait 1.1", "show");
			Assert.Contains("[scene] LevelSelect", output);
			Assert.Contains("scene Splash", output);
		}
	}
}
