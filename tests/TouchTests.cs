using form;
using surface;
using Xunit;

namespace Tests
{
	public class TouchTests
	{
		private static void Click(int x, int y)
		{
			GameView.GetInstance().Down(x, y);
			GameView.GetInstance().Up(x, y);
			Game.Frames(1);
		}

		[Fact]
		public void ClickOnATitleRowPicksAndDecidesIt()
		{
			Game.Start();
			Game.Frames(1);
			Click(194, 196);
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
			Click(120, 150);
			Assert.Equal(31, GameForm.ModeForm);
		}
	}
}
