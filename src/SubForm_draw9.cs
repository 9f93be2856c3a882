/*
 * Draws every developer overlay for one frame from a single method, reading the shared static
 * state on GameForm and writing none of it back. When the emulator flag is set, white strips above
 * and below the screen show form state, map-cell data and details about whatever the pointer is
 * on, and the same branch can trace resident paths on the map. The rest are independent blocks
 * keyed on ModeForm: a traveller panel, a resident panel, a paged gallery of character poses and
 * the debug options menu. Each block is checked separately, so a block draws on top of whatever
 * the earlier blocks drew this frame.
 */
namespace form
{
	using java.lang;
	using bririlin.unity.ui;

	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Runs the blocks top to bottom, and later blocks paint over earlier ones. The only
		/// Graphics state it leaves changed is the current colour, because the clip it sets is
		/// cleared before the emulator branch ends. The local index is reused by every loop and is
		/// also read after one loop has finished.
		/// </summary>
		private void _draw9(Graphics g)
		{
			// Fetched once and used only to measure the free-memory label, so its white background
			// is exactly as wide as the text.
			Font font = g.GetFont(null);
			int index;
			// The emulator overlay draws outside the normal screen. The clip starts 24 px above
			// the top and is DisplayY + 48 tall, which leaves a 24 px strip above and below the
			// play area that the text rows below use.
			if (GameForm.DebugEmulator == 1)
			{
				g.SetClip(0f, -24f, GameForm.DisplayX, GameForm.DisplayY + 0x18 + 0x18);
				g.SetColor(0xff, 0xff, 0xff);
				g.FillRect(0f, -24f, GameForm.DisplayX, 24f);
				g.FillRect(0f, 240f, GameForm.DisplayX, 24f);
				// DebugMode[2] other than 0 hides all of the strip text but keeps the blank white
				// strips.
				if (GameForm.DebugMode[2] == 0)
				{
					// DM_On[0] is the first ON/OFF toggle on the debug menu page. It turns on this
					// resident list and the path drawing further down.
					if (GameForm.DM_On[0] == 1)
					{
						g.SetColor(0xff, 0, 0);
						for (index = 0; index < GameForm.HumanMax; index++)
						{
							// Rows stack upward from the bottom, 14 px per resident. For example,
							// resident 3 is drawn 42 px above resident 0, at DisplayY - 42 -
							// 12.
							g.DrawString(index + " " + GameForm.ZyuminName[GameForm.HumanZyumin[index]], 1f, (GameForm.DisplayY - (14 * index)) - 12);
							// Only residents that currently hold path points get the second column
							// of mode, stop, time and object values, which starts at x 80.
							if (GameForm.HumanPMax[index] >= 1)
							{
								g.DrawString(string.Concat(new object[]
								{
									GameForm.HumanMode[index],
									" ",
									GameForm.HumanStop[index],
									" ",
									GameForm.HumanTime[index],
									" ",
									GameForm.ObjecSY[GameForm.HumanObjec[index]]
								}), 80f, (GameForm.DisplayY - (14 * index)) - 12);
							}
						}
					}
					// Repaints the bottom strip after the resident list, so the pointer details
					// below always draw on a clean background.
					g.SetColor(0xff, 0xff, 0xff);
					g.FillRect(0f, GameForm.DisplayY, GameForm.DisplayX, 24f);
					g.SetColor(30, 30, 30);
					// The pointer target is resolved in a fixed priority: a human object first,
					// then a building, and only if neither applies, the map cell under the
					// pointer.
					if (GameForm.ModeForm == 0)
					{
						// The PointerObjec >= 0 test must stay first. The && short-circuits, so a
						// negative pointer never reaches the array index.
						if ((GameForm.PointerObjec >= 0) && (GameForm.ObjecSyurui[GameForm.PointerObjec] == 0) && (GameForm.ObjecHuman[GameForm.PointerObjec] >= 0))
						{
							// From here on, index is the human linked to the pointed object, not
							// an object index.
							index = GameForm.ObjecHuman[GameForm.PointerObjec];
							g.DrawString(string.Concat(new object[]
							{
								GameForm.ZyuminName[GameForm.HumanZyumin[index]],
								index,
								" m",
								GameForm.HumanMode[index],
								" t",
								GameForm.HumanTime[index],
								" am",
								GameForm.HumanActionTime[index],
								" at",
								GameForm.HumanActionTime[index],
								" GoT",
								GameForm.HumanGoTime[index],
								" RCl",
								GameForm.HumanRoadCancel[index]
							}), 1f, (GameForm.DisplayY + 12) - 12);
							g.DrawString(string.Concat(new object[]
							{
								"ｵｰﾗ",
								GameForm.HumanFireNow[index],
								" non",
								GameForm.HumanNarabuNon[index],
								" gt",
								GameForm.HumanGoTime[index],
								" b",
								GameForm.HumanBill[index],
								" mt",
								GameForm.HumanGoMeet[index],
								" hm",
								GameForm.HumanHome[index],
								" stop",
								GameForm.HumanStop[index],
								" an",
								GameForm.HumanAnime[index]
							}), 1f, (GameForm.DisplayY + 0x18) - 12);
							// A negative HumanGoMeet means the human is not heading to a meeting.
							// Otherwise every member of that meeting is listed by name, mode,
							// meeting and host flag.
							if (GameForm.HumanGoMeet[index] >= 0)
							{
								// Each member index comes from MeetHumanMaxList[meeting][i], and
								// the rows climb upward 12 px apart from the bottom
								// edge.
								for (int i = 0; i < GameForm.MeetHumanMax[GameForm.HumanGoMeet[index]]; i++)
								{
									g.DrawString(string.Concat(new object[]
									{
										GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.MeetHumanMaxList[GameForm.HumanGoMeet[index]][i]]],
										" ",
										GameForm.HumanMode[GameForm.MeetHumanMaxList[GameForm.HumanGoMeet[index]][i]],
										" ",
										GameForm.HumanGoMeet[GameForm.MeetHumanMaxList[GameForm.HumanGoMeet[index]][i]],
										" ",
										GameForm.HumanMeetHost[GameForm.MeetHumanMaxList[GameForm.HumanGoMeet[index]][i]]
									}), 1f, (GameForm.DisplayY - (12 * i)) - 12);
								}
							}
							// Path tracing needs the debug toggle and at least one stored path
							// point. With HumanPMax at 0, the loop and the coordinate box below
							// are both skipped.
							if ((GameForm.DM_On[0] == 1) && (GameForm.HumanPMax[index] > 0))
							{
								for (int j = 0; j < GameForm.HumanPMax[index]; j++)
								{
									g.SetColor(0xff, 0, 0);
									// Map coordinates are projected to the screen isometrically.
									// The x is (PX - PY) scaled by 60, the y is (PX + PY) scaled
									// by 30, each term divides by 12 and then by 100
									// with integer truncation, and TakasaY lifts y for terrain
									// height. For example, with PX equal to PY the two x terms
									// cancel and the dot lands at -CameraX + 30.
									g.FillRect(((-GameForm.CameraX + (((GameForm.HumanPX[index][j] * 60) / 12) / 100)) - (((GameForm.HumanPY[index][j] * 60) / 12) / 100)) + 30, ((-GameForm.CameraY + (((GameForm.HumanPX[index][j] * 30) / 12) / 100)) + (((GameForm.HumanPY[index][j] * 30) / 12) / 100)) + GameForm.TakasaY(index), 3f, 3f);
									g.SetColor(0xff, 0xff, 0xff);
									// The index label is drawn four times in white, shifted 1 px
									// left, right, up and down, and then once in black on top.
									// This gives the number a white outline so it stays readable
									// over any terrain.
									g.DrawString(j + "", (((-GameForm.CameraX + (((GameForm.HumanPX[index][j] * 60) / 12) / 100)) - (((GameForm.HumanPY[index][j] * 60) / 12) / 100)) + 30) - 1, (((-GameForm.CameraY + (((GameForm.HumanPX[index][j] * 30) / 12) / 100)) + (((GameForm.HumanPY[index][j] * 30) / 12) / 100)) + GameForm.TakasaY(index)) - 12);
									g.DrawString(j + "", (((-GameForm.CameraX + (((GameForm.HumanPX[index][j] * 60) / 12) / 100)) - (((GameForm.HumanPY[index][j] * 60) / 12) / 100)) + 30) + 1, (((-GameForm.CameraY + (((GameForm.HumanPX[index][j] * 30) / 12) / 100)) + (((GameForm.HumanPY[index][j] * 30) / 12) / 100)) + GameForm.TakasaY(index)) - 12);
									g.DrawString(j + "", ((-GameForm.CameraX + (((GameForm.HumanPX[index][j] * 60) / 12) / 100)) - (((GameForm.HumanPY[index][j] * 60) / 12) / 100)) + 30, ((((-GameForm.CameraY + (((GameForm.HumanPX[index][j] * 30) / 12) / 100)) + (((GameForm.HumanPY[index][j] * 30) / 12) / 100)) + GameForm.TakasaY(index)) - 1) - 12);
									g.DrawString(j + "", ((-GameForm.CameraX + (((GameForm.HumanPX[index][j] * 60) / 12) / 100)) - (((GameForm.HumanPY[index][j] * 60) / 12) / 100)) + 30, ((((-GameForm.CameraY + (((GameForm.HumanPX[index][j] * 30) / 12) / 100)) + (((GameForm.HumanPY[index][j] * 30) / 12) / 100)) + GameForm.TakasaY(index)) + 1) - 12);
									g.SetColor(0, 0, 0);
									g.DrawString(j + "", ((-GameForm.CameraX + (((GameForm.HumanPX[index][j] * 60) / 12) / 100)) - (((GameForm.HumanPY[index][j] * 60) / 12) / 100)) + 30, (((-GameForm.CameraY + (((GameForm.HumanPX[index][j] * 30) / 12) / 100)) + (((GameForm.HumanPY[index][j] * 30) / 12) / 100)) + GameForm.TakasaY(index)) - 12);
									// Point 0 has no predecessor, so the blue segment joining
									// consecutive waypoints starts from the second point.
									if (j > 0)
									{
										g.SetColor(0, 0, 0xff);
										g.DrawLine(((-GameForm.CameraX + (((GameForm.HumanPX[index][j - 1] * 60) / 12) / 100)) - (((GameForm.HumanPY[index][j - 1] * 60) / 12) / 100)) + 30, ((-GameForm.CameraY + (((GameForm.HumanPX[index][j - 1] * 30) / 12) / 100)) + (((GameForm.HumanPY[index][j - 1] * 30) / 12) / 100)) + GameForm.TakasaY(index), ((-GameForm.CameraX + (((GameForm.HumanPX[index][j] * 60) / 12) / 100)) - (((GameForm.HumanPY[index][j] * 60) / 12) / 100)) + 30, ((-GameForm.CameraY + (((GameForm.HumanPX[index][j] * 30) / 12) / 100)) + (((GameForm.HumanPY[index][j] * 30) / 12) / 100)) + GameForm.TakasaY(index), 1f);
									}
									g.SetColor(0, 0xff, 0);
									// A green line runs from the human's current position to the
									// second-to-last path point. The start end has no TakasaY
									// term, unlike the path points.
									if (GameForm.HumanPMax[index] > 1)
									{
										g.DrawLine(((-GameForm.CameraX + (((GameForm.HumanX[index] * 60) / 12) / 100)) - (((GameForm.HumanY[index] * 60) / 12) / 100)) + 30, (-GameForm.CameraY + (((GameForm.HumanX[index] * 30) / 12) / 100)) + (((GameForm.HumanY[index] * 30) / 12) / 100), ((-GameForm.CameraX + (((GameForm.HumanPX[index][GameForm.HumanPMax[index] - 2] * 60) / 12) / 100)) - (((GameForm.HumanPY[index][GameForm.HumanPMax[index] - 2] * 60) / 12) / 100)) + 30, ((-GameForm.CameraY + (((GameForm.HumanPX[index][GameForm.HumanPMax[index] - 2] * 30) / 12) / 100)) + (((GameForm.HumanPY[index][GameForm.HumanPMax[index] - 2] * 30) / 12) / 100)) + GameForm.TakasaY(index), 1f);
									}
									g.SetColor(0xff, 0, 0);
									// A red line runs from the current position to the waypoint
									// selected by HumanPNow, the point the human is walking toward
									// now.
									g.DrawLine(((-GameForm.CameraX + (((GameForm.HumanX[index] * 60) / 12) / 100)) - (((GameForm.HumanY[index] * 60) / 12) / 100)) + 30, (-GameForm.CameraY + (((GameForm.HumanX[index] * 30) / 12) / 100)) + (((GameForm.HumanY[index] * 30) / 12) / 100), ((-GameForm.CameraX + (((GameForm.HumanPX[index][GameForm.HumanPNow[index]] * 60) / 12) / 100)) - (((GameForm.HumanPY[index][GameForm.HumanPNow[index]] * 60) / 12) / 100)) + 30, ((-GameForm.CameraY + (((GameForm.HumanPX[index][GameForm.HumanPNow[index]] * 30) / 12) / 100)) + (((GameForm.HumanPY[index][GameForm.HumanPNow[index]] * 30) / 12) / 100)) + GameForm.TakasaY(index), 1f);
								}
								g.SetColor(0xff, 0xff, 0xff);
								// A white 72×48 box at x 168 reaches x 240 and holds three
								// coordinate rows, 12 px apart from DisplayY - 48.
								g.FillRect(168f, GameForm.DisplayY - 0x30, 72f, 48f);
								g.SetColor(55, 55, 55);
								// The rows show the current map position, the HumanPNow waypoint
								// and the final waypoint at HumanPMax - 1, so the route's progress
								// can be checked against the drawn lines.
								g.DrawString(GameForm.HumanX[index] + "," + GameForm.HumanY[index], 240f, ((GameForm.DisplayY + 12) - 0x30) - 12, 4);
								g.DrawString(GameForm.HumanPX[index][GameForm.HumanPNow[index]] + "," + GameForm.HumanPY[index][GameForm.HumanPNow[index]], 240f, ((GameForm.DisplayY + 12) - 0x24) - 12, 4);
								g.DrawString(GameForm.HumanPX[index][GameForm.HumanPMax[index] - 1] + "," + GameForm.HumanPY[index][GameForm.HumanPMax[index] - 1], 240f, ((GameForm.DisplayY + 12) - 0x18) - 12, 4);
							}
						}
						else if (GameForm.PointerBill >= 0)
						{
							// For a building the line shows its type name, index, wait count, and
							// occupants as BillInNow/BillInMax followed by the people-count
							// character.
							index = GameForm.PointerBill;
							g.DrawString(string.Concat(new object[]
							{
								GameForm.KentikuName[GameForm.BillKentiku[index]],
								" ",
								index,
								" ",
								GameForm.BillWaitMax[index],
								" ",
								GameForm.BillInNow[index],
								"/",
								GameForm.BillInMax[index],
								"人 PMax",
								GameForm.BillPlusObjecMax[index],
								" ms",
								GameForm.BillMast[index]
							}), 1f, (GameForm.DisplayY + 12) - 12);
						}
						else
						{
							// Only cells at least two away from every map edge qualify, that is
							// from 2 up to MapMax - 3. The same bounds guard the MapIndex, MapData
							// and MapTakasa reads at the top strip.
							if (((GameForm.PointX >= 2) && (GameForm.PointY >= 2)) && ((GameForm.PointX < (GameForm.MapMaxX - 2)) && (GameForm.PointY < (GameForm.MapMaxY - 2))))
							{
								// SerchFence is called four times with the same cell, and one
								// element is printed from each result.
								g.DrawString(string.Concat(new object[]
								{
									"SerchFence ",
									GameForm.SerchFence(GameForm.PointX, GameForm.PointY)[0],
									" ",
									GameForm.SerchFence(GameForm.PointX, GameForm.PointY)[1],
									" ",
									GameForm.SerchFence(GameForm.PointX, GameForm.PointY)[2],
									" ",
									GameForm.SerchFence(GameForm.PointX, GameForm.PointY)[3]
								}), 1f, (GameForm.DisplayY + 12) - 12);
							}
							// Counts live objects by scanning the whole ObjecEnabled array every
							// frame, where only the value 1 counts as enabled. With 120 of 300
							// slots enabled the label reads "objec 120/300".
							int objecCount = 0;
							for (index = 0; index < GameForm.ObjecEnabled.Length; index++)
							{
								if (GameForm.ObjecEnabled[index] == 1)
								{
									objecCount++;
								}
							}
							g.DrawString(string.Concat(new object[]
							{
								"objec ",
								objecCount,
								"/",
								GameForm.ObjecEnabled.Length
							}), 240f, (GameForm.DisplayY + 12) - 12, 4);
						}
					}
					g.SetColor(0, 0, 0);
					g.SetColor(0xff, 0xff, 0xff);
					// From here, the strip above the screen carries two text rows: form state at y
					// -24 and map-cell data at y -12.
					g.FillRect(0f, -24f, GameForm.DisplayY, 24f);
					g.SetColor(30, 30, 30);
					g.DrawString(string.Concat(new object[]
					{
						"ModeForm:",
						GameForm.ModeForm,
						" FX:",
						GameForm.FormX,
						" FY",
						GameForm.FormY,
						" SX:",
						GameForm.StatusX,
						" SY:",
						GameForm.StatusY,
						" P:",
						GameForm.FormPageNow
					}), 1f, -24f);
					// Prints the raw map arrays for the cell under the pointer, plus the pointer's
					// coordinates next to the cell coordinates they resolve to.
					if (((GameForm.PointX >= 2) && (GameForm.PointY >= 2)) && ((GameForm.PointX < (GameForm.MapMaxX - 2)) && (GameForm.PointY < (GameForm.MapMaxY - 2))))
					{
						g.SetColor(30, 30, 30);
						g.DrawString(string.Concat(new object[]
						{
							"MapIndex:",
							GameForm.MapIndex[GameForm.PointX][GameForm.PointY],
							" Dat:",
							GameForm.MapData[GameForm.PointX][GameForm.PointY],
							" Taka:",
							GameForm.MapTakasa[GameForm.PointX][GameForm.PointY]
						}), 1f, -12f);
						g.DrawString(string.Concat(new object[]
						{
							GameForm.PointerX,
							",",
							GameForm.PointerY,
							" ",
							GameForm.PointX,
							",",
							GameForm.PointY
						}), 239f, -12f, 4);
					}
					// The experience line appears only in the 10 form while the selected
					// resident's job level is below 5. The threshold comes from JobLevelKeiken at
					// level - 1, so for example level 3 reads JobLevelKeiken[job][2].
					if ((GameForm.ModeForm == 10) && (GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][GameForm.HumanJobIndex[GameForm.HumanIndex]] < 5))
					{
						g.SetColor(30, 30, 30);
						g.DrawString(string.Concat(new object[]
						{
							"職業経験 ",
							GameForm.HumanJobKeiken[GameForm.HumanIndex],
							"/",
							GameForm.JobLevelKeiken[GameForm.HumanJobIndex[GameForm.HumanIndex]][(GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][GameForm.HumanJobIndex[GameForm.HumanIndex]] - 1)]
						}), 1f, (GameForm.DisplayY + 12) - 12);
					}
					// 0x62 is the pose-gallery form drawn further down. Its debug body and fish
					// coordinates share the y -12 row, at x 0 and x 120.
					if (GameForm.ModeForm == 0x62)
					{
						g.DrawString(string.Concat(new object[]
						{
							"x=",
							GameForm.DebugBodyX,
							" y=",
							GameForm.DebugBodyY
						}), 0f, -12f);
						g.DrawString(string.Concat(new object[]
						{
							"x=",
							GameForm.DebugFishX,
							" y=",
							GameForm.DebugFishY
						}), 120f, -12f);
					}
				}
				// Restores the default clip here, because only this branch widened it.
				g.ClearClip();
			}
			// DM_On[1] is the second debug-menu toggle. It shows the object pool usage across the
			// top and free memory near the bottom.
			if (GameForm.DM_On[1] == 1)
			{
				g.SetColor(0xff, 0xff, 0xff);
				g.FillRect(0f, 0f, 240f, 12f);
				int enabledCount = 0;
				for (index = 0; index < GameForm.ObjecEnabled.Length; index++)
				{
					if (GameForm.ObjecEnabled[index] == 1)
					{
						enabledCount++;
					}
				}
				// The count before 残 is Length minus the enabled count. For example, a pool of 300
				// with 120 enabled reads " 現120 残180", followed by the d and a draw counters.
				string str = " 現" + enabledCount + " 残" + (GameForm.ObjecEnabled.Length - enabledCount);
				str = str + " d" + GameForm.DebugObjecDraw + " a" + GameForm.DebugAlphaDraw;
				g.DrawString(str, 1f, 0f);
				g.SetColor(0xff, 0xff, 0xff);
				// Free memory is divided by 0x400 to give kilobytes, so 2,097,152 bytes becomes
				// "2048kb". The white box is that label's measured width plus 1 px.
				g.FillRect(0f, 228f, font.StringWidth((JRuntime.GetRuntime().FreeMemory() / 0x400L) + "kb") + 1, 12f);
				g.SetColor(50, 50, 50);
				g.DrawString(string.Empty + (JRuntime.GetRuntime().FreeMemory() / 0x400L) + "kb", 1f, 228f);
			}
			// The traveller panel pages through GameForm.List. StatusX is the page position, and
			// List maps it to the traveller index that every lookup below uses.
			if (GameForm.ModeForm == 0x60)
			{
				int ryokoIndex = 0;
				ryokoIndex = GameForm.List[GameForm.StatusX];
				// The title shows a one-based page count. StatusX 0 with ListMax 5 reads "1/5".
				GameForm.DrawWindow(g, 220, 170, 11, "旅行者の確認 " + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
				GameForm.DrawBox(g, 0x11, 0x55, 0xdb, 0xc3);
				// (KeyAnimeT / 6) % 3 steps through 0, 1 and 2, advancing every 6 ticks, and moves
				// the left arrow outward. For example, KeyAnimeT 13 gives 2, placing the left
				// arrow at x 22 and the right arrow at x 210.
				g.DrawImage(GameForm.imgInterface0, 0x18 - ((GameForm.KeyAnimeT / 6) % 3), 48f, 0, 0x59, 8, 12);
				g.DrawImage(GameForm.imgInterface0, (0xd8 + ((GameForm.KeyAnimeT / 6) % 3)) - 8, 48f, 8, 0x59, 8, 12);
				g.SetColor(30, 30, 30);
				g.DrawString(GameForm.RyokoName[ryokoIndex], 120f, 70f, 2);
				// Each party member goes through two lookups: RyokoZyuminPoint gives a slot, and
				// ZyuminPointIndex turns it into the resident index for face, body and name.
				// Sprites sit 20 px apart starting at x 36.
				for (index = 0; index < GameForm.RyokoZyuminMax[ryokoIndex]; index++)
				{
					// Pose 3 plus WalkAnime[(KeyAnimeT / 6) % 4] plays a four-step walk cycle,
					// advancing every 6 ticks.
					GameForm.DrawHuman(g, 0x24 + (20 * index), 0x72, GameForm.ZyuminFace[GameForm.ZyuminPointIndex[GameForm.RyokoZyuminPoint[ryokoIndex][index]]], GameForm.ZyuminBody[GameForm.ZyuminPointIndex[GameForm.RyokoZyuminPoint[ryokoIndex][index]]], 3 + GameForm.WalkAnime[(GameForm.KeyAnimeT / 6) % 4]);
					g.SetColor(30, 30, 30);
					g.DrawString(GameForm.ZyuminName[GameForm.ZyuminPointIndex[GameForm.RyokoZyuminPoint[ryokoIndex][index]]], 130f, (0x6c + (0x12 * index)) - 12);
				}
				g.DrawString("決定で空いてる宿に宿泊", 120f, 198f, 2);
			}
			// The resident panel pages through the same List and StatusX as the traveller panel,
			// but here the List value is used directly as the resident index.
			if (GameForm.ModeForm == 0x61)
			{
				int npcNumber = 0;
				npcNumber = GameForm.List[GameForm.StatusX];
				GameForm.DrawWindow(g, 220, 170, 11, "住民の確認 " + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
				GameForm.DrawBox(g, 0x11, 0x55, 0xdb, 0xc3);
				g.DrawImage(GameForm.imgInterface0, 0x18 - ((GameForm.KeyAnimeT / 6) % 3), 48f, 0, 0x59, 8, 12);
				g.DrawImage(GameForm.imgInterface0, (0xd8 + ((GameForm.KeyAnimeT / 6) % 3)) - 8, 48f, 8, 0x59, 8, 12);
				g.SetColor(30, 30, 30);
				g.DrawString(GameForm.ZyuminName[npcNumber], 120f, 70f, 2);
				GameForm.DrawHuman(g, 0x2e, 0x72, GameForm.ZyuminFace[npcNumber], GameForm.ZyuminBody[npcNumber], 3 + GameForm.WalkAnime[(GameForm.KeyAnimeT / 6) % 4]);
				g.SetColor(0xe0, 0xff, 0xe0);
				g.FillRect(128f, 94f, 80f, 71f);
				g.SetColor(30, 30, 30);
				g.DrawString("顔 " + GameForm.ZyuminFace[npcNumber], 90f, 96f);
				g.DrawString("体 " + GameForm.ZyuminBody[npcNumber], 90f, 114f);
				// ZyuminSyurui 0 marks a resident, labelled 住民, who also gets a line with their
				// former job name. Any other value is labelled 旅客.
				if (GameForm.ZyuminSyurui[npcNumber] == 0)
				{
					g.DrawString("住民", 90f, 132f);
					g.DrawString("元の職業 " + GameForm.JobName[GameForm.ZyuminJobIndex[npcNumber]], 28f, 150f);
				}
				else
				{
					g.DrawString("旅客", 90f, 132f);
				}
				// Four parameter rows, 18 px apart. Each row draws the parameter name, a square
				// icon cut from imgDataIcon at column 16 × index, and the value from
				// ZyuminParaNow_ through DrawYen.
				for (index = 0; index < 4; index++)
				{
					g.SetColor(60, 100, 200);
					g.DrawString(GameForm.ParaName[index], 148f, (0x6b + (0x12 * index)) - 12);
					g.DrawImage(GameForm.imgDataIcon, 128f, ((0x6c + (index * 0x12)) - 10) - 4, 16 * index, 0, 16, 16);
					g.SetColor(30, 30, 30);
					GameForm.DrawYen(g, 0xca, (0x6c + (0x12 * index)) - 11, GameForm.ZyuminParaNow_(npcNumber, index), 0, 1);
				}
			}
			// The pose gallery has eight pages, selected by DebugScrollBar 0 to 7, which is why
			// the scroll bar is given 8 steps. Every page draws with the current DebugFaceIndex,
			// DebugBodyIndex and DebugHumanFire.
			if (GameForm.ModeForm == 0x62)
			{
				GameForm.DrawWindow(g, 0xec, 0xe8, 0, "ﾃﾞﾊﾞｯｸﾞ 人の絵の確認");
				GameForm.DrawBox(g, 8, 0x1c, 0xe8, 0xe4);
				GameForm.DrawScrollBarY(g, 0xe8, 0x21, 0xc0, 1, GameForm.DebugScrollBar, 8);
				if (GameForm.DebugScrollBar == 0)
				{
					// A three-column grid where index % 3 picks the column and index / 3 the row,
					// 29 px per row. For example, index 4 is column 1, row 1, drawn at x
					// 16 × 2, y 69.
					for (index = 0; index < 12; index++)
					{
						GameForm.DrawHuman(g, 16 + (16 * (index % 3)), 40 + (0x1d * (index / 3)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, index, GameForm.DebugHumanFire, 0);
					}
					// Four columns at x 0x44, 0x54 and 100 show the poses that follow the grid,
					// from 12 through 0x17, four per column at y 40, 69, 98 and 127.
					GameForm.DrawHuman(g, 0x44, 40, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 12, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0x44, 0x45, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 13, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0x44, 0x62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 14, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0x44, 0x7f, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 15, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0x54, 40, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 16, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0x54, 0x45, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x11, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0x54, 0x62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x12, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0x54, 0x7f, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x13, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 100, 40, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 20, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 100, 0x45, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x15, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 100, 0x62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x16, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 100, 0x7f, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x17, GameForm.DebugHumanFire, 0);
					// Direction × 3 plus the walk frame animates walking in the chosen direction.
					// For example, direction 2 cycles through 6 plus the WalkAnime values.
					GameForm.DrawHuman(g, 0xce, 70, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, (GameForm.DebugHumanDirec * 3) + GameForm.WalkAnime[(GameForm.KeyAnimeT / 6) % 4], GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 16, 0xa4, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x5a, GameForm.DebugHumanFire, 0);
					int x = 180;
					int y = 0x86;
					g.SetColor(0xff, 0xb1, 0x9f);
					// The settings cursor highlights row DebugStatusY. Rows are 14 px apart from y
					// 134 and run face, body, aura, direction, numbers, alpha, so DebugStatusY 3
					// puts the bar at y 176.
					g.FillRect(x - 2, y + (GameForm.DebugStatusY * 14), 40f, 14f);
					g.DrawImage(GameForm.imgInterface0, ((x - 4) - 7) - ((GameForm.KeyAnimeT / 5) % 3), y + (GameForm.DebugStatusY * 14), 0, 0x59, 8, 12);
					g.DrawImage(GameForm.imgInterface0, (x + 0x24) + 4 + ((GameForm.KeyAnimeT / 5) % 3), y + (GameForm.DebugStatusY * 14), 8, 0x59, 8, 12);
					g.SetColor(0, 0, 0);
					g.DrawString("顔 " + GameForm.DebugFaceIndex, x, (y + 12) - 12);
					g.DrawString("体 " + GameForm.DebugBodyIndex, x, ((y + 14) + 12) - 12);
					if (GameForm.DebugHumanFire == 0)
					{
						g.DrawString("ｵｰﾗ ﾅｼ ", x, ((y + 0x1c) + 12) - 12);
					}
					else
					{
						g.DrawString("ｵｰﾗ " + GameForm.DebugHumanFire, x, ((y + 0x1c) + 12) - 12);
					}
					g.DrawString("向き " + GameForm.DebugHumanDirec, x, ((y + 0x2a) + 12) - 12);
					g.DrawString("体", 16f, 202f);
					// BodySeibetu 0, 1 and 2 print 男, 女 and 特殊. Any other value leaves the space
					// blank, and the same applies to BodySyurui below with 0 and 1.
					if (GameForm.BodySeibetu[GameForm.DebugBodyIndex] == 0)
					{
						g.DrawString("男", 28f, 202f);
					}
					else if (GameForm.BodySeibetu[GameForm.DebugBodyIndex] == 1)
					{
						g.DrawString("女", 28f, 202f);
					}
					else if (GameForm.BodySeibetu[GameForm.DebugBodyIndex] == 2)
					{
						g.DrawString("特殊", 28f, 202f);
					}
					if (GameForm.BodySyurui[GameForm.DebugBodyIndex] == 0)
					{
						g.DrawString("住民", 60f, 202f);
					}
					else if (GameForm.BodySyurui[GameForm.DebugBodyIndex] == 1)
					{
						g.DrawString("特殊", 60f, 202f);
					}
					if (GameForm.DebugVisNumber == 0)
					{
						g.DrawString("数字ｵﾌ", x, ((y + 0x38) + 12) - 12);
					}
					else
					{
						g.DrawString("数字ON", x, ((y + 0x38) + 12) - 12);
					}
					if (GameForm.DebugHumanAlpha == 0)
					{
						g.DrawString("ｱﾙﾌｧｵﾌ", x, ((y + 70) + 12) - 12);
					}
					else
					{
						g.DrawString("ｱﾙﾌｧON", x, ((y + 70) + 12) - 12);
					}
				}
				else if (GameForm.DebugScrollBar == 1)
				{
					for (index = 0; index < 12; index++)
					{
						// Two grids side by side show poses 100 onward on the left and 120 onward
						// on the right. Rows here are 36 px apart.
						GameForm.DrawHuman(g, 16 + (0x1e * (index % 3)), 40 + (0x24 * (index / 3)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 100 + index, GameForm.DebugHumanFire, 0);
					}
					for (index = 0; index < 12; index++)
					{
						GameForm.DrawHuman(g, 0x74 + (0x28 * (index % 3)), 40 + (0x24 * (index / 3)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 120 + index, GameForm.DebugHumanFire, 0);
					}
					// Two rows of four fixed poses, 0x5b to 0x5e at y 180 and 0x5f to 0x62 at y
					// 210. A fifth sprite in each row cycles through those same four, changing
					// every 7 ticks.
					GameForm.DrawHuman(g, 16, 180, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x5b, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0x38, 180, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x5c, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0x60, 180, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x5d, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0x88, 180, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x5e, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0xb0, 180, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x5b + ((GameForm.KeyAnimeT / 7) % 4), GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 16, 210, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x5f, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0x38, 210, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x60, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0x60, 210, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x61, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0x88, 210, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x62, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0xb0, 210, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x5f + ((GameForm.KeyAnimeT / 7) % 4), GameForm.DebugHumanFire, 0);
				}
				else if (GameForm.DebugScrollBar == 2)
				{
					for (index = 0; index < 12; index++)
					{
						GameForm.DrawHuman(g, 20 + (0x24 * (index % 3)), 40 + (0x24 * (index / 3)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 140 + index, GameForm.DebugHumanFire, 0);
					}
					// By this point the loop has left index equal to 12, so the
					// animated sprite takes the next free grid slot. It steps through every third
					// pose from 140: 140, 143, 146 and 149.
					if ((GameForm.KeyAnimeT / 10) % 4 == 0)
					{
						GameForm.DrawHuman(g, 20 + (0x24 * (index % 3)), 40 + (0x24 * (index / 3)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 140, GameForm.DebugHumanFire, 0);
					}
					else if ((GameForm.KeyAnimeT / 10) % 4 == 1)
					{
						GameForm.DrawHuman(g, 20 + (0x24 * (index % 3)), 40 + (0x24 * (index / 3)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x8f, GameForm.DebugHumanFire, 0);
					}
					else if ((GameForm.KeyAnimeT / 10) % 4 == 2)
					{
						GameForm.DrawHuman(g, 20 + (0x24 * (index % 3)), 40 + (0x24 * (index / 3)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x92, GameForm.DebugHumanFire, 0);
					}
					else if ((GameForm.KeyAnimeT / 10) % 4 == 3)
					{
						GameForm.DrawHuman(g, 20 + (0x24 * (index % 3)), 40 + (0x24 * (index / 3)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x95, GameForm.DebugHumanFire, 0);
					}
					for (index = 0; index < 12; index++)
					{
						// A second grid on the right shows poses 250 onward, with 38 px columns
						// and 46 px rows.
						GameForm.DrawHuman(g, 130 + (0x26 * (index % 3)), 40 + (0x2e * (index / 3)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 250 + index, GameForm.DebugHumanFire, 0);
					}
				}
				else if (GameForm.DebugScrollBar == 3)
				{
					for (index = 0; index < 12; index++)
					{
						GameForm.DrawHuman(g, 0x24 + (60 * (index % 3)), 0x2c + (0x2e * (index / 3)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 160 + index, GameForm.DebugHumanFire, 0);
					}
					// Every 20 ticks the base poses 0 onward are drawn over the same slots as
					// poses 160 onward, so the two sets appear to flash in turn.
					if ((GameForm.KeyAnimeT / 20) % 2 == 0)
					{
						for (index = 0; index < 12; index++)
						{
							GameForm.DrawHuman(g, 0x24 + (60 * (index % 3)), 0x2c + (0x2e * (index / 3)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, index, GameForm.DebugHumanFire, 0);
						}
					}
				}
				else if (GameForm.DebugScrollBar == 4)
				{
					// Five rows hold pose groups starting at 180, 185, 190, 195 and 200. The first
					// four rows show three poses each and the last row shows five.
					for (index = 0; index < 3; index++)
					{
						GameForm.DrawHuman(g, 30 + (40 * (index % 3)), 0x24, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 180 + index, GameForm.DebugHumanFire, 0);
					}
					for (index = 0; index < 3; index++)
					{
						GameForm.DrawHuman(g, 30 + (40 * (index % 3)), 0x48, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0xb9 + index, GameForm.DebugHumanFire, 0);
					}
					for (index = 0; index < 3; index++)
					{
						GameForm.DrawHuman(g, 30 + (40 * (index % 3)), 0x6c, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 190 + index, GameForm.DebugHumanFire, 0);
					}
					for (index = 0; index < 3; index++)
					{
						GameForm.DrawHuman(g, 30 + (40 * (index % 3)), 0x90, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0xc3 + index, GameForm.DebugHumanFire, 0);
					}
					for (index = 0; index < 5; index++)
					{
						GameForm.DrawHuman(g, 30 + (40 * (index % 5)), 0xb4, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 200 + index, GameForm.DebugHumanFire, 0);
					}
					// Each animated preview holds pose 6 in phase 0 and then steps through its
					// group. For example, phase 2 of (KeyAnimeT / 12) % 4 shows 181
					// here.
					if (((GameForm.KeyAnimeT / 12) % 4) == 0)
					{
						GameForm.DrawHuman(g, 150, 0x24, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 6, GameForm.DebugHumanFire, 0);
					}
					else
					{
						GameForm.DrawHuman(g, 150, 0x24, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 180 + (((GameForm.KeyAnimeT / 12) % 4) - 1), GameForm.DebugHumanFire, 0);
					}
					if (((GameForm.KeyAnimeT / 12) % 4) == 0)
					{
						GameForm.DrawHuman(g, 180, 0x24, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 6, GameForm.DebugHumanFire, 0);
					}
					else
					{
						GameForm.DrawHuman(g, 180, 0x24, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0xb9 + (((GameForm.KeyAnimeT / 12) % 4) - 1), GameForm.DebugHumanFire, 0);
					}
					if (((GameForm.KeyAnimeT / 12) % 4) == 0)
					{
						GameForm.DrawHuman(g, 210, 0x24, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 6, GameForm.DebugHumanFire, 0);
					}
					else
					{
						GameForm.DrawHuman(g, 210, 0x24, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 190 + (((GameForm.KeyAnimeT / 12) % 4) - 1), GameForm.DebugHumanFire, 0);
					}
					if (((GameForm.KeyAnimeT / 12) % 4) == 0)
					{
						GameForm.DrawHuman(g, 150, 90, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 6, GameForm.DebugHumanFire, 0);
					}
					else
					{
						GameForm.DrawHuman(g, 150, 90, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0xc3 + (((GameForm.KeyAnimeT / 12) % 4) - 1), GameForm.DebugHumanFire, 0);
					}
					// This preview cycles over six phases instead of four, so after pose 6 it
					// shows 200 through 204.
					if (((GameForm.KeyAnimeT / 12) % 6) == 0)
					{
						GameForm.DrawHuman(g, 180, 90, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 6, GameForm.DebugHumanFire, 0);
					}
					else
					{
						GameForm.DrawHuman(g, 180, 90, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 200 + (((GameForm.KeyAnimeT / 12) % 6) - 1), GameForm.DebugHumanFire, 0);
					}
				}
				else if (GameForm.DebugScrollBar == 5)
				{
					for (index = 0; index < 20; index++)
					{
						// Poses 210 to 229 sit in five columns and four rows. This grid alone
						// passes 1 as the last DrawHuman argument.
						GameForm.DrawHuman(g, 12 + (0x26 * (index % 5)), 50 + (0x2e * (index / 5)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 210 + index, GameForm.DebugHumanFire, 1);
					}
					for (index = 0; index < 4; index++)
					{
						// Each row's preview steps through that row's five poses. For example, row
						// 2 cycles through 220 to 224.
						GameForm.DrawHuman(g, 200, 50 + (0x2e * index), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 210 + (index * 5) + ((GameForm.KeyAnimeT / 12) % 5), GameForm.DebugHumanFire, 0);
					}
				}
				else if (GameForm.DebugScrollBar == 6)
				{
					for (index = 0; index < 12; index++)
					{
						GameForm.DrawHuman(g, 16 + (0x1c * (index % 3)), 0x22 + (30 * (index / 3)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 270 + index, GameForm.DebugHumanFire, 0);
					}
					for (index = 0; index < 8; index++)
					{
						GameForm.DrawHuman(g, 0x6a + (0x20 * (index % 2)), 0x20 + (0x20 * (index / 2)), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 290 + index, GameForm.DebugHumanFire, 0);
					}
					// The upper preview steps forward through 290, 292, 294 and 296. The lower one
					// starts at 0x128, which is 296, and steps back through the same four poses in
					// reverse.
					GameForm.DrawHuman(g, 0xae, 0x22, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 290 + (((GameForm.KeyAnimeT / 12) % 4) * 2), GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 0xae, 0x4a, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x128 - (((GameForm.KeyAnimeT / 12) % 4) * 2), GameForm.DebugHumanFire, 0);
					for (index = 0; index < 2; index++)
					{
						// Two rows of DrawYorokobi samples, 30 px apart, with the type argument
						// ordered 7, 5, 3, 1, 0, 2, 4, 6 from left to right.
						GameForm.DrawYorokobi(g, 16, 0xa2 + (30 * index), 7, index, GameForm.KeyAnimeT);
						GameForm.DrawYorokobi(g, 0x22, 0xa2 + (30 * index), 5, index, GameForm.KeyAnimeT);
						GameForm.DrawYorokobi(g, 0x34, 0xa2 + (30 * index), 3, index, GameForm.KeyAnimeT);
						GameForm.DrawYorokobi(g, 70, 0xa2 + (30 * index), 1, index, GameForm.KeyAnimeT);
						GameForm.DrawYorokobi(g, 0x58, 0xa2 + (30 * index), 0, index, GameForm.KeyAnimeT);
						GameForm.DrawYorokobi(g, 0x6a, 0xa2 + (30 * index), 2, index, GameForm.KeyAnimeT);
						GameForm.DrawYorokobi(g, 0x7c, 0xa2 + (30 * index), 4, index, GameForm.KeyAnimeT);
						GameForm.DrawYorokobi(g, 0x8e, 0xa2 + (30 * index), 6, index, GameForm.KeyAnimeT);
					}
				}
				else if (GameForm.DebugScrollBar == 7)
				{
					// The last page stacks poses 300 to 303 in one column.
					GameForm.DrawHuman(g, 16, 0x22, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 300, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 16, 70, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x12d, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 16, 0x6a, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x12e, GameForm.DebugHumanFire, 0);
					GameForm.DrawHuman(g, 16, 0x8e, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0x12f, GameForm.DebugHumanFire, 0);
				}
			}
			// The debug menu clears the whole 240×240 screen to dark grey. The page number in its
			// title is DebugFormY + 1.
			if (GameForm.ModeForm == 0x63)
			{
				g.SetColor(30, 30, 30);
				g.FillRect(0f, 0f, 240f, 240f);
				g.SetColor(0xff, 0xff, 0xff);
				g.DrawString("ﾃﾞﾊﾞｯｸﾞｳｨﾝﾄﾞｳ " + (GameForm.DebugFormY + 1), 120f, 12f, 2);
				// The cursor bar sits at 35 + 15 × DebugStatusY. That matches the labels, which
				// are 15 px apart from y 38, so row n highlights the nth label.
				if (GameForm.DebugFormY != 0x63)
				{
					g.SetColor(0x41, 0x41, 0x91);
					g.FillRect(10f, 0x23 + (15 * GameForm.DebugStatusY), 220f, 15f);
				}
				if (GameForm.DebugFormY == 0)
				{
					for (index = 0; index < 3; index++)
					{
						g.SetColor(0x91, 0x41, 0x41);
						// Each toggle's red marker sits at x 139 when its DM_On value is 1 and x
						// 175 when it is 0. The toggles at y 50, 65 and 80 line up with the FPS,
						// memory and log labels.
						g.FillRect(0x8b + (0x24 * (1 - GameForm.DM_On[index])), 50 + (15 * index), 24f, 15f);
						g.SetColor(0xff, 0xff, 0xff);
						g.DrawString("ON    OFF", 142f, (0x41 + (15 * index)) - 12);
					}
					// A DM_On[4] of 0 shows the off label. Any other value shows a zero-based
					// track number, so 3 reads "bgm2". The sound-effect row uses DM_On[5] the same
					// way.
					if (GameForm.DM_On[4] == 0)
					{
						g.DrawString("< 消す >", 70f, 98f);
					}
					else
					{
						g.DrawString("< bgm" + (GameForm.DM_On[4] - 1) + " >", 70f, 98f);
					}
					g.SetColor(0xff, 0xff, 0xff);
					if (GameForm.DM_On[5] == 0)
					{
						g.DrawString("< 消す >", 70f, 113f);
					}
					else
					{
						g.DrawString("< se" + (GameForm.DM_On[5] - 1) + " >", 70f, 113f);
					}
					g.SetColor(0xff, 0xff, 0xff);
					g.DrawString("▼画像更新", 20f, 38f);
					g.DrawString("FPS表示", 20f, 53f);
					g.DrawString("メモリ測定", 20f, 68f);
					g.DrawString("ﾛｸﾞの出力", 20f, 83f);
					g.DrawString("BGM", 20f, 98f);
					g.DrawString("効果音", 20f, 113f);
					g.DrawString("<<                      >>", 20f, 128f);
					// DebugZougakuX picks which of the eight action names appears between the
					// arrows. A value outside 0 to 7 leaves only the arrows.
					if (GameForm.DebugZougakuX == 0)
					{
						g.DrawString("資金増額", 38f, 128f);
					}
					else if (GameForm.DebugZougakuX == 1)
					{
						g.DrawString("施設全部追加", 38f, 128f);
					}
					else if (GameForm.DebugZougakuX == 2)
					{
						g.DrawString("研究ポイント増加", 38f, 128f);
					}
					else if (GameForm.DebugZougakuX == 3)
					{
						g.DrawString("残り施設を研究対象に", 38f, 128f);
					}
					else if (GameForm.DebugZougakuX == 4)
					{
						g.DrawString("城下町の規模アップ", 38f, 128f);
					}
					else if (GameForm.DebugZougakuX == 5)
					{
						g.DrawString("工芸品を全部所有", 38f, 128f);
					}
					else if (GameForm.DebugZougakuX == 6)
					{
						g.DrawString("総石高の強制増加", 38f, 128f);
					}
					else if (GameForm.DebugZougakuX == 7)
					{
						g.DrawString("横丁図鑑を全開", 38f, 128f);
					}
					g.DrawString("<<                      >>", 20f, 143f);
					// DebugEventX picks one of four event names in the same way. The next row has
					// a single option, DebugEventStartX 0.
					if (GameForm.DebugEventX == 0)
					{
						g.DrawString("喜びイベント表示", 38f, 143f);
					}
					else if (GameForm.DebugEventX == 1)
					{
						g.DrawString("悲しみイベント表示", 38f, 143f);
					}
					else if (GameForm.DebugEventX == 2)
					{
						g.DrawString("年貢がおさめられる", 38f, 143f);
					}
					else if (GameForm.DebugEventX == 3)
					{
						g.DrawString("エンディング突入", 38f, 143f);
					}
					g.DrawString("<<                      >>", 20f, 158f);
					if (GameForm.DebugEventStartX == 0)
					{
						g.DrawString("地震発生", 38f, 158f);
					}
					g.DrawString("人の絵の確認", 38f, 173f);
					g.DrawString("住民の確認", 38f, 188f);
				}
				else if (GameForm.DebugFormY == 1)
				{
					g.SetColor(0xff, 0xff, 0xff);
					g.DrawString("人のパターン一覧表", 38f, 38f);
					g.DrawString("旅行者一覧と実行", 38f, 53f);
					g.DrawString("11週時間を飛ばす", 38f, 68f);
					g.DrawString("11年時間を飛ばす", 38f, 83f);
					g.DrawString("全員に乗り物を追加する", 38f, 98f);
					g.DrawString("マップを平らにする", 38f, 128f);
					g.DrawString("マップを出力する", 38f, 143f);
					g.DrawString("吹き出し表示 ( " + debugFukidashiId + "/" + GameForm.FukiText.Length + ")", 38f, 158f);
					// The bubble is drawn twice for the same id, once with DrawFukidashi at y 0xc1
					// and once with DrawFuki at y 200.
					GameForm.DrawFukidashi(g, 0x26, 0xc1, debugFukidashiId, 0, 0);
					GameForm.DrawFuki(g, 0x26, 200, debugFukidashiId);
				}
			}
		}
	}
}
