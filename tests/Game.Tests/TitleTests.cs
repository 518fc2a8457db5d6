/*
 * Runs the title-screen flows through Player.Run: new game, continue, difficulty and control
 * choice, help and the links. Tests seed the save as newline-separated Key=Value lines, then
 * inspect both the printed output and Player.Saved, which holds the save text after the run.
 */
using Xunit;

namespace Game.Tests
{
	public class TitleTests
	{
		[Fact]
		public void ANewGameSeedsTheSaveAndGoesToDifficulty()
		{
			string output = Player.Run("", "load GameStart", "wait 2", "tap 900 700", "wait 2", "tap GUINew", "wait 1");
			Assert.Contains("[text] GreenText: Select Difficulty Level", output);
			Assert.Contains("nothing named GUINew on screen", output);
			Assert.DoesNotContain("Are You Sure?", output);
			Assert.Contains("Island11Status=1", Player.Saved);
			Assert.Contains("Island21Status=1", Player.Saved);
		}

		[Fact]
		public void ASavedGameAsksAreYouSureAndYesWipesTheSave()
		{
			string output = Player.Run("Island1Status=2\nIsland5Status=2\n", "load GameStart", "wait 2", "tap 900 700", "wait 2",
				"tap GUINew", "wait 0.5", "frames 1", "show GreenSign", "wait 0.5", "tap GUIYes", "wait 3");
			Assert.Contains("GreenSign at (0.0, 2.0, 0.0)", output);
			Assert.Contains("[text] GreenText: Are You Sure?", output);
			Assert.DoesNotContain("Island5Status", Player.Saved);
			Assert.Contains("Island1Status=0", Player.Saved);
			// Splitting on the quit marker and trimming keeps only what was printed before
			// quitting, so Select Difficulty Level must be the last text shown.
			Assert.EndsWith("[text] GreenText: Select Difficulty Level", output.Split("[quit]")[0].Trim());
		}

		[Fact]
		public void NoGoesBackToContinueAndASecondTapInTheGroupIsIgnored()
		{
			string output = Player.Run("Island1Status=2\n", "load GameStart", "wait 2", "tap 900 700", "wait 2",
				"tap GUINew", "wait 1", "tap GUINo", "tap GUIYes", "wait 2");
			// Only the output after Are You Sure? is searched, so Continue? must appear again
			// after No; the unchanged save shows that the following GUIYes tap did nothing.
			Assert.Contains("[text] GreenText: Continue?", output.Split("Are You Sure?")[1]);
			Assert.Contains("Island1Status=2", Player.Saved);
		}

		[Fact]
		public void EasyAndJoypadStartANewGameWithTripleTime()
		{
			string output = Player.Run("", "load GameStart", "wait 2", "tap 900 700", "wait 2", "tap GUIEasy", "wait 2",
				"tap GUIJoypad", "wait 1.5", "load 1-0", "wait 1");
			Assert.Contains("[scene] Group1Intro", output);
			// Easy gives 3:00 on level 1-0, while Expert in the next test gives 1:00.
			Assert.Contains("[text] TimeRemaining: 3:00", output);
		}

		[Fact]
		public void ExpertAndTouchOnASaveGoToTheMap()
		{
			string output = Player.Run("Island1Status=2\n", "load GameStart", "wait 2", "tap 900 700", "wait 2", "tap GUIContinue", "wait 3",
				"tap GUIExpert", "wait 2", "tap GUITouch", "wait 1.5", "load 1-0", "wait 1");
			// A save that already has an island status leads to the map instead of the group
			// intro.
			Assert.Contains("[scene] MapScene", output);
			Assert.Contains("[text] TimeRemaining: 1:00", output);
		}

		[Fact]
		public void HelpHomeGameCenterAndLinks()
		{
			string output = Player.Run("", "load GameStart", "wait 2", "tap HelpButton", "wait 2", "tap HomeButton", "wait 2",
				"tap GameCenterButton", "wait 1.5", "tap Twitter", "wait 1", "tap Web");
			Assert.Contains("[text] GreenText: News & Updates", output);
			// The search starts after the help text, so Continue? must come from the Home tap.
			Assert.Contains("[text] GreenText: Continue?", output.Split("News & Updates")[1]);
			Assert.Contains("[game center] achievements (signed out)", output);
			Assert.Contains("[open] https://twitter.com/", output);
			Assert.Contains("[open] http://www.game-site.example", output);
			Assert.Contains("[animation] Seagull fades to SeaGull", output);
		}
	}
}
