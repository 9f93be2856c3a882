/*
 * Handles one frame of key input for the sub-screens picked by GameForm.ModeForm, values 19 to 28,
 * and always returns true. Each branch reads repeat or pulse keys from canvas_, moves the cursor
 * fields StatusX, StatusY and FormY, and on confirm either queues a message or sets ModeForm to
 * another screen. All state lives in shared GameForm fields, so a value set here is what the next
 * frame, and other screens, will see. The craft-item flow runs from menu 19 to list 22, then to
 * target choice in mode 10 or 11 and back, then to the result screen 28, which returns to 22.
 * SaveForm and LoadForm bracket those trips.
 */
using java.io;

/// <summary>
/// サブフォーム☆(^~^)
/// 
/// ----------------------------------------------------------------------
/// 文字をフォーム
/// </summary>

namespace form
{
	public partial class SubForm : MyFormBase
	{
		//:*****************************************************************************
		//:*
		//: 以下 Update サブ
		//:*
		//:*****************************************************************************
		public bool Update3()
		{
			// These locals are shared by every branch, and num, num2 and num3 are reused for
			// unrelated values. Each branch sets them before reading them.
			int i;
			int num;
			int num2;
			int num3;
			string text;
			//:0==============================
			//:簡単メニュー☆（＾～＾）
			//:0==============================
			if (GameForm.ModeForm == 19)
			{
				//: ON 50 ＧＯＴＯ 1091
				if (canvas_.CheckKeyRepeat(Input.Key.UP))
				{
					// The three menu rows are 0 to 2, and both arrows wrap around: UP from 0 goes
					// to 2, and DOWN from 2 goes back to 0.
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 2;
					}
				}
				//: ON 52 ＧＯＴＯ 1092
				if (canvas_.CheckKeyRepeat(Input.Key.DOWN))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 2)
					{
						GameForm.StatusY = 0;
					}
				}
				//:【I】ｷｬﾝｾﾙキー☆（＾▽＾）
				if (canvas_.CheckKeyPulse(Input.Key.CANCEL) || canvas_.CheckKeyRepeat(Input.Key.LEFT))
				{
					// Cancel, or LEFT, leaves the menu for mode 0. It also clears KeyPress and
					// sets KeyTime to -999.
					GameForm.ModeForm = 0;
					GameForm.KeyPress = 0;
					GameForm.KeyTime = -999;
				}
				//:【Z】実行キー☆（＾▽＾）
				if (canvas_.CheckKeyPulse(Input.Key.DO) || canvas_.CheckKeyPulse(Input.Key.RIGHT))
				{
					// StatusY chooses the entry: 0 opens the craft-item list, 1 opens the
					// traveller list, and 2 opens the encyclopedia.
					GameForm.ModeMenu = 0;
					switch (GameForm.StatusY)
					{
					case 0:
						GameForm.ModeMenu = 0;
						// While EventCall[10] is 0, only a message is queued, and ModeForm stays
						// 19.
						if (GameForm.EventCall[10] == 0)
						{
							GameForm.AddKaiwa("職人がいないため工芸品は取り扱えません…早く職人がやってくる町になると良いですね!!", 0);
						}
						else
						{
							// SaveForm is called while ModeForm is still 19. The cursors and the
							// page are then reset, so the list opens at its first row.
							GameForm.SaveForm(GameForm.ModeForm);
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 0;
							GameForm.KougeiListMax = 0;
							// Only items whose KougeiEnabled is 2 or more are listed, in index
							// order. For example, enabled values [0,2,3,1] give KougeiList [1,2]
							// and KougeiListMax 2.
							for (i = 0; i < GameForm.KougeiMax; i++)
							{
								if (GameForm.KougeiEnabled[i] >= 2)
								{
									GameForm.KougeiList[GameForm.KougeiListMax++] = i;
								}
							}
							GameForm.ModeForm = 22;
						}
						break;
					case 1:
						GameForm.ListMax = 0;
						// This works like the craft list, but it filters RyokoEnabled at 2 or more
						// into the shared List and ListMax before switching to mode 33.
						for (i = 0; i < GameForm.RyokoMax; i++)
						{
							if (GameForm.RyokoEnabled[i] >= 2)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.EventGraphic = 0;
						GameForm.EventGChange(4, GameForm.EventGraphic);
						GameForm.ModeForm = 33;
						// HelpTalk[7] makes this explanation appear only the first time. Its
						// second sentence is added only while KaishaPListMax[41] is 0.
						if (GameForm.HelpTalk[7] == 0)
						{
							GameForm.HelpTalk[7] = 1;
							text = string.Empty;
							text += LT("この画面では全国の旅行組合から入手した旅人の情報が見れます。");
							if (GameForm.KaishaPListMax[41] == 0)
							{
								text += LT("/まだ<0>には「旅人の宿」がありませんが、いつの日か大勢の旅行者が訪れると良いですね。", GameForm.TownName);
							}
							GameForm.AddKaiwa(text, GameForm.ModeForm);
						}
						break;
					case 2:
						GameForm.ListMax = 0;
						// SenmonEnabled must be exactly 1 here, not 1 or more. If nothing
						// qualifies, only a message is shown, so mode 21 is never entered with an
						// empty list.
						for (i = 0; i < GameForm.SenmonMax; i++)
						{
							if (GameForm.SenmonEnabled[i] == 1)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						if (GameForm.ListMax == 0)
						{
							GameForm.AddKaiwa("見れる図鑑がありません…", 0);
						}
						else
						{
							GameForm.FormTime = 0;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.ModeForm = 21;
						}
						break;
					}
				}
				// Returning here matters because the branch may have just changed ModeForm to 21
				// or 22. Falling through would run that screen's input on the same key press.
				return true;
			}
			//:2==============================
			//:工芸品の超簡単に研究ぽいやつ
			//:2==============================
			if (GameForm.ModeForm == 20)
			{
				// FormX is the step of this screen: 0 asks yes or no, 1 picks how many points to
				// spend, 2 is set after the roll, and 3 waits to be dismissed.
				if (GameForm.FormX == 0)
				{
					if (canvas_.CheckKeyRepeat(Input.Key.RIGHT) || canvas_.CheckKeyRepeat(Input.Key.LEFT))
					{
						// Either arrow toggles StatusX between 0 and 1.
						GameForm.StatusX++;
						GameForm.StatusX %= 2;
					}
					if (canvas_.CheckKeyPulse(Input.Key.DO))
					{
						if (GameForm.StatusX == 0)
						{
							// The starting amount is 20, capped at the points available. If
							// KenkyuPoint[ChosenKenkyuIndex] is 12, the amount starts at 12.
							GameForm.ChosenKenkyuPoint = 20;
							if (GameForm.ChosenKenkyuPoint > GameForm.KenkyuPoint[GameForm.ChosenKenkyuIndex])
							{
								GameForm.ChosenKenkyuPoint = GameForm.KenkyuPoint[GameForm.ChosenKenkyuIndex];
							}
							GameForm.FormX = 1;
						}
						else
						{
							GameForm.ModeForm = 0;
						}
					}
				}
				else if (GameForm.FormX == 1)
				{
					if (canvas_.CheckKeyRepeat(Input.Key.RIGHT))
					{
						// RIGHT raises the amount up to the available points, and LEFT lowers it,
						// but never below 1.
						GameForm.ChosenKenkyuPoint++;
						if (GameForm.ChosenKenkyuPoint > GameForm.KenkyuPoint[GameForm.ChosenKenkyuIndex])
						{
							GameForm.ChosenKenkyuPoint = GameForm.KenkyuPoint[GameForm.ChosenKenkyuIndex];
						}
					}
					if (canvas_.CheckKeyRepeat(Input.Key.LEFT))
					{
						GameForm.ChosenKenkyuPoint--;
						if (GameForm.ChosenKenkyuPoint < 1)
						{
							GameForm.ChosenKenkyuPoint = 1;
						}
					}
					// Cancel returns to mode 10 and restores it with LoadForm.
					if (canvas_.CheckKeyPulse(Input.Key.CANCEL))
					{
						GameForm.ModeForm = 10;
						GameForm.LoadForm(GameForm.ModeForm);
					}
					if (canvas_.CheckKeyPulse(Input.Key.DO))
					{
						// EventCall[13] counts attempts. The chosen points are taken away before
						// the roll, whatever the outcome.
						GameForm.EventCall[13]++;
						GameForm.KenkyuPoint[GameForm.ChosenKenkyuIndex] -= GameForm.ChosenKenkyuPoint;
						// ChosenPerSuccess is mapped to the real rate. A value of 20 or less gives
						// 1, a value of 80 or more gives 90, and anything between gets 20 added,
						// so 50 gives 70. The roll succeeds when the rate is greater than
						// Rndm(100).
						int rate = 1;
						if (GameForm.ChosenPerSuccess <= 20)
						{
							rate = 1;
						}
						else if (GameForm.ChosenPerSuccess >= 80)
						{
							rate = 90;
						}
						else
						{
							rate = GameForm.ChosenPerSuccess + 20;
						}
						int num4 = GameForm.Rndm(100);
						GameForm.Print("判定用\u3000実際の成功率=" + rate + "% >判定用数値ﾗﾝﾀﾞﾑ" + num4);
						if (rate > num4)
						{
							GameForm.ChosenSuccess = 1;
						}
						else
						{
							GameForm.ChosenSuccess = 0;
						}
						GameForm.ChosenSippai = GameForm.Rndm(100);
						// The overrides run in this order. A ChosenPerSuccess of 20 or less forces
						// failure. The first attempt ever, when EventCall[13] is 1, then forces
						// success, even at 20 or less. After that, a failure with at least one
						// earlier failure on record (EventCall[16]) turns into success when the
						// rate is 87 or more, which means ChosenPerSuccess is 67 or higher.
						if (GameForm.ChosenPerSuccess <= 20)
						{
							GameForm.ChosenSuccess = 0;
							GameForm.Print("絶対失敗");
						}
						if (GameForm.EventCall[13] == 1)
						{
							GameForm.ChosenSuccess = 1;
						}
						if (GameForm.ChosenSuccess == 0 && GameForm.EventCall[16] >= 1 && rate >= 87)
						{
							GameForm.ChosenSuccess = 1;
							GameForm.Print("補正で成功");
						}
						if (GameForm.ChosenSuccess == 1)
						{
							// On success, num5 records the item's value before the level rises, so
							// the message can show the gain. The level is capped at 5, and
							// KougeiHave goes up by 3.
							GameForm.KougeiEnabled[GameForm.KougeiIndex] = 3;
							int num5 = GameForm.KougeiKokudaka(GameForm.KougeiIndex);
							GameForm.KougeiLevel[GameForm.KougeiIndex]++;
							if (GameForm.KougeiLevel[GameForm.KougeiIndex] >= 5)
							{
								GameForm.KougeiLevel[GameForm.KougeiIndex] = 5;
							}
							GameForm.KougeiHave[GameForm.KougeiIndex] += 3;
							num = 0;
							// This counts the items at enabled level 3 or more. The count is
							// passed to the message used when the item reaches level 1.
							for (i = 0; i < GameForm.KougeiMax; i++)
							{
								if (GameForm.KougeiEnabled[i] >= 3)
								{
									num++;
								}
							}
							if (GameForm.KougeiLevel[GameForm.KougeiIndex] == 1)
							{
								GameForm.AddMessage(0, 0, LT("", num));
							}
							else
							{
								GameForm.AddMessage(0, 0, LT("<0>の石高が <1> ｱｯﾌﾟ!!", LT(GameForm.KougeiName[GameForm.KougeiIndex]) + "\t" + (GameForm.KougeiKokudaka(GameForm.KougeiIndex) - num5)));
							}
							// Success clears the failure streak in EventCall[16], and failure adds
							// one to it, which feeds the rescue rule above.
							GameForm.EventCall[16] = 0;
						}
						else
						{
							GameForm.EventCall[16]++;
						}
						// FormX moves to 2 and FormTime restarts. FormX is not moved from 2 to 3
						// in this method.
						GameForm.FormTime = 0;
						GameForm.FormX = 2;
					}
				}
				else if (GameForm.FormX == 3 && canvas_.CheckKeyPulse(Input.Key.DO) && GameForm.FormUnload == 1)
				{
					// The result screen closes only when FormUnload is 1, and FormUnload is
					// cleared so one key press is handled only once.
					GameForm.FormUnload = 0;
					GameForm.ModeForm = 0;
					if (GameForm.ChosenSuccess == 0)
					{
						// On failure, the one-time EventCall[14] explanation comes first. After
						// that, the spent points are refunded as money at 5 each, so 12 points pay
						// 60 through Calcu with mode 4.
						if (GameForm.EventCall[14] == 0)
						{
							GameForm.EventCall[14] = 1;
							text = LT("惜しくも失敗しました…|しかし「今後の研究のために」と問屋が現金で買い取ってくれました!!/また少し時間をおいて能力と研究ポイントを高めてから再挑戦しましょう!!");
							GameForm.AddKaiwa(text, GameForm.ModeForm);
						}
						num = GameForm.ChosenKenkyuPoint * 5;
						GameForm.Calcu(num, 4);
						GameForm.AddMessage(0, 0, LT("問屋に <0>で売却されました", YEN(num)));
					}
				}
				return true;
			}
			//:3==============================
			//:図鑑
			//:3==============================
			if (GameForm.ModeForm == 21)
			{
				//: ON 50 ＧＯＴＯ 2091
				if (canvas_.CheckKeyRepeat(Input.Key.RIGHT))
				{
					// The encyclopedia pages through List with wraparound. ListMax is at least 1
					// here, because mode 19 never enters this screen with an empty list.
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.ListMax - 1)
					{
						GameForm.StatusX = 0;
					}
				}
				//:ON 52 ＧＯＴＯ 2092
				if (canvas_.CheckKeyRepeat(Input.Key.LEFT))
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = GameForm.ListMax - 1;
					}
				}
				return true;
			}
			//:4==============================
			//:工芸品入札
			//:4==============================
			if (GameForm.ModeForm == 22)
			{
				// StatusX is toggled only on page 0, the first pass through this list. On page 1
				// the arrows only move the row.
				if (GameForm.FormPageNow == 0)
				{
					if (canvas_.CheckKeyRepeat(Input.Key.RIGHT) || canvas_.CheckKeyRepeat(Input.Key.LEFT))
					{
						GameForm.StatusX++;
						GameForm.StatusX %= 2;
					}
				}
				//: ON 50 ＧＯＴＯ 3112
				if (canvas_.CheckKeyRepeat(Input.Key.UP))
				{
					// Six rows are shown (StatusY 0 to 5), and FormY is the scroll offset. Going
					// above row 0 scrolls up, and going above the first item wraps to the end.
					// With 10 items, that gives FormY 4 and StatusY 5, which is item 9. With fewer
					// than 6 items, FormY is held at 0.
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 0;
						GameForm.FormY--;
						if (GameForm.FormY < 0)
						{
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.KougeiListMax - 5 - 1;
							if (GameForm.FormY < 0)
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				//: ON 52 ＧＯＴＯ 3113
				if (canvas_.CheckKeyRepeat(Input.Key.DOWN))
				{
					// Going past row 5 scrolls down, and going past the last offset wraps to the
					// top. With few items, StatusY can rest on an empty row, so confirming checks
					// FormY+StatusY against KougeiListMax.
					GameForm.StatusY++;
					if (GameForm.StatusY > 5)
					{
						GameForm.StatusY = 5;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.KougeiListMax - 5 - 1)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				//:【I】ｷｬﾝｾﾙキー☆（＾▽＾）
				if (canvas_.CheckKeyPulse(Input.Key.CANCEL))
				{
					// Cancel on page 0 leaves the screen. On page 1 it goes back to the target
					// screen: mode 10 when ItemHuman is set, otherwise mode 11 when ItemBill is
					// set.
					if (GameForm.FormPageNow == 0)
					{
						GameForm.ModeForm = 0;
					}
					else if (GameForm.FormPageNow == 1)
					{
						if (GameForm.ItemHuman >= 0)
						{
							GameForm.ModeForm = 10;
							GameForm.LoadForm(GameForm.ModeForm);
						}
						else if (GameForm.ItemBill >= 0)
						{
							GameForm.ModeForm = 11;
							GameForm.LoadForm(GameForm.ModeForm);
						}
					}
					else
					{
						GameForm.ModeForm = 0;
					}
				}
				//:【Z】実行キー☆（＾▽＾）
				if (canvas_.CheckKeyPulse(Input.Key.DO) && GameForm.FormY + GameForm.StatusY < GameForm.KougeiListMax)
				{
					// The row position is turned into an item index through KougeiList. Page 0
					// chooses which item to use, and page 1 applies it to the target chosen
					// meanwhile.
					GameForm.KougeiIndex = GameForm.KougeiList[GameForm.FormY + GameForm.StatusY];
					if (GameForm.FormPageNow == 0)
					{
						// An item at level 5 is refused on page 0.
						if (GameForm.KougeiLevel[GameForm.KougeiIndex] >= 5)
						{
							GameForm.AddKaiwa(LT("<0>は最高レベルに達しています。", LT(GameForm.KougeiName[GameForm.KougeiIndex])), GameForm.ModeForm);
						}
						else
						{
							GameForm.ListMax = 0;
							// Candidates are residents who are enabled and have a home, whose home
							// building has KentikuMode 1 and whose HumanJobIndex is 1. They are
							// gathered into the shared List.
							for (i = 0; i < GameForm.HumanMax; i++)
							{
								if (GameForm.HumanEnabled[i] > 0 && GameForm.HumanHome[i] >= 0 && GameForm.KentikuMode[GameForm.BillKentiku[GameForm.HumanHome[i]]] == 1 && GameForm.HumanJobIndex[i] == 1)
								{
									GameForm.List[GameForm.ListMax++] = i;
								}
							}
							if (GameForm.ListMax == 0)
							{
								GameForm.AddKaiwa("工芸品は職人でないと作れませんが城下町にいないようですね…誰かを職人に転職させてみましょう。", GameForm.ModeForm);
							}
							else if (GameForm.KenkyuPoint[GameForm.KougeiZairyoKen[GameForm.KougeiIndex]] == 0)
							{
								GameForm.AddKaiwa(LT("材料の「<0>」ポイントがありません…", LT(GameForm.KenkyuName[GameForm.KougeiZairyoKen[GameForm.KougeiIndex]])), GameForm.ModeForm);
							}
							else
							{
								// The list is saved, FormZyuminBack remembers mode 22, and
								// FormPageNow becomes 1. The resident screen, mode 10, then picks
								// the target. Coming back here, the confirm key takes the page 1
								// path.
								GameForm.SaveForm(GameForm.ModeForm);
								GameForm.StatusX = 0;
								GameForm.StatusY = 0;
								GameForm.FormTime = 0;
								GameForm.FormTime2 = 0;
								GameForm.FormX = 0;
								GameForm.FormY = 0;
								GameForm.FormZyuminBack = GameForm.ModeForm;
								GameForm.FormPageNow = 1;
								GameForm.ModeForm = 10;
							}
						}
					}
					else if (GameForm.FormPageNow == 1)
					{
						// Page 1 checks three things in order: that there is enough money for
						// CallKougeiHiyou(index, 1), that some item power is left in KougeiHave,
						// and only then applies the item.
						if (GameForm.Shikin < GameForm.CallKougeiHiyou(GameForm.KougeiIndex, 1))
						{
							GameForm.AddKaiwa("資金が足りません…", GameForm.ModeForm);
						}
						else if (GameForm.KougeiHave[GameForm.KougeiIndex] == 0)
						{
							if (GameForm.KougeiLevel[GameForm.KougeiIndex] >= 5)
							{
								GameForm.AddKaiwa("工芸品のﾊﾟﾜｰがありません…", GameForm.ModeForm);
							}
							else
							{
								GameForm.AddKaiwa("工芸品のﾊﾟﾜｰがありません…|ﾒﾆｭｰの「経済」からﾚﾍﾞﾙｱｯﾌﾟすればﾊﾟﾜｰが復活するようです。", GameForm.ModeForm);
							}
						}
						else
						{
							GameForm.SaveForm(GameForm.ModeForm);
							// The cost is charged through Calcu with a negative amount, using mode
							// 4, before any effect is worked out.
							GameForm.Calcu(-GameForm.CallKougeiHiyou(GameForm.KougeiIndex, 1), 4);
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 0;
							GameForm.FormTime = 0;
							GameForm.EventGraphic = 0;
							GameForm.EventGChange(4, GameForm.EventGraphic);
							// The effect counters are cleared before use. Screen 28 and the count
							// below read them to tell whether the item did anything.
							GameForm.KougeiUseHanbai = 0;
							for (i = 0; i < 4; i++)
							{
								GameForm.KougeiUsePara[i] = 0;
							}
							GameForm.KougeiUseKokudaka = 0;
							if (GameForm.ItemHuman >= 0)
							{
								GameForm.Print(GameForm.KougeiName[GameForm.KougeiIndex] + "を人に使用");
								// For a resident, the money cap is KougeiUpPara[item][8] times 4.
								// The rise depends on the gap to the cap: 60 or more gives 25 plus
								// Rndm(15), 30 or more gives 15 plus Rndm(10), and any smaller gap
								// gives 10 plus Rndm(6). The rise is not trimmed to the cap. For
								// example, a cap of 200 and savings of 150 leave a gap of 50.
								num2 = GameForm.KougeiUpPara[GameForm.KougeiIndex][8] * 4;
								GameForm.Print("価格ｱｯﾌﾟ基準 今の住民" + GameForm.HumanChokin[GameForm.ItemHuman] + "両 工芸品の上限" + num2);
								if (GameForm.HumanChokin[GameForm.ItemHuman] < num2)
								{
									num3 = num2 - GameForm.HumanChokin[GameForm.ItemHuman];
									int rise = 0;
									GameForm.Print("価格ｱｯﾌﾟ計算 今の住民" + GameForm.HumanChokin[GameForm.ItemHuman] + "両 工芸品の上限" + num2 + "両 上限まであと" + num3);
									if (num3 >= 60)
									{
										rise = 25 + GameForm.Rndm(15);
									}
									else if (num3 >= 30)
									{
										rise = 15 + GameForm.Rndm(10);
									}
									else if (num3 > 0)
									{
										rise = 10 + GameForm.Rndm(6);
									}
									num = GameForm.HumanChokin[GameForm.ItemHuman];
									GameForm.HumanChokin[GameForm.ItemHuman] += rise;
									num2 = GameForm.HumanChokin[GameForm.ItemHuman];
									GameForm.KougeiUseHanbai = num2 - num;
								}
								// The resident's home gains value up to half of the item's
								// KougeiKokudaka. KougeiUseKokudaka is the before and after
								// difference of CallBillKokudaka, not the raw rise added to
								// BillUpKokudaka.
								num3 = GameForm.KougeiKokudaka(GameForm.KougeiIndex) / 2;
								if (GameForm.CallBillKokudaka(GameForm.HumanHome[GameForm.ItemHuman]) < num3)
								{
									int num6 = num3 - GameForm.CallBillKokudaka(GameForm.HumanHome[GameForm.ItemHuman]);
									int rise = 0;
									GameForm.Print("石高ｱｯﾌﾟ計算 今の建物" + GameForm.CallBillKokudaka(GameForm.HumanHome[GameForm.ItemHuman]) + " 工芸品の上限" + num3 + " 上限まであと" + num6);
									if (num6 >= 100)
									{
										rise = 25 + GameForm.Rndm(15);
									}
									else if (num6 >= 50)
									{
										rise = 20 + GameForm.Rndm(10);
									}
									else if (num6 >= 20)
									{
										rise = 10 + GameForm.Rndm(6);
									}
									else if (num6 > 0)
									{
										// In the smallest band the rise is Rndm(8) alone and can
										// be zero, which leaves the item with no effect.
										rise = GameForm.Rndm(8);
									}
									num = GameForm.CallBillKokudaka(GameForm.HumanHome[GameForm.ItemHuman]);
									GameForm.BillUpKokudaka[GameForm.HumanHome[GameForm.ItemHuman]] += (short)rise;
									num2 = GameForm.CallBillKokudaka(GameForm.HumanHome[GameForm.ItemHuman]);
									GameForm.KougeiUseKokudaka = num2 - num;
								}
							}
							else if (GameForm.ItemBill >= 0)
							{
								GameForm.Print(GameForm.KougeiName[GameForm.KougeiIndex] + "を建物に使用");
								// For a building, the sale value rises by one BillUpHanbai step
								// while it is below KougeiUpPara[item][8].
								if (GameForm.CallHanbai(0, GameForm.ItemBill) < GameForm.KougeiUpPara[GameForm.KougeiIndex][8])
								{
									GameForm.Print("価格ｱｯﾌﾟ計算 今の建物" + GameForm.CallHanbai(0, GameForm.ItemBill) + "両 工芸品の上限" + GameForm.KougeiUpPara[GameForm.KougeiIndex][8] + "両");
									num = GameForm.CallHanbai(0, GameForm.ItemBill);
									GameForm.BillUpHanbai[GameForm.ItemBill]++;
									num2 = GameForm.CallHanbai(0, GameForm.ItemBill);
									GameForm.KougeiUseHanbai = num2 - num;
								}
								// The building's value cap is the item's value times its affinity
								// with the building's affinity class, at 5 percent per affinity
								// point. The division comes after the multiplication, so a value
								// of 1000 with affinity 4 gives 200. Affinity 0 gives a cap of 0,
								// so there is no rise.
								num3 = GameForm.KougeiKokudaka(GameForm.KougeiIndex) * (GameForm.KougeiAisyo[GameForm.KougeiIndex][GameForm.KentikuAisyo[GameForm.BillKentiku[GameForm.ItemBill]]] * 5) / 100;
								GameForm.Print("相性パーセントUP " + GameForm.KougeiAisyo[GameForm.KougeiIndex][GameForm.KentikuAisyo[GameForm.BillKentiku[GameForm.ItemBill]]] * 5 + " " + GameForm.CallBillKokudaka(GameForm.ItemBill) + " " + num3);
								if (GameForm.CallBillKokudaka(GameForm.ItemBill) < num3)
								{
									int num7 = num3 - GameForm.CallBillKokudaka(GameForm.ItemBill);
									int rise = 0;
									GameForm.Print("石高ｱｯﾌﾟ計算 今の建物" + GameForm.CallBillKokudaka(GameForm.ItemBill) + " 工芸品の上限" + num3 + " 上限まであと" + num7);
									// The bands are gaps of 500, 300, 100, 50 and more than 0.
									// They scale the affinity by 3, 2, 2, 1 and 1 and add less and
									// less randomness. The last band adds none.
									if (num7 >= 500)
									{
										rise = GameForm.KougeiAisyo[GameForm.KougeiIndex][GameForm.KentikuAisyo[GameForm.BillKentiku[GameForm.ItemBill]]] * 3 + GameForm.Rndm(15);
									}
									else if (num7 >= 300)
									{
										rise = GameForm.KougeiAisyo[GameForm.KougeiIndex][GameForm.KentikuAisyo[GameForm.BillKentiku[GameForm.ItemBill]]] * 2 + GameForm.Rndm(15);
									}
									else if (num7 >= 100)
									{
										rise = GameForm.KougeiAisyo[GameForm.KougeiIndex][GameForm.KentikuAisyo[GameForm.BillKentiku[GameForm.ItemBill]]] * 2 + GameForm.Rndm(10);
									}
									else if (num7 >= 50)
									{
										rise = GameForm.KougeiAisyo[GameForm.KougeiIndex][GameForm.KentikuAisyo[GameForm.BillKentiku[GameForm.ItemBill]]] * 1 + GameForm.Rndm(8);
									}
									else if (num7 > 0)
									{
										rise = GameForm.KougeiAisyo[GameForm.KougeiIndex][GameForm.KentikuAisyo[GameForm.BillKentiku[GameForm.ItemBill]]] * 1;
									}
									num = GameForm.CallBillKokudaka(GameForm.ItemBill);
									GameForm.BillUpKokudaka[GameForm.ItemBill] += (short)rise;
									num2 = GameForm.CallBillKokudaka(GameForm.ItemBill);
									GameForm.KougeiUseKokudaka = num2 - num;
									GameForm.Print("ｱｯﾌﾟした数値 " + GameForm.KougeiUseKokudaka);
								}
							}
							// One item use is spent only if at least one effect changed a value. A
							// use with no effect keeps its power, but the money is still charged.
							int count = 0;
							if (GameForm.KougeiUseHanbai != 0)
							{
								count++;
							}
							for (i = 0; i < 4; i++)
							{
								if (GameForm.KougeiUsePara[i] != 0)
								{
									count++;
								}
							}
							if (GameForm.KougeiUseKokudaka != 0)
							{
								count++;
							}
							if (count > 0)
							{
								GameForm.KougeiHave[GameForm.KougeiIndex]--;
							}
							// Mode 28 shows the result and leads back to this list.
							GameForm.ModeForm = 28;
						}
					}
				}
				return true;
			}
			//:5==============================
			//:家臣のメニュー☆（＾～＾）
			//:5==============================
			if (GameForm.ModeForm == 23)
			{
				//: ON 50 ＧＯＴＯ 4940
				if (canvas_.CheckKeyRepeat(Input.Key.RIGHT))
				{
					// StatusX wraps over three columns, 0 to 2, in both directions. The only exit
					// is cancel, back to mode 0.
					GameForm.StatusX++;
					if (GameForm.StatusX > 2)
					{
						GameForm.StatusX = 0;
					}
				}
				//: ON 52 ＧＯＴＯ 4941
				if (canvas_.CheckKeyRepeat(Input.Key.LEFT))
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = 2;
					}
				}
				//:【I】ｷｬﾝｾﾙキー☆（＾▽＾）
				if (canvas_.CheckKeyPulse(Input.Key.CANCEL))
				{
					GameForm.ModeForm = 0;
				}
				return true;
			}
			//:6==============================
			//:職人工芸品制作☆（＾～＾）
			//:6==============================
			if (GameForm.ModeForm == 24)
			{
				// FormX 0 waits for yes or cancel, and FormX 1 waits to dismiss the result.
				if (GameForm.FormX == 0)
				{
					//:【I】ｷｬﾝｾﾙキー☆（＾▽＾）
					if (canvas_.CheckKeyPulse(Input.Key.CANCEL))
					{
						GameForm.ModeForm = 10;
						GameForm.LoadForm(GameForm.ModeForm);
					}
					//:【Z】実行キー☆（＾▽＾）
					if (canvas_.CheckKeyPulse(Input.Key.DO))
					{
						// ChosenHiyou is charged first. The crafting succeeds when Rndm(3) returns
						// 0 or 1, and on success KougeiEnabled is set to 3 at once.
						if (GameForm.Shikin < GameForm.ChosenHiyou)
						{
							GameForm.AddKaiwa("資金が足りません…", GameForm.ModeForm);
						}
						else
						{
							GameForm.Calcu(-GameForm.ChosenHiyou, 4);
							GameForm.ChosenSuccess = 0;
							num = GameForm.Rndm(3);
							if (num <= 1)
							{
								GameForm.ChosenSuccess = 1;
							}
							if (GameForm.ChosenSuccess == 1)
							{
								GameForm.KougeiEnabled[GameForm.KougeiIndex] = 3;
								GameForm.AddMessage(0, 0, LT("『<0>』が完成しました", LT(GameForm.KougeiName[GameForm.KougeiIndex])));
							}
							GameForm.EventAnimeMode = 0;
							GameForm.FormTime = 0;
							GameForm.FormX = 1;
						}
					}
				}
				else if (GameForm.FormX == 1 && canvas_.CheckKeyPulse(Input.Key.DO) && GameForm.FormUnload == 1)
				{
					// As in the other result screens, FormUnload must be 1 before the result is
					// accepted, and it is cleared here.
					GameForm.FormUnload = 0;
					GameForm.ModeForm = 0;
					if (GameForm.ChosenSuccess == 1 && GameForm.KougeiEnabled[GameForm.KougeiIndex] == 2)
					{
						GameForm.KougeiEnabled[GameForm.KougeiIndex] = 3;
						GameForm.SoundPlay(1, 3);
						GameForm.AddKaiwa(LT("<0>の|制作に成功しました", LT(GameForm.KougeiName[GameForm.KougeiIndex])), 0, 0, 14, 3);
						GameForm.EventStringCenter = -1;
						GameForm.EventGraphic = 0;
						GameForm.EventGChange(4, GameForm.EventGraphic);
						GameForm.ModeForm = 25;
					}
				}
				return true;
			}
			//:【3】会話フォーム☆（＾～＾）
			if (GameForm.ModeForm == 25)
			{
				//: ON 50 ＧＯＴＯ 5100
				//: ON 52 ＧＯＴＯ 5100
				if (canvas_.CheckKeyRepeat(Input.Key.RIGHT) || canvas_.CheckKeyRepeat(Input.Key.LEFT))
				{
					// Talk pages are groups of three lines. The last page is (KaiwaMax-1)/3, so 7
					// lines give pages 0 to 2. The arrows toggle the yes or no choice only on that
					// last page, and only while EventYesNo is not negative.
					if (GameForm.KaiwaPage >= (GameForm.KaiwaMax - 1) / 3 && GameForm.EventYesNo >= 0)
					{
						GameForm.EventYesNo++;
						GameForm.EventYesNo %= 2;
					}
				}
				//:【Z】【I】実行キー☆（＾▽＾）
				if (canvas_.CheckKeyPulse(Input.Key.DO) || (Config.DEBUG_CMD && canvas_.CheckKeyState(Input.Key.ALT)))
				{
					// A page can be advanced only after EventTextTime reaches 17. With
					// Config.DEBUG_CMD set, holding ALT works like the confirm key.
					if (GameForm.EventTextTime >= 17)
					{
						if (GameForm.KaiwaPage < (GameForm.KaiwaMax - 1) / 3)
						{
							GameForm.EventTextTime = 0;
							GameForm.KaiwaPage++;
							// When the next page is the one EventNextLoad names, the pending
							// EventNextGraph picture is shown.
							if (GameForm.EventNextLoad == GameForm.KaiwaPage)
							{
								GameForm.EventGraphic = GameForm.EventNextGraph;
								GameForm.EventGChange(4, GameForm.EventGraphic);
							}
						}
						else
						{
							// On the last page the conversation state is cleared. Any pending
							// EventNextShikin payment is made once with its own mode, and then
							// EventActionMode decides what follows.
							GameForm.EventGraphMode = 0;
							GameForm.EventFukiIndex = 0;
							GameForm.EventFukiTime = 0;
							GameForm.EventStringCenter = 0;
							GameForm.EventNextLoad = 0;
							GameForm.KaiwaPage = 0;
							GameForm.EventSeitoMax = 0;
							if (GameForm.EventNextShikin != 0)
							{
								GameForm.Calcu(GameForm.EventNextShikin, GameForm.EventNextShikinMode);
							}
							GameForm.EventNextShikin = 0;
							GameForm.EventObjecMode = 0;
							GameForm.EventCaption = string.Empty;
							GameForm.EventChinpan = 0;
							switch (GameForm.EventActionMode)
							{
							case 0:
								// Action 0 returns to the screen saved in EventModoriForm and
								// starts any queued background music.
								GameForm.ModeForm = GameForm.EventModoriForm;
								GameForm.EventModoriForm = 0;
								if (GameForm.SoundNextBGM > 0)
								{
									GameForm.SoundBGM = GameForm.SoundNextBGM;
									GameForm.SoundNextBGM = 0;
									GameForm.SoundPlay(0, GameForm.SoundBGM);
								}
								GameForm.EventActionMode = 0;
								break;
							case 1:
								// Action 1 pays the new resident's home value times 4 as income. A
								// value of 30 pays 120. The first move-in also shows a one-time
								// help text.
								num = GameForm.CallBillKokudaka(GameForm.HumanHome[GameForm.HumanIndex]) * 4;
								GameForm.Calcu(num, 0);
								GameForm.AddMessage(0, 0, LT("<0> <1>さん入居 +<2>", LT(GameForm.JobName[GameForm.HumanJobIndex[GameForm.HumanIndex]]) + "\t" + GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]] + "\t" + YEN(num)));
								GameForm.ModeForm = 0;
								if (GameForm.HelpTalk[2] == 0)
								{
									GameForm.HelpTalk[2] = 1;
									GameForm.AddKaiwa("おめでとうございます!!|初めての入居者がわたし達の藩にやってきました。/入居した場所の石高の４倍の現金が藩の収入として手に入りました。/さらに毎年３月には石高や職業に応じた年貢も納めてくれます。/今後もどんどん住民が増えると良いですね!!", 0);
								}
								break;
							case 2:
								// Action 2 calls SoundPlay(0, -1) and then shows the message for
								// the current TownStar, from 2 to 5. Other values add no message.
								GameForm.SoundPlay(0, -1);
								if (GameForm.TownStar == 2)
								{
									GameForm.AddKaiwa("おめでとうございます!!|町の規模が拡大すれば研究できるお店が出現したり、新たな移住者も増えるようです。", 0);
								}
								else if (GameForm.TownStar == 3)
								{
									GameForm.TownHisyoGraph = 1;
									GameForm.AddKaiwa("実に順調に成長していますね!!わたしもご褒美に座布団をもらいました、ひざが楽ちんです。/次の規模拡大には「横丁」が必要なようです。/横丁とは、いくつかの相性の良いお店が密集した地区に与えられる名称です。/「ﾒﾆｭｰ」の「横丁図鑑」を見ながら建設に挑戦してみましょう!!", 0);
								}
								else if (GameForm.TownStar == 4)
								{
									GameForm.AddKaiwa("大変好調に成長していますね!!/総石高を増やすために工芸品の制作にも積極的に挑戦してみましょう。", 0);
								}
								else if (GameForm.TownStar == 5)
								{
									GameForm.AddKaiwa("つ、ついにここまで来ましたね…!!/さらなる総石高の増強をめざし、日本一の城下町をめざしましょう。", 0);
								}
								break;
							case 3:
								text = string.Empty;
								// Action 3 uses the traveller's own memo text if
								// RyokoMemo[index][1] is not empty. Otherwise it fills a template
								// with the leader's name, the trip memo and the town name, and
								// then sets KaiwaNextAction to 8.
								if (java.lang.StringEx.Length(GameForm.RyokoMemo[GameForm.RyokoIndex][1]) > 0)
								{
									text = LT(GameForm.RyokoMemo[GameForm.RyokoIndex][1]);
								}
								else
								{
									text = LT("はじめまして、わたしは旅行ツアーの代表を務める<0>と申します。/私達の旅の目的としては、<1>/しばらく<2>にお邪魔させて頂きますのでよろしくお願いします。", LT(GameForm.ZyuminName[GameForm.ZyuminPointIndex[GameForm.RyokoZyuminPoint[GameForm.RyokoIndex][0]]]) + "\t" + LT(GameForm.RyokoMemo[GameForm.RyokoIndex][0]) + "\t" + GameForm.TownName);
								}
								GameForm.AddKaiwa(text, 0, 1, 14, 4, GameForm.Seibetu(GameForm.ZyuminPointIndex[GameForm.RyokoZyuminPoint[GameForm.RyokoIndex][0]]), GameForm.ZyuminFace[GameForm.ZyuminPointIndex[GameForm.RyokoZyuminPoint[GameForm.RyokoIndex][0]]], GameForm.ZyuminBody[GameForm.ZyuminPointIndex[GameForm.RyokoZyuminPoint[GameForm.RyokoIndex][0]]]);
								GameForm.KaiwaNextAction = 8;
								break;
							}
							// Every closing path resets EventActionMode and sets EventYesNo to -1,
							// which turns off the yes or no toggle for the next conversation.
							GameForm.EventActionMode = 0;
							GameForm.EventYesNo = -1;
						}
						// KeyTime is set to -999 on every confirm press that passes the
						// EventTextTime gate, both when turning a page and when closing.
						GameForm.KeyTime = -999;
					}
				}
				return true;
			}
			//:8==============================
			//:研究☆（＾～＾）
			//:8==============================
			if (GameForm.ModeForm == 26)
			{
				//: ON 50 ＧＯＴＯ 4086
				//: ON 52 ＧＯＴＯ 4086
				if (canvas_.CheckKeyRepeat(Input.Key.RIGHT) || canvas_.CheckKeyRepeat(Input.Key.LEFT))
				{
					// Yes starts research on KentikuIndex. It takes KenkyuCost slots 0 to 3 from
					// the four point pools and slot 4 as money through Calcu mode 6. No, or
					// cancel, restores mode 3 with LoadForm.
					GameForm.StatusX++;
					GameForm.StatusX %= 2;
				}
				//:【I】ｷｬﾝｾﾙキー☆（＾▽＾）
				if (canvas_.CheckKeyPulse(Input.Key.CANCEL))
				{
					GameForm.ModeForm = 3;
					GameForm.LoadForm(GameForm.ModeForm);
				}
				//:【Z】実行キー☆（＾▽＾）
				if (canvas_.CheckKeyPulse(Input.Key.DO))
				{
					if (GameForm.StatusX == 0)
					{
						GameForm.KentikuTimeKenkyu[GameForm.KentikuIndex] = 1;
						for (i = 0; i < 4; i++)
						{
							GameForm.KenkyuPoint[i] -= GameForm.KenkyuCost(0, GameForm.KentikuIndex, i);
						}
						GameForm.Calcu(-GameForm.KenkyuCost(0, GameForm.KentikuIndex, 4), 6);
						GameForm.AddMessage(0, 0, LT("『<0>』の研究を開始", LT(GameForm.KentikuName[GameForm.KentikuIndex])));
						GameForm.ModeForm = 0;
					}
					else if (GameForm.StatusX == 1)
					{
						GameForm.ModeForm = 3;
						GameForm.LoadForm(GameForm.ModeForm);
					}
				}
				return true;
			}
			//:9==============================
			//:住民転職☆（＾～＾）
			//:9==============================
			if (GameForm.ModeForm == 27)
			{
				//: ON 50 ＧＯＴＯ 5720
				if (canvas_.CheckKeyRepeat(Input.Key.UP))
				{
					// Five rows are shown (StatusY 0 to 4) over List, with the same scrolling and
					// wraparound as the craft list, but with 4 in place of 5.
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 0;
						GameForm.FormY--;
						if (GameForm.FormY < 0)
						{
							GameForm.StatusY = 4;
							GameForm.FormY = GameForm.ListMax - 4 - 1;
							if (GameForm.FormY < 0)
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				//: ON 52 ＧＯＴＯ 5721
				if (canvas_.CheckKeyRepeat(Input.Key.DOWN))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 4)
					{
						GameForm.StatusY = 4;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.ListMax - 4 - 1)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				//:【I】ｷｬﾝｾﾙキー☆（＾▽＾）
				if (canvas_.CheckKeyPulse(Input.Key.CANCEL))
				{
					// Cancel returns to whichever screen ModeFormBack holds.
					GameForm.ModeForm = GameForm.ModeFormBack;
					GameForm.LoadForm(GameForm.ModeForm);
				}
				//:【Z】実行キー☆（＾▽＾）
				if (canvas_.CheckKeyPulse(Input.Key.DO) && GameForm.FormY + GameForm.StatusY < GameForm.ListMax)
				{
					GameForm.JobIndex = GameForm.List[GameForm.FormY + GameForm.StatusY];
					// num is the resident's total level across all jobs. A job with JobPoint 3 is
					// blocked when the resident has no level in slot 3 and the total is under 12.
					// JobPoint 4 works the same way with slot 4 and 16. A total of 10 with slot 3
					// at 0 blocks a JobPoint 3 job.
					num = 0;
					for (i = 0; i < GameForm.JobMax; i++)
					{
						num += GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][i];
					}
					num2 = 0;
					if (GameForm.JobPoint[GameForm.JobIndex] <= 2)
					{
						num2 = 0;
					}
					else if (GameForm.JobPoint[GameForm.JobIndex] == 3)
					{
						if (GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][3] == 0 && num < 12)
						{
							num2 = 1;
						}
					}
					else if (GameForm.JobPoint[GameForm.JobIndex] == 4 && GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][4] == 0 && num < 16)
					{
						num2 = 1;
					}
					// The checks come in this order: already in this job, the experience rule,
					// then money.
					if (GameForm.HumanJobIndex[GameForm.HumanIndex] == GameForm.JobIndex)
					{
						GameForm.AddKaiwa(LT("<0>さんは|現在<1>に就いています。", GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]] + "\t" + LT(GameForm.JobName[GameForm.JobIndex])), GameForm.ModeForm);
					}
					else if (num2 == 1)
					{
						GameForm.AddKaiwa(LT("<0>へ転職するには、他の職業である程度経験を積んでいないといけないようです。", LT(GameForm.JobName[GameForm.JobIndex])), GameForm.ModeForm);
					}
					else if (GameForm.Shikin < GameForm.JobHiyou[GameForm.JobIndex])
					{
						GameForm.AddKaiwa("資金が足りません…", GameForm.ModeForm);
					}
					else
					{
						// Changing job charges JobHiyou through Calcu mode 6, resets the job
						// experience, and raises the new job's level to at least 1.
						GameForm.Calcu(-GameForm.JobHiyou[GameForm.JobIndex], 6);
						GameForm.HumanJobIndex[GameForm.HumanIndex] = (sbyte)GameForm.JobIndex;
						GameForm.HumanJobKeiken[GameForm.HumanIndex] = 0;
						if (GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][GameForm.HumanJobIndex[GameForm.HumanIndex]] == 0)
						{
							GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][GameForm.HumanJobIndex[GameForm.HumanIndex]] = 1;
						}
						// The opening line is chosen at random. A draw under 30 gives one
						// greeting, under 70 gives another, and anything higher gives no opening
						// line. The closing line depends on whether the job is already at level 5.
						num = GameForm.Rndm(100);
						text = string.Empty;
						if (num < 30)
						{
							text = LT("ありがとうございます。|<0>に転職しました!!/", LT(GameForm.JobName[GameForm.JobIndex]));
						}
						else if (num < 70)
						{
							text = LT("実はここだけの話ですが、|前から<0>に憧れてたんですよ!!/", LT(GameForm.JobName[GameForm.JobIndex]));
						}
						if (GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][GameForm.HumanJobIndex[GameForm.HumanIndex]] == 5)
						{
							text += LT("既にこの道を極めてますが、新しい発見が出来るよう頑張っていきます。");
						}
						else
						{
							text += LT("今後はこの道を極めていけるよう頑張っていきます。");
						}
						GameForm.AddKaiwa(text, 0, 1, 14, 4, GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex]), GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex));
					}
				}
				return true;
			}
			//:10==============================
			//:工芸品使用結果☆（＾～＾）
			//:10==============================
			if (GameForm.ModeForm == 28)
			{
				//:【Z】実行キー☆（＾▽＾）
				if (canvas_.CheckKeyPulse(Input.Key.DO) && GameForm.FormUnload == 1)
				{
					// Mode 22 is restored with LoadForm. The effect count is worked out again from
					// the KougeiUse fields, and a one-time help text explains that an item with no
					// effect kept its power.
					GameForm.FormUnload = 0;
					GameForm.ModeForm = 22;
					GameForm.LoadForm(GameForm.ModeForm);
					int count = 0;
					if (GameForm.KougeiUseHanbai != 0)
					{
						count++;
					}
					for (i = 0; i < 4; i++)
					{
						if (GameForm.KougeiUsePara[i] != 0)
						{
							count++;
						}
					}
					if (GameForm.KougeiUseKokudaka != 0)
					{
						count++;
					}
					if (GameForm.HelpTalk[9] == 0 && count == 0)
					{
						GameForm.HelpTalk[9] = 1;
						GameForm.AddKaiwa("工芸品が効かなかったようですね…残りパワーは消耗してないのでご安心下さい。/他の建物や住民に使うと効果が発揮されるかもしれません!!", GameForm.ModeForm);
					}
				}
				return true;
			}
			//:【*】更新☆（＾～＾）
			return true;
		}
	}
}
