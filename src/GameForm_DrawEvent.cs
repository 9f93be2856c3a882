/*
 * Draws one frame of the 180×80 event panel and writes the system save data. DrawEvent draws the
 * panel frame from imgEvent[0] and picks a scene by TGraph (and by EventGraphMode for TGraph 0 and
 * 6). It also advances shared static counters (EventTime, EventGraphAnime, EventJumpY and
 * EventJumpPower) on every call, so each call is one animation step. Serialize_sys writes
 * settings, records and progress tables to a stream in a fixed order, and that order is the layout
 * any reader has to follow.
 */
namespace form
{
	using bririlin.unity.ui;
	using bririlin.unity.util;


	public partial class GameForm : MyFormBase
	{
		public static void DrawEvent(Graphics g, int x, int y, int TGraph)
		{
			int ua;
			int ub;

			g.DrawImage(imgEvent[0], x, y, 0, 0, 180, 80);
			// The clip sits 1 px inside each edge, so scene sprites cannot cover the frame border
			// drawn just before.
			g.SetClip(x + 1, y + 1, 178, 78);
			if (TGraph == 0)
			{
				// Acts like gravity: power grows by 3 each call, and Y resets to 0 with power -40
				// once it reaches 0. From a reset, Y first gets back to 0 or above on the 28th
				// call (-40×28 + 3×28×27/2 = 14).
				EventJumpY += EventJumpPower;
				EventJumpPower += 3;
				if (EventJumpY >= 0)
				{
					EventJumpPower = -40;
					EventJumpY = 0;
				}
				if (EventGraphMode == 0)
				{
					// EventTime / 10 % 2 flips every 10 calls, which swaps the two strips (source
					// rows 132 and 153) between the upper and lower positions.
					if (EventTime / 10 % 2 == 0)
					{
						g.DrawImage(imgEvent[0], x, y, 0, 132, 180, 21);
						g.DrawImage(imgEvent[0], x, y + 28, 0, 153, 180, 26);
					}
					else
					{
						g.DrawImage(imgEvent[0], x, y, 0, 153, 180, 26);
						g.DrawImage(imgEvent[0], x, y + 20, 0, 132, 180, 21);
					}
					g.DrawImage(imgEvent[0], x + 24, y + EventTime / 10 % 2, 124, 80, 34, 43);
					// Switches between the two sprites every 40 calls.
					if (EventTime / 40 % 2 == 0)
					{
						g.DrawImage(imgEvent[0], x + 155, y + 3, 180, 70, 16, 25);
					}
					else
					{
						g.DrawImage(imgEvent[0], x + 142, y + 6, 181, 49, 25, 20);
					}
					g.DrawImage(imgEvent[0], x + 146, y + 20, 180, 0, 32, 48);
					//笑顔
					DrawYorokobi(g, x + 3, y + 46, 7, 0, GameForm.KeyAnimeT);
					// The eight faces step 20 px in from each side and 1 px higher per step.
					DrawYorokobi(g, x + 3 + 20, y + 46 - 1, 5, 0, GameForm.KeyAnimeT);
					DrawYorokobi(g, x + 3 + 40, y + 46 - 2, 3, 0, GameForm.KeyAnimeT);
					DrawYorokobi(g, x + 3 + 60, y + 46 - 3, 1, 0, GameForm.KeyAnimeT);
					DrawYorokobi(g, x + 180 - 20, y + 46, 0, 0, GameForm.KeyAnimeT);
					DrawYorokobi(g, x + 180 - 20 - 20, y + 46 - 1, 2, 0, GameForm.KeyAnimeT);
					DrawYorokobi(g, x + 180 - 20 - 40, y + 46 - 2, 4, 0, GameForm.KeyAnimeT);
					DrawYorokobi(g, x + 180 - 20 - 60, y + 46 - 3, 6, 0, GameForm.KeyAnimeT);
					//文字
					ub = 0;
					// Each of the three letters has its own counter, EventGraphAnime[ub], which
					// indexes the offset table TEv[0] as counter × 30 / 100, so counter 10 reads
					// entry 3.
					while (ub < 3)
					{
						int uc=0;
						if (GameForm.EventGraphAnime[ub] >= 0)
						{
							if (TEv[0].Length > GameForm.EventGraphAnime[ub] * 30 / 100)
							{
								uc = TEv[0][GameForm.EventGraphAnime[ub] * 30 / 100];
							}
							else
							{
								// Past the end of the table the last entry holds. A negative
								// counter reads entry 0.
								uc = TEv[0][TEv[0].Length-1];
							}
						}
						else
						{
							uc = TEv[0][0];
						}
						if (ub == 0)
						{

							// Drawing at y + 29 + uc with height 52 - uc keeps the bottom at y +
							// 81 for any uc, so only the top edge moves.
							g.DrawImage(imgEvent[0], x + 20, y + 30 - 1 + uc, 0, 80, 41, 52 - uc);
						}
						if (ub == 1)
						{

							g.DrawImage(imgEvent[0], x + 68, y + 30 - 1 + uc, 41, 80, 42, 52 - uc);
						}
						if (ub == 2)
						{

							g.DrawImage(imgEvent[0], x + 118, y + 30 - 1 + uc, 83, 80, 41, 52 - uc);
						}
						// Counters keep rising after the table ends, and the clamp above covers
						// that.
						GameForm.EventGraphAnime[ub] = GameForm.EventGraphAnime[ub] + 1;
						ub++;
					}
				}
				else
				{
					if (GameForm.EventGraphMode == 1)
					{
						// These coordinates are absolute and do not use x or y. The walk frame
						// changes every 6 ticks through four WalkAnime entries.
						DrawHuman(g, 74, 116, HumanFace[GameForm.HumanIndex], HumanBody(GameForm.HumanIndex), 273 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
						DrawFukidashi(g, 84, 114, 16, 0, 0);
						//笑顔
						DrawYorokobi(g, x + 180 - 20, y + 46, 0, 0, GameForm.KeyAnimeT);
						DrawYorokobi(g, x + 180 - 20 - 16, y + 46 - 4, 2, 0, GameForm.KeyAnimeT);
						DrawYorokobi(g, x + 180 - 20 - 32, y + 46 - 8, 4, 0, GameForm.KeyAnimeT);
						DrawYorokobi(g, x + 180 - 20 - 48, y + 46 - 12, 6, 0, GameForm.KeyAnimeT);
					}
					else
					{
						if (GameForm.EventGraphMode == 4)
						{
							DrawFukidashi(g, 123, 114, 38, 0, 0);
							// Each member is drawn 25 px further left. Adding ua × 3 to the tick
							// offsets their walk frames so they do not step in step.
							for (ua = 0; ua < GameForm.RyokoZyuminMax[GameForm.RyokoIndex]; ua++)
							{
								DrawHuman(g, 114 - 25 * ua, 116, ZyuminFace[GameForm.ZyuminPointIndex[GameForm.RyokoZyuminPoint[GameForm.RyokoIndex][ua]]], ZyuminBody[GameForm.ZyuminPointIndex[GameForm.RyokoZyuminPoint[GameForm.RyokoIndex][ua]]], 3 + GameForm.WalkAnime[(GameForm.KeyAnimeT + ua * 3) / 6 % 4]);
							}
						}
					}
				}
			}
			else
			{
				if (TGraph == 1)
				{
					ub = 0;
					while (ub < 3)
					{
						int uc=0;
						if (GameForm.EventGraphAnime[ub] >= 0)
						{
							if (TEv[0].Length > GameForm.EventGraphAnime[ub] * 30 / 100)
							{
								uc = TEv[0][GameForm.EventGraphAnime[ub] * 30 / 100];
							}
							else
							{
								uc = TEv[0][TEv[0].Length-1];
							}
						}
						else
						{
							uc = TEv[0][0];
						}
						if (ub == 0)
						{

							// Same letter animation as mode 0, but with smaller cuts: the bottom
							// stays at y + 79.
							g.DrawImage(imgEvent[0], x + 28, y + 31 + uc, 0, 80, 24, 48 - uc);
						}
						if (ub == 1)
						{

							g.DrawImage(imgEvent[0], x + 90 - 23, y + 31 + uc, 24, 80, 47, 48 - uc);
						}
						if (ub == 2)
						{

							g.DrawImage(imgEvent[0], x + 128, y + 31 + uc, 71, 80, 26, 48 - uc);
						}
						GameForm.EventGraphAnime[ub] = GameForm.EventGraphAnime[ub] + 1;
						ub++;
					}
					// In this mode EventJumpY only counts up by one per call, with no jump motion.
					GameForm.EventJumpY++;
				}
				else
				{
					// TGraph 2, TGraph 6 with EventGraphMode other than 2 or 3, and any TGraph not
					// handled below draw only the frame.
					if (TGraph != 2)
					{
						if (TGraph == 3)
						{
							//しょっくきゃら
							g.DrawImage(imgEvent[0], x + 12 - 3, y + 39 + 10, 0, 80, 25, 19);
							DrawHuman(g, x + 12, y + 39, 90, 0, 21);
							g.DrawImage(imgEvent[0], x + 66, y + 33, 25, 80, 17, 28);
							g.DrawImage(imgEvent[0], x + 84, y + 33, 42, 80, 17, 28);
							g.DrawImage(imgEvent[0], x + 100, y + 61, 59, 96, 13, 12);
						}
						else
						{
							if (TGraph == 6)
							{
								if (EventGraphMode == 2 || EventGraphMode == 3)
								{
									//ストラトスフィア＆人形
									g.DrawImage(imgEffect[1], x + 90 - 43, y + 2, 60, 0, 25, 76);
									g.DrawImage(imgEffect[1], x + 90 - 43 + 19, y + 2, 66, 0, 19, 76);
									g.DrawImage(imgEffect[1], x + 90 - 43 + 38, y + 2, 66, 0, 19, 76);
									g.DrawImage(imgEffect[1], x + 90 - 43 + 57, y + 2, 66, 0, 19, 76);
									g.DrawImage(imgEffect[1], x + 90 - 43 + 86 - 25, y + 2, 66, 0, 25, 76);
									g.SetClip(x + 90 - 43 + 5, y + 2 + 3, 76, 76 - 7);
									ua = 0;
									ub = 0;
									// KentikuKatati 1 moves the sample 15 px right and 5 px down,
									// 2 moves it 15 px left and 5 px down, 3 moves it down only,
									// and other values move it not at all.
									if (KentikuKatati[GameForm.KentikuIndex] == 1)
									{
										ua = 15;
										ub = 5;
									}
									else
									{
										if (KentikuKatati[GameForm.KentikuIndex] == 2)
										{
											ua = -15;
											ub = 5;
										}
										else
										{
											if (KentikuKatati[GameForm.KentikuIndex] == 3)
											{
												ub = 5;
											}
										}
									}
									DrawBillSample(g, 90 + ua, 116 + ub, GameForm.KentikuIndex);
									g.ClearClip();
									//笑顔
									if (EventGraphMode == 2)
									{
										DrawYorokobi(g, x + 3, y + 46, 7, 0, GameForm.KeyAnimeT);
										DrawYorokobi(g, x + 3 + 20, y + 46 - 1, 5, 0, GameForm.KeyAnimeT);
										DrawYorokobi(g, x + 180 - 20, y + 46, 0, 0, GameForm.KeyAnimeT);
										DrawYorokobi(g, x + 180 - 20 - 20, y + 46 - 1, 2, 0, GameForm.KeyAnimeT);
										//花火
										if (EventTime < 56)
										{
											// With speed 4, DrawHanabi advances a frame every 4
											// calls over 7 frames, so EventTime 0–55 plays the
											// burst twice.
											DrawHanabi(g, 120, 86, EventTime, 4);
										}
									}
									else
									{
										if (EventGraphMode == 3)
										{
											//驚き顔
											DrawYorokobi(g, x + 3, y + 46, 7, 2, GameForm.KeyAnimeT);
											DrawYorokobi(g, x + 3 + 20, y + 46 - 1, 5, 2, GameForm.KeyAnimeT);
											DrawYorokobi(g, x + 180 - 20, y + 46, 0, 2, GameForm.KeyAnimeT);
											DrawYorokobi(g, x + 180 - 20 - 20, y + 46 - 1, 2, 2, GameForm.KeyAnimeT);
										}
									}
								}
							}
						}
					}
				}
			}
			// Runs on every call whatever branch was taken.
			GameForm.EventTime = GameForm.EventTime + 1;
		}

		public static void Serialize_sys(java.io.OutputStream os)
		{
			int a;

			StreamUtil.WriteInt(os, SaveVersion);//セーブバージョン
			StreamUtil.WriteInt(os, ResourceVersion);//リソースバージョン

			StreamUtil.WriteInt(os, KirokuLoad);
			StreamUtil.WriteInt(os, KidouKaisuu);

			StreamUtil.WriteInt(os, SoundVolume[0]);
			StreamUtil.WriteInt(os, SoundVolume[1]);
			StreamUtil.WriteString(os, KirokuName[0]);
			StreamUtil.WriteString(os, KirokuName[1]);
			a=0;
			// One KirokuSuzi long is written for each KirokuTouroku index, so KirokuSuzi needs at
			// least that many entries.
			for (; a < KirokuTouroku.Length; a++)
			{
				StreamUtil.WriteLong(os, KirokuSuzi[a]);
				StreamUtil.WriteByte(os, KirokuTouroku[a]);
			}

			// The number of bytes that follow comes from SenmonEnabled.Length.
			StreamUtil.WriteInt(os, SenmonMax);//このゲームで使える専門職の個数
			a=0;
			for (; a < SenmonEnabled.Length; a++)
			{
				StreamUtil.WriteByte(os, SenmonEnabled[a]);
			}


			// A count, then that many pairs of level byte and int.
			StreamUtil.WriteInt(os, KentikuMax);
			a=0;
			for (; a < KentikuMax; a++)
			{
				StreamUtil.WriteByte(os, KentikuLevel[a]);
				StreamUtil.WriteInt(os, KentikuRaikyaku[a]);
			}

			
			StreamUtil.WriteInt(os, MapFieldMax);
			a=0;
			for (; a < MapFieldMax; a++)
			{
				StreamUtil.WriteInt(os, MapFieldClear[a]);
				StreamUtil.WriteInt(os, MapFieldToro[a]);
			}

		    a = 0;
		    // No count precedes these values, and DebugMode[2] is written last.
		    for (a = 0; a < DM_On.Length; a++)
		    {
		        StreamUtil.WriteInt(os, DM_On[a]);
		    }
		    StreamUtil.WriteInt(os, DebugMode[2]);
		}
	}
}
