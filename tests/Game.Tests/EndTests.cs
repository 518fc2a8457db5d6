/*
 * Plays whole islands through Player.Run, which takes saved preferences text and a list of typed
 * commands, and checks the printed output and Player.Saved for what follows the end of an island.
 * It covers tallies, saved bests, unlocks, lost lives, game over and finishing every island.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
	public class EndTests
	{
		[Fact]
		public void WonIslandsTallyThenCoinsSaveOnlyBeatenBestsAndOpenTheNextIsland()
		{
			// A winning pass is the fly-over wait, the three diamonds, then the tally arrows with
			// waits between them; the miss messages asserted below show that some of these arrow
			// taps come while that arrow is not on screen.
			string[] win = { "wait 11", "touch Diamond1", "touch Diamond2", "touch Diamond3", "wait 1", "tap GUI-iOS-ArrowNext", "wait 39", "tap GUI-iOS-ArrowNext", "wait 2",
				"tap ArrowNext", "wait 12" };
			// The first pass starts with no island 1-0 save; the second pass reaches 1-1 from the
			// map and starts with Island2 bests of 99999 points and 1 second, which it cannot
			// beat.
			string output = Player.Run("Island2Score=99999\nIsland2Time=1\n", new[] { "load 1-0" }.Concat(win).Concat(new[] { "tap ArrowNext", "wait 3", "tap Icon1-1", "wait 2" })
				.Concat(win).Concat(new[] { "tap HomeButton", "wait 3" }).ToArray());
			Assert.Contains("nothing named GUI-iOS-ArrowNext on screen", output);
			Assert.Contains("nothing named ArrowNext on screen", output);
			Assert.Contains("[text] DiamondsText: Diamonds 3X400", output);
			Assert.Contains("[scene] Coins", output);
			// 30800 is the first pass's new best for 1-0, saved under Island1Score.
			Assert.Contains("[text] BestScore: 30800", output);
			Assert.Contains("Island1Score=30800", Player.Saved);
			Assert.Contains("[scene] MapScene", output);
			Assert.Contains("[text] IslandNumber: 1-1", output);
			Assert.Contains("[text] BestScore: 99999", output);
			Assert.Contains("[text] BestTime: 0:01", output);
			// The Island2 lines must stay word for word, so a result that beats neither best saves
			// neither score nor time, while Island3Status=1 opens the island after 1-1.
			Assert.Contains("Island2Score=99999\nIsland2Time=1\n", Player.Saved);
			Assert.Contains("Island3Status=1", Player.Saved);
			Assert.Contains("[scene] GameStart", output.Split("[text] BestTime: 0:01")[1]);
		}

		[Fact]
		public void TimeUpRetryRestoresTheIslandAndTheLastLifeEndsTheGame()
		{
			string output = Player.Run("", "load 1-0", "wait 11", "touch Diamond1", "wait 131", "tap GUI-iOS-RetrySign", "tap GUI-iOS-RetrySign", "wait 3", "show", "wait 130",
				"tap GUI-iOS-RetrySign", "wait 12", "touch Diamond1", "wait 134", "show", "show SkullAndCrossbones",
				"hold GameOverHomeButton 1 1", "tap 5 5", "wait 3", "tap GUIGameOverRetrySign", "wait 3");
			Assert.Contains("text TimeRemaining: 2:00", output);
			Assert.Contains("Diamond Diamond1 at", output.Split("text TimeRemaining: 2:00")[1]);
			Assert.Contains("text PlayerLives: 2", output);
			Assert.Equal(2, output.Split("[sound] TimesUp: Ding").Length - 1);
			Assert.Contains("[sound] GameOver: MarimbaGameOver", output);
			Assert.Contains("[text] TotalText: Total 400", output);
			Assert.Contains("SkullAndCrossbones at (0.0, 0.0, 0.0)", output);
			// Holding GameOverHomeButton and then tapping at 5,5 must not load GameStart.
			Assert.DoesNotContain("[scene] GameStart", output);
			Assert.Contains("hudball shows GraphicFrown", output);
			// The last [scene] 1-0 comes from the game-over retry, and there the island prints
			// PlayerLives as 3 before its first clock text.
			Assert.EndsWith("[text] PlayerLives: 3", output.Split("[scene] 1-0").Last().Split("[text] TimeRemaining")[0].Trim());
		}

		[Fact]
		public void TheLastIslandWithTheOtherGroupsDoneCompletesTheGameWhichLeavesForTheMapOnce()
		{
			// With these four saved keys, winning island 3-9 must set CompletedEveryIsland, and no
			// Splash may follow the first MapScene.
			string output = Player.Run("Island1Status=2\nIsland10Score=5\nIsland20Score=5\nIsland30Status=1\n", "load MapScene", "wait 3", "tap MapJungleRight", "wait 2",
				"tap MapIceRight", "wait 2", "tap Icon3-9", "wait 13", "touch Diamond1", "touch Diamond2", "touch Diamond3", "wait 40", "tap GUI-iOS-ArrowNext", "wait 14",
				"tap ArrowNext", "wait 7", "tap PauseMapButton", "tap PauseHomeButton", "wait 3");
			Assert.Contains("CompletedEveryIsland=1", Player.Saved);
			Assert.Contains("[text] TallyText: TOTAL 30600", output);
			Assert.Contains("[scene] MapScene", output);
			Assert.DoesNotContain("[scene] Splash", output.Split("[scene] MapScene")[1]);
		}
	}
}
