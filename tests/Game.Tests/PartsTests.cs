/*
 * Drives the moving parts of island 1-0 through Player.Run with touch, leave, tip and place
 * commands, and checks the positions, scales and sounds they print. It covers switches and levers
 * with their camera cuts, elevators, pads, the see-saw and bumper, melting ice, crumbling blocks,
 * the crate and the dropping column.
 */
using Xunit;

namespace Game.Tests
{
	public class PartsTests
	{
		[Fact]
		public void SwitchesCutToWhatTheyMoveAndFireOnce()
		{
			// During a switch's camera cut the camera shows at the origin and the pause button is
			// not on screen; Button_Platform is touched twice but may play only once.
			string output = Player.Run("", "load 1-0", "wait 11", "touch Button_Platform", "wait 0.5", "show Camera", "tap GUI-PauseButton", "wait 1", "show Platform",
				"touch Button_Platform", "wait 1", "show Platform", "wait 1", "show Camera", "touch Button_IceWall_Up", "wait 1", "show IceWall", "touch Button_Lava", "wait 2", "show Lava",
				"tip LeverLava 0.3", "wait 2", "show Lava", "tip LeverSmasher 0.3", "wait 0.5", "show Squasher", "touch Button_The_Maze", "wait 2", "show DropThis",
				"wait 3", "place Camera 0 5 0", "tip LeverLava -0.3", "wait 1", "tip LeverLava 0.3", "wait 4", "show Camera");
			Assert.Contains("Camera at (0.0, 0.0, 0.0)", output);
			Assert.Contains("nothing named GUI-PauseButton on screen", output);
			Assert.Contains("Platform at (0.0, 0.0, 3.0)", output);
			Assert.Single(output.Split("Button_Platform plays")[1..]);
			Assert.Contains("Platform at (0.0, 0.0, 2.2)", output);
			Assert.Contains("Camera at (3.0, 0.0, -7.0)", output);
			Assert.Equal(2, output.Split("Button_IceWall_Up: ButtonSound").Length - 1);
			Assert.Contains("IceWall at (0.0, 2.0, 0.0)", output);
			Assert.Contains("Lava at (0.0, 0.0, 0.0) scale (0.0, 0.0, 0.0)", output);
			Assert.Contains("Lava at (0.0, 0.0, 0.0) scale (1.0, 2.0, 1.0)", output);
			Assert.Contains("Squasher at (0.0, -0.1, 0.0)", output);
			Assert.Contains("DropThis at (0.0, -2.0, 0.0)", output);
			Assert.Contains("Camera at (3.0, 5.0, -7.0)", output);
		}

		[Fact]
		public void MoversRideThrowSpeedAndBumpTheBall()
		{
			// The shows across the 1.5-second wait must find Elevator at heights 0 and 2 and
			// ElevatorTwoLevel at 4 and 2; SeeSaw, touched by the ball and by the Crate, may bump
			// only once, and five frames after PInballBumper the ball is at z 46.6.
			string output = Player.Run("", "load 1-0", "wait 12", "show Elevator", "show ElevatorTwoLevel", "wait 1.5", "show Elevator", "show ElevatorTwoLevel",
				"touch SpringPad", "leave SpringPad", "touch SpringPad2", "leave SpringPad2", "show Ball", "touch SpeederBlock", "leave SpeederBlock", "show Ball",
				"touch SeeSaw", "touch SeeSaw by Crate", "touch PInballBumper", "frames 5", "show Ball");
			Assert.Contains("Elevator at (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0) looks FloorTexture", output);
			Assert.Contains("Elevator at (0.0, 2.0, 0.0) scale (1.0, 1.0, 1.0) looks FloorTexture", output);
			Assert.Contains("ElevatorTwoLevel at (0.0, 4.0, 0.0)", output);
			Assert.Contains("ElevatorTwoLevel at (0.0, 2.0, 0.0)", output);
			Assert.Contains("Ball at (8.0, 2.4, -1.2)", output);
			Assert.Contains("[sound] SpeederBlock: Whoosh", output);
			Assert.Contains("Ball at (8.0, 2.8, 8.4)", output);
			Assert.Single(output.Split("SeeSaw: Bump")[1..]);
			Assert.Contains("Ball at (8.0, 3.9, 46.6)", output);
		}

		[Fact]
		public void IceMeltsAndRefreezesBlocksCollapseOnceAndTheCrateResets()
		{
			// Touching IceCubes drops IceCube2 to y -3, and IceCube1 later shows at the origin
			// with its ice texture; UnstableBlocks touched twice plays UnstableBlock1 once, then
			// cracks and sinks it, and UnstableBlock2 is gone five seconds later.
			string output = Player.Run("", "load 1-0", "wait 11", "touch IceCubes", "wait 2.5", "show IceCube2", "wait 3", "show IceCube1",
				"touch UnstableBlocks", "touch UnstableBlocks", "wait 0.5", "show UnstableBlock1", "wait 5", "show UnstableBlock2",
				"place Crate 3 -1 3", "leave DrownZone by Crate", "show Crate", "show ripple(Clone)", "wait 2", "show ripple(Clone)", "touch DoorAudio", "show EasyBarriers",
				"touch ColumnDropThis", "wait 2", "leave ColumnDropThis", "touch ColumnDropThis", "wait 2", "show ColumnDropThis");
			Assert.Contains("IceCube2 at (0.0, -3.0, 0.0)", output);
			Assert.Contains("IceCube1 at (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0) looks IceCubeTexture", output);
			Assert.Single(output.Split("UnstableBlock1 plays")[1..]);
			Assert.Contains("UnstableBlock1 at (0.0, -0.2, 0.0) scale (1.0, 1.0, 1.0) looks Cracks", output);
			Assert.Contains("nothing named UnstableBlock2 in the scene", output);
			Assert.Contains("Crate at (0.0, 10.0, 0.0)", output);
			Assert.Contains("ripple(Clone) at (3.0, 0.0, 3.0)", output);
			Assert.Contains("nothing named ripple(Clone) in the scene", output);
			Assert.Contains("[sound] DoorAudio plays", output);
			Assert.Contains("EasyBarriers (hidden)", output);
			Assert.Contains("ColumnDropThis at (0.0, -2.3, 0.0)", output);
		}
	}
}
