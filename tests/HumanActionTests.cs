/*
 * Drives resident movement straight through GameForm.RunHumanMove, with no key presses, on a town
 * built by Game.Town and StartNewTown. Town(to) clears BillKouzi on every bill, holds off
 * meetings, keeps resident 1 at home and sets resident 0's next bill. RunUntil steps movement
 * until resident 0 reaches a wanted HumanMode, then asserts it. The tests then check money, shop
 * profit, parameters, job level and walking distance.
 */
using form;
using main;
using Xunit;

namespace Tests
{
	public class HumanActionTests
	{
		// A new town with its first buildings finished; resident 0 (a farmer in house 1) is sent to
		// bill `to`, resident 1 stays home, and neither calls a meeting.
		static GameForm Town(int to)
		{
			Game.Town();
			GameForm.StartNewTown();
			for (int b = 0; b < GameForm.BillMax; b++) {
				GameForm.BillKouzi[b] = 0;
			}
			// 9999 is far beyond RunUntil's 3000-step cap, so no meeting or departure comes due
			// during a test.
			GameForm.HumanMeetWait[0] = GameForm.HumanMeetWait[1] = 9999;
			GameForm.HumanStop[1] = 9999;
			GameForm.HumanNextBill[0] = (short)to;
			return AppData.GetInstance().frmGame_;
		}

		static void RunUntil(GameForm gf, int mode)
		{
			// The cap stops a resident that never reaches the mode from hanging the test; the
			// assert after the loop then fails.
			for (int i = 0; i < 3000 && GameForm.HumanMode[0] != mode; i++) {
				gf.RunHumanMove();
			}
			Assert.Equal(mode, GameForm.HumanMode[0]);
		}

		[Fact]
		public void AShopperPaysTheShopStaysItsActionTimeGrowsByItsPowerAndWalksHome()
		{
			GameForm gf = Town(3);	// よろず屋
			int k = GameForm.BillKentiku[3];
			// One customer short of the first level's count, so this shopper's visit is the one
			// that fills it.
			GameForm.KentikuRaikyaku[k] = GameForm.KentikuLvUpRaikyaku[k][0] - 1;
			for (int lv = 0; lv < 5; lv++) {
				GameForm.KentikuSeikaku[k][0][lv] = 60;	// a power of +2 on 知恵
				GameForm.KentikuSeikaku[k][1][lv] = 5;	// and -3 on 忠誠
			}
			// A copy of the starting parameters, since the live array changes during the stay.
			short[] para = (short[])GameForm.ZyuminParaNow[GameForm.HumanZyumin[0]].Clone();
			long shikin = GameForm.Shikin;
			RunUntil(gf, 2);
			int tanka = GameForm.HumanTanka[0];
			Assert.True(tanka > 0);
			// The shopper holds 15 before paying, so a price of 4 would leave 11.
			Assert.Equal(15 - tanka, GameForm.HumanChokin[0]);
			Assert.Equal(tanka, GameForm.BillRieki[3]);
			Assert.Equal(shikin + tanka, GameForm.Shikin);
			// the customer that fills the level's count raises the shop type a level (event 6)
			Assert.Equal(2, GameForm.KentikuLevel[k]);
			Assert.Contains((short)6, GameForm.EventMode);
			// RunUntil stops on the first step in mode 2, so the stay lasts KentikuActionMax - 1
			// more steps before mode 0.
			for (int i = 1; i < GameForm.KentikuActionMax[k]; i++) {
				Assert.Equal(2, GameForm.HumanMode[0]);
				gf.RunHumanMove();
			}
			Assert.Equal(0, GameForm.HumanMode[0]);
			Assert.Equal(para[0] + 2, GameForm.ZyuminParaNow[GameForm.HumanZyumin[0]][0]);
			Assert.Equal(para[1] - 3, GameForm.ZyuminParaNow[GameForm.HumanZyumin[0]][1]);
			RunUntil(gf, 1);
			Assert.Equal(GameForm.HumanHome[0], GameForm.HumanBill[0]);
			Assert.Equal(15 - tanka, GameForm.HumanChokin[0]);
		}

		[Fact]
		public void AFarmerAtTheFieldEarnsAndGainsAJobLevel()
		{
			GameForm gf = Town(0);	// 畑
			int z = GameForm.HumanZyumin[0];
			GameForm.HumanJobIndex[0] = 0;
			GameForm.ZyuminJobLevel[z][0] = 1;
			// One point short of JobLevelKeiken[0][0], so one work session is enough to reach
			// level 2; the count then restarts at 0.
			GameForm.HumanJobKeiken[0] = (short)(GameForm.JobLevelKeiken[0][0] - 1);
			RunUntil(gf, 2);
			// Savings are unchanged on arrival; the pay shows only after the work ends.
			Assert.Equal(15, GameForm.HumanChokin[0]);
			RunUntil(gf, 0);
			Assert.True(GameForm.HumanChokin[0] > 15);
			Assert.Equal(2, GameForm.ZyuminJobLevel[z][0]);
			Assert.Equal(0, GameForm.HumanJobKeiken[0]);
		}

		[Fact]
		public void TheWalkingDistanceIsTheResidentsOwn()
		{
			Town(-1);
			GameForm.ZyuminWalkLong[GameForm.HumanZyumin[0]] = 20;
			GameForm.ZyuminWalkLong[0] = 5;
			// With the two distances different, 20 shows the value is looked up through
			// HumanZyumin[0], not taken at index 0.
			Assert.Equal(20, GameForm.SubHumanWalk(0, 0));
		}
	}
}
