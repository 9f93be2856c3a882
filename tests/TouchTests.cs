/*
 * Feeds GameView touch input (taps, drags and pinches) through the harness and checks the results:
 * title rows picked and decided, save slots chosen, the town camera panned and zoomed, and a house
 * opening its residents' screen.
 */
using form;
using surface;
using Xunit;

namespace Tests
{
	public class TouchTests
	{
		// A finger's tap: down, a frame, up, a frame.
		private static void Click(int x, int y)
		{
			GameView.GetInstance().Down(x, y);
			Game.Frames(1);
			GameView.GetInstance().Up(x, y);
			Game.Frames(1);
		}

		[Fact]
		public void ClickOnATitleRowPicksAndDecidesIt()
		{
			Game.Start();
			Game.Frames(1);
			Click(194, 196);
			// The tap both picks the first row and decides it, as SELECT would.
			Assert.Equal(0, GameForm.StatusY);
			Assert.Equal("TitleForm:2", Game.Top.ToString());
		}

		[Fact]
		public void ArrowPressesItsKeyAndAChosenRowIsDecidedByATouch()
		{
			Game.Start();
			Game.Press(bririlin.unity.ui.Canvas.SELECT);
			Click(211, 62);
			Assert.Equal(1, TitleForm.selectSave_);
			// A second tap decides the chosen slot.
			Click(120, 150);
			Assert.Equal(31, GameForm.ModeForm);
		}
	
		// A new town in the game form with no screen open.
		private static void TownView()
		{
			Game.Town();
			GameForm.StartNewTown();
			System.Array.Clear(GameForm.EventMode, 0, GameForm.EventMode.Length);	// the settlers' arrival screens
			Game.Frames(1);
		}

		[Fact]
		public void DragPansTheTownAndTheWheelZoomsIt()
		{
			TownView();
			int cameraX = GameForm.CameraX, cameraY = GameForm.CameraY;
			GameView view = GameView.GetInstance();
			view.Down(100, 100);
			for (int i = 1; i <= 5; i++) {
				view.Move(100 + i * 6, 100 + i * 3);
			}
			view.Up(130, 115);
			// Each step's screen move is scaled back by scale_ percent with integer division; at
			// scale_ 100, five 6-pixel steps move CameraX by 30.
			Assert.Equal(cameraX - 5 * (6 * 100 / GameForm.scale_), GameForm.CameraX);	// each step's move, in map units
			Assert.Equal(cameraY - 5 * (3 * 100 / GameForm.scale_), GameForm.CameraY);
			view.Pinch(120, 120, 20);
			view.Pinch(120, 120, 20);
			Assert.Equal(80, GameForm.scale_);
		}

		[Fact]
		public void ClickOnAHouseOpensItsResidentsScreen()
		{
			TownView();
			int bill = GameForm.HumanHome[0], x = GameForm.BillPointX[bill], y = GameForm.BillPointY[bill];
			// The house's tile in screen pixels: map point (30(x−y)+30, 15(x+y)+15), less the
			// camera, times scale_ percent.
			Click((x * 30 - y * 30 + 30 - GameForm.CameraX) * GameForm.scale_ / 100, (x * 15 + y * 15 + 15 - GameForm.CameraY) * GameForm.scale_ / 100);
			Assert.Equal(10, GameForm.ModeForm);
			Assert.Equal(0, GameForm.HumanIndex);
		}
	}
}
