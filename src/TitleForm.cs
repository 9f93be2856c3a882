/*
 * Runs the title screen: Init loads the title resources, applies the saved sound volumes and
 * starts the BGM, then Update and Draw run once per frame. Update advances a small ambient scene
 * (walkers, a sliding sprite, falling items and a steerable catcher), whose state lives in static
 * GameForm fields, and handles input for either the main menu or the save-slot picker. Draw
 * renders that scene and also performs the catcher's item-catch test, so catching is applied
 * during painting rather than in Update. Leaving the title happens by setting GameForm.ModeForm,
 * which Update turns into a pushed SubForm, or by loading a save into the game form.
 */
using System;
using java.lang;

////////////////////////////////////////////////////////////////////////
//! タイトル画面
////////////////////////////////////////////////////////////////////////

namespace form
{
	using main;
	using surface;

	/// <summary>
	/// Title-screen form; the menu or slot state sits in instance fields, while most animation
	/// state is in static GameForm fields that outlive this instance.
	/// </summary>
	public class TitleForm:MyFormBase
	{
		private const int			RESTITLE_SEB_BG				= 0;
		private const int			RESTITLE_SEB_TITLE			= 1;
		private const int			RESTITLE_SEB_CURSOR			= 2;
		private const int			RESTITLE_SEB_MENU			= 3;
		/// <summary>
		/// State ids double as row indexes into softLabels_, which has three rows, so ChangeState
		/// may only be given states 0 to 2.
		/// </summary>
		private const int			STATE_MENU					= 0;
		private const int			STATE_NEWGAME				= 1;
		private const int			STATE_SAVESLOT				= 2;
		private const int			STATE_CHARA					= 3;
		/// <summary>
		/// Init stores MENU_START in selMenu_, but the live menu cursor is GameForm.StatusY.
		/// </summary>
		private const int			MENU_START					= 0;
		private const int			MENU_CONTINUE				= 1;
		private const int			MENU_RANKING				= 2;
		private const int			MENU_END					= 3;
		/// <summary>
		/// Numeric progress marker overwritten at steps of Init, Update and Draw; being static, it
		/// can be read from outside the form.
		/// </summary>
		public static int			errorFunc_					= 0;
		private AppData				apdat_;
		private Canvas				canvas_;
		private FormManager			formMan_;
		private ResourceManager	resTitle_;
		/// <summary>
		/// Each row holds two indexes into AppData.softLabels_ for the left and right soft labels,
		/// and ChangeState picks the row by state. Row 0 uses label 11, the same label Update
		/// checks to open LineupForm.
		/// </summary>
		private static readonly int[][]	softLabels_					= new int[][]{
										new int[]{11, 0},
										new int[]{0, 3},
										new int[]{0, 3}};
		private bririlin.unity.ui.TextLayout		textLay_;
		/// <summary>
		/// Current screen state; assigned only through ChangeState so that the soft labels always
		/// match it.
		/// </summary>
		private int					state_;
		public string				newGameName_;
		/// <summary>
		/// Selection for STATE_NEWGAME, exchanged with touch handling through Get/SetTouchValue.
		/// </summary>
		public int					newGameSelect_;
		public int					newGameFrame1_;
		public int					newGameFrame2_;
		/// <summary>
		/// Holds the save-menu SubForm after it is pushed; on a later Update that sees it non-null,
		/// its result_ is acted on and the field is cleared. exitGame also stores its dialog here.
		/// </summary>
		private SubForm				dialog_;
		private int					loopCounter_;
		private int					titleY_;
		private int					titleFrame_;
		private int					sunY_;
		private int					focusAnime;
		private int					selMenu_;
		/// <summary>
		/// Save slot index, 0 or 1, shared statically and seeded from sysSave_.ints[10] in Init.
		/// </summary>
		public static int			selectSave_;
		/// <summary>
		/// Row in the slot panel: 0 is the suspend-data row (flag at sysSave_.ints[8 + slot]) and 1
		/// is the save-data row (flag at ints[6 + slot]). A flag of -1 means the row is empty.
		/// </summary>
		private int					selectSaveType_;
		/// <summary>
		/// Passed to PlayBgm in Init as the track to start.
		/// </summary>
		internal int				TBGM;
		/// <summary>
		/// Drives the bobbing offset of the slot-panel arrow touch areas in Draw.
		/// </summary>
		internal int				frame_;

		public TitleForm():base(1)
		{
		}

		public override String ToString()
		{
			return "TitleForm:" + state_;
		}

		//==============================
		public override bool Init()
		{
			// Marks progress through Init in errorFunc_.
			errorFunc_ = 1000;
			base.Init();
			apdat_ = AppData.GetInstance();
			canvas_ = Canvas.GetInstance();
			formMan_ = FormManager.GetInstance();
			canvas_.SetBackground(Graphics.GetColorOfRGB(255, 255, 255));
			// Latches the current key state at entry, before any key checks run.
			canvas_.DecideKeyState();
			// The title resource set is created and loaded here and released in Finish.
			resTitle_ = new ResourceManager(null, null, null, null, null, null, null);
			resTitle_.Load(Storage.Read(3, false, "title.dat"), 3);
			newGameName_ = "テスト";
			// Sets state_ and installs the row-0 soft labels.
			ChangeState(STATE_MENU);
			titleY_ = -120;
			sunY_ = 220;
			selMenu_ = MENU_START;
			selectSave_ = 0;
			// The zero above is immediately replaced by the slot chosen last time, stored in the
			// system save.
			selectSave_ = apdat_.sysSave_.ints[10];
			// Starts on the save-data row, since the suspend row may be empty and Update forces it
			// back to 1 when it is.
			selectSaveType_ = 1;
			// サウンドのヴォリューム設定
			{
				SoundPlayer	sp;
				sp = SoundPlayer.GetInstance();
				// Stored level times 51 gives the volume, e.g. level 5 gives 255 and level 2 gives
				// 102. Level 0 also mutes the channel; channel 1 below follows the same rule.
				sp.SetVolume(0, apdat_.sysSave_.ints[2] * 51);
				sp.SetMute(0, apdat_.sysSave_.ints[2] == 0);
				sp.SetVolume(1, apdat_.sysSave_.ints[3] * 51);
				sp.SetMute(1, apdat_.sysSave_.ints[3] == 0);
			}
			// BGM開始
			apdat_.PlayBgm(TBGM);
			titleFrame_ = 0;
			// Linear filtering is turned on when either screen dimension is 480 or less.
			canvas_.SetLinearFilterEnable(app_.GetWidth() <= 480 || app_.GetHeight() <= 480);

			if (Config.TRIAL_VERSION && GameDefines.ADMOB_ENABLE) {
				int orientation = app_.GetOrientation();
				// On a landscape screen the orientation code is advanced by one and wrapped modulo
				// 4, e.g. 3 becomes 0, before it is stored in ints[12].
				if(app_.GetWidth() > app_.GetHeight()) {
					orientation = (((orientation + 1) % 4));
				}
				apdat_.sysSave_.ints[12] = orientation;
			}

			// Each name is passed through LT and gets a U+0008 character appended. This runs on
			// every Init.
			GameForm.TownName = (LT(GameForm.TownName)) + "\u0008";
			GameForm.ZyuminNewName[0] = (LT(GameForm.ZyuminNewName[0])) + "\u0008";
			GameForm.ZyuminNewName[1] = (LT(GameForm.ZyuminNewName[1])) + "\u0008";
			return true;
		}

		//==============================
		public override bool Update()
		{
			base.Update();

			// ModeForm 0 means no sub-screen is active, so only then do the title timers advance.
			if (GameForm.ModeForm == 0) {
				GameForm.TitleMenuTime ++;
				GameForm.TitleTime ++;
				GameForm.TitleMiniGameTime ++;
				// After 500 ticks the sprite slides left, 4 px per tick while X is at least 110,
				// then 2 px down to 90, then 1 px down to 80. Once below 80 it stops and
				// TitleBririlinTime starts counting, which gates the item and catcher spawns
				// below.
				if (GameForm.TitleMiniGameTime >= 500) {
					if (GameForm.TitleBririlinX >= 110) {
						GameForm.TitleBririlinX -= 4;
					}
					else if (GameForm.TitleBririlinX >= 90) {
						GameForm.TitleBririlinX -= 2;
					}
					else if (GameForm.TitleBririlinX >= 80) {
						GameForm.TitleBririlinX -= 1;
					}
					else {
						GameForm.TitleBririlinTime ++;
					}
				}
			}

			// Per-face tables indexed by TitleHumanFace; Draw passes the matching TT and TJ
			// entries to DrawHuman. A face id must therefore stay below 15.
			int[] TT = {0, 41, 95, 20, 22, 5, 42, 7, 111, 108, 100, 92, 21, 20, 60};
			int[] TJ = {0, 11, 25, 26, 35, 9, 19, 14, 58, 28, 22, 16, 32, 18, 4};
			int i, j, k;

			if (GameForm.ModeForm == 0) {
				// Each walker runs a small state machine: mode 0 spawns it, mode 1 walks toward a
				// goal X, and mode 2 idles before a new goal is chosen.
				for (i = 0; i < GameForm.TitleHumanMax; i ++) {
					if (GameForm.TitleHumanMode[i] == 0) {
						GameForm.TitleHumanMode[i] = 1;
						if (GameForm.TitleHumanX[i] == 0) {
							// Dividing by 2 and multiplying back rounds down to an even offset.
							// Because walkers move 2 px per tick and every goal is even as well,
							// the equality check further down can be met exactly.
							GameForm.TitleHumanX[i] = -30 + GameForm.Rndm(60) / 2 * 2;
						}
						GameForm.TitleHumanY[i] = 185 + GameForm.Rndm(12);
						// The count loop is repeated for every j, but counts only grow, so
						// TitleList[j] stays 0 exactly when no walker wears face j. TList
						// therefore ends up as the list of unused faces, and one of them is picked
						// at random.
						int[] TitleList = new int[TT.Length];
						GameForm.TListMax = 0;
						for (j = 0; j < TT.Length; j ++) {
							for (k = 0; k < GameForm.TitleHumanMax; k ++) {
								TitleList[GameForm.TitleHumanFace[k]] ++;
							}
							if (TitleList[j] == 0) {
								GameForm.TList[GameForm.TListMax ++] = j;
							}
						}
						GameForm.TitleHumanFace[i] = GameForm.TList[GameForm.Rndm(GameForm.TListMax)];
					}
					if (GameForm.TitleHumanMode[i] == 1) {
						if (GameForm.TitleHumanTime[i] == 0) {
							// A goal of -50 sends the walker off the left edge; when it arrives
							// there, it returns to mode 0 and respawns with a fresh face.
							if (GameForm.Rndm(3) == 0) {
								GameForm.TitleHumanGoalX[i] = -50;
							}
							else {
								GameForm.TitleHumanGoalX[i] = -30 + GameForm.Rndm(200) / 2 * 2;
							}
							GameForm.TitleHumanTime[i] = 1;
						}
						if (GameForm.TitleHumanTime[i] >= 1) {
							GameForm.TitleHumanTime[i] ++;
							// Walking right uses frames 3 onward and walking left frames 6 onward.
							// The WalkAnime index advances every 4 ticks and cycles through 4
							// entries.
							if (GameForm.TitleHumanX[i] <= GameForm.TitleHumanGoalX[i]) {
								GameForm.TitleHumanX[i] += 2;
								GameForm.TitleHumanAnime[i] = 3 + GameForm.WalkAnime[(GameForm.TitleHumanTime[i] / 4) % 4];
							}
							else if (GameForm.TitleHumanX[i] >= GameForm.TitleHumanGoalX[i]) {
								GameForm.TitleHumanX[i] -= 2;
								GameForm.TitleHumanAnime[i] = 6 + GameForm.WalkAnime[(GameForm.TitleHumanTime[i] / 4) % 4];
							}
							// If the goal is -50 the walker respawns; any other goal starts the
							// idle phase.
							if (GameForm.TitleHumanX[i] == GameForm.TitleHumanGoalX[i]) {
								if (GameForm.TitleHumanX[i] == -50) {
									GameForm.TitleHumanTime[i] = 0;
									GameForm.TitleHumanMode[i] = 0;
								}
								else {
									GameForm.TitleHumanTime[i] = 0;
									GameForm.TitleHumanMode[i] = 2;
								}
							}
						}
					}
					if (GameForm.TitleHumanMode[i] == 2) {
						GameForm.TitleHumanTime[i] ++;
						// Idle pose sequence: frame 3 for ticks 1 to 20, frame 6 for 21 to 40, and
						// frame 3 for 41 to 60. After that, the time is reset to 0 so mode 1 picks
						// a new goal.
						if (GameForm.TitleHumanTime[i] <= 20) {
							GameForm.TitleHumanAnime[i] = 3;
						}
						else if (GameForm.TitleHumanTime[i] <= 40) {
							GameForm.TitleHumanAnime[i] = 6;
						}
						else if (GameForm.TitleHumanTime[i] <= 60) {
							GameForm.TitleHumanAnime[i] = 3;
						}
						else {
							GameForm.TitleHumanTime[i] = 0;
							GameForm.TitleHumanMode[i] = 1;
						}
					}
				}

				// Item coordinates are stored in tenths of a pixel, since Draw divides them by 10.
				// An item is live while X is above 0, and gravity adds 3 to its vertical speed
				// each tick. It is retired once JumpY reaches 960, i.e. it has fallen 96 px below
				// its start.
				for (i = 0; i < GameForm.TitleItemX.Length; i ++) {
					if (GameForm.TitleItemX[i] > 0) {
						GameForm.TitleItemJumpY[i] += GameForm.TitleItemPowerY[i];
						GameForm.TitleItemPowerY[i] += 3;
						GameForm.TitleItemX[i] += GameForm.TitleItemPowerX[i];
						if (GameForm.TitleItemJumpY[i] >= 960) {
							GameForm.TitleItemX[i] = 0;
						}
					}
					else {
						// Items start launching only after the sliding sprite has been stopped for
						// 30 ticks. Each launch starts at (96, 116) px with a strong upward speed
						// and a random signed drift.
						if (GameForm.TitleBririlinTime >= 30) {
							if (GameForm.Rndm(80) == 0) {
								GameForm.TitleItemPowerY[i] = -44 - GameForm.Rndm(4);
								GameForm.TitleItemJumpY[i] = 0;
								GameForm.TitleItemX[i] = 960;
								GameForm.TitleItemY[i] = 1160;
								GameForm.TitleItemPowerX[i] = -15 + GameForm.Rndm(31);
								if (GameForm.Rndm(2) == 0) {
									GameForm.TitleItemIndex[i] = 0;
								}
								else {
									GameForm.TitleItemIndex[i] = 2;
								}
								// The initial 7 is always overwritten. The chance of a kind-1 item
								// rises with the catcher's count: the roll uses 2 when Get is at
								// least 20, 4 when it is at least 12, and 6 otherwise. Catching a
								// kind-1 item in Draw resets the count.
								int rr = 7;
								if (GameForm.TitleFukuyokaGet[0] >= 20) {
									rr = 2;
								}
								else if (GameForm.TitleFukuyokaGet[0] >= 12) {
									rr = 4;
								}
								else {
									rr = 6;
								}
								if (GameForm.Rndm(rr) == 0) {
									GameForm.TitleItemIndex[i] = 1;
								}
							}
						}
					}
				}

				// Only one catcher exists. It appears at (24, 174) once TitleBririlinTime passes
				// 120, waits 50 ticks, then walks diagonally in mode 1 until Y reaches 200. It
				// then enters mode 2 and waits for the menu input to switch it to mode 3 or 4.
				for (i = 0; i < 1; i ++) {
					if (GameForm.TitleFukuyokaX[i] > 0) {
						GameForm.TitleFukuyokaTime[i] ++;
						if (GameForm.TitleFukuyokaMode[i] == 0) {
							if (GameForm.TitleFukuyokaTime[i] >= 50) {
								GameForm.TitleFukuyokaMode[i] = 1;
							}
						}
						if (GameForm.TitleFukuyokaMode[i] == 1) {
							if (GameForm.TitleFukuyokaY[i] < 200) {
								GameForm.TitleFukuyokaX[i] += 1;
								GameForm.TitleFukuyokaY[i] += 1;
								GameForm.TitleFukuyokaAnime[i] = 3 + GameForm.WalkAnime[(GameForm.TitleFukuyokaTime[i] / 4) % 4];
							}
							else {
								GameForm.TitleFukuyokaMode[i] = 2;
							}
						}
						if (GameForm.TitleFukuyokaMode[i] == 2) {

						}
						// Modes 3 and 4 walk right while X is at most 150 and left while X is at
						// least 30. A higher catch count slows it: 2 px per tick below 10, 1 px
						// from 10, and 1 px on about half the ticks from 20.
						if (GameForm.TitleFukuyokaMode[i] == 3 && GameForm.TitleFukuyokaX[i] <= 150) {
							if (GameForm.TitleFukuyokaGet[i] >= 20) {
								if (GameForm.Rndm(2) == 0) {
									GameForm.TitleFukuyokaX[i] += 1;
								}
							}
							else if (GameForm.TitleFukuyokaGet[i] >= 10) {
								GameForm.TitleFukuyokaX[i] += 1;
							}
							else {
								GameForm.TitleFukuyokaX[i] += 2;
							}
							GameForm.TitleFukuyokaAnime[i] = 3 + GameForm.WalkAnime[(GameForm.TitleFukuyokaTime[i] / 4) % 4];
						}
						if (GameForm.TitleFukuyokaMode[i] == 4 && GameForm.TitleFukuyokaX[i] >= 30) {
							if (GameForm.TitleFukuyokaGet[i] >= 20) {
								if (GameForm.Rndm(2) == 0) {
									GameForm.TitleFukuyokaX[i] -= 1;
								}
							}
							else if (GameForm.TitleFukuyokaGet[i] >= 10) {
								GameForm.TitleFukuyokaX[i] -= 1;
							}
							else {
								GameForm.TitleFukuyokaX[i] -= 2;
							}
							GameForm.TitleFukuyokaAnime[i] = 6 + GameForm.WalkAnime[(GameForm.TitleFukuyokaTime[i] / 4) % 4];
						}
						// The jump counter runs from 1 to 7 and then clears; Draw maps it through
						// its jump table to a lift of up to 5 px.
						if (GameForm.TitleFukuyokaJump[i] > 0) {
							GameForm.TitleFukuyokaJump[i] ++;
							if (GameForm.TitleFukuyokaJump[i] >= 8) {
								GameForm.TitleFukuyokaJump[i] = 0;
							}
						}
					}
					else {
						if (GameForm.TitleBririlinTime > 120) {
							GameForm.TitleFukuyokaMode[i] = 0;
							GameForm.TitleFukuyokaTime[i] = 0;
							GameForm.TitleFukuyokaAnime[i] = 3;
							GameForm.TitleFukuyokaX[i] = 24;
							GameForm.TitleFukuyokaY[i] = 174;
							GameForm.TitleFukuyokaJump[i] = 1;
							GameForm.TitleFukuyokaFukiTime[0] = 1;
							GameForm.TitleFukuyokaFukiIndex[0] = 4;
						}
					}
				}
			}

			if (state_ == STATE_MENU) {
				// The menu takes input only while TitleMenuTime is below 200. StatusY is wrapped
				// into 0..1 at the end of this branch, so the menu has two entries.
				if (GameForm.TitleMenuTime < 200 && GameForm.ModeForm == 0) {
					if (canvas_.CheckKeyRepeat(Canvas.UP)) {
						GameForm.StatusY --;
					}
					if (canvas_.CheckKeyRepeat(Canvas.DOWN)) {
						GameForm.StatusY ++;
					}
					if (canvas_.CheckKeyPulse(Canvas.SELECT)) {
						if (GameForm.StatusY == 0) {
							ChangeState(STATE_SAVESLOT);
						} else if (GameForm.StatusY == 2) {
							ContinueGame();
						} else if (GameForm.StatusY == 1) {
							if (Config.TRIAL_VERSION) {
								// 製品版の購入(マーケットへ飛ばせ)
								String pkg = bririlin.unity.ui.IApplication.GetCurrentApp().GetPackageName();
								// The package name minus its last character forms the store id
								// that is opened.
								pkg = StringEx.SubstringJ(pkg, 0, StringEx.Length(pkg) - 1);
								Canvas.OpenBrowser("market://details?id=" + pkg);

							} else {
								GameForm.EventGChange(0, 0);
								GameForm.ModeForm = 91;
								GameForm.StatusX = 0;
								GameForm.StatusY = 0;
							}
						}
					}
				}
				// Left or right sets TitleMenuTime to 260, which hides both the menu (below 200)
				// and, in Draw, the logo (below 230). Pressing up, down or select resets it to 0
				// and brings them back.
				if (GameForm.TitleBririlinX < 200) {
					if (canvas_.CheckKeyState(Canvas.RIGHT)) {
						GameForm.TitleMenuTime = 260;
					}
					if(canvas_.CheckKeyState(Canvas.LEFT)) {
						GameForm.TitleMenuTime = 260;
					}
				}
				// Once the catcher is waiting (mode 2 or later), left and right steer it by
				// setting mode 4 or 3.
				if (GameForm.TitleFukuyokaMode[0] >= 2) {
					if(canvas_.CheckKeyState(Canvas.RIGHT)) {
						GameForm.TitleFukuyokaMode[0] = 3;
					}
					if(canvas_.CheckKeyState(Canvas.LEFT)) {
						GameForm.TitleFukuyokaMode[0] = 4;
					}
				}

				if (canvas_.CheckKeyPulse(Canvas.POUND)) {
					Canvas.OpenBrowser(GameDefines.URL_SITE);
					return true;
				}
				if (apdat_.IsPushSoftLabel(11)) {
					return Push(new LineupForm());
				}

				if (canvas_.CheckKeyState(Canvas.UP) ||canvas_.CheckKeyState(Canvas.DOWN) || canvas_.CheckKeyState(Canvas.SELECT)) {
					GameForm.TitleMenuTime = 0;
				}
				// Wraps the cursor: -1 becomes 1 and 2 becomes 0.
				if (GameForm.StatusY < 0) {
					GameForm.StatusY = 1;
				}
				if (GameForm.StatusY > 1) {
					GameForm.StatusY = 0;
				}
			} else if (state_ == STATE_SAVESLOT) {
				errorFunc_ = 4400;
				apdat_.resCom_.seb[1].Frame();
				// Both axes wrap over two values, e.g. slot 0 with LEFT gives (0 - 1 + 2) % 2 = 1.
				int ss = 2;
				if (canvas_.CheckKeyRepeat(Canvas.LEFT)) {
					selectSave_ = (selectSave_ - 1 + ss) % ss;
				}
				if (canvas_.CheckKeyRepeat(Canvas.RIGHT)) {
					selectSave_ = (selectSave_ + 1 + ss) % ss;
				}
				if (canvas_.CheckKeyRepeat(Canvas.UP)) {
					selectSaveType_ = (selectSaveType_ - 1 + 2) % 2;
				}
				if (canvas_.CheckKeyRepeat(Canvas.DOWN)) {
					selectSaveType_ = (selectSaveType_ + 1 + 2) % 2;
				}
				// The suspend row cannot stay selected when that slot has no suspend data.
				if(selectSaveType_ == 0 && apdat_.sysSave_.ints[8 + selectSave_] == -1) {
					selectSaveType_ = 1;
				}
				errorFunc_ = 4450;
				// The save-menu result is handled: 0 loads the slot, 1 starts a new game through
				// ModeForm 31, and 2 deletes it. Deleting marks the flag -1 and writes an empty
				// record, whose id is 3 + slot for suspend data and 1 + slot for save data.
				// SaveSystem failures are caught, so the record is still cleared.
				if(dialog_ != null) {
					Log.Info("ダイアログ処理 " + dialog_.result_, null);
					if(dialog_.result_ == 0) {
						ContinueGame();
						return true;
					}
					if(dialog_.result_ == 1) {
						GameForm.StatusY = 0;
						GameForm.EventGChange(0, 0);
						GameForm.ModeForm = 31;
					}
					if (dialog_.result_ == 2) {
						apdat_.sysSave_.ints[(selectSaveType_ == 0 ? 8 : 6) + selectSave_] = -1;
						try{
							apdat_.SaveSystem();
						}
						catch(Exception){
						}
						//削除処理
						RecordStore.WriteRecord(0, (selectSaveType_ == 0 ? 3 : 1) + selectSave_, new byte[0]);
					}
					dialog_ = null;
					return false;
				}
				errorFunc_ = 4500;
				// Selecting occupied suspend data loads it at once. Occupied save data opens the
				// save menu, placed at 97 + row * 47 to match the 47 px row spacing in Draw. An
				// empty row starts a new game.
				if(canvas_.CheckKeyPulse(Canvas.SELECT)) {
					if(apdat_.sysSave_.ints[(selectSaveType_ == 0 ? 8 : 6) + selectSave_] != -1) {
						if(selectSaveType_ == 0) {
							ContinueGame();
							return true;
						}
						dialog_ = new SubForm(SubForm.TYPE_SAVE_MENU, 136, 97 + selectSaveType_ * 47);
						dialog_.value1_ = selectSave_;
						return base.Push(dialog_);
					} else {
						GameForm.StatusY = 0;
						GameForm.ModeForm = 31;
						// new game
						return false;
					}
				}
				if (apdat_.IsPushSoftLabel(SoftLabelType.Cancel)) {
					ChangeState(TitleForm.STATE_MENU);
				}
				errorFunc_ = 4800;
			}
			// Any nonzero ModeForm hands control to a default SubForm. Every pushed sub-screen
			// starts with blank soft-label text.
			if (GameForm.ModeForm != 0) {
				GameForm.SoftLabelTemp1 = " ";
				GameForm.SoftLabelTemp2 = " ";
				if (GameForm.ModeForm == 31) {
					// a new town: its screens set the first settler into the fresh catalogue
					GameForm.ResetTown();
					GameForm.NewGamePara();
				}
				return Push(new SubForm(SubForm.TYPE_DEFAULT));
			}
			return true;
		}

		//==============================
		private void ContinueGame()
		{
			// Requires the selected row's flag to be set. LoadGame receives the slot and whether
			// it is suspend data, then the GameForm refresh calls run before the current form
			// switches to the game form. Any exception clears apdat_.save_ and shows a
			// load-failure dialog instead.
			if (apdat_.sysSave_.ints[(selectSaveType_ == 0 ? 8 : 6) + selectSave_] != -1) {
				try {
					canvas_.SetSoftLabel("", "", null, null);
					canvas_.UpdateSoftLabel();
					apdat_.LoadGame(selectSave_, (selectSaveType_ == 0));
					GameForm.SeadonChange();
					GameForm.CheckTown();
					GameForm.ObjecRefresh = 1;
					GameForm.SoundPlay(0, -1);
					GameForm.SerchSenmon2(1);
					GameForm.ModeForm = 0;
					GameForm.MainMode = 0;
					formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
					JSystem.Gc();
				} catch (Exception ex) {
					apdat_.save_ = null;
					if (Config.PRINT) {
						Log.Info(ex);
					}
					formMan_.Push(SubForm.MakeDialog("ロードに失敗しました"));
				}
				
			} else {
				formMan_.Push(SubForm.MakeDialog("セーブデータがありません"));
			}

		}

		//==============================
		private void NewGame()
		{
			try
			{
				// Builds GameForm.List from every map field whose enabled level is at least 2,
				// then opens the ModeForm 33 screen.
				GameForm.StatusY = 0;
				GameForm.FormPageNow = 1;
				GameForm.ListMax = 0;
				for(int i=0;i<GameForm.MapFieldMax;i++)
				{
					if(GameForm.MapFieldEnabled[i]>=2)
					{
						GameForm.List[GameForm.ListMax++] = i;
					}
				}
				GameForm.imgRoad[1] = apdat_.resEvent_.img[18];
				
				GameForm.ModeForm = 33;
				base.Push(new SubForm(SubForm.TYPE_DEFAULT));
			
			}
			catch(Exception ex)
			{
				apdat_.save_ = null;
				if(Config.PRINT)
				{
					Log.Info(ex);
				}
				apdat_.save_ = null;
				base.Push(SubForm.MakeDialog("ゲーム開始に失敗しました"));
				return;
			}

			// Reached only when the try block completed, since the catch returns early.
			formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
		}

		/// <summary>
		/// Clears the whole game area to black and sets the origin so a 240 px wide layout is
		/// centred horizontally and aligned to the bottom. For example, a 320x400 area gives an
		/// origin of (40, 160).
		/// </summary>
		public void SmartBeginPaint(Graphics g)
		{
			g.SetColor(0, 0, 0);
			g.FillRect(0, 0, view_.GetGameWidth(), view_.GetGameHeight());
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, view_.GetGameHeight() - 240);
		}

		//==============================
		public override void Draw(Graphics g)
		{
			base.Draw(g);
			SmartBeginPaint(g);
			String ss;

			int[] TT = {0, 41, 95, 20, 22, 5, 42, 7, 111, 108, 100, 92, 21, 20, 60};
			int[] TJ = {0, 11, 25, 26, 35, 9, 19, 14, 58, 28, 22, 16, 32, 18, 4};
			int i, j, k;
			ss = string.Empty;

			g.SetColor(30, 30, 30);
			// Fills the part of the view above the 240 px layout, which has negative y under this
			// origin.
			g.FillRect(0, 240 - view_.GetGameHeight(), 240, view_.GetGameHeight());
			g.DrawImage(GameForm.imgEvent[0], 0, - 105, 0, 0, 240, 345);

			// The logo bobs by the BB offsets. The index advances every 10 ticks of TitleTime, so
			// one cycle of 10 entries takes 100 ticks. Non-Japanese text uses a taller source
			// rectangle, drawn 4 px higher.
			if (GameForm.TitleMenuTime < 230) {
				int[] BB = {0, 0, 1, 1, 1, 0, 0, -1, -1, -1};
				int BBN = GameForm.TitleTime / 10 % BB.Length;
				g.DrawImage(GameForm.imgEvent[1], 0, - (view_.GetGameHeight() - 240) / 2 -5 + BB[BBN] - (Jp() ? 0 : 4), 0, 72, 240, Jp() ? 146 : 175);
			}


			// Insertion sort of walker indices by Y so that walkers lower on screen are drawn
			// later and overlap those behind them; equal Y values keep their order.
			GameForm.TListMax = 0;
			for (i = 0; i < GameForm.TitleHumanMax; i ++) {
				GameForm.TList[GameForm.TListMax ++] = i;
			}
			for (i = 0; i < GameForm.TListMax; i ++) {
				for (j = i; j > 0; j --) {
					if (GameForm.TitleHumanY[GameForm.TList[j]] < GameForm.TitleHumanY[GameForm.TList[j - 1]]) {
						k = GameForm.TList[j - 1];
						GameForm.TList[j - 1] = GameForm.TList[j];
						GameForm.TList[j] = k;
					}
					else {
						break;
					}
				}
			}

			for (i = 0; i < GameForm.TListMax; i ++) {
				GameForm.DrawHuman(g, GameForm.TitleHumanX[GameForm.TList[i]], GameForm.TitleHumanY[GameForm.TList[i]], TT[GameForm.TitleHumanFace[GameForm.TList[i]]], TJ[GameForm.TitleHumanFace[GameForm.TList[i]]], GameForm.TitleHumanAnime[GameForm.TList[i]]);
			}

			g.DrawImage(GameForm.imgEvent[1], GameForm.TitleBririlinX, 110, 96, 23, 40, 31);

			// Kinds 0 and 2 are drawn in this pass and kind 1 in the next, so kind-1 items always
			// appear on top.
			for (i = 0; i < GameForm.TitleItemX.Length; i ++) {
				if (GameForm.TitleItemX[i] > 0) {
					if (GameForm.TitleItemIndex[i] == 0) {
						g.DrawImage(GameForm.imgEvent[1], GameForm.TitleItemX[i] / 10, GameForm.TitleItemY[i] / 10 + GameForm.TitleItemJumpY[i] / 10, 146, 0, 15, 15);
					}
					if (GameForm.TitleItemIndex[i] == 2) {
						g.DrawImage(GameForm.imgEvent[1], GameForm.TitleItemX[i] / 10, GameForm.TitleItemY[i] / 10 + GameForm.TitleItemJumpY[i] / 10, 146, 15, 15, 15);
					}
				}
			}

			for (i = 0; i < GameForm.TitleItemX.Length; i ++) {
				if (GameForm.TitleItemX[i] > 0) {
					if (GameForm.TitleItemIndex[i] == 1) {
						g.DrawImage(GameForm.imgEvent[1], GameForm.TitleItemX[i] / 10, GameForm.TitleItemY[i] / 10 + GameForm.TitleItemJumpY[i] / 10 - 1, 129, 0, 15, 15);
					}
				}
			}

			// Jump values 1 to 7 index the jump table to lift the sprite. The catch count changes
			// the picture: 20 or more draws three copies 16 px apart, 15 or more draws two at ±8,
			// and below 10 the fourth DrawHuman argument steps down through 2 and 1.
			for (i = 0; i < GameForm.TitleFukuyokaX.Length; i ++) {
				if (GameForm.TitleFukuyokaX[i] > 0) {
					int[] jump = {0, 1, 2, 3, 4, 5, 4, 3, 2, 1, 0};
					int jump2 = 0;
					if (GameForm.TitleFukuyokaJump[i] >= 1 && GameForm.TitleFukuyokaJump[i] < jump.Length) {
						jump2 = jump[GameForm.TitleFukuyokaJump[i]];
					}
					// The speech-bubble timer is advanced here in Draw and cleared at 25.
					if (GameForm.TitleFukuyokaFukiTime[i] > 0) {
						GameForm.TitleFukuyokaFukiTime[i] ++;
						if (GameForm.TitleFukuyokaFukiTime[i] >= 25) {
							GameForm.TitleFukuyokaFukiTime[i] = 0;
						}
					}
					if (GameForm.TitleFukuyokaGet[i] >= 20) {
						GameForm.DrawHuman(g, GameForm.TitleFukuyokaX[i] - 16, GameForm.TitleFukuyokaY[i] - jump2, 16, 5, GameForm.TitleFukuyokaAnime[i]);
						GameForm.DrawHuman(g, GameForm.TitleFukuyokaX[i], GameForm.TitleFukuyokaY[i] - jump2, 16, 5, GameForm.TitleFukuyokaAnime[i]);
						GameForm.DrawHuman(g, GameForm.TitleFukuyokaX[i] + 16, GameForm.TitleFukuyokaY[i] - jump2, 16, 5, GameForm.TitleFukuyokaAnime[i]);
					} else if (GameForm.TitleFukuyokaGet[i] >= 15) {
						GameForm.DrawHuman(g, GameForm.TitleFukuyokaX[i] - 8, GameForm.TitleFukuyokaY[i] - jump2, 16, 5, GameForm.TitleFukuyokaAnime[i]);
						GameForm.DrawHuman(g, GameForm.TitleFukuyokaX[i] + 8, GameForm.TitleFukuyokaY[i] - jump2, 16, 5, GameForm.TitleFukuyokaAnime[i]);
					} else if (GameForm.TitleFukuyokaGet[i] >= 10) {
						GameForm.DrawHuman(g, GameForm.TitleFukuyokaX[i], GameForm.TitleFukuyokaY[i] - jump2, 16, 5, GameForm.TitleFukuyokaAnime[i]);
					} else if (GameForm.TitleFukuyokaGet[i] >= 5) {
						GameForm.DrawHuman(g, GameForm.TitleFukuyokaX[i], GameForm.TitleFukuyokaY[i] - jump2, 16, 2, GameForm.TitleFukuyokaAnime[i]);
					} else {
						GameForm.DrawHuman(g, GameForm.TitleFukuyokaX[i], GameForm.TitleFukuyokaY[i] - jump2, 16, 1, GameForm.TitleFukuyokaAnime[i]);
					}
				}
			}

			// The catch test runs in Draw and compares the centres of the catcher and the item
			// (each offset by 8) against a radius of dis/2. For example, Get 12 gives dis 60, so a
			// hit needs x1² + y1² < 900. A hit removes the item and starts a jump. Kinds 0 and 2
			// add to the count, with bubbles at exactly 5 and 10, while kind 1 resets the count to
			// 0.
			if (GameForm.TitleFukuyokaMode[0] >= 2) {
				for (i = 0; i < GameForm.TitleItemX.Length; i ++) {
					if (GameForm.TitleItemX[i] > 0) {
						int x1 = GameForm.TitleFukuyokaX[0] + 8 - (GameForm.TitleItemX[i] / 10 + 8);
						int y1 = GameForm.TitleFukuyokaY[0] + 8 - (GameForm.TitleItemY[i] / 10 + 8 + GameForm.TitleItemJumpY[i] / 10);
						int dis = 30;
						if (GameForm.TitleFukuyokaGet[0] >= 20) {
							dis = 90;
						} else if (GameForm.TitleFukuyokaGet[0] >= 10) {
							dis = 60;
						} else {
							dis = 30;
						}
						if (x1 * x1 + y1 * y1 < ((dis / 2) * (dis / 2))) {
							GameForm.TitleFukuyokaJump[0] = 1;
							GameForm.TitleItemX[i] = 0;
							if (GameForm.TitleItemIndex[i] == 0 || GameForm.TitleItemIndex[i] == 2) {
								GameForm.TitleFukuyokaGet[0] ++;
								if (GameForm.TitleFukuyokaGet[0] == 5) {
									GameForm.TitleFukuyokaFukiTime[0] = 1;
									GameForm.TitleFukuyokaFukiIndex[0] = 200;
								} else if (GameForm.TitleFukuyokaGet[0] == 10) {
									GameForm.TitleFukuyokaFukiTime[0] = 1;
									GameForm.TitleFukuyokaFukiIndex[0] = 201;
								}
							} else {
								GameForm.TitleFukuyokaGet[0] = 0;
								GameForm.TitleFukuyokaFukiTime[0] = 1;
								GameForm.TitleFukuyokaFukiIndex[0] = 202;
							}
						}
					}
				}
			}

			if (!GameDefines.NoLanguageFrom) {
				LanguageForm.DrawButton(g, () => {
					exitGame ();
					return;
				}, 20);
			}

			// Anchor of the two-entry menu.
			int xc = 141;
			int yc = 170;

			if (state_ == STATE_MENU) {
				if (GameForm.TitleMenuTime < 200 && GameForm.ModeForm == 0) {
					g.DrawImage(GameForm.imgEvent[1], xc + 48 - 48, yc, 0, 0, 96, 72);
					g.SetColor(255, 186, 24);
					// Highlight bar behind the selected row; rows are 20 px apart.
					g.FillRect(xc + 48 - 48 + 14, yc + 20 + 20 * GameForm.StatusY - 3, 78, 16);
					g.SetColor(61, 29, 27);
					g.DrawString("スタート", xc + 48 + 4, yc + 20, 2);
					
					if(Config.TRIAL_VERSION)
					{
						// If the game is neither the trial build nor AppliMode 0, the second row
						// has no label.
						g.DrawString("正式版へ", xc + 48 + 4, yc + 20 + 20, 2);
					}
					else if(GameForm.AppliMode==0)
					{
						g.DrawString("ハイスコア", xc + 48 + 4, yc + 20 + 20, 2);
					}

					g.DrawImage(GameForm.imgMain, xc + GameForm.KeyAnimeT / 5 % 3, yc + 20 + 20 * GameForm.StatusY, 24, 0, 16, 10);
					// Touch rectangles cover each menu row, matching the 78 px highlight width.
					GameView.AddTouch(g, 0, xc + 48 - 48 + 14, yc + 20 - 3, 78, 18, 0, 
						TouchOption.Create ().Margin (20, 20, 20, 0));
					GameView.AddTouch(g, 0, xc + 48 - 48 + 14, yc + 20 + 20 - 3, 78, 18, 1, 
						TouchOption.Create ().Margin (20, 20, 2, 20));

				} else if (GameForm.ModeForm == 0) {
					// While the menu is hidden, this touch region covers the whole screen.
					GameView.AddTouch(g, 4, -1000, -1000, 2000, 2000, 0);
				}
			} else if (state_ == STATE_SAVESLOT) {
				// The slot panel is drawn with a vertically centred origin; the bottom-aligned
				// origin is restored at the end of this branch.
				g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
				errorFunc_ = 3400;
				int p = 0;
				GameForm.DrawWindow(g, 198, 146, p, LT("セーブスロット") + (Jp() ? string.Empty : " ") + (selectSave_ + 1) + "/2");
				if (Active ()) {
					// The arrows bob by frame_ % 20 / 5, i.e. 0 to 3 px.
					GameView.AddTouch(g, 1, 34 - frame_ % 20 / 5, 54, apdat_.resCom_.seb[0], 3, 16);
					GameView.AddTouch(g, 1, 203 + frame_ % 20 / 5, 54, apdat_.resCom_.seb[0], 1, 18);
				}

				int yo = p + 74 + 6;
				errorFunc_ = 3410;
				g.SetColor(60, 100, 200);
				if(selectSaveType_ == 0) {
					g.DrawString("中断データから再開", 120, yo - 11, 2);
				}
				else {
					g.DrawString("セーブデータを読込", 120, yo - 11, 2);
				}

				int xo = 29;
				int ss2 = 181;
				int hh = 41;
				errorFunc_ = 3420;
				yo += 4;
				// Row 0 shows suspend data and row 1 shows save data for the current slot. An
				// empty suspend row is dimmed by a half-transparent black overlay and gets no
				// touch area.
				for (int i2 = 0; i2 < 2; i2++) {
					errorFunc_ = 3430;
					GameForm.DrawBox(g, xo, yo, xo + ss2, yo + hh);
					int sv = apdat_.sysSave_.ints[(i2 == 0 ? 8 : 6) + selectSave_];
					if(sv == -1 && i2 == 0) {
						// 中断データなし
						apdat_.resCom_.DrawSeb(g, xo + 10, yo + 15, 4, 1);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString("中断データなし", 7 + xo + ss2 / 2, yo + 15, 2);
						g.SetRenderMode(1, 128);
						g.SetColor(0, 0, 0);
						g.FillRect(xo, yo, ss2, hh);
						g.SetRenderMode();
						if(selectSaveType_ == i2 && apdat_.IsTopForm(this)) {
							apdat_.resCom_.seb[1].Draw(g, 7 + xo + ss2 - 40, yo + 21, apdat_.resCom_.img, -1);
						}
					}
					else if(sv == -1 && i2 == 1) {
						//空きセーブスロット
						if(selectSaveType_ == i2) {
							g.SetColor(Graphics.GetColorOfRGB(200, 200, 255));
							g.FillRect(7 + xo + ss2 / 2 - 36 - 5, yo + 15 - 1, 82, 14);
						}
						// The touch type carries 131072 in its upper bits and the row in its lower
						// bits. GetTouchValue and SetTouchValue mask to 131072 and map it to
						// selectSaveType_.
						GameView.AddTouch(g, 3, 0, yo - 5, 240, hh + 10, 131072 | i2);
						apdat_.resCom_.DrawSeb(g, xo + 10, yo + 15, 4, 0);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString("空きスロット", 7 + xo + ss2 / 2, yo + 15, 2);
						if(selectSaveType_ == i2 && apdat_.IsTopForm(this)) {
							apdat_.resCom_.seb[1].Draw(g, 7 + xo + ss2 - 40, yo + 21, apdat_.resCom_.img, -1);
						}
					}
					else {
						// ある
						if(selectSaveType_ == i2) {
							g.SetColor(Graphics.GetColorOfRGB(200, 200, 255));
							g.FillRect(7 + xo + 90 - 48 - 5 - (Jp() ? 0 : 6), yo + 7 - 1, 106 + (Jp() ? 0 : 18), 14);
						}
						GameView.AddTouch(g, 3, 0, yo - 5, 240, hh + 10, 131072 | i2);
						apdat_.resCom_.DrawSeb(g, xo + 10, yo + 6, 4, i2 == 0 ? 1 : 0);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(LF("11,,+1"), apdat_.sysSave_.strs[(i2 == 0 ? 6 : 2) + selectSave_], 7 + xo + 90, yo + 7, 2);
						// The flag packs the shown date as year*10000 + month*100 + week. For
						// example, 30512 gives dd 2, mm 4 and ww 11, which are displayed plus one
						// as year 3, month 5, week 12.
						int dd = (sv / 10000) - 1;
						int mm = (sv % 10000 / 100) - 1;
						int ww = (sv % 100) - 1;
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(LF("10,,+2"), LT("<0>年<1>月<2>週", StringUtil.FormatString("" + (dd + 1), 2, ' ') + "\t" + StringUtil.FormatString("" + (mm + 1), 2, ' ', false) + "\t" + (ww + 1)), 7 + xo + 70 - 72, yo + 24);
						// お金
						g.DrawString(YEN("両", JLong.ParseLong(apdat_.sysSave_.strs[(i2 == 0 ? 8 : 4) + selectSave_])), xo + 172, yo + 24, 4);
						if(selectSaveType_ == i2 && apdat_.IsTopForm(this)) {
							apdat_.resCom_.seb[1].Draw(g, 7 + xo + 151 + (Jp() ? 0 : 12), yo + 12, apdat_.resCom_.img, -1);
						}
					}

					yo += 47;
				}

				errorFunc_ = 3500;
				yo -= 2;
				g.SetColor(Graphics.GetColorOfRGB(125, 158, 116));
				g.DrawString("データを選択してください", 120, yo, 2);
				g.SetOrigin((view_.GetGameWidth() - 240) / 2, view_.GetGameHeight() - 240);
			}

			if(Config.TRIAL_VERSION) {
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				int posy = -4; // Lite版 
				// The label sits 4 px above the layout unless that would put it above the top
				// screen row, in which case it moves to y 1.
				if(g.GetOriginY() + posy < 1) {
					posy = 1;
				}
				g.DrawStringBold("Lite版", 235, posy, Graphics.GetColorOfRGB(0, 0, 0), 4);
			}
		}

		public bool exitGame() {
			// If the SDK quit flag is set, the quit call is made. Otherwise all forms are removed
			// and an exit dialog is pushed as the only form.
			if (GameDefines.B_NeedCallSDKQuit) {
				TalkingDataGA.DoSDKCallQuit();
				return true;
			} else {  // なければダイアログ表示
				dialog_ = SubForm.MakeDialog(LT("ゲームを終了します"));
				formMan_.RemoveAllForms();
				return formMan_.Push(dialog_);
			}
		}

		//==============================
		public override bool Resume()
		{
			return base.Resume();
		}

		//==============================
		public override bool Finish()
		{
			base.Finish();
			if(resTitle_ != null) {
				// Releases the resources loaded in Init; the null check lets this run even if Init
				// never loaded them.
				resTitle_.Dispose();
			}
			resTitle_ = null;
			return true;
		}

		//==============================
		private void ChangeState(int state)
		{
			int[] sl = softLabels_[state];

			if(sl != null) {
				base.SetSoftLabel(AppData.softLabels_[sl[0]], AppData.softLabels_[sl[1]], null, null);
			}

			state_ = state;
		}

		//==============================
		public override int GetTouchValue(int type, int index)
		{
			Log.Info("getTouchValue(" + type + "," + index + ")", null);
			// Keeps only the upper 16 bits, e.g. 131073 becomes 131072. 196608 maps to the menu
			// cursor, and 131072 maps to the row or new-game choice depending on state. Any other
			// case, including 131072 in STATE_MENU, goes to the base class.
			type = (int)(type & 0xFFFF0000L);
			switch(type) {
			case 196608:
				return GameForm.StatusY;
			case 131072:
				if(state_ == TitleForm.STATE_SAVESLOT) {
					return selectSaveType_;
				}
				if(state_ == TitleForm.STATE_NEWGAME) {
					return newGameSelect_;
				}
				break;
			}
			return base.GetTouchValue(type, index);
		}

		//==============================
		public override void SetTouchValue(int type, int value)
		{
			// Mirrors GetTouchValue with the same mask. In STATE_MENU, a 131072 value is dropped.
			type = (int)(type & 0xFFFF0000L);
			switch(type) {
			case 196608:
				GameForm.StatusY = value;
				break;
			case 131072:
				if(state_ == STATE_SAVESLOT) {
					selectSaveType_ = value;
				} else if(state_ == STATE_NEWGAME) {
					newGameSelect_ = value;
				}
				break;
			default:
				base.SetTouchValue(type, value);
				break;
			}
		}

		//==============================
		public override bool OnTouchEvent(TouchEvent e)
		{
			// Returns LanguageForm's own answer.
			if (!LanguageForm.OnTouchEvent(e)) {
				return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
