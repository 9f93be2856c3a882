/*
 * Spreads specialist skills among buildings that stand near each other on the map, announces each
 * skill the first time it appears, and holds helpers for seasons, menu state, saving and drawing.
 * SerchSenmon2 rebuilds the shared BillSenmon table from scratch by scanning each building's
 * surroundings and calls SubInputSenmon to add points to every qualifying building near a match.
 * It then compares the result with a snapshot of the old table to pop up balloons and count
 * skills. SeadonChange derives the season from TimeDay and swaps shared images through
 * EventGChange. The rest are static drawing routines that share the image fields and a Graphics
 * whose colour, clip and flip state they set and restore.
 */
namespace form
{
	using System;
	using Log = bririlin.unity.util.Log;
	using Graphics = bririlin.unity.ui.Graphics;

	public partial class GameForm : MyFormBase
	{

		////--------------------------------------
		////  ● 専門技術
		////--------------------------------------

		public static void  SerchSenmon2(int TMode)
		{
			int i = 0;
			int i2 = 0;
			// DebugCode is a shared field that is overwritten at each step, so after a failure it
			// holds the last step reached.
			DebugCode = 802;
			// Snapshot of last pass's skill levels, used below to detect which buildings gained a
			// skill during this pass.
			sbyte[][] Work2Senmon = java.util.JTool.MakeArray<sbyte[][]>(new int[]{BillEnabled.Length, 48});
			for (i = 0; i < BillMax; i++)
			{
				if (BillEnabled[i] == 1)
				{
					for (i2 = 0; i2 < BillSenmon[0].Length; i2++)
					{
						Work2Senmon[i][i2] = BillSenmon[i][i2];
					}
				}
			}

			DebugCode = 803;
			// Replaced with a fresh all-zero table, so levels are rebuilt from scratch on every
			// call rather than accumulated across calls.
			BillSenmon = java.util.JTool.MakeArray<sbyte[][]>(new int[]{BillEnabled.Length, 48});

			DebugCode = 804;
			// Marks map tiles already used as a scan centre, so a tile shared by two buildings'
			// 4x4 areas is evaluated only once per call.
			sbyte[][] MapHyou = java.util.JTool.MakeArray<sbyte[][]>(new int[]{MapMaxX, MapMaxY});
			for (int ib = 0; ib < BillMax; ib++)
			{
				// Buildings whose kind has mode 5 are counted as neighbours below but never act as
				// scan centres.
				if (BillEnabled[ib] == 1 && KentikuMode[BillKentiku[ib]] != 5)
				{
					DebugCode = 805;
					for (int y = 0; y < 4; y++)
					{
						for (int x = 0; x < 4; x++)
						{
							DebugCode = 806;
							// The 4x4 window runs from one tile up-left of the building's anchor
							// to two tiles down-right, for example anchor (10,10) gives centres
							// 9..12 on each axis.
							int xp = BillPointX[ib] - 1 + x;
							int yp = BillPointY[ib] - 1 + y;
							// Keeps a two-tile margin on every map edge, so the inner 4x4 scan,
							// which reaches two tiles up-left, stays inside the arrays.
							if (xp >= 2 && yp >= 2 && xp < MapMaxX - 2 && yp < MapMaxY - 2)
							{
								DebugCode = 807;
								if (MapHyou[xp][yp] == 0)
								{
									DebugCode = 808;
									MapHyou[xp][yp] = 1;
									int[] KentikuWork = new int[KentikuEnabled.Length];
									int k1 = 0;
									int ki = 0;
									int ka = 0;
									int kw = 0;
									int ko = 0;

									for (int y2 = 0; y2 < 4; y2++)
									{
										for (int x2 = 0; x2 < 4; x2++)
										{
											// Inner neighbourhood runs from xp-2 to xp+1, for
											// example centre 9 covers columns 7..10.
											int xp2 = xp - 2 + x2;
											int yp2 = yp - 2 + y2;
											if (xp2 >= 2 && yp2 >= 2 && xp2 < MapMaxX - 2 && yp2 < MapMaxY - 2)
											{

												if (MapTakasa[xp2][yp2] % 20 != 0)
												{
													ki++;
												}
												if (MapIndex[xp2][yp2] == 1)
												{
													//symbol
													if (MapData[xp2][yp2] >= 100 && MapData[xp2][yp2] < 120)
													{
														// Counted tiles of this kind are tallied under a
														// fixed slot of KentikuWork, so requirements can
														// name that slot like a building point.
														KentikuWork[123]++;
													}
													if (MapData[xp2][yp2] >= 120 && MapData[xp2][yp2] < 140)
													{
														kw++;
													}
												}
												else if (MapIndex[xp2][yp2] == 2)
												{
													//move
													ka++;
												}
												else if (MapIndex[xp2][yp2] == 3 && BillKouzi[MapData[xp2][yp2]] == 0)
												{
													//kodate
													KentikuWork[KentikuPoint[BillKentiku[MapData[xp2][yp2]]]]++;
													if (KentikuMode[BillKentiku[MapData[xp2][yp2]]] == 5)
													{
														//work
														k1++;
													}
													ko++;
												}
											}
										}
									}
									DebugCode = 809;
									// Requires at least two building tiles in the neighbourhood
									// before any skill is tested.
									if (ko >= 2)
									{
										for (int senL = 0; senL < SenmonMax; senL++)
										{
											// One flag per requirement slot; a slot holding 0 is
											// never satisfied.
											int[] SenmonWork = new int[4];
											DebugCode = 80900;
											for (i = 0; i < 4; i++)
											{
												DebugCode = 80901;
												// Requirement codes 6 and 12 are special: 6 is met
												// by any mode-5 building tile, 12 by any MapIndex 2
												// tile; other codes are looked up as building
												// points.
												if (SenmonKentikuP[senL][i] == 0)
												{
													DebugCode = 80902;
													SenmonWork[i] = 0;
												}
												else if (SenmonKentikuP[senL][i] == 6)
												{
													if (k1 > 0)
													{
														SenmonWork[i] = 1;
													}
												}
												else if (SenmonKentikuP[senL][i] == 12)
												{
													DebugCode = 80907;
													if (ka > 0)
													{
														DebugCode = 80908;
														SenmonWork[i] = 1;
													}
												}
												else if (KentikuMode[KentikuPointIndex[SenmonKentikuP[senL][i]]] == 0)
												{
													//kyouka kind
													DebugCode = 80903;
													if (KentikuWork[SenmonKentikuP[senL][i]] > 0)
													{
														DebugCode = 80904;
														SenmonWork[i] = 1;
													}
												}
												else if (KentikuMode[KentikuPointIndex[SenmonKentikuP[senL][i]]] != 0 && KentikuMode[KentikuPointIndex[SenmonKentikuP[senL][i]]] != 1)
												{
													//kyouka synergy
													DebugCode = 80903;
													if (KentikuWork[SenmonKentikuP[senL][i]] > 0)
													{
														DebugCode = 80904;
														SenmonWork[i] = 1;
													}
												}
											}
											DebugCode = 80913;
											// A skill forms when slots 0 and 1 are both met and at
											// least one of slots 2 and 3, for example flags
											// 1,1,0,1 qualify but 1,0,1,1 do not.
											if (SenmonWork[0] == 1 && SenmonWork[1] == 1)
											{
												if (SenmonWork[2] == 1 || SenmonWork[3] == 1)
												{
													DebugCode = 80914;
													// Rescans the same neighbourhood to find the tiles
													// of buildings that took part in the match.
													for (int ys = 0; ys < 4; ys++)
													{
														for (int xs = 0; xs < 4; xs++)
														{
															DebugCode = 80915;
															int xp2 = xp - 2 + xs;
															int yp2 = yp - 2 + ys;
															DebugCode = 80916;
															if (xp2 >= 2 && yp2 >= 2 && xp2 < MapMaxX - 2 && yp2 < MapMaxY - 2)
															{
																for (i = 0; i < 4; i++)
																{
																	if (SenmonKentikuP[senL][i] > 0)
																	{
																		DebugCode = 80917;
																		if (MapIndex[xp2][yp2] == 3)
																		{
																			DebugCode = 80918;
																			// Only requirement kinds with mode 2, 3, 4, 7 or 8
																			// receive the skill, and only on tiles whose
																			// building has exactly that point.
																			if (KentikuMode[KentikuPointIndex[SenmonKentikuP[senL][i]]] == 2 || KentikuMode[KentikuPointIndex[SenmonKentikuP[senL][i]]] == 3 || KentikuMode[KentikuPointIndex[SenmonKentikuP[senL][i]]] == 4 || KentikuMode[KentikuPointIndex[SenmonKentikuP[senL][i]]] == 7 || KentikuMode[KentikuPointIndex[SenmonKentikuP[senL][i]]] == 8)
																			{
																				//dousa
																				DebugCode = 80919;
																				if (SenmonKentikuP[senL][i] == KentikuPoint[BillKentiku[MapData[xp2][yp2]]])
																				{
																					DebugCode = 80920;
																					SubInputSenmon(xp2, yp2, SenmonPoint[senL]);
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			DebugCode = 810;
			//設定型に格納
			DebugCode = 811;
			// Balloons and counts are produced only when TMode is 0; otherwise the previous
			// SenmonPointList values are used by the announcement loop.
			if (TMode == 0)
			{
				for (i = 0; i < SenmonPointList.Length; i++)
				{
					SenmonPointList[i] = 0;
				}
				for (i = 0; i < BillMax; i++)
				{
					if (BillEnabled[i] == 1)
					{
						DebugCode = 812;
						for (i2 = 0; i2 < BillSenmon[0].Length; i2++)
						{
							DebugCode = 813;
							// A level higher than in the snapshot means this pass raised it, which
							// triggers a balloon over the building's object.
							if (Work2Senmon[i][i2] < BillSenmon[i][i2])
							{
								DebugCode = 814;
								DebugCode = 815;
								if (KentikuMode[BillKentiku[i]] != 1 && KentikuMode[BillKentiku[i]] != 5)
								{
									// Resetting a running balloon timer before CallFuki makes the
									// new balloon replace the old one.
									if (ObjecFukidasiTime[BillObjec[i]][0] > 0)
									{
										ObjecFukidasiTime[BillObjec[i]][0] = 0;
									}
									CallFuki(3, 1, 1, 50, BillObjec[i]);
								}
							}
							if (BillSenmon[i][i2] > 0)
							{
								DebugCode = 816;
								// Counts how many building and skill-column pairs hold the skill
								// and flags the skill as enabled.
								SenmonPointList[SenmonPoint[i2]]++;
								DebugCode = 817;
								SenmonEnabled[SenmonPointIndex[SenmonPoint[i2]]] = 1;
							}
						}
					}
				}
			}
			for (i = 0; i < SenmonMax; i++)
			{
				if (SenmonPointList[i] > 0)
				{
					// EventCall entries from 200 up act as one-time flags, so each skill's
					// first-appearance message is shown only once per game state.
					if (EventCall[200 + SenmonPoint[i]] == 0)
					{
						EventCall[200 + SenmonPoint[i]] = 1;
						AddMessage(0, 0, LT("『<0>』が初誕生しました!!", SenmonName[SenmonPointIndex[i]]));
					}
				}
			}
		}

		/// <summary>
		/// Adds one level of skill TSenP to every qualifying building in a window around tile
		/// (x,y); errors are caught and printed, so a bad index aborts only this call.
		/// </summary>
		public static void  SubInputSenmon(int x, int y, int TSenP)
		{
			try
			{
				DebugCode = 80921;
				int xp = x;
				int yp = y;
				int w = 0;
				if (MapIndex[x][y] == 3)
				{
					DebugCode = 80922;
					// When the tile belongs to a building of mode 1, 2, 3, 4, 7 or 8, the window
					// is sized by that building's shape and centred on its anchor instead of the
					// tile.
					if (KentikuMode[BillKentiku[MapData[x][y]]] == 1 || KentikuMode[BillKentiku[MapData[x][y]]] == 2 || KentikuMode[BillKentiku[MapData[x][y]]] == 3 || KentikuMode[BillKentiku[MapData[x][y]]] == 4 || KentikuMode[BillKentiku[MapData[x][y]]] == 7 || KentikuMode[BillKentiku[MapData[x][y]]] == 8)
					{
						//work
						DebugCode = 80923;
						w = KentikuKatati[BillKentiku[MapData[x][y]]];
						DebugCode = 80924;
						xp = BillPointX[MapData[x][y]];
						DebugCode = 80925;
						yp = BillPointY[MapData[x][y]];
					}
				}
				// Default window is 5x5 from two tiles up-left of the anchor, for example anchor
				// 10 covers 8..12 on both axes.
				int w2 = 5;
				int h2 = 5;
				int jx = -1;
				int jy = -1;
				DebugCode = 80926;
				if (w == 0)
				{
					//I
				}
				else if (w == 1)
				{
					//II
					w2 = 6;
					// Shape 1 widens the window one tile to the left: 6x5, columns xp-3..xp+2.
					h2 = 5;
					jx = -2;
					jy = -1;
				}
				else if (w == 2)
				{
					//III
					w2 = 5;
					// Shape 2 extends one tile upward: 5x6, rows yp-3..yp+2.
					h2 = 6;
					jx = -1;
					jy = -2;
				}
				else if (w == 3)
				{
					//IIII
					w2 = 6;
					// Shape 3 extends one tile right and down: 6x6, columns and rows
					// anchor-2..anchor+3.
					h2 = 6;
					jx = -1;
					jy = -1;
				}
				DebugCode = 80927;
				for (int j = 0; j < w2; j++)
				{
					for (int i = 0; i < h2; i++)
					{
						if (xp - 1 + jx + j >= 2 && yp - 1 + jy + i >= 2 && xp - 1 + jx + j < MapMaxX - 2 && yp - 1 + jy + i < MapMaxY - 2)
						{
							if (MapIndex[xp - 1 + jx + j][yp - 1 + jy + i] == 3)
							{
								DebugCode = 80928;
								if (KentikuMode[BillKentiku[MapData[xp - 1 + jx + j][yp - 1 + jy + i]]] == 1 || KentikuMode[BillKentiku[MapData[xp - 1 + jx + j][yp - 1 + jy + i]]] == 2 || KentikuMode[BillKentiku[MapData[xp - 1 + jx + j][yp - 1 + jy + i]]] == 3 || KentikuMode[BillKentiku[MapData[xp - 1 + jx + j][yp - 1 + jy + i]]] == 4 || KentikuMode[BillKentiku[MapData[xp - 1 + jx + j][yp - 1 + jy + i]]] == 7 || KentikuMode[BillKentiku[MapData[xp - 1 + jx + j][yp - 1 + jy + i]]] == 8)
								{
									//dousa
									DebugCode = 80929;
									// Each tile of a qualifying building inside the window adds
									// one level, so a building that fills several tiles gains
									// several levels per call.
									BillSenmon[MapData[xp - 1 + jx + j][yp - 1 + jy + i]][SenmonPointIndex[TSenP]]++;
									DebugCode = 80930;
									// Levels are capped at 100, which keeps the sbyte field below
									// its 127 limit; 100 plus one becomes 101 and is clamped back
									// to 100.
									if (BillSenmon[MapData[xp - 1 + jx + j][yp - 1 + jy + i]][SenmonPointIndex[TSenP]] > 100)
									{
										DebugCode = 80931;
										BillSenmon[MapData[xp - 1 + jx + j][yp - 1 + jy + i]][SenmonPointIndex[TSenP]] = 100;
									}
								}
							}
						}
					}
				}
				// Reset after the table changes, as SeadonChange does after swapping images.
				MapDrawFlag = 0;
			}
			catch (Exception e)
			{
				Print("SubInputSenmon " + e.ToString());
			}
		}



		/// <summary>
		/// Stores the current cursor, status position and page for form mode TModeForm; each value
		/// is cast to sbyte, so it must lie in -128..127 or it wraps.
		/// </summary>
		public static void  SaveForm(int TModeForm)
		{
			FormBackX[TModeForm] = (sbyte)FormX;
			FormBackY[TModeForm] = (sbyte)FormY;
			StatusBackX[TModeForm] = (sbyte)StatusX;
			StatusBackY[TModeForm] = (sbyte)StatusY;
			FormPageBack[TModeForm] = (sbyte)FormPageNow;
		}

		/// <summary>
		/// Restores the values stored by SaveForm for the same mode; a mode never saved yields
		/// zeros from the arrays.
		/// </summary>
		public static void  LoadForm(int TModeForm)
		{
			FormX = FormBackX[TModeForm];
			FormY = FormBackY[TModeForm];
			StatusX = StatusBackX[TModeForm];
			StatusY = StatusBackY[TModeForm];
			FormPageNow = FormPageBack[TModeForm];
		}



		public static string Seibetu(int TZyuminIndex)
		{
			// Inserts the resident's name into the localized template with the san honorific.
			string s = LT("<0>さん", ZyuminName[TZyuminIndex]);
			return(s);
		}

		public static int Rndm(int n)
		{
			// Result lies in 0..n-1 for positive n; Abs turns a negative remainder positive, for
			// example -7 % 5 gives -2 and so 2. Passing n 0 throws a division error.
			return(java.lang.JMath.Abs(Rnd.NextInt() % n));
		}


		public static void  SeadonChange()
		{
			// Four TimeDay units make one month, for example TimeDay 45 gives 45/4 = 11, then 11 %
			// 12 + 1 = month 12, which is winter.
			int TMonth = TimeDay / 4 % 12 + 1;

			//GameSeason  0:spring  1:summer  2:autumn  3:winter
			if (TMonth <= 2 || TMonth >= 12)
			{
				GameSeason = 3;
			}
			else if (TMonth >= 3 && TMonth <= 5)
			{
				GameSeason = 0;
			}
			else if (TMonth >= 6 && TMonth <= 8)
			{
				GameSeason = 1;
			}
			else if (TMonth >= 9 && TMonth <= 11)
			{
				GameSeason = 2;
			}

			// SeasonGraph caches the season whose image is loaded, so the season sheet is swapped
			// only when the season changes.
			if (SeasonGraph != GameSeason)
			{
				//画像着せ替え
				EventGChange(3, GameSeason);
				SeasonGraph = GameSeason;
			}

			//画像切り替え
			if (GameSeason == 2)
			{
				// Fence image: autumn uses 2, winter 1, spring and summer 0.
				EventGChange(2, 2);
			}
			else if (GameSeason == 3)
			{
				EventGChange(2, 1);
			}
			else
			{
				EventGChange(2, 0);
			}

			if (GameSeason == 3)
			{
				// Winter selects the second seasonal ground image (resSeason index 5), fence set 4
				// and road image 13; other seasons use index 4, 3 and 11.
				EventGChange(7, 1);
				EventGChange(11, 4);
				EventGChange(8, 13);
			}
			else
			{
				EventGChange(7, 0);
				EventGChange(11, 3);
				EventGChange(8, 11);
			}

			MapDrawFlag = 0;
		}


		//看板切り替え
		public static void  EventGChange(int T_Mode, int T_1)
		{
			// Mode 4 also restarts the event animation; the four counters start two steps apart so
			// their cycles run staggered.
			if (T_Mode == 4)
			{
				EventGraphic = T_1;
				EventTextTime = 0;
				EventJumpY = 0;
				EventJumpPower = 0;
				EventTime = 0;
				EventGraphMode = 0;
				EventGraphAnime[0] = 0;
				EventGraphAnime[1] = - 2;
				EventGraphAnime[2] = - 4;
				EventGraphAnime[3] = - 6;
			}
			// Each mode replaces a single shared image field; modes not listed change nothing.
			if (T_Mode == 0)
			{
				imgEvent[2] = apdat_.resEvent_.img[T_1];
			}
			else if (T_Mode == 2)
			{
				imgFence = apdat_.resMap_.img[T_1];
			}
			else if (T_Mode == 3)
			{
				imgSeason = apdat_.resSeason_.img[T_1];
			}
			else if (T_Mode == 4)
			{
				imgEvent[0] = apdat_.resEvent_.img[T_1];
			}
			else if (T_Mode == 7)
			{
				// Mode 7 reads from index 4 onward of the season resources, so T_1 0 gives index 4
				// and T_1 1 gives index 5.
				imgSeasonB = apdat_.resSeason_.img[(4 + T_1)];
			}
			else if (T_Mode == 8)
			{
				imgRoad[5] = apdat_.resMap_.img[T_1];
			}
			else if (T_Mode == 11)
			{
				imgFence2 = apdat_.resMap_.img[T_1];
			}
		}

		public static void  HiScoreSave()
		{
			int TRecord = 0;
			// Record slot 1 is replaced only before the game is cleared and only when Shikin
			// strictly exceeds it, so a tie keeps the old record.
			if (GameClear == 0 && KirokuSuzi[1] < Shikin)
			{
				KirokuName[1] = TownName;
				KirokuSuzi[1] = Shikin;
				KirokuTouroku[1] = 0;
				TRecord = 1;
			}
		}

		public static void  CallSaveGamen()
		{
			PreLoadSlot = 0;
			// The loop leaves PreLoadSlot at 1.
			for (int i = 0; i < 2; i++)
			{
				try
				{
					PreLoadSlot = i;
				}
				catch (Exception)
				{
				}
			}
			FormPageNow = 0;
			// Opens the save screen with the cursor on the last used slot; a negative SaveSlot,
			// with no slot chosen yet, is clamped to the first row.
			ModeForm = 18;
			StatusY = SaveSlot;
			if (StatusY < 0)
			{
				StatusY = 0;
			}
		}

		public static void  GamePlaySave(int TSlot)
		{
			// Slot and record are set before apdat_.SaveGame runs, so whatever that call writes
			// sees the new values; they stay set even if the save throws.
			SaveSlot = TSlot;
			KirokuLoad = 1;
			HiScoreSave();
			try
			{
				apdat_.SaveGame();
				Log.Info("セーブ完了", (Exception)null);
			}
			catch (Exception e)
			{
				// Save failures are logged only when Config.PRINT is on, and passed on to the
				// caller, which then shows no "saved" message.
				if (bririlin.common.cfg.Config.PRINT)
				{
					Log.Info(e);
				}
				throw;
			}
		}



		/// <summary>
		/// Draws one of six frames (TAnime 0..5) of a rider on a mount: a 2-pixel shadow strip, a
		/// 30x24 mount frame from row TAnime*24 and a 15x25 rider from column 15*THito. Other
		/// TAnime values draw nothing.
		/// </summary>
		public void  DrawUma(Graphics g, int x, int y, int TUma, int THito, int TAnime)
		{
			g.SetColor(37, 160, 255);
			if (TAnime == 0)
			{
				g.DrawImage(imgUma, x + 6, y + 29, 0, 144, 16, 2);
				g.DrawImage(imgUma, x, y + 9, 0, 0, 30, 24);
				g.DrawImage(imgHito, x + 9, y + 1, 15 * THito, 0, 15, 25);
			}
			if (TAnime == 1)
			{
				g.DrawImage(imgUma, x + 6, y + 29, 0, 148, 16, 2);
				// Frames 1 and 4 lift the mount by two pixels and the rider by one for the bounce.
				g.DrawImage(imgUma, x, y + 9 - 2, 0, 24, 30, 24);
				g.DrawImage(imgHito, x + 9, y, 15 * THito, 25, 15, 25);
			}
			if (TAnime == 2)
			{
				g.DrawImage(imgUma, x + 4, y + 29, 0, 152, 20, 2);
				g.DrawImage(imgUma, x, y + 9, 0, 48, 30, 24);
				g.DrawImage(imgHito, x + 9, y + 1, 15 * THito, 50, 15, 25);
			}
			if (TAnime == 3)
			{
				g.DrawImage(imgUma, x + 8, y + 29, 0, 144, 16, 2);
				g.DrawImage(imgUma, x, y + 9, 0, 72, 30, 24);
				g.DrawImage(imgHito, x + 9, y + 1, 15 * THito, 75, 15, 25);
			}
			if (TAnime == 4)
			{
				g.DrawImage(imgUma, x + 8, y + 29, 0, 148, 16, 2);
				g.DrawImage(imgUma, x, y + 9 - 2, 0, 96, 30, 24);
				g.DrawImage(imgHito, x + 9, y, 15 * THito, 100, 15, 25);
			}
			if (TAnime == 5)
			{
				g.DrawImage(imgUma, x + 6, y + 29, 0, 152, 20, 2);
				g.DrawImage(imgUma, x, y + 9, 0, 120, 30, 24);
				g.DrawImage(imgHito, x + 9, y + 1, 15 * THito, 125, 15, 25);
			}
		}


		/// <summary>
		/// Draws a window centred on a 240x240 area and shifted down by GTop. For GWidth 200,
		/// GHeight 100, GTop 0 the border is at (19,69), 202x101, and the body at (20,70), 200x99.
		/// </summary>
		public static void  DrawWindow(Graphics g, int GWidth, int GHeight, int GTop, string T_S)
		{
			int Width, Height;
			Width = 240;
			Height = 240;
			//枠
			g.SetColor(62,36,0);
			g.SetColor(70,84,79);
			g.SetColor(103, 85, 69);
			g.FillRect(Width / 2 - GWidth / 2 - 1, Height / 2 - GHeight / 2 - 1 + GTop, GWidth + 2, GHeight + 2 - 1);
			//中の模様
			g.SetColor(240, 210, 178);
			g.FillRect(Width / 2 - GWidth / 2, Height / 2 - GHeight / 2 + GTop, GWidth, GHeight - 1);
			// The clip keeps the seven 34-pixel pattern columns, 238 pixels in all, inside the
			// body; ClearClip is needed so later drawing is not cut off.
			g.SetClip(Width / 2 - GWidth / 2 + 1, Height / 2 - GHeight / 2 + GTop + 1, GWidth - 2, GHeight - 2 - 1);
			for (int i = 0; i < 7; i++)
			{
				g.DrawImage(imgInterface3, 34 * i, 0f,0,0,34,240);
			}
			g.ClearClip();
			//状態タイトル枠
			g.DrawImage(imgInterface0, Width / 2 - GWidth / 2 + 1, Height / 2 - GHeight / 2 + GTop + 1, 0, 47, GWidth - 2, 18);
			g.SetColor(254, 253, 248);
			// Title is drawn on the 18-pixel strip at x 120; in the example above y is 69+15-12 =
			// 72.
			g.DrawString(T_S, Width / 2, Height / 2 - GHeight / 2 - 1 + GTop + 15 - 12, 2);
			// Colour is left black for the caller's text.
			g.SetColor(0, 0, 0);
		}



		/// <summary>
		/// Fills three nested rectangles, each one pixel smaller on every side, then pastes 4x4
		/// corner pieces; for (10,10)-(50,30) the fills are 40x20, 38x18 and 36x16.
		/// </summary>
		public static void  DrawBox(Graphics g, int BoxX1, int BoxY1, int BoxX2, int BoxY2)
		{
			g.SetColor(215, 187, 156);
			g.FillRect(BoxX1, BoxY1, BoxX2 - BoxX1, BoxY2 - BoxY1);
			g.SetColor(247, 237, 233);
			g.FillRect(BoxX1 + 1, BoxY1 + 1, BoxX2 - BoxX1 - 2, BoxY2 - BoxY1 - 2);
			g.SetColor(247, 253, 247);
			g.FillRect(BoxX1 + 2, BoxY1 + 2, BoxX2 - BoxX1 - 4, BoxY2 - BoxY1 - 4);
			g.DrawImage(imgInterface0, BoxX1, BoxY1, 17, 89, 4, 4);
			g.DrawImage(imgInterface0, BoxX2 - 4, BoxY1, 22, 89, 4, 4);
			g.DrawImage(imgInterface0, BoxX2 - 4, BoxY2 - 4, 22, 94, 4, 4);
			g.DrawImage(imgInterface0, BoxX1, BoxY2 - 4, 17, 94, 4, 4);
		}

		public static void  DrawBillSample(Graphics g, int x, int y, int TKentikuIndex)
		{
			// Draws with THanten 0.
			DrawBillSample(g, x, y, TKentikuIndex, 0);
		}

		public static void  DrawBillSample(Graphics g, int x, int y, int TKentikuIndex, int THanten)
		{
			//備品
			if (KentikuGraph[TKentikuIndex] >= 0)
			{
				// Sprites are centred on a 60-pixel-wide tile and bottom-aligned to y+29; for
				// example HX 40, HY 50 and no offsets draw at (x+10, y-21).
				g.DrawImage(imgBill[KentikuGraph[TKentikuIndex]], x + 30 - KentikuHX[TKentikuIndex] / 2 + KentikuZX[TKentikuIndex], y - (KentikuHY[TKentikuIndex] - 29) + KentikuZY[TKentikuIndex], 0, 0, KentikuHX[TKentikuIndex], KentikuHY[TKentikuIndex]);
			}
			else if (KentikuGraph[TKentikuIndex] == -3)
			{
				// Negative graph codes pick fixed tiles from road, season or building sheets
				// instead of imgBill by index; ground tiles sit 4 pixels higher than buildings.
				g.DrawImage(imgRoad[1], x, (y - (KentikuHY[TKentikuIndex] - 29)) + KentikuZY[TKentikuIndex] - 4, 60, 0, 60, 29);
			}
			else if (KentikuGraph[TKentikuIndex] == -5)
			{
				g.DrawImage(imgRoad[0], x, y - (KentikuHY[TKentikuIndex] - 29) + KentikuZY[TKentikuIndex] - 4, 60, 29, 60, 29);
				//同じ道に障害物があったら
				if (SetDrawWall == 1)
				{
					// With SetDrawWall set, two fence pieces are drawn, the second 30 pixels right
					// and 15 lower, for the two tile edges.
					g.DrawImage(imgFence, x - 1, y - (KentikuHY[TKentikuIndex] - 29) - 14 - 8 + 3 + KentikuZY[TKentikuIndex] - 4, 0, 68, 32, 34);
					g.DrawImage(imgFence, x - 1 + 30, y + 15 - (KentikuHY[TKentikuIndex] - 29) - 14 - 8 + 3 + KentikuZY[TKentikuIndex] - 4, 0, 68, 32, 34);
				}
			}
			else if (KentikuGraph[TKentikuIndex] == -6)
			{
				g.DrawImage(imgSeasonB, x, y - (KentikuHY[TKentikuIndex] - 29) + KentikuZY[TKentikuIndex] - 4, 0, 0, 60, 29);
				//同じ道に障害物があったら
				if (SetDrawWall == 1)
				{
					g.DrawImage(imgFence, x - 1, y - (KentikuHY[TKentikuIndex] - 29) - 14 - 8 + 3 + KentikuZY[TKentikuIndex] - 4, 0, 34, 32, 34);
					g.DrawImage(imgFence, x - 1 + 30, y + 15 - (KentikuHY[TKentikuIndex] - 29) - 14 - 8 + 3 + KentikuZY[TKentikuIndex] - 4, 0, 34, 32, 34);
				}
			}
			else if (KentikuGraph[TKentikuIndex] == -8)
			{
				g.DrawImage(imgRoad[0], x, y - (KentikuHY[TKentikuIndex] - 29) + KentikuZY[TKentikuIndex] - 4, 0, 29, 60, 29);
				//同じ道に障害物があったら
				if (SetDrawWall == 1)
				{
					g.DrawImage(imgFence, x - 1, y - (KentikuHY[TKentikuIndex] - 29) - 14 - 8 + 3 + KentikuZY[TKentikuIndex] - 4, 64, 34, 32, 34);
					g.DrawImage(imgFence, x - 1 + 30, y + 15 - (KentikuHY[TKentikuIndex] - 29) - 14 - 8 + 3 + KentikuZY[TKentikuIndex] - 4, 64, 34, 32, 34);
				}
			}
			else if (KentikuGraph[TKentikuIndex] == -9)
			{
				g.DrawImage(imgSeason, x, y - (KentikuHY[TKentikuIndex] - 29) + KentikuZY[TKentikuIndex] - 4, 180, 0, 60, 29);
				//同じ道に障害物があったら
				if (SetDrawWall == 1)
				{
					g.DrawImage(imgFence, x - 1, y - (KentikuHY[TKentikuIndex] - 29) - 14 - 8 + 3 + KentikuZY[TKentikuIndex] - 4, 64, 68, 32, 34);
					g.DrawImage(imgFence, x - 1 + 30, y + 15 - (KentikuHY[TKentikuIndex] - 29) - 14 - 8 + 3 + KentikuZY[TKentikuIndex] - 4, 64, 68, 32, 34);
				}
			}
			else if (KentikuGraph[TKentikuIndex] == -12)
			{
				// These codes take source x and y from KentikuShort and size from KentikuHX and
				// KentikuHY, so one sheet can hold many kinds.
				g.DrawImage(imgSeason, x, y - (KentikuHY[TKentikuIndex] - 29) + KentikuZY[TKentikuIndex], KentikuShort[TKentikuIndex][0], KentikuShort[TKentikuIndex][1], KentikuHX[TKentikuIndex], KentikuHY[TKentikuIndex]);
			}
			else if (KentikuGraph[TKentikuIndex] == -13)
			{
				g.DrawImage(imgBill[13], x, y - (KentikuHY[TKentikuIndex] - 29) + KentikuZY[TKentikuIndex], KentikuShort[TKentikuIndex][0], KentikuShort[TKentikuIndex][1], KentikuHX[TKentikuIndex], KentikuHY[TKentikuIndex]);
			}
			else if (KentikuGraph[TKentikuIndex] == -14)
			{
				g.DrawImage(imgSeasonB, x, y - (KentikuHY[TKentikuIndex] - 29) + KentikuZY[TKentikuIndex], KentikuShort[TKentikuIndex][0], KentikuShort[TKentikuIndex][1], KentikuHX[TKentikuIndex], KentikuHY[TKentikuIndex]);
			}
			else if (KentikuGraph[TKentikuIndex] == -15)
			{
				g.DrawImage(imgRoad[0], x, y - (KentikuHY[TKentikuIndex] - 29) + KentikuZY[TKentikuIndex] - 4, 0, 58, 60, 29);
				//同じ道に障害物があったら
				if (SetDrawWall == 1)
				{
					g.DrawImage(imgFence, x - 1, y - (KentikuHY[TKentikuIndex] - 29) - 14 - 8 + 3 + KentikuZY[TKentikuIndex] - 4, 64, 0, 32, 34);
					g.DrawImage(imgFence, x - 1 + 30, y + 15 - (KentikuHY[TKentikuIndex] - 29) - 14 - 8 + 3 + KentikuZY[TKentikuIndex] - 4, 64, 0, 32, 34);
				}
			}
			else if (KentikuGraph[TKentikuIndex] == -18)
			{
				g.DrawImage(imgBill[30], x, y - (KentikuHY[TKentikuIndex] - 29) + KentikuZY[TKentikuIndex], KentikuShort[TKentikuIndex][0], KentikuShort[TKentikuIndex][1], KentikuHX[TKentikuIndex], KentikuHY[TKentikuIndex]);
			}

			for (int i = 0; i < KenPlusMax; i++)
			{
				// Every KenPlus entry whose point matches this kind adds an extra piece from the
				// same sheet at its own offset and source rectangle.
				if (KenPlusPoint[i] == KentikuPoint[TKentikuIndex])
				{
					g.DrawImage(imgBill[KentikuGraph[TKentikuIndex]], x + 30 - KentikuHX[TKentikuIndex] / 2 + KentikuZX[TKentikuIndex] + KenPlusX[i], y - (KentikuHY[TKentikuIndex] - 29) + KentikuZY[TKentikuIndex] + KenPlusY[i], KenPlusCX[i], KenPlusCY[i], KenPlusWX[i], KenPlusWY[i]);
				}
			}


		}

		public static void  DrawYorokobi(Graphics g, int x, int y, int TGraph, int TMode, int TTime)
		{
			int i;
			int YY = 0;
			int Graph = 0;
			if (TMode == 0)
			{
				int[] YYTable = new int[]{0, 0, 5, 6, 6, 7, 7, 6, 5, 0, 0, 0, 5, 6, 6, 7, 7, 6, 5, 0, 0, 0, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 0};
				// Frames advance every two ticks over a 46-step cycle; steps past the last table
				// entry hold its value, so indexes 36..45 rest on frame 0.
				i = (TTime / 2) % 46;
				if (i >= YYTable.Length-1)
				{
					i = YYTable.Length-1;
				}
				int YY2 = YYTable[i];
				Graph = YY2;
				// Table values 5..7 are jump frames: all use frame 5, lift the sprite by value
				// minus 4 pixels and draw a shadow. For example TTime 8 gives step 4, value 6,
				// lift 2.
				if (Graph >= 5)
				{
					Graph = 5;
				}
				if (YY2 >= 5)
				{
					// Shadow shifts one pixel by the parity of TGraph.
					if (TGraph % 2 == 0)
					{
						g.DrawImage(imgMain, x + 1, y + 32 - 3, 101, 5, 13, 3); //左
					}
					else
					{
						g.DrawImage(imgMain, x + 2, y + 32 - 3, 101, 5, 13, 3); //右
					}
				}
				if (YY2 == 5)
				{
					YY = 1;
				}
				else if (YY2 == 6)
				{
					YY = 2;
				}
				else if (YY2 == 7)
				{
					YY = 3;
				}
			}
			else if (TMode == 1)
			{
				// Mode 1 alternates frames 3 and 4 every five ticks.
				Graph = 3 + (TTime / 5) % 2;
			}
			else if (TMode == 2)
			{
				Graph = 0;
			}

			// TGraph % 4 picks direction (0 and 1 use row 0, 2 and 3 row 32, odd values mirrored)
			// and TGraph / 4 picks a 96-pixel block of six 16-pixel frames; a negative TGraph
			// matches no branch and draws nothing.
			if (32 * (TGraph % 4) == 0)
			{
				//左向き
				g.DrawImage(imgYorokobi, x, y - YY, 16 * Graph + 96 * (TGraph / 4), 0, 16, 32);
			}
			else if (32 * (TGraph % 4) == 32)
			{
				//右向き
				g.SetFlipMode(bririlin.unity.ui.DirectionMode.Horizontal);
				g.DrawImage(imgYorokobi, x, y - YY, 16 * Graph + 96 * (TGraph / 4), 0, 16, 32);
				// Flip is reset right after drawing so later images are not mirrored.
				g.SetFlipMode(bririlin.unity.ui.DirectionMode.None);
			}
			else if (32 * (TGraph % 4) == 64)
			{
				//手前
				g.DrawImage(imgYorokobi, x, y - YY, 16 * Graph + 96 * (TGraph / 4), 32, 16, 32);
			}
			else if (32 * (TGraph % 4) == 96)
			{
				//後ろ
				g.SetFlipMode(bririlin.unity.ui.DirectionMode.Horizontal);
				g.DrawImage(imgYorokobi, x, y - YY, 16 * Graph + 96 * (TGraph / 4), 32, 16, 32);
				g.SetFlipMode(bririlin.unity.ui.DirectionMode.None);
			}
		}




		public static void  DrawHuman(Graphics g, int x, int y, int TFace, int TBody, int TMode)
		{
			// Draws with TFire 0.
			DrawHuman(g, x, y, TFace, TBody, TMode, 0);
		}

		public static void  DrawHuman(Graphics g, int x, int y, int TFace, int TBody, int TMode, int TFire)
		{
			// Passes 0 as the final argument.
			DrawHuman(g, x, y, TFace, TBody, TMode, TFire, 0);
		}
	}
}
