/*
 * Brings a new town to its second April and checks the tax screens: SOFT2 adds NenguTotal to
 * Shikin, and the trend screen (mode 32) follows.
 */
using bririlin.unity.ui;
using form;
using Xunit;

namespace Tests
{
	public class YearlyEventTests
	{
		[Fact]
		public void TaxAtTheFirstWeekOfAprilIsAddedToTheMoneyThenTheTrendShows()
		{
			Game.Town();
			GameForm.StartNewTown();
			System.Array.Clear(GameForm.EventMode, 0, GameForm.EventMode.Length);	// the settlers' move-in talks
			GameForm.TaikenEnd = int.MaxValue;	// the second year is behind the trial's end
			GameForm.TimeDay = 48 + 12;	// 2年 4月1週
			GameForm.TimeHour = 0;
			// Three frames let the week's check raise the tax event and open mode 14.
			Game.Frames(3);
			Assert.Equal(14, GameForm.ModeForm);
			Game.Press(Canvas.SELECT);
			Game.Press(Canvas.SELECT);
			Assert.Equal(29, GameForm.ModeForm);
			Assert.True(GameForm.NenguTotal > 0);
			long shikin = GameForm.Shikin;
			Game.Press(Canvas.SOFT2);
			Assert.Equal(shikin + GameForm.NenguTotal, GameForm.Shikin);
			for (int i = 0; i < 10 && GameForm.ModeForm == 14; i++) {
				Game.Press(Canvas.SELECT);
			}
			Assert.Equal(32, GameForm.ModeForm);
		}
	}
}
