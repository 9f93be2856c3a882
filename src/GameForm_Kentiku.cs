/*
 * Places a building (TMode 0), checks whether one could be placed (TMode 2), or removes one (TMode
 * 1 or 3) by writing into shared static parallel arrays. The Bill* arrays are indexed by building
 * slot, the Objec* arrays by display-object slot, and MapIndex/MapData by tile. Afterwards
 * SimKentiku redraws fences around the footprint and rebuilds KaishaPList from every enabled
 * building slot. SimChange swaps the type of an existing slot and restarts its construction.
 * MapCheck judges one step between tiles from the two tiles' MapIndex codes plus the through-way
 * setting and flip of any building on them. SimKentiku overwrites the shared fields BillIndex,
 * HumanIndex, ObjecIndex and TList, so callers reading them afterwards see this call's values.
 */
namespace form {
	using System;

	public partial class GameForm : MyFormBase {

		/// <summary>
		/// Returns the new slot index, or -1 when a build fails. TMode 2 returns the slot that
		/// would be used and commits no building data. Removal modes always return 0, since
		/// BillResult is never set on that path.
		/// </summary>
		public static int SimKentiku(int TPoint, int TX, int TY, int TMode, int TKansei, int THanten) {
			int a, b;
			int ObjecPoint = 0;
			int PointX = TX;
			int PointY = TY;
			int BillResult = 0;
			try {
				// Heyago is the number of display objects the building needs: 1, plus one per
				// KenPlusPoint entry equal to TPoint, raised to at least 2 for shapes 1 and 2. For
				// example, shape 1 with no matches gives 2, and shape 0 with two matches gives 3.
				if (TMode == 0 || TMode == 2) {
					int Heyago = 1;
					int Objec = 0;
					int[] ObjecWork = new int[BillPlusObjec[0].Length];
					int TenninFlag = 0;
					// Only types whose KentikuMode is 1 need a free human slot and a resident; all
					// other types skip both searches.
					if (KentikuMode[KentikuPointIndex[TPoint]] == 1) {
						TenninFlag = 1;
					}
					for (a = 0; a < ObjecWork.Length; a++) {
						ObjecWork[a] = -1;
					}
					for (a = 0; a < KenPlusMax; a++) {
						if (TPoint == KenPlusPoint[a]) {
							Heyago++;
						}
					}
					if (KentikuKatati[KentikuPointIndex[TPoint]] == 1 || KentikuKatati[KentikuPointIndex[TPoint]] == 2) {
						if (Heyago < 2) {
							Heyago = 2;
						}
					}

					// Takes the lowest free building slot and leaves -1 when every slot is in use,
					// which later selects the "cannot add more" message.
					BillIndex = -1;
					for (a = 0; a < BillEnabled.Length; a++) {
						if (BillEnabled[a] == 0) {
							BillIndex = a;
							break;
						}
					}

					HumanIndex = -1;
					if (TenninFlag == 1) {
						for (a = 0; a < HumanTime.Length; a++) {
							if (HumanEnabled[a] == 0) {
								HumanIndex = a;
								break;
							}
						}
					}

					// Object slots are reserved in a copy of ObjecEnabled so a failed or dry-run
					// build leaves the real pool untouched. Each outer pass claims the lowest
					// still-free slot, so ObjecWork fills with ascending indices. Objec ends below
					// Heyago when the pool runs out.
					int[] ObjecEnabledWork = new int[ObjecEnabled.Length];
					for (a = 0; a < ObjecEnabled.Length; a++) {
						ObjecEnabledWork[a] = ObjecEnabled[a];
					}
					for (b = 0; b < Heyago; b++) {
						for (a = 0; a < ObjecEnabled.Length; a++) {
							if (ObjecEnabledWork[a] == 0) {
								ObjecEnabledWork[a] = 1;
								ObjecWork[Objec] = a;
								Objec++;
								break;
							}
						}
					}

					// 入居住民選択
					int ZyuminIndex = -1;
					if (TenninFlag == 1) {
						// A preset IzyuZyuminIndex bypasses the random choice. Otherwise
						// candidates start at index 1 and must have ZyuminEnabled 2, ZyuminSyurui
						// 0 and a rank no higher than TownStar. While TownStart is 0, only job
						// index 0 qualifies; later, IzyuJobIndex filters the list when it is set.
						if (IzyuZyuminIndex >= 0) {
							ZyuminIndex = IzyuZyuminIndex;
						} else {
							TListMax = 0;
							for (b = 1; b < ZyuminEnabled.Length; b++) {
								if (ZyuminEnabled[b] == 2 && ZyuminSyurui[b] == 0 && TownStar >= ZyuminRank[b]) {
									if (TownStart == 0) {
										if (ZyuminJobIndex[b] == 0) {
											TList[TListMax++] = b;
										}
									} else if (IzyuJobIndex >= 0) {
										if (IzyuJobIndex == ZyuminJobIndex[b]) {
											TList[TListMax++] = b;
										}
									} else {
										TList[TListMax++] = b;
									}
								}
							}
							if (TListMax > 0) {
								// Picks one candidate through Rndm over the filled part of TList;
								// with no candidates ZyuminIndex stays -1 and the build fails.
								ZyuminIndex = TList[Rndm(TListMax)];
							}
						}
					} else {
						// Setting 0 here only lets non-resident buildings pass the ZyuminIndex >=
						// 0 test below; index 0 is never used as a resident.
						ZyuminIndex = 0;
					}

					bool Seikou = false;
					// Commits only when there is a free building slot and enough objects, and, for
					// resident types, both a human slot and a resident.
					if (BillIndex >= 0 && Objec >= Heyago) {
						if (TenninFlag == 0 || (TenninFlag == 1 && HumanIndex >= 0 && ZyuminIndex >= 0)) {
							if (TMode == 0) {
								// The first reserved object becomes the building's main object;
								// any further ones become extras below.
								ObjecIndex = ObjecWork[0];
								BillResult = BillIndex;
								BillEnabled[BillIndex] = 1;
								BillPointX[BillIndex] = (sbyte)TX;
								BillPointY[BillIndex] = (sbyte)TY;
								PointX = BillPointX[BillIndex];
								PointY = BillPointY[BillIndex];
								BillKentiku[BillIndex] = KentikuPointIndex[TPoint];
								ObjecPoint = KentikuKatati[BillKentiku[BillIndex]];
								// The name and number come from the per-type counter plus one, and
								// the counter is then incremented. A counter at 2 gives number 3
								// and leaves the counter at 3.
								BillName[BillIndex] = MyFormBase.LT("その <0>", KentikuNumber[BillKentiku[BillIndex]] + 1);
								BillNumber[BillIndex] = (short)(KentikuNumber[BillKentiku[BillIndex]] + 1);
								BillInNow[BillIndex] = 0;
								BillInMax[BillIndex] = KentikuInMax[KentikuPointIndex[TPoint]];
								BillRieki[BillIndex] = 0;
								KentikuNumber[BillKentiku[BillIndex]]++;
								BillRaikyaku[BillIndex] = 0;
								BillMast[BillIndex] = 0;
								BillWaitMax[BillIndex] = 0;
								BillPlantIndex[BillIndex] = 0;
								BillPlantStep[BillIndex] = 0;
								BillTime[BillIndex] = 0;
								BillKaziMode[BillIndex] = 0;
								BillKaziTime[BillIndex] = 0;
								BillKaziPower[BillIndex] = 0;
								BillMeet[BillIndex] = 0;
								BillUpKokudaka[BillIndex] = 0;
								BillUpHanbai[BillIndex] = 0;
								for (a = 0; a < BillUpPara[0].Length; a++) {
									BillUpPara[BillIndex][a] = 0;
								}
								BillSeichoNow[BillIndex] = 0;
								// The growth limit is read from the row for the type's current
								// level (level minus one, so the level must be at least 1); a zero
								// limit is raised to 1.
								BillSeichoMax[BillIndex] = (short)KentikuSeichoMax[KentikuPointIndex[TPoint]][KentikuLevel[KentikuPointIndex[TPoint]] - 1];
								if (BillSeichoMax[BillIndex] == 0) {
									BillSeichoMax[BillIndex] = 1;
								}
								for (a = 0; a < BillPlantKakoIndex[0].Length; a++) {
									BillPlantKakoIndex[BillIndex][a] = -1;
									BillPlantKakoNedan[BillIndex][a] = -1;
								}
								BillPlantMost[BillIndex] = 0;
								BillPlantTime[BillIndex] = 0;
								BillPlantNedan[BillIndex] = 0;
								// Only an already-complete placement (TKansei 1) raises the type's
								// new-entry flag, and only from 0.
								if (KaishaPListNew[KentikuPoint[BillKentiku[BillIndex]]] == 0 && TKansei == 1) {
									KaishaPListNew[KentikuPoint[BillKentiku[BillIndex]]] = 1;
								}
								for (a = 0; a < ObjecFukidasiTime[ObjecIndex].Length; a++) {
									ObjecFukidasiTime[ObjecIndex][a] = 0;
									ObjecFukidasiIndex[ObjecIndex][a] = 0;
									ObjecFukidasiPlus[ObjecIndex][a] = 0;
								}
								BillObjec[BillIndex] = (short)ObjecIndex;
								BillGraph[BillIndex] = (short)KentikuGraph[KentikuPointIndex[TPoint]];
								// With no construction time or TKansei 1 the building starts in
								// state 1 with its timer at 1000; otherwise state 3 with timer 0.
								// MapCheck treats a building as passable only in state 0, which
								// neither value is.
								if (KentikuKouziTime[KentikuPointIndex[TPoint]] == 0 || TKansei == 1) {
									BillKouzi[BillIndex] = 1;
									BillTime[BillIndex] = 1000;
								} else {
									BillKouzi[BillIndex] = 3;
									BillTime[BillIndex] = 0;
								}
								ObjecEnabled[ObjecIndex] = 1;
								ObjecVisible[ObjecIndex] = 1;
								ObjecTakasa[ObjecIndex] = 0;
								ObjecBill[ObjecIndex] = (short)BillIndex;
								ObjecHanten[ObjecIndex] = (sbyte)THanten;
								ObjecKentiku[ObjecIndex] = KentikuPointIndex[TPoint];
								ObjecSyurui[ObjecIndex] = 2;
								int WorkIndex = 0;
								BillPlusObjecMax[BillIndex] = 0;
								// For shapes 1 and 2 the second reserved object becomes the first
								// extra, hidden, with ObjecSyurui 2, before SetBillKouzi runs.
								if (KentikuKatati[KentikuPointIndex[TPoint]] == 1 || KentikuKatati[KentikuPointIndex[TPoint]] == 2) {
									WorkIndex = BillPlusObjecMax[BillIndex] + 1;
									BillPlusObjec[BillIndex][BillPlusObjecMax[BillIndex]] = (short)ObjecWork[WorkIndex];
									BillPlusObjecMax[BillIndex]++;
									ObjecEnabled[ObjecWork[WorkIndex]] = 1;
									ObjecHanten[ObjecWork[WorkIndex]] = ObjecHanten[ObjecIndex];
									ObjecVisible[ObjecWork[WorkIndex]] = 0;
									ObjecKentiku[ObjecWork[WorkIndex]] = KentikuPointIndex[TPoint];
									ObjecSyurui[ObjecWork[WorkIndex]] = 2;
									ObjecBill[ObjecWork[WorkIndex]] = (short)BillIndex;
								}
								SetBillKouzi(BillIndex);
								// Further extras continue from ObjecWork[BillPlusObjecMax+1] with
								// ObjecSyurui 1. For shape 1 with Heyago 3: ObjecWork[1] goes in
								// above, then this loop runs once for a=1 and adds ObjecWork[2].
								// For shape 0 with Heyago 2 it adds ObjecWork[1].
								if (Heyago > 1) {
									for (a = BillPlusObjecMax[BillIndex]; a < Heyago - 1; a++) {
										WorkIndex = BillPlusObjecMax[BillIndex] + 1;
										BillPlusObjec[BillIndex][BillPlusObjecMax[BillIndex]] = (short)ObjecWork[WorkIndex];
										BillPlusObjecMax[BillIndex]++;
										ObjecEnabled[ObjecWork[WorkIndex]] = 1;
										ObjecHanten[ObjecWork[WorkIndex]] = ObjecHanten[ObjecIndex];
										ObjecVisible[ObjecWork[WorkIndex]] = 0;
										ObjecKentiku[ObjecWork[WorkIndex]] = KentikuPointIndex[TPoint];
										ObjecSyurui[ObjecWork[WorkIndex]] = 1;
										ObjecBill[ObjecWork[WorkIndex]] = (short)BillIndex;
									}
								}
								// ObjecMax becomes one past the highest enabled object slot, so
								// loops bounded by it cover the new objects.
								for (a = 0; a < ObjecEnabled.Length; a++) {
									if (ObjecEnabled[a] > 0) {
										ObjecMax = a + 1;
									}
								}

								if (BillIndex + 1 > BillMax) {
									BillMax = BillIndex + 1;
								}

								// MapIndex 3 marks building tiles, and MapData keeps the slot so
								// any footprint tile leads back to the building. Shape 1 also
								// covers x-1, shape 2 covers y-1, and shape 3 covers the 2x2 block
								// toward lower x and y. TX and TY are therefore the high corner
								// and must be at least 1 for those shapes.
								MapIndex[TX][TY] = 3;
								MapData[TX][TY] = (short)BillIndex;
								if (KentikuKatati[BillKentiku[BillIndex]] == 1) {
									MapIndex[TX - 1][TY] = 3;
									MapData[TX - 1][TY] = (short)BillIndex;
								} else if (KentikuKatati[BillKentiku[BillIndex]] == 2) {
									MapIndex[TX][TY - 1] = 3;
									MapData[TX][TY - 1] = (short)BillIndex;
								} else if (KentikuKatati[BillKentiku[BillIndex]] == 3) {
									MapIndex[TX - 1][TY] = 3;
									MapData[TX - 1][TY] = (short)BillIndex;
									MapIndex[TX][TY - 1] = 3;
									MapData[TX][TY - 1] = (short)BillIndex;
									MapIndex[TX - 1][TY - 1] = 3;
									MapData[TX - 1][TY - 1] = (short)BillIndex;
								}

								if (TenninFlag == 1) { // 家族
									// The resident joins with this slot as home. An event is
									// raised only after TownStart is set, while MainMode is 0, and
									// when AddHuman returned a valid index.
									int HumanOnkai = AddHuman(ZyuminPoint[ZyuminIndex], 0, BillIndex);
									if (TownStart != 0 && MainMode == 0 && HumanOnkai >= 0) {
										AddEvent(2, HumanOnkai, 0);
									}
								}
								Seikou = true;
							}
						}
					}

					if (!Seikou) {
						// Messages appear only for a real build and report the first failing check
						// in order: no building slot, then too few objects, then anything else.
						if (TMode == 0) {
							if (BillIndex < 0) {
								AddMessage(1, 0, "これ以上建物を追加できません");
							} else if (Objec < Heyago) {
								AddMessage(1, 0, "ｵﾌﾞｼﾞｪｸﾄ数の限界です");
							} else {
								AddMessage(1, 0, "建築失敗");
							}
						}
						BillResult = -1;

						// A dry run reports the slot it would have used when every check passes,
						// even though nothing was written.
						if (TMode == 2 && BillIndex >= 0 && Objec >= Heyago) {
							if (TenninFlag == 0 || (TenninFlag == 1 && HumanIndex >= 0 && ZyuminIndex >= 0)) {
								BillResult = BillIndex;
							}
						}
					}
					ObjecRefresh = 1;
				} else if (TMode == 1 || TMode == 3) {
					BillIndex = -1;
					// Any tile of a multi-tile building works here, because MapData holds the slot
					// on every covered tile.
					if (MapIndex[TX][TY] == 3) {
						BillIndex = MapData[TX][TY];
					}
					if (BillIndex >= 0) {
						// The stored anchor and shape are kept so the fence update below covers
						// the whole former footprint.
						PointX = BillPointX[BillIndex];
						PointY = BillPointY[BillIndex];
						ObjecPoint = KentikuKatati[BillKentiku[BillIndex]];
						// Removes every living human whose home is this slot, scanning up to
						// HumanMax.
						for (b = 0; b < HumanMax; b++) {
							if (HumanEnabled[b] > 0) {
								if (HumanHome[b] == BillIndex) {
									DelHuman(b);
								}
							}
						}
						if (BillPlusObjecMax[BillIndex] > 0) {
							for (a = 0; a < BillPlusObjecMax[BillIndex]; a++) {
								ObjecEnabled[BillPlusObjec[BillIndex][a]] = 0;
								for (b = 0; b < ObjecFukidasiTime[BillPlusObjec[BillIndex][a]].Length; b++) {
									ObjecFukidasiTime[BillPlusObjec[BillIndex][a]][b] = 0;
									ObjecFukidasiIndex[BillPlusObjec[BillIndex][a]][b] = 0;
									ObjecFukidasiPlus[BillPlusObjec[BillIndex][a]][b] = 0;
								}
							}
						}
						BillPlusObjecMax[BillIndex] = 0;
						for (a = 0; a < ObjecFukidasiTime[BillObjec[BillIndex]].Length; a++) {
							ObjecFukidasiTime[BillObjec[BillIndex]][a] = 0;
							ObjecFukidasiIndex[BillObjec[BillIndex]][a] = 0;
							ObjecFukidasiPlus[BillObjec[BillIndex]][a] = 0;
						}
						// Clears the same footprint the placement wrote, setting each tile to
						// MapIndex 0 with MapData 1.
						MapIndex[BillPointX[BillIndex]][BillPointY[BillIndex]] = 0;
						MapData[BillPointX[BillIndex]][BillPointY[BillIndex]] = 1;
						if (KentikuKatati[BillKentiku[BillIndex]] == 1) {
							MapIndex[BillPointX[BillIndex] - 1][BillPointY[BillIndex]] = 0;
							MapData[BillPointX[BillIndex] - 1][BillPointY[BillIndex]] = 1;
						} else if (KentikuKatati[BillKentiku[BillIndex]] == 2) {
							MapIndex[BillPointX[BillIndex]][BillPointY[BillIndex] - 1] = 0;
							MapData[BillPointX[BillIndex]][BillPointY[BillIndex] - 1] = 1;
						} else if (KentikuKatati[BillKentiku[BillIndex]] == 3) {
							MapIndex[BillPointX[BillIndex] - 1][BillPointY[BillIndex]] = 0;
							MapData[BillPointX[BillIndex] - 1][BillPointY[BillIndex]] = 1;
							MapIndex[BillPointX[BillIndex]][BillPointY[BillIndex] - 1] = 0;
							MapData[BillPointX[BillIndex]][BillPointY[BillIndex] - 1] = 1;
							MapIndex[BillPointX[BillIndex] - 1][BillPointY[BillIndex] - 1] = 0;
							MapData[BillPointX[BillIndex] - 1][BillPointY[BillIndex] - 1] = 1;
						}

						ObjecEnabled[BillObjec[BillIndex]] = 0;

						// Only the enabled flags are cleared; the other Bill fields remain until
						// the next placement resets them, and BillMax and ObjecMax are not
						// lowered.
						BillEnabled[BillIndex] = 0;
					}
				}

				// Fences are recomputed for each footprint tile except on dry runs and
				// pre-completed placements. After a failed build ObjecPoint stays 0, so only (TX,
				// TY) is refreshed.
				if (TMode != 2 && TKansei == 0) {
					GameForm.SimFence(PointX, PointY, 0, 0);
					if (ObjecPoint == 1) {
						GameForm.SimFence(PointX - 1, PointY, 0, 0);
					} else if (ObjecPoint == 2) {
						GameForm.SimFence(PointX, PointY - 1, 0, 0);
					} else if (ObjecPoint == 3) {
						GameForm.SimFence(PointX - 1, PointY, 0, 0);
						GameForm.SimFence(PointX, PointY - 1, 0, 0);
						GameForm.SimFence(PointX - 1, PointY - 1, 0, 0);
					}
				}

				// 会社情報の更新
				for (a = 0; a < KaishaPListMax.Length; a++) {
					KaishaPListMax[a] = 0;
				}
				for (a = 0; a < BillMax; a++) {
					if (BillEnabled[a] == 1) {
						KaishaPList[KentikuPoint[BillKentiku[a]]][KaishaPListMax[KentikuPoint[BillKentiku[a]]]] = (short)a;
						KaishaPListMax[KentikuPoint[BillKentiku[a]]]++;
					}
				}
			} catch (Exception e) {
				// Any exception is printed and swallowed; state written before the throw stays as
				// it is, and the current BillResult is returned.
				Print("SimKentｴﾗｰ" + e.ToString());
			}
			return BillResult;
		}

		/// <summary>
		/// Changes the type of an existing slot and restarts its construction in state 3 with its
		/// timer at 0, taking the graphic from the new type. The footprint, extra objects, per-type
		/// numbering and company lists are left untouched.
		/// </summary>
		public void SimChange(int TBillIndex, int TKentikuIndex) {
			BillKentiku[TBillIndex] = (short)TKentikuIndex;
			BillKouzi[TBillIndex] = 3;
			BillTime[TBillIndex] = 0;
			BillGraph[TBillIndex] = (short)KentikuGraph[BillKentiku[TBillIndex]];
			SetBillKouzi(TBillIndex);
			ObjecRefresh = 1;
			// Shows a speech bubble over the building's main object through CallFuki.
			CallFuki(0, 11, 1, 50, BillObjec[TBillIndex]);
		}

		/// <summary>
		/// 移動可能なマップかチェック
		/// </summary>
		/// <param name="x">移動元X</param>
		/// <param name="y">移動元Y</param>
		/// <param name="x2">移動先X</param>
		/// <param name="y2">移動先Y</param>
		/// <param name="TMode">1:種別2のマスへも移動可</param>
		public int MapCheck(int x, int y, int x2, int y2, int TMode) {
			// These shorter overloads pass 0 for both direction and goal, so any direction passes
			// the axis tests and entering a building requires a matching axis.
			return MapCheck(x, y, x2, y2, TMode, 0, 0);
		}
		public int MapCheck(int x, int y, int x2, int y2, int TMode, int TDirect) {
			return MapCheck(x, y, x2, y2, TMode, TDirect, 0);
		}
		/// <summary>
		/// Returns 1 when the step is allowed, otherwise 0. Building tiles count only in
		/// construction state 0. A through-way setting of 1 unflipped, or 2 flipped, opens
		/// directions 2 and 4; the opposite pairing opens 1 and 3; TDirect 0 passes either axis.
		/// TGoal 1 lets the walker enter any finished building on a non-building tile regardless of
		/// axis. Example: from a tile coded 1 onto a building with setting 1 and flip 1, direction
		/// 2 gives 0, direction 3 gives 1, and TGoal 1 gives 1.
		/// </summary>
		public int MapCheck(int x, int y, int x2, int y2, int TMode, int TDirect, int TGoal) { // TGoal=目標位置なので、中に入る可能性がある
			int ret = 0;
			// Tiles coded 0 and 1 follow identical rules as a source: code 1 is always enterable,
			// code 2 only with TMode 1, and code 3 through the axis tests.
			if (MapIndex[x][y] == 0) {
				if (MapIndex[x2][y2] == 1) {
					ret = 1;
				}
				if (MapIndex[x2][y2] == 2 && TMode == 1) {
					ret = 1;
				}
				if (MapIndex[x2][y2] == 3) {
					if (BillKouzi[MapData[x2][y2]] == 0) {
						if (TGoal == 1) {
							ret = 1;
						} else {
							if ((KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 1 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 0) || (KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 2 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 1)) {
								if (TDirect == 0 || TDirect == 2 || TDirect == 4) {
									ret = 1;
								}
							}
							if ((KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 2 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 0) || (KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 1 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 1)) {
								if (TDirect == 0 || TDirect == 1 || TDirect == 3) {
									ret = 1;
								}
							}
						}
					}
				}
			}
			if (MapIndex[x][y] == 1) {
				if (MapIndex[x2][y2] == 1) {
					ret = 1;
				}
				if (MapIndex[x2][y2] == 2 && TMode == 1) {
					ret = 1;
				}
				if (MapIndex[x2][y2] == 3) {
					if (BillKouzi[MapData[x2][y2]] == 0) {
						if (TGoal == 1) {
							ret = 1;
						} else {
							if ((KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 1 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 0) || (KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 2 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 1)) {
								if (TDirect == 0 || TDirect == 2 || TDirect == 4) {
									ret = 1;
								}
							}
							if ((KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 2 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 0) || (KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 1 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 1)) {
								if (TDirect == 0 || TDirect == 1 || TDirect == 3) {
									ret = 1;
								}
							}
						}
					}
				}
			}
			// Leaving a tile coded 2 allows entering another code-2 tile even when TMode is 0.
			if (MapIndex[x][y] == 2) {
				if (MapIndex[x2][y2] == 1) {
					ret = 1;
				}
				if (MapIndex[x2][y2] == 2) {
					ret = 1;
				}
				if (MapIndex[x2][y2] == 3) {
					if (BillKouzi[MapData[x2][y2]] == 0) {
						if (TGoal == 1) {
							ret = 1;
						} else {
							if ((KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 1 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 0) || (KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 2 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 1)) {
								if (TDirect == 0 || TDirect == 2 || TDirect == 4) {
									ret = 1;
								}
							}
							if ((KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 2 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 0) || (KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 1 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 1)) {
								if (TDirect == 0 || TDirect == 1 || TDirect == 3) {
									ret = 1;
								}
							}
						}
					}
				}
			}
			// From a building tile, a step is possible only while that building is in state 0; in
			// any other state the result stays 0.
			if (MapIndex[x][y] == 3) {
				if (BillKouzi[MapData[x][y]] == 0) {
					// A building with through-way setting 0 can be left toward any allowed tile,
					// but entering a neighbouring building still needs a matching axis, since
					// TGoal is not checked here.
					if (KentikuNukemiti[BillKentiku[MapData[x][y]]] == 0) {
						if (MapIndex[x2][y2] == 1) {
							ret = 1;
						}
						if (MapIndex[x2][y2] == 2 && TMode == 1) {
							ret = 1;
						}
						if (MapIndex[x2][y2] == 3) {
							if (BillKouzi[MapData[x2][y2]] == 0) {
								if ((KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 1 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 0) || (KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 2 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 1)) {
									if (TDirect == 0 || TDirect == 2 || TDirect == 4) {
										ret = 1;
									}
								}
								if ((KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 2 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 0) || (KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 1 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 1)) {
									if (TDirect == 0 || TDirect == 1 || TDirect == 3) {
										ret = 1;
									}
								}
							}
						}
					}
					// A through-way building can only be left along its own open axis. A building
					// target must share that axis unless TGoal is 1.
					if ((KentikuNukemiti[BillKentiku[MapData[x][y]]] == 1 && ObjecHanten[BillObjec[MapData[x][y]]] == 0) || (KentikuNukemiti[BillKentiku[MapData[x][y]]] == 2 && ObjecHanten[BillObjec[MapData[x][y]]] == 1)) {
						if (MapIndex[x2][y2] == 1) {
							if (TDirect == 0 || TDirect == 2 || TDirect == 4) {
								ret = 1;
							}
						}
						if (MapIndex[x2][y2] == 2 && TMode == 1) {
							if (TDirect == 0 || TDirect == 2 || TDirect == 4) {
								ret = 1;
							}
						}
						if (MapIndex[x2][y2] == 3) {
							if (TDirect == 0 || TDirect == 2 || TDirect == 4) {
								if (TGoal == 1) {
									ret = 1;
								} else if ((KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 1 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 0) || (KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 2 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 1)) {
									ret = 1;
								}
							}
						}
					}
					if ((KentikuNukemiti[BillKentiku[MapData[x][y]]] == 2 && ObjecHanten[BillObjec[MapData[x][y]]] == 0) || (KentikuNukemiti[BillKentiku[MapData[x][y]]] == 1 && ObjecHanten[BillObjec[MapData[x][y]]] == 1)) {
						if (MapIndex[x2][y2] == 1) {
							if (TDirect == 0 || TDirect == 1 || TDirect == 3) {
								ret = 1;
							}
						}
						if (MapIndex[x2][y2] == 2 && TMode == 1) {
							if (TDirect == 0 || TDirect == 1 || TDirect == 3) {
								ret = 1;
							}
						}
						if (MapIndex[x2][y2] == 3) {
							if (TDirect == 0 || TDirect == 1 || TDirect == 3) {
								if (TGoal == 1) {
									ret = 1;
								} else if ((KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 2 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 0) || (KentikuNukemiti[BillKentiku[MapData[x2][y2]]] == 1 && ObjecHanten[BillObjec[MapData[x2][y2]]] == 1)) {
									ret = 1;
								}
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns 1 only when HumanKigae for human t is 1 and SchoolCar entry 2 or 4 is 1;
		/// otherwise returns 0.
		/// </summary>
		public int HumanRoadMode(int t) {
			int ret = 0;
			if (HumanKigae[t] == 1) {
				if (SchoolCar[2] == 1) {
					ret = 1;
				}
				if (SchoolCar[4] == 1) {
					ret = 1;
				}
			}
			return ret;
		}
	}
}
