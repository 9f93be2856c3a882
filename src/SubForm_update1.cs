/*
 * Handles one update's worth of menu input during play. It reads key pulses and repeats from
 * canvas_ and soft-label pushes from apdat_, and moves a state machine kept in static GameForm
 * fields: ModeMenu, ModeForm and MainMode choose the screen, and MenuSubY, FormX, FormY, StatusX,
 * StatusY and FormPageNow are its cursors. Update1 first applies a generic back-key exit, then
 * handles the top menu, then the debug and race main modes, and then one branch per ModeForm; most
 * branches return at once, so later branches are skipped for that call. Choosing an entry usually
 * only sets the next ModeForm, resets cursors and fills GameForm.List and ListMax, which the next
 * screen indexes on later calls.
 */
using System;

using main;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>プレイ中更新</summary>
		/// <returns>true : 常にtrueを返す。</returns>
		public bool Update1()
		{								//main.php: Form_Sub24() 文字書込位置：フォーム：従来
			int i;
			if (GameForm.ModeMenu == 1)
			{	//全画面フォームの後ろに、何か表示されている必要があるので、全画面フォームだとわかってる時は最初に表示する
				formMan_.DrawAllForms();
			}
			// When ModeForm is 1, DrawAllForms runs here and again inside the ModeForm 1 branch
			// below, so it is called twice in such an update.
			if (GameForm.ModeForm == 1)
			{	//ビル建設の全画面フォームの後ろに、何か表示されている必要があるので、全画面フォームだとわかってる時は最初に表示する
				formMan_.DrawAllForms();
			}
			if (GameForm.ModeForm == 16)
			{	//オプションの全画面フォームの後ろに、何か表示されている必要があるので、全画面フォームだとわかってる時は最初に表示する
				formMan_.DrawAllForms();
			}
			// The outer test reduces to "any form is open", because the inner list excludes
			// ModeForm 0. For a form not in the list, a back-key pulse closes both the form and
			// the menu and returns before that form's own branch runs.
			if ( //Z_KEYがからむ画面を除外
				GameForm.ModeForm == 0 && GameForm.ModeMenu == 1
				|| GameForm.ModeForm > 0
			)
			{
				if (!(
					GameForm.ModeForm == 0
					|| GameForm.ModeForm == 1
					|| GameForm.ModeForm == 6
					|| GameForm.ModeForm == 8
					|| GameForm.ModeForm == 9
					|| GameForm.ModeForm == 10
					|| GameForm.ModeForm == 12
					|| GameForm.ModeForm == 13
					|| GameForm.ModeForm == 14
					|| GameForm.ModeForm == 15
					|| GameForm.ModeForm == 16
					|| GameForm.ModeForm == 18
					|| GameForm.ModeForm == 19
					|| GameForm.ModeForm == 20
					|| GameForm.ModeForm == 22
					|| GameForm.ModeForm == 23
					|| GameForm.ModeForm == 24
					|| GameForm.ModeForm == 25
					|| GameForm.ModeForm == 26
					|| GameForm.ModeForm == 27
					|| GameForm.ModeForm == 28
					|| GameForm.ModeForm == 29
					|| GameForm.ModeForm == 30
					|| GameForm.ModeForm == 31
					|| GameForm.ModeForm == 32
					|| GameForm.ModeForm == 34
					|| GameForm.ModeForm == 35
					|| GameForm.ModeForm == 91
					|| GameForm.ModeForm == 99
					|| GameForm.ModeForm == 100
				))
				{
					if (canvas_.CheckKeyPulse(Keys.KEY_BACK))
					{
						GameForm.ModeForm = 0;
						GameForm.ModeMenu = 0;
						GameForm.KeyTime = -999;
						return true;
					}
				}
			}
			//メニュー
			if (GameForm.ModeMenu == 1 && GameForm.ModeForm == 0)
			{
				if (canvas_.CheckKeyRepeat(Keys.KEY_UP))
				{
					GameForm.MenuSubY--;
				}
				if (canvas_.CheckKeyRepeat(Keys.KEY_DOWN))
				{
					GameForm.MenuSubY++;
				}
				if (canvas_.CheckKeyPulse(Keys.KEY_BACK))
				{
					GameForm.ModeMenu = 0;
					GameForm.KeyPress = 0;
				}

				if (apdat_.IsPushSoftLabel(11))
				{
					Canvas.OpenBrowser(GameDefines.URL_SITE);
					return true;
				}
				// Select or right confirms the row. StatusY takes the row's remembered sub-cursor
				// from MenuZenkaiY, and the row's MenuNew marker is cleared, before the
				// row-specific setup overrides what it needs.
				if (canvas_.CheckKeyPulse(Keys.KEY_SELECT) || canvas_.CheckKeyPulse(Keys.KEY_RIGHT))
				{
					GameForm.MenuSubTime = 0;
					GameForm.StatusY = GameForm.MenuZenkaiY[GameForm.MenuSubY];
					GameForm.MenuNew[GameForm.MenuSubY] = 0;
					// Opens ModeForm 1 with the cursor already in the item grid (FormY 1), on the
					// first tab and first page. The HelpTalk[1] flag makes the hint appear only
					// the first time.
					if (GameForm.MenuSubY == 0)
					{	//ビル建設
						GameForm.ModeMenu = 0;
						GameForm.FormX = 0;
						GameForm.FormY = 1;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.MenuTime[1] = 0;
						GameForm.FormPageNow = 0;
						GameForm.KentikuHanten = -1;
						GameForm.ModeForm = 1;
						if (GameForm.HelpTalk[1] == 0)
						{
							GameForm.HelpTalk[1] = 1;
							GameForm.AddKaiwa("住民を増やすには|『入居募集』を建てます。", GameForm.ModeForm);
						}
					}
					// Builds List from every building whose KentikuEnabled is 2, giving tmp -10 to
					// those with research in progress and leaving the rest at 0.
					if (GameForm.MenuSubY == 1)
					{	//研究所
						GameForm.ModeMenu = 0;

						var tmp = new int[GameForm.KentikuMax];

						GameForm.ListMax = 0;
						for (i = 0; i < GameForm.KentikuMax; i++)
						{
							if (GameForm.KentikuEnabled[i] == 2)
							{
								GameForm.List[GameForm.ListMax++] = i;
								if (GameForm.KentikuTimeKenkyu[i] > 0)
								{
									tmp[i] -= 10;
								}
							}
						}
						// This is an insertion sort on tmp with a strict comparison, so it is
						// stable and in-progress buildings move to the front. Example: enabled 3,
						// 5 and 7, with 7 in progress, gives 7, 3, 5.
						for (i = 0; i < GameForm.ListMax; i++)
						{
							for (var j = i; j > 0; j--)
							{
								if (tmp[GameForm.List[j]] < (tmp[GameForm.List[j - 1]]))
								{
									var work = GameForm.List[j - 1];
									GameForm.List[j - 1] = GameForm.List[j];
									GameForm.List[j] = work;
								}
								else
								{
									break;
								}
							}
						}
						// ModeMenu was already cleared, so with an empty list the menu closes and
						// only the message is queued.
						if (GameForm.ListMax == 0)
						{
							GameForm.AddKaiwa("特に新しく研究できる建物はないようです。", 0);
						}
						else
						{
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.KenkyuNoTime = 0;
							GameForm.ModeForm = 3;
						}
					}
					if (GameForm.MenuSubY == 2)
					{       //ニュース速報
						GameForm.ModeForm = 19;
					}
					if (GameForm.MenuSubY == 3)
					{	//助言メニュー
						GameForm.ModeForm = 8;
					}
					if (GameForm.MenuSubY == 4)
					{	//オプション
						GameForm.RefreshMode = 0;
						GameForm.ModeForm = 16;
					}
					if (GameForm.MenuSubY == 5)
					{	//セーブ、ロード、ヘルプ
						GameForm.ModeForm = 6;
					}
				}
				// The wrap runs after selection. Example: up on row 0 makes MenuSubY -1, and it is
				// corrected here to 5 before returning.
				if (GameForm.MenuSubY < 0)
				{
					GameForm.MenuSubY = 5;
				}
				if (GameForm.MenuSubY > 5)
				{
					GameForm.MenuSubY = 0;
				}
				return true;
			}
			//デバッグ用マップ画像選択
			if (GameForm.MainMode == 99)
			{
				if (canvas_.CheckKeyRepeat(Keys.KEY_RIGHT))
				{
					GameForm.DebugHumanPataX++;
				}
				if (canvas_.CheckKeyRepeat(Keys.KEY_LEFT))
				{
					GameForm.DebugHumanPataX--;
				}
				if (canvas_.CheckKeyRepeat(Keys.KEY_UP))
				{
					GameForm.DebugHumanPataY--;
				}
				if (canvas_.CheckKeyRepeat(Keys.KEY_DOWN))
				{
					GameForm.DebugHumanPataY++;
				}
				if (canvas_.CheckKeyPulse(Keys.KEY_BACK))
				{
					GameForm.MainMode = 0;
				}
			}

			//競争モードメニューが出てる中での処理
			if (GameForm.MainMode == 9)
			{
				if (canvas_.CheckKeyPulse(Keys.KEY_BACK))
				{
					GameForm.MainMode = 0;
				}

				if (canvas_.CheckKeyPulse(Keys.KEY_SELECT))
				{
					if (GameForm.RaceEnd == 1)
					{
						GameForm.RaceMode = 0;
						GameForm.RaceTime = 0;
					}
				}
				return true;
			}
			// Building screen. FormY 0 is the tab row, with three tabs in FormX from 0 to 2. FormY
			// 1 is a two-column grid, with StatusX from 0 to 1 and StatusY from 0 to 2.
			if (GameForm.ModeForm == 1)
			{
				formMan_.DrawAllForms();
				if (GameForm.FormY == 0)
				{
					if (canvas_.CheckKeyRepeat(Keys.KEY_RIGHT))
					{
						//main.php: Form_Select2();ビル建設左右
						GameForm.FormX++;
						if (GameForm.FormX > 2)
						{
							GameForm.FormX = 0;
						}
						GameForm.FormPageNow = 0;
					}
					if (canvas_.CheckKeyRepeat(Keys.KEY_LEFT))
					{
						GameForm.FormX--;
						if (GameForm.FormX < 0)
						{
							GameForm.FormX = 2;
						}
						GameForm.FormPageNow = 0;
					}
					if (canvas_.CheckKeyPulse(Keys.KEY_BACK))
					{
						GameForm.ModeForm = 0;
						GameForm.KeyTime = -999;
					}
					if (canvas_.CheckKeyPulse(Keys.KEY_SELECT)
						|| canvas_.CheckKeyRepeat(Keys.KEY_DOWN))
					{
						GameForm.FormY = 1;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
					}
				}
				else if (GameForm.FormY == 1)
				{
					// Moving past either column edge goes to the neighbouring tab, wrapping over
					// the three tabs, and resets to its first row and page.
					if (canvas_.CheckKeyRepeat(Keys.KEY_RIGHT))
					{
						//main.php: Form_Select2(); ビル建設
						GameForm.StatusX++;
						if (GameForm.StatusX > 1)
						{
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormPageNow = 0;
							GameForm.FormX++;
							if (GameForm.FormX > 2)
							{
								GameForm.FormX = 0;
							}
						}
					}
					if (canvas_.CheckKeyRepeat(Keys.KEY_LEFT))
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = 1;
							GameForm.StatusY = 0;
							GameForm.FormPageNow = 0;
							GameForm.FormX--;
							if (GameForm.FormX < 0)
							{
								GameForm.FormX = 2;
							}
						}
					}
					// Up past row 0 and down past row 2 scroll FormPageNow instead, stopping at 0
					// and at FormPageMax. Each step shifts the list by one row of two items.
					if (canvas_.CheckKeyRepeat(Keys.KEY_UP))
					{
						GameForm.StatusY--;
						if (GameForm.StatusY < 0)
						{
							GameForm.StatusY = 0;
							if (GameForm.FormPageNow > 0)
							{
								GameForm.FormPageNow--;
							}
						}
					}
					if (canvas_.CheckKeyRepeat(Keys.KEY_DOWN))
					{
						GameForm.StatusY++;
						if (GameForm.StatusY > 2)
						{
							GameForm.StatusY = 2;
							if (GameForm.FormPageNow < GameForm.FormPageMax)
							{
								GameForm.FormPageNow++;
							}
						}
					}
					if (canvas_.CheckKeyPulse(Keys.KEY_BACK))
					{
						GameForm.ModeForm = 0;
						GameForm.KeyTime = -999;
					}
					// The selected item is List[FormPageNow*2 + StatusY*2 + StatusX]. Example:
					// page 1, row 2, column 1 gives 2 + 4 + 1 = 7. The ListMax test keeps empty
					// cells from being used. SaveForm records the current form before the
					// description screen, ModeForm 34, opens.
					if (canvas_.CheckKeyPulse(Keys.KEY_SELECT2)
						&& GameForm.ListMax > GameForm.FormPageNow * 2 + GameForm.StatusY * 2 + GameForm.StatusX)
					{   //説明
						GameForm.SaveForm(GameForm.ModeForm);
						i = GameForm.List[GameForm.FormPageNow * 2 + GameForm.StatusY * 2 + GameForm.StatusX];
						if (GameForm.KentikuMode[i] == 2
							|| GameForm.KentikuMode[i] == 3
							|| GameForm.KentikuMode[i] == 4
							|| GameForm.KentikuMode[i] == 5
							|| GameForm.KentikuMode[i] == 6
							|| GameForm.KentikuMode[i] == 7
							|| GameForm.KentikuMode[i] == 8
							|| GameForm.KentikuMode[i] == 10
							|| GameForm.KentikuPoint[i] == 47)
						{
							GameForm.KentikuIndex = GameForm.List[GameForm.FormPageNow * 2 + GameForm.StatusY * 2 + GameForm.StatusX];
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 0;
							GameForm.ModeForm = 34;
						}
					}
					// Select starts placement. PointerIndex takes the building's KentikuPoint,
					// PointerMode becomes 1, the camera moves to the cursor, and every form
					// closes. At most one hint follows: the castle (26) guarded by HelpTalk[3],
					// roads 120 to 129 guarded by save_.ints[4], or any placement except 2 guarded
					// by save_.ints[5].
					if (canvas_.CheckKeyPulse(Keys.KEY_SELECT)
						&& GameForm.ListMax > GameForm.FormPageNow * 2 + GameForm.StatusY * 2 + GameForm.StatusX)
					{
						GameForm.MessageTime = 0;
						GameForm.KentikuStep = 0;
						GameForm.PointerMode = 1;
						GameForm.PointerIndex = GameForm.KentikuPoint[GameForm.List[GameForm.FormPageNow * 2 + GameForm.StatusY * 2 + GameForm.StatusX]];
						GameForm.MapDrawFlag = 0;
						GameForm.SetCursorCamera();
						GameForm.KentikuHanten = 0;
						GameForm.ModeForm = 0;
						GameForm.ModeMenu = 0;
						GameForm.KeyPress = 0;
						if (GameForm.PointerIndex == 26
							&& GameForm.HelpTalk[3] == 0)
						{	//城
							GameForm.HelpTalk[3] = 1;
							GameForm.AddKaiwa("ついにお城の建築ですね!!/お城は一度建てると撤去できないので今後の町の発展を考えて、場所を決めると良いと思います。", GameForm.ModeForm);
						}
						else if (apdat_.save_.ints[4] == 0
							&& GameForm.PointerIndex >= 120
							&& GameForm.PointerIndex < 130)
						{
							apdat_.save_.ints[4] = 1;
							GameForm.AddKaiwa(LT("これから道路を敷きます!!|敷き始めたい場所をタッチで決めると、そのままドラッグで通路を伸ばせます。"), GameForm.ModeForm);
						}
						else if (apdat_.save_.ints[5] == 0
							&& GameForm.PointerIndex != 2)
						{
							apdat_.save_.ints[5] = 1;
							GameForm.AddKaiwa(LT("画面をスクロールしながら建てる場所を選びます。建物をタッチしながら動かせば細かい調整もできます。"), GameForm.ModeForm);
						}
					}
				}
				return true;
			}
			// The list shows six visible rows. StatusY is the row within the window, FormY is the
			// scroll offset, and the item is FormY + StatusY.
			if (GameForm.ModeForm == 2)
			{	//転勤メニューが出てる中での処理
				if (canvas_.CheckKeyRepeat(Keys.KEY_UP))
				{	//上キー

					// Up from the top wraps to the end. Example: with ListMax 10, FormY becomes 4
					// and StatusY 5, which selects item 9. FormY is clamped at 0 for short lists.
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 0;
						GameForm.FormY--;
						if (GameForm.FormY < 0)
						{
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.ListMax - 6;
							if (GameForm.FormY < 0)
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				if (canvas_.CheckKeyRepeat(Keys.KEY_DOWN))
				{	//下キー
					// Down past the end returns to 0,0. With fewer than six items StatusY can
					// still reach rows past the list, which is why select checks FormY + StatusY
					// against ListMax.
					GameForm.StatusY++;
					if (GameForm.StatusY > 5)
					{
						GameForm.StatusY = 5;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.ListMax - 6)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}

				if (canvas_.CheckKeyPulse(Keys.KEY_BACK))
				{	//Zキー
					GameForm.ModeForm = 0;
				}
				if (canvas_.CheckKeyPulse(Keys.KEY_SELECT))
				{	//スペースキー
					if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax)
					{
					}
				}
				return true;
			}
			// Research screen. It scrolls the same six-row window as above, and FormX toggles
			// between 0 and 1.
			if (GameForm.ModeForm == 3)
			{	//研究所画面での処理
				if (canvas_.CheckKeyRepeat(Keys.KEY_RIGHT))
				{	//右キー
					GameForm.FormX++;
					if (GameForm.FormX > 1)
					{
						GameForm.FormX = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(Keys.KEY_LEFT))
				{	//左キー
					GameForm.FormX--;
					if (GameForm.FormX < 0)
					{
						GameForm.FormX = 1;
					}
				}
				if (canvas_.CheckKeyRepeat(Keys.KEY_UP))
				{	//上キー
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 0;
						GameForm.FormY--;
						if (GameForm.FormY < 0)
						{
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.ListMax - 6;
							if (GameForm.FormY < 0)
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				if (canvas_.CheckKeyRepeat(Keys.KEY_DOWN))
				{	//下キー
					GameForm.StatusY++;
					if (GameForm.StatusY > 5)
					{
						GameForm.StatusY = 5;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.ListMax - 6)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if (canvas_.CheckKeyPulse(Keys.KEY_BACK))
				{	//Zキー
					GameForm.ModeForm = 0;
				}
				if (canvas_.CheckKeyPulse(Keys.KEY_SELECT))
				{	//スペースキー
					if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax)
					{
						GameForm.KentikuIndex = GameForm.List[GameForm.FormY + GameForm.StatusY];
						// sel2 ends as the highest building index with research in progress. Only
						// one research runs at a time, so a selection while one runs only reports
						// its progress.
						var sel2 = -1;
						for (i = 0; i < GameForm.KentikuMax; i++)
						{
							if (GameForm.KentikuTimeKenkyu[i] > 0)
							{
								sel2 = i;
							}
						}
						if (sel2 >= 0)
						{
							// Progress is a whole-number percentage. Example: KentikuTimeKenkyu 30
							// with KentikuMaxKenkyu 120 gives 30*100/120 = 25.
							GameForm.AddKaiwa(LT("現在<0>の研究を <1>%まで進めています。", LT(GameForm.KentikuName[sel2]) + "\t" + (GameForm.KentikuTimeKenkyu[sel2] * 100 / GameForm.KentikuMaxKenkyu)), GameForm.ModeForm);
						}
						else
						{
							// Kind 4 is compared with Shikin, and kinds 0 to 3 with KenkyuPoint.
							// Each shortfall sets sel, sets KenkyuNoTime to 40 and sets
							// KenkyuNoIndex to the failing kind, so the last failing kind wins.
							var sel = -1;
							if (GameForm.Shikin < GameForm.KenkyuCost(0, GameForm.List[GameForm.FormY + GameForm.StatusY], 4))
							{
								sel = 4;
								GameForm.KenkyuNoTime = 40;
								GameForm.KenkyuNoIndex = 4;
							}
							for (i = 0; i < 4; i++)
							{
								if (GameForm.KenkyuPoint[i] < GameForm.KenkyuCost(0, GameForm.List[GameForm.FormY + GameForm.StatusY], i))
								{
									sel = i;
									GameForm.KenkyuNoTime = 40;
									GameForm.KenkyuNoIndex = i;
								}
							}
							if (GameForm.KentikuTimeKenkyu[GameForm.KentikuIndex] > 0)
							{
								sel = 5;
							}
							// Research opens, as ModeForm 26 with its event graphic and reset
							// cursors, only when nothing was short and the building is not already
							// being researched.
							if (sel == -1)
							{
								if (GameForm.Shikin < GameForm.KenkyuCost(0, GameForm.KentikuIndex, 4))
								{
									GameForm.AddKaiwa("資金が足りません…", GameForm.ModeForm);
								}
								else
								{
									GameForm.SaveForm(GameForm.ModeForm);
									GameForm.EventGraphic = 6;
									GameForm.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventGraphMode = 3;
									GameForm.StatusX = 0;
									GameForm.StatusY = 0;
									GameForm.FormX = 0;
									GameForm.FormY = 0;
									GameForm.FormPageNow = 0;
									GameForm.KenkyuNoTime = 0;
									GameForm.ModeForm = 26;
								}
							}
						}
					}
				}
				return true;
			}

			// Save, load, help, high-score and quit menu, with five rows from 0 to 4 that wrap.
			if (GameForm.ModeForm == 6)
			{
				if (canvas_.CheckKeyRepeat(Keys.KEY_UP))
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 4;
					}
				}
				if (canvas_.CheckKeyRepeat(Keys.KEY_DOWN))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 4)
					{
						GameForm.StatusY = 0;
					}
				}
				if (apdat_.IsPushSoftLabel(11))
				{
					Canvas.OpenBrowser(GameDefines.URL_SITE);
					return true;
				}
				if (canvas_.CheckKeyPulse(Keys.KEY_BACK) || canvas_.CheckKeyPulse(Keys.KEY_LEFT))
				{
					GameForm.ModeForm = 0;
					GameForm.KeyPress = 0;
					GameForm.KeyTime = -999;
				}
				if (canvas_.CheckKeyPulse(Keys.KEY_SELECT) || canvas_.CheckKeyPulse(Keys.KEY_RIGHT))
				{
					// Storing the row in MenuZenkaiY[5] lets the top menu restore this cursor the
					// next time its row 5 is chosen.
					GameForm.MenuZenkaiY[5] = GameForm.StatusY;
					GameForm.ModeMenu = 0;
					if (GameForm.StatusY == 0)
					{	//セーブ
						// The save runs immediately, and ModeForm 15 then shows caption 51,
						// returning to ModeForm 0 through ModeFormBack. A failed save shows
						// neither.
						try
						{
							GameForm.GamePlaySave(0);
							Log.Info("セーブ完了");
							GameForm.ModeFormBack = 0;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 51;
						}
						catch (System.Exception e)
						{
							if (bririlin.common.cfg.Config.PRINT) Log.Info(e);
						}
					}
					else if (GameForm.StatusY == 1)
					{	//ロード
						GameForm.StatusY = 1;
						GameForm.ModeForm = 9;
					}
					else if (GameForm.StatusY == 2)
					{	//ヘルプ
						GameForm.EventGraphic = 3;
						GameForm.EventGChange(4, GameForm.EventGraphic);
						GameForm.HelpX = 0;
						GameForm.ModeForm = 7;
					}
					else if (GameForm.StatusY == 3)
					{	//ハイスコア
						// In the trial build the top menu is reopened and a message is queued
						// instead of the high-score screen.
						if (bririlin.common.cfg.Config.TRIAL_VERSION)
						{
							GameForm.ModeMenu = 1;
							GameForm.AddKaiwa("ハイスコア機能は正式版でご利用いただけます!!", GameForm.ModeForm);
						}
						else
						{
							GameForm.HiScoreSave();
							GameForm.EventGraphic = 0;
							GameForm.EventGChange(0, GameForm.EventGraphic);
							GameForm.ModeForm = 91;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
						}
					}
					else if (GameForm.StatusY == 4)
					{	//ゲーム終了
						// YesNoX 1 is the preselected answer on the ModeForm 15 confirmation shown
						// with caption 150.
						GameForm.YesNoX = 1;
						GameForm.ModeFormBack = 0;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 150;
					}
				}
				return true;
			}
			// Help pages run from 0 to 24 and wrap both ways. This branch has no back key; because
			// 7 is not in the exclusion list, the generic back-key exit at the top closes help.
			if (GameForm.ModeForm == 7)
			{	//ヘルプ
				if (canvas_.CheckKeyRepeat(Keys.KEY_RIGHT) || canvas_.CheckKeyPulse(Keys.KEY_SELECT))
				{
					GameForm.HelpX++;
				}
				if (canvas_.CheckKeyRepeat(Keys.KEY_LEFT))
				{
					GameForm.HelpX--;
				}
				if (GameForm.HelpX > 24)
				{
					GameForm.HelpX = 0;
				}
				if (GameForm.HelpX < 0)
				{
					GameForm.HelpX = 24;
				}
				return true;
			}
			// Advice menu with four rows, from 0 to 3, that wrap.
			if (GameForm.ModeForm == 8)
			{
				if (canvas_.CheckKeyRepeat(Keys.KEY_UP))
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 3;
					}
				}
				if (canvas_.CheckKeyRepeat(Keys.KEY_DOWN))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 3)
					{
						GameForm.StatusY = 0;
					}
				}
				if (canvas_.CheckKeyPulse(Keys.KEY_BACK)
					|| canvas_.CheckKeyPulse(Keys.KEY_LEFT))
				{
					GameForm.ModeForm = 0;
					GameForm.KeyPress = 0;
					GameForm.KeyTime = -999;
				}
				if (canvas_.CheckKeyPulse(Keys.KEY_SELECT)
					|| canvas_.CheckKeyPulse(Keys.KEY_RIGHT))
				{
					GameForm.ModeMenu = 0;
					if (GameForm.StatusY == 0)
					{
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormX = GameForm.FormZyuminX;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 0;
						GameForm.ListMax = 0;
						// Two passes list enabled residents whose home building has KentikuMode 1.
						// Those with HumanZyumin 0 come first, then the rest, each group in index
						// order. FormX is restored from FormZyuminX.
						for (i = 0; i < GameForm.HumanMax; i++)
						{
							if (GameForm.HumanEnabled[i] > 0
							        && GameForm.HumanHome[i] >= 0
							        && GameForm.KentikuMode[GameForm.BillKentiku[GameForm.HumanHome[i]]] == 1
							        && GameForm.HumanZyumin[i] == 0)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						for (i = 0; i < GameForm.HumanMax; i++)
						{
							if (GameForm.HumanEnabled[i] > 0
							        && GameForm.HumanHome[i] >= 0
							        && GameForm.KentikuMode[GameForm.BillKentiku[GameForm.HumanHome[i]]] == 1
							        && GameForm.HumanZyumin[i] != 0)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.ModeForm = 12;
					}
					else if (GameForm.StatusY == 1)
					{	//資産
						// The town and yield figures are recomputed before ModeForm 13 shows them.
						GameForm.CheckTown();
						GameForm.CheckBillKokudaka();
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 0;
						GameForm.ModeForm = 13;
					}
					else if (GameForm.StatusY == 2)
					{	//データ
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 1;
						GameForm.ListMax = 0;
						// The data list keeps buildings whose KentikuPointMax entry is positive,
						// except modes 1 and 5. It reuses 12 with FormPageNow starting
						// at 1.
						for (i = 0; i < GameForm.KentikuMax; i++)
						{
							if (GameForm.KentikuPointMax[GameForm.KentikuPoint[i]] > 0
							        && GameForm.KentikuMode[i] != 1
							        && GameForm.KentikuMode[i] != 5)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.ModeForm = 12;
					}
					else if (GameForm.StatusY == 3)
					{	//進化メニューへ

						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 0;
						GameForm.ModeForm = 23;
					}
				}
				return true;
			}
			// Settings screen. frame_ counts 0 to 19 in a loop, and select_ wraps over
			// CONFIG_NAMES.
			if (GameForm.ModeForm == 9)
			{
				frame_ = (frame_ + 1) % 20;
				//環境設定の背景を表示するときは前のシーンを更新したくない
				GameForm.ModeFormZenkai = -1;

				//カーソルの移動
				if (canvas_.CheckKeyRepeat(Keys.KEY_UP))
				{
					select_ = (select_ - 1 + CONFIG_NAMES.Length) % CONFIG_NAMES.Length;
				}
				if (canvas_.CheckKeyRepeat(Keys.KEY_DOWN))
				{
					select_ = (select_ + 1) % CONFIG_NAMES.Length;
				}

				//キーに従って設定値を変更する
				var value = GetTouchValue(CONFIG_VALUES[select_], 0);
				// Stored values are mapped to display values. Reversed options swap 0 and 1.
				// Orientation is stored as -1 or as a concrete orientation, and is shown as 0 or
				// 1.
				if (CONFIG_VALUE_REVERSE[select_])
				{
					value = (value + 1) % 2;
				}
				if (select_ == SubForm.CONFIG_ORIENTATION)
				{
					if (value == -1)
					{
						value = 0;
					}
					else
					{
						value = 1;
					}
				}
				// Left and right change the value modulo CONFIG_VALUE_MAX. CONFIG_SPEED is locked
				// until sysSave_.ints[11] is nonzero, and orientation is locked in the trial
				// build.
				var orgValue = value;
				// 回避行動速度を初クリア状態でない場合だけ変更操作を受け付ける
				if (select_ != SubForm.CONFIG_SPEED || apdat_.sysSave_.ints[11] != 0)
				{
					if (select_ != SubForm.CONFIG_ORIENTATION || !bririlin.common.cfg.Config.TRIAL_VERSION)
					{
						if (canvas_.CheckKeyRepeat(Keys.KEY_LEFT))
						{
							value = (value - 1 + CONFIG_VALUE_MAX[select_]) % CONFIG_VALUE_MAX[select_];
						}
						if (canvas_.CheckKeyRepeat(Keys.KEY_RIGHT))
						{
							value = (value + 1) % CONFIG_VALUE_MAX[select_];
						}
					}
				}

				// The value is written back only when it changed, after undoing the display
				// mapping. Example: a reversed option stored as 1 shows 0; right with a maximum of
				// 2 makes 1, which is stored as 0. An orientation of 1 is stored as
				// app_.GetOrientation().
				if (orgValue != value)
				{
					if (CONFIG_VALUE_REVERSE[select_])
					{
						value = (value + 1) % 2;
					}
					if (select_ == SubForm.CONFIG_ORIENTATION)
					{
						if (value == 0)
						{
							value = -1;
						}
						else
						{
							value = app_.GetOrientation();
						}
					}
					SetTouchValue(CONFIG_VALUES[select_], value);
				}

				// Back writes the system settings. A failure is logged only when Config.PRINT is
				// set, and the form closes either way.
				if (canvas_.CheckKeyPulse(Keys.KEY_BACK))
				{
					//保存
					try
					{
						apdat_.SaveSystem();
					}
					catch (System.Exception e)
					{
						if (bririlin.common.cfg.Config.PRINT)
						{
							Log.Info(e);
						}
					}
					GameForm.ModeForm = 0;
					return true;
				}
				return true;
			}
			// No branch matched; like every other path, this returns true.
			return true;
		}
	}
}
