using bririlin.unity.ui;
using form;
using Xunit;

namespace Tests
{
	public class EconomyTests
	{
		[Fact]
		public void CraftLevelUpSpendsItsResearchPointsAndRaisesTheCraftsLevel()
		{
			Game.Town();
			GameForm.TaikenEnd = int.MaxValue;
			GameForm.TownStart = 0;	// the settlers move in quietly, as the new-town screen builds the town
			GameForm.StartNewTown();
			GameForm.HelpTalk[0] = 6;	// its opening talk heard
			GameForm.HumanJobIndex[1] = 1;	// resident 1 is a craftsman; the town notices him
			Game.Frames(2);
			Game.Press(Canvas.SOFT2);
			Game.Press(Canvas.DOWN);
			Game.Press(Canvas.DOWN);
			Game.Press(Canvas.SELECT);	// 経済
			Game.Press(Canvas.SELECT);	// 工芸
			Assert.Equal(22, GameForm.ModeForm);
			Game.Press(Canvas.SELECT);	// the found ガラスの風鈴, made of 技術 points
			Game.Press(Canvas.SELECT);	// its craftsman
			Assert.Equal(20, GameForm.ModeForm);
			long shikin = GameForm.Shikin;
			Game.Press(Canvas.SELECT);	// 20 points: the first challenge always succeeds
			Assert.Equal(5, GameForm.KenkyuPoint[2]);
			Assert.Equal(1, GameForm.KougeiLevel[0]);
			Assert.Equal(3, GameForm.KougeiHave[0]);
			Game.Frames(140);
			Game.Press(Canvas.SELECT);
			Assert.Equal(0, GameForm.ModeForm);
			Assert.Equal(shikin, GameForm.Shikin);
		}
	}
}
