using System.Linq;
using bririlin.unity.ui;
using form;
using main;
using Xunit;

namespace Tests
{
	public class ResearchTests
	{
		// A new town behind the trial's end with the well found (井戸, 120 両 and 20 食品 + 15 武力
		// points to research), its research list opened from the town menu.
		static int Town()
		{
			Game.Town();
			GameForm.TaikenEnd = int.MaxValue;
			int k = GameForm.KentikuPointIndex[33];
			GameForm.KentikuEnabled[k] = 2;
			Game.Press(Canvas.SOFT2);
			Game.Press(Canvas.DOWN);
			Game.Press(Canvas.SELECT);
			Assert.Equal(3, GameForm.ModeForm);
			return k;
		}

		[Fact]
		public void ResearchPaysItsCostAndWhenItsTimeIsRunTheBuildingJoinsTheCatalogue()
		{
			int k = Town();
			AppData.GetInstance().save_.ints[1] = 1;	// fast speed: the game runs two steps a frame
			long shikin = GameForm.Shikin;
			Game.Press(Canvas.SELECT);
			Assert.Equal(26, GameForm.ModeForm);
			Game.Press(Canvas.SELECT);	// はい
			Assert.Equal(0, GameForm.ModeForm);
			Assert.Equal(shikin - 120, GameForm.Shikin);
			Assert.Equal(new[] { 10, 10, 25, 20 }, GameForm.KenkyuPoint);
			int n = 0;
			for (; n < 1000 && GameForm.ModeForm == 0; n++) {
				Game.Frames(1);
			}
			Assert.Equal(25, GameForm.ModeForm);	// the completion window
			Assert.InRange(n * 2, GameForm.KentikuMaxKenkyu * 10 - 10, GameForm.KentikuMaxKenkyu * 10 + 10);	// its time: a tick every ten steps
			Game.Frames(20);
			Game.Press(Canvas.SELECT);
			Assert.Equal(0, GameForm.ModeForm);
			GameForm.HelpTalk[1] = 1;
			Game.Press(Canvas.SOFT2);
			Game.Press(Canvas.UP);
			Game.Press(Canvas.SELECT);	// 建築
			Assert.Equal(1, GameForm.ModeForm);
			Assert.Contains(k, GameForm.List.Take(GameForm.ListMax));
		}

		[Fact]
		public void ResearchDoesNotStartWhenTheMoneyIsShort()
		{
			int k = Town();
			GameForm.Shikin = 100;
			Game.Press(Canvas.SELECT);
			Assert.Equal(3, GameForm.ModeForm);
			Assert.Equal(4, GameForm.KenkyuNoIndex);	// the money is marked short
			Assert.Equal(0, GameForm.KentikuTimeKenkyu[k]);
			Assert.Equal(100L, GameForm.Shikin);
			Assert.Equal(new[] { 30, 25, 25, 20 }, GameForm.KenkyuPoint);
		}
	}
}
