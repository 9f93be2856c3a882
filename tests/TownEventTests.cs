using System;
using form;
using Xunit;

namespace Tests
{
	public class TownEventTests
	{
		// A new town behind the trial's end, its move-in talks dropped, the clock one step before
		// the day's check at `percent` of the day. The step that raises an event also starts it.
		static void Town(int percent)
		{
			Game.Town();
			GameForm.TaikenEnd = int.MaxValue;
			GameForm.StartNewTown();
			Array.Clear(GameForm.EventMode, 0, GameForm.EventMode.Length);
			GameForm.TimeHour = GameForm.TimeDayWidth * percent / 100 - 1;
		}

		[Fact]
		public void AQuakeDueByTheWeeksIsRaisedAndShakesTheTown()
		{
			Town(50);
			GameForm.SaigaiWeek[0] = 121;
			Game.Frames(1);
			Assert.Equal(0, GameForm.SaigaiWeek[0]);
			Assert.True(GameForm.TownZisinIndex >= 1);
			int time = GameForm.TownZisinTime;
			Assert.True(time > 0);
			GameForm.ModeForm = 0;	// past a great quake's talk
			Game.Frames(5);
			Assert.True(GameForm.TownZisinTime < time);
		}

		[Fact]
		public void TwoCraftsmenGetTheCraftsmansIntroductionOnce()
		{
			Town(60);
			GameForm.EventCall[9] = 1;	// the merchant's introduction heard
			GameForm.HumanJobIndex[0] = GameForm.HumanJobIndex[1] = 1;
			Game.Frames(1);
			Assert.Equal(2, GameForm.EventCall[9]);
			Assert.Equal(3, GameForm.KaiwaNextAction);	// the introduction talks
			Assert.DoesNotContain((short)12, GameForm.EventMode);	// and no second one waits
		}

		[Fact]
		public void ADemolishedBuildingCountsNeitherForAFindNorForTheNews()
		{
			Town(20);
			GameForm.TimeDay = 317;
			for (int i = 0; i < GameForm.NewsTalk.Length; i++) {
				GameForm.NewsTalk[i] = 1;	// every news told
			}
			GameForm.NewsTalk[17] = 0;	// but the one on a point-26 building
			GameForm.EventCall[9] = 2;	// and the day's other talks had
			GameForm.EventCall[28] = 1;
			int k = GameForm.KentikuPointIndex[36];	// found once a point-26 building stands
			int b = GameForm.SimKentiku(26, 16, 18, 0, 1, 0);
			GameForm.BillKouzi[b] = 0;	// finished
			GameForm.SimKentiku(26, 16, 18, 1, 0, 0);	// and demolished
			Game.Frames(1);
			Assert.Equal(1, GameForm.KentikuEnabled[k]);
			GameForm.TimeHour = GameForm.TimeDayWidth * 60 / 100 - 1;
			Game.Frames(1);
			Assert.Equal(0, GameForm.NewsTalk[17]);
			b = GameForm.SimKentiku(26, 16, 18, 0, 1, 0);
			GameForm.BillKouzi[b] = 0;	// built again, and standing
			GameForm.TimeDay++;
			GameForm.TimeHour = GameForm.TimeDayWidth * 20 / 100 - 1;
			Game.Frames(1);
			Assert.Equal(2, GameForm.KentikuEnabled[k]);
			GameForm.TimeHour = GameForm.TimeDayWidth * 60 / 100 - 1;
			Game.Frames(1);
			Assert.Equal(1, GameForm.NewsTalk[17]);
		}
	}
}
