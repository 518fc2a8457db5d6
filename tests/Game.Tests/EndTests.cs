using Xunit;

namespace Game.Tests
{
	public class EndTests
	{
		[Fact]
		public void AWonIslandTalliesThenCoinsSaveTheBestsAndOpenTheNextIsland()
		{
			string output = Player.Run("", "load 1-0", "wait 11", "touch Diamond1", "touch Diamond2", "touch Diamond3", "wait 40",
				"tap GUI-iOS-ArrowNext", "wait 14", "tap ArrowNext", "wait 3");
			Assert.Contains("[text] DiamondsText: Diamonds 3X400", output);
			Assert.Contains("[scene] Coins", output);
			Assert.Contains("[text] BestScore: 30200", output);
			Assert.Contains("Island1Score=30200", Player.Saved);
			Assert.Contains("Island2Status=1", Player.Saved);
			Assert.Contains("[scene] MapScene", output);
		}

		[Fact]
		public void GameCompleteLeavesForTheMapOnce()
		{
			string output = Player.Run("", "load GameComplete", "wait 6", "tap PauseMapButton", "tap PauseHomeButton", "wait 3");
			Assert.Contains("[text] TallyText: TOTAL 0", output);
			Assert.Contains("[scene] MapScene", output);
			Assert.DoesNotContain("[scene] Splash", output.Split("[scene] MapScene")[1]);
		}
	}
}
