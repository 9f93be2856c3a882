/*
 * Handles per-frame key input for two hidden debug screens, plus helpers for sub-window menus.
 * Update5 reads repeated and pulsed keys from canvas_ and edits static GameForm fields. ModeForm
 * 98 drives a sprite preview whose cursor is DebugStatusY plus DebugScrollBar. ModeForm 99 drives
 * a three-page menu paged by DebugFormY, where C runs the highlighted action and S leaves. Actions
 * end by switching ModeForm to another screen or back to DebugBackForm with KeyTime -999. AddMenu
 * grows menus_, which FrameMenu cycles with select_, and GetTouchValue exposes cursor values keyed
 * by the high 16 bits of a type code.
 */
using java.util;
using java.lang;
using main;

namespace form
{

	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Always returns true. The early returns stop the rest of the frame after ModeForm is
		/// switched, so later branches, including the S check at the end, never act on the new
		/// screen in that frame.
		/// </summary>
		public bool Update5()
		{
			if (GameForm.ModeForm == 98) //10.06.22 デバック中のゲーム中の人間の表示を変更できるように設定
			{
				// DebugScrollBar 0 puts the cursor in the upper list, rows 0 to 5 in DebugStatusY.
				// Values 1 to 7 walk a lower list one step per UP or DOWN.
				if (GameForm.DebugScrollBar == 0) //上の項目が選ばれている時に
				{
					if (canvas_.CheckKeyRepeat(Key.UP))
					{
						GameForm.DebugStatusY--;
						// Wrapping upward from row 0 lands on row 4, not on row 5.
						if (GameForm.DebugStatusY < 0) { GameForm.DebugStatusY = 4; }
					}
					if (canvas_.CheckKeyRepeat(Key.DOWN))
					{
						GameForm.DebugStatusY++;
						// DOWN past row 5 does not wrap. It parks DebugStatusY at 5 and hands the
						// cursor to the lower list, so UP from DebugScrollBar 1 comes back to row
						// 5.
						if (GameForm.DebugStatusY > 5)
						{
							GameForm.DebugStatusY = 5;
							GameForm.DebugScrollBar = 1;		//下の項目を選ぶ
						}
					}
					if (GameForm.DebugStatusY == 0)
					{
						if (canvas_.CheckKeyRepeat(Key.RIGHT))
						{
							GameForm.DebugFaceIndex++;
							// The face index cycles over 0..DDFaceMax-1. For example, with
							// DDFaceMax 10, RIGHT at 9 gives 0 and LEFT at 0 gives 9.
							if (GameForm.DebugFaceIndex >= GameForm.DDFaceMax) { GameForm.DebugFaceIndex = 0; }
						}
						if (canvas_.CheckKeyRepeat(Key.LEFT))
						{
							GameForm.DebugFaceIndex--;
							if (GameForm.DebugFaceIndex < 0) { GameForm.DebugFaceIndex = GameForm.DDFaceMax - 1; }
						}
					}
					if (GameForm.DebugStatusY == 1)
					{
						if (canvas_.CheckKeyRepeat(Key.RIGHT))
						{
							GameForm.DebugBodyIndex++;
							// Same wrap rule as the face row, bounded by DDBodyMax.
							if (GameForm.DebugBodyIndex >= GameForm.DDBodyMax) { GameForm.DebugBodyIndex = 0; }
						}
						if (canvas_.CheckKeyRepeat(Key.LEFT))
						{
							GameForm.DebugBodyIndex--;
							if (GameForm.DebugBodyIndex < 0) { GameForm.DebugBodyIndex = GameForm.DDBodyMax - 1; }
						}
					}
					if (GameForm.DebugStatusY == 2)
					{
						if (canvas_.CheckKeyRepeat(Key.RIGHT))
						{
							// Steps by 3. A value above 12 resets to 0, and a value
							// below 0 jumps to 12 itself, so the values reached going
							// left and right can differ.
							GameForm.DebugHumanFire += 3;
							if (GameForm.DebugHumanFire > 12) { GameForm.DebugHumanFire = 0; }
						}
						if (canvas_.CheckKeyRepeat(Key.LEFT))
						{
							GameForm.DebugHumanFire -= 3;
							if (GameForm.DebugHumanFire < 0) { GameForm.DebugHumanFire = 12; }
						}
					}
					if (GameForm.DebugStatusY == 3)
					{
						if (canvas_.CheckKeyRepeat(Key.RIGHT))
						{
							// Cycles through four values, 0 to 3, in both directions.
							GameForm.DebugHumanDirec++;
							if (GameForm.DebugHumanDirec >= 4) { GameForm.DebugHumanDirec = 0; }
						}
						if (canvas_.CheckKeyRepeat(Key.LEFT))
						{
							GameForm.DebugHumanDirec--;
							if (GameForm.DebugHumanDirec < 0) { GameForm.DebugHumanDirec = 3; }
						}
					}
					if (GameForm.DebugStatusY == 4)
					{
						// Either arrow flips the value between 0 and 1, because there are only two
						// states.
						if (canvas_.CheckKeyRepeat(Key.RIGHT) || canvas_.CheckKeyRepeat(Key.LEFT))
						{
							GameForm.DebugVisNumber++;
							if (GameForm.DebugVisNumber >= 2) { GameForm.DebugVisNumber = 0; }
						}
					}
					if (GameForm.DebugStatusY == 5)
					{
						if (canvas_.CheckKeyRepeat(Key.RIGHT) || canvas_.CheckKeyRepeat(Key.LEFT))
						{
							GameForm.DebugHumanAlpha++;
							if (GameForm.DebugHumanAlpha >= 2) { GameForm.DebugHumanAlpha = 0; }
						}
					}
				}
				else if (GameForm.DebugScrollBar == 1)
				{
					// Entries 1 to 7 only move the cursor. UP from entry 1 returns to the upper
					// list.
					if (canvas_.CheckKeyRepeat(Key.UP)) { GameForm.DebugScrollBar = 0; }
					if (canvas_.CheckKeyRepeat(Key.DOWN)) { GameForm.DebugScrollBar = 2; }
				}
				else if (GameForm.DebugScrollBar == 2)
				{
					if (canvas_.CheckKeyRepeat(Key.UP)) { GameForm.DebugScrollBar = 1; }
					if (canvas_.CheckKeyRepeat(Key.DOWN)) { GameForm.DebugScrollBar = 3; }
				}
				else if (GameForm.DebugScrollBar == 3)
				{
					if (canvas_.CheckKeyRepeat(Key.UP)) { GameForm.DebugScrollBar = 2; }
					if (canvas_.CheckKeyRepeat(Key.DOWN)) { GameForm.DebugScrollBar = 4; }
				}
				else if (GameForm.DebugScrollBar == 4)
				{
					if (canvas_.CheckKeyRepeat(Key.UP)) { GameForm.DebugScrollBar = 3; }
					if (canvas_.CheckKeyRepeat(Key.DOWN)) { GameForm.DebugScrollBar = 5; }
				}
				else if (GameForm.DebugScrollBar == 5)
				{
					if (canvas_.CheckKeyRepeat(Key.UP)) { GameForm.DebugScrollBar = 4; }
					if (canvas_.CheckKeyRepeat(Key.DOWN)) { GameForm.DebugScrollBar = 6; }
				}
				else if (GameForm.DebugScrollBar == 6)
				{
					if (canvas_.CheckKeyRepeat(Key.UP)) { GameForm.DebugScrollBar = 5; }
					if (canvas_.CheckKeyRepeat(Key.DOWN)) { GameForm.DebugScrollBar = 7; }
				}
				else if (GameForm.DebugScrollBar == 7)
				{
					if (canvas_.CheckKeyRepeat(Key.UP)) { GameForm.DebugScrollBar = 6; }
					// DOWN at entry 7 does nothing, so 7 is the bottom of the lower list.
					if (canvas_.CheckKeyRepeat(Key.DOWN)) { }
				}
			}



			if (GameForm.ModeForm == 99) //10.06.22 通常はここで実行
			{
				// DebugFormY selects page 0, 1 or 2. Each page lists rows 0..10 in
				// DebugStatusY.
				if (GameForm.DebugFormY == 0)
				{
					if (canvas_.CheckKeyRepeat(Key.UP))
					{
						// UP from row 0 goes to the last row of the previous page. On page 0 the
						// page stays 0 but the row still becomes 10, so UP wraps within the
						// first page.
						GameForm.DebugStatusY--;
						if (GameForm.DebugStatusY < 0)
						{

							GameForm.DebugStatusY = 10;

							GameForm.DebugFormY--;
							if (GameForm.DebugFormY < 0)
							{
								GameForm.DebugStatusY = 10;
								GameForm.DebugFormY = 0;
							}
							else
							{
							}
						}
					}
					if (canvas_.CheckKeyRepeat(Key.DOWN))
					{
						GameForm.DebugStatusY++;
						// DOWN past 10 opens row 0 of page 1.
						if (GameForm.DebugStatusY > 10)
						{
							GameForm.DebugStatusY = 0;
							GameForm.DebugFormY++;
							if (GameForm.DebugFormY > 1) { GameForm.DebugFormY = 1; }
						}
					}
					// Rows 1 to 3 toggle DM_On[0..2] between 0 and 1. Rows 4 and 5 index DM_On[4]
					// and DM_On[5] directly, so this page never touches DM_On[3].
					if (GameForm.DebugStatusY >= 1 && GameForm.DebugStatusY <= 3) //ON/OFF系
					{
						if (canvas_.CheckKeyRepeat(Key.RIGHT) || canvas_.CheckKeyRepeat(Key.LEFT))
						{
							GameForm.DM_On[GameForm.DebugStatusY - 1]++;
							if (GameForm.DM_On[GameForm.DebugStatusY - 1] > 1) { GameForm.DM_On[GameForm.DebugStatusY - 1] = 0; }
						}
					}
					if (GameForm.DebugStatusY == 4) //BGM選択
					{
						if (canvas_.CheckKeyRepeat(Key.RIGHT))
						{
							// The range is 0..DDBGM inclusive. The C handler plays index value-1,
							// so 1 plays track 0 and 0 passes -1.
							GameForm.DM_On[GameForm.DebugStatusY]++;
							if (GameForm.DM_On[GameForm.DebugStatusY] > GameForm.DDBGM) { GameForm.DM_On[GameForm.DebugStatusY] = 0; }
						}
						if (canvas_.CheckKeyRepeat(Key.LEFT))
						{
							GameForm.DM_On[GameForm.DebugStatusY]--;
							if (GameForm.DM_On[GameForm.DebugStatusY] < 0) { GameForm.DM_On[GameForm.DebugStatusY] = GameForm.DDBGM; }
						}
					}
					if (GameForm.DebugStatusY == 5) //SE選択
					{
						if (canvas_.CheckKeyRepeat(Key.RIGHT))
						{
							GameForm.DM_On[GameForm.DebugStatusY]++;
							// Same range rule as the BGM row, bounded by DDSE.
							if (GameForm.DM_On[GameForm.DebugStatusY] > GameForm.DDSE) { GameForm.DM_On[GameForm.DebugStatusY] = 0; }
						}
						if (canvas_.CheckKeyRepeat(Key.LEFT))
						{
							GameForm.DM_On[GameForm.DebugStatusY]--;
							if (GameForm.DM_On[GameForm.DebugStatusY] < 0) { GameForm.DM_On[GameForm.DebugStatusY] = GameForm.DDSE; }
						}
					}
					if (GameForm.DebugStatusY == 6)		//増額項目
					{
						int c_;
						// DebugZougakuX cycles through nine positions, 0..8.
						c_ = 9;
						if (canvas_.CheckKeyRepeat(Key.RIGHT))
						{
							GameForm.DebugZougakuX++;
							if (GameForm.DebugZougakuX > c_ - 1) { GameForm.DebugZougakuX = 0; }
						}
						if (canvas_.CheckKeyRepeat(Key.LEFT))
						{
							GameForm.DebugZougakuX--;
							if (GameForm.DebugZougakuX < 0) { GameForm.DebugZougakuX = c_ - 1; }
						}
					}
					if (GameForm.DebugStatusY == 7)		//これ以降イベント系
					{
						int c;
						// Cycles DebugEventX through 0..6.
						c = 7;
						if (canvas_.CheckKeyRepeat(Key.RIGHT))
						{
							GameForm.DebugEventX++;
							if (GameForm.DebugEventX > c - 1) { GameForm.DebugEventX = 0; }
						}
						if (canvas_.CheckKeyRepeat(Key.LEFT))
						{
							GameForm.DebugEventX--;
							if (GameForm.DebugEventX < 0) { GameForm.DebugEventX = c - 1; }
						}
					}
					if (GameForm.DebugStatusY == 8)		//イベントスタート
					{
						int c;
						// Cycles DebugEventStartX through 0..4.
						c = 5;
						if (canvas_.CheckKeyRepeat(Key.RIGHT))
						{
							GameForm.DebugEventStartX++;
							if (GameForm.DebugEventStartX > c - 1) { GameForm.DebugEventStartX = 0; }
						}
						if (canvas_.CheckKeyRepeat(Key.LEFT))
						{
							GameForm.DebugEventStartX--;
							if (GameForm.DebugEventStartX < 0) { GameForm.DebugEventStartX = c - 1; }
						}
					}
					// C applies the action for the current DebugStatusY. Branches that open
					// another screen return at once. For the others, the closing step at the end
					// of this block decides whether the menu stays open.
					if (canvas_.CheckKeyPulse(Key.C))
					{
						int a;
						if (GameForm.DebugStatusY == 0)
						{
						}
						if (GameForm.DebugStatusY == 4)		//BGM選択
						{
							// A muted BGM volume is raised to 3 so the preview can be heard.
							// Choosing entry 0 forces the volume to 0 instead, and SoundPlay then
							// receives -1.
							if (GameForm.SoundVolume[0] == 0) { GameForm.SoundVolume[0] = 3; }
							if (GameForm.DM_On[GameForm.DebugStatusY] == 0) { GameForm.SoundVolume[0] = 0; }
							GameForm.SoundBGM = GameForm.DM_On[GameForm.DebugStatusY] - 1;
							GameForm.SoundPlay(0, GameForm.DM_On[GameForm.DebugStatusY] - 1);
						}
						if (GameForm.DebugStatusY == 5)		//SE選択
						{
							// Same handling for effects, with a default volume of 4.
							if (GameForm.SoundVolume[1] == 0) { GameForm.SoundVolume[1] = 4; }
							if (GameForm.DM_On[GameForm.DebugStatusY] == 0) { GameForm.SoundVolume[1] = 0; }
							GameForm.SoundPlay(1, GameForm.DM_On[GameForm.DebugStatusY] - 1);
						}
						if (GameForm.DebugStatusY == 6)		//増額可能
						{
							if (GameForm.DebugZougakuX == 0)	//所持金
							{
								// Each press adds 5000, with no cap applied here.
								GameForm.Shikin = GameForm.Shikin + 5000;
							}
							else if (GameForm.DebugZougakuX == 1)	//建築項目開発済み（使用可能状態）
							{
								for (int i = 0; i < GameForm.KentikuMax; i++)
								{
									// Only entries already above 0 are promoted to 3. Entries at 0
									// stay locked.
									if (GameForm.KentikuEnabled[i] > 0)
									{
										GameForm.KentikuEnabled[i] = 3;
										if (GameForm.KentikuBillMax[i] >= 0) //状態数の制限(同時に建っていける限界数)を設ける
										{
											// Raises the per-building limit. For example,
											// KentikuBillMax 5 with a KaishaPListMax of 2 for its
											// point gives 99 + 5 - 2 = 102. A negative limit is
											// left as it is.
											GameForm.KentikuBillMax[i] = (sbyte)(99 + GameForm.KentikuBillMax[i] - GameForm.KaishaPListMax[GameForm.KentikuPoint[i]]);
										}
									}
								}
							}
							else if (GameForm.DebugZougakuX == 2)	//ポイント
							{
								// Adds 100 to each of the four research point slots, indexes 0 to
								// 3.
								for (int i = 0; i < 4; i++) { GameForm.KenkyuPoint[i] += 100; }
							}
							else if (GameForm.DebugZougakuX == 3)	//建物（研究済みに)
							{
								for (int i = 0; i < GameForm.KentikuMax; i++)
								{
									// Only states 1 and 2 become 2, so entries at 3 keep their
									// state and entries at 0 stay locked.
									if (GameForm.KentikuEnabled[i] > 0 && GameForm.KentikuEnabled[i] <= 2)
									{
										GameForm.KentikuEnabled[i] = 2;
									}
								}
							}
							else if (GameForm.DebugZougakuX == 4)	//株価アップ
							{
								GameForm.AddEvent(8, 0, 0);
							}
							else if (GameForm.DebugZougakuX == 5)	//光景（すべてチェックON所持１へ）
							{
								for (int i = 0; i < GameForm.KougeiMax; i++)
								{
									// Unlike the building grant, every entry is enabled whatever
									// its current state, and each press adds one more owned copy.
									GameForm.KougeiEnabled[i] = 3;
									GameForm.KougeiHave[i]++;
								}
							}
							else if (GameForm.DebugZougakuX == 6)	//国高開始時データを倍に
							{
								GameForm.TownKokudakaKiso *= 2;
								// Doubles the value, then clamps it. For example, 5000000 doubles
								// to 10000000 and is clamped to 9000000.
								if (GameForm.TownKokudakaKiso >= 9000000) { GameForm.TownKokudakaKiso = 9000000; }
							}
							else if (GameForm.DebugZougakuX == 7)	//専門案件（全て選択可能に）
							{
								for (int i = 0; i < GameForm.SenmonMax; i++)
								{
									// Writes through the SenmonPointIndex mapping, so
									// SenmonEnabled is indexed by the mapped id, not by i.
									GameForm.SenmonEnabled[GameForm.SenmonPointIndex[i]] = 1;
								}
							}
						}
						if (GameForm.DebugStatusY == 7)		//イベント系
						{
							// Row 7 is excluded from the closing step, so ModeForm 25 or 0 set
							// here survives. Choice 2 only queues an event and leaves the debug
							// menu open.
							if (GameForm.DebugEventX == 0)		//喜び
							{
								GameForm.SoundPlay(1, 3);
								// Only this joy branch sets EventChinpan. Both dialog branches
								// pick a graphic, pass it to EventGChange, then switch to ModeForm
								// 25 to show it.
								GameForm.EventChinpan = 1;
								GameForm.AddKaiwa("喜びイベントの表示テストなのです!!|ここは３行目のはず/２ページ目", 0, 0, 14, 3);
								GameForm.EventGraphic = 0;
								GameForm.EventGChange(4, GameForm.EventGraphic);
								GameForm.ModeForm = 25;
							}
							else if (GameForm.DebugEventX == 1)		//悲しみ
							{
								GameForm.SoundPlay(1, 4);
								GameForm.AddKaiwa("悲しみイベントの表示テストです…/２ページ目", 0, 0, 14, 3);
								GameForm.EventGraphic = 1;
								GameForm.EventGChange(4, GameForm.EventGraphic);
								GameForm.ModeForm = 25;
							}
							else if (GameForm.DebugEventX == 2)		//株価ダウン
							{
								GameForm.AddEvent(7, 0, 0);
							}
							else if (GameForm.DebugEventX == 3)		//吹き出しState10からText11発生
							{
								// ModeForm 0 sends play back to the normal screen with the event
								// queued.
								GameForm.AddEvent(11, 1, 0); GameForm.ModeForm = 0;
							}
						}
						if (GameForm.DebugStatusY == 8)		//イベントスタート
						{
							if (GameForm.DebugEventStartX == 0)		//負傷者アーマーにスポット
							{
								GameForm.AddEvent(3, GameForm.Rndm(20) + 1, 0);
							}
							else if (GameForm.DebugEventStartX == 1)		//ランチタイムイベント
							{

							}
							else if (GameForm.DebugEventStartX == 2)		//夜間工事イベント
							{

							}
						}
						if (GameForm.DebugStatusY == 9)		//キャラ一覧
						{
							// Opens the sprite preview with the cursor on the face row.
							GameForm.ModeForm = 98; GameForm.DebugStatusY = 0;
							return true;
						}
						if (GameForm.DebugStatusY == 10)//街一覧　住民
						{
							// Rebuilds List from the indexes of enabled residents, with ListMax as
							// the count. For example, flags 1,0,2 give List 0,2 and ListMax 2. The
							// cursor fields are reset before screen 97 is shown.
							GameForm.ListMax = 0;
							for (a = 0; a < GameForm.ZyuminMax; a++)
							{
								if (GameForm.ZyuminEnabled[a] > 0)
								{
									GameForm.List[GameForm.ListMax++] = a;
								}
							}
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.ModeForm = 97;
							return true;
						}
						// Any other row closes the menu by restoring DebugBackForm and setting
						// KeyTime to -999, the same pair the S key uses for its own exit.
						if (GameForm.DebugStatusY != 4 && GameForm.DebugStatusY != 5 && GameForm.DebugStatusY != 7 && GameForm.DebugStatusY != 9)
						{
							GameForm.ModeForm = GameForm.DebugBackForm;
							GameForm.KeyTime = -999;
						}
					}
				}
				else
				{
					if (GameForm.DebugFormY == 1)
					{
						// Row 1 picks DebugRyokoX within 0..RyokoMax-1.
						if (GameForm.DebugStatusY == 1)
						{
							int ryokoMax = GameForm.RyokoMax;
							if (canvas_.CheckKeyRepeat(Key.RIGHT))
							{
								GameForm.DebugRyokoX++;
								if (GameForm.DebugRyokoX > ryokoMax - 1) { GameForm.DebugRyokoX = 0; }
							}
							if (canvas_.CheckKeyRepeat(Key.LEFT))
							{
								GameForm.DebugRyokoX--;
								if (GameForm.DebugRyokoX < 0) { GameForm.DebugRyokoX = ryokoMax - 1; }
							}
						}
						// Same paging as page 0, except that DOWN past the last row moves on to
						// page 2.
						if (canvas_.CheckKeyRepeat(Key.UP))
						{
							GameForm.DebugStatusY--;
							if (GameForm.DebugStatusY < 0)
							{
								GameForm.DebugStatusY = 10;
								GameForm.DebugFormY--;
								if (GameForm.DebugFormY < 0)
								{
									GameForm.DebugStatusY = 10;
									GameForm.DebugFormY = 0;
								}
								else
								{
								}
							}
						}
						if (canvas_.CheckKeyRepeat(Key.DOWN))
						{
							GameForm.DebugStatusY++;
							if (GameForm.DebugStatusY > 10)
							{
								GameForm.DebugStatusY = 0;
								GameForm.DebugFormY++;
								if (GameForm.DebugFormY > 2)
								{
									GameForm.DebugFormY = 2;
								}
							}
						}
						if (canvas_.CheckKeyPulse(Key.C))
						{
							if (GameForm.DebugStatusY == 0)
							{
								// Sets MainMode 99 and ModeForm 0, then ends the frame.
								GameForm.MainMode = 99;
								GameForm.ModeForm = 0;
								return true;
							}
							if (GameForm.DebugStatusY == 1)
							{
								// Same list rebuild as the resident list, but over RyokoEnabled,
								// and it opens screen 96.
								GameForm.ListMax = 0;
								for (int a = 0; a < GameForm.RyokoMax; a++)
								{
									if (GameForm.RyokoEnabled[a] > 0)
									{
										GameForm.List[GameForm.ListMax++] = a;
									}
								}
								GameForm.FormX = 0;
								GameForm.FormY = 0;
								GameForm.StatusX = 0;
								GameForm.StatusY = 0;
								GameForm.ModeForm = 96;
								return true;
							}
							if (GameForm.DebugStatusY == 2)//場面送り
							{
								// Adds 11 to TimeDay, then calls SeadonChange.
								GameForm.TimeDay += 11;
								GameForm.SeadonChange();
							}
							if (GameForm.DebugStatusY == 3)//１ヶ月送り
							{
								// Adds 22 * 24 = 528, which is 48 times the step of the row above.
								GameForm.TimeDay += 22 * 24;
								GameForm.SeadonChange();
							}
							if (GameForm.DebugStatusY == 6)	//マップチップをテストデータからランダムに組む
							{
								for (int b = 0; b < GameForm.MapMaxY; b++)
								{
									for (int a = 0; a < GameForm.MapMaxX; a++)
									{
										// Every cell whose MapIndex is not 3 is cleared to index 0
										// and data 0. Only index-3 cells keep their contents, and
										// the next check re-rolls every cleared cell.
										if (GameForm.MapIndex[a][b] != 3)
										{
											GameForm.MapIndex[a][b] = 0;
											GameForm.MapData[a][b] = 0;
										}
										if (GameForm.MapIndex[a][b] == 0)
										{
											GameForm.MapTakasa[a][b] = 0;
											// Rndm(100) chooses the tile: a result below 10
											// gives 20, below 20 gives 21, and anything else gives
											// 1.
											int c1 = GameForm.Rndm(100);
											if (c1 < 10) { GameForm.MapData[a][b] = 20; }
											else if (c1 < 20) { GameForm.MapData[a][b] = 21; }
											else { GameForm.MapData[a][b] = 1; }
											// SimFence is called per cell right after its new data
											// is set, scanning X within each row.
											GameForm.SimFence(a, b, 0, 0);
										}
									}
								}
							}
							if (GameForm.DebugStatusY == 7)	//建築物のフレンドマップ作り
							{
								string s1 = "";
								// Builds three run-length layers: m 0 is index, 1 is data, 2 is
								// height. Each layer is MapMaxX, MapMaxY, then value,count pairs,
								// and ends with an underscore. All three are printed as one
								// string.
								for (int m = 0; m < 3; m++)
								{
									string s2 = "";
									int c2 = 0, d1 = 0;
									int[][] temp = JTool.MakeArray<int[][]>(new int[] { GameForm.MapMaxX, GameForm.MapMaxY });
									for (int b = 0; b < GameForm.MapMaxY; b++)
									{
										for (int a = 0; a < GameForm.MapMaxX; a++)
										{
											// Index-3 cells are dumped as index 0 and data 1.
											if (m == 0) { temp[a][b] = GameForm.MapIndex[a][b]; if (GameForm.MapIndex[a][b] == 3) { temp[a][b] = 0; } }
											else if (m == 1) { temp[a][b] = GameForm.MapData[a][b]; if (GameForm.MapIndex[a][b] == 3) { temp[a][b] = 1; } }
											else if (m == 2) { temp[a][b] = GameForm.MapTakasa[a][b]; }
										}
									}
									// Runs are read along X within each row. c2 starts at 0 with
									// count 0, so a first value other than 0 emits no empty pair.
									// For example, 1,1,1,20 gives ",1,3,20,1".
									for (int b = 0; b < GameForm.MapMaxY; b++)
									{
										for (int a = 0; a < GameForm.MapMaxX; a++)
										{
											int d2 = 0;
											d2 = temp[a][b];
											if (c2 == d2) { d1++; }
											else
											{
												if (d1 > 0)
												{
													s2 = s2 + "," + c2 + "," + d1;
												}
												c2 = d2; d1 = 1;
											}
										}
									}
									// Flushes the final run, which the loop itself never writes.
									s2 = s2 + "," + c2 + "," + d1;
									// For example, a 22 by 22 layer starts "22,22" before its
									// pairs.
									s1 = s1 + GameForm.MapMaxX + "," + GameForm.MapMaxY + s2 + "_";
								}
								GameForm.Print(s1);
								// temp2 marks buildings already printed, so each appears once.
								// Print order is KentikuMode 6 first, then mode 1, then
								// KentikuPoint equal to 11, then the rest.
								var temp2 = new int[GameForm.BillMax];
								for (int a = 0; a < GameForm.BillMax; a++)
								{
									if (GameForm.BillEnabled[a] > 0 && GameForm.KentikuMode[GameForm.BillKentiku[a]] == 6 && temp2[a] == 0)
									{
										temp2[a] = 1;
										// Each line is SimKentiku call text with point, X, Y, the
										// fixed 0 and 1, and the ObjecHanten value, followed by
										// the building name after //.
										GameForm.Print("SimKentiku(" + GameForm.KentikuPoint[GameForm.BillKentiku[a]] + "," + GameForm.BillPointX[a] + "," + GameForm.BillPointY[a] + ",0,1," + GameForm.ObjecHanten[GameForm.BillObjec[a]] + ");//" + GameForm.KentikuName[GameForm.BillKentiku[a]]);
									}
								}
								for (int a = 0; a < GameForm.BillMax; a++)
								{
									if (GameForm.BillEnabled[a] > 0 && GameForm.KentikuMode[GameForm.BillKentiku[a]] == 1 && temp2[a] == 0)
									{
										temp2[a] = 1;
										GameForm.Print("SimKentiku(" + GameForm.KentikuPoint[GameForm.BillKentiku[a]] + "," + GameForm.BillPointX[a] + "," + GameForm.BillPointY[a] + ",0,1," + GameForm.ObjecHanten[GameForm.BillObjec[a]] + ");//" + GameForm.KentikuName[GameForm.BillKentiku[a]]);
									}
								}
								for (int a = 0; a < GameForm.BillMax; a++)
								{
									if (GameForm.BillEnabled[a] > 0 && GameForm.KentikuPoint[GameForm.BillKentiku[a]] == 11 && temp2[a] == 0)
									{
										temp2[a] = 1;
										GameForm.Print("SimKentiku(" + GameForm.KentikuPoint[GameForm.BillKentiku[a]] + "," + GameForm.BillPointX[a] + "," + GameForm.BillPointY[a] + ",0,1," + GameForm.ObjecHanten[GameForm.BillObjec[a]] + ");//" + GameForm.KentikuName[GameForm.BillKentiku[a]]);
									}
								}
								for (int a = 0; a < GameForm.BillMax; a++)
								{
									if (GameForm.BillEnabled[a] > 0 && temp2[a] == 0)
									{
										GameForm.Print("SimKentiku(" + GameForm.KentikuPoint[GameForm.BillKentiku[a]] + "," + GameForm.BillPointX[a] + "," + GameForm.BillPointY[a] + ",0,1," + GameForm.ObjecHanten[GameForm.BillObjec[a]] + ");//" + GameForm.KentikuName[GameForm.BillKentiku[a]]);
									}
								}
							}
							if (GameForm.DebugStatusY == 9)		//アニメーション
							{
							}
							if (GameForm.DebugStatusY == 10)		//街状態表示
							{
							}
							// Any C action on this page that has not already returned, except row
							// 9, goes back to DebugBackForm.
							if (GameForm.DebugStatusY != 9)
							{
								GameForm.ModeForm = GameForm.DebugBackForm;
								GameForm.KeyTime = -999;
							}
						}
						// Row 8 cycles debugFukidashiId over the indexes of FukiText. RIGHT wins
						// when both keys repeat in the same frame.
						if (GameForm.DebugStatusY == 8)
						{
							if (canvas_.CheckKeyRepeat(Key.RIGHT))
							{
								if (++debugFukidashiId >= GameForm.FukiText.Length)
								{
									debugFukidashiId = 0;
								}
							}
							else if (canvas_.CheckKeyRepeat(Key.LEFT))
							{
								if (--debugFukidashiId < 0)
								{
									debugFukidashiId = GameForm.FukiText.Length - 1;
								}
							}

						}
					}
					else if (GameForm.DebugFormY == 2)
					{
						// UP from row 0 returns to the last row of page 1. DOWN past the last row
						// clamps the page to 2 and resets the row to 0.
						if (canvas_.CheckKeyRepeat(Key.UP))
						{
							GameForm.DebugStatusY--;
							if (GameForm.DebugStatusY < 0)
							{
								GameForm.DebugStatusY = 10;
								GameForm.DebugFormY--;
								if (GameForm.DebugFormY < 0)
								{
									GameForm.DebugStatusY = 10;
									GameForm.DebugFormY = 0;
								}
								else
								{
								}
							}
						}
						if (canvas_.CheckKeyRepeat(Key.DOWN))
						{
							GameForm.DebugStatusY++;
							if (GameForm.DebugStatusY > 10)
							{
								GameForm.DebugStatusY = 0;
								GameForm.DebugFormY++;
								if (GameForm.DebugFormY > 2)
								{
									GameForm.DebugFormY = 2;
								}
							}
						}
						if (GameForm.DebugStatusY == 0)
						{
							if (canvas_.CheckKeyRepeat(Key.RIGHT))
							{
								// Width moves in steps of 2 and is clamped to 22..32. For example,
								// 32 + 2 stays at 32, and 24 - 2 gives the floor of 22.
								GameForm.MapMaxX += 2; if (GameForm.MapMaxX >= 32) { GameForm.MapMaxX = 32; }
							}
							if (canvas_.CheckKeyRepeat(Key.LEFT))
							{
								GameForm.MapMaxX -= 2; if (GameForm.MapMaxX <= 22) { GameForm.MapMaxX = 22; }
							}
							// After a resize, terrain is re-rolled for every MapIndex 0 cell
							// within the new bounds, using the same thresholds as the page 1
							// rebuild.
							if (canvas_.CheckKeyRepeat(Key.RIGHT) || canvas_.CheckKeyRepeat(Key.LEFT))
							{
								for (int b = 0; b < GameForm.MapMaxY; b++)
								{
									for (int a = 0; a < GameForm.MapMaxX; a++)
									{
										if (GameForm.MapIndex[a][b] == 0)
										{
											int c = GameForm.Rndm(100);
											if (c < 10) { GameForm.MapData[a][b] = 20; }
											else if (c < 20) { GameForm.MapData[a][b] = 21; }
											else { GameForm.MapData[a][b] = 1; }
										}
									}
								}
							}
						}
						if (GameForm.DebugStatusY == 1)
						{
							if (canvas_.CheckKeyRepeat(Key.RIGHT))
							{
								// Height follows the same step and clamp as width.
								GameForm.MapMaxY += 2; if (GameForm.MapMaxY >= 32) { GameForm.MapMaxY = 32; }
							}
							if (canvas_.CheckKeyRepeat(Key.LEFT))
							{
								GameForm.MapMaxY -= 2; if (GameForm.MapMaxY <= 22) { GameForm.MapMaxY = 22; }
							}
							if (canvas_.CheckKeyRepeat(Key.RIGHT) || canvas_.CheckKeyRepeat(Key.LEFT))
							{
								for (int b = 0; b < GameForm.MapMaxY; b++)
								{
									for (int a = 0; a < GameForm.MapMaxX; a++)
									{
										if (GameForm.MapIndex[a][b] == 0)
										{
											int c1 = GameForm.Rndm(100);
											if (c1 < 10) { GameForm.MapData[a][b] = 20; }
											else if (c1 < 20) { GameForm.MapData[a][b] = 21; }
											else { GameForm.MapData[a][b] = 1; }
										}
									}
								}
							}
						}
						if (canvas_.CheckKeyPulse(Key.C))
						{
							if (GameForm.DebugStatusY == 0)
							{
							}
						}
					}
				}

				// S leaves from any page straight to ModeForm 0, unlike the C actions, which
				// return to DebugBackForm.
				if (canvas_.CheckKeyPulse(Key.S))
				{
					GameForm.ModeForm = 0; GameForm.KeyTime = -999;
				}
			}

			return true;
		}



		/// <summary>
		/// The footer sits 4 units below the box bottom. For example, 200 gives 204.
		/// </summary>
		public static int GetBoxFooterY(int boxBottom)
		{
			return boxBottom + 4;
		}


		/// <summary>
		/// Appends a {menuId, state} pair by allocating an array one entry longer on each call,
		/// creating an empty array first if menus_ is null. Call order becomes the order FrameMenu
		/// navigates.
		/// </summary>
		void AddMenu(int menuId, int state)
		{
			if (menus_ == null)
			{
				menus_ = new int[0][];
			}
			var menus = new int[menus_.Length + 1][];
			if (menus_.Length > 0)
			{
				JSystem.Arraycopy(menus_, 0, menus, 0, menus_.Length);
			}
			menus[menus.Length - 1] = new int[] { menuId, state };

			menus_ = menus;
		}

		void DrawMenu(Graphics g, int type)
		{
		}

		/// <summary>
		/// Called each frame. Returns the selected pair on confirm and null otherwise; cancel sets
		/// result_ to -1 and calls Pop. menus_ needs at least one entry, because UP and DOWN take a
		/// modulo of its length.
		/// </summary>
		int[] FrameMenu()
		{
			frame_++;
			if (frame_ > 3)
			{
				frame_ = 3;
			}
			formMan_.DrawAllForms();
			if (canvas_.CheckKeyRepeat(Key.UP))
			{
				// Adding Length - 1 instead of subtracting 1 keeps the modulo non-negative. For
				// example, with 4 entries, select_ 0 becomes (0 + 3) % 4 = 3.
				select_ = (select_ + menus_.Length - 1) % menus_.Length;
			}
			if (canvas_.CheckKeyRepeat(Key.DOWN))
			{
				select_ = (select_ + 1) % menus_.Length;
			}

			// In debug mode RIGHT also confirms and LEFT also cancels. It applies when type_ is 3,
			// or when the form at the previous index in formMan_ has id 4 and a SubForm type_ of
			// 3.
			bool debugMode = false;
			if (type_ == 3)
			{
				debugMode = true;
			}
			else
			{
				var formIndex = formMan_.GetFormIndex(this);
				if (formIndex > 0)
				{
					var prevForm = formMan_.GetForm(formIndex - 1);
					if (prevForm.GetId() == 4 && ((SubForm)prevForm).type_ == 3)
					{
						debugMode = true;
					}
				}
			}
			if (canvas_.CheckKeyPulse(Key.C) || debugMode && canvas_.CheckKeyPulse(Key.RIGHT))
			{
				// Forces frame_ to 3 and redraws all forms before returning the choice.
				frame_ = 3;
				formMan_.DrawAllForms();
				return menus_[select_];
			}
			if (apdat_.IsPushSoftLabel(SoftLabelType.Cancel) || debugMode && canvas_.CheckKeyPulse(Key.LEFT))
			{
				result_ = -1;
				Pop();
			}
			return null;
		}

		public bool IsMenu()
		{
			// Reads column 3 of this type's configData_ row, where 1 marks a menu.
			return configData_[type_][3] == 1;
		}

		public override bool CheckMainWindow()
		{
			return false;
		}

		public override int GetTouchValue(int type, int index)
		{
			// Only the high 16 bits select the value. For example, 0x20005 masks to 0x20000 and
			// returns select_. Unknown codes pass the masked type to the base class.
			type = (int)(type & 0xFFFF0000L);
			switch (type)
			{
			case 0x10000:
				return 0;

			case 0x20000:
				return select_;

			case 0xC0000:
				return GameForm.MenuSubY;

			case 0xD0000:
				return GameForm.YesNoX;

			case 0xE0000:
				return GameForm.EventYesNo;

			case 0xF0000:
				return GameForm.StatusX;

			case 0x40000:
				return scrollValue_;

			case 0x50000:
				return GameForm.FormX;

			}
			return base.GetTouchValue(type, index);
		}

		public void ChimpanCar()
		{
		}
	}
}
