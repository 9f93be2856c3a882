/*
 * Draws three separate dialog screens, each chosen by GameForm.ModeForm: a building information
 * panel (34), a paged news board (35) and a two-page high-score view (91). Every value is read
 * from static GameForm state, indexed by KentikuIndex, KaiwaPage or StatusX. The only writes are
 * FormScrollMax and this form's scrollValue_ and select_. The building panel first picks its page
 * count, then syncs the scroll fields, registers its touch area, and finally draws page 0 or page
 * 1. _draw8 fetches the font and draws nothing.
 */
using main;
using System.IO;
using System.Runtime.CompilerServices;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		private void _draw7(Graphics g)
		{
			Font font = g.GetFont(null);
			// Building panel. It has two pages, and FormY selects which one is drawn.
			if (GameForm.ModeForm == 34)
			{
				if (GameForm.KentikuMode[GameForm.KentikuIndex] == 2)
				{
					GameForm.DrawWindow(g, 220, 170, 11, SubForm.LT("建物情報") + " " + SubForm.LT(GameForm.KentikuName[GameForm.KentikuIndex]) + " " + SubForm.LT("Lv.<0>", GameForm.KentikuLevel[GameForm.KentikuIndex]));
				}
				else
				{
					GameForm.DrawWindow(g, 220, 170, 11, SubForm.LT("建物情報") + " " + SubForm.LT(GameForm.KentikuName[GameForm.KentikuIndex]));
				}
				GameForm.DrawBox(g, 17, 85, 219, 195);
				// Modes 3, 4, 5, 6, 7, 8 and 10 and point 47 get one page, and every other
				// building gets two. The page-0 else-if chain below tests the same set, so the two
				// chains must be kept in step.
				if (GameForm.KentikuMode[GameForm.KentikuIndex] == 3)
				{
					GameForm.FormScrollMax = 1;
				}
				else if (GameForm.KentikuMode[GameForm.KentikuIndex] == 4)
				{
					GameForm.FormScrollMax = 1;
				}
				else if (GameForm.KentikuMode[GameForm.KentikuIndex] == 5)
				{
					GameForm.FormScrollMax = 1;
				}
				else if (GameForm.KentikuMode[GameForm.KentikuIndex] == 6)
				{
					GameForm.FormScrollMax = 1;
				}
				else if (GameForm.KentikuMode[GameForm.KentikuIndex] == 7)
				{
					GameForm.FormScrollMax = 1;
				}
				else if (GameForm.KentikuMode[GameForm.KentikuIndex] == 8)
				{
					GameForm.FormScrollMax = 1;
				}
				else if (GameForm.KentikuMode[GameForm.KentikuIndex] == 10)
				{
					GameForm.FormScrollMax = 1;
				}
				else if (GameForm.KentikuPoint[GameForm.KentikuIndex] == 47)
				{
					GameForm.FormScrollMax = 1;
				}
				else
				{
					GameForm.FormScrollMax = 2;
				}
				// Re-derives the scroll fields whenever StatusY or FormY no longer match them. For
				// example, FormY 1 and StatusY 0 give scrollValue_ 1 and select_ 1.
				if (GameForm.StatusY != this.select_ - this.scrollValue_ || GameForm.FormY != this.scrollValue_)
				{
					this.scrollValue_ = GameForm.FormY;
					this.select_ = GameForm.StatusY + this.scrollValue_;
				}
				// The touch area takes the FormScrollMax chosen above, so that value must be set
				// before this call.
				surface.GameView.AddTouch(g, 12, 220, 85, 3, 110, 262144, TouchOption.Create(new int[]
				{
					GameForm.FormScrollMax,
					1,
					131072
				}).Flag(4));
				// For mode 2 the category icon and price appear on both pages. The icon's source x
				// is 131 + 15 × KentikuAisyo, so Aisyo 2 reads from x 161.
				if (GameForm.FormY <= 1 && GameForm.KentikuMode[GameForm.KentikuIndex] == 2)
				{
					g.SetColor(60, 100, 200);
					g.DrawString("分類", 126f, 198f);
					g.DrawImage(GameForm.imgMain, 154f, 197f, 131 + 15 * GameForm.KentikuAisyo[GameForm.KentikuIndex], 70, 15, 15);
					g.SetColor(30, 30, 30);
					g.DrawString(GameForm.AisyoName[GameForm.KentikuAisyo[GameForm.KentikuIndex]], 210f, 198f, 4);
					g.SetColor(60, 100, 200);
					g.DrawString("商品価格", 114f, 70f);
					g.SetColor(30, 30, 30);
					// When the stored price is below CallHanbai(1, …), the CallHanbai price is
					// right-aligned at 216. DrawYen returns its width, which places a glyph and
					// then the stored price further left. For example, a width of 40 puts the
					// glyph at 156 and ends the stored price at 154.
					if (GameForm.KentikuHanbai[GameForm.KentikuIndex][0] < GameForm.CallHanbai(1, GameForm.KentikuIndex))
					{
						int priceWidth = GameForm.DrawYen(g, 216, 72, GameForm.CallHanbai(1, GameForm.KentikuIndex), 1, 1, 3);
						g.DrawImage(GameForm.imgNum, 196 - priceWidth, 72f, 100, 0, 8, 10);
						GameForm.DrawYen(g, 196 - priceWidth - 2, 72, GameForm.KentikuHanbai[GameForm.KentikuIndex][0], 0, 1);
					}
					else
					{
						GameForm.DrawYen(g, 200, 72, GameForm.CallHanbai(1, GameForm.KentikuIndex), 1, -1);
					}
				}
				if (GameForm.FormY == 0)
				{
					// The sample panel's left edge is sampleX - 14. That is 30 when the parameter
					// grid fills the right half, and 70 for the description-only modes below.
					int sampleX = 44;
					if (GameForm.KentikuMode[GameForm.KentikuIndex] != 2 && GameForm.KentikuIzihi[GameForm.KentikuIndex] > 0)
					{
						g.SetColor(60, 100, 200);
						g.DrawString("月額維持費", 114f, 70f);
						g.SetColor(30, 30, 30);
						g.DrawString(SubForm.YEN(GameForm.KentikuIzihi[GameForm.KentikuIndex]), 216f, 70f, 4);
					}
					if (GameForm.KentikuMode[GameForm.KentikuIndex] == 8)
					{
						sampleX = 84;
						g.SetColor(60, 100, 200);
						g.DrawString("宿泊客", 120f, 94f);
						g.SetColor(30, 30, 30);
						g.DrawString("旅行客から予約が入ることがある", 120f, 174f, 2);
					}
					else if (GameForm.KentikuMode[GameForm.KentikuIndex] == 3)
					{
						sampleX = 84;
						g.DrawString("周囲のお店の石高があがりやすい", 120f, 174f, 2);
					}
					else if (GameForm.KentikuMode[GameForm.KentikuIndex] == 4)
					{
						sampleX = 84;
						g.DrawString("全職業が収入を得られます", 120f, 174f, 2);
						g.SetColor(60, 100, 200);
						g.DrawString("周囲の建物により石高がアップ", 120f, 198f, 2);
					}
					else if (GameForm.KentikuMode[GameForm.KentikuIndex] == 5)
					{
						sampleX = 84;
						g.SetColor(30, 30, 30);
						g.DrawString("周囲の石高もアップします", 120f, 174f, 2);
					}
					else if (GameForm.KentikuMode[GameForm.KentikuIndex] == 6)
					{
						sampleX = 84;
						g.DrawString("農民が耕して収入を得ます", 120f, 174f, 2);
						g.SetColor(60, 100, 200);
						g.DrawString("石高が高いほど収入が増えます", 120f, 198f, 2);
					}
					else if (GameForm.KentikuMode[GameForm.KentikuIndex] == 7)
					{
						sampleX = 84;
						g.DrawString("職人と商人が収入を得ます", 120f, 174f, 2);
						g.SetColor(60, 100, 200);
						g.DrawString("周囲の建物から工芸品も発見", 120f, 198f, 2);
					}
					else if (GameForm.KentikuMode[GameForm.KentikuIndex] == 10)
					{
						sampleX = 84;
						g.DrawString("住民たちが集まり能力を高めます", 120f, 174f, 2);
					}
					else if (GameForm.KentikuPoint[GameForm.KentikuIndex] == 47)
					{
						sampleX = 84;
						g.SetColor(60, 100, 200);
						g.DrawString("新たな住民が引っ越してきます", 120f, 174f, 2);
					}
					else
					{
						g.SetColor(224, 255, 224);
						g.FillRect(128f, 94f, 80f, 71f);
						// Four parameter rows, 18 px apart. A positive power draws that many icons
						// from source row 11. From the fourth icon on, it switches to row 31 and
						// restarts at x 175, so power 5 draws three icons and then two more over
						// the first two. A negative power draws -power icons from source (100,
						// 21).
						for (int i = 0; i < 4; i++)
						{
							g.SetColor(60, 100, 200);
							g.DrawString(GameForm.ParaName[i], 148f, 107 + 18 * i - 12);
							g.DrawImage(GameForm.imgDataIcon, 128f, 108 + i * 18 - 10 - 4, 16 * i, 0, 16, 16);
							int power = GameForm.CallSeikakuPower(GameForm.SubKentikuPara(1, GameForm.KentikuIndex, i));
							if (power >= 0)
							{
								for (int j = 0; j < power; j++)
								{
									if (j >= 3)
									{
										g.DrawImage(GameForm.imgNum, 175 + 10 * (j - 3), 107 + i * 18 - 9, 92, 31, 8, 9);
									}
									else
									{
										g.DrawImage(GameForm.imgNum, 175 + 10 * j, 107 + i * 18 - 9, 92, 11, 8, 9);
									}
								}
							}
							else if (power < 0)
							{
								for (int k = 0; k < -power; k++)
								{
									g.DrawImage(GameForm.imgNum, 175 + 10 * k, 107 + i * 18 - 9, 100, 21, 8, 9);
								}
							}
						}
						// Level 5 or above shows the max-level note. Otherwise the progress row
						// appears only when the threshold for the current level is positive.
						if (GameForm.KentikuLevel[GameForm.KentikuIndex] >= 5)
						{
							g.SetColor(30, 30, 255);
							g.DrawString("建物の最高Lvに達しています", 120f, 172f, 2);
						}
						else if (GameForm.KentikuLvUpRaikyaku[GameForm.KentikuIndex][GameForm.KentikuLevel[GameForm.KentikuIndex] - 1] > 0)
						{
							g.SetColor(30, 30, 30);
							g.DrawString("次のLvまで", 32f, 172f);
							// Remaining visitors are the threshold at level - 1 minus
							// KentikuRaikyaku.
							int remaining = GameForm.KentikuLvUpRaikyaku[GameForm.KentikuIndex][GameForm.KentikuLevel[GameForm.KentikuIndex] - 1] - GameForm.KentikuRaikyaku[GameForm.KentikuIndex];
							g.DrawString("あと", 148f, 172f);
							// For Chinese the number shifts 10 px right and the bar starts at x 86
							// instead of 96.
							g.DrawString(LF(",-12"), SubForm.LT("", remaining), 208 + ((Language.GetLanguageCode() == "zh" || Language.GetLanguageCode() == "zh-CN") ? 10 : 0), 172f, 4);
							if (Language.GetLanguageCode() == "zh" || Language.GetLanguageCode() == "zh-CN")
							{
								g.DrawImage(GameForm.imgMain, 86f, 176f, 0, 42, 47, 6);
							}
							else
							{
								g.DrawImage(GameForm.imgMain, 96f, 176f, 0, 42, 47, 6);
							}
							// The bar spans one level's worth of visitors. At level 1 that is the
							// whole threshold, and later it is the difference from the previous
							// threshold. For example, thresholds 100 and 250 at level 2 with 200
							// visitors give remaining 50 and range 150, which fills (150 - 50) ×
							// 47 / 150 = 31 px of 47.
							int levelRange = 1;
							if (GameForm.KentikuLevel[GameForm.KentikuIndex] == 1)
							{
								levelRange = GameForm.KentikuLvUpRaikyaku[GameForm.KentikuIndex][GameForm.KentikuLevel[GameForm.KentikuIndex] - 1];
							}
							else
							{
								levelRange = GameForm.KentikuLvUpRaikyaku[GameForm.KentikuIndex][GameForm.KentikuLevel[GameForm.KentikuIndex] - 1] - GameForm.KentikuLvUpRaikyaku[GameForm.KentikuIndex][GameForm.KentikuLevel[GameForm.KentikuIndex] - 2];
							}
							if (Language.GetLanguageCode() == "zh" || Language.GetLanguageCode() == "zh-CN")
							{
								// The fill comes from source row 48 over the row-42 background,
								// and a 1 px end cap is drawn at the bar's right edge (86 + 47 =
								// 133).
								g.DrawImage(GameForm.imgMain, 86f, 176f, 0, 48, (levelRange - remaining) * 47 / levelRange, 6);
								g.DrawImage(GameForm.imgMain, 133f, 176f, 0, 42, 1, 6);
							}
							else
							{
								g.DrawImage(GameForm.imgMain, 96f, 176f, 0, 48, (levelRange - remaining) * 47 / levelRange, 6);
								g.DrawImage(GameForm.imgMain, 143f, 176f, 0, 42, 1, 6);
							}
						}
					}
					// Two pale boxes are drawn. The clip limits DrawBillSample to the upper box
					// and is cleared before the kokudaka label goes in the lower one.
					g.SetColor(255, 255, 220);
					g.FillRect(sampleX - 14, 94f, 93f, 53f);
					g.SetColor(255, 255, 220);
					g.FillRect(sampleX - 14, 148f, 93f, 17f);
					g.SetClip(sampleX - 14, 94f, 93f, 53f);
					int offsetX = 0;
					int offsetY = 0;
					// KentikuKatati 1 and 2 shift the sample 15 px right or left. Katati 3 lowers
					// it 15 px, or 88 px for mode 4.
					if (GameForm.KentikuKatati[GameForm.KentikuIndex] == 1)
					{
						offsetX = 15;
					}
					else if (GameForm.KentikuKatati[GameForm.KentikuIndex] == 2)
					{
						offsetX = -15;
					}
					else if (GameForm.KentikuKatati[GameForm.KentikuIndex] == 3)
					{
						if (GameForm.KentikuMode[GameForm.KentikuIndex] == 4)
						{
							offsetY = 88;
						}
						else
						{
							offsetY = 15;
						}
					}
					GameForm.DrawBillSample(g, sampleX + offsetX, 115 + offsetY, GameForm.KentikuIndex);
					g.ClearClip();
					g.SetColor(60, 100, 200);
					g.DrawString("石高", sampleX - 8, 150f);
					int kokudaka = GameForm.KentikuKokudaka[GameForm.KentikuIndex];
					GameForm.DrawYen(g, sampleX - 12 + 78, 152, kokudaka, 0, 1, 3);
				}
				else if (GameForm.FormY == 1 && GameForm.KentikuMode[GameForm.KentikuIndex] != 4 && GameForm.KentikuMode[GameForm.KentikuIndex] == 2)
				{
					g.SetColor(224, 255, 224);
					g.FillRect(128f, 112f, 80f, 71f);
					g.SetColor(60, 100, 200);
					g.DrawString("得られるﾎﾟｲﾝﾄ", 129f, 95f);
					g.DrawString("年間利益", 28f, 113f);
					g.DrawString("年間利用", 28f, 131f);
					g.DrawString("毎月の維持費", 28f, 149f);
					g.SetColor(30, 30, 30);
					if (MyFormBase.Jp())
					{
						g.DrawString("--両", 116f, 113f, 4);
					}
					else
					{
						g.DrawString("--G", 116f, 113f, 4);
					}
					g.DrawString("--人", 116f, 131f, 4);
					g.DrawString(SubForm.YEN(GameForm.KentikuIzihi[GameForm.KentikuIndex]), 116f, 167f, 4);
					for (int l = 0; l < 4; l++)
					{
						int kenkyu = GameForm.SubKentikuKenkyu(1, GameForm.KentikuIndex, l);
						// The count is capped at 5, so the 16 px icons stay within the 80 px box
						// starting at x 128.
						if (kenkyu >= 5)
						{
							kenkyu = 5;
						}
						for (int m = 0; m < kenkyu; m++)
						{
							g.DrawImage(GameForm.imgDataIcon, 128 + 16 * m, 108 + (1 + l) * 18 - 10 - 4, 16 * l, 17, 16, 15);
						}
					}
				}
			}
			// News board. The total page count is (KaiwaMax - 1) / 6 + 1, so 13 lines give 3
			// pages. With KaiwaMax 0 the integer division truncates to 0 and the title still reads
			// 1.
			if (GameForm.ModeForm == 35)
			{
				GameForm.DrawWindow(g, 192, 186, 11, string.Concat(new object[]
				{
					SubForm.LT("かわら版"),
					" ",
					GameForm.KaiwaPage + 1,
					"/",
					(GameForm.KaiwaMax - 1) / 6 + 1
				}));
				surface.GameView.AddTouch(2);
				// KeyAnimeT / 4 % 3 steps through 0 to 2, nudging the left arrow left and the
				// right arrow right.
				surface.GameView.AddTouch(g, 1, 36 - GameForm.KeyAnimeT / 4 % 3, 45, this.apdat_.resCom_.seb[0], 3, 16);
				surface.GameView.AddTouch(g, 1, 204 + GameForm.KeyAnimeT / 4 % 3, 45, this.apdat_.resCom_.seb[0], 1, 18);
				g.DrawImage(GameForm.imgInterface0, 27f, 61f, 0, 154, 187, 28);
				g.SetColor(60, 100, 200);
				g.DrawString(LF("10,,+2"), GameForm.NewsTitle, 120f, 68f, 2);
				GameForm.DrawBox(g, 31, 90, 209, 216);
				g.SetColor(0, 0, 60);
				// Six lines per page. Slots past KaiwaMax are skipped, so the last page can be
				// partly empty.
				for (int n = 0; n < 6; n++)
				{
					if (GameForm.KaiwaMax > GameForm.KaiwaPage * 6 + n)
					{
						g.DrawString(GameForm.KaiwaLine[GameForm.KaiwaPage * 6 + n], 42f, 114 + 18 * n - 12);
					}
				}
			}
			// High-score view. StatusX 0 shows clear points and 1 shows the best funds, and the
			// title reads StatusX + 1 of 2.
			if (GameForm.ModeForm == 91)
			{
				GameForm.DrawWindow(g, 200, 170, 0, SubForm.LT("ハイスコア") + " " + (GameForm.StatusX + 1) + "/2");
				surface.GameView.AddTouch(g, 1, 42 - GameForm.KeyAnimeT / 4 % 3, 44, this.apdat_.resCom_.seb[0], 3, 16);
				surface.GameView.AddTouch(g, 1, 192 + GameForm.KeyAnimeT / 4 % 3, 44, this.apdat_.resCom_.seb[0], 1, 18);
				g.SetColor(70, 84, 79);
				g.DrawImage(GameForm.imgEvent[2], 30f, 80f, 0, 0, 180, 80);
				g.SetColor(60, 100, 200);
				if (GameForm.StatusX == 0)
				{
					g.DrawString("クリアポイント", 120f, 60f, 2);
				}
				else
				{
					g.DrawString("15年までの最高資金", 120f, 60f, 2);
				}
				int baseX = 31;
				int baseY = 76;
				g.SetColor(0, 0, 60);
				// A record of 0 counts as none. The four DrawYorokobi figures then take argument 2
				// instead of 0.
				if (GameForm.KirokuSuzi[GameForm.StatusX] == 0L)
				{
					g.DrawString("記録がありません", 120f, 166f, 2);
					GameForm.DrawYorokobi(g, baseX + 4, baseY + 46, 7, 2, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, baseX + 4 + 20, baseY + 46 - 1, 5, 2, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, baseX + 180 - 21, baseY + 46, 0, 2, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, baseX + 180 - 21 - 20, baseY + 46 - 1, 2, 2, GameForm.KeyAnimeT);
				}
				else
				{
					g.DrawString(GameForm.KirokuName[GameForm.StatusX], 120f, 166f, 2);
					GameForm.DrawYorokobi(g, baseX + 4, baseY + 46, 7, 0, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, baseX + 4 + 20, baseY + 46 - 1, 5, 0, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, baseX + 180 - 21, baseY + 46, 0, 0, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, baseX + 180 - 21 - 20, baseY + 46 - 1, 2, 0, GameForm.KeyAnimeT);
				}
				// The walking figure and speech bubble appear only for a positive record, with a
				// different figure and bubble id on each page.
				if (GameForm.KirokuSuzi[GameForm.StatusX] > 0L)
				{
					if (GameForm.StatusX == 0)
					{
						GameForm.DrawHuman(g, 112, 120, 0, 0, 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
						GameForm.DrawFukidashi(g, 120, 116, 40, 0, 0);
					}
					else
					{
						GameForm.DrawHuman(g, 112, 120, 23, 1, 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
						GameForm.DrawFukidashi(g, 120, 116, 12, 0, 0);
					}
				}
				g.SetColor(200, 100, 60);
				// Page 0 formats the score with YENP followed by 点, and page 1 formats funds with
				// YEN.
				if (GameForm.StatusX == 0)
				{
					g.DrawString(SubForm.YENP(GameForm.KirokuSuzi[GameForm.StatusX]) + "点", 180f, 184f, 4);
				}
				else
				{
					g.DrawString(SubForm.YEN(GameForm.KirokuSuzi[GameForm.StatusX]), 180f, 184f, 4);
				}
				g.SetColor(60, 100, 200);
				g.DrawString("ﾊｲｽｺｱ", 60f, 184f);
			}
		}

		/// <summary>
		/// Fetches the font but draws nothing.
		/// </summary>
		private void _draw8(Graphics g)
		{
			Font font = g.GetFont(null);
		}
	}
}
