/*
 * Sets the trial's end a day ahead and then to the current day, past 81% of the day, and checks
 * that the end talk (action 99) comes only when due, after which SELECT closes every form and the
 * frame loop stops.
 */
using bririlin.unity.form;
using bririlin.unity.ui;
using form;
using Xunit;

namespace Tests
{
	public class TrialTests
	{
		[Fact]
		public void TrialEndsOnItsDayWithItsTalkThenClosesEveryForm()
		{
			Game.Town();
			GameForm.TaikenEnd = GameForm.TimeDay + 1;
			GameForm.TimeHour = GameForm.TimeDayWidth * 81 / 100;
			Game.Frames(3);
			Assert.NotEqual(99, GameForm.KaiwaNextAction);
			GameForm.TaikenEnd = GameForm.TimeDay;
			Game.Frames(3);
			Assert.Equal(99, GameForm.KaiwaNextAction);
			// The cap of 20 presses makes a form that won't close fail the assert instead of
			// looping forever.
			for (int i = 0; i < 20 && FormManager.GetInstance().GetFormCount() > 0; i++) {
				Game.Press(Canvas.SELECT);
			}
			Assert.Equal(0, FormManager.GetInstance().GetFormCount());
			Assert.False(main.Program.Frame());
		}
	}
}
