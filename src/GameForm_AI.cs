/*
 * Decides new research unlocks from the game state held in GameForm's static arrays.
 * SerchNewKougei finds the building that a given resident stands in and tallies the distinct
 * building types on a fixed set of offsets around it. It also sums the four research pools and
 * counts how many of four resident parameters meet each enabled product's requirements, then walks
 * a fixed list of product ids and unlocks at most one. SerchNewKentiku counts placed buildings,
 * qualifying shop types and housed residents across the town. It then unlocks every building id
 * whose conditions hold, posts one player message for the whole batch and returns how many it
 * unlocked.
 */
namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Unlocks at most one product per call by writing 2 into its KougeiEnabled slot, then
		/// notifies the player. THumanIndex must be a valid resident index, because
		/// HumanZyumin[THumanIndex] is read unconditionally when the parameters are scored. When
		/// the resident is not on a building tile, all neighbour tallies stay zero, so only
		/// candidates with no building condition can still be found.
		/// </summary>
		public void SerchNewKougei(int THumanIndex)
		{
			int kougeiIndex;
			int paraIndex;
			int kougei;
			// Stays -1 until a candidate qualifies. Every later check also tests found == -1, so
			// the first passing id in list order is the only one unlocked on this call.
			int found = -1;
			int buildingPoint = -1;
			int bill = -1;
			// Human coordinates are divided by 600 to get a map cell, so HumanX 1850 falls in cell
			// column 3. Only a cell whose MapIndex is 3 yields a building; every other cell leaves
			// bill at -1.
			if (THumanIndex >= 0 && GameForm.MapIndex[GameForm.HumanX[THumanIndex] / 600][GameForm.HumanY[THumanIndex] / 600] == 3)
			{
				// On a MapIndex 3 cell, MapData holds the building number. That number indexes
				// BillPointX/BillPointY and the other Bill arrays below.
				bill = GameForm.MapData[GameForm.HumanX[THumanIndex] / 600][GameForm.HumanY[THumanIndex] / 600];
				buildingPoint = GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.MapData[GameForm.HumanX[THumanIndex] / 600][GameForm.HumanY[THumanIndex] / 600]]];
			}
			int[] senmonCounts = new int[GameForm.SenmonMax];
			// Keyed by the KentikuPoint value of a neighbouring building's BillKentiku, not by
			// building number. The constant indices tested in the candidate list below are such
			// values.
			int[] buildingCounts = new int[GameForm.KentikuEnabled.Length];
			// Marks building numbers that have already been tallied, so a building that covers
			// several of the scanned cells adds only one to buildingCounts.
			int[] billSeen = new int[GameForm.BillMax];
			int shopCount = 0;
			int slopeCount = 0;
			int roadCount = 0;
			int researchPoint = 0;
			// The research total is the plain sum of the four pools: pools of 50, 30, 20 and 0
			// give 100. This is below every researchPoint threshold below, the lowest of which is
			// 120.
			researchPoint += GameForm.KenkyuPoint[0];
			researchPoint += GameForm.KenkyuPoint[1];
			researchPoint += GameForm.KenkyuPoint[2];
			researchPoint += GameForm.KenkyuPoint[3];
			// Skipped when the resident is not inside a building, leaving every neighbour tally at
			// zero.
			if (bill >= 0)
			{
				// Scans the 25 offset pairs held in AroundX/AroundY, measured from the building's
				// anchor cell BillPointX/BillPointY rather than from the resident's own cell.
				for (int i = 0; i < 25; i++)
				{
					if (GameForm.MapIndex[GameForm.BillPointX[bill] + GameForm.AroundX[i]][GameForm.BillPointY[bill] + GameForm.AroundY[i]] == 3)
					{
						int neighbor = GameForm.MapData[GameForm.BillPointX[bill] + GameForm.AroundX[i]][GameForm.BillPointY[bill] + GameForm.AroundY[i]];
						if (GameForm.BillKouzi[neighbor] == 0)
						{
							for (int senmonIndex = 0; senmonIndex < GameForm.SenmonMax; senmonIndex++)
							{
								if (GameForm.BillSenmon[neighbor][senmonIndex] > 0)
								{
									senmonCounts[GameForm.SenmonPoint[senmonIndex]]++;
								}
							}
						}
						// Counts each distinct neighbour once and never counts the resident's own
						// building. For example, if a type-61 building fills three scanned cells,
						// buildingCounts[61] rises by 1, not 3. A building of the same type as
						// one's own adds to the tally only if it is a different building.
						if (billSeen[neighbor] == 0 && neighbor != bill)
						{
							billSeen[neighbor] = 1;
							// Unlike the BillSenmon tally above, this count does not depend on
							// BillKouzi being zero.
							buildingCounts[GameForm.KentikuPoint[GameForm.BillKentiku[neighbor]]]++;
						}
					}
					int x = GameForm.BillPointX[bill] + GameForm.AroundX[i];
					int y = GameForm.BillPointY[bill] + GameForm.AroundY[i];
					if (x >= 2 && y >= 2 && x < GameForm.MapMaxX - 2 && y < GameForm.MapMaxY - 2)
					{
						if (GameForm.MapTakasa[x][y] % 20 != 0)
						{
							slopeCount++;
						}
						if (GameForm.MapIndex[x][y] == 2)
						{
							roadCount++;
						}
						else if (GameForm.MapIndex[x][y] == 3 && GameForm.KentikuMode[GameForm.BillKentiku[GameForm.MapData[x][y]]] == 5)
						{
							shopCount++;
						}
					}
				}
			}
			Print("工芸チェック 研究ポイント" + researchPoint);
			// One slot per product; each slot ends holding 0 to 4 parameters met. Slots whose
			// KougeiEnabled is not above 0 stay 0, so such a product can never pass the ">= 4"
			// test below.
			int[] paraMatches = new int[GameForm.KougeiEnabled.Length];
			for (kougeiIndex = 0; kougeiIndex < GameForm.KougeiMax; kougeiIndex++)
			{
				if (GameForm.KougeiEnabled[kougeiIndex] > 0)
				{
					// Each of the four parameters counts when the resident's current value from
					// ZyuminParaNow_ is at least the product's requirement. Requirements {10, 20,
					// 0, 5} against values {12, 18, 3, 9} give 3, which misses the 4 that every
					// candidate needs.
					for (paraIndex = 0; paraIndex < 4; paraIndex++)
					{
						if (GameForm.KougeiUpPara[kougeiIndex][paraIndex] <= ZyuminParaNow_(GameForm.HumanZyumin[THumanIndex], paraIndex))
						{
							paraMatches[kougeiIndex]++;
						}
					}
				}
			}
			// Candidate ids are checked in a fixed order. Each id must get 1 from KouEnb and must
			// map through KougeiPointIndex to a slot with all four parameters met, along with its
			// own research and neighbour conditions. Reordering these blocks changes which product
			// wins when several qualify on the same call.
			kougei = 3;
			// Ids 3, 4 and 5 have no research threshold; each needs only a neighbouring building
			// with the given KentikuPoint value, plus the parameters.
			if (this.KouEnb(kougei) == 1 && found == -1 && buildingCounts[62] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 4;
			if (this.KouEnb(kougei) == 1 && found == -1 && buildingCounts[61] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 5;
			if (this.KouEnb(kougei) == 1 && found == -1 && buildingCounts[102] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 6;
			// Research-only candidates. With researchPoint 250, ids 6 (120) and 7 (200) both pass
			// their thresholds, but only 6 is unlocked on this call because found is then set. A
			// later call has to find 7.
			if (this.KouEnb(kougei) == 1 && found == -1 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4 && researchPoint >= 120)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 7;
			if (this.KouEnb(kougei) == 1 && found == -1 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4 && researchPoint >= 200)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 8;
			if (this.KouEnb(kougei) == 1 && found == -1 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4 && researchPoint >= 360)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 9;
			// Needs a neighbour with KentikuPoint 42 and at least 600 research points together.
			// Meeting either condition alone is not enough.
			if (this.KouEnb(kougei) == 1 && found == -1 && buildingCounts[42] > 0 && researchPoint >= 600 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 10;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 160 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 11;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 800 && buildingCounts[28] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 12;
			// Needs neighbours of two different building types, 27 and 26, plus 1200 research
			// points. Id 18 below needs only type 27 at the same threshold, so a town with 27 but
			// no 26 nearby can still reach 18.
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 1200 && buildingCounts[27] > 0 && buildingCounts[26] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 13;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 120 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 14;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 560 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 15;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 800 && buildingCounts[40] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 16;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 320 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 17;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 480 && buildingCounts[85] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 18;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 1200 && buildingCounts[27] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 19;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 1600 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 20;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 2000 && buildingCounts[57] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 21;
			// Id 21 has no research or building condition, so any resident who meets all four
			// parameters for it can unlock it, even when standing outside a building.
			if (this.KouEnb(kougei) == 1 && found == -1 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 22;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 3600 && buildingCounts[96] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 23;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 400 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 24;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 800 && buildingCounts[37] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 25;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 480 && buildingCounts[66] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 26;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 640 && buildingCounts[133] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 27;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 1200 && buildingCounts[97] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 28;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 1000 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 29;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 1800 && buildingCounts[63] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 30;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 2000 && buildingCounts[91] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 31;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 240 && buildingCounts[31] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 32;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 2640 && buildingCounts[93] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 33;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 3080 && buildingCounts[65] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 34;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 3520 && buildingCounts[102] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 35;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 200 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 36;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 352 && buildingCounts[43] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 37;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 480 && buildingCounts[37] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 38;
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 960 && buildingCounts[80] > 0 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			kougei = 39;
			// Uses "> 1" rather than "> 0": at least two distinct buildings with KentikuPoint 103
			// must be near, since billSeen counts each building once.
			if (this.KouEnb(kougei) == 1 && found == -1 && researchPoint >= 3960 && buildingCounts[103] > 1 && paraMatches[GameForm.KougeiPointIndex[kougei]] >= 4)
			{
				GameForm.KougeiEnabled[GameForm.KougeiPointIndex[kougei]] = 2;
				found = kougei;
			}
			// Runs only when one product was unlocked on this call. found then holds its id, which
			// is mapped again through KougeiPointIndex for the name lookups.
			if (found >= 0)
			{
				GameForm.KeyDown[5] = 0;
				// NewsTalk[15] works as a one-time flag. The event with arguments (4, 15,
				// resident) is queued only on the first discovery while the flag stays nonzero;
				// later discoveries print and post messages only.
				if (GameForm.NewsTalk[15] == 0)
				{
					GameForm.NewsTalk[15] = 1;
					AddEvent(4, 15, THumanIndex);
				}
				// Writes a log line with the resident's name and the product name, taken from
				// KougeiName through the same KougeiPointIndex mapping.
				Print(GameForm.ZyuminName[GameForm.HumanZyumin[THumanIndex]] + " " + GameForm.KougeiName[GameForm.KougeiPointIndex[found]] + "を発見");
				// The product name is passed through LT on its own. It is then joined to the
				// resident's name with a tab and given as the single argument that fills the
				// template's <0> and <1> placeholders.
				AddMessage(0, 0, MyFormBase.LT("<0>『<1>』を考案", GameForm.ZyuminName[GameForm.HumanZyumin[THumanIndex]] + "\t" + MyFormBase.LT(GameForm.KougeiName[GameForm.KougeiPointIndex[found]])));
			}
		}

		/// <summary>
		/// Unlike SerchNewKougei, every building id whose conditions hold is unlocked on the same
		/// call, by writing 2 or 3 into its KentikuEnabled slot. Returns the number unlocked, which
		/// is 0 when nothing qualifies.
		/// </summary>
		public int SerchNewKentiku()
		{
			int index;
			int kentiku;
			int residentCount;
			// Keeps the most recent id unlocked; it is read only when exactly one id was found,
			// and is then that single id.
			int lastFound = 0;
			int foundCount = 0;
			// Sized to the building table, so every candidate in the fixed list below fits even if
			// all of them pass at once.
			int[] foundList = new int[GameForm.KentikuEnabled.Length];
			int[] billCounts = new int[GameForm.KentikuPointIndex.Length];
			int companyShopCount = 0;
			index = 0;
			// Counts enabled buildings across every BillMax slot whose BillKouzi is zero, keyed by
			// the KentikuPoint of their type. The counts are taken before any unlock below, so an
			// id unlocked on this call cannot meet a billCounts condition until such a building is
			// actually placed.
			while (index < GameForm.BillMax)
			{
				if (GameForm.BillEnabled[index] > 0 && GameForm.BillKouzi[index] == 0)
				{
					billCounts[GameForm.KentikuPoint[GameForm.BillKentiku[index]]]++;
				}
				index++;
			}
			index = 0;
			// Counts building types, not placed buildings. A type counts when its KentikuMode is 2
			// and KaishaPListMax at its KentikuPoint is above zero, so building more copies of one
			// type never raises this number.
			while (index < GameForm.KentikuMax)
			{
				if (GameForm.KaishaPListMax[GameForm.KentikuPoint[index]] > 0 && GameForm.KentikuMode[index] == 2)
				{
					companyShopCount++;
				}
				index++;
			}
			int senmonCount = 0;
			index = 0;
			while (index < GameForm.SenmonMax)
			{
				if (GameForm.SenmonPointList[index] > 0)
				{
					senmonCount++;
				}
				index++;
			}
			residentCount = 0;
			index = 0;
			// Counts enabled residents who have a home (HumanHome >= 0) whose building type has
			// KentikuMode 1. A resident with HumanHome -1 is skipped before the lookup, so the -1
			// never indexes BillKentiku.
			while (index < GameForm.HumanMax)
			{
				if (GameForm.HumanEnabled[index] > 0 && GameForm.HumanHome[index] >= 0 && GameForm.KentikuMode[GameForm.BillKentiku[GameForm.HumanHome[index]]] == 1)
				{
					residentCount++;
				}
				index++;
			}
			// Each block needs KenEnb to return 1 and the town state to meet the block's
			// condition. Blocks that write 3 produce the "added" message below; those that write 2
			// produce the "can be researched" message. Because no block depends on another block's
			// result in the same call, their order affects only foundList order and lastFound.
			kentiku = 35;
			// TownRank[0] must be at or below the limit. With a rank of 45, this id (limit 60)
			// passes, while 132 (limit 20) and 131 (limit 10) fail.
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 4 && GameForm.TownRank[0] <= 60)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 123;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 4)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 125;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 120;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 124;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 4)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 12;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 5 && residentCount >= 20)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 18;
			// Thresholds on companyShopCount count qualifying shop types, as tallied above. So 8
			// means eight distinct types, however many copies of each are built.
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && companyShopCount >= 8)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 81;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 33;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 34;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 130;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 7;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && companyShopCount >= 15)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 137;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && GameForm.TownRank[0] <= 100)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 132;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && GameForm.TownRank[0] <= 20)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 131;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 4 && GameForm.TownRank[0] <= 10)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 138;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 5 && GameForm.TownRank[0] <= 50)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 136;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 5 && GameForm.TownRank[0] <= 50)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 9;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 5)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 82;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && companyShopCount >= 7)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 3;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 23;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && companyShopCount >= 14)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 20;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 51;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && companyShopCount >= 8)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 52;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && companyShopCount >= 8)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 53;
			// TownKokudaka thresholds are compared inclusively: a value of exactly 8000 passes.
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && GameForm.TownKokudaka >= 8000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 56;
			// Requires at least one placed building counted under KentikuPoint 66. Id 66 itself
			// unlocks only once a building counted under 60 exists (see below), so these two form
			// a chain: at least one call must pass after 66's unlock, and after such a building is
			// placed, before 56 can appear.
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && billCounts[66] > 0)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 57;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && GameForm.TownKokudaka >= 38000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 39;
			// Shikin is compared as a long, hence the 400L literal. Id 39 needs both the funds and
			// eight qualifying shop types.
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && GameForm.Shikin >= 400L && companyShopCount >= 8)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 40;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && companyShopCount >= 13)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 59;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 60;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && GameForm.TownKokudaka >= 4500)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 61;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && GameForm.TownKokudaka >= 20000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 66;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && billCounts[60] > 0)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 68;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1 && GameForm.Shikin >= 600L && GameForm.TownKokudaka >= 6000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 69;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && GameForm.TownKokudaka >= 12000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 70;
			// TimeDay is a week counter, four to each month as the log below shows. Thresholds
			// such as 28 or 33 are inclusive week counts.
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1 && GameForm.TimeDay >= 28)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 85;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1 && GameForm.TimeDay >= 33)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 89;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && GameForm.TownKokudaka >= 24000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 37;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1 && GameForm.TimeDay >= 29)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 62;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 4 && GameForm.TownKokudaka >= 40000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 93;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1 && companyShopCount >= 13)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 94;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && GameForm.TownKokudaka >= 7000 && companyShopCount >= 12)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 73;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1 && GameForm.TownKokudaka >= 12000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 74;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && GameForm.TimeDay >= 125)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 41;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 72;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1 && GameForm.TimeDay >= 29)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 42;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && GameForm.TownKokudaka >= 10000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 83;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && GameForm.TownKokudaka >= 20000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 58;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && GameForm.TownKokudaka >= 43000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 63;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && companyShopCount >= 6)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 64;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && GameForm.TownKokudaka >= 70000 && GameForm.TimeDay >= 77)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 86;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && GameForm.TownKokudaka >= 50000 && GameForm.TimeDay >= 173)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 87;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && GameForm.TownKokudaka >= 150000 && GameForm.TimeDay >= 509)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 43;
			// Depends on NewsTalk[6] being nonzero, a flag set elsewhere rather than a count of
			// town state.
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1 && GameForm.NewsTalk[6] > 0)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 95;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && GameForm.TownKokudaka >= 82000 && GameForm.TimeDay >= 365)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 96;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 4 && GameForm.TownKokudaka >= 78000 && GameForm.TimeDay >= 605)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 97;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 4 && GameForm.TownKokudaka >= 66000 && GameForm.TimeDay >= 269)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 91;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && GameForm.TownKokudaka >= 60000 && GameForm.TimeDay >= 221)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 54;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 1 && GameForm.TownKokudaka >= 30000 && billCounts[26] > 0)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 102;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 5 && GameForm.TimeDay >= 613)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 80;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && GameForm.TimeDay >= 101)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 27;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && GameForm.TimeDay >= 365)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 36;
			// The only candidate with no TownStar condition. It depends only on a placed building
			// counted under KentikuPoint 26 and TimeDay reaching 317.
			if (this.KenEnb(kentiku) == 1 && billCounts[26] > 0 && GameForm.TimeDay >= 317)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 45;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 3 && GameForm.TownKokudaka >= 35000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 28;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && GameForm.TownKokudaka >= 15000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			kentiku = 32;
			if (this.KenEnb(kentiku) == 1 && GameForm.TownStar >= 2 && GameForm.TownKokudaka >= 25000)
			{
				GameForm.KentikuEnabled[GameForm.KentikuPointIndex[kentiku]] = 2;
				foundList[foundCount++] = kentiku;
				lastFound = kentiku;
			}
			// One unlock names the building. The name is taken from lastFound, which is then the
			// only entry in foundList. Zero unlocks post nothing.
			if (foundCount == 1)
			{
				// The KentikuEnabled value just written decides the wording: 3 gives the "added"
				// message and 2 the "can be researched" message.
				if (GameForm.KentikuEnabled[GameForm.KentikuPointIndex[lastFound]] == 3)
				{
					AddMessage(0, 0, MyFormBase.LT("『<0>』が追加されました!!", MyFormBase.LT(GameForm.KentikuName[GameForm.KentikuPointIndex[lastFound]])), 0, 35);
				}
				else
				{
					AddMessage(0, 0, MyFormBase.LT("『<0>』が研究できます", MyFormBase.LT(GameForm.KentikuName[GameForm.KentikuPointIndex[lastFound]])), 0, 35);
				}
			}
			else if (foundCount >= 2)
			{
				// With two or more unlocks, one general message is posted instead of naming each
				// building; the individual names go only to the log loop below.
				AddMessage(0, 0, "研究できるお店が増えました", 0, 35);
			}
			index = 0;
			while (index < foundCount)
			{
				// Logs each unlock with a month and week derived from TimeDay. TimeDay 29 gives
				// 29/4 = 7, 7 % 12 + 1 = 8 for the month, and 29 % 4 + 1 = 2 for the week, so the
				// date repeats every 48 weeks.
				Print(string.Concat(new object[]
				{
					GameForm.TimeDay / 4 % 12 + 1,
					"月",
					GameForm.TimeDay % 4 + 1,
					"週 建物 ",
					GameForm.KentikuName[GameForm.KentikuPointIndex[foundList[index]]],
					"が追加"
				}));
				index++;
			}
			// The count matches the number of KentikuEnabled writes made on this call.
			return foundCount;
		}
	}
}
