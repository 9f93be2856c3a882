/*
 * Renders one frame of the play screen on top of the base form. Draw clamps the zoom scale, then
 * _draw registers touch areas, clears cached map and object state when the mode or camera changes,
 * copies the offscreen game image, and paints the header and the bottom bars. Nearly all state
 * lives in static fields of GameForm, read as parallel arrays indexed by building, human or object
 * number. The bottom bars stack upward through a running height, so a message slides in above the
 * info bar. Only one of the message, the cost prompt or the lodging prompt appears in a frame. The
 * *Zenkai fields are written at the very end of _draw, so the change checks near its start compare
 * against the previous frame.
 */
using System;
using surface;

namespace form {
/// <summary>
/// Game state is held in static fields, so every instance and any other code share one copy; only
/// state_, TDown, TDownPo and the offscreen fields belong to an instance.
/// </summary>
public partial class GameForm : MyFormBase {
    /// <summary>
    /// Besides padding the upper scale clamp in Draw, this constant also supplies the source y
    /// coordinate (40) of every digit drawn from imgNum.
    /// </summary>
    public const int PINCH_SACLE_PADDING = 40;

    internal static readonly int DDBodyMax = 100;

    internal static readonly int DDFaceMax = 100;

    /// <summary>
    /// Starts at 143, which the header reads as 143/48+1 = 3, (143/4)%12+1 = 12 and 143%4+1 = 4.
    /// </summary>
    public static int TimeDay = 12 * 4 * 3 - 1;

    internal static int CameraZenkaiX = -1;

    internal static int CameraZenkaiY = -1;

    internal static int DisplayX = -1;

    internal static int DisplayY = -1;

    /// <summary>
    /// 128 rows of 18 entries, indexed by HumanZyumin and then by HumanJobIndex when the info bar
    /// draws a resident's level icon.
    /// </summary>
    internal static sbyte[][] ZyuminJobLevel = ArrayUtil.Dup2(128, 18, (sbyte)(0));

    internal static short[] GyoretuRyoko = new short[7];

    internal static int ObjecRefresh = 1;

    internal static int ModeFormZenkai = -1;

    internal static int MainModeZenkai = -1;

    /// <summary>
    /// Index 1 caches the TimeDay last drawn in the header, and index 0 caches the Shikin last
    /// drawn; -1 and the other negative markers force a redraw.
    /// </summary>
    internal static long[] RefreshEvent = ArrayUtil.Create(2, (long)(-1));

    public static int VIEW_W = 240;

    public static int VIEW_H = 240;

    /// <summary>
    /// errorFunc_ is a progress marker set at checkpoints inside _draw, so a logged exception shows
    /// how far the frame got.
    /// </summary>
    public static int scale_ = 60, errorFunc_ = 0;

    /// <summary>
    /// Refreshes VIEW_W and VIEW_H from the view before clamping, so the whole frame uses this
    /// frame's size.
    /// </summary>
    override public void Draw(Graphics g) {
      base.Draw(g);
      VIEW_W = view_.GetGameWidth();
      VIEW_H = view_.GetGameHeight();
      // Keeps scale_ within [GetScaleMin(), GetScaleMax() + 40]; for example, with a minimum of
      // 50, a maximum of 200 and scale_ 300, the result is 240.
      int scale = main.AppData.Clamp(scale_, GetScaleMin(), GetScaleMax() + PINCH_SACLE_PADDING);
      // SetScale is called only when the clamp changed the value, so an in-range scale is left
      // alone.
      if (scale != scale_) {
        SetScale(scale);
      }
      _draw(g);
      if (Config.DEBUG_CMD) {
        if (DM_On[0] == 1) {
          g.SetColor(30, 30, 255);
        }
        if (DM_On[1] == 1) {
          g.SetColor(30, 30, 255);
        }
      }
    }

    /// <summary>
    /// Only raises the resetOffscreen_ flag; nothing here consumes it.
    /// </summary>
    public void ResetOffscreen() {
      resetOffscreen_ = true;
    }

    public void ResetOffscreenImage() {}

    /// <summary>
    /// Debug overlay that marks the top row, y 240 and the last row with tick marks and labels, and
    /// prints the scale and the size values from the view and the form at the right edge.
    /// </summary>
    public void _drawOrigin(Graphics g) {
      g.SetColor(255, 255, 255);
      g.FillRect(0, 0, 12, 1);
      g.DrawString("0", 16, 0);
      g.FillRect(0, 240, 12, 1);
      g.DrawString("240", 16, 240);
      g.FillRect(0, view_.GetGameHeight() - 1, 12, 1);
      g.DrawString("view_.getGameHeight()-1", 16, view_.GetGameHeight(), 64);
      g.FillRect(view_.GetGameWidth() - 12, GetGameHeight() - 1, 12, 1);
      g.DrawString("getGameHeight()-1", view_.GetGameWidth(), GetGameHeight(), 68);
      g.SetColor(0, 0, 255);
      g.DrawString(scale_ + "%", view_.GetGameWidth(), 36, 4);
      g.SetColor(0, 0, 255);
      g.DrawString("getGameWidth() " + GetGameWidth() + "," + GetGameHeight(), view_.GetGameWidth(), 81, 4);
      g.DrawString("VIEW_W, VIEW_H " + VIEW_W + "," + VIEW_H, view_.GetGameWidth(), 96, 4);
      g.DrawString("view_.getSideSoftWidth() " + view_.GetSideSoftWidth(), view_.GetGameWidth(), 111, 4);
    }

    /// <summary>
    /// Draws one frame in a fixed order: touch areas, cache invalidation, the game image, the
    /// header, the info bar, then one bottom prompt, and last the debug outline and the mode
    /// bookkeeping.
    /// </summary>
    public void _draw(Graphics g) {
      errorFunc_ = 5000;
      try {
        Font def_font = g.GetFont(null);
        errorFunc_ = 5400;
        // Until touch 17 has been seen once, its area spans -1000..1000 so the first touch
        // anywhere is caught; afterwards it covers the view plus the 23-pixel band.
        if (view_.CheckFirstTouch(17)) {
          GameView.AddTouch(g, 17, -1000, -1000, 2000, 2000, 0, TouchOption.Drag(1, 1).Flag(40));
        }
        else {
          GameView.AddTouch(g, 17, 0, 0, VIEW_W, VIEW_H + 23, 0, TouchOption.Drag(1, 1));
        }
        // The header band touch (id 4) is registered only while state_ is 0.
        if (state_ == 0) {
          GameView.AddTouch(g, 4, 0, -200, VIEW_W, 233, 22, TouchOption.Create(32));
        }
        errorFunc_ = 10000;
        GameForm.DebugObjecDraw = 0;
        GameForm.DebugAlphaDraw = 0;
        // && binds tighter than ||, so this runs when OffScreenMode is 1 or when ModeForm changed
        // to a value above 0; both cases reset the offscreen, refresh and map-draw flags.
        if (GameForm.OffScreenMode == 1 || GameForm.ModeFormZenkai != GameForm.ModeForm && GameForm.ModeForm > 0) {
          GameForm.OffScreenMode = 0;
          GameForm.RefreshMode = 0;
          GameForm.MapDrawFlag = 0;
        }
        // A mode change, or a camera move of more than 20 on either axis since CameraZenkaiX/Y,
        // clears MapDrawFlag. For example, CameraZenkaiX 100 and CameraX 75 differ by 25, which
        // triggers it.
        if (GameForm.ModeFormZenkai != GameForm.ModeForm || GameForm.CameraZenkaiY - GameForm.CameraY > 20 || GameForm.CameraZenkaiY - GameForm.CameraY < -20 || GameForm.CameraZenkaiX - GameForm.CameraX > 20 || GameForm.CameraZenkaiX - GameForm.CameraX < -20) {
          GameForm.MapDrawFlag = 0;
        }
        // While ObjecRefresh is set, ObjecUpDown is reset to the order 0..ObjecMax-1 before
        // CheckTown runs, and the flag is then cleared so this happens once per request.
        // ObjecUpDown must hold at least ObjecMax entries.
        if (GameForm.ObjecRefresh != 0) {
          for (int p = 0; p < GameForm.ObjecMax; p++) {
            GameForm.ObjecUpDown[p] = (short)p;
          }
          CheckTown();
          GameForm.ObjecRefresh = 0;
        }
        if (GameForm.MainModeZenkai != GameForm.MainMode || GameForm.ModeFormZenkai != GameForm.ModeForm) {
          GameForm.RefreshEvent[1] = (long)(-1);
        }
        g.SetClip(0, 0, GameForm.DisplayX, GameForm.DisplayY);
        g.ClearClip();
        // The offscreen image is copied into VIEW_W×VIEW_H from its GetGameWidth()×GetGameHeight()
        // region; taking its Image runs RenderGameScreen into it.
        if (offGameScreen_ == null) {
          offGameScreen_ = Offscreen.CreateOffscreen(graphics => RenderGameScreen(graphics, offGameScreen_), null, rect => {
            rect.width = GetGameWidth();
            rect.height = GetGameHeight();
          }, 0);
        }
        if (offGameScreen_ != null) {
          g.DrawScaledImage(offGameScreen_.Image, 0, 0, VIEW_W, VIEW_H, 0, 0, GetGameWidth(), GetGameHeight());
        }
        GameForm.RefreshEvent[1] = GameForm.TimeDay;
        GameForm.RefreshEvent[0] = (long)(-1);
        g.DrawImage(GameForm.imgInterface0, 0, 0, 0, 0, 240, 23);
        int POBI = 20;
        if (GameForm.TimeDay / 48 + 1 >= 1000) {
          POBI += 10;
        }
        if (GameForm.TimeDay / 48 + 1 >= 100) {
          POBI += 10;
        }
        if (GameForm.TimeDay / 48 + 1 >= 10) {
          POBI += 10;
        }
        if (GameForm.TimeDay / 4 % 12 + 1 >= 10) {
          POBI += 10;
        }
        // RefreshEvent[1] is set to 0 just before the comparison, so the header is repainted on
        // every frame in which TimeDay is not 0.
        GameForm.RefreshEvent[1] = 0;
        if (GameForm.RefreshEvent[1] != GameForm.TimeDay) {
          GameForm.RefreshEvent[1] = GameForm.TimeDay;
          GameForm.RefreshEvent[0] = (long)(-999);
          // The header is drawn in three slices: 28-pixel end caps are copied unscaled, and only
          // the 184-pixel middle is stretched to VIEW_W-56, so the ends keep their shape at any
          // width.
          g.DrawScaledImage(GameForm.imgInterface0, 0, 0, 28.0f, 25.0f, 0, 0, 28, 25);
          g.DrawScaledImage(GameForm.imgInterface0, 28, 0, VIEW_W - 56, 25.0f, 28, 0, 184, 25);
          g.DrawScaledImage(GameForm.imgInterface0, VIEW_W - 28, 0, 28.0f, 25.0f, 212, 0, 28, 25);
          // The season icon is picked from an 18-pixel-wide strip, for example GameSeason 2 reads
          // from source x 204.
          g.DrawImage(GameForm.imgMain, 7, 3, 168 + 18 * GameForm.GameSeason, 0, 18, 18);
          POBI = 20;
          // Clamped to 9999, so at most four digits are drawn.
          int DYY = GameForm.TimeDay / 48 + 1;
          if (DYY > 9999) {
            DYY = 9999;
          }
          // Each digit is copied from imgNum at source x 8*digit, and POBI advances 8 per digit
          // drawn. For DYY 3, only the units digit is drawn, at x 30; for DYY 123, digits are
          // drawn at x 30, 38 and 46.
          if (DYY >= 1000) {
            g.DrawImage(GameForm.imgNum, 10 + POBI, 7, 0 + 8 * (DYY / 1000 % 10), 40, 8, 12);
            POBI += 8;
          }
          if (DYY >= 100) {
            g.DrawImage(GameForm.imgNum, 10 + POBI, 7, 0 + 8 * (DYY / 100 % 10), 40, 8, 12);
            POBI += 8;
          }
          if (DYY >= 10) {
            g.DrawImage(GameForm.imgNum, 10 + POBI, 7, 0 + 8 * (DYY / 10 % 10), 40, 8, 12);
            POBI += 8;
          }
          g.DrawImage(GameForm.imgNum, 10 + POBI, 7, 0 + 8 * (DYY / 1 % 10), 40, 8, 12);
          g.DrawImage(GameForm.imgMain, 22 + POBI, 6, 78, 23, 13, 13);
          // A value of 10..12 first draws digit 1 (source x 8) and shifts POBI by 8, then draws
          // value%10. For 12, that gives 1 at 36+POBI and 2 at 37+POBI+8.
          if (GameForm.TimeDay / 4 % 12 + 1 >= 10) {
            g.DrawImage(GameForm.imgNum, 36 + POBI, 7, 8, 40, 8, 12);
            POBI += 8;
          }
          g.DrawImage(GameForm.imgNum, 37 + POBI, 7, 0 + 8 * ((GameForm.TimeDay / 4 % 12 + 1) % 10), 40, 8, 12);
          g.DrawImage(GameForm.imgMain, 47 + POBI, 7, 91, 24, 13, 12);
          // The last field is TimeDay%4+1, always 1..4, so a single digit is enough.
          g.DrawImage(GameForm.imgNum, 63 + POBI, 7, 0 + 8 * (GameForm.TimeDay % 4 + 1), 40, 8, 12);
          g.DrawImage(GameForm.imgMain, 74 + POBI, 7, 104, 24, 14, 12);
          // This marker differs from any normal Shikin, so the funds text is repainted over the
          // freshly drawn header in the same frame.
          GameForm.RefreshEvent[0] = (long)(-9999);
        }
        // Funds are redrawn only when they differ from the cached RefreshEvent[0]; the debug grid
        // below is an else branch, so it draws only on frames where that text was not redrawn.
        if (GameForm.RefreshEvent[0] != GameForm.Shikin) {
          GameForm.RefreshEvent[0] = GameForm.Shikin;
          String MESSAGE = YEN(GameForm.Shikin);
          g.SetColor(51, 26, 89);
          g.DrawString(MESSAGE, VIEW_W - 8 - 4, 6, 4);
        }
        else if (GameForm.MainMode == 99) {
          g.SetColor(255, 255, 255);
          g.FillRect(0, 0, 240, 240);
          for (int DX = 0; DX < GameForm.DDFaceMax; DX++) {
            for (int DY = 0; DY < GameForm.DDBodyMax; DY++) {
              DrawHuman(g, -20 * GameForm.DebugHumanPataX + DX * 20, -30 * GameForm.DebugHumanPataY + DY * 30, DX, DY, 6);
            }
          }
          g.SetColor(255, 255, 255);
          g.FillRect(20, 0, 36, 30);
          g.SetColor(30, 30, 30);
          g.DrawString("顔 " + GameForm.DebugHumanPataX, 16, 0);
          g.DrawString("体 " + GameForm.DebugHumanPataY, 16, 13);
        }
        int sideWidth = view_.GetSideSoftWidth();
        // The canvas is at least 240 plus both side widths, so size is never below 1. For example,
        // a width of 480 with no sides gives size 2.0, and the bar's text x positions are
        // multiplied by it.
        int canvasWidth = main.AppData.ClampMin(view_.GetGameWidth(), 240 + sideWidth * 2);
        float size = (canvasWidth - sideWidth * 2) / 240.0f;
        // GG is the total height of the bottom bars stacked so far; each bar draws at 240-GG in
        // the shifted origin.
        int GG = 0;
        // The info bar is wanted when the pointer is not in mode 1, points at a building or at an
        // object of kind 0, no menu or form is open, and there is a pointer time or pointer mode
        // 2. The pointed indices are copied so the bar can keep showing them while it fades.
        if (GameForm.PointerMode != 1 && (GameForm.PointerBill >= 0 || GameForm.PointerObjec >= 0 && GameForm.ObjecSyurui[GameForm.PointerObjec] == 0) && GameForm.ModeMenu == 0 && GameForm.ModeForm == 0 && (GameForm.PointerTime > 0 || GameForm.PointerMode == 2)) {
          GameForm.PointerInfoOut = 1;
          GameForm.PointerInfoTime++;
          GameForm.PointerInfoObjec = GameForm.PointerObjec;
          GameForm.PointerInfoBill = GameForm.PointerBill;
          // PointerInfoTime climbs by one per frame up to 3, and below it falls by one per frame
          // to 0; the bar shows while it is above 0.
          if (GameForm.PointerInfoTime >= 3) {
            GameForm.PointerInfoTime = 3;
          }
        }
        else if (GameForm.ModeForm == 0) {
          GameForm.PointerInfoOut = 0;
          GameForm.PointerInfoTime--;
          if (GameForm.PointerInfoTime < 0) {
            GameForm.PointerInfoTime = 0;
          }
        }
        // In pointer modes 1 and 3, the info bar is hidden at once so the prompt bars can use the
        // bottom row.
        if (GameForm.PointerMode != 0 && GameForm.PointerMode != 2) {
          GameForm.PointerInfoTime = 0;
        }
        // While TDown is 1 or a form is open, any visible bar is held at 30, so after release it
        // takes 30 frames of the decrement to disappear instead of 3.
        if (TDown == 1 || GameForm.ModeForm != 0) {
          if (GameForm.PointerInfoTime >= 1) {
            GameForm.PointerInfoTime = 30;
          }
        }
        if (GameForm.PointerInfoTime > 0 && GameForm.ModeMenu == 0 && GameForm.ModeForm == 0) {
          // The origin moves so the bars are laid out in a 240-high space anchored to the bottom
          // of the view; y 219..240 is the lowest 21 pixels.
          g.SetOrigin(sideWidth, view_.GetGameHeight() - 240);
          int RYOKOBILL = GameForm.PointerInfoBill;
          // When an object is pointed, its human's HumanHome replaces the building index, so the
          // bar describes that human's home.
          if (GameForm.PointerInfoObjec >= 0) {
            RYOKOBILL = GameForm.HumanHome[GameForm.ObjecHuman[GameForm.PointerInfoObjec]];
          }
          GG += 21;
          g.DrawScaledImage(GameForm.imgInterface0, 0, 240 - GG, canvasWidth - sideWidth * 2, 21, 0, 25, 240, 21);
          int flag = 0;
          // In KentikuMode 1 buildings, TList is rebuilt with every enabled human whose home is
          // this building, and only the first one found is shown.
          if (GameForm.KentikuMode[GameForm.BillKentiku[RYOKOBILL]] == 1) {
            GameForm.TListMax = 0;
            for (int i = 0; i < GameForm.HumanMax; i++) {
              if (GameForm.HumanEnabled[i] > 0 && GameForm.HumanHome[i] == RYOKOBILL) {
                GameForm.TList[GameForm.TListMax++] = i;
              }
            }
            if (GameForm.TListMax > 0) {
              g.SetClip(6, 219, 16, 19);
              DrawHuman(g, (int)(6 * size), 219, GameForm.HumanFace[GameForm.TList[0]], HumanBody(GameForm.TList[0]), 3);
              g.ClearClip();
              g.SetColor(60, 100, 200);
              g.DrawString(GameForm.JobName[GameForm.HumanJobIndex[GameForm.TList[0]]], 106 * size, 225);
              g.DrawImage(GameForm.imgMain, 136 * size, 226, 77, 10, 16, 10);
              // The level icon's source x is 131+10*level and its row is level/5*12 below y 20;
              // for level 7 that is x 201, y 32.
              g.DrawImage(GameForm.imgMain, 153 * size, 225, 131 + 10 * GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.TList[0]]][GameForm.HumanJobIndex[GameForm.TList[0]]], 20 + GameForm.ZyuminJobLevel[GameForm.HumanZyumin[GameForm.TList[0]]][GameForm.HumanJobIndex[GameForm.TList[0]]] / 5 * 12, 10, 12);
              g.SetColor(30, 30, 30);
              g.DrawString(GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.TList[0]]], 28 * size, 225);
            }
            else {
              g.SetColor(30, 30, 30);
              g.DrawString(GameForm.KentikuName[GameForm.BillKentiku[RYOKOBILL]], 10 * size, 225);
            }
            g.SetColor(60, 100, 200);
            g.DrawString("石高", 173 * size, 225);
            // The amount drawn here comes from CallHumanKokudaka for TList[0] when a resident was
            // found, and otherwise from CallBillKokudaka for the building.
            if (GameForm.TListMax > 0) {
              DrawYen(g, (int)(230 * size), 226, CallHumanKokudaka(GameForm.TList[0]), 0, 1, 3);
            }
            else {
              DrawYen(g, (int)(230 * size), 226, CallBillKokudaka(RYOKOBILL), 0, 1, 3);
            }
          }
          else {
            // A pointed kind-0 object whose human has a HumanGyoretu of 0 or more is shown as a
            // group. The name is looked up through HumanGyoretu, then GyoretuRyoko, then
            // RyokoName, and flag suppresses the building line.
            if (GameForm.PointerInfoObjec >= 0 && GameForm.ObjecSyurui[GameForm.PointerInfoObjec] == 0 && GameForm.HumanGyoretu[GameForm.ObjecHuman[GameForm.PointerInfoObjec]] >= 0) {
              g.SetClip(0, 219, 240, 19);
              DrawHuman(g, (int)(6 * size), 219, GameForm.HumanFace[GameForm.ObjecHuman[GameForm.PointerInfoObjec]], HumanBody(GameForm.ObjecHuman[GameForm.PointerInfoObjec]), 3);
              g.ClearClip();
              g.SetColor(60, 100, 200);
              g.DrawString(LT("<0>ご一行", LT(GameForm.RyokoName[GameForm.GyoretuRyoko[GameForm.HumanGyoretu[GameForm.ObjecHuman[GameForm.PointerInfoObjec]]]])), 28 * size, 225);
              flag = 1;
            }
            if (flag == 0) {
              g.SetColor(30, 30, 30);
              // A KentikuAisyo of 5 or less adds a 15-pixel icon at source x 131+15*value and
              // moves the name right to make room; larger values show the name alone.
              if (GameForm.KentikuAisyo[GameForm.BillKentiku[RYOKOBILL]] <= 5) {
                g.DrawString(GameForm.KentikuName[GameForm.BillKentiku[RYOKOBILL]], 27 * size, 225);
                g.DrawImage(GameForm.imgMain, 8 * size, 223, 131 + 15 * GameForm.KentikuAisyo[GameForm.BillKentiku[RYOKOBILL]], 70, 15, 15);
              }
              else {
                g.DrawString(GameForm.KentikuName[GameForm.BillKentiku[RYOKOBILL]], 6 * size, 225);
              }
              g.SetColor(60, 100, 200);
              g.DrawString("石高", 167 * size, 225);
              DrawYen(g, (int)(230 * size), 226, CallBillKokudaka(RYOKOBILL), 0, 1, 3);
            }
          }
          g.SetOrigin(0, 0);
        }
        if (GameForm.MessageTime > 0 && GameForm.ModeForm == 0 && GameForm.ModeMenu == 0) {
          g.SetOrigin(sideWidth, view_.GetGameHeight() - 240);
          // The sound plays only on the frame when MessageTime equals 60, and MessageNoSound is
          // cleared there so it mutes just one message.
          if (GameForm.MessageTime == 60) {
            if (GameForm.MessageNoSound == 0) {
              SoundPlay(1, 9);
            }
            GameForm.MessageNoSound = 0;
          }
          // MessageAnime rises to 3, so the message bar is 7, 14 and then 21 pixels high over its
          // first three frames, and GG grows by the same amount.
          GameForm.MessageAnime++;
          if (GameForm.MessageAnime > 3) {
            GameForm.MessageAnime = 3;
          }
          GG += 21 * GameForm.MessageAnime / 3;
          g.DrawScaledImage(GameForm.imgInterface0, 0, 240 - GG, canvasWidth - sideWidth * 2, 21 * GameForm.MessageAnime / 3, 0, 25, 240, 21 * GameForm.MessageAnime / 3);
          int MESSAGEX = 0;
          if (GameForm.MessageIcon == 0) {
            // If the text plus 14 pixels fits inside the inner width less 20, the icon sits on the
            // bar; otherwise it is raised 19 pixels so it does not cover the text.
            if (8 + def_font.StringWidth(GameForm.MessageText) + 6 < canvasWidth - sideWidth * 2 - 20) {
              g.DrawImage(GameForm.imgDataIcon, canvasWidth - sideWidth * 2 - 22, 238 - GG, 0, 59, 15, 21);
            }
            else {
              g.DrawImage(GameForm.imgDataIcon, canvasWidth - sideWidth * 2 - 22, 238 - GG - 19, 0, 59, 15, 21);
            }
          }
          else if (GameForm.MessageIcon == 1) {
            // Icon 1 moves by one pixel as MessageTime/5%2 alternates every 5 frames, and MESSAGEX
            // shifts the text 11 pixels to clear it.
            g.DrawImage(GameForm.imgMain, 8, (int)(240 - 5 - 12 - GameForm.MessageTime / 5 % 2 * 1 - 0 + 21 - GG), 186, 0, 17, 14);
            MESSAGEX = 11;
          }
          if (GameForm.MessageColor == 0) {
            g.SetColor(51, 26, 89);
          }
          else if (GameForm.MessageColor == 1) {
            g.SetColor(205, 26, 39);
          }
          // The clip matches the current bar height, so text is cut off while the bar is still
          // sliding in.
          g.SetClip(0, 240 - GG, canvasWidth - sideWidth * 2, 21 * GameForm.MessageAnime / 3);
          g.DrawString(LF("10,,+1"), GameForm.MessageText, 10 + MESSAGEX, 258 - GG - 12);
          g.SetOrigin(0, 0);
          g.ClearClip();
        }
        else if (GameForm.ModeForm == 0 && GameForm.PointerMode == 1) {
          g.SetOrigin(sideWidth, view_.GetGameHeight() - 240);
          g.DrawScaledImage(GameForm.imgInterface0, 0, 219, canvasWidth - sideWidth * 2, 21, 0, 25, 240, 21);
          g.SetColor(51, 26, 89);
          // Pointer indices 120..129 lay lines of tiles, and PointerIndex-120 selects the line
          // type passed to SimMyRoad. Step 0 asks for the start; later steps total the tiles from
          // the start toward the pointer.
          if (GameForm.PointerIndex >= 120 && GameForm.PointerIndex < 130) {
            if (GameForm.KentikuStep == 0) {
              g.DrawString(LT("どこから<0>を敷きますか？", LT(GameForm.KentikuName[GameForm.KentikuPointIndex[GameForm.PointerIndex]])), 8, 225);
            }
            else {
              int KENTIKUMAX = 0;
              // The start tile's screen centre is (30*(X-Y)+30, 15*(X+Y)+15). For a start at
              // (5,3), that is (90,135). The pointer's side of that point picks one of the four
              // axis directions; equal values match the earliest branch.
              if (GameForm.KentikuX * 30 - GameForm.KentikuY * 30 + 30 <= GameForm.PointerX && GameForm.KentikuX * 15 + GameForm.KentikuY * 15 + 15 >= GameForm.PointerY) {
                // Each loop walks one axis from the start toward KentikuX2 or KentikuY2. If the
                // end lies the other way, the count is negative and the loop adds nothing.
                for (int DY = 0; DY <= GameForm.KentikuY - GameForm.KentikuY2; DY++) {
                  KENTIKUMAX += SimMyRoad(GameForm.KentikuX, GameForm.KentikuY - DY, GameForm.PointerIndex - 120, 2);
                }
              }
              else if (GameForm.KentikuX * 30 - GameForm.KentikuY * 30 + 30 <= GameForm.PointerX && GameForm.KentikuX * 15 + GameForm.KentikuY * 15 + 15 <= GameForm.PointerY) {
                for (int DX = 0; DX <= GameForm.KentikuX2 - GameForm.KentikuX; DX++) {
                  KENTIKUMAX += SimMyRoad(GameForm.KentikuX + DX, GameForm.KentikuY, GameForm.PointerIndex - 120, 2);
                }
              }
              else if (GameForm.KentikuX * 30 - GameForm.KentikuY * 30 + 30 >= GameForm.PointerX && GameForm.KentikuX * 15 + GameForm.KentikuY * 15 + 15 <= GameForm.PointerY) {
                for (int DY = 0; DY <= GameForm.KentikuY2 - GameForm.KentikuY; DY++) {
                  KENTIKUMAX += SimMyRoad(GameForm.KentikuX, GameForm.KentikuY + DY, GameForm.PointerIndex - 120, 2);
                }
              }
              else if (GameForm.KentikuX * 30 - GameForm.KentikuY * 30 + 30 >= GameForm.PointerX && GameForm.KentikuX * 15 + GameForm.KentikuY * 15 + 15 >= GameForm.PointerY) {
                for (int DX = 0; DX <= GameForm.KentikuX - GameForm.KentikuX2; DX++) {
                  KENTIKUMAX += SimMyRoad(GameForm.KentikuX - DX, GameForm.KentikuY, GameForm.PointerIndex - 120, 2);
                }
              }
              g.DrawString("どこまで敷きますか", 8, 225);
              // The preview is blue when the count times the per-unit KentikuHiyou_ is within
              // Shikin, and red otherwise.
              if (KENTIKUMAX * KentikuHiyou_(GameForm.KentikuPointIndex[GameForm.PointerIndex]) <= GameForm.Shikin) {
                g.SetColor(0, 36, 170);
              }
              else {
                g.SetColor(205, 26, 39);
              }
              g.DrawString(LT("費用 <0>", YEN(KENTIKUMAX * KentikuHiyou_(GameForm.KentikuPointIndex[GameForm.PointerIndex]))), (int)(232 * size), 225, 4);
            }
          }
          else if (GameForm.PointerIndex == 2) {
            g.SetColor(205, 26, 39);
            if (GameForm.KentikuStep == 0) {
              g.DrawString("どこを破壊しますか？", 8, 225);
              // Tiles within 2 of any map edge are excluded here and in every demolition loop
              // below, so MapData is never indexed out of range.
              if (GameForm.PointX >= 2 && GameForm.PointY >= 2 && GameForm.PointX < GameForm.MapMaxX - 2 && GameForm.PointY < GameForm.MapMaxY - 2) {
                g.DrawString(LT("費用 <0>", YEN(HakaiCost(GameForm.PointX, GameForm.PointY))), (int)(232 * size), 225, 4);
              }
            }
            else {
              int MYNO = 0;
              int KENTIKUMAX = 0;
              if (GameForm.KentikuX >= 2 && GameForm.KentikuY >= 2 && GameForm.KentikuX < GameForm.MapMaxX - 2 && GameForm.KentikuY < GameForm.MapMaxY - 2) {
                MYNO = GameForm.MapData[GameForm.KentikuX][GameForm.KentikuY];
                if (GameForm.KentikuX * 30 - GameForm.KentikuY * 30 + 30 <= GameForm.PointerX && GameForm.KentikuX * 15 + GameForm.KentikuY * 15 + 15 >= GameForm.PointerY) {
                  for (int DY = 0; DY <= GameForm.KentikuY - GameForm.KentikuY2; DY++) {
                    if (GameForm.KentikuX >= 2 && GameForm.KentikuY - DY >= 2 && GameForm.KentikuX < GameForm.MapMaxX - 2 && GameForm.KentikuY - DY < GameForm.MapMaxY - 2) {
                      // Only tiles in the same group of 20 as the start tile add cost. For
                      // example, with a start value of 43, a tile of 57 counts (both give 2) but
                      // 60 does not (it gives 3).
                      if (MYNO / 20 == GameForm.MapData[GameForm.KentikuX][GameForm.KentikuY - DY] / 20) {
                        KENTIKUMAX += HakaiCost(GameForm.KentikuX, GameForm.KentikuY - DY);
                      }
                    }
                  }
                }
                else if (GameForm.KentikuX * 30 - GameForm.KentikuY * 30 + 30 <= GameForm.PointerX && GameForm.KentikuX * 15 + GameForm.KentikuY * 15 + 15 <= GameForm.PointerY) {
                  for (int DX = 0; DX <= GameForm.KentikuX2 - GameForm.KentikuX; DX++) {
                    if (GameForm.KentikuX + DX >= 2 && GameForm.KentikuY >= 2 && GameForm.KentikuX + DX < GameForm.MapMaxX - 2 && GameForm.KentikuY < GameForm.MapMaxY - 2) {
                      if (MYNO / 20 == GameForm.MapData[GameForm.KentikuX + DX][GameForm.KentikuY] / 20) {
                        KENTIKUMAX += HakaiCost(GameForm.KentikuX + DX, GameForm.KentikuY);
                      }
                    }
                  }
                }
                else if (GameForm.KentikuX * 30 - GameForm.KentikuY * 30 + 30 >= GameForm.PointerX && GameForm.KentikuX * 15 + GameForm.KentikuY * 15 + 15 <= GameForm.PointerY) {
                  for (int DY = 0; DY <= GameForm.KentikuY2 - GameForm.KentikuY; DY++) {
                    if (GameForm.KentikuX >= 2 && GameForm.KentikuY + DY >= 2 && GameForm.KentikuX < GameForm.MapMaxX - 2 && GameForm.KentikuY + DY < GameForm.MapMaxY - 2) {
                      if (MYNO / 20 == GameForm.MapData[GameForm.KentikuX][GameForm.KentikuY + DY] / 20) {
                        KENTIKUMAX += HakaiCost(GameForm.KentikuX, GameForm.KentikuY + DY);
                      }
                    }
                  }
                }
                else if (GameForm.KentikuX * 30 - GameForm.KentikuY * 30 + 30 >= GameForm.PointerX && GameForm.KentikuX * 15 + GameForm.KentikuY * 15 + 15 >= GameForm.PointerY) {
                  for (int DX = 0; DX <= GameForm.KentikuX - GameForm.KentikuX2; DX++) {
                    if (GameForm.KentikuX - DX >= 2 && GameForm.KentikuY >= 2 && GameForm.KentikuX - DX < GameForm.MapMaxX - 2 && GameForm.KentikuY < GameForm.MapMaxY - 2) {
                      if (MYNO / 20 == GameForm.MapData[GameForm.KentikuX - DX][GameForm.KentikuY] / 20) {
                        KENTIKUMAX += HakaiCost(GameForm.KentikuX - DX, GameForm.KentikuY);
                      }
                    }
                  }
                }
              }
              g.DrawString("どこまで破壊しますか？", 8, 225);
              g.DrawString(LT("費用 <0>", YEN(KENTIKUMAX)), (int)(232 * size), 225, 4);
            }
            g.SetOrigin(0, 0);
          }
          else if (GameForm.PointX >= 2 && GameForm.PointY >= 2 && GameForm.PointX < GameForm.MapMaxX - 2 && GameForm.PointY < GameForm.MapMaxY - 2) {
            // Placement cost is the land price of the pointed tile plus the building's base cost.
            // KentikuKatati 1 and 2 add the tile at x-1 or y-1, and 3 adds all three neighbours of
            // the 2×2 block.
            int TN = MapNedan(GameForm.PointX, GameForm.PointY);
            if (GameForm.KentikuKatati[GameForm.KentikuPointIndex[GameForm.PointerIndex]] == 1) {
              TN += MapNedan(GameForm.PointX - 1, GameForm.PointY);
            }
            else if (GameForm.KentikuKatati[GameForm.KentikuPointIndex[GameForm.PointerIndex]] == 2) {
              TN += MapNedan(GameForm.PointX, GameForm.PointY - 1);
            }
            else if (GameForm.KentikuKatati[GameForm.KentikuPointIndex[GameForm.PointerIndex]] == 3) {
              TN += MapNedan(GameForm.PointX, GameForm.PointY - 1);
              TN += MapNedan(GameForm.PointX - 1, GameForm.PointY);
              TN += MapNedan(GameForm.PointX - 1, GameForm.PointY - 1);
            }
            int flag = CheckBuild();
            g.DrawString(LT("場所(<0>,<1>)", GameForm.PointX + "\t" + GameForm.PointY), 8, 224);
            // The total is blue only when funds cover it and CheckBuild returns 0; any other
            // CheckBuild result turns it red even when it is affordable.
            if (KentikuHiyou_(GameForm.KentikuPointIndex[GameForm.PointerIndex]) + TN <= GameForm.Shikin && flag == 0) {
              g.SetColor(0, 36, 170);
            }
            else {
              g.SetColor(205, 26, 39);
            }
            g.DrawString(LT("計 <0>", YEN(TN + KentikuHiyou_(GameForm.KentikuPointIndex[GameForm.PointerIndex]))), (int)(232 * size), 225, 4);
          }
          g.SetOrigin(0, 0);
        }
        else if (GameForm.ModeForm == 0 && GameForm.PointerMode == 3) {
          // Pointer mode 3 shows a single prompt naming the group RyokoName[RyokoIndex].
          g.SetOrigin(sideWidth, view_.GetGameHeight() - 240);
          g.DrawScaledImage(GameForm.imgInterface0, 0, 219, canvasWidth - sideWidth * 2, 21, 0, 25, 240, 21);
          g.SetColor(51, 26, 89);
          g.DrawString(LT("<0>が滞在する宿を指定", LT(GameForm.RyokoName[GameForm.RyokoIndex])), 8, 225);
          g.SetOrigin(0, 0);
          g.ClearClip();
        }
        g.SetOrigin(0, 0);
        if (GamePad.GetInstance().visibleTouchRange_) {
          g.SetColor(0, 0, 255);
          // Indices wrap with the modulo, so the last point joins back to the first and the
          // outline is closed; with the two default points, the same segment is drawn twice.
          for (int DX = 0; DX < TDownPo[0].Length; DX++) {
            g.DrawLine(TDownPo[0][DX / 1 % TDownPo[0].Length], TDownPo[1][DX / 1 % TDownPo[0].Length], TDownPo[0][(DX + 1) / 1 % TDownPo[0].Length], TDownPo[1][(DX + 1) / 1 % TDownPo[0].Length], 2);
          }
        }
        errorFunc_ = 11100;
        // The modes are saved last so that next frame's checks for changes in ModeForm and
        // MainMode compare against this frame.
        GameForm.ModeFormZenkai = GameForm.ModeForm;
        GameForm.MainModeZenkai = GameForm.MainMode;
      }
      catch (Exception cmbFuncE) {
        if (Config.PRINT) {
          Log.Info("errLine=" + errorFunc_, null);
        }
        throw cmbFuncE;
      }
    }
  }
}
