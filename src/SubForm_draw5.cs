/*
 * Draws one of six modal screens each call, chosen by GameForm.ModeForm values 20 to 25: a
 * two-choice challenge with a success estimate and a timed result, a paged entry showing which
 * buildings qualify, a scrollable item list on two pages, an income and expense table for three
 * periods, a frame-timed making animation, and a paged dialog with an optional yes/no choice.
 * Every branch reads shared GameForm state: the cursor fields StatusX and StatusY, the sub-stage
 * FormX, the frame counter FormTime and the animation tick KeyAnimeT. Each branch draws through g
 * and registers tap regions with surface.GameView.AddTouch next to what it draws. Several branches
 * also write state back, such as FormX, FormUnload, the bubble and explosion counters and this
 * form's scroll fields. The timed sequences therefore advance only as FormTime and those fields
 * change between calls.
 */
using bririlin.unity.ui;
using bririlin.unity.util;
namespace form
{
	/// <summary>各画面</summary>
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Renders the screen for the current ModeForm. The mode checks are separate ifs rather
		/// than an else-if chain, so only ModeForm's value picks the block, and mode 25 is reached
		/// through the early return near the end.
		/// </summary>
		private void _draw5(Graphics g)
		{
			// i and time are reused for unrelated jobs in different branches: loop counter, skill
			// base, progress value, animation clock and running total.
			int i;
			int time;
			int no;
			string cap;
			int f;
			// The font current on entry. Every StringWidth below measures with it, even while the
			// smaller bubble font is set, and mode 20 restores it after drawing its box text.
			Font @out = g.GetFont(null);
			// Challenge screen, staged by FormX: 0 confirm or cancel, 1 choose points and see the
			// chance, 2 timed result, 3 closing message.
			if (GameForm.ModeForm == 20)
			{
				GameForm.DrawWindow(g, 214, 176, 11, LT("<0>さん", GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]));
				GameForm.DrawBox(g, 20, 66, 220, 212);
				g.DrawImage(GameForm.imgEvent[0], 30f, 72f, 0, 0, 180, 80);
				g.DrawImage(GameForm.imgEvent[0], 110f, 132f, 205, 77, 25, 15);
				// Anchor of the drawn figure; the percent box and the speech bubble are placed
				// relative to it.
				int fx2 = 142;
				int fy2 = 109;
				GameForm.DrawHuman(g, fx2, fy2, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 6);
				// The item icon sheet holds 14 cells of 16 px per row, so a KougeiGraph of 30
				// picks column 30 % 14 = 2 and row 30 / 14 = 2, i.e. source (32, 32).
				g.DrawImage(GameForm.imgDataIcon2, 115f, 122f, 16 * (GameForm.KougeiGraph[GameForm.KougeiIndex] % 14), 16 * (GameForm.KougeiGraph[GameForm.KougeiIndex] / 14), 16, 16);
				if (GameForm.FormX == 0)
				{
					g.SetColor(30, 30, 30);
					g.DrawString(LT("<0>のLvｱｯﾌﾟ", LT(GameForm.KougeiName[GameForm.KougeiIndex])), 120f, 160f, 2);
					g.SetColor(60, 100, 200);
					g.DrawString("費用", 60f, 176f);
					g.SetColor(30, 30, 30);
					g.DrawString(YEN(GameForm.ChosenHiyou), 180f, 176f, 4);
					g.SetColor(255, 177, 159);
					// The highlight follows StatusX across two buttons 72 px apart: StatusX 0
					// fills from x 52, StatusX 1 from x 124, matching the two touch regions
					// registered below.
					g.FillRect(54 + 72 * GameForm.StatusX - 2, 191f, 64f, 14f);
					// The arrow shifts by one pixel every 6 ticks of KeyAnimeT, giving a two-frame
					// bob.
					g.DrawImage(GameForm.imgMain, 113 + 72 * GameForm.StatusX + GameForm.KeyAnimeT / 6 % 2, 194f, 66, 0, 16, 10);
					surface.GameView.AddTouch(g, 3, 52, 191, 64, 14, 983040);
					surface.GameView.AddTouch(g, 3, 124, 191, 64, 14, 983041);
					g.SetColor(30, 30, 30);
					g.DrawString("挑戦する", 84f, 192f, 2);
					g.DrawString("やめる", 162f, 192f, 2);
				}
				else if (GameForm.FormX == 1)
				{
					// The skill base i takes half of each of two ZyuminParaNow_ readings, each
					// halved on its own with integer division: readings 61 and 41 give 30 + 20 =
					// 50.
					i = GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.HumanIndex], 0) * 50 / 100 + GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.HumanIndex], 3) * 50 / 100;
					// Fewer than 10 chosen points store a chance of 0; the display below still
					// shows that as 20.
					if (GameForm.ChosenKenkyuPoint < 10)
					{
						GameForm.ChosenPerSuccess = 0;
					}
					else
					{
						// par falls as KougeiKokudaka_ rises: below 500 it stays 100, then 80 from
						// 500, 60 from 1000, 40 from 1500 and 20 from 2000, scaling down the gain
						// from points.
						int par = 100;
						if (GameForm.KougeiKokudaka_[GameForm.KougeiIndex] >= 2000)
						{
							par = 20;
						}
						else if (GameForm.KougeiKokudaka_[GameForm.KougeiIndex] >= 1500)
						{
							par = 40;
						}
						else if (GameForm.KougeiKokudaka_[GameForm.KougeiIndex] >= 1000)
						{
							par = 60;
						}
						else if (GameForm.KougeiKokudaka_[GameForm.KougeiIndex] >= 500)
						{
							par = 80;
						}
						// Evaluated left to right in integers. With 25 points, i = 50,
						// KougeiKokudaka_ 1200 (par 60) and level 2: 15 * 50 = 750, / 15 = 50, *
						// 60 = 3000, / 100 = 30, so 20 + 30 - 12 = 38. Every level costs 6 points
						// of chance, and the stored value is not clamped.
						GameForm.ChosenPerSuccess = 20 + (GameForm.ChosenKenkyuPoint - 10) * i / 15 * par / 100 - GameForm.KougeiLevel[GameForm.KougeiIndex] * 6;
					}
					string per = LT(GameForm.FukiText[58]);
					int w = 70;
					// The box is 70 px wide, or 80 when Jp() returns false.
					if (!Jp())
					{
						w += 10;
					}
					// Box position follows the figure anchor: px = 142 + 8 - 62 - 6 = 82 and py =
					// 109 - 22 + 20 - 26 = 81.
					int px = fx2 + 8 - 62 - 6;
					int py = fy2 - 22 + 20 - 26;
					// The frame and fill are drawn in render mode 1, and mode 0 is set again
					// before the text so the label is drawn normally.
					g.SetRenderMode(1, 128, 128);
					g.SetColor(100, 184, 0);
					g.FillRect(px - 2, py - 2, w + 4, 19f);
					g.SetColor(255, 255, 255);
					g.FillRect(px, py, w, 15f);
					g.SetRenderMode(0, 255, 0);
					g.SetColor(0, 0, 0);
					// A 10-point font for the box text only; @out is set back right after the two
					// strings.
					Font ff = new Font();
					ff.SetSize(10, true);
					g.SetFont(ff);
					g.DrawString(per, px + 3, py + 2);
					g.DrawString("％", px + w - 12, py + 2);
					g.SetFont(@out);
					// Only the displayed value is clamped to 20..80: a stored 38 shows 38, 0 shows
					// 20, and 95 shows 80. DrawYen gets a different last argument at each limit
					// than in between.
					int sp = GameForm.ChosenPerSuccess;
					if (sp < 20)
					{
						sp = 20;
					}
					else if (sp > 80)
					{
						sp = 80;
					}
					if (sp >= 80)
					{
						GameForm.DrawYen(g, px + w - 15, fy2 - 22 + 4 - 8, sp, 0, 1, 1);
					}
					else if (sp <= 20)
					{
						GameForm.DrawYen(g, px + w - 15, fy2 - 22 + 4 - 8, sp, 0, 1, 2);
					}
					else
					{
						GameForm.DrawYen(g, px + w - 15, fy2 - 22 + 4 - 8, sp, 0, 1, 0);
					}
					g.SetColor(60, 100, 200);
					g.DrawString(GameForm.KenkyuName[GameForm.ChosenKenkyuIndex], 72f, 155f, 2);
					g.DrawString("消費", 120f, 155f, 2);
					g.DrawString("所有", 168f, 155f, 2);
					g.SetColor(255, 177, 159);
					// Marks the middle column, the points to spend, which the two arrow touches
					// below change.
					g.FillRect(104f, 169f, 32f, 14f);
					// The point-type icon comes from row 1 of the data icon sheet, at column
					// ChosenKenkyuIndex.
					g.DrawImage(GameForm.imgDataIcon, 64f, 168f, 16 * GameForm.ChosenKenkyuIndex, 16, 16, 16);
					GameForm.DrawYen(g, 122, 172, GameForm.ChosenKenkyuPoint, 0, -1, 3);
					GameForm.DrawYen(g, 170, 172, GameForm.KenkyuPoint[GameForm.ChosenKenkyuIndex], 0, -1, 3);
					// Left and right arrows bob outward by up to 2 px every 6 ticks. Their margins
					// widen the hit area mostly toward the outside of each arrow.
					surface.GameView.AddTouch(g, 28, 94 - GameForm.KeyAnimeT / 6 % 3, 172, 0, 8, 131073, TouchOption.Create().ExtendValues(65552).Margin(75, 25, 15, 15));
					surface.GameView.AddTouch(g, 27, 140 + GameForm.KeyAnimeT / 6 % 3, 172, 0, 8, 131073, TouchOption.Create().ExtendValues(65554).Margin(25, 75, 15, 15));
					g.SetColor(255, 177, 159);
					GameForm.DrawFillTouch(g, 70, 195, 100, 14, GameForm.KeyAnimeT);
					g.DrawImage(GameForm.imgMain, 167 + GameForm.KeyAnimeT / 6 % 2, 197f, 66, 0, 16, 10);
					g.SetColor(30, 30, 30);
					g.DrawString("決定で開始します", 120f, 196f, 2);
					// The full-width confirm bar is the tap target that starts the attempt.
					surface.GameView.AddTouch(g, 2, 70, 194, 100, 14, 131072, TouchOption.Create(16).Flag(2));
				}
				else if (GameForm.FormX == 2)
				{
					// Result timeline by FormTime: up to 60 a filling bar, 61 to 80 blank, 81 to
					// 115 the outcome text, 116 to 130 blank, and after 130 the switch to stage 3.
					if (GameForm.FormTime <= 60)
					{
						g.SetColor(30, 30, 30);
						g.DrawString("挑戦中", 120f, 170f, 2);
						i = GameForm.FormTime;
						if (i >= 50)
						{
							i = 50;
						}
						g.DrawImage(GameForm.imgMain, 94f, 186f, 178, 54, 52, 8);
						// The fill width is 52 * i / 50 with i capped at 50, so FormTime 25 fills
						// 26 px and FormTime 50 to 60 stays full.
						g.DrawImage(GameForm.imgMain, 94f, 186f, 178, 62, 52 * i / 50, 8);
					}
					else if (GameForm.FormTime <= 80)
					{
					}
					else if (GameForm.FormTime <= 115)
					{
						if (GameForm.ChosenSuccess == 0)
						{
							g.SetColor(255, 30, 30);
							g.DrawString("失敗…", 120f, 176f, 2);
						}
						else if (GameForm.ChosenSuccess == 1)
						{
							// Checked against exactly frame 81 so the sound starts once, not on
							// every frame of the success window.
							if (GameForm.FormTime == 81)
							{
								GameForm.SoundPlay(1, 3);
							}
							g.SetColor(30, 30, 255);
							g.DrawString("大成功!!", 120f, 176f, 2);
						}
					}
					else if (GameForm.FormTime <= 130)
					{
					}
					else
					{
						// The stage change takes effect on the next call; this call draws nothing
						// more for stage 2.
						GameForm.FormX = 3;
					}
					surface.GameView.AddTouch(2);
				}
				else if (GameForm.FormX == 3)
				{
					// Setting FormUnload here turns on the blinking marker drawn after the stage
					// blocks.
					GameForm.FormUnload = 1;
					g.SetColor(30, 30, 30);
					if (GameForm.ChosenSuccess == 0)
					{
						// ChosenSippai picks the failure line by range: up to 1, up to 30, up to
						// 60, up to 95, then above 95.
						if (GameForm.ChosenSippai <= 1)
						{
							g.DrawString("「あと二歩でした…」", 120f, 176f, 2);
						}
						else if (GameForm.ChosenSippai <= 30)
						{
							g.DrawString("「あと一歩でした…!!」", 120f, 176f, 2);
						}
						else if (GameForm.ChosenSippai <= 60)
						{
							g.DrawString("「また挑戦したいです…」", 120f, 176f, 2);
						}
						else if (GameForm.ChosenSippai <= 95)
						{
							g.DrawString("「次は頑張ります…!!」", 120f, 176f, 2);
						}
						else
						{
							g.DrawString("「もうちょいでした…」", 120f, 176f, 2);
						}
					}
					else
					{
						GameForm.DrawFukidashi(g, fx2 + 8, fy2 - 22 + 20, 12);
						// Level 1 after a success means the item was just made for the first time,
						// so its KougeiKokudaka is shown; higher levels show the level-up line
						// instead.
						if (GameForm.KougeiLevel[GameForm.KougeiIndex] == 1)
						{
							g.DrawString("工芸品が完成しました!!", 120f, 168f, 2);
							g.SetColor(30, 30, 255);
							// The name and KougeiKokudaka are joined by a tab into one argument
							// for the two-placeholder text.
							g.DrawString(LT("<0>　石高 <1>", LT(GameForm.KougeiName[GameForm.KougeiIndex]) + '\t' + GameForm.KougeiKokudaka(GameForm.KougeiIndex)), 120f, 184f, 2);
						}
						else
						{
							g.DrawString(LT("<0>がLvｱｯﾌﾟ!!", LT(GameForm.KougeiName[GameForm.KougeiIndex])), 120f, 168f, 2);
							g.SetColor(30, 30, 255);
							g.DrawString("残りﾊﾟﾜｰが　3回増えました", 120f, 184f, 2);
						}
					}
					surface.GameView.AddTouch(2);
				}
				// The marker blinks 8 ticks on and 8 off and appears only once FormUnload is 1.
				if (GameForm.FormUnload == 1 && GameForm.KeyAnimeT / 8 % 2 == 0)
				{
					g.DrawImage(GameForm.imgMain, 208f, 213f, 60, 0, 6, 3);
				}
			}
			// Entry screen, paged by StatusX over ListMax entries; each page shows entry
			// List[StatusX].
			if (GameForm.ModeForm == 21)
			{
				GameForm.DrawWindow(g, 220, 170, 11, LT("横丁図鑑") + " " + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
				// The page arrows bob by up to 2 px every 4 ticks; the left one moves left and the
				// right one moves right.
				surface.GameView.AddTouch(g, 1, 24 - GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 3, 16);
				surface.GameView.AddTouch(g, 1, 214 + GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 1, 18);
				GameForm.DrawBox(g, 17, 85, 219, 195);
				surface.GameView.AddTouch(g, 12, 220, 86, 3, 107, 1048576, TouchOption.Create(new int[3] { 1, 1, 0 }).Flag(2));
				// One flag per slot of SenmonKentikuP for this entry, set when that slot's
				// building counts as present.
				int[] flagFriends = new int[4];
				i = 0;
				while (i < 4)
				{
					// An index of 0 leaves the slot unflagged.
					if (GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][i]] > 0)
					{
						// The checks form one chain: KentikuPoint 6 always counts; otherwise a
						// KentikuMode in {0,2,3,4,5,7,8,10} counts only with KentikuEnabled at
						// least 2; only other modes fall through to the KentikuPoint 12 check.
						if (GameForm.KentikuPoint[GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][i]]] == 6)
						{
							flagFriends[i] = 1;
						}
						else if (GameForm.KentikuMode[GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][i]]] == 0 || GameForm.KentikuMode[GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][i]]] == 2 || GameForm.KentikuMode[GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][i]]] == 3 || GameForm.KentikuMode[GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][i]]] == 4 || GameForm.KentikuMode[GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][i]]] == 5 || GameForm.KentikuMode[GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][i]]] == 7 || GameForm.KentikuMode[GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][i]]] == 8 || GameForm.KentikuMode[GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][i]]] == 10)
						{
							if (GameForm.KentikuEnabled[GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][i]]] >= 2)
							{
								flagFriends[i] = 1;
							}
						}
						else if (GameForm.KentikuPoint[GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][i]]] == 12)
						{
							flagFriends[i] = 1;
						}
					}
					i++;
				}
				int slotsMet = 0;
				// Slots 0 and 1 are both required, and slot 3 can stand in for slot 2; the "または"
				// column below shows the same pairing.
				if (flagFriends[0] == 1 && flagFriends[1] == 1 && (flagFriends[2] == 1 || flagFriends[3] == 1))
				{
					slotsMet = 1;
				}
				g.SetColor(51, 26, 89);
				if (Jp())
				{
					// The entry counts as buildable when its SenmonPointList count is positive or
					// the slot rule above holds.
					if (GameForm.SenmonPointList[GameForm.SenmonPoint[GameForm.List[GameForm.StatusX]]] > 0 || slotsMet > 0)
					{
						g.DrawString(GameForm.SenmonName[GameForm.List[GameForm.StatusX]] + " 建設可能", 120f, 70f, 2);
						g.SetColor(0, 36, 170);
						// Name and label are first drawn as one centred string. The label is then
						// redrawn alone, centred at 120 plus half the name's width, which is the
						// centre of the label's part of that string, so only the label changes
						// colour.
						g.DrawString(" 建設可能", 120 + @out.StringWidth(GameForm.SenmonName[GameForm.List[GameForm.StatusX]]) / 2, 70f, 2);
					}
					else
					{
						g.DrawString(GameForm.SenmonName[GameForm.List[GameForm.StatusX]] + " 現在建設不可", 120f, 70f, 2);
						g.SetColor(205, 26, 39);
						g.DrawString(" 現在建設不可", 120 + @out.StringWidth(GameForm.SenmonName[GameForm.List[GameForm.StatusX]]) / 2, 70f, 2);
					}
				}
				else if (GameForm.SenmonPointList[GameForm.SenmonPoint[GameForm.List[GameForm.StatusX]]] > 0 || slotsMet > 0)
				{
					// Other languages lay out the name from x 42 and the label right-aligned at x
					// 218 as separate strings, each with its own LF setting.
					g.DrawString(LF("11,-2,+1"), GameForm.SenmonName[GameForm.List[GameForm.StatusX]], 42f, 70f);
					g.SetColor(0, 36, 170);
					g.DrawString(LF("10,,+2"), "建設可能", 218f, 70f, 4);
				}
				else
				{
					g.DrawString(LF("11,-2,+1"), GameForm.SenmonName[GameForm.List[GameForm.StatusX]], 42f, 70f);
					g.SetColor(205, 26, 39);
					g.DrawString(LF("10,,+2"), "現在建設不可", 218f, 70f, 4);
				}
				g.SetColor(51, 26, 89);
				i = 0;
				// Three columns 64 px apart, starting at x 24, one building each.
				while (i < 3)
				{
					// The clip is cleared each pass so the "または" text is not cut by the previous
					// column's clip.
					g.ClearClip();
					f = 0;
					// When slot 3 is filled, column 2 cycles: FormTime 0–14 shows slot 2, 15–19
					// the text, 20–34 slot 3, 35–39 the text again, and from 40 on slot 3.
					if (i == 2 && GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][3]] != 0)
					{
						if (GameForm.FormTime >= 15 && GameForm.FormTime < 20 || GameForm.FormTime >= 35 && GameForm.FormTime < 40)
						{
							g.DrawString("または", 46 + 60 * i - @out.StringWidth("または") / 2, 113f);
							f = 1;
						}
					}
					if (f == 0)
					{
						// Clips to the 63×65 cell so wide building images do not spill into the
						// next column.
						g.SetClip(24 + i * 64, 111f, 63f, 65f);
						no = GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][i]];
						if (i == 2 && GameForm.FormTime >= 20 && GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][3]] != 0)
						{
							no = GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[GameForm.List[GameForm.StatusX]][3]];
						}
						if (no >= 0)
						{
							// Non-negative graphics and the listed negative codes are drawn
							// through DrawBillSample; the other negative codes are drawn straight
							// from their own sheets.
							if (GameForm.KentikuGraph[no] >= 0 || GameForm.KentikuGraph[no] == -5 || GameForm.KentikuGraph[no] == -6 || GameForm.KentikuGraph[no] == -8 || GameForm.KentikuGraph[no] == -9 || GameForm.KentikuGraph[no] == -15)
							{
								int katati2 = 0;
								// KentikuKatati 1 shifts the sample 15 px right and 2 shifts it 15
								// px left.
								if (GameForm.KentikuKatati[no] == 1)
								{
									katati2 = 15;
								}
								else if (GameForm.KentikuKatati[no] == 2)
								{
									katati2 = -15;
								}
								GameForm.DrawBillSample(g, 24 + 64 * i + katati2, 140, no);
							}
							else if (GameForm.KentikuGraph[no] == -3)
							{
								g.DrawImage(GameForm.imgRoad[1], 24 + 64 * i, 140f, 60, 0, 60, 29);
							}
							else if (GameForm.KentikuGraph[no] == -4)
							{
								g.DrawImage(GameForm.imgRoad[2], 24 + 64 * i, 124f, 0, 0, 60, 45);
							}
							else if (GameForm.KentikuGraph[no] == -9)
							{
								g.DrawImage(GameForm.imgSeason, 24 + 64 * i, 140f, 60, 121, 60, 29);
							}
							else if (GameForm.KentikuPoint[no] == 6)
							{
								// KentikuPoint 6 cycles four images over 120 frames in 30-frame
								// quarters: FormTime 75 gives 75 % 120 = 75, the third quarter.
								if (GameForm.FormTime % 120 >= 0 && GameForm.FormTime % 120 < 30)
								{
									g.DrawImage(GameForm.imgSeason, 24 + 64 * i, 169 - GameForm.KentikuHY[no], GameForm.KentikuShort[no][0], GameForm.KentikuShort[no][1], GameForm.KentikuHX[no], GameForm.KentikuHY[no]);
								}
								if (GameForm.FormTime % 120 >= 30 && GameForm.FormTime % 120 < 60)
								{
									GameForm.DrawBillSample(g, 24 + 64 * i, 140, GameForm.KentikuPointIndex[82]);
								}
								if (GameForm.FormTime % 120 >= 60 && GameForm.FormTime % 120 < 90)
								{
									GameForm.DrawBillSample(g, 24 + 64 * i, 140, GameForm.KentikuPointIndex[135]);
								}
								if (GameForm.FormTime % 120 >= 90 && GameForm.FormTime % 120 < 120)
								{
									GameForm.DrawBillSample(g, 24 + 64 * i, 140, GameForm.KentikuPointIndex[23]);
								}
							}
							else if (GameForm.KentikuGraph[no] == -12)
							{
								// Drawn with its bottom at y 169 (169 minus KentikuHY), so sprites
								// of any height share the same baseline as the samples.
								g.DrawImage(GameForm.imgSeason, 24 + 64 * i, 169 - GameForm.KentikuHY[no], GameForm.KentikuShort[no][0], GameForm.KentikuShort[no][1], GameForm.KentikuHX[no], GameForm.KentikuHY[no]);
							}
							else if (GameForm.KentikuGraph[no] == -13)
							{
								g.DrawImage(GameForm.imgBill[13], 24 + 64 * i, 169 - GameForm.KentikuHY[no], GameForm.KentikuShort[no][0], GameForm.KentikuShort[no][1], GameForm.KentikuHX[no], GameForm.KentikuHY[no]);
							}
							else if (GameForm.KentikuGraph[no] == -14)
							{
								g.DrawImage(GameForm.imgSeasonB, 24 + 64 * i, 169 - GameForm.KentikuHY[no], GameForm.KentikuShort[no][0], GameForm.KentikuShort[no][1], GameForm.KentikuHX[no], GameForm.KentikuHY[no]);
							}
							// The clip starts at y 111, so it is cleared before the label is drawn
							// at y 94 above the cell.
							g.ClearClip();
							g.SetColor(60, 100, 200);
							if (GameForm.KentikuGraph[no] == -4)
							{
								// Graph -4 and KentikuPoint 6 use fixed labels centred by hand
								// from @out widths; other buildings use their name with centred
								// alignment.
								g.DrawString(LF("9,,+3"), "斜面", 54 + 64 * i - @out.StringWidth("斜面") / 2, 94f);
							}
							else if (GameForm.KentikuPoint[no] == 6)
							{
								g.DrawString(LF("9,,+3"), "自然環境", 54 + 64 * i - @out.StringWidth("自然環境") / 2, 94f);
							}
							else
							{
								g.DrawString(LF("9,,+3"), GameForm.KentikuName[no], 54 + 64 * i, 94f, 2);
							}
						}
					}
					i++;
				}
				g.SetColor(30, 30, 255);
				// SenmonUpPara[0] and [1] hold the two percentage bonuses; each line is drawn only
				// when its value is positive, at different x and alignment for the zh, zh-CN and
				// ko codes.
				if (GameForm.SenmonUpPara[GameForm.List[GameForm.StatusX]][0] > 0)
				{
					if (Language.GetLanguageCode() == "zh" || Language.GetLanguageCode() == "zh-CN" || Language.GetLanguageCode() == "ko")
					{
						g.DrawString(LF(",+14"), LT("石高 <0>%ｱｯﾌﾟ", GameForm.SenmonUpPara[GameForm.List[GameForm.StatusX]][0]), 12f, 174f);
					}
					else
					{
						g.DrawString(LF(",+14"), LT("石高 <0>%ｱｯﾌﾟ", GameForm.SenmonUpPara[GameForm.List[GameForm.StatusX]][0]), 26f, 174f, 1);
					}
				}
				if (GameForm.SenmonUpPara[GameForm.List[GameForm.StatusX]][1] > 0)
				{
					if (Language.GetLanguageCode() == "zh" || Language.GetLanguageCode() == "zh-CN" || Language.GetLanguageCode() == "ko")
					{
						g.DrawString(LF(",-14"), LT("商品価格 <0>%ｱｯﾌﾟ", GameForm.SenmonUpPara[GameForm.List[GameForm.StatusX]][1]), 226f, 174f, 4);
					}
					else
					{
						g.DrawString(LF(",-14"), LT("商品価格 <0>%ｱｯﾌﾟ", GameForm.SenmonUpPara[GameForm.List[GameForm.StatusX]][1]), 210f, 174f, 4);
					}
				}
				// A positive SenmonPointList count selects the blue "exists" line; otherwise the
				// dark "does not exist" line is shown.
				if (GameForm.SenmonPointList[GameForm.SenmonPoint[GameForm.List[GameForm.StatusX]]] > 0)
				{
					g.SetColor(60, 100, 200);
					g.DrawString("藩内に存在します", 120f, 198f, 2);
				}
				else
				{
					g.SetColor(30, 30, 30);
					g.DrawString("藩内に存在してません", 120f, 198f, 2);
				}
			}
			// Item list: FormPageNow 0 has two tabs chosen by StatusX (material or value column),
			// and page 1 shows remaining uses and the use fee.
			if (GameForm.ModeForm == 22)
			{
				if (GameForm.FormPageNow == 0)
				{
					GameForm.DrawWindow(g, 220, 170, 11, LT("工芸品の制作") + " " + (GameForm.StatusX + 1) + "/2");
				}
				else if (GameForm.FormPageNow == 1)
				{
					GameForm.DrawWindow(g, 220, 170, 11, "工芸品を使う");
				}
				GameForm.DrawBox(g, 17, 85, 219, 195);
				// Keeps select_ and scrollValue_ in step with the GameForm cursor: when StatusY or
				// FormY has changed since the last call, the scroll offset is copied and select_
				// becomes the absolute row FormY + StatusY.
				if (GameForm.StatusY != select_ - scrollValue_ || GameForm.FormY != scrollValue_)
				{
					scrollValue_ = GameForm.FormY;
					select_ = GameForm.StatusY + scrollValue_;
				}
				// The scrollbar region carries the list size, 6 visible rows and a base value.
				surface.GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[3]
				{
					GameForm.KougeiListMax,
					6,
					131072
				}).Flag(4));
				g.SetColor(60, 100, 200);
				g.DrawString("品物", 48f, 70f);
				g.DrawImage(GameForm.imgMain, 131f, 71f, 77, 10, 16, 10);
				if (GameForm.FormPageNow == 0)
				{
					surface.GameView.AddTouch(g, 1, 24 - GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 3, 16);
					surface.GameView.AddTouch(g, 1, 214 + GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 1, 18);
					g.SetColor(60, 100, 200);
					if (GameForm.StatusX == 0)
					{
						g.DrawString("材料", 204f, 70f, 4);
					}
					else if (GameForm.StatusX == 1)
					{
						g.DrawString("石高価値", 210f, 70f, 4);
					}
					// The footer is shown only while the cursor row FormY + StatusY lies inside
					// the list; a cursor past the end shows none.
					if (GameForm.FormY + GameForm.StatusY < GameForm.KougeiListMax)
					{
						// Level 5 is treated as the top level; levels 1 to 4 show the polish text,
						// and level 0 shows the first-attempt text.
						if (GameForm.KougeiLevel[GameForm.KougeiList[GameForm.FormY + GameForm.StatusY]] == 5)
						{
							g.SetColor(60, 100, 200);
							g.DrawString("最高ﾚﾍﾞﾙまで磨かれています", 120f, 198f, 2);
						}
						else if (GameForm.KougeiLevel[GameForm.KougeiList[GameForm.FormY + GameForm.StatusY]] > 0)
						{
							g.SetColor(30, 30, 30);
							g.DrawString("磨きをかけてﾚﾍﾞﾙｱｯﾌﾟします", 120f, 198f, 2);
						}
						else
						{
							g.SetColor(30, 30, 30);
							g.DrawString("職人が制作に初挑戦します", 120f, 198f, 2);
						}
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					g.SetColor(60, 100, 200);
					g.DrawString("残りﾊﾟﾜｰ", 210f, 70f, 4);
					if (GameForm.FormY + GameForm.StatusY < GameForm.KougeiListMax)
					{
						g.SetColor(30, 30, 30);
						// The fee is CallKougeiHiyou for the selected item with a second argument
						// of 1.
						g.DrawString(LT("使用料が <0>かかります", YEN(GameForm.CallKougeiHiyou(GameForm.KougeiList[GameForm.FormY + GameForm.StatusY], 1))), 120f, 198f, 2);
					}
				}
				g.SetColor(255, 177, 159);
				// The cursor bar sits at y 93 + 16 * StatusY, one 16 px row per visible line.
				g.FillRect(24f, 106 + 16 * GameForm.StatusY - 13, 189f, 14f);
				g.DrawImage(GameForm.imgMain, 213 - GameForm.KeyAnimeT / 5 % 3, 106 + 16 * GameForm.StatusY - 13 + 2, 66, 0, 16, 10);
				i = 0;
				while (i < 6)
				{
					// Rows past the end of the list are skipped entirely, so a short list leaves
					// blank rows without touch regions.
					if (GameForm.FormY + i < GameForm.KougeiListMax)
					{
						// The addition binds tighter than |, so each row's value is 131072 OR-ed
						// with its absolute index scrollValue_ + i.
						surface.GameView.AddTouch(g, 11, 24, 106 + 16 * i - 13, 189, 14, 131072 | scrollValue_ + i, TouchOption.Create(16).Margin(20, 20, 0));
						g.DrawImage(GameForm.imgDataIcon2, 28f, 106 + 16 * i - 14, 16 * (GameForm.KougeiGraph[GameForm.KougeiList[GameForm.FormY + i]] % 14), 16 * (GameForm.KougeiGraph[GameForm.KougeiList[GameForm.FormY + i]] / 14), 16, 16);
						g.SetColor(30, 30, 30);
						g.DrawString(GameForm.KougeiName[GameForm.KougeiList[GameForm.FormY + i]], 48f, 106 + 16 * i - 12);
						if (GameForm.FormPageNow == 0)
						{
							if (GameForm.StatusX == 0)
							{
								g.DrawImage(GameForm.imgDataIcon, 159f, 106 + 16 * i - 15, 16 * GameForm.KougeiZairyoKen[GameForm.KougeiList[GameForm.FormY + i]], 16, 16, 16);
								g.SetColor(30, 30, 30);
								g.DrawString(GameForm.KenkyuName[GameForm.KougeiZairyoKen[GameForm.KougeiList[GameForm.FormY + i]]] + "　", 204f, 106 + 16 * i - 12, 4);
							}
							else if (GameForm.StatusX == 1)
							{
								// KougeiEnabled 2 hides the value behind "？？" and, below, swaps
								// the level icon for a two-frame animation that flips every 15
								// ticks.
								if (GameForm.KougeiEnabled[GameForm.KougeiList[GameForm.FormY + i]] == 2)
								{
									g.SetColor(30, 30, 30);
									g.DrawString("？？", 210f, 106 + 16 * i - 12, 4);
								}
								else
								{
									GameForm.DrawYen(g, 208, 106 + 16 * i - 10, GameForm.KougeiKokudaka(GameForm.KougeiList[GameForm.FormY + i]), 0, 1, 3);
								}
							}
							if (GameForm.KougeiEnabled[GameForm.KougeiList[GameForm.FormY + i]] == 2)
							{
								g.DrawImage(GameForm.imgMain, 128f, 106 + 16 * i - 12, 0 + 23 * (GameForm.KeyAnimeT / 15 % 2), 10, 23, 12);
							}
							else
							{
								// The level icon is a 10×12 cell at x 131 + 10 * level; level 5
								// also drops to the next row (y 20 + 12 = 32), so levels 0 to 4
								// sit on row y 20.
								g.DrawImage(GameForm.imgMain, 135f, 106 + 16 * i - 12, 131 + 10 * GameForm.KougeiLevel[GameForm.KougeiList[GameForm.FormY + i]], 20 + 12 * (GameForm.KougeiLevel[GameForm.KougeiList[GameForm.FormY + i]] / 5), 10, 12);
							}
						}
						else if (GameForm.FormPageNow == 1)
						{
							g.DrawString(LT("<0>回", GameForm.KougeiHave[GameForm.KougeiList[GameForm.FormY + i]]), 210f, 106 + 16 * i - 12, 4);
							if (GameForm.KougeiEnabled[GameForm.KougeiList[GameForm.FormY + i]] == 2)
							{
								g.DrawImage(GameForm.imgMain, 128f, 106 + 16 * i - 12, 0 + 23 * (GameForm.KeyAnimeT / 15 % 2), 10, 23, 12);
							}
							else
							{
								g.DrawImage(GameForm.imgMain, 135f, 106 + 16 * i - 12, 131 + 10 * GameForm.KougeiLevel[GameForm.KougeiList[GameForm.FormY + i]], 20 + 12 * (GameForm.KougeiLevel[GameForm.KougeiList[GameForm.FormY + i]] / 5), 10, 12);
							}
						}
					}
					i++;
				}
			}
			// Income and expense table; StatusX picks the period (0, 1 or 2) used as the last
			// index of every SyusiList cell.
			if (GameForm.ModeForm == 23)
			{
				if (GameForm.StatusX == 0)
				{
					GameForm.DrawWindow(g, 218, 180, 11, " " + LT("収支情報(本年度)") + " " + (GameForm.StatusX + 1) + "/3");
				}
				else if (GameForm.StatusX == 1)
				{
					GameForm.DrawWindow(g, 218, 180, 11, " " + LT("収支情報(月間)") + " " + (GameForm.StatusX + 1) + "/3");
				}
				else if (GameForm.StatusX == 2)
				{
					GameForm.DrawWindow(g, 218, 180, 11, " " + LT("収支情報(週間)") + " " + (GameForm.StatusX + 1) + "/3");
				}
				surface.GameView.AddTouch(g, 1, 24 - GameForm.KeyAnimeT / 4 % 3, 48, apdat_.resCom_.seb[0], 3, 16);
				surface.GameView.AddTouch(g, 1, 214 + GameForm.KeyAnimeT / 4 % 3, 48, apdat_.resCom_.seb[0], 1, 18);
				GameForm.DrawBox(g, 18, 79, 222, 201);
				g.SetColor(90, 50, 30);
				g.DrawString(LF("11,,+1"), "収入", 112f, 64f);
				g.DrawString(LF("11,-10,+1"), "支出", 175f, 64f);
				g.DrawString("合計", 52f, 203f);
				i = 0;
				while (i < 7)
				{
					g.SetColor(248, 234, 218);
					g.FillRect(26f, 90 + 15 * i + 11, 185f, 1f);
					g.SetColor(30, 30, 230);
					// SyusiList is indexed [category][0 income, 1 expense][period]; amounts are
					// right-aligned at x 148 and x 211, and rows are 15 px apart.
					g.DrawString(YEN(GameForm.SyusiList[i][0][GameForm.StatusX]), 148f, 101 + 15 * i - 12, 4);
					g.SetColor(230, 30, 30);
					g.DrawString(YEN(GameForm.SyusiList[i][1][GameForm.StatusX]), 211f, 101 + 15 * i - 12, 4);
					i++;
				}
				g.SetColor(90, 50, 30);
				g.DrawString(LF("11,,+1"), "環境 ", 28f, 89f);
				g.DrawString(LF("11,,+1"), "生活 ", 28f, 104f);
				g.DrawString(LF("11,,+1"), "施設 ", 28f, 119f);
				g.DrawString(LF("11,,+1"), "建築 ", 28f, 134f);
				g.DrawString(LF("11,,+1"), "工芸 ", 28f, 149f);
				g.DrawString(LF("11,,+1"), "年貢 ", 28f, 164f);
				g.DrawString(LF("11,,+1"), "その他 ", 28f, 179f);
				time = 0;
				i = 0;
				// The totals sum every category in SyusiList, not only the seven rows drawn above.
				while (i < GameForm.SyusiList.Length)
				{
					time += GameForm.SyusiList[i][0][GameForm.StatusX];
					i++;
				}
				g.SetColor(30, 30, 230);
				g.DrawString(YEN(time), 148f, 203f, 4);
				time = 0;
				i = 0;
				while (i < GameForm.SyusiList.Length)
				{
					time += GameForm.SyusiList[i][1][GameForm.StatusX];
					i++;
				}
				g.SetColor(230, 30, 30);
				g.DrawString(YEN(time), 211f, 203f, 4);
			}
			// Making sequence: stage 0 confirms the cost, and stage 1 plays a FormTime-driven
			// animation that ends in success or failure.
			if (GameForm.ModeForm == 24)
			{
				GameForm.DrawWindow(g, 214, 176, 11, "工芸品の制作");
				GameForm.DrawBox(g, 20, 66, 220, 212);
				g.DrawImage(GameForm.imgEvent[0], 30f, 72f, 0, 0, 180, 80);
				g.DrawImage(GameForm.imgEvent[0], 110f, 132f, 205, 77, 25, 15);
				// Per-frame animation state: pose picks the figure's pose and fx_ its x; x_ picks
				// an effect sprite whose x and y are y_ and bsy_; bsx_ picks the overlay sprite at
				// ma2x/ma2y; sx_ shows the item icon at sf2x2/sf2y2.
				int pose = 0;
				int fx_ = 142;
				int fy_ = 109;
				int x_ = 0;
				int y_ = 60;
				int bsy_ = 120;
				int bsx_ = 1;
				int ma2x = 122;
				int ma2y = 131;
				int sx_ = 0;
				int sf2x2 = 122;
				int sf2y2 = 131;
				if (GameForm.FormX == 0)
				{
					g.SetColor(30, 30, 30);
					g.DrawString(LT("<0>の制作に挑戦", LT(GameForm.KougeiName[GameForm.KougeiIndex])), 120f, 160f, 2);
					g.SetColor(60, 100, 200);
					g.DrawString("挑戦費用", 48f, 176f);
					g.SetColor(30, 30, 30);
					g.DrawString(YEN(GameForm.ChosenHiyou), 192f, 176f, 4);
					g.SetColor(255, 177, 159);
					g.FillRect(88f, 191f, 64f, 14f);
					g.DrawImage(GameForm.imgMain, 149 + GameForm.KeyAnimeT / 6 % 2, 194f, 66, 0, 16, 10);
					surface.GameView.AddTouch(g, 3, 88, 191, 64, 14, 131072);
					g.SetColor(30, 30, 30);
					g.DrawString("挑戦する", 120f, 192f, 2);
				}
				else if (GameForm.FormX == 1)
				{
					// Poses change in 5-frame steps after the first 10 frames: poses 1 to 3 near x
					// 135–142 up to frame 30, poses 5 to 7 at x 94 from 31 to 55, back at x 135
					// from 56, and pose 0 after 70; x_ adds an effect on some steps.
					time = GameForm.FormTime;
					if (time <= 10)
					{
						pose = 1;
						fx_ = 142;
					}
					else if (time <= 15)
					{
						pose = 2;
						fx_ = 135;
					}
					else if (time <= 20)
					{
						pose = 3;
						fx_ = 135;
						x_ = 1;
						y_ = 124;
						bsy_ = 134;
						// The bubble is queued only at the step's first frame, 16, and lasts 15
						// calls through the countdown below.
						if (time == 16)
						{
							GameForm.EventFukiIndex = 36;
							GameForm.EventFukiTime = 15;
						}
					}
					else if (time <= 25)
					{
						pose = 2;
						fx_ = 135;
					}
					else if (time <= 30)
					{
						pose = 3;
						fx_ = 135;
						x_ = 2;
						y_ = 124;
						bsy_ = 134;
					}
					else if (time <= 35)
					{
						pose = 5;
						fx_ = 94;
					}
					else if (time <= 40)
					{
						pose = 6;
						fx_ = 94;
					}
					else if (time <= 45)
					{
						pose = 7;
						fx_ = 94;
						x_ = 3;
						y_ = 120;
						bsy_ = 134;
					}
					else if (time <= 50)
					{
						pose = 6;
						fx_ = 94;
					}
					else if (time <= 55)
					{
						pose = 7;
						fx_ = 94;
						x_ = 2;
						y_ = 120;
						bsy_ = 134;
					}
					else if (time <= 60)
					{
						pose = 2;
						fx_ = 135;
						if (time == 56)
						{
							GameForm.EventFukiIndex = 37;
							GameForm.EventFukiTime = 25;
						}
					}
					else if (time <= 65)
					{
						pose = 3;
						fx_ = 135;
						x_ = 2;
						y_ = 124;
						bsy_ = 134;
					}
					else if (time <= 70)
					{
						pose = 1;
						fx_ = 135;
					}
					else
					{
						pose = 0;
						fx_ = 135;
					}
					// The overlay starts as sprite 1 and switches to sprite 2 from frame 25 to
					// frame 130; from 91 to 110 it also shakes.
					if (time >= 25)
					{
						if (time <= 90)
						{
							bsx_ = 2;
						}
						else if (time <= 110)
						{
							bsx_ = 2;
							// Over each 8 frames, (time / 2) % 4 moves ma2x to 121, 122, 123, 122
							// for two frames each.
							switch ((time / 2) % 4)
							{
							case 0:
								ma2x--;
								break;
							case 2:
								ma2x++;
								break;
							}
						}
						else if (time <= 130)
						{
							bsx_ = 2;
						}
					}
					// After frame 130 the overlay shows sprite 3 until 140 and nothing after, and
					// from 135 the item icon follows an arc.
					if (time > 130)
					{
						if (GameForm.ChosenSuccess == 1)
						{
							if (time <= 140)
							{
								bsx_ = 3;
							}
							else
							{
								bsx_ = 0;
							}
							if (time >= 135)
							{
								// Heights lifted above y 131 per frame from 135; the index stops
								// at the last entry, so the icon comes to rest 2 px up. Frame 140
								// uses entry 5 (28), giving sf2y2 = 103.
								int[] y2 = new int[18]
								{
									10, 14, 18, 22, 25, 28, 29, 30, 30, 29,
									28, 25, 22, 18, 14, 10, 6, 2
								};
								int index2 = time - 135;
								if (index2 >= y2.Length - 1)
								{
									index2 = y2.Length - 1;
								}
								sf2y2 = 131 - y2[index2];
								sx_ = 1;
							}
						}
						else
						{
							if (time <= 140)
							{
								bsx_ = 3;
							}
							else
							{
								bsx_ = 0;
							}
							if (time >= 135)
							{
								// The failure arc is longer and ends higher: the index stops at
								// entry 20, 16 px up. Frame 147 uses entry 12 (30), giving 101.
								int[] b = new int[21]
								{
									10, 12, 14, 16, 18, 20, 22, 24, 26, 28,
									29, 30, 30, 29, 28, 26, 24, 22, 20, 18,
									16
								};
								int index = time - 135;
								if (index >= b.Length - 1)
								{
									index = b.Length - 1;
								}
								sf2y2 = 131 - b[index];
								sx_ = 1;
							}
							if (time == 147)
							{
								// Starts the explosion counter once; from the next frame the icon
								// and overlay are hidden.
								GameForm.EventBomb = 1;
							}
							if (time >= 148)
							{
								bsx_ = 0;
								sx_ = 0;
							}
						}
					}
					// The bar uses FormTime capped at 70, so its width 52 * time / 70 is 26 px at
					// 35 and full from 70 to 80.
					time = GameForm.FormTime;
					if (time >= 70)
					{
						time = 70;
					}
					if (GameForm.FormTime <= 80)
					{
						g.SetColor(30, 30, 30);
						g.DrawString("制作中", 120f, 170f, 2);
						g.DrawImage(GameForm.imgMain, 94f, 186f, 178, 54, 52, 8);
						g.DrawImage(GameForm.imgMain, 94f, 186f, 178, 62, 52 * time / 70, 8);
					}
					else if (GameForm.FormTime <= 110)
					{
						g.SetColor(30, 30, 30);
						g.DrawString("制作完了…", 120f, 176f, 2);
					}
					else if (GameForm.ChosenSuccess == 1)
					{
						// From frame 153 the item message shows and FormUnload turns on the
						// blinking marker.
						if (GameForm.FormTime >= 153)
						{
							g.SetColor(30, 30, 255);
							g.DrawString(LT("<0>を手に入れました", LT(GameForm.KougeiName[GameForm.KougeiIndex])), 120f, 176f, 2);
							GameForm.FormUnload = 1;
						}
						// Re-queued on every frame from 195, so on success this bubble stays up.
						if (GameForm.FormTime >= 195)
						{
							GameForm.EventFukiIndex = 12;
							GameForm.EventFukiTime = 50;
						}
					}
					else
					{
						// Failure shows its text later, from frame 175.
						if (GameForm.FormTime >= 175)
						{
							GameForm.FormUnload = 1;
							g.SetColor(255, 30, 30);
							g.DrawString("惜しくも失敗しました…", 120f, 176f, 2);
						}
						// Checked against exactly 195, so the failure bubble runs its 50-call
						// countdown once.
						if (GameForm.FormTime == 195)
						{
							GameForm.EventFukiIndex = 39;
							GameForm.EventFukiTime = 50;
						}
					}
					surface.GameView.AddTouch(2);
				}
				int gx = 30;
				int gy = 72;
				// Four characters at fixed offsets; their second-to-last argument is 2 while
				// FormUnload is 0, 0 after a success and 1 after a failure.
				if (GameForm.FormUnload == 0)
				{
					GameForm.DrawYorokobi(g, gx + 3, gy + 46, 7, 2, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, gx + 3 + 20, gy + 46 - 1, 5, 2, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, gx + 180 - 20, gy + 46, 0, 2, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, gx + 180 - 20 - 20, gy + 46 - 1, 2, 2, GameForm.KeyAnimeT);
				}
				else if (GameForm.ChosenSuccess == 1)
				{
					GameForm.DrawYorokobi(g, gx + 3, gy + 46, 7, 0, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, gx + 3 + 20, gy + 46 - 1, 5, 0, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, gx + 180 - 20, gy + 46, 0, 0, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, gx + 180 - 20 - 20, gy + 46 - 1, 2, 0, GameForm.KeyAnimeT);
				}
				else
				{
					GameForm.DrawYorokobi(g, gx + 3, gy + 46, 7, 1, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, gx + 3 + 20, gy + 46 - 1, 5, 1, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, gx + 180 - 20, gy + 46, 0, 1, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, gx + 180 - 20 - 20, gy + 46 - 1, 2, 1, GameForm.KeyAnimeT);
				}
				if (GameForm.FormUnload == 1 && GameForm.KeyAnimeT / 8 % 2 == 0)
				{
					g.DrawImage(GameForm.imgMain, 208f, 213f, 60, 0, 6, 3);
				}
				// Overlay sprite by bsx_ value; each sprite has its own offset from ma2x/ma2y, and
				// 0 draws none.
				if (bsx_ == 1)
				{
					g.DrawImage(GameForm.imgEvent[0], ma2x - 12 + 2, ma2y - 10 - 2, 205, 93, 20, 20);
				}
				else if (bsx_ == 2)
				{
					g.DrawImage(GameForm.imgEvent[0], ma2x - 8, ma2y - 8, 189, 121, 17, 16);
				}
				else if (bsx_ == 3)
				{
					g.DrawImage(GameForm.imgEvent[0], ma2x - 12, ma2y - 10 - 2, 209, 117, 25, 20);
				}
				if (sx_ == 1)
				{
					g.DrawImage(GameForm.imgDataIcon2, sf2x2 - 12 + 5, sf2y2 - 10 - 2 + 4, 16 * (GameForm.KougeiGraph[GameForm.KougeiIndex] % 14), 16 * (GameForm.KougeiGraph[GameForm.KougeiIndex] / 14), 16, 16);
				}
				// y_ is used as the x and bsy_ as the y of the effect sprite; x_ 0 draws none.
				switch (x_)
				{
				case 1:
					g.DrawImage(GameForm.imgEvent[0], y_ - 20, bsy_ - 20, 68, 120, 41, 41);
					break;
				case 2:
					g.DrawImage(GameForm.imgEvent[0], y_ - 13, bsy_ - 13, 110, 120, 27, 27);
					break;
				case 3:
					g.DrawImage(GameForm.imgEvent[0], y_ - 14, bsy_ - 15, 138, 120, 28, 31);
					break;
				}
				// Once the explosion has set EventAnimeMode, pose 8 replaces whatever pose the
				// timeline chose.
				if (GameForm.EventAnimeMode == 1)
				{
					pose = 8;
				}
				if (pose == 0)
				{
					GameForm.DrawHuman(g, fx_, fy_, GameForm.HumanFace[GameForm.HumanIndex], 20, 6);
				}
				else if (pose == 1)
				{
					g.DrawImage(GameForm.imgEvent[0], fx_ - 8, fy_ + 1, 0, 86, 24, 28);
					GameForm.DrawHuman(g, fx_, fy_, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 22);
				}
				else if (pose == 2)
				{
					GameForm.DrawHuman(g, fx_ + 1, fy_, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 22);
					g.DrawImage(GameForm.imgEvent[0], fx_ + 1, fy_ - 5, 24, 80, 15, 34);
				}
				else if (pose == 3)
				{
					g.DrawImage(GameForm.imgEvent[0], fx_ - 14, fy_ + 13 + 2, 39, 100, 29, 14);
					GameForm.DrawHuman(g, fx_ - 2, fy_ + 2, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 22);
				}
				else if (pose == 4)
				{
					GameForm.DrawHuman(g, fx_, fy_, GameForm.HumanFace[GameForm.HumanIndex], 20, 3);
				}
				else if (pose == 5)
				{
					g.DrawImage(GameForm.imgEvent[0], fx_, fy_ + 1, 0, 120, 24, 28);
					GameForm.DrawHuman(g, fx_, fy_, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 21);
				}
				else if (pose == 6)
				{
					GameForm.DrawHuman(g, fx_ - 1, fy_, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 21);
					g.DrawImage(GameForm.imgEvent[0], fx_ + 1 - 1, fy_ - 5, 24, 114, 15, 34);
				}
				else if (pose == 7)
				{
					g.DrawImage(GameForm.imgEvent[0], fx_ - 1 + 2, fy_ + 13 + 2, 39, 134, 29, 14);
					GameForm.DrawHuman(g, fx_ + 2, fy_ + 2, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 21);
				}
				else if (pose == 8)
				{
					g.DrawImage(GameForm.imgEvent[0], fx_ - 1 + 2, fy_ - 3, 170, 122, 18, 32);
				}
				// Each call draws the bubble and counts EventFukiTime down one, so a value of 15
				// shows it for 15 calls.
				if (GameForm.EventFukiTime > 0)
				{
					GameForm.EventFukiTime--;
					GameForm.DrawFukidashi(g, fx_ + 8, fy_ - 22 + 20, GameForm.EventFukiIndex);
				}
				if (GameForm.EventBomb > 0)
				{
					// Counted before use, so the first call sees 2. Frames advance every 3 calls:
					// 3–5 draw frame 1, 6–8 frame 2 (which also sets EventAnimeMode), up to frame
					// 4 at 12–14; nothing is drawn at 15–18, and past 18 the counter resets.
					GameForm.EventBomb++;
					int anime2 = 0;
					anime2 = GameForm.EventBomb / 3 % 6;
					if (anime2 == 1)
					{
						g.DrawImage(GameForm.imgEvent[0], 111f, sf2y2 + 6 - 10, 68, 81, 23, 21);
					}
					if (anime2 == 2)
					{
						g.DrawImage(GameForm.imgEvent[0], 99f, sf2y2 + 6 - 19, 91, 81, 47, 38);
						GameForm.EventAnimeMode = 1;
					}
					if (anime2 == 3)
					{
						g.DrawImage(GameForm.imgEvent[0], 105f, sf2y2 + 6 - 19, 138, 81, 35, 37);
					}
					if (anime2 == 4)
					{
						g.DrawImage(GameForm.imgEvent[0], 107f, sf2y2 + 6 - 19, 174, 81, 30, 37);
					}
					if (GameForm.EventBomb > 18)
					{
						GameForm.EventBomb = 0;
					}
				}
			}
			// Only mode 25 continues past this point.
			if (GameForm.ModeForm != 25)
			{
				return;
			}
			cap = GameForm.EventCaption;
			// An empty EventCaption falls back to a default title.
			if (cap.Equals(string.Empty))
			{
				cap = "イベント";
			}
			GameForm.DrawWindow(g, 214, 176, 11, cap);
			GameForm.DrawBox(g, 20, 66, 220, 212);
			GameForm.DrawEvent(g, 30, 72, GameForm.EventGraphic);
			// With at most two pages of text (KaiwaMax - 1) / 3 <= 1 and a yes/no choice present,
			// the counter jumps 49 at once, so the text shows nearly in full immediately.
			if ((GameForm.KaiwaMax - 1) / 3 <= 1 && GameForm.EventYesNo >= 0)
			{
				GameForm.EventTextTime += 49;
			}
			GameForm.EventTextTime++;
			// Text is revealed by a clip that grows 2 px per call. Once it reaches 55 it jumps to
			// 60: EventTextTime 27 gives 54, and 28 gives 56, shown as 60.
			int tx = GameForm.EventTextTime * 2;
			if (tx >= 55)
			{
				tx = 60;
			}
			g.SetClip(20f, 158f, 200f, tx);
			time = 0;
			// Pages show 3 lines. A page with only its first line moves down 16 px and one with
			// two lines moves down 8 px, to centre the text; the last page with a yes/no choice
			// keeps offset 0.
			if (GameForm.KaiwaPage >= (GameForm.KaiwaMax - 1) / 3 && GameForm.EventYesNo >= 0)
			{
			}
			else if (GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 1] == string.Empty && GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 2] == string.Empty)
			{
				time = 16;
			}
			else if (GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 2] == string.Empty)
			{
				time = 8;
			}
			// Mode 0 centres the block by its widest line, so all lines start at 120 - sw / 2 and
			// stay left-aligned; otherwise each line is centred on its own.
			if (GameForm.EventStringCenter == 0)
			{
				int sw = 0;
				i = 0;
				while (i < 3)
				{
					if (sw < @out.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i]))
					{
						sw = @out.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i]);
					}
					i++;
				}
				i = 0;
				while (i < 3)
				{
					g.SetColor(220, 240, 255);
					// A light copy 1 px lower is drawn first as a shadow; line i lands at y 160 +
					// 16 * i + time.
					g.DrawString(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120 - sw / 2, 108 + 16 * (4 + i) + time + 1 - 12);
					g.SetColor(30, 70, 170);
					g.DrawString(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120 - sw / 2, 108 + 16 * (4 + i) + time - 12);
					i++;
				}
			}
			else
			{
				i = 0;
				while (i < 3)
				{
					g.SetColor(220, 240, 255);
					g.DrawString(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120f, 108 + 16 * (4 + i) + time + 1 - 12, 2);
					g.SetColor(30, 70, 170);
					g.DrawString(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120f, 108 + 16 * (4 + i) + time - 12, 2);
					i++;
				}
			}
			// The choice appears only on the last page. The highlight sits at x 70 + 60 *
			// EventYesNo over the two 40 px touch regions at 70 and 130.
			if (GameForm.KaiwaPage >= (GameForm.KaiwaMax - 1) / 3 && GameForm.EventYesNo >= 0)
			{
				g.SetColor(255, 177, 159);
				g.FillRect(70 + 60 * GameForm.EventYesNo, 191f, 40f, 14f);
				surface.GameView.AddTouch(g, 3, 70, 191, 40, 14, 917504);
				surface.GameView.AddTouch(g, 3, 130, 191, 40, 14, 917505);
				g.DrawImage(GameForm.imgMain, 108 + 60 * GameForm.EventYesNo - 1 + GameForm.KeyAnimeT / 6 % 2, 194f, 66, 0, 16, 10);
				g.SetColor(30, 30, 30);
				g.DrawString("はい", 90f, 192f, 2);
				g.DrawString("いいえ", 150f, 192f, 2);
			}
			else
			{
				// The continue marker blinks only once the counter reaches 17, i.e. after a clip
				// height of 34 px.
				if (GameForm.EventTextTime >= 17 && GameForm.KeyAnimeT / 8 % 2 == 0)
				{
					g.DrawImage(GameForm.imgMain, 208f, 213f, 60, 0, 6, 3);
				}
				surface.GameView.AddTouch(2);
			}
			// Clears the reveal clip so it does not carry over into later drawing.
			g.ClearClip();
		}
	}
}
