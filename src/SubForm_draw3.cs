using System;

namespace form
{
    public partial class SubForm : MyFormBase
    {
        private void _draw3(Graphics g)
        {
			Font saveFont = g.GetFont();

			if (GameForm.ModeForm == 7)
			{
				GameForm.DrawWindow(g, 180, 180, 11, LT("遊び方") + " " + (GameForm.HelpX + 1) + "/25");
				GameForm.DrawBox(g, 37, 66, 203, 213);

				GameView.AddTouch(g, 1, 40 - GameForm.KeyAnimeT / 4 % 3, 48, apdat_.resCom_.seb[0], 3, 16);
				GameView.AddTouch(g, 1, 200 + GameForm.KeyAnimeT / 4 % 3, 48, apdat_.resCom_.seb[0], 1, 18);

                g.SetColor(0, 0, 60);
				int help_page_now = 0;

                if (GameForm.HelpX == 24)
				{
					//制作者

					g.DrawString("このゲームについて", 120, 78, 2);
					int[] keyframe = { 0, 0, 3, 3, 4, 4, 4, 3, 3, 0, 0, 0, 3, 3, 4, 4, 4, 3, 3, 0, 0, 0, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 0 };
					help_page_now = GameForm.KeyAnimeT % 46;

					if (help_page_now >= keyframe.Length - 1)
					{
						help_page_now = keyframe.Length - 1;
					}
					int pose_now = keyframe[help_page_now];

					//千と千尋を描画
					g.SetColor(64, 64, 64);
					g.FillRect(65, 99, 110, 62);
					g.SetClip(66, 100, 108, 60);

					g.DrawImage(GameForm.imgEvent[0], 66, 100, 42, 15, 108, 60);
					g.DrawImage(GameForm.imgEvent[0], 86, 138, 0, 80, 25, 19);

					GameForm.DrawHuman(g, 89, 128, 90, 0, 21);
					GameForm.DrawHuman(g, 130, 127, 53, 51, 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 5 % 4]);
					GameForm.DrawHuman(g, 164, 122, 49, 50, 0);


					g.ClearClip();

					//ハクと湯バーバが喜ぶ
					GameForm.DrawYorokobi(g, 45, 126, 5, 0, GameForm.KeyAnimeT);
					GameForm.DrawYorokobi(g, 179, 126, 0, 0, GameForm.KeyAnimeT);

					g.DrawString(LT("大江戸タウンズ") + (Config.TRIAL_VERSION ? " Lite" : ""), 120, 170, 2);
					g.DrawString("(C)ミナトゲームス", 120, 188, 2);
				}
                else
                {
					//ゲームのヘルプ
					string[] game_help = { 
						"　このゲームは江戸時代の",
						"町開発シミュレーションゲ",
						"ームです。",
						"　城下町を発展させながら",
						"住民を成長させて、工芸品",
						"を集めて日本一の総石高を",
						"めざしましょう。",

						"▼ゲームの流れ",
						"　入居募集を行い住民を増",
						"やして行きます。",
						"　建物の研究を行い、マッ",
						"プに配置をして藩全体の総",
						"石高を増やしていきましょ",
						"う。",

						"▼石高とは",
						"　建物や住民の経済価値を",
						"示す数値です。",
						"　工芸品にも石高があり、",
						"全てを合計したものが総石",
						"高として集計され、毎年ラ",
						"ンキングが開催されます。",

						"▼住民の動き",
						"　道でつながったお店に買",
						"い物に行き、お金がなくな",
						"ると働いて稼ぎます。",
						"　移動できる距離に制限が",
						"ありますが、乗り物に乗る",
						"と延長が出来ます。",

						"▼住民の働く場所",
						"　農民は畑で、職人と商人",
						"は問屋で働いて稼ぎます。",
						"　お城では全ての職業が収",
						"入を得る場合があります。",
						"　職業Lvや職場周辺の建物",
						"により収入は増えます。",

						"▼住民を増やすには",
						"　藩の総石高をあげて魅力",
						"的な町にすると多くの住民",
						"がやってきます。",
						"　入居した土地の石高に応",
						"じて藩に現金収入がもたら",
						"されます。",

						"▼住民のパラメータ 1",
						"■知恵",
						"　新しい建物を発見したり",
						"職業Lvが上がりやすい。",
						"■忠誠",
						"　高いほど勤勉に働き財布",
						"の中身が増えやすい。",

						"▼住民のパラメータ 2",
						"■魅力",
						"　外出したり、他の住民と",
						"集まりやすくなる。",
						"■才能",
						"　研究ポイントや工芸品を",
						"発見しやすい。",

						"▼年貢",
						"　年度末に住民から現金で",
						"おさめられます。住宅の大",
						"さと石高によって金額が増",
						"えていきます。",
						"　年貢を払っても住民の財",
						"布は減りません。",

						"▼研究ポイントとは",
						"「食品」「武力」",
						"「技術」「学問」",
						"　お店で買い物したり住民",
						"同士が会話すると発見され",
						"て建物の研究や工芸品の制",
						"作に使えます。",

						"▼町の規模",
						"　住民やお店が増えて横丁",
						"が多くあると拡大します。",
						"　発見される建物や工芸品",
						"が増えて、旅行客も多く来",
						"るようになります。",
						"",

						"▼お店のパラメータ",
						"　住民がお店に入ると能力",
						"が成長し「食品」「武力」",
						"などの研究ポイントを見つ",
						"ける事があります。",
						"　利用者が増えると建物の",
						"レベルがあがります。",

						"▼建物の相性",
						"　家のまわりに井戸を建て",
						"たり相性が良い建物を置く",
						"と石高がアップします。",
						"　家のまわりは自然物を、",
						"お店の周囲は産業を集める",
						"と効果的なようです。",

						"▼お城の特徴",
						"　全ての職業が収入を得ら",
						"れ転職も行えます。",
						"　遠くの範囲まで他の建物",
						"との相性が発生し、総石高",
						"をあげるのに重要な役割を",
						"果たします。",

						"▼工芸品とは",
						"「虎の屏風」「西陣織」な",
						"ど高い石高価値を持つ特別",
						"なアイテムです。",
						"　職人が制作を行え、完成",
						"すると建物などに使うこと",
						"ができます。",

						"▼工芸品の制作",
						"　問屋のまわりの建物から",
						"新しい工芸品の設計図が見",
						"つかる場合があります。",
						"　研究ポイントを使って制",
						"作に挑戦し知恵や才能が高",
						"いと成功率もあがります。",

						"▼工芸品の使用",
						"　お店や住民に使うと石高",
						"や財布の中身が増えること",
						"があります。",
						"　レベルを上げると価値に",
						"磨きがかかり残りパワーも",
						"回復します。",

						"▼旅行者",
						"　全国を巡っている旅人が",
						"藩を訪れます。",
						"　横丁や工芸品が多いほど",
						"旅客は増え、目的を達成す",
						"るとステキなプレゼントを",
						"もらえます。",

						"▼職業について 1",
						"■農民",
						"　畑で働き能力も平均的な",
						"人々です。",
						"■職人",
						"　才能が高めで工芸品が制",
						"作できます。",

						"▼職業について 2",
						"■商人",
						"　使うお金が多くなり、よ",
						"く働くようになります。",
						"■武士",
						"　お城で働き家の石高が多",
						"い。城が遠いと畑で働く。",

						"▼横丁とは",
						"　相性の良い建物を近くに",
						"集めると発生します。",
						"　周囲にある建物を巻き込",
						"み建物の石高や商品価格が",
						"大幅にパワーアップして町",
						"が発展しやすくなります。",

						"▼ゲームのコツ",
						"　最初は無理をせずに資金",
						"や研究ポイントの使い道に",
						"注意をしましょう。",
						"　住民が増えてきたら相性",
						"の良い建物や横丁を建てて",
						"商品価格をあげましょう。",

						"▼エンディング",
						"　ゲームが 16年3月末にな",
						"ると迎えます。ここまでの",
						"最高資金とｸﾘｱﾎﾟｲﾝﾄはハイ",
						"スコアに登録できます。",
						"　その後もずっとゲームは",
						"続けることができます。",

						"▼その他",
						"　エンディング時のパラメ",
						"ータの一部は次回プレイに",
						"も引き継がれます。",
						"　ゲームを進めると秘密の",
						"特別キャラが旅人として登",
						"場するかもしれません。",
					};

					//お城
					if (game_help[GameForm.HelpX * 7].IndexOf("▼お城") >= 0)
					{
						g.DrawImage(GameForm.imgDataIcon, 123 + (Jp() ? 0 : 63), 75, 53, 58, 15, 15);
					}
					for (int i = 0; i < 7; ++i)
					{
						if (game_help.Length > GameForm.HelpX * 7 + i)
						{
							g.DrawString(game_help[GameForm.HelpX * 7 + i], 48, 79 + 18 * i + 11 - 12);
						}
						else if (i == 0)
						{
							g.DrawString("遊び方は工事中です", 48, 79 + 18 * i + 11 - 12);
						}
					}
				}
			}

			//遊び方表紙
			if (GameForm.ModeForm == 8)
			{
				string[] menu = {
					"住民たち",	//0
					"城下町",	//1
					"建物一覧",	//2
					"収支情報",	//3
				};
				DrawMenu(g, menu, TSubMenuX, TSubMenuY, GameForm.StatusY);
			}

			
			if (GameForm.ModeForm == 9)
			{
				GameForm.DrawWindow(g, 210, 193, 0, "設定変更");
				GameForm.DrawBox(g, 21, 50, 219, 176);

				//メニュー部分
				int[] windowret = {
					43, 225, 213, 15,
					200, 200, 51, 221, 176, 19,
				};

				int left = windowret[WNDRET_BOX_LEFT] + 10;
				int top = windowret[WNDRET_BOX_TOP] + 10;
				int middle = left + 65;
				int right = windowret[WNDRET_BOX_RIGHT] - 15;

				for (int j = 0; j < 5; ++j)
				{

					//メモ：入力選択
					int item_width = 36;
					if (j == CONFIG_BGM || j == CONFIG_SE)
					{
						item_width = 54;
					}
					else if (j == CONFIG_ORIENTATION)
					{
						item_width = 48;
					}
					if (select_ == j)
					{
						g.SetColor(159, 189, 255);
						if (Jp())
						{
							g.FillRect(left - 1, top - 1, item_width + 2, 14);
						}
						else
						{
							g.FillRect(left - 1, top - 1, 56, 14);
						}
					}

					//項目名縦幅専用
					int body_left = left + 30;
					GameView.AddTouch(g, 6, -120, top - 6, 120 + body_left, 24, 131072 | j);
					g.SetColor(30, 30, 30);
					g.DrawString(CONFIG_NAMES[j], left, top);

					int value = GetTouchValue(CONFIG_VALUES[j]);
					if (CONFIG_VALUE_REVERSE[j])
					{
						value = (value + 1) % 2;
					}

					if (j == CONFIG_BGM || j == CONFIG_SE)
					{
						//数値
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(value, middle - 12, top, 4);
						GameView.AddTouch(g, 21, body_left, top - 6, middle + 20 - body_left, 24, 131072 | j,
							TouchOption.Create().ExtendValues(65552));
						GameView.AddTouch(g, 20, right - 20, top - 6, 240, 24, 131072 | j,
							TouchOption.Create().ExtendValues(65554));

						//ゲージ
						GameView.AddTouch(g, 19, middle + 25, top - 6, right - middle - 50, 24, CONFIG_VALUES[j],
							TouchOption.Drag(g.GetOriginX() + middle + 25, g.GetOriginY(), right - middle - 50, 0, 6, 0).Flag(4).ExtendValues(131072 | j));
					}
					else
					{
						for (int k = 0; k < CONFIG_VALUE_NAMES[j].Length; ++k)
						{
							//メモ：文字の上に背景
							int[] part_left_right = apdat_.GetEvenlyDivisionArea(middle, right, 2, k, 2);

							bool value_match = false;

							//背景
							if (j == CONFIG_ORIENTATION)
							{
								if (k == 0 && value == -1)
								{
									value_match = true;
								}
								if (k == 1 && value != -1)
								{
									value_match = true;
								}
							}
							else
							{
								if (value == k)
								{
									value_match = true;
								}
							}

							if (value_match)
							{
								g.SetColor(159, 189, 255);
								g.FillRect(part_left_right[0] + (part_left_right[1] - part_left_right[0]) / 2 - 26 - 1, top - 1, 54, 14);
							}


							g.SetColor(30, 30, 30);
							if (j == CONFIG_SPEED && k == 0 && apdat_.sysSave_.ints[11] == 0)
							{
								g.SetColor(128, 128, 128);
							}
							if (j == CONFIG_ORIENTATION && Config.TRIAL_VERSION && k == 0)
							{
								g.SetColor(128, 128, 128);
							}
							g.DrawString(CONFIG_VALUE_NAMES[j][k], part_left_right[0] + (part_left_right[1] - part_left_right[0]) / 2, top, 2);

							//タッチ
							int touchValue;
							if (j == CONFIG_ORIENTATION)
							{
								if (k == 0)
								{
									touchValue = -1;
								}
								else
								{
									touchValue = app_.GetOrientation();
								}
								if (j == CONFIG_ORIENTATION && k == 0 && Config.TRIAL_VERSION)
								{
									touchValue = app_.GetOrientation();
								}
							}
							else
							{
								touchValue = k;
								if (CONFIG_VALUE_REVERSE[j])
								{
									touchValue = (touchValue + 1) % 2;
								}
								//リストボックスのタイトルから始めてタッチすると
								//遅いを選んで元に戻すが動かないので調整
								if (j == CONFIG_SPEED
									&& k == 0
									&& apdat_.sysSave_.ints[11] == 0)
								{
									touchValue = 0;
								}
							}

							if (k == 0)
							{
								GameView.AddTouch(g, 6, body_left, top - 6,
									part_left_right[1] + 2 - body_left, 24, Tv(CONFIG_VALUES[j], touchValue), TouchOption.Create().ExtendValues(131072 | j));
							}
							else
							{
								GameView.AddTouch(g, 6, part_left_right[0] - 2, top - 6,
									240, 24, Tv(CONFIG_VALUES[j], touchValue), TouchOption.Create().ExtendValues(131072 | j));
							}
						}

						apdat_.resCom_.DrawSeb(g, middle - 7 - loopCounter_ % 20 / 5, top + 4, 0, 3);
						apdat_.resCom_.DrawSeb(g, right + loopCounter_ % 20 / 5, top + 4, 0, 1);
					}
					top += 24;
				}
				top = GetBoxFooterY(windowret[WNDRET_BOX_BOTTOM]);

				if (select_ == CONFIG_QUALITY)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString("速度優先にすると一部の演出や", windowret[WNDRET_BOX_LEFT] + 15, top, 17);
					g.DrawString("表示が削除されます", windowret[WNDRET_BOX_LEFT] + 15, top + 18, 17);
				}
				else if (select_ == CONFIG_SPEED)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString("ゲームの動作速度を変更します", windowret[WNDRET_BOX_LEFT] + 15, top, 17);

					g.SetColor(Graphics.GetColorOfRGB(200, 0, 0));
					g.DrawString("ｹﾞｰﾑをｸﾘｱすると変更できます", windowret[WNDRET_BOX_LEFT] + 15, top + 18);
				}
				else if (select_ == CONFIG_BGM || select_ == CONFIG_SE)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString("ゲーム中のボリュームを", windowret[WNDRET_BOX_LEFT] + 15, top, 17);
					g.DrawString("設定します", windowret[WNDRET_BOX_LEFT] + 15, top + 18, 17);
				}
				else if (select_ == CONFIG_ORIENTATION)
				{
					if (Config.TRIAL_VERSION)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						g.DrawString("横画面モードは", windowret[WNDRET_BOX_LEFT] + 15, top, 17);
						g.DrawString("正式版でご利用頂けます!!", windowret[WNDRET_BOX_LEFT] + 15, top + 18, 17);
					}
					else
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString("本体の向きに合わせて", windowret[WNDRET_BOX_LEFT] + 15, top, 17);
						g.DrawString("画面を回転するか設定します", windowret[WNDRET_BOX_LEFT] + 15, top + 18, 17);
					}
				}
			}
			if (GameForm.ModeForm == 10)
			{
				if (GameForm.FormPageNow == 0)
				{
					GameForm.DrawWindow(g, 220, 170, 11, LT("住民情報") + "  " + GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]);
				}
				else
				{
					GameForm.HumanIndex = GameForm.List[GameForm.StatusX];
					GameForm.DrawWindow(g, 220, 170, 11, LT("職人が制作に挑戦") + " " + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
					if (GameForm.ListMax > 1)
					{
						GameView.AddTouch(g, 1, 24 - GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 3, 16);
						GameView.AddTouch(g, 1, 214 + GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 1, 18);
					}

				}
				GameForm.DrawBox(g, 17, 85, 219, 195);

				if (GameForm.StatusY != select_ - scrollValue_ || GameForm.FormY != scrollValue_)
				{
					scrollValue_ = GameForm.FormY;
					select_ = GameForm.StatusY + scrollValue_;
				}
				GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { 2, 1, 131072 }).Flag(4));
				if (GameForm.FormY == 0)
				{
					g.SetColor(255, 255, 220);
					g.FillRect(28, 94, 93, 53);
					g.SetColor(255, 255, 220);
					g.FillRect(28, 148, 93, 17);
					g.SetClip(28, 94, 93, 53);
					if (GameForm.HumanHome[GameForm.HumanIndex] >= 0)
					{
						int sampleShiftX = 0;
						if (GameForm.KentikuKatati[GameForm.BillKentiku[GameForm.HumanHome[GameForm.HumanIndex]]] == 1)
						{
							sampleShiftX = 15;
						}
						else if (GameForm.KentikuKatati[GameForm.BillKentiku[GameForm.HumanHome[GameForm.HumanIndex]]] == 2)
						{
							sampleShiftX = -15;
						}
						GameForm.DrawBillSample(g, 42 + sampleShiftX, 105, GameForm.BillKentiku[GameForm.HumanHome[GameForm.HumanIndex]]);
					}
					g.ClearClip();
					GameForm.DrawHuman(g, 86, 114, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 3 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
					//現在の行動
					if (GameForm.FormPageNow == 0)
					{
						if (GameForm.StatusX == 0)
						{
							if (GameForm.KaishaPListMax[26] == 0)
							{
								g.SetColor(30, 30, 30);
								g.DrawString("お城があると転職できます", 120, 198, 2);
							}
							else
							{
								g.SetColor(60, 100, 200);
								g.DrawString("上下で移動 決定で転職します", 120, 198, 2);
							}
						}
						else
						{
							g.SetColor(60, 100, 200);
							g.DrawString("決定で工芸品を使用します", 120, 198, 2);
						}
						g.SetColor(255, 177, 159);
						g.FillRect(33 + 96 * GameForm.StatusX, 171, 78, 14);
						g.DrawImage(GameForm.imgMain, 33 + 96 * GameForm.StatusX + 72 + 6 - GameForm.KeyAnimeT / 5 % 3, 173, 66, 0, 16, 10);

						GameView.AddTouch(g, 3, 33, 171, 78, 14, 196608 * 5);
						GameView.AddTouch(g, 3, 129, 171, 78, 14, 196608 * 5 | 1);
						g.SetColor(30, 30, 30);
						if (GameForm.KaishaPListMax[26] == 0)
						{
							g.SetColor(100, 100, 100);
						}
						g.DrawString("職業を変更", 72, 172, 2);
						g.SetColor(30, 30, 30);
						g.DrawString("工芸品を使う", 168, 172, 2);
					}
					else if (GameForm.FormPageNow == 1)
					{
						GameForm.DrawFukidashi(g, 94, 112, 57, 0, 0);
						g.SetColor(30, 30, 30);
						g.DrawString(LT("<0>さんが挑戦します", LT(GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]])), 120, 172, 2);
						g.SetColor(255, 177, 159);
						g.FillRect(52, 197, 136, 14);
						g.DrawImage(GameForm.imgMain, 185 + GameForm.KeyAnimeT / 6 % 2, 200, 66, 0, 16, 10);
						g.SetColor(30, 30, 30);
						if (GameForm.KougeiLevel[GameForm.KougeiIndex] == 0)
						{
							g.DrawString("決定で制作開始", 120, 198, 2);
						}
						else
						{
							g.DrawString("決定でﾚﾍﾞﾙｱｯﾌﾟ", 120, 198, 2);
						}
						GameView.AddTouch(g, 2, 52, 197, 136, 14, 131072, TouchOption.Create());
					}
					//技能サブフォーム画面
					g.SetColor(224, 255, 224);
					g.FillRect(128, 94, 80, 71);
					for (int i = 0; i < 4; i++)
					{
						g.SetColor(60, 100, 200);
						g.DrawString(GameForm.ParaName[i], 148, 107 + 18 * i - 12);
						g.DrawImage(GameForm.imgDataIcon, 128, 108 + i * 18 - 10 - 4, 16 * i, 0, 16, 16);
						g.SetColor(30, 30, 30);
						GameForm.DrawYen(g, 202, 108 + 18 * i - 11, GameForm.ZyuminParaNow_(GameForm.HumanZyumin[GameForm.HumanIndex], i), 0, 1);
					}
					//総合石高
					g.SetColor(60, 100, 200);
					g.DrawString("石高", 36, 150);

					//石高 
					if (GameForm.HumanHome[GameForm.HumanIndex] >= 0 && GameForm.KentikuMode[GameForm.BillKentiku[GameForm.HumanHome[GameForm.HumanIndex]]] == 1)
					{
						GameForm.DrawYen(g, 110, 152, GameForm.CallHumanKokudaka(GameForm.HumanIndex), 0, 1, 3);
					}
					else if (GameForm.HumanHome[GameForm.HumanIndex] >= 0)
					{
						GameForm.DrawYen(g, 110, 152, GameForm.CallBillKokudaka(GameForm.HumanHome[GameForm.HumanIndex]), 0, 1, 3);
					}


					//職業 Lv
					g.DrawString(GameForm.JobName[GameForm.HumanJobIndex[GameForm.HumanIndex]], 32, 70);
					g.DrawImage(GameForm.imgMain, 79, 72, 77, 10, 16, 10);
					g.DrawImage(GameForm.imgMain, 96, 71, 131 + 10 * GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][GameForm.HumanJobIndex[GameForm.HumanIndex]],
						20 + GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][GameForm.HumanJobIndex[GameForm.HumanIndex]] / 5 * 12, 10, 12);

					g.SetColor(60, 100, 200);
					g.DrawString(LF("11,-12,+1"), "財布", 130, 70);
					//財布
					int all_width = GameForm.DrawYen(g, 212, 72, GameForm.HumanChokin[GameForm.HumanIndex], 1, 1);
					g.DrawImage(GameForm.imgDataIcon, 155, 70, 39, 59, 14, 13);
				}
				else if (GameForm.FormY == 1)
				{
					//歩く、馬、自動車の距離サブフォーム画面
					g.SetColor(60, 100, 200);
					g.DrawString("経験した職業と使える乗り物", 120, 70, 2);
					g.SetColor(30, 30, 30);
					for (int i = 0; i < 5; i++)
					{
						if (GameForm.HumanJobIndex[GameForm.HumanIndex] == i)
						{
							g.SetColor(168, 255, 168);
							g.FillRect(23, 90 + 19 * (1 + i) - 12 - 2 - 1, 76, 18);
						}
						if (GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][i] == 0)
						{
							if (i <= 3)
							{
								g.SetColor(255, 245, 255);
								g.FillRect(24, 90 + 19 * (1 + i) - 12 - 2, 74, 16);
								g.SetColor(200, 200, 200);
								g.DrawString(GameForm.JobName[i], 26, 90 + 19 * (1 + i) - 12);
							}
						}
						else
						{
							g.SetColor(255, 245, 255);
							g.FillRect(24, 90 + 19 * (1 + i) - 12 - 2, 74, 16);
							g.SetColor(60, 100, 200);
							g.DrawString(GameForm.JobName[i], 26, 90 + 19 * (1 + i) - 12);
						}
						if (GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][i] > 0)
						{
							g.SetColor(30, 30, 30);
							g.DrawImage(GameForm.imgMain, 72, 90 + 19 * (1 + i) - 12 + 2, 77, 10, 13, 10);
							g.DrawImage(GameForm.imgMain, 86, 90 + 19 * (1 + i) - 12 + 1, 131 + 10 * GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][i],
								20 + GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][i] / 5 * 12, 10, 12);
						}
					}
					int share_max = 0;
					for (int i = 0; i < 3; i++)
					{
						g.SetColor(224, 255, 225);
						g.FillRect(107, 95 + 31 * i, 102, 30);
						g.SetClip(108, 95 + 31 * i + 1, 100, 28);
						if (GameForm.HumanHaveCar[GameForm.HumanIndex][1 + i] > 0)
						{
							share_max++;
							if (i == 0)
							{
								//馬画像
								GameForm.DrawHuman(g, 120, 97, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 106 + GameForm.WalkAnime[GameForm.KeyAnimeT / 4 % 4]);
								g.SetColor(60, 100, 200);
								g.DrawString("お馬", 152, 96);
								g.SetColor(30, 30, 30);
								g.DrawString(LF("11,+2,+1"), "距離 +10", 206, 111, 4);
							}
							if (i == 1)
							{
								//白馬画像
								GameForm.DrawHuman(g, 120, 126, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 166 + GameForm.WalkAnime[GameForm.KeyAnimeT / 3 % 4]);
								g.SetColor(60, 100, 200);
								g.DrawString("白馬", 152, 127);
								g.SetColor(30, 30, 30);
								g.DrawString(LF("11,+2,+1"), "距離 +20", 206, 142, 4);
							}
							if (i == 2)
							{

								//自動車画像
								GameForm.DrawHuman(g, 120, 159, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 294 + GameForm.KeyAnimeT / 6 % 2);
								g.SetColor(60, 100, 200);
								g.DrawString("自動車", 152, 158);
								g.SetColor(30, 30, 30);
								g.DrawString(LF("11,+2,+1"), "距離  ∞", 203, 173, 4);
							}
						}
						g.ClearClip();
					}
					if (share_max == 0)
					{
						g.SetColor(30, 30, 30);
						g.DrawString("乗り物なし", 160, 104, 2);
					}
					//距離
					{
						g.SetColor(60, 100, 200);
						g.DrawString(LF(",-6"), "移動距離　歩き", 26, 198);
						g.DrawString("最大", 152, 198);
						g.SetColor(30, 30, 30);
						GameForm.DrawYen(g, 127, 200, GameForm.SubHumanWalk(GameForm.HumanIndex, 0), 0, 1, 0);
						if (Jp())
						{
							g.DrawImage(GameForm.imgMain, 128, 201, 94, 10, 16, 9);
						}
						else
						{
							g.DrawImage(GameForm.imgMain, 128, 201, 44, 72, 16, 9);
						}

						int max_length = share_max;
						for (int i = 0; i < 4; ++i)
						{
							if (max_length < GameForm.SubHumanWalk(GameForm.HumanIndex, i))
							{
								max_length = GameForm.SubHumanWalk(GameForm.HumanIndex, i);
							}
						}
						if (max_length == 999)
						{
							g.DrawString("∞", 198, 198, 4);
						}
						else
						{
							GameForm.DrawYen(g, 195, 200, max_length, 0, 1, 0);
							if (Jp())
							{
								g.DrawImage(GameForm.imgMain, 196, 201, 94, 10, 16, 9);
							}
							else
							{
								g.DrawImage(GameForm.imgMain, 196, 201, 44, 72, 16, 9);
							}
						}
					}
				}
			}
			if (GameForm.ModeForm == 11)
			{
				GameForm.SenmonListMax = 0;
				for (int i = 0; i < GameForm.SenmonMax; i++)
				{
					if (GameForm.BillSenmon[GameForm.BillIndex][i] > 0)
					{
						GameForm.SenmonList[GameForm.SenmonListMax++] = i;
					}
				}
				if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 2)
				{
					GameForm.DrawWindow(g, 220, 170, 11, LT("建物情報") + " " + LT(GameForm.KentikuName[GameForm.BillKentiku[GameForm.BillIndex]]) + " " + LT("Lv.<0>", GameForm.KentikuLevel[GameForm.BillKentiku[GameForm.BillIndex]]));
				}
				else
				{
					GameForm.DrawWindow(g, 220, 170, 11, LT("建物情報") + " " + LT(GameForm.KentikuName[GameForm.BillKentiku[GameForm.BillIndex]]));
				}
				GameForm.DrawBox(g, 17, 85, 219, 195);
				if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 3)
				{
					GameForm.FormScrollMax = 1;
				}
				else if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 4)
				{
					GameForm.FormScrollMax = 2 + (GameForm.SenmonListMax - 1) / 6;
				}
				else if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 5)
				{
					GameForm.FormScrollMax = 1;
				}
				else if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 6)
				{
					GameForm.FormScrollMax = 1;
				}
				else if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 7)
				{
					GameForm.FormScrollMax = 1;
				}
				else if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 8)
				{
					GameForm.FormScrollMax = 1;
				}
				else if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 10)
				{
					GameForm.FormScrollMax = 1;
				}
				else if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 47)
				{
					GameForm.FormScrollMax = 1;
				}
				else
				{
					GameForm.FormScrollMax = 3 + (GameForm.SenmonListMax - 1) / 6;
				}
				if (GameForm.StatusY != select_ - scrollValue_ || GameForm.FormY != scrollValue_)
				{
					scrollValue_ = GameForm.FormY;
					select_ = GameForm.StatusY + scrollValue_;
				}
				GameView.AddTouch(g, 12, 220, 86, 3, 107, 262144, TouchOption.Create(new int[] { GameForm.FormScrollMax, 1, 131072 }).Flag(4));
				if (GameForm.FormY <= 1)
				{
					if (GameForm.FormY == 0 || GameForm.FormY == 1 && GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] != 4)
					{
						g.SetColor(90, 50, 30);
						g.DrawString(GameForm.BillName[GameForm.BillIndex], 28, 70);
					}
					//売上高、維持費
					if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 2)
					{
						g.SetColor(60, 100, 200);
						g.DrawString("商品価格", 114, 70);
						g.SetColor(30, 30, 30);
						if (GameForm.KentikuHanbai[GameForm.BillKentiku[GameForm.BillIndex]][0] < GameForm.CallHanbai(0, GameForm.BillIndex))
						{
							int width = GameForm.DrawYen(g, 216, 72, GameForm.CallHanbai(0, GameForm.BillIndex), 1, 1, 3);
							g.DrawImage(GameForm.imgNum, 196 - width, 72, 100, 0, 8, 10);
							GameForm.DrawYen(g, 196 - width - 2, 72, GameForm.KentikuHanbai[GameForm.BillKentiku[GameForm.BillIndex]][0], 0, 1);
						}
						else
						{
							GameForm.DrawYen(g, 200, 72, GameForm.CallHanbai(0, GameForm.BillIndex), 1, -1);
						}
						if (GameForm.FormY == 0)
						{
							g.SetColor(255, 177, 159);
							g.FillRect(63, 197, 114, 14);
							g.DrawImage(GameForm.imgMain, 177 - GameForm.KeyAnimeT / 5 % 3, 199, 66, 0, 16, 10);
							GameView.AddTouch(g, 3, 63, 197, 114, 14, 131072);
							g.SetColor(30, 30, 30);
							g.DrawString("工芸品を使用する", 120, 198, 2);
						}
					}
				}
				if (GameForm.FormY == 0)
				{
					int base_y = 44;
					if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] != 2 && GameForm.KentikuIzihi[GameForm.BillKentiku[GameForm.BillIndex]] > 0)
					{
						g.SetColor(60, 100, 200);
						g.DrawString("月額維持費", 114, 70);
						g.SetColor(30, 30, 30);
						g.DrawString(YEN("両", GameForm.KentikuIzihi[GameForm.BillKentiku[GameForm.BillIndex]]), 216, 70, 4);
					}
					if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 8)
					{
						base_y = 84;
						g.SetColor(60, 100, 200);
						g.DrawString("宿泊客", 120, 94);
						int gyoretu = -1;
						for (int i = 0; i < GameForm.HumanMax; i++)
						{
							if (GameForm.HumanEnabled[i] > 0 && GameForm.HumanHome[i] == GameForm.BillIndex)
							{
								gyoretu = i;

							}
						}
						if (gyoretu == -1)
						{
							g.SetColor(30, 30, 30);
							g.DrawString("旅行客から予約が入ることがある", 120, 174, 2);
						}
						else
						{
							g.SetColor(30, 30, 30);
							g.DrawString(LT("<0> ご一行が宿泊中", LT(GameForm.RyokoName[GameForm.GyoretuRyoko[GameForm.HumanGyoretu[gyoretu]]])), 120, 174, 2);
						}

						g.SetColor(60, 100, 200);
						g.DrawString(LF("11,-6,+1"), "基本石高", 28, 198);
						g.DrawString(LF("11,,+1"), "石高ｱｯﾌﾟ", 120, 198);
						GameForm.DrawYen(g, 112, 200, GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 0, 1, 0);
						GameForm.DrawYen(g, 208 + (Jp() ? 0 : 4), 200, GameForm.CallBillKokudaka(GameForm.BillIndex) - GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 2, 1, 1);
					}
					else if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 3)
					{
						base_y = 84;
						g.DrawString("周囲のお店の石高があがりやすい", 120, 174, 2);
						g.SetColor(60, 100, 200);
						g.DrawString(LF("11,-6,+1"), "基本石高", 28, 198);
						g.DrawString(LF("11,,+1"), "石高ｱｯﾌﾟ", 120, 198);
						GameForm.DrawYen(g, 112, 200, GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 0, 1, 0);
						GameForm.DrawYen(g, 208 + (Jp() ? 0 : 4), 200, GameForm.CallBillKokudaka(GameForm.BillIndex) - GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 2, 1, 1);
					}
					else if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 4)
					{
						base_y = 84;
						g.DrawString("全職業が収入を得られます", 120, 174, 2);
						g.SetColor(60, 100, 200);
						g.DrawString(LF("11,-8,+1"), "基本石高", 28, 198);
						g.DrawString(LF("11,-2,+1"), "石高ｱｯﾌﾟ", 120, 198);
						GameForm.DrawYen(g, 112, 200, GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 0, 1, 0);
						GameForm.DrawYen(g, 208 + (Jp() ? 0 : 10), 200, GameForm.CallBillKokudaka(GameForm.BillIndex) - GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 2, 1, 1);
					}
					else if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 5)
					{
						base_y = 84;
						g.SetColor(30, 30, 30);
						g.DrawString("周囲の石高もアップします", 120, 174, 2);
						g.SetColor(60, 100, 200);
						g.DrawString(LF("11,-6,+1"), "基本石高", 28, 198);
						g.DrawString(LF("11,,+1"), "石高ｱｯﾌﾟ", 120, 198);
						GameForm.DrawYen(g, 112, 200, GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 0, 1, 0);
						GameForm.DrawYen(g, 208 + (Jp() ? 0 : 4), 200, GameForm.CallBillKokudaka(GameForm.BillIndex) - GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 2, 1, 1);
					}
					else if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 6)
					{
						base_y = 84;
						g.DrawString("農民が耕して収入を得ます", 120, 174, 2);
						g.SetColor(60, 100, 200);
						g.DrawString("石高が高いほど収入が増えます", 120, 198, 2);
					}
					else if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 7)
					{
						base_y = 84;
						g.DrawString("職人と商人が収入を得ます", 120, 174, 2);
						g.SetColor(60, 100, 200);
						g.DrawString("周囲の建物から工芸品も発見", 120, 198, 2);
					}
					else if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 10)
					{
						base_y = 84;
						g.DrawString("住民たちが集まり能力を高めます", 120, 174, 2);
						g.SetColor(60, 100, 200);
						g.DrawString(LF("11,-6,+1"), "基本石高", 28, 198);
						g.DrawString(LF("11,,+1"), "石高ｱｯﾌﾟ", 120, 198);
						GameForm.DrawYen(g, 112, 200, GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 0, 1, 0);
						GameForm.DrawYen(g, 208 + (Jp() ? 0 : 4), 200, GameForm.CallBillKokudaka(GameForm.BillIndex) - GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 2, 1, 1);
					}
					else if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 47)
					{
						base_y = 84;
						g.SetColor(60, 100, 200);
						g.DrawString("新たな住民がやってきます", 120, 174, 2);
						g.SetColor(60, 100, 200);
						g.DrawString(LF("11,-6,+1"), "基本石高", 28, 198);
						g.DrawString(LF("11,,+1"), "石高ｱｯﾌﾟ", 120, 198);
						GameForm.DrawYen(g, 112, 200, GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 0, 1, 0);
						GameForm.DrawYen(g, 208 + (Jp() ? 0 : 4), 200, GameForm.CallBillKokudaka(GameForm.BillIndex) - GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 2, 1, 1);
					}
					else
					{
						//建物のパワー
						g.SetColor(224, 255, 224);
						g.FillRect(128, 94, 80, 71);
						for (int i = 0; i < 4; i++)
						{
							g.SetColor(60, 100, 200);
							g.DrawString(GameForm.ParaName[i], 148, 107 + 18 * i - 12);
							g.DrawImage(GameForm.imgDataIcon, 128, 108 + i * 18 - 10 - 4, 16 * i, 0, 16, 16);
							int num = GameForm.CallSeikakuPower(GameForm.SubKentikuPara(0, GameForm.BillIndex, i));
							if (num >= 0)
							{
								for (int j = 0; j < num; j++)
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
							else if (num < 0)
							{
								for (int j = 0; j < -num; j++)
								{
									g.DrawImage(GameForm.imgNum, 175 + 10 * j, 107 + i * 18 - 9, 100, 21, 8, 9);
								}
							}
						}
						//最大Lvの表示とメーター
						if (GameForm.KentikuLevel[GameForm.BillKentiku[GameForm.BillIndex]] >= 5)
						{
							g.SetColor(30, 30, 255);
							g.DrawString("建物の最高Lvに達しています", 120, 172, 2);
						}
						else if (GameForm.KentikuLvUpRaikyaku[GameForm.BillKentiku[GameForm.BillIndex]][GameForm.KentikuLevel[GameForm.BillKentiku[GameForm.BillIndex]] - 1] > 0)
						{
							g.SetColor(30, 30, 30);
							g.DrawString("次のLvまで", 32, 172);
							int all_people = GameForm.KentikuLvUpRaikyaku[GameForm.BillKentiku[GameForm.BillIndex]][GameForm.KentikuLevel[GameForm.BillKentiku[GameForm.BillIndex]] - 1] - GameForm.KentikuRaikyaku[GameForm.BillKentiku[GameForm.BillIndex]];
							g.DrawString("あと", 148, 172);
							int left_len = 0;
							//メモ：あと使用できないとあとに送れる準備
							if (Language.GetLanguageCode() == "zh" || Language.GetLanguageCode() == "zh-CN")
							{
								left_len = 10;
							}
							g.DrawString(LF(",-12"), LT("<>", all_people), 208 + left_len , 172, 4);
							if (Language.GetLanguageCode() == "zh" || Language.GetLanguageCode() == "zh-CN")
							{
								g.DrawImage(GameForm.imgMain, 86, 176, 0, 42, 47, 6);
							}
							else
							{
								g.DrawImage(GameForm.imgMain, 96 + (Jp() ? 0 : 20), 176, 0, 42, 47, 6);
							}
							int left_y = 1;
							if (GameForm.KentikuLevel[GameForm.BillKentiku[GameForm.BillIndex]] == 1)
							{
								left_y = GameForm.KentikuLvUpRaikyaku[GameForm.BillKentiku[GameForm.BillIndex]][GameForm.KentikuLevel[GameForm.BillKentiku[GameForm.BillIndex]] - 1];
							}
							else
							{
								left_y = GameForm.KentikuLvUpRaikyaku[GameForm.BillKentiku[GameForm.BillIndex]][GameForm.KentikuLevel[GameForm.BillKentiku[GameForm.BillIndex]] - 1] - GameForm.KentikuLvUpRaikyaku[GameForm.BillKentiku[GameForm.BillIndex]][GameForm.KentikuLevel[GameForm.BillKentiku[GameForm.BillIndex]] - 2];
							}
							if (Language.GetLanguageCode() == "zh" || Language.GetLanguageCode() == "zh-CN")
							{
								g.DrawImage(GameForm.imgMain, 86, 176, 0, 48, (left_y - all_people) * 47 / left_y, 6);
								g.DrawImage(GameForm.imgMain, 133, 176, 0, 42, 1, 6);
							}
							else
							{
								g.DrawImage(GameForm.imgMain, 96 + (Jp() ? 0 : 20), 176, 0, 48, (left_y - all_people) * 47 / left_y, 6);
								g.DrawImage(GameForm.imgMain, 143 + (Jp() ? 0 : 20), 176, 0, 42, 1, 6);
							}
						}

					}
					//建物
					g.SetColor(255, 255, 220);
					g.FillRect(base_y - 14, 94, 93, 53);
					g.SetColor(255, 255, 220);
					g.FillRect(base_y - 14, 148, 93, 17);
					g.SetClip(base_y - 14, 94, 93, 53);
					//建物の形の補正画像
					int sampleShiftX = 0;
					int sampleShiftY = 0;
					if (GameForm.KentikuKatati[GameForm.BillKentiku[GameForm.BillIndex]] == 1)
					{
						sampleShiftX = 15;
					}
					else if (GameForm.KentikuKatati[GameForm.BillKentiku[GameForm.BillIndex]] == 2)
					{
						sampleShiftX = -15;
					}
					else if (GameForm.KentikuKatati[GameForm.BillKentiku[GameForm.BillIndex]] == 3)
					{
						if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 4)
						{
							sampleShiftY = 88;
						}
						else
						{
							sampleShiftY = 15;
						}
					}
					GameForm.DrawBillSample(g, base_y + sampleShiftX, 115 + sampleShiftY, GameForm.BillKentiku[GameForm.BillIndex]);
					g.ClearClip();
					//総合石高
					g.SetColor(60, 100, 200);
					g.DrawString("石高", base_y - 8, 150);
					int kokudaka = GameForm.CallBillKokudaka(GameForm.BillIndex);
					GameForm.DrawYen(g, base_y - 12 + 78, 152, kokudaka, 0, 1, 3);
				}
				else if (GameForm.FormY == 1 && GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] != 4)
				{
					if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 2)
					{
						g.SetColor(224, 255, 224);
						g.FillRect(128, 112, 80, 71);
						g.SetColor(60, 100, 200);
						g.DrawString(LF("11,,+1"), "基本石高", 28, 198);
						g.DrawString(LF("11,,+1"), "石高ｱｯﾌﾟ", 120, 198);
						GameForm.DrawYen(g, 112, 200, GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 0, 1, 0);
						GameForm.DrawYen(g, 208 + (Jp() ? 0 : 4), 200, GameForm.CallBillKokudaka(GameForm.BillIndex) - GameForm.KentikuKokudaka[GameForm.BillKentiku[GameForm.BillIndex]], 2, 1, 1);

						g.SetColor(60, 100, 200);
						g.DrawString("得られるﾎﾟｲﾝﾄ", 129, 95);
						g.DrawString("分類", 28, 95);
						g.DrawImage(GameForm.imgMain, 60, 93, 131 + 15 * GameForm.KentikuAisyo[GameForm.BillKentiku[GameForm.BillIndex]], 70, 15, 15);
						g.DrawString("年間利益", 28, 113);
						g.DrawString("年間利用", 28, 131);
						g.DrawString("毎月の維持費", 28, 149);
						g.SetColor(30, 30, 30);
						g.DrawString(LF("11,,+1"), GameForm.AisyoName[GameForm.KentikuAisyo[GameForm.BillKentiku[GameForm.BillIndex]]], 116, 95, 4);
						g.DrawString(YEN("両", GameForm.BillRieki[GameForm.BillIndex]), 116, 113, 4);
						g.DrawString(LT("<0>人", YEN(GameForm.BillRaikyaku[GameForm.BillIndex])), 116, 131, 4);
						g.DrawString(YEN("両", GameForm.KentikuIzihi[GameForm.BillKentiku[GameForm.BillIndex]]), 116, 167, 4);
						//得られるポイントの表示
						{
							for (int i = 0; i < 4; ++i)
							{
								int gakusyu = GameForm.SubKentikuKenkyu(0, GameForm.BillIndex, i);
								if (gakusyu >= 5)
								{
									gakusyu = 5;
								}
								for (int j = 0; j < gakusyu; j++)
								{
									g.DrawImage(GameForm.imgDataIcon, 128 + 16 * j, 108 + (1 + i) * 18 - 10 - 4, 16 * i, 17, 16, 15);
								}
							}
						}
					}
				}
				else
				{
					int max_sub = 2;
					if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 4)
					{
						max_sub = 1;
					}
					g.SetColor(60, 100, 200);
					g.DrawString("名称", 28, 70);
					int adjust = 0;
					if (Language.GetLanguageCode() == "zh" || Language.GetLanguageCode() == "zh-CN" || Language.GetLanguageCode() == "ko")
					{
						adjust = -10;
					}
					g.DrawString(LF("11,+20,+1"), "石高", 144 + adjust, 70, 4);
					g.DrawString("商品価格", 210, 70, 4);

					g.SetColor(30, 30, 30);
					for (int i = 0; i < 6; i++)
					{
						if ((GameForm.FormY - max_sub) * 6 + i < GameForm.SenmonListMax)
						{
							int squares = GameForm.SenmonList[(GameForm.FormY - max_sub) * 6 + i];
							g.DrawString(LF("11,,+1"), GameForm.SenmonName[squares] + "", 28, 106 + 16 * i - 12);
							if (GameForm.SenmonUpPara[squares][0] > 0)
							{
								g.DrawString(LF("11,+10,+1"), LT("<0>%ｱｯﾌﾟ", GameForm.SenmonUpPara[squares][0]), 156, 106 + 16 * i - 12, 4);
							}
							if (GameForm.SenmonUpPara[squares][1] > 0)
							{
								g.DrawString(LF("11,,+1"), LT("<0>%ｱｯﾌﾟ", GameForm.SenmonUpPara[squares][1]), 210, 106 + 16 * i - 12, 4);
							}
						}
					}
					if (GameForm.SenmonListMax > 0)
					{
						g.DrawString(LT("上の <0>個の横丁に指定されてます", GameForm.SenmonListMax), 120, 198, 2);
					}
					if (GameForm.SenmonListMax == 0)
					{
						g.SetColor(70, 50, 90);
						g.DrawString("横丁の認定はありません", 120, 94, 2);
					}
				}
			}
        }
    }
}
