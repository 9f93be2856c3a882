/*
 * Checks the menu form that the right soft key opens over the game form: its rows opening screens,
 * key and touch selection, the building catalogue, and the delete answer of the save slot menu.
 * Each test builds its state through Game.Town or Game.Start and drives it with key presses, touch
 * events or frames.
 */
using System.IO;
using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.ui;
using form;
using main;
using surface;
using Xunit;

namespace Tests
{
	public class SubFormTests
	{
		[Fact]
		public void RightSoftKeyOpensOneMenuFormAndItsRowsOpenTheirScreens()
		{
			Game.Town();
			AppData.GetInstance().save_.ints[1] = 1;	// fast speed: the game runs two steps a frame
			Game.Press(Canvas.SOFT2);
			// The game form and the menu form above it.
			Assert.Equal(2, FormManager.GetInstance().GetFormCount());
			Assert.Equal(1, GameForm.ModeMenu);
			Game.Press(Canvas.UP);
			// Rows start at 0, so UP wraps to the last row, 5.
			Assert.Equal(5, GameForm.MenuSubY);
			Game.Press(Canvas.SELECT);
			Assert.Equal(6, GameForm.ModeForm);
			Game.Press(Canvas.DOWN);
			Game.Press(Canvas.SELECT);
			Assert.Equal(9, GameForm.ModeForm);
			Game.Press(Canvas.SOFT2);
			Assert.Equal(0, GameForm.ModeForm);
			Assert.IsType<GameForm>(Game.Top);
			Assert.True(File.Exists(Path.Combine(Storage.DataFolder, "rec0.dat")));	// settings kept
		}

		[Fact]
		public void CatalogueListsTheBuildableBuildingsOfTheTabAndSelectStartsBuilding()
		{
			Game.Town();
			GameForm.HelpTalk[1] = 1;
			for (int i = 0; i < GameForm.KentikuMax; i++) {
				// Only buildings of tab 0 get value 3; the others get 1, which the catalogue does
				// not list.
				GameForm.KentikuEnabled[i] = (sbyte)(GameForm.KentikuFormX[i] == 0 ? 3 : 1);
			}
			Game.Press(Canvas.SOFT2);
			Game.Press(Canvas.SELECT);
			Assert.Equal(1, GameForm.ModeForm);
			int n = 0;
			for (int i = 0; i < GameForm.KentikuMax; i++) {
				// A negative KentikuBillMax means no limit; otherwise a building drops out once
				// its count reaches the limit.
				if (GameForm.KentikuFormX[i] == 0 && (GameForm.KentikuBillMax[i] < 0 || GameForm.KaishaPListMax[GameForm.KentikuPoint[i]] < GameForm.KentikuBillMax[i])) {
					Assert.Equal(i, GameForm.List[n++]);
				}
			}
			Assert.Equal(n, GameForm.ListMax);
			// With 11 entries this is 6 - 3 = 3.
			Assert.Equal((n + 1) / 2 - 3, GameForm.FormPageMax);
			Game.Press(Canvas.RIGHT);
			Game.Press(Canvas.RIGHT);
			Assert.Equal(1, GameForm.FormX);
			// Tab 1 holds only buildings set to 1, so its list is empty.
			Assert.Equal(0, GameForm.ListMax);
			Game.Press(Canvas.LEFT);
			Game.Press(Canvas.SELECT);
			// Selecting a building closes the menu and sets the pointer to place it.
			Assert.Equal(1, GameForm.PointerMode);
			Assert.Equal(GameForm.KentikuPoint[GameForm.List[1]], GameForm.PointerIndex);
			Assert.IsType<GameForm>(Game.Top);
		}

		[Fact]
		public void TouchingAMenuRowSelectsIt()
		{
			Game.Town();
			Game.Press(Canvas.SOFT2);
			// Frames let the menu lay out its touch components before the row is looked up.
			Game.Frames(4);
			TouchComponent row = GameView.GetInstance().GetComponent(11, 0xC0000 | 3);
			GameView.GetInstance().Down(row.paintX, row.paintY);
			GameView.GetInstance().Up(row.paintX, row.paintY);
			Assert.Equal(3, GameForm.MenuSubY);
		}

		[Fact]
		public void SaveMenuOnAFilledSlotAnswersDelete()
		{
			Game.Start();
			AppData apdat = AppData.GetInstance();
			// A filled slot is faked in the system save, so the menu shows its filled-slot rows.
			apdat.sysSave_.ints[6] = 20102;
			apdat.sysSave_.strs[2] = "町";
			apdat.sysSave_.strs[4] = "100";
			Game.Press(Canvas.SELECT);
			Game.Press(Canvas.SELECT);
			SubForm menu = Assert.IsType<SubForm>(Game.Top);
			Game.Press(Canvas.UP);
			Assert.Equal(2, GameForm.StatusY);	// the row the menu marks
			Game.Press(Canvas.SELECT);
			Assert.Equal(2, menu.result_);
			Game.Frames(1);
			// One frame after the answer, the slot's date is -1.
			Assert.Equal(-1, apdat.sysSave_.ints[6]);
		}
	}
}
