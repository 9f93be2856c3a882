using bririlin.unity.ui;
using form;
using main;
using Xunit;

namespace Tests
{
	public class SaveTests
	{
		[Fact]
		public void SavedTownShowsInItsSlotAfterARestartAndContinuesAsItWas()
		{
			Game.Start();
			Game.Press(Canvas.SELECT);
			Game.Press(Canvas.SELECT);
			Game.Press(Canvas.B_BUTTON);
			for (int i = 0; i < 4; i++) {
				Game.Press(Canvas.DOWN);
			}
			Game.Press(Canvas.B_BUTTON);
			GameForm.SimKentiku(20, 16, 16, 0, 1, 0);
			GameForm.Shikin = 1234;
			GameForm.TimeDay = 150;
			GameForm.GamePlaySave(0);

			Game.Start(true);
			SaveData sys = AppData.GetInstance().sysSave_;
			Assert.Equal(40203, sys.ints[6]);	// year 4, month 2, week 3
			Assert.Equal(GameForm.TownName, sys.strs[2]);
			Assert.Equal("1234", sys.strs[4]);
			Game.Press(Canvas.SELECT);
			Game.Press(Canvas.SELECT);		// the filled slot: its menu
			Game.Press(Canvas.SELECT);		// 続きから
			Game.Frames(1);
			Assert.IsType<GameForm>(Game.Top);
			Assert.Equal(1234, GameForm.Shikin);
			Assert.Equal(11, GameForm.BillMax);
			Assert.Equal(2, GameForm.HumanMax);
		}

		[Fact]
		public void AFailedSaveShowsNoSavedMessage()
		{
			Game.Town();
			bririlin.unity.io.Storage.DataFolder = System.IO.Path.GetTempFileName();	// a file: no record can be written
			Game.Press(Canvas.SOFT1);	// セーブ
			Assert.NotEqual(15, GameForm.ModeForm);	// 15: the "saved" message
			Game.Press(Canvas.SOFT2);
			for (int i = 0; i < 5; i++) {
				Game.Press(Canvas.DOWN);
			}
			Game.Press(Canvas.SELECT);	// ｼｽﾃﾑ
			Game.Press(Canvas.SELECT);	// セーブ
			Assert.NotEqual(15, GameForm.ModeForm);
		}

		[Fact]
		public void SettingsAndRecordsAreKeptAcrossARestart()
		{
			Game.Start();
			AppData.GetInstance().NewGame("");
			new TitleForm().SetTouchValue(0x80000, 5);
			GameForm.KirokuSuzi[1] = 777;
			AppData.GetInstance().SaveSystem();

			Game.Start(true);
			Assert.Equal(5, AppData.GetInstance().sysSave_.ints[2]);
			Assert.Equal(255, bririlin.unity.util.SoundPlayer.GetInstance().GetVolume(AppData.CH_BGM));
			Assert.Equal(777, GameForm.KirokuSuzi[1]);
		}
	}
}
