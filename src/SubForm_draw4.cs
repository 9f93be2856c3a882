/*
 * Draws one frame of the sub-form screen picked by GameForm.ModeForm: list pages (12), the town
 * summary and its detail page (13), a conversation window that reveals text letter by letter (14),
 * a message box with one confirm button or a yes/no pair (15), a minimap screen with a colour
 * legend (16), and small menus (17, 19). Most input comes from static GameForm fields. The method
 * writes back scrollValue_, select_, GameForm.KaiwaTime and the cached miniMap. Each tappable area
 * is registered with GameView.AddTouch in the same pass that draws it, so hit areas follow the
 * drawn layout.
 */
using java.lang;
// ゲームのフォーム画面の描画を行うファイル。
namespace form {
    // サブフォーム（住民、建物、お店などの一覧画面、会話、メッセージなど）の描画処理。
    public partial class SubForm : MyFormBase {
		/// <summary>
		/// The locals are shared by every mode branch. t, t2, t3, t4 and a serve as loop counters
		/// in one branch and as running totals or maxima in another, so each branch sets them
		/// before use.
		/// </summary>
		private void _draw4(Graphics g) {
			string caption;
			int a, b;
			Font font;
			int t, t2, t3, t4;
			int[] ttt;
			int sw, gameWidth;
			float ss;
			string[] s;
			string[] ss2;

			// The current font is kept so the mode 16 caption width can be measured with
			// StringWidth when placing the icons on either side of it.
			font = g.GetFont(null);

			// In list mode, t is set to 1 only for pages 0 and 1. Those pages have two column
			// sets, shown in the title as FormX + 1 of 2, and t decides below whether the
			// left/right page arrows are drawn.
			if (GameForm.ModeForm == 12) {
				t = 0; t2 = 0;
				if (GameForm.FormPageNow == 0) {
					t = 1;
					GameForm.DrawWindow(g, 220, 170, 11, LT("住民一覧") + " " + (GameForm.FormX + 1) + "/2");
				} else if (GameForm.FormPageNow == 1) {
					t = 1;
					GameForm.DrawWindow(g, 220, 170, 11, LT("建物の種類") + " " + (GameForm.FormX + 1) + "/2");
				} else if (GameForm.FormPageNow == 2) {
					GameForm.DrawWindow(g, 220, 170, 11, LT("<0>一覧", LT(GameForm.KentikuName[GameForm.KentikuIndex])));
				} else if (GameForm.FormPageNow == 3) {
					GameForm.DrawWindow(g, 220, 170, 11, "住民の石高トップ10");
				} else if (GameForm.FormPageNow == 4) {
					GameForm.DrawWindow(g, 220, 170, 11, "お店の石高トップ10");
				}

				if (t == 1) {
					// KeyAnimeT / 4 % 3 cycles through 0, 1, 2, so the two arrows move apart by up
					// to 2 px. With KeyAnimeT = 20 it gives 2, placing the left arrow at x 22 and
					// the right one at x 216.
					GameView.AddTouch(g, 1, 24 - GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 3, 16);
					GameView.AddTouch(g, 1, 214 + GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 1, 18);
				}

				GameForm.DrawBox(g, 17, 85, 219, 195);

				if (GameForm.FormPageNow == 0) {	
					// FormY is the first visible list index and StatusY is the cursor row inside
					// the six visible rows. If either changed since the last frame, scrollValue_
					// and select_ are realigned so that select_ holds the absolute index. For
					// example, FormY 3 and StatusY 2 give select_ 5. The row touch ids below are
					// built from scrollValue_, so this must run first.
					if ((GameForm.StatusY != select_ - scrollValue_) || (GameForm.FormY != scrollValue_)) {
						scrollValue_ = GameForm.FormY;
						select_ = GameForm.StatusY + scrollValue_;
					}
					// The scroll touch gets the list length, the visible row count 6 and the
					// 131072 base. Flag(4) is added only when there are more than six rows to
					// scroll.
					if (GameForm.ListMax > 6) {
						GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { GameForm.ListMax, 6, 131072 }).Flag(4));
					} else {
						GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { GameForm.ListMax, 6, 131072 }));
					}
					
					if (GameForm.FormX == 0) {
						g.SetColor(60, 100, 200);
						g.DrawString("合計", 28, 70);

						g.SetColor(30, 30, 30);
						g.DrawString(LT("<0>人", GameForm.ListMax), 82, 70, 4);
						
						g.SetColor(60, 100, 200);
						// The wallet header moves 6 px left outside Japanese, and the data icon
						// sits just left of it at x 122.
						g.DrawString(LF("11,+8,+1"), "財布", 139 - (Jp() ? 0 : 6), 70);
						g.DrawString("石高", 212, 70, 4);
						g.DrawImage(GameForm.imgDataIcon, 122, 70, 39, 59, 14, 13);

						g.SetColor(60, 100, 200);
						// The hint is shown only when the cursor's absolute index is inside the
						// list, so an empty list shows no hint.
						if ((GameForm.FormY + GameForm.StatusY) < GameForm.ListMax) {	
							g.DrawString("決定で住宅に移動", 120, 198, 2);
						}
					} else if (GameForm.FormX == 1) {
						g.SetColor(60, 100, 200);
						g.DrawString("職業", 48, 70);
						for (t2 = 0; t2 < 4; t2++) {
							g.DrawString(GameForm.ParaName[3 - t2], 212 - 28 * t2, 70, 4);
						}

						g.DrawImage(GameForm.imgMain, 79, 71, 77, 10, 16, 10);

						if ((GameForm.FormY + GameForm.StatusY) < GameForm.ListMax) {
							// The hint text depends on whether the count stored at
							// KaishaPListMax[26] is zero.
							if (GameForm.KaishaPListMax[26] == 0) {
								g.SetColor(60, 100, 200);
								g.DrawString("お城があると転職できます", 120, 198, 2);
							} else {
								g.SetColor(30, 30, 30);
								g.DrawString("決定で転職します", 120, 198, 2);
							}
						}
					}
				} else if (GameForm.FormPageNow == 1) {
					if ((GameForm.StatusY != select_ - scrollValue_) || (GameForm.FormY != scrollValue_)) {
						scrollValue_ = GameForm.FormY;
						select_ = GameForm.StatusY + scrollValue_;
					}
					if (GameForm.ListMax > 6) {
						GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { GameForm.ListMax, 6, 131072 }).Flag(4));
					} else {
						GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { GameForm.ListMax, 6, 131072 }));
					}

						g.SetColor(60, 100, 200);
						g.DrawString("建物", 28, 70);
						g.DrawString("合計", 28, 198);
						g.SetColor(30, 30, 30);
						g.DrawString(LF(",+6"), LT("<0>種類", GameForm.ListMax), 58, 198);

						if (GameForm.FormX == 0) {
							g.SetColor(60, 100, 200);
							g.DrawString("配置", 146, 70, 4);
							g.DrawString("利益/年", 212, 70, 4);

							// The footer profit total walks every listed building type.
							// KentikuPoint maps a type to its slot in KaishaPList, and
							// KaishaPListMax gives how many entries that slot holds. Each entry's
							// BillRieki is added, so the total covers every placed instance. A
							// negative sum is drawn in red.
							t3 = 0;
							for (t = 0; t < GameForm.ListMax; t++) {
								for (t2 = 0; t2 < GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.List[t]]]; t2++) {
									t3 += GameForm.BillRieki[GameForm.KaishaPList[GameForm.KentikuPoint[GameForm.List[t]]][t2]];
								}
							}
							if (t3 < 0) {
								g.SetColor(255, 30, 30);
							} else {
								g.SetColor(30, 30, 30);
							}
							g.DrawString(YEN("両", t3), 208, 198, 4);
						} else {
							g.SetColor(60, 100, 200);
							g.DrawString("維持費/月", 212, 70, 4);

							// The upkeep total is the sum of KentikuIzihi times the instance count
							// for each type. Two types with upkeep 10 and 5 and counts 3 and 4
							// give 30 + 20 = 50.
							t3 = 0;
							for (t = 0; t < GameForm.ListMax; t++) {
								t3 += GameForm.KentikuIzihi[GameForm.List[t]] * GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.List[t]]];
							}
							g.SetColor(30, 30, 30);
							g.DrawString(YEN("両", t3), 208, 198, 4);
						}
				} else if (GameForm.FormPageNow == 2) {
					if ((GameForm.StatusY != select_ - scrollValue_) || (GameForm.FormY != scrollValue_)) {
						scrollValue_ = GameForm.FormY;
						select_ = GameForm.StatusY + scrollValue_;
					}
					if (GameForm.ListMax > 6) {
						GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { GameForm.ListMax, 6, 131072 }).Flag(4));
					} else {
						GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { GameForm.ListMax, 6, 131072 }));
					}
					
						g.SetColor(60, 100, 200);
						g.DrawString("名前", 28, 70);
						g.DrawString("利益/年", 212, 70, 4);
						g.DrawString("石高", 146, 70, 4);

						if ((GameForm.FormY + GameForm.StatusY) < GameForm.ListMax) {
							g.DrawString("決定で建物に移動します", 120, 198, 2);
						}
				} else if (GameForm.FormPageNow == 3) {	
					if ((GameForm.StatusY != select_ - scrollValue_) || (GameForm.FormY != scrollValue_)) {
						scrollValue_ = GameForm.FormY;
						select_ = GameForm.StatusY + scrollValue_;
					}
					if (GameForm.ListMax > 6) {
						GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { GameForm.ListMax, 6, 131072 }).Flag(4));
					} else {
						GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { GameForm.ListMax, 6, 131072 }));
					}
					
						g.SetColor(60, 100, 200);
						g.DrawString("名前", 52, 70);
						g.DrawString("石高", 212, 70, 4);

						if ((GameForm.FormY + GameForm.StatusY) < GameForm.ListMax) {
							g.DrawString("決定で住宅に移動します", 120, 198, 2);
						}
				} else if (GameForm.FormPageNow == 4) {
					// Only page 4 puts an icon in the header row, left of the name column.
					g.DrawImage(GameForm.imgDataIcon, 28, 69, 39, 73, 15, 15);

					if ((GameForm.StatusY != select_ - scrollValue_) || (GameForm.FormY != scrollValue_)) {
						scrollValue_ = GameForm.FormY;
						select_ = GameForm.StatusY + scrollValue_;
					}
					if (GameForm.ListMax > 6) {
						GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { GameForm.ListMax, 6, 131072 }).Flag(4));
					} else {
						GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { GameForm.ListMax, 6, 131072 }));
					}
					
					g.SetColor(60, 100, 200);					
					g.DrawString("名前", 52, 70);
					g.DrawString("石高", 212, 70, 4);

					if ((GameForm.FormY + GameForm.StatusY) < GameForm.ListMax) {
						g.DrawString("決定でお店に移動します", 120, 198, 2);
					}
				}
				
				// The cursor highlight row starts at y = 106 + 16 * StatusY - 13, so row 0 is at y
				// 93 and each row is 16 px lower with a 14 px height. The pointer image shifts by
				// KeyAnimeT / 5 % 3 to animate.
				g.SetColor(255, 177, 159);
				g.FillRect(24, 106 + 16 * GameForm.StatusY - 13, 189, 14);
				g.DrawImage(GameForm.imgMain, 213 - GameForm.KeyAnimeT / 5 % 3, 106 + 16 * GameForm.StatusY - 13 + 2, 66, 0, 16, 10);

				// Six rows are drawn. Each row inside the list registers a touch whose id is
				// 131072 OR'd with the absolute index. With scrollValue_ 4, row 2 gets 131074. The
				// data, however, is read through FormY + t, which matches only after the
				// realignment at the top of the branch.
				for (t = 0; t < 6; t++) {
					if ((GameForm.FormY + t) < GameForm.ListMax) {
						GameView.AddTouch(g, 11, 24, 106 + 16 * t - 13, 189, 14, 131072 | (scrollValue_ + t), TouchOption.Create().Margin(20, 20, 0, 0));
						
						if (GameForm.FormPageNow == 0) {
							// The clip top, 94 + 16t - 13 + 12 - 4, works out to 89 + 16t, which
							// is the sprite's own y. The figure is limited to a 16×18 area inside
							// its row, and the clip is cleared right after.
							g.SetClip(27, 94 + 16 * t - 13 + 12 - 4, 16, 18);
							GameForm.DrawHuman(g, 27, 89 + 16 * t, GameForm.HumanFace[GameForm.List[GameForm.FormY + t]], GameForm.HumanBody(GameForm.List[GameForm.FormY + t]), 3, GameForm.HumanFireNow[GameForm.List[GameForm.FormY + t]]);
							g.ClearClip();

							if (GameForm.FormX == 0) {
								g.SetColor(30, 30, 30);
								g.DrawString(GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.List[GameForm.FormY + t]]], 48, 106 + 16 * t - 12);
								GameForm.DrawYen(g, 164, 106 + 16 * t - 13, GameForm.HumanChokin[GameForm.List[GameForm.FormY + t]], 1, 1);
								// Residents with a negative HumanHome have no value to show, so a
								// "--" placeholder is drawn in place of CallHumanKokudaka.
								if (GameForm.HumanHome[GameForm.List[GameForm.FormY + t]] >= 0) {
									GameForm.DrawYen(g, 212, 106 + 16 * t - 13, GameForm.CallHumanKokudaka(GameForm.List[GameForm.FormY + t]), 0, 1, 3);
								} else {
									g.DrawString("--", 164, 106 + 16 * t - 12, 4);
								}
							} else if (GameForm.FormX == 1) {
								g.SetColor(30, 30, 30);
								g.DrawString(GameForm.JobName[GameForm.HumanJobIndex[GameForm.List[GameForm.FormY + t]]], 48, 106 + 16 * t - 12);
								// The job-level icon is picked from the sheet by level. The source
								// x is 131 + 10 * level and the source y moves down 12 px for each
								// 5 levels. Level 3 gives source (161, 20).
								g.DrawImage(GameForm.imgMain, 83, 106 + 16 * t - 12 - 2, 131 + 10 * GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.List[GameForm.FormY + t]]][GameForm.HumanJobIndex[GameForm.List[GameForm.FormY + t]]], 20 + GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.List[GameForm.FormY + t]]][GameForm.HumanJobIndex[GameForm.List[GameForm.FormY + t]]] / 5 * 12, 10, 12);
								for (t2 = 0; t2 < 4; t2++) {
									
									// Values of 80 or more are drawn through the DrawYen overload
									// that takes an extra trailing argument of 1. Lower values use
									// the shorter call.
									if (GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.List[GameForm.FormY + t]], 3 - t2) >= 80) {
										GameForm.DrawYen(g, 212 - t2 * 28 - 2, 106 + 16 * t - 14, GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.List[GameForm.FormY + t]], 3 - t2), 0, 1, 1);
									} else {
										GameForm.DrawYen(g, 212 - t2 * 28 - 2, 106 + 16 * t - 14, GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.List[GameForm.FormY + t]], 3 - t2), 0, 1);
									}
								}
							} else if (GameForm.FormX == 2) {
							}
						} else if (GameForm.FormPageNow == 1) {
							g.SetColor(30, 30, 30);
							g.DrawString(GameForm.KentikuName[GameForm.List[GameForm.FormY + t]], 28, 106 + 16 * t - 12);

							if (GameForm.FormX == 0) {
								// The per-row profit uses the same sum as the footer total, but
								// only over the instances of this row's type.
								a = 0;
								for (t2 = 0; t2 < GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.List[GameForm.FormY + t]]]; t2++) {
									a += GameForm.BillRieki[GameForm.KaishaPList[GameForm.KentikuPoint[GameForm.List[GameForm.FormY + t]]][t2]];
								}
								if (a < 0) {
									g.SetColor(255, 30, 30);
								} else {
									g.SetColor(30, 30, 30);
								}
								g.DrawString(YEN("両", a), 213 - 5, 106 + 16 * t - 12, 4);
								g.SetColor(30, 30, 30);
								g.DrawString(LT("<0>個", GameForm.KentikuPointMax[GameForm.KentikuPoint[GameForm.List[GameForm.FormY + t]]]), 147 - 1, 106 + 16 * t - 12, 4);
							} else {
								// A level is shown only for types whose KentikuMode is 2. Upkeep
								// is drawn for every row.
								if (GameForm.KentikuMode[GameForm.List[GameForm.FormY + t]] == 2) {
									g.DrawString(LT("Lv.<0>", GameForm.KentikuLevel[GameForm.List[GameForm.FormY + t]]), 147 - 1, 106 + 16 * t - 12, 4);
								}
								t4 = GameForm.KentikuIzihi[GameForm.List[GameForm.FormY + t]] * GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.List[GameForm.FormY + t]]];
								g.DrawString(YEN("両", t4), 213 - 5, 106 + 16 * t - 12, 4);
							}
						} else if (GameForm.FormPageNow == 2) {
							g.SetColor(30, 30, 30);
							g.DrawString(GameForm.BillName[GameForm.List[GameForm.FormY + t]], 28, 106 + 16 * t - 12);
							GameForm.DrawYen(g, 146, 106 + 16 * t - 13, GameForm.CallBillKokudaka(GameForm.List[GameForm.FormY + t]), 0, 1, 3);
							g.DrawString(YEN(GameForm.BillRieki[GameForm.List[GameForm.FormY + t]]), 213 - 5, 106 + 16 * t - 12, 4);
						} else if (GameForm.FormPageNow == 3) {
							g.SetClip(51, 94 + 16 * t - 13 + 12 - 4, 16, 18);
							GameForm.DrawHuman(g, 51, 89 + 16 * t, GameForm.HumanFace[GameForm.List[GameForm.FormY + t]], GameForm.HumanBody(GameForm.List[GameForm.FormY + t]), 3, GameForm.HumanFireNow[GameForm.List[GameForm.FormY + t]]);
							g.ClearClip();

							g.SetColor(30, 30, 30);
							// The rank counts from the absolute index, so with FormY 4 the first
							// visible row reads rank 5.
							g.DrawString(LT("<0>位", GameForm.FormY + t + 1), 28, 106 + 16 * t - 12);
							g.DrawString(GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.List[GameForm.FormY + t]]], 72, 106 + 16 * t - 12);
							GameForm.DrawYen(g, 208, 106 + 16 * t - 13, GameForm.CallHumanKokudaka(GameForm.List[GameForm.FormY + t]), 0, 1, 3);
						} else if (GameForm.FormPageNow == 4) {

							g.SetColor(30, 30, 30);
							g.DrawString(LT("<0>位", GameForm.FormY + t + 1), 28, 106 + 16 * t - 12);
							// The clip runs from x 52 with width 120, so a long type-and-name
							// string is cut off before it reaches the value column at x 208.
							g.SetClip(52, 0, 52 + 60 + 8, 240);
							g.DrawString(LT(GameForm.KentikuName[GameForm.BillKentiku[GameForm.List[GameForm.FormY + t]]]) + " " + GameForm.BillName[GameForm.List[GameForm.FormY + t]], 52, 106 + 16 * t - 12);
							g.ClearClip();
							GameForm.DrawYen(g, 208, 106 + 16 * t - 13, GameForm.CallBillKokudaka(GameForm.List[GameForm.FormY + t]), 0, 1, 3);
						}
						
					}
				}
			}
			
			// In town mode, StatusX 0 and 1 share the town title, but the body below is drawn only
			// for StatusX 0 (the summary) and StatusX 2 (the breakdown).
			if (GameForm.ModeForm == 13) {
				if (GameForm.StatusX < 2) {
					GameForm.DrawWindow(g, 220, 170, 11, LT("城下町") + " " + LT(GameForm.MapFieldName[GameForm.MapFieldIndex]));
				} else if (GameForm.StatusX == 2) {
					GameForm.DrawWindow(g, 220, 170, 11, "石高の詳細");
				}

				GameForm.DrawBox(g, 17, 85, 219, 195);
				
				if (GameForm.StatusX == 0) {
					// On the summary page the scroll touch is given a fixed one-of-one range with
					// Flag(2).
					GameView.AddTouch(g, 12, 220, 86, 3, 107, 1048576, TouchOption.Create(new int[] { 1,1,0 }).Flag(2));
					g.DrawImage(GameForm.imgDataIcon, 23, 69, 54, 59, 13, 14);
					g.SetColor(60, 100, 200);
					g.DrawString(LF("10,-4,+2"), GameForm.TownName, 44, 70);

					g.DrawImage(GameForm.imgMain, 134, 72, 77, 10, 13, 10);
					// The star icon uses the same sheet layout as the job level. TownStar 3 gives
					// source (161, 20). StarName is indexed with TownStar - 1, so TownStar must be
					// at least 1.
					g.DrawImage(GameForm.imgMain, 152, 71, 131 + 10 * GameForm.TownStar, 20 + 12 * (GameForm.TownStar / 5), 10, 12);
					g.SetColor(30, 30, 30);
					g.DrawString(GameForm.StarName[GameForm.TownStar - 1], 191, 70, 2);

					// The summary is drawn only while FormY is 0. Any other FormY leaves the body
					// empty.
					if (GameForm.FormY == 0) {
						g.SetColor(224, 255, 224);
						// The first green panel covers the three selectable rows (53 px). The
						// second starts at y 151 and covers the two information rows below them.
						g.FillRect(97, 95, 114, 17 * 3 + 2);
						g.SetColor(224, 255, 224);
						g.FillRect(97, 95 + 18 * 3 + 2, 114, 17 * 2 + 2);
						g.SetColor(255, 177, 159);

						GameForm.DrawFillTouch(g, 97, 95, 114, 17, GameForm.KeyAnimeT);
						GameForm.DrawFillTouch(g, 97, 95 + 18, 114, 17, GameForm.KeyAnimeT);
						GameForm.DrawFillTouch(g, 97, 95 + 36, 114, 17, GameForm.KeyAnimeT);
						
						g.SetColor(255, 177, 159);
						// Selectable rows are 18 px apart, starting at y 95. The highlight and the
						// touch ids 131072 | 0, 1, 2 follow that same spacing.
						g.FillRect(97, 95 + 18 * GameForm.StatusY, 114, 17);
						g.DrawImage(GameForm.imgMain, 208 - (GameForm.KeyAnimeT / 5) % 3, 95 + 18 * GameForm.StatusY - 13 + 5 + 12, 66, 0, 16, 10); 

						GameView.AddTouch(g, 3, 97, 95, 114, 17, 131072);
						GameView.AddTouch(g, 3, 97, 95 + 18, 114, 17, 131072 | 1);
						GameView.AddTouch(g, 3, 97, 95 + 36, 114, 17, 131072 | 2);

						g.SetColor(60, 100, 200);
						g.DrawString(LF("10,-3,+2"), "総石高", 97 + 5, 95 + 2);
						g.DrawImage(GameForm.imgDataIcon, 97 + 2, 95 + 54 + 4, 39, 73, 15, 15);
						g.DrawImage(GameForm.imgDataIcon, 97 + 2, 95 + 54 + 23, 54, 73, 15, 15);
						g.SetColor(60, 100, 200);
						g.DrawString(LF("10,-3,+2"), "住民TOP", 97 + 5, 95 + 20);
						g.DrawString(LF("10,-3,+2"), "お店TOP", 97 + 5, 95 + 36 + 2);

						g.DrawString("お店", 97 + 22, 95 + 54 + 5);
						g.DrawString("横丁", 97 + 111 - 15, 95 + 54 + 5, 4);
						g.DrawString("工芸品", 97 + 22, 95 + 54 + 19 + 5);


						g.SetColor(60, 100, 200);
						if (GameForm.StatusY == 0) {
							g.DrawString("領内の合計石高の詳細を見ます", 120, 198, 2);
						} else if (GameForm.StatusY == 1) {
							g.DrawString("住民の石高TOP10が見れます", 120, 198, 2);
						} else if (GameForm.StatusY == 2) {
							g.DrawString("お店の石高TOP10が見れます", 120, 198, 2);
						}

						// This finds the largest CallHumanKokudaka among enabled residents who
						// have a home whose building type has KentikuMode 1. Because a starts at
						// 0, the result is 0 when no resident qualifies or when every value is
						// negative.
						a = 0;
						for (t = 0; t < GameForm.HumanMax; t++) {
							if (GameForm.HumanEnabled[t] > 0 && GameForm.HumanHome[t] >= 0 && GameForm.KentikuMode[GameForm.BillKentiku[GameForm.HumanHome[t]]] == 1) {
								if (a < GameForm.CallHumanKokudaka(t)) {
									a = GameForm.CallHumanKokudaka(t);
								}
							}
						}
						GameForm.DrawYen(g, 204 + (Jp() ? 0 : 2), 119 - 2, a, 0, 1, 3);

						// This finds the largest BillKokudaka among enabled buildings whose type
						// mode is positive and not 1, 4 or 5. As above, it is never less than 0.
						a = 0;
						for (t = 0; t < GameForm.BillMax; t++) {
							if (GameForm.BillEnabled[t] > 0 && GameForm.KentikuMode[GameForm.BillKentiku[t]] > 0
									&& GameForm.KentikuMode[GameForm.BillKentiku[t]] != 1
									&& GameForm.KentikuMode[GameForm.BillKentiku[t]] != 4
									&& GameForm.KentikuMode[GameForm.BillKentiku[t]] != 5) {
								if (a < GameForm.BillKokudaka[t]) {
									a = GameForm.BillKokudaka[t];
								}
							}
						}
						GameForm.DrawYen(g, 204 + (Jp() ? 0 : 2), 119 + 18 - 2, a, 0, 1, 3);

						g.SetColor(30, 30, 30);
						// This counts building types enabled at level 3 or above whose mode is 2
						// or 8, for the first information row.
						a = 0;
						for (t = 0; t < GameForm.KentikuMax; t++) {
							if (GameForm.KentikuEnabled[t] >= 3) {
								if (GameForm.KentikuMode[t] == 2 || GameForm.KentikuMode[t] == 8) {
									a++;
								}
							}
						}
						g.DrawString(a + "", 97 + 62, 95 + 54 + 5, 4);

						// This counts entries of SenmonPointList greater than zero.
						a = 0;
						for (t = 0; t < GameForm.SenmonMax; t++) {
							if (GameForm.SenmonPointList[t] > 0) {
								a++;
							}
						}
						g.DrawString(a + "", 97 + 111, 95 + 54 + 5, 4);

						a = 0;
						for (t = 0; t < GameForm.KougeiMax; t++) {
							if (GameForm.KougeiEnabled[t] >= 3) {
								a++;
							}
						}
						g.DrawString(LT("", a), 97 + 111, 95 + 54 + 19 + 5, 4);

						g.SetColor(30, 30, 30);
						// For job indices 0 to 4, residents are counted under the same home and
						// mode-1 test as above. Every row gets a background. Rows 0 to 3 are
						// always labelled, while row 4 is labelled only when its count is
						// positive. Row t sits at y = 97 + 19t.
						for (t = 0; t < 5; t++) {
							a = 0;
							for (t2 = 0; t2 < GameForm.HumanMax; t2++) {
								if (GameForm.HumanEnabled[t2] > 0 && GameForm.HumanJobIndex[t2] == t
											&& GameForm.HumanHome[t2] >= 0 && GameForm.KentikuMode[GameForm.BillKentiku[GameForm.HumanHome[t2]]] == 1) {
									a++;
								}
							}
							g.SetColor(255, 245, 255);
							g.FillRect(24, 90 + 19 * (1 + t) - 12 - 2, 68, 18);
							if (t <= 3 || (t == 4 && a > 0)) {
								g.SetColor(60, 100, 200);
								g.DrawString(GameForm.JobName[t], 28, 90 + 19 * (1 + t) - 12);
								g.SetColor(30, 30, 30);
								g.DrawString(LT("", a), 88, 90 + 19 * (1 + t) - 12, 4);
							}
						}

						// The town total goes at the top of the right column, above the two maxima
						// drawn at y 117 and 135.
						GameForm.DrawYen(g, 204 + (Jp() ? 0 : 2), 118 - 18 - 1, GameForm.TownKokudaka, 0, 1, 3);
					} else {
					}
				}
				
				if (GameForm.StatusX == 2) {					
					g.SetColor(60, 100, 200);
					g.DrawString("項目", 56, 70);
					g.DrawString("石高", 204, 70, 4);
					g.DrawString(LF("10,-8,+2"), LT("<0> 総石高", GameForm.TownName), 32, 198);

					g.DrawImage(GameForm.imgDataIcon, 32, 95 + 1, 53, 58, 15, 15);
					g.SetClip(32, 114, 15, 15);
					GameForm.DrawHuman(g, 32, 114, 7, 0, 3);
					g.ClearClip();
					g.DrawImage(GameForm.imgDataIcon, 32, 132, 39, 73, 15, 15);
					g.DrawImage(GameForm.imgMain, 31, 149, 64, 54, 16, 16);
					g.DrawImage(GameForm.imgDataIcon, 32, 168, 54, 73, 15, 15);
					
					g.SetColor(30, 30, 30);
					g.DrawString("基礎とお城", 56, 95 + 2);
					g.DrawString("住民の石高", 56, 113 + 2);
					g.DrawString("お店や施設", 56, 131 + 2);
					g.DrawString("植物など", 56, 149 + 2);
					g.DrawString("工芸品", 56, 167 + 2);

					// The five breakdown rows are 18 px apart from y 96, matching the five icons
					// and labels above. The total is drawn at y 200.
					for (t = 0; t < 5; t++) {
						GameForm.DrawYen(g, 204, 109 + 18 * t - 13, GameForm.TownListKokudaka[t], 0, 1, 3);
					}
					GameForm.DrawYen(g, 204, 200, GameForm.TownKokudaka, 0, 1, 3);
				}
			}

			if (GameForm.ModeForm == 14) {
				// A page holds four lines, at KaiwaPage * 4 through +3. KaiwaTime counts revealed
				// characters and grows by 3 in Japanese or 5 otherwise on each call, then is
				// clamped to the page's total length. With a total of 18 and a step of 5, it goes
				// 5, 10, 15, then 20, which is clamped to 18.
				if (GameForm.KaiwaTime < StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3])) {
					GameForm.KaiwaTime += Jp() ? 3 : 5;
				}
				if (GameForm.KaiwaTime >= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3])) {
					GameForm.KaiwaTime = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]);
				}

				GameForm.DrawWindow(g, 204, 132, 0, "会話ウィンドウ");
				GameForm.DrawBox(g, 25, 81, 214, 158);
				
				// A face or body index of 0 or more draws a figure. A face value of -2 draws one
				// of two fixed images, chosen by TownHisyoGraph. Any other value draws no
				// portrait.
				if (GameForm.KaiwaFaceG >= 0 || GameForm.KaiwaBodyG >= 0) {
					GameForm.DrawHuman(g, 182, 151, GameForm.KaiwaFaceG, GameForm.KaiwaBodyG, 6);
				} else if (GameForm.KaiwaFaceG == -2) {
					if (GameForm.TownHisyoGraph == 0) {
						g.DrawImage(GameForm.imgDataIcon, 182, 156, 0, 59, 15, 27);
					} else {
						g.DrawImage(GameForm.imgDataIcon, 178, 158, 15, 59, 23, 25);
					}
				}

				g.DrawImage(GameForm.imgMain, 170, 155, 115, 0, 7, 6);

				// This splits KaiwaTime into visible character counts per line, filling the lines
				// in order. With line lengths 10, 8, 6, 4 and KaiwaTime 15, the first test fails
				// (15 > 10) and the second holds (15 ≤ 18), giving ttt = {10, 5, 0, 0}.
				ttt = new int[4];
				if (GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4])) {
					ttt[0] = GameForm.KaiwaTime;
				} else if (GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1])) {
					ttt[0] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					ttt[1] = GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
				} else if (GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2])) {
					ttt[0] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					ttt[1] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
					ttt[2] = GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
				} else {
					ttt[0] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					ttt[1] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
					ttt[2] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]);
					ttt[3] = GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]);
				}
				
				g.SetColor(90, 50, 30);
				for (t = 0; t <= 3; t++) {
					// Each line is cut to its ttt count with SubstringJ, so text appears on one
					// line only after the line above is complete.
					g.DrawString(LF(",-2"), GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + t].SubstringJ(0, ttt[t]), 36, 102 + 16 * t - 12);
				}
				
				// Once the whole page is revealed, the continue mark appears. Its drawn height
				// alternates between 0 and 3 every 8 ticks of KeyAnimeT, so it blinks.
				if (StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]) <= GameForm.KaiwaTime) {
					g.DrawImage(GameForm.imgMain, 197, 152, 60, 0, 6, 3 * (GameForm.KeyAnimeT / 8 % 2)); 
				}
				
				g.SetColor(90, 50, 30);
				g.DrawString(GameForm.KaiwaName, 104, 166, 2);

				GameView.AddTouch(2);
			}
			
			if (GameForm.ModeForm == 15) {
				GameForm.DrawWindow(g, 200, 110, 0, "メッセージ");
				GameForm.DrawBox(g, 26, 90, 213, 148);
				
				g.SetColor(30, 30, 30);
				// Two-line messages use y 105 and 121, and one-line messages are centred at y 113.
				// Codes 152 and 200 draw no text, only the buttons.
				if (GameForm.ModeCaption == 1) {
					g.DrawString("このデータは既に", 120, 105, 2);
					g.DrawString("登録されています", 120, 121, 2);
				}
				if (GameForm.ModeCaption == 2) {
					g.DrawString("ランキングに登録を", 120, 105, 2);
					g.DrawString("先に行って下さい", 120, 121, 2);
				}
				if (GameForm.ModeCaption == 3) {
					g.DrawString("通信を許可し電波状況", 120, 105, 2);
					g.DrawString("を確認して下さい", 120, 121, 2);
				}
				if (GameForm.ModeCaption == 4) {
					g.DrawString("ロードできるデータ", 120, 105, 2);
					g.DrawString("がありません", 120, 121, 2);
				}
				
				if (GameForm.ModeCaption == 5) {
					g.DrawString("最新のかわら版が配られました", 120, 113, 2);
				}
				if (GameForm.ModeCaption == 50) {
					g.DrawString("ゲームセーブ中", 120, 113, 2);
				}
				if (GameForm.ModeCaption == 51) {
					g.DrawString("ゲームセーブ完了", 120, 113, 2);
				}
				if (GameForm.ModeCaption == 52) {
					g.DrawString("資金が足りません", 120, 113, 2);
				}
				if (GameForm.ModeCaption == 58) {
					g.DrawString("0Pは登録できません", 120, 113, 2);
				}
				if (GameForm.ModeCaption == 59) {
					g.DrawString("0両は登録できません", 120, 113, 2);
				}
				if (GameForm.ModeCaption == 100) {
					g.DrawString(GameForm.KentikuName[GameForm.KentikuIndex] + "は" + GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.KentikuIndex]] + "個あります", 120, 105, 2);
					g.DrawString("その他詳細は工事中", 120, 105 + 18 * 1, 2);
				}
				if (GameForm.ModeCaption == 150) {
					g.DrawString("ゲームを終了します", 120, 113 + 1, 2);
				}
				if (GameForm.ModeCaption == 151) {
					g.DrawString("ゲームを終了して", 120, 105, 2);
					g.DrawString("カイロパークへ接続します", 120, 105 + 18 * 1, 2);
				}
				if (GameForm.ModeCaption == 152) {
				}
				if (GameForm.ModeCaption == 153) {
					// The slot date is decoded from SlotTimeDay at 48 per year, 4 per month and 4
					// weeks. A value of 100 gives year 100 / 48 + 1 = 3, month 25 - 24 + 1 = 2 and
					// week 100 % 4 + 1 = 1.
					g.DrawString(GameForm.SlotName[GameForm.StatusY] + " " + (GameForm.SlotTimeDay[GameForm.StatusY] / 48 + 1) + "年 " + (GameForm.SlotTimeDay[GameForm.StatusY] / 4 - GameForm.SlotTimeDay[GameForm.StatusY] / 48 * 12 + 1) + "月 " + (GameForm.SlotTimeDay[GameForm.StatusY] % 4 + 1) + "週", 120, 105, 2);
					g.DrawString("に上書き保存します", 120, 105 + 18 * 1, 2);
				}
				if (GameForm.ModeCaption == 200) {
				}

				// Codes below 150 get a single confirm button. Codes of 150 and above get a yes/no
				// pair, where the highlight x is 59 + 72 * YesNoX (59 or 131). The two touch ids
				// differ only in their lowest bit.
				if (GameForm.ModeCaption < 150) {
					g.SetColor(255, 177, 159);
					g.FillRect(101, 155, 38, 14);
					g.SetColor(0, 0, 0);
					g.DrawString("了解", 120, 156, 2);
					GameView.AddTouch(2);
				} else {
					g.SetColor(255, 177, 159);
					g.FillRect(59 + GameForm.YesNoX * 72, 154, 44 + 6, 14 + 2);
					GameView.AddTouch(g, 3, 59 + 6, 155, 38, 14, 0x000D0000);
					GameView.AddTouch(g, 3, 137, 155, 38, 14, 0x000D0001);
					g.SetColor(0, 0, 0);
					if (Jp()) {
						// Japanese draws both labels as one spaced string centred at x 120. Other
						// languages centre each label over its own button.
						g.DrawString(" はい 　　　いいえ", 120, 156, 2);
					} else {
						g.DrawString("はい", 59 + 6 + 19, 156, 2);
						g.DrawString("いいえ", 137 + 19, 156, 2);
					}
				}
				
			}
						
			// These are computed for every mode but used only by mode 16. gameWidth is held to at
			// least 240 + 2 * sw, so ss, the scale of the central 240-px area, is never below 1.
			// With sw 20 and width 400, ss = 360 / 240 = 1.5.
			sw = view_.GetSideSoftWidth();
			gameWidth = main.AppData.ClampMin(view_.GetGameWidth(), 240 + sw * 2);
			ss = (gameWidth - sw * 2) / 240f;

			if (GameForm.ModeForm == 16) {
				int WX, TMapY;
				a = g.GetOriginX();
				b = g.GetOriginY();

				// The origin is reset to 0, 0 so the minimap and the legend strip are placed in
				// view coordinates.
				g.SetOrigin(0, 0);

				// Until the first touch on id 17 is seen, the drag area is a 2000×2000 region
				// centred on the origin with flags 32 | 8. After that it is the view area plus 23
				// px.
				if (view_.CheckFirstTouch(17)) {
					GameView.AddTouch(g, 17, -1000, -1000, 2000, 2000, 0,
					                  TouchOption.Drag(1,1).Flag(32|8));
				} else {
					GameView.AddTouch(g, 17, 0, 0, GameForm.VIEW_W, GameForm.VIEW_H + 23, 0,
					                  TouchOption.Drag(1,1));
				}


				WX = 0;
				// WX places map cell (0, 0) so the isometric diamond, where screen x = WX + 4 * (x
				// - y), is centred in gameWidth. With width 240 and a 60×60 map, WX = 120 + 240 -
				// 240 - 2 = 118. TMapY puts the map's top 60 px above mid-height.
				WX = (gameWidth / 2 + GameForm.MapMaxY * 4 - (GameForm.MapMaxX * 4 + GameForm.MapMaxY * 4) / 2) - 2;
				TMapY = view_.GetGameHeight() / 2 - 60;

				// The offscreen is created only when miniMap is null, so later frames reuse the
				// cached one and do not set up the drawing callback again.
				if (miniMap == null) {
					miniMap = Offscreen.CreateOffscreen(graphics=>{
						// The camera rectangle is drawn three times at the same place. The first
						// two use lighter tints with stroke widths of 45% and 25% of
						// TOWN_FONT_SIZE, and the last uses full colour, giving a soft border. Map
						// coordinates are divided by 7. A view 240 wide at scale_ 100 becomes a
						// box 34 px wide.
						graphics.SetColor(255 - 255 / 6, 124 - 124 / 6, 113 - 113 / 6);
						graphics.DrawRect(WX + GameForm.CameraX / 7, TMapY + GameForm.CameraY / 7, view_.GetGameWidth() * 100 / GameForm.scale_ / 7, view_.GetGameHeight() * 100 / GameForm.scale_ / 7, SingleGameForm.TOWN_FONT_SIZE * 45 / 100 );
						graphics.SetColor(255 - 255 / 3, 124 - 124 / 3, 113 - 113 / 3);
						graphics.DrawRect(WX + GameForm.CameraX / 7, TMapY + GameForm.CameraY / 7, view_.GetGameWidth() * 100 / GameForm.scale_ / 7, view_.GetGameHeight() * 100 / GameForm.scale_ / 7, SingleGameForm.TOWN_FONT_SIZE * 25 / 100 );
						graphics.SetColor(255, 124, 113);
						graphics.DrawRect(WX + GameForm.CameraX / 7, TMapY + GameForm.CameraY / 7, view_.GetGameWidth() * 100 / GameForm.scale_ / 7, view_.GetGameHeight() * 100 / GameForm.scale_ / 7);
						graphics.DrawRect(WX + GameForm.CameraX / 7, TMapY + GameForm.CameraY / 7, view_.GetGameWidth() * 100 / GameForm.scale_ / 7, view_.GetGameHeight() * 100 / GameForm.scale_ / 7, SingleGameForm.TOWN_FONT_SIZE * 1 / 100 );

						for (t = 0; t < GameForm.BillMax; t++) {
							if (GameForm.BillEnabled[t] > 0 && GameForm.KentikuMode[GameForm.BillKentiku[t]] == 4) {
								int wwx,wwy;
								// Map cell (px, py) is projected with x = WX - 5 + 4 * (px - py)
								// and y = TMapY + 2 * (px + py) - 24, lifted 2 px for every 20
								// units of MapTakasa. px 10, py 5 and height 40 give (WX + 15,
								// TMapY + 2).
								wwx = WX - 4 + GameForm.BillPointX[t] * 4 - GameForm.BillPointY[t] * 4 - 1;
								wwy = TMapY + GameForm.BillPointX[t] * 2 + GameForm.BillPointY[t] * 2 - GameForm.MapTakasa[GameForm.BillPointX[t]][GameForm.BillPointY[t]] / 20 * 2 - 1 - 23;
								// Only ex[0], ex[1], ex[10] and ex[11] are read, so each marker is
								// a short diagonal from (wwx, wwy) to (wwx + 1, wwy + 1), drawn 3
								// px wide and then 1 px wide.
								int [] ex = new int[]{ wwx, wwy,0,0,0, wwx+1, wwy,0,0,9, wwx+1, wwy+1,0,9,0, wwx, wwy+1,0,0,0 };
								graphics.SetColor(0, 0, 0);
								graphics.DrawLine(ex[0], ex[1], ex[10], ex[11], 3);
								graphics.DrawLine(ex[0], ex[1], ex[10], ex[11], 1);
							}
						}
						graphics.DrawImage(GameForm.imgDataIcon, WX - 25 + 6 * 4 - GameForm.PointY * 4 - 1, TMapY + 6 * 2 + GameForm.PointY * 2 - GameForm.MapTakasa[6][GameForm.PointY] / 20 * 2 - 1 - 23, 39, 59, 14, 13);
						graphics.DrawImage(GameForm.imgMain, view_.GetGameWidth() / 2 - 28, 100, 155, 40 + 16 + 30, 7, 7);


						// Building titles are skipped when the map view is small. Otherwise they
						// are drawn for enabled buildings whose type mode is positive and not 2,
						// 4, 5 or 8.
						if (!GameForm.IsMapView_Small()) {
							for (t = 0; t < GameForm.BillMax; t++) {
								if (GameForm.BillEnabled[t] > 0 && GameForm.KentikuMode[GameForm.BillKentiku[t]] > 0
										&& GameForm.KentikuMode[GameForm.BillKentiku[t]] != 2
										&& GameForm.KentikuMode[GameForm.BillKentiku[t]] != 4
										&& GameForm.KentikuMode[GameForm.BillKentiku[t]] != 5
										&& GameForm.KentikuMode[GameForm.BillKentiku[t]] != 8) {
									GameForm.DrawBillInfoTitle(graphics, t);
								}
							}
						}

						// When enabled, a white panel at the top left shows funds and the town
						// name. The name x depends on the language.
						if (GameForm.HidariUeEnabled) {
							graphics.SetColor(255, 255, 255);
							graphics.FillRect(15, 13, 43, 11);
							graphics.FillRect(8, 13 + 10, 50, 11);
							graphics.SetColor(0, 0, 0);
							graphics.DrawString(MyFormBase.YEN(GameForm.Shikin), 17, 12, 1);
							graphics.DrawString(GameForm.TownName, MyFormBase.Jp() ? 30 : (17), 14 + 9, -1);
						}
					},null,rect=>{
						rect.x = 0;
						rect.y = 0;
						rect.width = view_.GetGameWidth();
						rect.height = view_.GetGameHeight();
					},0);
				}

				for (t = 0; t < GameForm.BillMax; t++) {
					if (GameForm.BillEnabled[t] > 0 && GameForm.KentikuMode[GameForm.BillKentiku[t]] == 4) {
						g.DrawImage(GameForm.imgDataIcon, WX - 4 + GameForm.BillPointX[t] * 4 - GameForm.BillPointY[t] * 4 - 1, TMapY + GameForm.BillPointX[t] * 2 + GameForm.BillPointY[t] * 2 - GameForm.MapTakasa[GameForm.BillPointX[t]][GameForm.BillPointY[t]] / 20 * 2 - 1 - 12, 54, 59, 13, 14);
					}
				}

				if (miniMap != null && !miniMap.IsEmpty) {
					// The cached image is copied from source y 25 to screen y 22, so its top 25 px
					// are left out.
					g.DrawImage(miniMap.Image, 0, 22, 0, 25, view_.GetGameWidth(), view_.GetGameHeight() - 25);
				}

				// The bottom legend strip is 40 px tall, with a brown 1 px bottom edge. The inner
				// panel is inset 38 px past the side area on the left and ends 39 px before it on
				// the right.
				g.SetColor(142, 204, 165);
				g.FillRect(0, view_.GetGameHeight() - 40, gameWidth, 40);
				g.SetColor(59, 169, 77);
				g.FillRect(0, view_.GetGameHeight() - 39, gameWidth, 37);
				g.SetColor(112, 80, 52);
				g.FillRect(0, view_.GetGameHeight() - 1, gameWidth, 1);
				
				g.SetColor(184, 218, 111);
				g.FillRect(sw + 38, view_.GetGameHeight() - 38, gameWidth - sw * 2 - 77, 35);
				g.SetColor(212, 241, 148);
				g.FillRect(sw + 39, view_.GetGameHeight() - 37, gameWidth - sw * 2 - 79, 33);
				
				// The caption is drawn first in brown, 1 px lower, as a shadow, then in light
				// grey. The measured text width places an icon 6 px clear of each end.
				caption = MyFormBase.LT("<0> 領地", GameForm.TownName);
				g.SetColor(157, 128, 95);
				g.DrawString(caption, gameWidth / 2, TMapY - 24 + 1, 2);
				g.SetColor(240, 240, 240);
				g.DrawString(caption, gameWidth / 2, TMapY - 24, 2);
				g.DrawImage(GameForm.imgDataIcon, gameWidth / 2 - font.StringWidth(caption) / 2 - 13 - 6, TMapY - 24 - 2, 54, 59, 13, 14);
				g.DrawImage(GameForm.imgDataIcon, gameWidth / 2 + font.StringWidth(caption) / 2 + 6, TMapY - 24 - 2, 54, 59, 13, 14);
				
				// The legend has six swatches in a 3×2 grid. x = (47 + 52 * (t % 3)) * ss + sw,
				// moved 4 px left outside Japanese. The two rows sit at 33 and 17 px above the
				// bottom edge. Each swatch is a black 9×9 square with a 7×7 colour fill inset by 1
				// px.
				for (t = 0; t < 6; t++) {
					g.SetColor(0, 0, 0);
					g.FillRect((47 + 52 * (t % 3)) * ss + sw + (Jp() ? 0 : (-4)), view_.GetGameHeight() - 240 + 180 + 27 + 16 * (t / 3), 9, 9);
					if (t == 0) {
						g.SetColor(191, 191, 191);
					}
					if (t == 1) {
						g.SetColor(255, 255, 0);
					}
					if (t == 2) {
						g.SetColor(255, 0, 255);
					}
					if (t == 3) {
						g.SetColor(36, 219, 0);
					}
					if (t == 4) {
						g.SetColor(108, 175, 255);
					}
					if (t == 5) {
						g.SetColor(240, 98, 20);
					}
					g.FillRect((47 + 52 * (t % 3) + 1) * ss + sw + (Jp() ? 0 : (-4)), view_.GetGameHeight() - 240 + 180 + 27 + 16 * (t / 3) + 1, 7, 7);
				}
				
				g.SetColor(5, 103, 255);
				// Labels sit 13 px right of their swatch column. Their t % 3 column and row match
				// the swatch order: t = 0 to 2 on the top row, t = 3 to 5 below.
				g.DrawString(LF("11,,+1"), "道", (47 + 52 * (0 % 3) + 13) * ss + sw + (Jp() ? 0 : (-5)), view_.GetGameHeight() - 7 - 16 - 12);
				g.DrawString(LF("11,,+1"), "植物", (47 + 52 * (3 % 3) + 13) * ss + sw + (Jp() ? 0 : (-5)), view_.GetGameHeight() - 7 - 12);
				g.DrawString(LF("11,,+1"), "お店", (47 + 52 * (1 % 3) + 13) * ss + sw + (Jp() ? 0 : (-5)), view_.GetGameHeight() - 7 - 16 - 12);
				g.DrawString(LF("11,,+1"), "水路", (47 + 52 * (4 % 3) + 13) * ss + sw + (Jp() ? 0 : (-5)), view_.GetGameHeight() - 7 - 12);
				g.DrawString(LF("11,,+1"), "住居", (47 + 52 * (2 % 3) + 13) * ss + sw + (Jp() ? 0 : (-5)), view_.GetGameHeight() - 7 - 16 - 12);
				g.DrawString(LF("11,,+1"), "宿", (47 + 52 * (5 % 3) + 13) * ss + sw + (Jp() ? 0 : (-5)), view_.GetGameHeight() - 7 - 12);

				// The live camera rectangle and the pointer cross (two 4-px strokes) use the same
				// divide-by-7 scale as the minimap. The colour changes while touchBuildDrag_ is
				// set.
				g.SetColor(113, 124, 255);
				if (touchBuildDrag_) {
					g.SetColor(255, 124, 113);
				}
				g.DrawRect(WX + GameForm.CameraX / 7, TMapY + GameForm.CameraY / 7, view_.GetGameWidth() * 100 / GameForm.scale_ / 7, view_.GetGameHeight() * 100 / GameForm.scale_ / 7);
				g.DrawRect(WX + GameForm.PointerX / 7, TMapY + GameForm.PointerY / 7 - 2, 0, 4);
				g.DrawRect(WX + GameForm.PointerX / 7 - 2, TMapY + GameForm.PointerY / 7, 4, 0);
				
				// Two figures walk in place at the legend's ends. WalkAnime is indexed by
				// KeyAnimeT / 6 % 4, so the pose changes every 6 ticks.
				GameForm.DrawHuman(g, (int)(9 * ss + sw), view_.GetGameHeight() - 34, 7, 0, 3 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
				GameForm.DrawHuman(g, (int)(216 * ss + sw), view_.GetGameHeight() - 34, 17, 1, 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
			}
			
			// Modes 17 and 19 draw fixed item lists at TSubMenuX, TSubMenuY, with the highlight at
			// StatusY.
			if (GameForm.ModeForm == 17) {
					s = new string[]{"めやす箱"};
					DrawMenu(g, s, TSubMenuX, TSubMenuY, GameForm.StatusY);
			}
			if (GameForm.ModeForm == 19) {
					ss2 = new string[]{"工芸品", "旅客名簿", "横丁図鑑"};
					DrawMenu(g, ss2, TSubMenuX, TSubMenuY, GameForm.StatusY);
			}
		}
    }

}
