/*
 * Checks the island map: the group intros, which icons the saved statuses open, and moving between
 * maps by swipe, arrow and home button.
 */
using Xunit;

namespace Game.Tests
{
	public class MapTests
	{
		[Fact]
		public void EachIntroLoadsTheFirstIslandOfItsGroup()
		{
			string output = Player.Run("", "load Group3Intro", "wait 8");
			Assert.Contains("[sound] OpeningScenePlayerJump: CatchPhrase", output);
			Assert.Contains("[scene] 3-0", output);
		}

		[Fact]
		public void TheSaveDecidesWhichIslandsOpen()
		{
			// Island1Status=2 shows 1-0 with the B icon and Island2Status=1 unlocks 1-1; 1-5 has
			// no saved status, so tapping it loads nothing, and Icon3-0 is not on the first map
			// shown.
			string output = Player.Run("Island1Status=2\nIsland2Status=1\n", "load MapScene", "wait 3", "show", "tap Icon3-0",
				"tap MapJungleRight", "wait 2", "tap MapIceLeft", "wait 2", "tap Icon1-5", "wait 1", "hold Icon1-1 1 1", "tap 5 5", "wait 2",
				"tap Icon1-1", "wait 2");
			Assert.Contains("Icon1-0 shows IslandIconB", output);
			Assert.Contains("Icon1-1 shows IconUnlocked", output);
			Assert.Contains("[text] MapName: Frostbite Floes", output);
			Assert.DoesNotContain("[scene] 1-5", output);
			Assert.Contains("nothing named Icon3-0 on screen", output);
			Assert.DoesNotContain("nothing named Icon1-1", output);
			Assert.Contains("[scene] 1-1", output);
		}
	
		[Fact]
		public void SwipesMoveBetweenMapsHomeLoadsTheTitleAndTheFrostArrowLoadsGroup2Map()
		{
			// After the 80-pixel swipe MapIce must show at x 1.5; Group2Map must appear twice,
			// once from load and once from the frost arrow.
			string output = Player.Run("Island1Status=2\n", "load MapScene", "wait 3", "swipe 600 300 520 300", "wait 2", "show MapIce", "swipe 800 300 500 300", "wait 2",
				"tap HomeButton", "wait 2", "load Group2Map", "wait 1", "tap GUI-iOS-MapArrowRightFrost", "wait 3");
			Assert.Contains("MapIce at (1.5, 0.0, 0.0)", output);
			Assert.Contains("[text] MapName: Frostbite Floes", output);
			Assert.Contains("[scene] GameStart", output);
			Assert.Equal(2, output.Split("[scene] Group2Map").Length - 1);
		}
	}
}
