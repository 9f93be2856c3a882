/*
 * Shows one pop-up sub-window chosen by type_: a message dialog with tab-separated buttons, a
 * saving notice, a save-slot menu, a talk window, main or system menus, a wait form and a default
 * form that chains several draw passes. The factory methods set type_ and text, Init must run
 * before Draw because it fetches apdat_, canvas_ and formMan_, and Draw shifts the drawing origin
 * before _draw picks what to paint by type_. Button rectangles are registered as touch areas
 * during the same pass that draws them.
 */
namespace form {
  using bririlin.unity.form;
  using bririlin.unity.ui;
  using bririlin.unity.util;
  using bririlin.unity.graphics;

  public partial class SubForm:MyFormBase{

    public const int TYPE_TALK = 0;
    public const int TYPE_DIALOG = 1;
    public const int TYPE_NO_MYMENU = 2;
    public const int TYPE_MAIN_MENU = 3;
    public const int TYPE_SYSTEM_MENU = 4;
    public const int TYPE_CONFIG = 5;
    public const int TYPE_MANUAL = 6;
    public const int TYPE_SAVE = 7;
    public const int TYPE_WAIT = 8;
    public const int TYPE_DEFAULT = 9;
    public const int TYPE_TEST = 10;
    public const int TYPE_TEST2 = 11;
    public const int TYPE_SAVE_MENU = 12;

    private const int MENU_SYSTEM = 0;
    private const int MENU_SAVE = 1;
    private const int MENU_CONFIG = 2;
    private const int MENU_TUTORIAL = 3;
    private const int MENU_RANKING = 4;
    private const int MENU_EXIT = 5;
    private const int MENU_INFO = 6;
    private const int MENU_CONTINUE = 7;
    private const int MENU_NEWGAME = 8;
    private const int MENU_DELETE = 9;

    public int dialogId_ = -1;
    public int result_ = -1;

    private main.AppData apdat_;
    private bririlin.unity.ui.Canvas canvas_;
    private FormManager formMan_;
    private int ZenkaiForm = -1;
    private int debugFukidashiId;
    private Offscreen miniMap;

    public int type_;
    private int scrollMaximum_;
    private int scrollValue_;

    public bool untilActiveHide_;

    internal Vector3D touchCameraSpeed_ = new Vector3D();
    internal Vector3D touchCameraDecimal_ = new Vector3D();
    internal FastVector touchCameraPoint_ = new FastVector();

    private int select_;
    private int x_;
    private int y_;

    private int loopCounter_;
    private int frame_;
    private int frame2_;

    private bririlin.unity.ui.TextLayout textLay_;

    public int value1_;
    private string text_;
    private string[] textAry_;
    private int textIdx_;
    public int page_;
    private SubForm dialog_;
    private int saveState_;
    public int arg1_;
    public int arg2_;
    public long touchInvalidTime_;
    public int TSubMenuX;
    public int TSubMenuY;
    internal bool touchDragCamera_;
    internal bool touchBuildDrag_;
    internal int TDragOn;
    internal int TDragStart;

    /// <summary>
    /// Rows are indexed by type_, so the 13 rows match TYPE_TALK (0) to TYPE_SAVE_MENU (12), and a
    /// new type needs a new row or Draw throws. Columns 0 and 1 index softLabels_ in Init, and
    /// column 2 is the Y shift applied in Draw.
    /// </summary>
    private static readonly int[][] configData_ = new int[][]{
      new int[]{0, 0, 13, 0},
      new int[]{0, 3, 13, 0},
      new int[]{0, 0, 13, 0},
      new int[]{7, 3, 3, 1},
      new int[]{11, 3, 3, 1},
      new int[]{0, 3, 13, 0},
      new int[]{0, 3, 13, 0},
      new int[]{0, 3, 13, 0},
      new int[]{0, 0, 13, 0},
      new int[]{0, 0, 13, 0},
      new int[]{0, 0, 13, 0},
      new int[]{0, 0, 13, 0},
      new int[]{0, 3, 13, 0}
    };

    private int[][] menus_;

    /// <summary>
    /// Indexed by the MENU_ constants, so its ten entries must stay in the order MENU_SYSTEM (0) to
    /// MENU_DELETE (9).
    /// </summary>
    private static readonly string[] MENU_STR = new string[]{"ｼｽﾃﾑ", "セーブ", "設定変更", "遊び方", "Netﾗﾝｷﾝｸﾞ", "ｹﾞｰﾑ終了", "情報", "続きから", "最初から", "削除する"};

    private string[] selectButtons_;

    /// <summary>
    /// Every constructor passes 4 to the base, and _draw relies on this when it casts a top form
    /// with id 4 to SubForm.
    /// </summary>
    public SubForm():base(4){
      // _draw paints nothing while this is true, so it must be set false before the form appears.
      untilActiveHide_ = true;
    }

    public SubForm(int type):base(4){
      type_ = type;
      select_ = MENU_SYSTEM;
      untilActiveHide_ = true;
    }

    public SubForm(int type, int x, int y):base(4){
      type_ = type;
      x_ = x;
      y_ = y;
      select_ = MENU_SYSTEM;
      untilActiveHide_ = true;
    }

    public static int errorFunc_ = 0;
    
    public override string ToString() {
      return "SubForm:" + type_;
    }

    /// <summary>
    /// An empty buttons string gives a single default button. Selection starts at index 0, the
    /// first button.
    /// </summary>
    public void InitDialog(string text, string buttons) {
      x_ = 0;
      y_ = 0;
      select_ = MENU_SYSTEM;
      text_ = text;
      if (java.lang.StringEx.Length(buttons) == 0) {
        buttons = "了解";
      }
      selectButtons_ = StringUtil.Split(buttons, "\t");
    }

    public static SubForm MakeDialog(string text, string buttons) {
      SubForm form = new SubForm();
      form.type_ = TYPE_DIALOG;
      form.InitDialog(text, buttons);
      return form;
    }

    public static SubForm MakeDialog(string text) {
      SubForm form = MakeDialog(text, string.Empty);
      return form;
    }

    /// <summary>
    /// defaultSelect is not range-checked; _draw only highlights a button whose index equals
    /// select_, so an out-of-range value leaves every button unhighlighted.
    /// </summary>
    public static SubForm MakeDialog(string text, string buttons, int defaultSelect) {
      SubForm form = MakeDialog(text, buttons);
      form.select_ = defaultSelect;
      return form;
    }

    public const string BUTTONSTR_HAI_IIE = "はい\tいいえ";
    public static SubForm MakeNoMymenu(string text) {
      SubForm form = MakeDialog(text, BUTTONSTR_HAI_IIE);
      form.type_ = TYPE_NO_MYMENU;
      return form;
    }

    public int wait_;
    /// <summary>
    /// _draw returns early while wait_ is above zero, so this form draws nothing until wait_ drops
    /// to zero or below.
    /// </summary>
    public static SubForm MakeWait(int wait) {
      return new SubForm(TYPE_WAIT){wait_ = wait};
    }

    public static SubForm MakeTalkForm(string text) {
      SubForm talkForm = new SubForm();
      talkForm.type_ = TYPE_TALK;
      talkForm.x_ = 0;
      talkForm.y_ = 0;
      talkForm.select_ = MENU_SYSTEM;
      // textAry_ holds the tab-split parts with textIdx_ at the first one, while the layout is
      // given the whole unsplit text.
      talkForm.textAry_ = StringUtil.Split(text, "\t");
      talkForm.textIdx_ = 0;
      talkForm.textLay_ = new TextLayout();
      talkForm.textLay_.SetSize(172, 60);
      talkForm.textLay_.SetSpeed(3000);
      talkForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
      talkForm.textLay_.SetLineSpace(4);
      talkForm.textLay_.SetText(text);
      return talkForm;
    }

    public const int TITLE_HEIGHT = 16;
    /// <summary>
    /// For TYPE_SAVE_MENU, row 12 of configData_ gives softLabels_ indices 0 and 3. TYPE_SAVE
    /// becomes a dialog with the default single button, which _draw shows only when saveState_ is
    /// 2.
    /// </summary>
    public override bool Init() {
      base.Init();
      apdat_ = main.AppData.GetInstance();
      canvas_ = bririlin.unity.ui.Canvas.GetInstance();
      formMan_ = FormManager.GetInstance();
      canvas_.DecideKeyState();

      frame_ = 0;

      if (type_ == TYPE_MAIN_MENU) {
      } else if (type_ == TYPE_SAVE_MENU) {
        int d1 = configData_[type_][0];
        int d2 = configData_[type_][1];
        SetSoftLabel(main.AppData.softLabels_[d1], main.AppData.softLabels_[d2], null, null);
        AddMenu(MENU_CONTINUE, 1);
        AddMenu(MENU_NEWGAME, 1);
        AddMenu(MENU_DELETE, 1);
      } else if (type_ == TYPE_SAVE) {
        InitDialog("ゲームセーブ中", string.Empty);
      }
      return true;
    }
    
    public override void Draw(Graphics g) {
      base.Draw(g);

      int X = x_;
      int Y = y_;

      // フォーム位置のリサイズ対応
      if (formMan_.GetForm(0) == apdat_.frmGame_) {
        // Columns hold 0, 3 or 13, so the shift is at most 13 pixels.
        Y += configData_[type_][2];
      }
      int modsw = 0;
      // The layout targets a 240 by 240 area; on a 480 by 320 screen it gets centred with X += 120
      // and Y += (320 - 240 - 12) / 2 = 34. When the bottom form has id 2 and this is a menu, no
      // centring is done.
      if (view_.GetGameWidth() > 240 || view_.GetGameHeight() > 240) {
        errorFunc_ = 1015;
        FormBase f = formMan_.GetForm(0);
        int formId = f.GetId();
        errorFunc_ = 1020;
        if (formId == 2 && IsMenu()) {
          modsw = 1;
        } else {
          modsw = 3;
          X += (view_.GetGameWidth() - 240) / 2;
          Y += (view_.GetGameHeight() - 240 - 12) / 2;
        }
        errorFunc_ = 1030;
      }
      errorFunc_ = 1040;
      bool isAndroid3 = IApplication.GetProperty("Platform").IndexOf("Android 3") != -1 ? true : false;
      bool isSide = IApplication.GetCurrentApp().IsSide();
      // Column 2 equals 3 only for TYPE_MAIN_MENU and TYPE_SYSTEM_MENU, so only those move up 3
      // pixels. This happens whether or not the shift in column 2 was added above.
      if (!isAndroid3 && isSide && configData_[type_][2] == 3) {
        Y -= 3;
      }

      errorFunc_ = 1070;
      FormBase top = formMan_.GetTopForm();

      errorFunc_ = 1080;
      g.SetOrigin(X, Y);
      // The finally resets the origin even if _draw throws, so later drawing is not left offset.
      try {
        _draw(g);
      } finally {
        g.SetOrigin(0, 0);
        // Runs after _draw has registered this frame's touch areas, so ClearTouchComponent is
        // called on them while less than 500 ms have passed since touchInvalidTime_. A value of 0
        // turns this off.
        if (touchInvalidTime_ != 0 && java.lang.JSystem.CurrentTimeMillis() - touchInvalidTime_ < 500) {
          surface.GameView.GetInstance().ClearTouchComponent();
        }
      }
    }
    private void _draw(Graphics g) {
      if (untilActiveHide_ || wait_ > 0) {
        return;
      }
      // A non-menu form that is not on top is drawn only when the top form is a SubForm that is a
      // menu or has the same type_.
      if (!IsMenu() && !apdat_.IsTopForm(this)) {
        FormBase top = formMan_.GetTopForm();
        if (top.GetId() != 4) {
          return;
        }
        SubForm subform = (SubForm)top;
        if (!subform.IsMenu() && subform.type_ != type_) {
          return;
        }
      }
      bririlin.unity.ui.Font defaultFont = g.GetFont(null);

      if (type_ == TYPE_DIALOG || type_ == TYPE_SAVE || type_ == TYPE_NO_MYMENU) {
        GameForm.DrawWindow(g, 200, 110, 0, "メッセージ");
        GameForm.DrawBox(g, 26, 90, 213, 148);
        TextLayout.Draw(g, text_, 26, 105, 187, 32, Graphics.GetColorOfRGB(6, 6, 6), 6, 34);
        if (type_ != TYPE_SAVE || saveState_ == 2) {
          int maxWidth = 0;
          // The widest label plus 2 sets one highlight width for every button.
          for (int i = 0; i < selectButtons_.Length; i++) {
            int width = defaultFont.StringWidth(selectButtons_[i]);
            if (maxWidth < width) {
              maxWidth = width;
            }
          }
          maxWidth += 2;
          for (int i = 0; i < selectButtons_.Length; i++) {
            // Button centres are spaced 65 pixels apart around x 120, with integer division. With
            // two buttons the offset is 65 / 2 = 32, giving 88 and 153; with three it is 65,
            // giving 55, 120 and 185.
            int length = 120 - (selectButtons_.Length - 1) * 65 / 2 + i * 65;
            if (i == select_) {
              g.SetColor(255, 177, 159);
              g.FillRect(length-maxWidth/2-5, 154, maxWidth + 10, 14);
            }
            g.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
            g.DrawString(selectButtons_[i], length, 155, 2);
            // 1個目のボタンの時は画面全体にタッチ判定を作る
            if (selectButtons_.Length == 1) {
              surface.GameView.AddTouch(2);
            } else {
              // The touch value is 131072 OR-ed with the button index, so a handler can tell which
              // button was touched. Its rectangle matches the highlight drawn above.
              surface.GameView.AddTouch(g, 2, length - maxWidth / 2 - 5, 154, maxWidth + 10, 14, 131072 | i);
            }
          }
        }
      } else if (type_ == TYPE_MAIN_MENU) {
        DrawMenu(g, 0);
      } else if (type_ == TYPE_SYSTEM_MENU) {
        DrawMenu(g, 1);
      } else if (type_ == TYPE_SAVE_MENU) {
        // Registers one touch area from -1000 to 1000 on both axes, so it covers the whole screen
        // and more.
        surface.GameView.AddTouch(g, 4, -1000, -1000, 2000, 2000, 22);
        string[] messages = new string[]{"続きから", "最初から", "削除する"};
        DrawMenu(g, messages, 150, 160, GameForm.StatusY);
      } else if (type_ == TYPE_DEFAULT) {
        _draw2(g);
        _draw3(g);
        _draw4(g);
        _draw5(g);
        _draw6(g);
        _draw7(g);
        _draw8(g);
        _draw9(g);
        // The copy runs after the sub-draws, so during those calls ModeFormZenkai and
        // MainModeZenkai still hold the values copied on the previous pass.
        GameForm.ModeFormZenkai = GameForm.ModeForm;
        GameForm.MainModeZenkai = GameForm.MainMode;
      } else if (type_ == TYPE_WAIT) {
      }
    }

    internal static readonly int CONFIG_QUALITY = 0;
    internal static readonly int CONFIG_SPEED = 1;
    internal static readonly int CONFIG_BGM = 2;
    internal static readonly int CONFIG_SE = 3;
    internal static readonly int CONFIG_ORIENTATION = 4;
    /// <summary>
    /// The CONFIG_ arrays below are parallel and indexed by the CONFIG_ constants 0 to 4.
    /// </summary>
    internal static readonly string[] CONFIG_NAMES = new string[]{"画面", "ｽﾋﾟｰﾄﾞ", "BGM", "効果音", "画面回転"};
    /// <summary>
    /// BGM and SE have no value names, unlike the other settings, and their CONFIG_VALUE_MAX is 6
    /// rather than 2.
    /// </summary>
    internal static readonly string[][] CONFIG_VALUE_NAMES = new string[][]{
      new string[]{"描画優先", "速度優先"}, 
      new string[]{"高速", "普通"},
      new string[0],
      new string[0],
      new string[]{"自動", "固定"}
    };
    internal static readonly int[] CONFIG_VALUES = new int[]{393216, 458752, 524288, 589824, 720896};
    internal static readonly bool[] CONFIG_VALUE_REVERSE = new bool[]{true, true, false, false, false};
    internal static readonly int[] CONFIG_VALUE_MAX = new int[]{2, 2, 6, 6, 2};
  }
}
