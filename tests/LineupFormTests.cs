/*
 * Checks the lineup list opened from the title by the left soft key, its confirm step, and back
 * navigation.
 */
using bririlin.unity.ui;
using form;
using Xunit;

namespace Tests
{
	public class LineupFormTests
	{
		[Fact]
		public void LeftSoftKeyOpensTheListItsEntryOpensTheSiteAndBackReturnsToTheTitle()
		{
			Game.Start();
			// Cleared so the null check shows that the first select opens no site.
			Canvas.LastUrl = null;
			Game.Press(Canvas.SOFT1);
			Assert.Equal("LineupForm:0", Game.Top.ToString());
			Game.Press(Canvas.SELECT);	// the entry asks first
			Assert.Equal("LineupForm:1", Game.Top.ToString());
			Assert.Null(Canvas.LastUrl);
			Game.Press(Canvas.SELECT);
			Assert.Equal(GameDefines.URL_SITE, Canvas.LastUrl);
			Game.Press(Canvas.SOFT2);
			Assert.Equal("LineupForm:0", Game.Top.ToString());
			Game.Press(Canvas.SOFT2);
			Assert.IsType<TitleForm>(Game.Top);
		}
	}
}
