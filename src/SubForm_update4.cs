/*
 * Handles one frame of input for a group of secondary screens, picking the screen by
 * GameForm.ModeForm and always returning true. Each branch reads keys through canvas_, moves
 * cursor fields shared on GameForm (FormX, FormY, StatusX, StatusY), and returns at once, so only
 * one branch runs per frame. The branches leave their screen by writing a new ModeForm. Some
 * branches first queue dialogue with AddKaiwa, post messages with AddMessage, or apply money with
 * Calcu. The new-town branch walks through map choice, then resident setup, then switches to the
 * main game form.
 */


namespace form
{
	using bririlin.common.cfg;
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using main;

	public partial class SubForm : MyFormBase
	{
		// サブメニュー
		public bool Update4()
		{
			// The scratch variables are shared by all branches: j holds the yield difference in
			// one screen and a "close now" flag in another, and k holds a found index.
			int i, j, k;
			string s;
			
			// サブメニュー
			if (GameForm.ModeForm == 29)
			{
				// 上下キー
				if (canvas_.CheckKeyRepeat(Canvas.UP))
				{
					GameForm.FormY--;
					if (GameForm.FormY < 0)
					{
						GameForm.FormY = 0;
					}
				}
				// 下キー
				if (canvas_.CheckKeyRepeat(Canvas.DOWN))
				{
					GameForm.FormY++;
					// FormY is capped at ListMax - 3, so with ListMax 10 it stops at 7. When
					// ListMax is below 3 the cap goes negative and the next check pulls FormY back
					// to 0.
					if (GameForm.FormY > GameForm.ListMax - 3)
					{
						GameForm.FormY = GameForm.ListMax - 3;
					}
					if (GameForm.FormY < 0)
					{
						GameForm.FormY = 0;
					}
				}
				// Ａボタン
				if (canvas_.CheckKeyPulse(Canvas.A_BUTTON) || (Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY9)))
				{
					// 年貢を回収
					GameForm.Calcu(GameForm.NenguTotal, 5);
					// The harvest total is applied with Calcu before the text is built, and the
					// message grows by appending one of four yield remarks to this opening.
					s = LT("合計 <0>の年貢収入になりました!!/", YEN(GameForm.NenguTotal));
					// Integer division: any TimeDay below 96 gives 1 or 2 here and picks the
					// first-year remark. From 96 on, the year-over-year comparison is used.
					if ((GameForm.TimeDay / 48) + 1 <= 2)
					{
						s += LT("また初年度の藩内の総石高は|<0>石に達しました。|なかなか順調ですね。/来期も増加できるよう頑張っていきましょう!!", YEN("", GameForm.TownKokudaka));
					}
					else
					{
						// 前年度との石高比較メッセージ
						j = GameForm.TownKakoKokudaka[0] - GameForm.TownKakoKokudaka[1];
						// j is entry 0 minus entry 1 of TownKakoKokudaka, and its sign picks the
						// message. For example, 5200 - 5000 gives 200 and the "increased" text.
						if (j > 0)
						{
							// Two values are passed as one tab-joined string to fill the <0> and
							// <1> slots. In the decrease case -j is passed, so the shown amount is
							// positive.
							s += LT("藩内の総石高は|去年から <0>石増えて、|<1>石に達しました。/来期ももっと増やせるよう頑張っていきましょう!!", YEN("", j) + "\t" + YEN("", GameForm.TownKokudaka));
						}
						else if (j < 0)
						{
							s += LT("藩内の総石高は|去年から <0>石減り、|<1>石になってしまいました…/来期こそは石高増をめざして頑張っていきましょう!!", YEN("", -j) + "\t" + YEN("", GameForm.TownKokudaka));
						}
						else
						{
							s += LT("なお藩内の総石高は去年と変わらず<0>石でした。/来期こそは石高増をめざして頑張っていきましょう!!", YEN("", GameForm.TownKokudaka));
						}
					}
					// 年貢会話
					GameForm.AddKaiwa(s, 32);
				}
				return true;
			}
			
			//------------------------
			// クリア画面
			if (GameForm.ModeForm == 30)
			{
				// Ａボタンで次へ
				if (canvas_.CheckKeyPulse(Canvas.B_BUTTON))
				{
					// Each B press is acted on only while FormUnload is 1, and it clears
					// FormUnload and FormTime. The first press only moves to page 1. The second
					// press does the scoring and returns FormX to 0.
					if (GameForm.FormX == 0 && GameForm.FormUnload == 1)
					{
						GameForm.FormUnload = 0;
						GameForm.FormTime = 0;
						GameForm.FormX = 1;
					}
					else if (GameForm.FormX == 1 && GameForm.FormUnload == 1)
					{
						GameForm.FormUnload = 0;
						GameForm.FormTime = 0;
						GameForm.FormX = 0;
						
						// クリアした
						GameForm.GameClear = 1;
						
						// ハイスコア更新チェック
						
						// クリアポイントトータル
						int score_updated = 0;
						// Only slot 0 of the record tables is compared and replaced, so a tie with
						// the stored score does not count as an update.
						if (GameForm.KirokuSuzi[0] < GameForm.ClearPointTotal)
						{
							GameForm.KirokuName[0] = GameForm.TownName;
							GameForm.KirokuSuzi[0] = GameForm.ClearPointTotal;
							GameForm.KirokuTouroku[0] = 0;
							score_updated = 1;
						}
						
						// トロフィー更新チェック
						int toro_updated = 0;
						int toro_score = 1;
						
						// Trophy level comes from fixed point bands: 200000 and up is 4, 160000
						// and up is 3, 120000 and up is 2, and anything lower is 1. For example,
						// 170000 gives 3.
						if (GameForm.ClearPointTotal >= 200000)
						{
							toro_score = 4;
						}
						else if (GameForm.ClearPointTotal >= 160000)
						{
							toro_score = 3;
						}
						else if (GameForm.ClearPointTotal >= 120000)
						{
							toro_score = 2;
						}
						else
						{
							toro_score = 1;
						}
						
						// マップハイスコアの更新
						if (GameForm.MapFieldClear[GameForm.MapFieldIndex] < GameForm.ClearPointTotal)
						{
							GameForm.MapFieldClear[GameForm.MapFieldIndex] = GameForm.ClearPointTotal;
						}
						
						// トロフィー更新
						if (GameForm.MapFieldToro[GameForm.MapFieldIndex] < toro_score)
						{
							toro_updated = 1;
							GameForm.MapFieldToro[GameForm.MapFieldIndex] = toro_score;
						}
						
						s = "";
						if (score_updated == 1)
						{
							s += LT("おめでとうございます!!|クリアポイントのハイスコアが更新されました。");
						}
						else
						{
							s += LT("残念ながら今回のゲームではクリアポイントのハイスコア更新はありませんでした。");
						}
						
						// The trophy message is chosen by toro_updated, not by the level, so an
						// unchanged or lower level gives the "no change" text.
						if (toro_updated == 0)
						{
							s += LT("/そしてクリアポイントに対して江戸の将軍からのトロフィーは…変化がありませんでした。");
						}
						else
						{
							string sub_str = "";
							// The name is looked up from the newly stored level, which is always 1
							// to 4 here, so exactly one line adds text.
							if (GameForm.MapFieldToro[GameForm.MapFieldIndex] == 1) sub_str += "「銅のトロフィー」";
							if (GameForm.MapFieldToro[GameForm.MapFieldIndex] == 2) sub_str += "「銀のトロフィー」";
							if (GameForm.MapFieldToro[GameForm.MapFieldIndex] == 3) sub_str += "「金のトロフィー」";
							if (GameForm.MapFieldToro[GameForm.MapFieldIndex] == 4) sub_str += "「カイロトロフィー」";
							
							s += LT("/そしてクリアポイントに対して江戸の将軍から<0>を頂きました!!おめでとうございます。/このトロフィーはタイトル画面「はじめから」のマップ選択画面に飾られることになります。", LT(sub_str));
						}
						
						s += LT("/さて、この後ハイスコアの最高資産は更新されませんが、ゲームはずっと遊べます!!/次回ニューゲームではお店や施設のレベルが他マップにも引き継がれてハイスコアの更新がしやすくなってますよ。/ではこの後も町の発展をめざして、よろしくお願いします!!");
						
						// クリア会話
						GameForm.AddKaiwa(s, 0);
					}
				}
				return true;
			}
			
			//------------------------
			// 新規町開始（マップ選択）
			//
			if (GameForm.ModeForm == 31)
			{
				// マップ選択
				if (GameForm.FormX == 0)
				{
					// 上下キー
					if (canvas_.CheckKeyRepeat(Canvas.UP))
					{
						// The map cursor wraps over three entries, 0 to 2, in both directions.
						GameForm.StatusY--;
						if (GameForm.StatusY < 0)
						{
							GameForm.StatusY = 2;
						}
					}
					// 下キー
					if (canvas_.CheckKeyRepeat(Canvas.DOWN))
					{
						GameForm.StatusY++;
						if (GameForm.StatusY > 2)
						{
							GameForm.StatusY = 0;
						}
					}
					// In the trial build the cursor is pinned to map 0 after every move.
					if (Config.TRIAL_VERSION)
					{
						GameForm.StatusY = 0;
					}
					// 切り替わるたびにショーケースを制御
					if (canvas_.CheckKeyRepeat(Canvas.UP) || canvas_.CheckKeyRepeat(Canvas.DOWN))
					{
						// The preview image is changed only on frames where a move key fired, and
						// each map index maps to its own event graphic number.
						if (GameForm.StatusY == 0)
						{
							GameForm.EventGChange(0, 0);
						}
						else if (GameForm.StatusY == 1)
						{
							GameForm.EventGChange(0, 2);
						}
						else if (GameForm.StatusY == 2)
						{
							GameForm.EventGChange(0, 7);
						}
					}
					// Ａボタン
					if (canvas_.CheckKeyPulse(Canvas.A_BUTTON))
					{
						// 戻る
						GameForm.ModeForm = 0;
						GameForm.StatusY = 0;
					}
					// Ｂボタン
					if (canvas_.CheckKeyPulse(Canvas.B_BUTTON))
					{
						// Bマップは選択不可
						if (Config.TRIAL_VERSION && GameForm.StatusY != 0)
						{
						}
						else
						{
							// 次へ
							GameForm.MapFieldIndex = GameForm.StatusY;
							GameForm.FormX = 1;
							GameForm.StatusY = 0;
						}
					}
				}
				// 住民選択
				else if (GameForm.FormX == 1)
				{
					// 性別
					if (GameForm.StatusY == 2)
					{
						// Either left or right toggles the gender between 0 and 1. The face index
						// is reset because the other gender's face list may be shorter.
						if (canvas_.CheckKeyRepeat(Canvas.RIGHT) || canvas_.CheckKeyRepeat(Canvas.LEFT))
						{
							GameForm.ZyuminSeibetu[0]++;
							GameForm.ZyuminSeibetu[0] = (sbyte)(GameForm.ZyuminSeibetu[0] % 2);
							GameForm.SetFaceIndex = 0;
						}
					}
					// 顔タイプ
					if (GameForm.StatusY == 3)
					{
						// 左右キー
						if (canvas_.CheckKeyRepeat(Canvas.RIGHT))
						{
							GameForm.SetFaceIndex++;
							// The face index wraps within the current gender's ZyuminNewFace list.
							// For example, with 4 faces, right from index 3 goes to 0 and left
							// from index 0 goes to 3.
							if (GameForm.SetFaceIndex >= GameForm.ZyuminNewFace[GameForm.ZyuminSeibetu[0]].Length)
							{
								GameForm.SetFaceIndex = 0;
							}
						}
						if (canvas_.CheckKeyRepeat(Canvas.LEFT))
						{
							GameForm.SetFaceIndex--;
							if (GameForm.SetFaceIndex < 0)
							{
								GameForm.SetFaceIndex = GameForm.ZyuminNewFace[GameForm.ZyuminSeibetu[0]].Length - 1;
							}
						}
					}
					// 顔グラフィックに反映
					GameForm.ZyuminFace[0] = (sbyte)GameForm.ZyuminNewFace[GameForm.ZyuminSeibetu[0]][GameForm.SetFaceIndex];
					
					// 上下キー
					if (canvas_.CheckKeyRepeat(Canvas.UP))
					{
						GameForm.StatusY--;
						if (GameForm.StatusY < 0)
						{
							// The resident rows wrap over 0 to 4: 0 is town name, 1 is resident
							// name, 2 is gender, 3 is face, and 4 is start.
							GameForm.StatusY = 4;
						}
					}
					if (canvas_.CheckKeyRepeat(Canvas.DOWN))
					{
						GameForm.StatusY++;
						if (GameForm.StatusY > 4)
						{
							GameForm.StatusY = 0;
						}
					}
					
					// Ａボタン
					if (canvas_.CheckKeyPulse(Canvas.A_BUTTON))
					{
						// 戻る
						GameForm.FormX = 0;
						// Going back restores the map cursor to the map that was chosen, not to
						// row 0.
						GameForm.StatusY = GameForm.MapFieldIndex;
					}
					// ＢかＣボタン
					if (canvas_.CheckKeyRepeat(Canvas.B_BUTTON))
					{
						// 藩名
						if (GameForm.StatusY == 0)
						{
							// PanelMode stays set while the text panel is open, and the callback
							// clears it. The callback also sets ModeFormZenkai to -1 and redraws
							// all forms, so the screen is rebuilt after the panel closes.
							GameForm.PanelMode = 1;
							var panelTown = new panel.MainPanel("藩の名前", GameForm.TownName, 14);
							panelTown.Show(canvas_, name =>
							{
								GameForm.ModeFormZenkai = -1;
								formMan_.DrawAllForms();
								GameForm.PanelMode = 0;
								// A null result, meaning the input was cancelled, and a name with
								// a banned word both leave the old town name in place. The
								// banned-word case also shows a notice.
								if (name == null) return;
								
								// 使用禁用词过滤
								var streamingData = data.StreamingData.GetInstance();
								if (streamingData.CheckIfHaveBanWord(name))
								{
									Push("不可使用禁用词，请重试");
									return;
								}
								
								GameForm.TownName = name;
							});
							
							// The branch returns right after opening the panel, so no other input
							// is handled on this frame.
							return true;
						}
						// 名前
						else if (GameForm.StatusY == 1)
						{
							GameForm.PanelMode = 3;
							// Names are stored per gender in ZyuminNewName, so switching gender
							// shows and edits a separate name.
							var panel = new panel.MainPanel("名前", GameForm.ZyuminNewName[GameForm.ZyuminSeibetu[0]],
								12);
							panel.Show(canvas_, name =>
							{
								GameForm.ModeFormZenkai = -1;
								formMan_.DrawAllForms();
								GameForm.PanelMode = 0;

								if (name == null) return;
								
								// 使用禁用词过滤
								var streamingData = data.StreamingData.GetInstance();
								if (streamingData.CheckIfHaveBanWord(name))
								{
									Push("不可使用禁用词，请重试");
									return;
								}

								GameForm.ZyuminNewName[GameForm.ZyuminSeibetu[0]] = name;
							});
							
							return true;
						}
						// 開始
						else if (GameForm.StatusY == 4)
						{
							// DSでの保存先を記録
							AppData.currentSaveSlot_ = TitleForm.selectSave_;
							
							// The resident name is taken from the gender chosen at the moment of
							// start, and StartNewTown runs before apdat_.NewGame.
							GameForm.ZyuminName[0] = GameForm.ZyuminNewName[GameForm.ZyuminSeibetu[0]];
							GameForm.StartNewTown();
							apdat_.NewGame("");

							// ints[13] of the system save is set to 0 when Jp() is true and 1
							// otherwise.
							apdat_.sysSave_.ints[13] = Jp()?0:1;

							// Screens up to 480*854 = 409920 pixels keep the saved filter choice.
							// Larger ones force ints[3] to 0, which turns linear filtering off in
							// the next line. For example, 1080x1920 is 2073600 pixels, so
							// filtering is turned off.
							if (app_.GetWidth() * app_.GetHeight() <= 480 * 854)
							{
								//缩放小，则不强制画面模糊
							}
							else
							{
								apdat_.save_.ints[3] = 0;
							}
							canvas_.SetLinearFilterEnable(apdat_.save_.ints[3] == 1);

							//メインゲーム起動
							formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
						}
					}
				}
				return true;
			}
			
			//------------------------
			// 経過報告
			if (GameForm.ModeForm == 32)
			{
				// 左右キー
				if (canvas_.CheckKeyRepeat(Canvas.RIGHT))
				{
					// Right moves the page back and left moves it forward, and both wrap over 15
					// pages, 0 to 14.
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = 14;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.LEFT))
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > 14)
					{
						GameForm.StatusX = 0;
					}
				}
				// Ｂボタンでキャンセル
				if (canvas_.CheckKeyPulse(Canvas.A_BUTTON) || (Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY9)))
				{
					GameForm.ModeForm = 0;
				}
				return true;
			}
			
			//------------------------
			if (GameForm.ModeForm == 33)
			{
				// 左右キー
				if (canvas_.CheckKeyRepeat(Canvas.RIGHT))
				{
					// Any page change resets FormTime. The traveler index wraps over 0 to ListMax
					// - 1.
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.ListMax - 1)
					{
						GameForm.StatusX = 0;
					}
					GameForm.FormTime = 0;
				}
				if (canvas_.CheckKeyRepeat(Canvas.LEFT))
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = GameForm.ListMax - 1;
					}
					GameForm.FormTime = 0;
				}
				// Ａボタン
				if (canvas_.CheckKeyPulse(Canvas.B_BUTTON))
				{
					// Ａボタンでの追跡
					GameForm.RyokoIndex = GameForm.List[GameForm.StatusX];
					
					// 現在その旅行者に住民「追跡していたら追跡登録」
					k = -1;
					// A resident matches when it is enabled, is in an enabled queue, is that
					// queue's first member, and that queue belongs to the chosen traveler. If
					// several match, the last one in index order is used.
					for (i = 0; i < GameForm.HumanMax; i++)
					{
						if (GameForm.HumanEnabled[i] > 0 && GameForm.HumanGyoretu[i] >= 0 && GameForm.GyoretuEnabled[GameForm.HumanGyoretu[i]] > 0 && GameForm.GyoretuHuman[GameForm.HumanGyoretu[i]][0] == i && GameForm.GyoretuRyoko[GameForm.HumanGyoretu[i]] == GameForm.RyokoIndex)
						{
							k = i;
						}
					}
					// 稼動モード
					if (k >= 0)
					{
						// 追跡対象
						GameForm.HumanIndex = k;
						
						// 追跡
						GameForm.HosokuTime = 1;
						// The camera pan runs from the current pointer position to the centre of
						// the resident's object, found from its position plus half its size.
						GameForm.HosokuSX = GameForm.PointerX;
						GameForm.HosokuSY = GameForm.PointerY;
						GameForm.HosokuGX = GameForm.ObjecX[GameForm.HumanObjec[GameForm.HumanIndex]] + GameForm.ObjecWX[GameForm.HumanObjec[GameForm.HumanIndex]] / 2;
						GameForm.HosokuGY = GameForm.ObjecY[GameForm.HumanObjec[GameForm.HumanIndex]] + GameForm.ObjecWY[GameForm.HumanObjec[GameForm.HumanIndex]] / 2;
						
						GameForm.PointerObjec = GameForm.HumanObjec[GameForm.HumanIndex];
						GameForm.PointerMode = 2;
						GameForm.PointerTime = 0;
						
						// 経過報告画面へ
						GameForm.ModeForm = 0;
						
						// 経過報告
						GameForm.AddMessage(0, 0, LT("<0>さんを追跡開始", GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]));
						
						GameForm.SoftKeyChange();
					}
				}
				return true;
			}
			
			//------------------------
			// 時代考証
			if (GameForm.ModeForm == 34)
			{
				// 上下キー
				if (canvas_.CheckKeyRepeat(Canvas.UP))
				{
					// FormY is clamped between 0 and FormScrollMax - 1, with no wrap.
					GameForm.FormY--;
					if (GameForm.FormY < 0)
					{
						GameForm.FormY = 0;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.DOWN))
				{
					GameForm.FormY++;
					if (GameForm.FormY > GameForm.FormScrollMax - 1)
					{
						GameForm.FormY = GameForm.FormScrollMax - 1;
					}
				}
				// Ｂボタンでキャンセル
				if (canvas_.CheckKeyPulse(Canvas.A_BUTTON))
				{
					// Closing sets ModeForm to 1 and reloads that form.
					GameForm.ModeForm = 1;
					GameForm.LoadForm(GameForm.ModeForm);
				}
				return true;
			}
			
			// 会話スキップチェック
			if (GameForm.ModeForm == 35)
			{
				// 左右キー
				j = 0;
				if (canvas_.CheckKeyRepeat(Canvas.RIGHT))
				{
					GameForm.KaiwaPage++;
					// The last page index is (KaiwaMax - 1) / 6, so 13 lines give pages 0 to 2.
					// Right wraps past the last page back to 0.
					if (GameForm.KaiwaPage > (GameForm.KaiwaMax - 1) / 6)
					{
						GameForm.KaiwaPage = 0;
					}
				}
				else if (canvas_.CheckKeyPulse(Canvas.B_BUTTON) || (Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY9)))
				{
					// B also advances the page, but wrapping past the last page sets j and ends
					// the dialogue below, unlike Right.
					GameForm.KaiwaPage++;
					if (GameForm.KaiwaPage > (GameForm.KaiwaMax - 1) / 6)
					{
						GameForm.KaiwaPage = 0;
						j = 1;
					}
				}
				if (canvas_.CheckKeyRepeat(Canvas.LEFT))
				{
					GameForm.KaiwaPage--;
					if (GameForm.KaiwaPage < 0)
					{
						GameForm.KaiwaPage = (GameForm.KaiwaMax - 1) / 6;
					}
				}
				
				// Ｂボタンで会話終了
				if (canvas_.CheckKeyPulse(Canvas.A_BUTTON) || j == 1)
				{
					// 夏の提案
					if (GameForm.NewsNextMode > 0)
					{
						// 提案実行
						if (GameForm.NewsNextMode == 1)
						{
							// Only NewsNextMode 1 runs the proposal: it plays a sound, queues the
							// result dialogue, and switches to mode 25.
							GameForm.SoundPlay(1, 3);
							
							// 提案内容を会話追加
							s = LT("夏の間能力アップ");
							GameForm.AddKaiwa(s, 0, 0, 14, 3);
							
							// 会話テキストイベント
							GameForm.EventGraphic = 0;
							GameForm.EventGChange(4, GameForm.EventGraphic);
							
							// 反映後のイベント会話用会話モードへ
							GameForm.ModeForm = 25;
						}
					}
					else
					{
						GameForm.ModeForm = 0;
					}
					
					// 夏の提案を初期化
					GameForm.NewsMode = 0;
					GameForm.NewsNextMode = 0;
					
					// 金額計算
					if (GameForm.NewsNextShikin != 0)
					{
						GameForm.Calcu(GameForm.NewsNextShikin, GameForm.NewsNextShikinMode);
					}
					GameForm.NewsNextShikin = 0;
					GameForm.NewsNextShikinMode = 0;
					
					// 会話スキップ初期化
					GameForm.KaiwaPage = 0;
					// The page is reset, and KeyTime is set to -999.
					GameForm.KeyTime = -999;
				}
				return true;
			}
			
			// 経過報告／赤字会話で終了
			if (GameForm.ModeForm == 91)
			{
				// 左右キー
				if (canvas_.CheckKeyRepeat(Canvas.LEFT) || canvas_.CheckKeyRepeat(Canvas.RIGHT))
				{
					// Either left or right toggles StatusX between 0 and 1.
					GameForm.StatusX++;
					GameForm.StatusX = (sbyte)(GameForm.StatusX % 2);
					
					// 切り替わるたびにショーケースを制御
					// 現在のランキングとこれまでの最高ランキングがどちらかでも移行
					if (GameForm.KirokuSuzi[0] > 0 && GameForm.KirokuSuzi[1] == 0 || GameForm.KirokuSuzi[0] == 0 && GameForm.KirokuSuzi[1] > 0)
					{
						GameForm.KeyAnimeT = 0;
					}
				}
				if (canvas_.CheckKeyPulse(Canvas.A_BUTTON))
				{
					GameForm.ModeForm = 0;
					// On closing, StatusY is left at 1 for the screen that follows.
					GameForm.StatusY = 1;
				}
				return true;
			}
			
			if (GameForm.ModeForm == 96)
			{
				// 左右キー
				if (canvas_.CheckKeyRepeat(Canvas.RIGHT))
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.ListMax - 1)
					{
						GameForm.StatusX = 0;
					}
					GameForm.FormTime = 0;
				}
				if (canvas_.CheckKeyRepeat(Canvas.LEFT))
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = GameForm.ListMax - 1;
					}
					GameForm.FormTime = 0;
				}
				// Ａボタン
				if (canvas_.CheckKeyPulse(Canvas.B_BUTTON))
				{
					// 旅行者を指定の建屋に止める
					GameForm.RyokoIndex = GameForm.List[GameForm.StatusX];
					
					// 住んでいる家を調べる
					for (i = 0; i < GameForm.BillMax; i++)
					{
						// Residents are counted per building from HumanHome, after first clearing
						// every count, so the counts describe the current state.
						GameForm.BillHomeMax[i] = 0;
					}
					for (i = 0; i < GameForm.HumanMax; i++)
					{
						if (GameForm.HumanEnabled[i] > 0 && GameForm.HumanHome[i] >= 0)
						{
							GameForm.BillHomeMax[GameForm.HumanHome[i]]++;
						}
					}
					
					// まだ入居してない空いている宿があればそこに入る
					GameForm.TListMax = 0;
					for (i = 0; i < GameForm.BillMax; i++)
					{
						// A candidate building is enabled, has BillKouzi equal to 0, has a
						// KentikuMode of 8 for its building type, and has no residents.
						if (GameForm.BillEnabled[i] > 0 && GameForm.BillKouzi[i] == 0 && GameForm.KentikuMode[GameForm.BillKentiku[i]] == 8 && GameForm.BillHomeMax[i] == 0)
						{
							GameForm.TList[GameForm.TListMax] = i;
							GameForm.TListMax++;
						}
					}
					if (GameForm.TListMax > 0)
					{
						// One candidate is picked at random from TList with Rndm over TListMax. A
						// negative result from CallRyokoBill posts a failure message.
						j = GameForm.CallRyokoBill(GameForm.RyokoIndex, GameForm.TList[GameForm.Rndm(GameForm.TListMax)]);
						if (j < 0)
						{
							GameForm.AddMessage(0, 0, "宿泊処理に失敗しました");
						}
					}
					else
					{
						GameForm.AddMessage(0, 0, "空いてる宿がありません");
					}
					
					// 旅行者が行列詳細
					GameForm.ModeForm = 0;
				}
				return true;
			}
			
			// 各施設に泊まっている旅行者
			if (GameForm.ModeForm == 97)
			{
				// 左右キー
				if (canvas_.CheckKeyRepeat(Canvas.RIGHT))
				{
					// This screen only browses: left and right wrap the index over 0 to ListMax -
					// 1 and reset FormTime, and no other key is handled.
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.ListMax - 1)
					{
						GameForm.StatusX = 0;
					}
					GameForm.FormTime = 0;
				}
				if (canvas_.CheckKeyRepeat(Canvas.LEFT))
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = GameForm.ListMax - 1;
					}
					GameForm.FormTime = 0;
				}
				return true;
			}
	
			return true;
		}
	}
}
