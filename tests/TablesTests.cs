using bririlin.unity.form;
using bririlin.unity.ui;
using form;
using main;
using Xunit;

namespace Tests
{
	public class TablesTests
	{
		// From the title: スタート and an empty slot open the new town's screens.
		static void Open()
		{
			Game.Press(Canvas.SELECT);
			Game.Press(Canvas.SELECT);
			Game.Frames(1);
		}

		// The first field, down to the start row, and start.
		static void NewTown()
		{
			Game.Press(Canvas.B_BUTTON);
			for (int i = 0; i < 4; i++) {
				Game.Press(Canvas.DOWN);
			}
			Game.Press(Canvas.B_BUTTON);
		}

		static int Count(int index)
		{
			int n = 0;
			for (int x = 0; x < GameForm.MapMaxX; x++) {
				for (int y = 0; y < GameForm.MapMaxY; y++) {
					n += GameForm.MapIndex[x][y] == index ? 1 : 0;
				}
			}
			return n;
		}

		static void AssertTown()
		{
			Assert.IsType<GameForm>(Game.Top);
			// field 0's map (StartNewTown) less the ten tiles its first buildings take
			Assert.Equal(new[] { 30, 28, 789, 21, 20, 10 }, new[] { GameForm.MapMaxX, GameForm.MapMaxY, Count(0), Count(1), Count(2), Count(3) });
			// the catalogue: the Add* rows of NewGamePara, once
			Assert.Equal(new[] { 99, 91, 13, 40, 5, 8, 5, 203, 9 }, new[] { GameForm.KentikuMax, GameForm.ZyuminMax, GameForm.RyokoMax,
				GameForm.KougeiMax, GameForm.JobMax, GameForm.HanMax, GameForm.MapFieldMax, GameForm.FukiMax, GameForm.KenPlusMax });
			Assert.Equal(10, GameForm.BillMax);
			Assert.Equal(2, GameForm.HumanMax);
			for (int h = 0; h < 2; h++) {
				Assert.Equal(38, GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.HumanHome[h]]]);	// ほったて小屋
				Assert.Equal(0, GameForm.ZyuminJobIndex[GameForm.HumanZyumin[h]]);
			}
			Assert.Equal(143, GameForm.TimeDay);
		}

		[Fact]
		public void NewTownFromTheTitleHasItsFieldsMapHousesResidentsAndCatalogueAndASecondOneTheSame()
		{
			Game.Start();
			Open();
			NewTown();
			AssertTown();
			GameForm.SimKentiku(20, 16, 16, 0, 1, 0);
			FormManager.GetInstance().ChangeCurrentForm(new TitleForm(), false);
			Game.Frames(1);
			Open();
			Game.Press(Canvas.A_BUTTON);	// the screens open where the last town left them: back to the fields
			NewTown();
			AssertTown();
		}

		[Fact]
		public void LoadAfterABiggerTownKeepsNoneOfItsBuildings()
		{
			Game.Start();
			Open();
			NewTown();
			AppData.GetInstance().SaveGame();
			GameForm.SimKentiku(20, 16, 16, 0, 1, 0);
			Assert.Equal(11, GameForm.BillMax);
			AppData.GetInstance().LoadGame(0, false);
			Assert.Equal(10, GameForm.BillMax);
			Assert.Equal(0, GameForm.BillEnabled[10]);
			Assert.Equal(10, Count(3));
		}
	}
}
