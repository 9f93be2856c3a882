/*
 * Helper calculations for GameForm, all working on its shared static arrays indexed by building
 * (Kentiku), placed building (Bill), resident (Zyumin), walking human and object number.
 * SetBillKouzi and HumanBody turn game state into sprite frames and positions. SetChangeCar runs a
 * 30-tick mount or dismount animation. The price, power and research helpers combine a building's
 * per-level table with the bonuses of the specialties (Senmon) a placed building holds, and
 * HumanAction feeds their results into a resident's values, savings and research points.
 * CallRyokoBill spawns a travel party as one group, and SoftKeyChange picks the two soft-key
 * labels from the current modes.
 */
using System.Collections.Generic;


namespace form {
	public partial class GameForm : MyFormBase {
		/// <summary>
		/// Places a placed building's construction sprite for stage BillKouzi 1 to 5 in isometric
		/// screen space: x = (valX - valY) * 30 and y = (valX + valY) * 15, minus a stage offset,
		/// minus 15 per 20 units of tile height. For example, valX 3, valY 1 and height 40 at stage
		/// 1 give X 60 and Y 60 - 26 - 30 = 4. Any other stage leaves the main object untouched.
		/// Shape 3 moves the sprite up and left by 30 and uses the 120-wide frame. Stage 1 does not
		/// set ObjecSyurui, so it keeps its earlier kind.
		/// </summary>
		public static void SetBillKouzi(int TBillIndex) {
			int a2;
			int i3;

			int tempObjec = BillObjec[TBillIndex];
			int valX = BillPointX[TBillIndex];
			int valY = BillPointY[TBillIndex];
			if (BillKouzi[TBillIndex] == 1) {
				ObjecVisible[tempObjec] = 1;
				ObjecX[tempObjec] = (short)((valX * 30) - (valY * 30));
				ObjecY[tempObjec] = (short)(((valX * 15) + (valY * 15)) - 26 - ((MapTakasa[valX][valY] / 20) * 15));
				ObjecCY[tempObjec] = 88;
				ObjecWX[tempObjec] = 60;
				ObjecWY[tempObjec] = 55;
				ObjecCX[tempObjec] = 0;
				ObjecSY[tempObjec] = 37;
				if (KentikuKatati[BillKentiku[TBillIndex]] == 3) {
					ObjecX[tempObjec] -= 30;
					ObjecY[tempObjec] -= 30;
					ObjecWX[tempObjec] = 120;
					ObjecWY[tempObjec] = 85;
					ObjecSY[tempObjec] = 64;
				}
			} else if (BillKouzi[TBillIndex] == 2) {
				ObjecVisible[tempObjec] = 1;
				ObjecX[tempObjec] = (short)((valX * 30) - (valY * 30));
				ObjecY[tempObjec] = (short)(((valX * 15) + (valY * 15)) - 18 - ((MapTakasa[valX][valY] / 20) * 15));
				ObjecCY[tempObjec] = 41;
				ObjecWX[tempObjec] = 60;
				ObjecWY[tempObjec] = 47;
				ObjecCX[tempObjec] = 0;
				ObjecSY[tempObjec] = 33;
				ObjecSyurui[tempObjec] = 2;
				if (KentikuKatati[BillKentiku[TBillIndex]] == 3) {
					ObjecX[tempObjec] -= 30;
					ObjecY[tempObjec] -= 30;
					ObjecWX[tempObjec] = 120;
					ObjecWY[tempObjec] = 77;
					ObjecSY[tempObjec] = 57;
				}
			} else if (BillKouzi[TBillIndex] == 3) {
				ObjecVisible[tempObjec] = 1;
				ObjecX[tempObjec] = (short)((valX * 30) - (valY * 30));
				ObjecY[tempObjec] = (short)(((valX * 15) + (valY * 15)) - 12 - ((MapTakasa[valX][valY] / 20) * 15));
				ObjecCX[tempObjec] = 0;
				ObjecCY[tempObjec] = 0;
				ObjecWX[tempObjec] = 60;
				ObjecWY[tempObjec] = 41;
				ObjecSY[tempObjec] = 22;
				ObjecSyurui[tempObjec] = 2;
				if (KentikuKatati[BillKentiku[TBillIndex]] == 3) {
					ObjecX[tempObjec] -= 30;
					ObjecY[tempObjec] -= 30;
					ObjecWX[tempObjec] = 120;
					ObjecWY[tempObjec] = 71;
					ObjecSY[tempObjec] = 49;
				}
			} else if (BillKouzi[TBillIndex] == 4 || BillKouzi[TBillIndex] == 5) {
				ObjecVisible[tempObjec] = 1;
				ObjecX[tempObjec] = (short)((valX * 30) - (valY * 30));
				ObjecY[tempObjec] = (short)(((valX * 15) + (valY * 15)) - 16 - ((MapTakasa[valX][valY] / 20) * 15));
				ObjecCX[tempObjec] = 0;
				ObjecCY[tempObjec] = 143;
				ObjecWX[tempObjec] = 60;
				ObjecWY[tempObjec] = 45;
				ObjecSY[tempObjec] = 22;
				ObjecSyurui[tempObjec] = 2;
				if (KentikuKatati[BillKentiku[TBillIndex]] == 3) {
					ObjecX[tempObjec] -= 30;
					ObjecY[tempObjec] -= 30;
					ObjecWX[tempObjec] = 120;
					ObjecWY[tempObjec] = 71;
					ObjecSY[tempObjec] = 52;
				}
			}

			// Shapes 1 and 2 reach into slot 0 of BillPlusObjec whatever BillPlusObjecMax holds,
			// so that slot must hold a valid object for these shapes.
			if (KentikuKatati[BillKentiku[TBillIndex]] == 1
				|| KentikuKatati[BillKentiku[TBillIndex]] == 2) {
				ObjecVisible[BillPlusObjec[TBillIndex][0]] = 1;
				ObjecSyurui[BillPlusObjec[TBillIndex][0]] = 2;
			}

			// Each extra object copies the main object's frame, after the stage block above has
			// set it. Shape 1 sits on the tile at valX - 1 and shape 2 on the tile at valY - 1,
			// using that tile's height, so valX or valY must be at least 1. Each is lifted by the
			// main frame's height minus 29 so the bottoms line up; with a 55-high frame the lift
			// is 26. Other shapes keep their old position.
			a2 = 0;
			for (; a2 < BillPlusObjecMax[TBillIndex]; a2++) {
				if (KentikuKatati[BillKentiku[TBillIndex]] == 1) {
					ObjecX[BillPlusObjec[TBillIndex][a2]] = (short)(((valX - 1) * 30) - (valY * 30));
					i3 = (ObjecWY[tempObjec] - 29);
					ObjecY[BillPlusObjec[TBillIndex][a2]] = (short)(((valX - 1) * 15) + (valY * 15) - i3 - ((MapTakasa[valX - 1][valY] / 20) * 15));
				}

				if (KentikuKatati[BillKentiku[TBillIndex]] == 2) {
					ObjecX[BillPlusObjec[TBillIndex][a2]] = (short)((valX * 30) - ((valY - 1) * 30));
					i3 = (ObjecWY[tempObjec] - 29);
					ObjecY[BillPlusObjec[TBillIndex][a2]] = (short)((valX * 15) + ((valY - 1) * 15) - i3 - ((MapTakasa[valX][valY - 1] / 20) * 15));
				}

				ObjecCX[BillPlusObjec[TBillIndex][a2]] = ObjecCX[tempObjec];
				ObjecCY[BillPlusObjec[TBillIndex][a2]] = ObjecCY[tempObjec];
				ObjecWX[BillPlusObjec[TBillIndex][a2]] = ObjecWX[tempObjec];
				ObjecWY[BillPlusObjec[TBillIndex][a2]] = ObjecWY[tempObjec];
				ObjecSY[BillPlusObjec[TBillIndex][a2]] = ObjecSY[tempObjec];
			}
		}

		/// <summary>
		/// Picks a walking human's body sprite. Only kind 0 humans whose home building has mode 1
		/// and whose rank is not 7 get a job outfit. The pair is chosen by job index 0 to 4, with a
		/// second pair from job level 3 up, and ZyuminSeibetu (0 or 1) picks within the pair. For
		/// example, job 1 at level 3 with ZyuminSeibetu 1 gives 41. A job index outside 0 to 4
		/// leaves the pair zeroed, so the body is 0. Every other case uses the resident's own
		/// ZyuminBody.
		/// </summary>
		public static int HumanBody(int t) {
			int ret = 0;
			if (HumanSyurui[t] == 0) {
				int t2 = ZyuminJobLevel[HumanZyumin[t]][HumanJobIndex[t]];
				if (KentikuMode[BillKentiku[HumanHome[t]]] == 1) {
					if (ZyuminRank[HumanZyumin[t]] == 7) {
						ret = ZyuminBody[HumanZyumin[t]];
					} else {
						int[] array = new int[2];
						if (HumanJobIndex[t] == 0) {
							if (t2 >= 3) {
								array[0] = 39;
								array[1] = 40;
							} else {
								array[0] = 15;
								array[1] = 12;
							}
						} else if (HumanJobIndex[t] == 1) {
							if (t2 >= 3) {
								array[0] = 44;
								array[1] = 41;
							} else {
								array[0] = 7;
								array[1] = 38;
							}
						} else if (HumanJobIndex[t] == 2) {
							if (t2 >= 3) {
								array[0] = 14;
								array[1] = 21;
							} else {
								array[0] = 30;
								array[1] = 20;
							}
						} else if (HumanJobIndex[t] == 3) {
							if (t2 >= 3) {
								array[0] = 0;
								array[1] = 36;
							} else {
								array[0] = 16;
								array[1] = 35;
							}
						} else if (HumanJobIndex[t] == 4) {
							if (t2 >= 3) {
								array[0] = 29;
								array[1] = 32;
							} else {
								array[0] = 17;
								array[1] = 34;
							}
						}
						ret = array[ZyuminSeibetu[HumanZyumin[t]]];
					}
				} else {
					ret = ZyuminBody[HumanZyumin[t]];
				}
			} else {
				ret = ZyuminBody[HumanZyumin[t]];
			}
			return ret;
		}





		/// <summary>
		/// Building cost from the table, with two special cases. Point 26 costs a flat 500 while
		/// its KaishaPListMax entry is 0. Point 35 adds 20 per entry, so 3 entries give the base +
		/// 60. KenkyuCost builds on this value.
		/// </summary>
		public static int KentikuHiyou_(int TIndex) {
			int num = KentikuHiyou[TIndex];
			if (KentikuPoint[TIndex] == 26 && KaishaPListMax[KentikuPoint[TIndex]] == 0)
				num = 500;
			if (KentikuPoint[TIndex] == 35)
				num += KaishaPListMax[KentikuPoint[TIndex]] * 20;
			return num;
		}

		/// <summary>
		/// A resident's value as it counts now. While the resident walks as a human (ZyuminHuman
		/// &gt;= 0), the value is scaled by that human's job percentage, with integer division. For
		/// example, 50 at 120 gives 60, and 7 at 50 gives 3. HumanAction uses this value for the
		/// talent and wisdom chances and for pay.
		/// </summary>
		public static int ZyuminParaNow_(int TZyuminIndex, int TIndex) {
			int num = ZyuminParaNow[TZyuminIndex][TIndex];
			if (ZyuminHuman[TZyuminIndex] >= 0)
				num = num * JobParaPer[HumanJobIndex[ZyuminHuman[TZyuminIndex]]][TIndex] / 100;
			return num;
		}



		/// <summary>
		/// Writes the two soft-key labels from MainMode, ModeForm, ModeMenu and PointerMode.
		/// Several branches set only one label or none (form 12, form 20 at FormX 0 and 2, form 24
		/// past FormX 0, the rotate case), and then the other label keeps whatever it held before.
		/// </summary>
		public static void SoftKeyChange() {
			int num = 0;
			if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0) {
				if (PointerMode == 0) {
					SoftLabelTemp1 = "セーブ";
					SoftLabelTemp2 = "メニュー";
				} else if (PointerMode == 1) {
					// Rotation is offered only when KentikuHanten is set, the pointer is not on
					// index 2 and the building's mode is non-zero or it is entry 47; otherwise
					// label 1 is left as it was.
					if (KentikuHanten > -1 && PointerIndex != 2) {
						if (KentikuMode[KentikuPointIndex[PointerIndex]] != 0 || PointerIndex == 47)
							SoftLabelTemp1 = "回転";
					}
					SoftLabelTemp2 = "中止";
				} else if (PointerMode == 2) {
					SoftLabelTemp1 = "";
					SoftLabelTemp2 = "戻る";
				} else if (PointerMode == 3) {
					SoftLabelTemp1 = "";
					SoftLabelTemp2 = "戻る";
				}
			} else if ((ModeForm != 15 || ModeCaption < 150) && ModeForm != 14 && ModeForm != 25 && ModeForm != 28 && ModeForm != 30) {
				if (ModeForm == 6 || ModeForm == 0 && ModeMenu == 1) {
					SoftLabelTemp1 = "ｻｲﾄ";
					SoftLabelTemp2 = "戻る";
				} else if (ModeForm == 11) {
					SoftLabelTemp1 = "改名";
					SoftLabelTemp2 = "戻る";
				} else if (ModeForm == 12) {
					SoftLabelTemp2 = "戻る";
				} else if (ModeForm == 1) {
					SoftLabelTemp1 = "";
					// The selected list entry is FormPageNow * 2 + StatusY * 2 + StatusX; page 1,
					// row 1, column 1 gives entry 5, which needs ListMax above 5. An explain label
					// appears only for the building modes listed or for point 47.
					if (ListMax > (long)(FormPageNow * 2 + StatusY * 2 + StatusX)) {
						int num2 = List[FormPageNow * 2 + StatusY * 2 + StatusX];
						if (KentikuMode[num2] == 2 || KentikuMode[num2] == 3
												   || KentikuMode[num2] == 4 || KentikuMode[num2] == 5
												   || KentikuMode[num2] == 6 || KentikuMode[num2] == 7
												   || KentikuMode[num2] == 8 || KentikuMode[num2] == 10
												   || KentikuPoint[num2] == 47)
							SoftLabelTemp1 = "説明";
					}

					SoftLabelTemp2 = "戻る";
				} else if (ModeForm == 20) {
					switch (FormX) {
						case 0:
							break;
						case 1:
							SoftLabelTemp2 = "戻る";
							break;
						case 2:
							break;
					}
				} else if (ModeForm == 24) {
					switch (FormX) {
						case 0:
							SoftLabelTemp2 = "戻る";
							break;
					}
				} else if (MainMode == 5 && ModeForm == 0) {
					if (GameInstall == 0) {
						SoftLabelTemp1 = "";
						SoftLabelTemp2 = "";
					} else {
						SoftLabelTemp1 = "ｻｲﾄ";
					}
				} else if (ModeForm == 10) {
					if (FormPageNow == 0) {
						SoftLabelTemp1 = "追跡";
						SoftLabelTemp2 = "戻る";
					} else {
						SoftLabelTemp2 = "戻る";
					}
				} else if (ModeForm == 100 && NetPage == 2) {
					if (NetPageZibun == 0) {
						SoftLabelTemp1 = "上位";
						SoftLabelTemp2 = "戻る";
					} else {
						SoftLabelTemp1 = "自分";
						SoftLabelTemp2 = "戻る";
					}
				} else {
					SoftLabelTemp1 = "";
					SoftLabelTemp2 = "戻る";
				}
			} else {
				SoftLabelTemp1 = "";
				SoftLabelTemp2 = "";
			}
		}

		/// <summary>
		/// Advances a human's vehicle change by one tick while HumanChangeTime is above 0, so a
		/// caller starts it by setting 1. Both blocks below test HumanCarIndex as it was before
		/// this call, because the swap happens only at tick 30, so one call never runs both a mount
		/// and a dismount. The facing quadrant is (360 - HumanDegree + 135) % 360 / 90; degree 90
		/// gives 45 / 90 = 0 and degree 0 gives 135 / 90 = 1, and it is multiplied by the 3 frames
		/// per direction.
		/// </summary>
		public void SetChangeCar(int t) {
			if (HumanChangeTime[t] > 0) {
				HumanChangeTime[t]++;
				int num = 0;
				// Heights for ticks 10 to 19 form a hop of 1 up to 5 and back down to 0.
				int[] array = new int[10] {
					1,
					2,
					3,
					4,
					5,
					4,
					3,
					2,
					1,
					0
				};
				// Mounting from foot (HumanCarIndex 0) onto vehicle HumanCarYoyaku 1 to 6: frame 0
				// at tick 4, frame 2 at tick 10, the hop over ticks 10 to 19, and the vehicle's
				// own base frame from tick 14. Vehicle 6 steps its facing by 2 frames instead of
				// 3.
				if (HumanCarIndex[t] == 0) {
					if (HumanCarYoyaku[t] == 1) {
						if (HumanChangeTime[t] == 4)
							HumanAnime[t] = (short)(0 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] == 10)
							HumanAnime[t] = (short)(2 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] >= 10 && HumanChangeTime[t] <= 19)
							ObjecTakasa[HumanObjec[t]] = (sbyte)array[HumanChangeTime[t] - 10];
						if (HumanChangeTime[t] == 14)
							HumanAnime[t] = (short)(100 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] >= 30)
							num = 1;
					} else if (HumanCarYoyaku[t] == 2) {
						if (HumanChangeTime[t] == 4)
							HumanAnime[t] = (short)(0 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] == 10)
							HumanAnime[t] = (short)(2 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] >= 10 && HumanChangeTime[t] <= 19)
							ObjecTakasa[HumanObjec[t]] = (sbyte)array[HumanChangeTime[t] - 10];
						if (HumanChangeTime[t] == 14)
							HumanAnime[t] = (short)(120 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] >= 30)
							num = 1;
					} else if (HumanCarYoyaku[t] == 3) {
						if (HumanChangeTime[t] == 4)
							HumanAnime[t] = (short)(0 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] == 10)
							HumanAnime[t] = (short)(2 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] >= 10 && HumanChangeTime[t] <= 19)
							ObjecTakasa[HumanObjec[t]] = (sbyte)array[HumanChangeTime[t] - 10];
						if (HumanChangeTime[t] == 14)
							HumanAnime[t] = (short)(140 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] >= 30)
							num = 1;
					} else if (HumanCarYoyaku[t] == 4) {
						if (HumanChangeTime[t] == 4)
							HumanAnime[t] = (short)(0 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] == 10)
							HumanAnime[t] = (short)(2 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] >= 10 && HumanChangeTime[t] <= 19)
							ObjecTakasa[HumanObjec[t]] = (sbyte)array[HumanChangeTime[t] - 10];
						if (HumanChangeTime[t] == 14)
							HumanAnime[t] = (short)(270 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] >= 30)
							num = 1;
					} else if (HumanCarYoyaku[t] == 5) {
						if (HumanChangeTime[t] == 4)
							HumanAnime[t] = (short)(0 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] == 10)
							HumanAnime[t] = (short)(2 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] >= 10 && HumanChangeTime[t] <= 19)
							ObjecTakasa[HumanObjec[t]] = (sbyte)array[HumanChangeTime[t] - 10];
						if (HumanChangeTime[t] == 14)
							HumanAnime[t] = (short)(160 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] >= 30)
							num = 1;
					} else if (HumanCarYoyaku[t] == 6) {
						if (HumanChangeTime[t] == 4)
							HumanAnime[t] = (short)(0 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] == 10)
							HumanAnime[t] = (short)(2 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
						if (HumanChangeTime[t] >= 10 && HumanChangeTime[t] <= 19)
							ObjecTakasa[HumanObjec[t]] = (sbyte)array[HumanChangeTime[t] - 10];
						if (HumanChangeTime[t] == 14)
							HumanAnime[t] = (short)(290 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 2));
						if (HumanChangeTime[t] >= 30)
							num = 1;
					}
				}

				// Dismounting from vehicle 1 to 6 uses the same hop, switches to frame 2 at tick
				// 15 and to frame 0 at tick 25.
				if (HumanCarIndex[t] == 1) {
					if (HumanChangeTime[t] >= 10 && HumanChangeTime[t] <= 19)
						ObjecTakasa[HumanObjec[t]] = (sbyte)array[HumanChangeTime[t] - 10];
					if (HumanChangeTime[t] == 15)
						HumanAnime[t] = (short)(2 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
					if (HumanChangeTime[t] == 25)
						HumanAnime[t] = (short)(0 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
					if (HumanChangeTime[t] >= 30)
						num = 1;
				} else if (HumanCarIndex[t] == 2) {
					if (HumanChangeTime[t] >= 10 && HumanChangeTime[t] <= 19)
						ObjecTakasa[HumanObjec[t]] = (sbyte)array[HumanChangeTime[t] - 10];
					if (HumanChangeTime[t] == 15)
						HumanAnime[t] = (short)(2 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
					if (HumanChangeTime[t] == 25)
						HumanAnime[t] = (short)(0 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
					if (HumanChangeTime[t] >= 30)
						num = 1;
				} else if (HumanCarIndex[t] == 3) {
					if (HumanChangeTime[t] >= 10 && HumanChangeTime[t] <= 19)
						ObjecTakasa[HumanObjec[t]] = (sbyte)array[HumanChangeTime[t] - 10];
					if (HumanChangeTime[t] == 15)
						HumanAnime[t] = (short)(2 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
					if (HumanChangeTime[t] == 25)
						HumanAnime[t] = (short)(0 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
					if (HumanChangeTime[t] >= 30)
						num = 1;
				} else if (HumanCarIndex[t] == 4) {
					if (HumanChangeTime[t] >= 10 && HumanChangeTime[t] <= 19)
						ObjecTakasa[HumanObjec[t]] = (sbyte)array[HumanChangeTime[t] - 10];
					if (HumanChangeTime[t] == 15)
						HumanAnime[t] = (short)(2 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
					if (HumanChangeTime[t] == 25)
						HumanAnime[t] = (short)(0 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
					if (HumanChangeTime[t] >= 30)
						num = 1;
				} else if (HumanCarIndex[t] == 5) {
					if (HumanChangeTime[t] >= 10 && HumanChangeTime[t] <= 19)
						ObjecTakasa[HumanObjec[t]] = (sbyte)array[HumanChangeTime[t] - 10];
					if (HumanChangeTime[t] == 15)
						HumanAnime[t] = (short)(2 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
					if (HumanChangeTime[t] == 25)
						HumanAnime[t] = (short)(0 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
					if (HumanChangeTime[t] >= 30)
						num = 1;
				} else if (HumanCarIndex[t] == 6) {
					if (HumanChangeTime[t] >= 10 && HumanChangeTime[t] <= 19)
						ObjecTakasa[HumanObjec[t]] = (sbyte)array[HumanChangeTime[t] - 10];
					if (HumanChangeTime[t] == 15)
						HumanAnime[t] = (short)(2 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
					if (HumanChangeTime[t] == 25)
						HumanAnime[t] = (short)(0 + ((360 - HumanDegree[t] + 135) % 360 / 90 * 3));
					if (HumanChangeTime[t] >= 30)
						num = 1;
				}

				// At tick 30 the human swaps to the reserved vehicle, or back to foot when it was
				// riding. The reservation, HumanCarCount and HumanTempAnime are cleared, and the
				// change ends.
				if (num == 1) {
					HumanChangeTime[t] = 0;
					if (HumanCarIndex[t] == 0)
						HumanCarIndex[t] = HumanCarYoyaku[t];
					else
						HumanCarIndex[t] = 0;
					HumanCarYoyaku[t] = 0;
					HumanCarCount[t] = 0;
					HumanTempAnime[t] = 0;
				}
			}
		}

		/// <summary>
		/// Spawns a travel party staying at a placed building and returns its group slot. It
		/// returns -1 when no group slot is free, -3 when the party has no members with a point
		/// above 0, and -2 when any AddHuman call fails; in that case the members already spawned
		/// are deleted, so a party comes in whole or not at all. The member count must fit in
		/// GyoretuHuman[0].Length. DebugCode marks how far the call got.
		/// </summary>
		public static int CallRyokoBill(int TRyokoIndex, int TBillIndex) {
			int a2;
			int i3;

			int num = -1;
			i3 = 0;

			for (; i3 < GyoretuEnabled.Length; i3++) {
				if (GyoretuEnabled[i3] == 0) {
					num = i3;
					break;
				}
			}

			if (num >= 0) {
				Print("宿泊の追加チェックへ TGyoretu=" + num);
				DebugCode = 100062;
				int num3 = 0;
				int[] array = new int[GyoretuHuman[0].Length];
				DebugCode = 100064;
				Print("宿泊 TRyokoIndex=" + TRyokoIndex);
				a2 = 0;
				for (; a2 < RyokoZyuminMax[TRyokoIndex]; a2++) {
					DebugCode = 1000640;
					if (RyokoZyuminPoint[TRyokoIndex][a2] > 0) {
						DebugCode = 1000641;
						array[num3++] = AddHuman(ZyuminPoint[ZyuminPointIndex[RyokoZyuminPoint[TRyokoIndex][a2]]], 1, TBillIndex);
					}
				}
				DebugCode = 100065;
				if (num3 > 0) {
					DebugCode = 100066;
					i3 = 1;
					a2 = 0;
					for (; a2 < num3; a2++) {
						if (array[a2] < 0)
							i3 = 0;
					}

					if (i3 == 0) {
						DebugCode = 100067;
						a2 = 0;

						for (; a2 < num3; a2++) {
							if (array[a2] >= 0)
								DelHuman(array[a2]);
						}
						Print("宿泊客の追加失敗");
						num = -2;
					} else {
						DebugCode = 100068;
						GyoretuEnabled[num] = 1;
						GyoretuMax[num] = (sbyte)num3;
						GyoretuRyoko[num] = (short)TRyokoIndex;
						a2 = 0;
						// Each member points back to its group. The first member is the leader: it
						// receives the party's RyokoChokin savings, and HumanAction credits the
						// party's satisfaction to it.
						for (; a2 < num3; a2++) {
							GyoretuHuman[num][a2] = (short)array[a2];
							HumanGyoretu[GyoretuHuman[num][a2]] = (sbyte)num;
						}
						HumanChokin[GyoretuHuman[num][0]] = RyokoChokin[TRyokoIndex];
						RyokoVisit[TRyokoIndex]++;
						RyokoDay[TRyokoIndex] = TimeDay;
						AddEvent(9, TRyokoIndex, 0);
						AddMessage(0, 0, LT("<0> ご一行宿泊", LT(RyokoName[TRyokoIndex])));
						Print("宿泊客の追加成功!!");
					}
				} else {
					num = -3;
				}
			}

			return num;
		}



		/// <summary>
		/// A craft's cost. Mode 1 gives 30 + kokudaka / 8, rounded down to tens, so kokudaka 200
		/// gives 30 + 25 = 55 and then 50. Mode 0 and every other mode give 100.
		/// </summary>
		public static int CallKougeiHiyou(int TIndex, int TMode) {
			int num = 100;
			if (TMode == 0) {
			} else if (TMode == 1) {
				num = 30;
				num += KougeiKokudaka_[TIndex] / 8;
				num = num / 10 * 10;
			}

			return num;
		}

		/// <summary>
		/// Craft kokudaka rises 20% per level above 1; a base of 100 at level 3 gives 100 * 140 /
		/// 100 = 140.
		/// </summary>
		public static int KougeiKokudaka(int TIndex) {
			int num = 0;
			num = KougeiKokudaka_[TIndex] * (100 + (KougeiLevel[TIndex] - 1) * 20) / 100;
			return num;
		}

		/// <summary>
		/// Sales value. In mode 0, TIndex is a placed building: its building's level entry is
		/// raised by the percentages of the specialties it holds, then BillUpHanbai is added. For
		/// example, 50 with bonuses of 10 and 20 gives 65 plus BillUpHanbai. In any other mode,
		/// TIndex is a building and no bonus applies.
		/// </summary>
		public static int CallHanbai(int TMode, int TIndex) {
			int a2;

			int num = 0;
			int num3 = 0;
			if (TMode == 0) {
				num = KentikuHanbai[BillKentiku[TIndex]][KentikuLevel[BillKentiku[TIndex]] - 1];
				for (a2 = 0; a2 < SenmonMax; a2++) {
					if (BillSenmon[TIndex][a2] > 0)
						num3 += SenmonUpPara[a2][1];
				}
			} else {
				num = KentikuHanbai[TIndex][KentikuLevel[TIndex] - 1];
			}
			num = num * (100 + num3) / 100;
			if (TMode == 0)
				num += BillUpHanbai[TIndex];
			return num;
		}

		/// <summary>
		/// Maps a value to a power step: 1 to 10 gives -3, 11 to 20 gives -2, 21 to 35 gives -1, 36
		/// to 43 gives 0, 44 to 52 gives 1, 53 to 60 gives 2, 61 to 87 gives 3, 88 to 92 gives 4,
		/// 93 to 97 gives 5, and 98 or more gives 6. 0 gives 0, and a negative value falls in the
		/// -3 step. HumanAction adds this step to a visitor's value.
		/// </summary>
		public static int CallSeikakuPower(int TPara) {
			int a2;

			int num3 = 0;
			if (TPara == 0) {
			} else if (TPara >= 44) {
				if (TPara <= 52) {
					num3 = 1;
				} else if (TPara <= 60) {
					num3 = 2;
				} else if (TPara <= 87) {
					num3 = 3;
				} else if (TPara <= 92) {
					num3 = 4;
				} else if (TPara <= 97) {
					num3 = 5;
				} else {
					num3 = 6;
				}
			} else if (TPara <= 35) {
				num3 = 0;
				if (TPara <= 10) {
					num3 = -3;
				} else if (TPara <= 20) {
					num3 = -2;
				} else if (TPara <= 35) {
					num3 = -1;
				}
			}

			return num3;
		}

		/// <summary>
		/// In mode 0, TIndex is a placed building and the sum of its specialties' bonuses is added
		/// to its building's level entry for that value. In any other mode, TIndex is a building
		/// taken alone. The result goes to CallSeikakuPower, so the sum lands in that function's
		/// power bands.
		/// </summary>
		public static int SubKentikuPara(int TMode, int TIndex, int TSeikakuIndex) {
			int a2;

			int num3 = 0;
			int num5 = 0;
			int num7 = -1;
			if (TMode == 0) {
				num5 = BillKentiku[TIndex];
				num7 = TIndex;
				for (a2 = 0; a2 < SenmonMax; a2++) {
					if (BillSenmon[num7][a2] > 0)
						num3 += SenmonUpSeikaku[a2][TSeikakuIndex];
				}
			} else {
				num5 = TIndex;
			}

			num3 += KentikuSeikaku[num5][TSeikakuIndex][KentikuLevel[num5] - 1];
			return num3;
		}

		/// <summary>
		/// Walk range for a trip mode. Modes 1 to 3 check the matching HumanHaveCar slot that the
		/// stable in HumanAction fills: slot 1 adds 10, slot 2 adds 20, and slot 3 replaces the
		/// range with 999. Without the vehicle, or in any other mode, the base range stays.
		/// </summary>
		public static int SubHumanWalk(int THumanIndex, int TMode) {
			int num = ZyuminWalkLong[HumanZyumin[THumanIndex]];
			if (TMode == 1 && HumanHaveCar[THumanIndex][1] == 1)
				num += 10;
			if (TMode == 2 && HumanHaveCar[THumanIndex][2] == 1)
				num += 20;
			if (TMode == 3 && HumanHaveCar[THumanIndex][3] == 1)
				num = 999;
			return num;
		}

		/// <summary>
		/// Built like SubKentikuPara, but capped at 15. HumanAction uses the result as an upper
		/// bound, granting 1 + Rndm(kp) points.
		/// </summary>
		public static int SubKentikuKenkyu(int TMode, int TIndex, int TKenkyuIndex) {
			int a2;

			int num3 = 0;
			int num5 = 0;
			int num7 = -1;
			if (TMode == 0) {
				num5 = BillKentiku[TIndex];
				num7 = TIndex;
				for (a2 = 0; a2 < SenmonMax; a2++) {
					if (BillSenmon[num7][a2] > 0)
						num3 += SenmonUpKenkyu[a2][TKenkyuIndex];
				}
			} else {
				num5 = TIndex;
			}

			num3 += KentikuKenkyu[num5][TKenkyuIndex][KentikuLevel[num5] - 1];
			if (num3 > 15)
				num3 = 15;
			return num3;
		}

		/// <summary>
		/// Research cost for one value. For values 0 to 3, the building's KentikuShort entry rises
		/// 6% per TownKenMax, is rounded down to a multiple of 5 and is capped at 999; for example,
		/// 100 with TownKenMax 5 gives 130. For value 4, KentikuHiyou_ rises 3% per TownKenMax, is
		/// rounded the same way and is capped at 6000. Any other value costs 0, and a negative
		/// result becomes 0.
		/// </summary>
		public static int KenkyuCost(int TMode, int TIndex, int TPara) {
			int num = 0;
			if (TPara <= 3) {
				num = KentikuShort[TIndex][TPara] * (100 + TownKenMax * 6) / 100;
				num = num / 5 * 5;
			} else if (TPara == 4) {
				num = KentikuHiyou_(TIndex) * (100 + TownKenMax * 3) / 100;
				num = num / 5 * 5;
				if (num >= 6000)
					num = 6000;
			}
			if (TPara <= 3 && num > 999)
				num = 999;
			if (num < 0)
				num = 0;
			return num;
		}

		public static void AddKiso(int t) {
			TownKokudakaKiso += t;
			AddMessage(0, 0, LT("藩の石高が <0> 増加!!", YEN("", t)));
		}

		/// <summary>
		/// TKenP is a point number, mapped to a building through KentikuPointIndex. A building
		/// whose max count is 0 or more gets one more allowed copy and is enabled. The first branch
		/// sets KentikuEnabled to 3, so the "added" message below fires only for buildings with a
		/// negative max that were not yet at 3.
		/// </summary>
		public static void AddKenP(int TKenP) {
			if (KentikuBillMax[KentikuPointIndex[TKenP]] >= 0) {
				KentikuEnabled[KentikuPointIndex[TKenP]] = 3;
				KentikuBillMax[KentikuPointIndex[TKenP]]++;
				AddMessage(0, 0, LT("<0>の最大数が増加!!", LT(KentikuName[KentikuPointIndex[TKenP]])));
			}
			if (KentikuEnabled[KentikuPointIndex[TKenP]] <= 2) {
				KentikuEnabled[KentikuPointIndex[TKenP]] = 3;
				AddMessage(0, 0, LT("<0>が追加されました!!", LT(KentikuName[KentikuPointIndex[TKenP]])));
			}
		}

		public void CheckGetOff(int t) {
		}
	}
}
