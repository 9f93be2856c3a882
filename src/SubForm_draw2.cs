// ゲームのフォーム画面の描画を行うファイル。
namespace form {
	// 町のメニュー、建築、研究所、ｼｽﾃﾑの描画と、小さなメニューの描画。
	public partial class SubForm : MyFormBase {
		/// <summary>
		/// Rows in this order. Touching a row reports 0xC0000 | row (see the touch loop below).
		/// </summary>
		private static readonly string[] TOWN_MENU = {"建築", "研究", "経済", "情報", "ﾏｯﾌﾟ", "ｼｽﾃﾑ"};
		private static readonly string[] BUILD_TABS = {"基本", "お店", "施設"};

		/// <summary>
		/// Draws each town screen whose GameForm mode fields are set. More than one block can draw
		/// in the same call, such as the town menu together with the system submenu that opens
		/// beside it.
		/// </summary>
		private void _draw2(Graphics g) {
			int i, t, a, x, y, n;

			// メニュー: 左から出て、選んだ行の右にサブメニュー(TSubMenuX,Y)を開く
			if (GameForm.ModeMenu == 1 && GameForm.ModeForm != 16) {
				// MenuTime[0] and MenuSubTime count up to 4, one per frame, which makes the menu
				// slide in. x = 6 - (4 - MenuTime[0]) * 20 goes from -74 at 0 to 6 at 4.
				if (GameForm.MenuTime[0] < 4) {
					GameForm.MenuTime[0]++;
				}
				if (GameForm.MenuSubTime < 4) {
					GameForm.MenuSubTime++;
				}
				x = 6 - (4 - GameForm.MenuTime[0]) * 20;
				a = DrawMenu(g, TOWN_MENU, x, 30, GameForm.MenuSubY);
				for (i = 0; i < TOWN_MENU.Length; i++) {
					GameView.AddTouch(g, 11, x + 4, 34 + 16 * i, a - 8, 14, 0xC0000 | i, TouchOption.Create(16));
				}
				// TSubMenuX/Y place the next submenu just right of this menu's width a and level
				// with the selected row. It lags 6 pixels for each step MenuSubTime has left. The
				// system menu here uses these values, and so does the ModeForm 8 menu.
				TSubMenuX = x + a + 2 - (4 - GameForm.MenuSubTime) * 6;
				TSubMenuY = 30 + 16 * GameForm.MenuSubY;
			}

			// ｼｽﾃﾑ
			if (GameForm.ModeForm == 6) {
				DrawMenu(g, new string[]{"セーブ", "設定変更", "遊び方", "ハイスコア", "ｹﾞｰﾑ終了"}, TSubMenuX, TSubMenuY, GameForm.StatusY);
			}

			// 建築: 建てられる建物をタブ(FormX)ごとに2列で並べる。List[FormPageNow*2 + StatusY*2 + StatusX]が選ばれている建物
			if (GameForm.ModeForm == 1) {
				// The build window slides up into place. The origin is pushed down by (4 -
				// MenuTime[1]) * 30 and is restored at the end of the block.
				if (GameForm.MenuTime[1] < 4) {
					GameForm.MenuTime[1]++;
				}
				y = g.GetOriginY();
				g.SetOrigin(g.GetOriginX(), y + (4 - GameForm.MenuTime[1]) * 30);

				// List is rebuilt on every frame. It holds buildings whose enabled value is at
				// least 3, that sit in the current tab FormX, and that either have no cap
				// (KentikuBillMax < 0) or are still below it.
				GameForm.ListMax = 0;
				for (i = 0; i < GameForm.KentikuMax; i++) {
					if (GameForm.KentikuEnabled[i] >= 3 && GameForm.KentikuFormX[i] == GameForm.FormX
							&& (GameForm.KentikuBillMax[i] < 0 || GameForm.KaishaPListMax[GameForm.KentikuPoint[i]] < GameForm.KentikuBillMax[i])) {
						GameForm.List[GameForm.ListMax++] = i;
					}
				}
				// 1ページは1行(2件)ずつ送る。3行見えるので、最後のページは行数-3
				n = (GameForm.ListMax + 1) / 2;
				// For example, ListMax 9 gives n = 5 rows and FormPageMax = 2. Six or fewer items
				// give 0, so there is no paging.
				GameForm.FormPageMax = n > 3 ? n - 3 : 0;
				// select_ and scrollValue_ follow GameForm's cursor and are reassigned only when
				// they have drifted from it.
				if (GameForm.FormPageNow * 2 + GameForm.StatusY * 2 + GameForm.StatusX != select_ || GameForm.FormPageNow != scrollValue_) {
					scrollValue_ = GameForm.FormPageNow;
					select_ = GameForm.FormPageNow * 2 + GameForm.StatusY * 2 + GameForm.StatusX;
				}

				GameForm.DrawWindow(g, 236, 226, -7, "建築");
				for (t = 0; t < 3; t++) {
					if (t == GameForm.FormX) {
						g.SetColor(255, 177, 159);
					} else {
						g.SetColor(215, 187, 156);
					}
					g.FillRect(16 + 70 * t, 22, 66, 16);
					GameView.AddTouch(g, 3, 16 + 70 * t, 22, 66, 16, 0x50000 | t);
					g.SetColor(30, 30, 30);
					g.DrawString(BUILD_TABS[t], 49 + 70 * t, 24, 2);
				}
				// The tab arrows bob outward by KeyAnimeT / 4 % 3, which is 0 to 2 pixels.
				apdat_.resCom_.DrawSeb(g, 3 - GameForm.KeyAnimeT / 4 % 3, 24, 0, 3);
				apdat_.resCom_.DrawSeb(g, 226 + GameForm.KeyAnimeT / 4 % 3, 24, 0, 1);
				GameView.AddTouch(g, 18, 3 - GameForm.KeyAnimeT / 4 % 3, 24, apdat_.resCom_.seb[0], 3, 16);
				GameView.AddTouch(g, 18, 226 + GameForm.KeyAnimeT / 4 % 3, 24, apdat_.resCom_.seb[0], 1, 18);

				GameForm.DrawBox(g, 6, 42, 226, 202);
				// n is still the row count here. It is reused as a cell y inside the loop below.
				GameForm.DrawScrollBarY(g, 229, 46, 152, 3, GameForm.FormPageNow, n);
				GameView.AddTouch(g, 12, 228, 46, 3, 152, 262144, TouchOption.Create(new int[] { n, 3, 131072 }).Flag(4));
				if (GameForm.ListMax == 0) {
					g.SetColor(60, 100, 200);
					g.DrawString("建てられる建物がありません", 116, 114, 2);
				}
				// Six cells starting at entry FormPageNow * 2. t % 2 picks the column (x 10 or
				// 118) and t / 2 picks the row (y 46, 97, 148).
				for (t = 0; t < 6; t++) {
					i = GameForm.FormPageNow * 2 + t;
					if (i < GameForm.ListMax) {
						a = GameForm.List[i];
						x = 10 + 108 * (t % 2);
						n = 46 + 51 * (t / 2);
						// The cell is highlighted only when FormY is 1.
						if (GameForm.FormY == 1 && t == GameForm.StatusY * 2 + GameForm.StatusX) {
							g.SetColor(255, 177, 159);
							g.FillRect(x, n, 104, 49);
						}
						GameView.AddTouch(g, 11, x, n, 104, 49, 131072 | i, TouchOption.Create(16));
						g.SetClip(x, n + 14, 50, 34);
						GameForm.DrawBillSample(g, x - 5, n + 18, a);
						g.ClearClip();
						g.SetColor(30, 30, 30);
						g.DrawString(LT(GameForm.KentikuName[a]), x + 4, n + 2);
						// The price turns red when Shikin is below the cost. The colour goes back
						// to dark at the start of the next cell.
						if (GameForm.Shikin < GameForm.KentikuHiyou_(a)) {
							g.SetColor(205, 26, 39);
						}
						g.DrawString(YEN(GameForm.KentikuHiyou_(a)), x + 100, n + 33, 4);
					}
				}
				g.SetColor(60, 100, 200);
				g.DrawString("資金", 12, 206);
				g.SetColor(30, 30, 30);
				g.DrawString(YEN(GameForm.Shikin), 120, 206, 4);
				g.SetOrigin(g.GetOriginX(), y);
			}

			// 研究所: FormX 0 は研究ﾎﾟｲﾝﾄ、1 は研究費用と進み具合。足りないものはKenkyuNoTimeの間点滅して知らせる
			if (GameForm.ModeForm == 3) {
				// The title shows the page FormX + 1 out of 2.
				GameForm.DrawWindow(g, 220, 170, 11, LT("研究所") + " " + (GameForm.FormX + 1) + "/2");
				GameView.AddTouch(g, 1, 24 - GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 3, 16);
				GameView.AddTouch(g, 1, 214 + GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 1, 18);
				GameForm.DrawBox(g, 17, 85, 219, 195);
				// Same cursor sync as the build list, using FormY as the scroll offset and StatusY
				// as the row inside the view.
				if ((GameForm.StatusY != select_ - scrollValue_) || (GameForm.FormY != scrollValue_)) {
					scrollValue_ = GameForm.FormY;
					select_ = GameForm.StatusY + scrollValue_;
				}
				GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { GameForm.ListMax, 6, 131072 }).Flag(4));

				g.SetColor(60, 100, 200);
				g.DrawString("建物", 28, 70);
				if (GameForm.FormX == 0) {
					for (t = 0; t < 4; t++) {
						// The four point names are right-aligned and drawn from right to left, so
						// KenkyuName[0] ends up leftmost at x 128 (t = 3).
						g.DrawString(GameForm.KenkyuName[3 - t], 212 - 28 * t, 70, 4);
					}
				} else {
					g.DrawString("研究費用", 160, 70, 4);
					g.DrawString("研究中", 212, 70, 4);
				}

				g.SetColor(255, 177, 159);
				// The highlight bar sits on row StatusY of the six visible rows.
				g.FillRect(24, 106 + 16 * GameForm.StatusY - 13, 189, 14);
				g.DrawImage(GameForm.imgMain, 213 - GameForm.KeyAnimeT / 5 % 3, 106 + 16 * GameForm.StatusY - 13 + 2, 66, 0, 16, 10);
				for (t = 0; t < 6; t++) {
					if ((GameForm.FormY + t) < GameForm.ListMax) {
						// Visible rows start at List[FormY], so FormY is the scroll position.
						a = GameForm.List[GameForm.FormY + t];
						y = 106 + 16 * t - 12;
						GameView.AddTouch(g, 11, 24, y - 1, 189, 14, 131072 | (scrollValue_ + t), TouchOption.Create(16).Margin(20, 20, 0, 0));
						g.SetColor(30, 30, 30);
						g.DrawString(LT(GameForm.KentikuName[a]), 28, y);
						if (GameForm.FormX == 0) {
							for (i = 0; i < 4; i++) {
								// KenkyuCost kinds 0 to 3 are point costs, compared with
								// KenkyuPoint. Kind 4, below, is a money cost compared with
								// Shikin. Any shortfall is drawn in red.
								n = GameForm.KenkyuCost(0, a, 3 - i);
								g.SetColor(30, 30, 30);
								if (GameForm.KenkyuPoint[3 - i] < n) {
									g.SetColor(255, 30, 30);
								}
								g.DrawString(n + "", 212 - 28 * i, y, 4);
							}
						} else {
							n = GameForm.KenkyuCost(0, a, 4);
							if (GameForm.Shikin < n) {
								g.SetColor(255, 30, 30);
							}
							g.DrawString(YEN(n), 160, y, 4);
							if (GameForm.KentikuTimeKenkyu[a] > 0) {
								g.SetColor(30, 30, 30);
								// Research progress as a whole percent. For example, 30 with
								// KentikuMaxKenkyu 120 shows 25%.
								g.DrawString((GameForm.KentikuTimeKenkyu[a] * 100 / GameForm.KentikuMaxKenkyu) + "%", 212, y, 4);
							}
						}
					}
				}

				// KenkyuNoTime counts down by one per frame while this screen is drawn. The
				// warning blinks on and off every 4 frames. KenkyuNoIndex 4 means money is short;
				// any other value names a point kind.
				if (GameForm.KenkyuNoTime > 0) {
					GameForm.KenkyuNoTime--;
					if (GameForm.KenkyuNoTime / 4 % 2 == 0) {
						g.SetColor(255, 30, 30);
						if (GameForm.KenkyuNoIndex == 4) {
							g.DrawString("研究費用が足りません", 120, 198, 2);
						} else {
							g.DrawString(LT("『<0>』ﾎﾟｲﾝﾄが足りません", LT(GameForm.KenkyuName[GameForm.KenkyuNoIndex])), 120, 198, 2);
						}
					}
				} else if (GameForm.FormX == 0) {
					g.SetColor(60, 100, 200);
					g.DrawString("所持", 28, 198);
					g.SetColor(30, 30, 30);
					for (t = 0; t < 4; t++) {
						g.DrawString(GameForm.KenkyuPoint[3 - t] + "", 212 - 28 * t, 198, 4);
					}
				} else {
					g.SetColor(60, 100, 200);
					g.DrawString("資金", 28, 198);
					g.SetColor(30, 30, 30);
					g.DrawString(YEN(GameForm.Shikin), 160, 198, 4);
				}
			}
		}

		/// <summary>
		/// A small menu with its top left at (x, y), row sel marked. Touching a row selects it
		/// (0x20000 | row). Returns the width, so a caller can open the next menu beside it.
		/// </summary>
		int DrawMenu(Graphics g, string[] items, int x, int y, int sel) {
			// The menu is as wide as its widest item plus 32.
			Font font = g.GetFont(null);
			int i, w = 0;
			for (i = 0; i < items.Length; i++) {
				if (w < font.StringWidth(items[i])) {
					w = font.StringWidth(items[i]);
				}
			}
			w += 32;
			// A menu that would run off the screen is moved back onto it.
			x = Math.Min(x, view_.GetGameWidth() - g.GetOriginX() - w);
			y = Math.Min(y, view_.GetGameHeight() - g.GetOriginY() - 8 - 16 * items.Length);
			GameForm.DrawBox(g, x, y, x + w, y + 8 + 16 * items.Length);
			g.SetColor(255, 177, 159);
			// The highlight bar and the bobbing arrow mark row sel. Each row's touch area matches
			// the bar.
			g.FillRect(x + 4, y + 4 + 16 * sel, w - 8, 14);
			g.DrawImage(GameForm.imgMain, x + w - 20 - GameForm.KeyAnimeT / 5 % 3, y + 6 + 16 * sel, 66, 0, 16, 10);
			for (i = 0; i < items.Length; i++) {
				GameView.AddTouch(g, 11, x + 4, y + 4 + 16 * i, w - 8, 14, 131072 | i, TouchOption.Create(16));
				g.SetColor(30, 30, 30);
				g.DrawString(items[i], x + 8, y + 5 + 16 * i);
			}
			return w;
		}
	}
}
