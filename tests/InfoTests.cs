using bririlin.unity.ui;
using form;
using Xunit;

namespace Tests
{
	public class InfoTests
	{
		// A new town on its first map, the trial's end pushed away, its move-in talks dropped; the
		// town menu opened and moved to `row`.
		static void Menu(int row)
		{
			Game.Town();
			GameForm.TaikenEnd = int.MaxValue;
			GameForm.StartNewTown();
			System.Array.Clear(GameForm.EventMode, 0, GameForm.EventMode.Length);
			Game.Press(Canvas.SOFT2);
			for (int i = 0; i < row; i++) {
				Game.Press(Canvas.DOWN);
			}
		}

		[Fact]
		public void JobChangeFromTheResidentListNeedsACastleAndChargesItsFee()
		{
			Menu(3);
			GameForm.HumanJobIndex[0] = GameForm.HumanJobIndex[1] = 0;	// both farmers
			long shikin = GameForm.Shikin;
			Game.Press(Canvas.SELECT);	// 情報
			Game.Press(Canvas.SELECT);	// 住民
			Assert.Equal(12, GameForm.ModeForm);
			Assert.Equal(2, GameForm.ListMax);
			int h = GameForm.List[0];
			Game.Press(Canvas.RIGHT);	// the job page: select changes the job
			Game.Press(Canvas.SELECT);
			// no castle: a talk refuses, and closes back to the list
			Assert.Equal(14, GameForm.ModeForm);
			for (int i = 0; i < 10 && GameForm.ModeForm == 14; i++) {
				Game.Press(Canvas.SELECT);
			}
			Assert.Equal(12, GameForm.ModeForm);
			Assert.Equal(shikin, GameForm.Shikin);
			GameForm.KaishaPListMax[26] = 1;	// a castle stands
			Game.Press(Canvas.SELECT);
			Assert.Equal(27, GameForm.ModeForm);
			Game.Press(Canvas.DOWN);
			Game.Press(Canvas.SELECT);
			Assert.Equal(1, GameForm.HumanJobIndex[h]);
			Assert.Equal(shikin - GameForm.JobHiyou[1], GameForm.Shikin);
		}

		[Fact]
		public void MapMovesItsCursorWithTheArrowsAndBackReturnsToTheMenu()
		{
			Menu(4);
			Game.Press(Canvas.SELECT);	// ﾏｯﾌﾟ
			Assert.Equal(16, GameForm.ModeForm);
			int x = GameForm.PointerX, y = GameForm.PointerY;
			Game.Press(Canvas.RIGHT);
			Game.Press(Canvas.DOWN);
			Assert.Equal(x + 30, GameForm.PointerX);
			Assert.Equal(y + 30, GameForm.PointerY);
			Game.Press(Canvas.SOFT2);
			Assert.Equal(0, GameForm.ModeForm);
			Assert.Equal(1, GameForm.ModeMenu);
			Assert.Equal(4, GameForm.MenuSubY);
			Assert.IsType<SubForm>(Game.Top);
		}
	}
}
