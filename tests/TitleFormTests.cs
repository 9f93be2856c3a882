/*
 * Drives the title screen through the Game harness: key presses move its menu cursor and open the
 * save slots, and counted frames bring the guest in.
 */
using bririlin.unity.ui;
using form;
using Xunit;

namespace Tests
{
	public class TitleFormTests
	{
		[Fact]
		public void DownMovesTheMenuCursorAndSelectOnStartShowsTheSaveSlots()
		{
			Game.Start();
			Assert.IsType<TitleForm>(Game.Top);
			Game.Press(Canvas.DOWN);
			Assert.Equal(1, GameForm.StatusY);
			Game.Press(Canvas.DOWN);
			// The second press wraps the cursor back to row 0.
			Assert.Equal(0, GameForm.StatusY);
			Game.Press(Canvas.SELECT);
			Assert.Equal("TitleForm:2", Game.Top.ToString());
		}
	
		[Fact]
		public void MiniGameGuestWalksInAfterTheWait()
		{
			Game.Start();
			Game.Frames(499);
			Assert.Equal(240, GameForm.TitleBririlinX);
			Game.Frames(60);
			Assert.Equal(79, GameForm.TitleBririlinX);
		}
	}
}
