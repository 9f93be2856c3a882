/*
 * Draws the overlay layers of one map frame for GameForm, in this order: the tile cursor with an
 * optional outline of the pointed tile, the explosion sprites, the pop-up bubbles of each
 * on-screen object, and then cloud shadows, rain and cloud bodies, so each later layer paints over
 * the earlier ones. Every screen position is a world position minus CameraX/CameraY, and tiles use
 * an isometric step of 30 px across and 15 px down. Drawing also changes state: it advances
 * BombTime, rebuilds BillHomeMax, recounts ObjecFukiNow and can raise a one-off event, so it
 * should run exactly once per displayed frame.
 */
using System;
using bririlin.unity.ui;
using main;

namespace form
{
	public partial class GameForm : MyFormBase
	{

    /// <summary>
    /// 画面描画
    /// </summary>
    public void _draw2(Graphics g)
    {
        // i is reused as a loop counter, then as the bill index under the cursor, then as -1 to
        // mean no highlight. x and y are reused as bubble anchor points and, in the cloud pass, x
        // becomes a vertical jitter offset.
        int i, j;
        int qq, x, y;
        Font f, ftemp;
        // Set when a bubble that counts is drawn for the current object; it decides whether
        // ObjecFukiNow goes up for that object.
        Boolean boolFukidasi;

        // The frame's current font is saved so that each bubble that switches to a temporary
        // size-10 font can restore it right after its text, which keeps DrawYen and later text on
        // the original font.
        f = g.GetFont();

        bool isZoomEnabled = AppData.GetInstance().sysSave_.ints[13] == 1;

        // The cursor layer is drawn only when ModeForm and ModeMenu are both 0 and PointerTime is
        // positive. The explosion, bubbles and clouds below are drawn in every mode.
        if (ModeForm == 0)
        {

            if (ModeMenu == 0)
            {
                if (PointerTime > 0)
                {
                    // Pointer coordinates are world pixels, so subtracting the camera gives the
                    // screen position of the 11 by 19 cursor sprite.
                    float pmX = -CameraX + PointerX;
                    float pmY = -CameraY + PointerY;

                    g.DrawImage(imgMain, pmX, pmY, 147, 0, 11, 19);

                    // Keeps PointX and PointY at least two tiles inside MapMaxX by MapMaxY, so no
                    // outline is ever drawn on the outer two rows and columns of the map.
                    if (PointX >= 2 && PointY >= 2 && PointX < MapMaxX - 2 && PointY < MapMaxY - 2)
                    {
                        if (PointerMode == 1)
                        {
                            // A MapTakasa value that is a multiple of 20 would select row 0 of
                            // MTakasaBox, and no outline is drawn for it.
                            if (MapTakasa[PointX][PointY] % 20 != 0)
                            {
                                g.SetColor(0, 0, 255);

                                // Isometric projection: each step in PointX moves 30 px right and
                                // 15 px down, each step in PointY moves 30 px left and 15 px down,
                                // and each whole 20 in MapTakasa lifts the tile 15 px, with a
                                // further 10 px up. Example: PointX 5, PointY 3 and MapTakasa 45
                                // give cx = 60 - CameraX and cy = 120 - 30 - 10 = 80 - CameraY,
                                // and MTakasaBox row 5.
                                float cx = -CameraX + PointX * 30f - PointY * 30;
                                float cy = -CameraY + PointX * 15f + PointY * 15f - 15 * (MapTakasa[PointX][PointY] / 20) - 10;

                                // Each MTakasaBox row holds six x/y point pairs relative to cx,
                                // cy. The four lines join points 0-1, 2-3, 0-4 and 5-3 of that
                                // row.
                                g.DrawLine(cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][0], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][1], cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][2], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][3], 1);
                                g.DrawLine(cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][4], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][5], cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][6], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][7], 1);
                                g.DrawLine(cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][0], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][1], cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][8], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][9], 1);
                                g.DrawLine(cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][10], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][11], cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][6], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][7], 1);
                            }
                        }
                        else if (PointerMode == 3)
                        {
                            // Pointer mode 3 outlines the pointed bill only when no enabled human
                            // has it as HumanHome, so the per-bill count is rebuilt from scratch
                            // on every frame.
                            Boolean bunpu = false;
                            // BillHomeMax is cleared first, because the counting below only
                            // increments and would otherwise keep growing from frame to frame.
                            for (i = 0; i < BillMax; i++)
                            {
                                BillHomeMax[i] = 0;
                            }
                            // Counts, for each bill index, the enabled humans whose HumanHome
                            // points at it. A negative HumanHome is skipped. Example: three
                            // enabled humans with home 4 and one with home -1 leave BillHomeMax[4]
                            // at 3.
                            for (i = 0; i < HumanMax; i++)
                            {
                                if ((HumanEnabled[i] > 0) && (HumanHome[i] >= 0))
                                {
                                    BillHomeMax[HumanHome[i]]++;
                                }
                            }
                            // MapData at the pointed tile is used as the bill index. The bill
                            // qualifies only if it is enabled, has BillKouzi 0, has a KentikuMode
                            // of 8 for its BillKentiku, and has a home count of zero.
                            i = MapData[PointX][PointY];
                            if ((BillEnabled[i] > 0) && (BillKouzi[i] == 0))
                            {
                                bunpu = false;
                                switch (KentikuMode[BillKentiku[i]])
                                {
                                    case 8:
                                        if (BillHomeMax[i] == 0)
                                        {
                                            bunpu = true;
                                        }
                                        break;
                                }
                            }
                            if (bunpu == false)
                            {
                                // -1 marks "no highlight", so the outline below is skipped.
                                i = -1;
                            }
                            if (i >= 0)
                            {
                                // This is the same four-line outline as in pointer mode 1, drawn
                                // at the pointed tile with that tile's MapTakasa.
                                if (MapTakasa[PointX][PointY] % 20 != 0)
                                {
                                    g.SetColor(0, 0, 255);

                                    float cx = -CameraX + PointX * 30 - PointY * 30;
                                    float cy = -CameraY + PointX * 15 + PointY * 15 - 15 * (MapTakasa[PointX][PointY] / 20) - 10;

                                    g.DrawLine(cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][0], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][1], cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][2], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][3], 1);
                                    g.DrawLine(cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][4], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][5], cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][6], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][7], 1);
                                    g.DrawLine(cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][0], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][1], cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][8], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][9], 1);
                                    g.DrawLine(cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][10], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][11], cx + MTakasaBox[MapTakasa[PointX][PointY] % 20][6], cy + MTakasaBox[MapTakasa[PointX][PointY] % 20][7], 1);
                                }
                            }
                        }
                    }
                }
            }
        }

            /*--------------------
            　爆　発
            --------------------*/
            if (BombTime > 0)
            {
                // count comes from BombKatati: 1 or 2 give 2, 3 gives 4, and anything else gives
                // 1. The loop runs count + 1 passes.
                int count = 1;
                if (BombKatati == 1 || BombKatati == 2)
                {
                    count = 2;
                }
                else if (BombKatati == 3)
                {
                    count = 4;
                }
                for (i = 0; i < count + 1; i++)
                {
                    // Offsets per pass: pass 0 is the BombX/BombY tile. In pass 1, BombKatati 1
                    // and 3 use x - 1 and BombKatati 2 uses y - 1. BombKatati 3 also uses y - 1 in
                    // pass 2 and both offsets in pass 3. Any pass not matched keeps offset 0, 0.
                    x = 0;
                    y = 0;
                    if (i == 1)
                    {
                        if (BombKatati == 1 || BombKatati == 3)
                        {
                            x = -1;
                        }
                    }
                    if (i == 1 && BombKatati == 2)
                    {
                        y = -1;
                    }
                    if (i == 2 && BombKatati == 3)
                    {
                        y = -1;
                    }
                    if (i == 3 && BombKatati == 3)
                    {
                        x = -1;
                        y = -1;
                    }

                    // BombTime picks one of three sprite frames, each shown for three ticks: 1-3,
                    // 4-6 and 7-9. The differing x/y shifts go with the growing frame sizes (55,
                    // 69 and 88 px wide). Every tile takes its lift from the MapTakasa of BombX,
                    // BombY.
                    if (BombTime <= 3)
                    {
                        g.DrawImage(imgDestruct, -CameraX + ((BombX + x) * 30 - (BombY + y) * 30) + 2, -CameraY + ((BombX + x) * 15 + (BombY + y) * 15) - 6 - 15 * (MapTakasa[BombX][BombY] / 20), 0, 0, 55, 38);
                    }
                    else if (BombTime <= 6)
                    {
                        g.DrawImage(imgDestruct, -CameraX + ((BombX + x) * 30 - (BombY + y) * 30) - 2, -CameraY + ((BombX + x) * 15 + (BombY + y) * 15) - 8 - 15 * (MapTakasa[BombX][BombY] / 20), 55, 0, 69, 43);
                    }
                    else if (BombTime <= 9)
                    {
                        g.DrawImage(imgDestruct, -CameraX + ((BombX + x) * 30 - (BombY + y) * 30) - 13, -CameraY + ((BombX + x) * 15 + (BombY + y) * 15) - 11 - 15 * (MapTakasa[BombX][BombY] / 20), 124, 0, 88, 48);
                    }
                }

                // The animation advances inside the draw call. When BombTime reaches 10 it is
                // reset to 0, which stops the explosion until something sets it above 0 again.
                BombTime++;
                if (BombTime >= 10)
                {
                    BombTime = 0;
                }
            }
            /*--------------------
            　オブジェ　表示
            --------------------*/
            ObjecFukiNow = 0;
            // ObjecFukiNow has just been reset, and it counts the objects that show a counted
            // bubble this frame. Objects are visited in ObjecUpDown order, which maps draw
            // position to object index, so later entries paint over earlier ones.
            for (i = 0; i < ObjecMax; i++)
            {
                if (ObjecEnabled[ObjecUpDown[i]] == 1)
                {
                    // Screen culling: the object's box, raised by ObjecTakasa, must overlap the
                    // display horizontally and end below y = 22. An object that fails any of these
                    // tests draws no bubble and is not counted.
                    if (-CameraX + ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] > 0)
                    {
                        if (-CameraX + ObjecX[ObjecUpDown[i]] < DisplayX)
                        {
                            if (-CameraY + ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]] + ObjecWY[ObjecUpDown[i]] > 22)
                            {
                                if (-CameraY + ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]] < DisplayY)
                                {
                                    /*-----------------
                                    　オブジェ描画
                                    -----------------*/
                                    qq = 0;
                                    // qq records that a bubble has already claimed this object.
                                    // The money bubble sets it, and the pitch and level-up bubbles
                                    // are skipped while it is set, so at most one of those three
                                    // shows. Slots 3, 4 and 5 ignore qq and can overlap them.
                                    boolFukidasi = false;
                                    /*-----------------
                                    　オブジェ吹き出し
                                    -----------------*/
                                    //お金
                                    if (ObjecFukidasiTime[ObjecUpDown[i]][0] > 0)
                                    {
                                        // qq and boolFukidasi are set whenever the money timer
                                        // runs, even when the pattern is negative and nothing is
                                        // drawn.
                                        qq = 1;

                                        boolFukidasi = true;
                                        int pattern = ObjecFukidasiIndex[ObjecUpDown[i]][0];
                                        if (pattern >= 0)
                                        {
                                            // The anchor is the object's horizontal centre and its
                                            // raised top edge plus 6. Example: ObjecX 100, ObjecWX
                                            // 40 and the camera at 0 give x = 120.
                                            x = -CameraX + (ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] / 2);
                                            y = -CameraY + (ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]]) + 6;
                                            // ObjecSyurui chooses the lift. Kinds 0 and 2 rise 27
                                            // px. Kind 1 rises 14 px and shifts 16 px right when
                                            // KentikuKatati is 1 or 2. Kind 1 and all other kinds
                                            // add a one-pixel bob from KeyAnimeT that toggles
                                            // every 6 ticks.
                                            if (ObjecSyurui[ObjecUpDown[i]] == 0)
                                            {		//木
                                                x = x;
                                                y = y - 14 - 13;
                                            }
                                            else if (ObjecSyurui[ObjecUpDown[i]] == 1)
                                            {	//家
                                                if ((KentikuKatati[BillKentiku[ObjecBill[ObjecUpDown[i]]]] == 1) || (KentikuKatati[BillKentiku[ObjecBill[ObjecUpDown[i]]]] == 2))
                                                {
                                                    x = x + 16;
                                                    y = y - 14;
                                                }
                                                else
                                                {
                                                    x = x;
                                                    y = y - 14;
                                                }
                                                y = y - KeyAnimeT / 6 % 2;
                                            }
                                            else if (ObjecSyurui[ObjecUpDown[i]] == 2)
                                            {	//工場
                                                x = x;
                                                y = y - 14 - 13;
                                            }
                                            else
                                            {
                                                x = x;
                                                y = y - KeyAnimeT / 6 % 2;
                                            }
                                            // DrawFukidashi receives a point 20 px below the
                                            // computed anchor.
                                            DrawFukidashi(g, x, y + 20, pattern, 0, 0);

                                        }
                                    }
                                    //ピッチ
                                    if ((ObjecFukidasiTime[ObjecUpDown[i]][1] > 0) && (qq == 0))
                                    {
                                        // This slot uses its timer, not its index, as the pattern,
                                        // so the timer drives both how high the bubble rises and
                                        // how wide it is.
                                        int pattern = ObjecFukidasiTime[ObjecUpDown[i]][1];
                                        int plus = 0;
                                        int[] table = { 0, 8, 16, 18, 20, 20, 18 };
                                        // j = timer - 2, clamped to 0..6, picks the lift. Example:
                                        // timer 5 gives j 3 and a lift of 18 px. Timers from 8 up
                                        // stay at j 6, which is also 18.
                                        j = pattern - 2;
                                        if (j < 0)
                                        {
                                            j = 0;
                                        }
                                        if (j >= table.Length)
                                        {
                                            j = table.Length - 1;
                                        }
                                        plus = table[j];
                                        qq = 1;
                                        boolFukidasi = true;

                                        int idx = ObjecFukidasiIndex[ObjecUpDown[i]][1] % 10;
                                        x = -CameraX + (ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] / 2);
                                        y = -CameraY + (ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]]) - plus - 1;
                                        int ox = 0;		//お金全体を寄せるピクセル

                                        // ox is the bubble width, centred on x. It is 5 px until
                                        // the timer reaches 9, then 25, 38 at timer 10 and 51 from
                                        // timer 11 on, so the bubble widens as the timer climbs.
                                        ox = 5;
                                        if (ObjecFukidasiPlus[ObjecUpDown[i]][1] >= 0)
                                        {
                                            if (pattern == 9)
                                            {
                                                ox = 25;
                                            }
                                            if (pattern == 10)
                                            {
                                                ox = 25 + 13;
                                            }
                                            if (pattern >= 11)
                                            {
                                                ox = 25 + 13 + 13;
                                            }
                                        }
                                        else
                                        {
                                            if (pattern == 9)
                                            {
                                                ox = 25;
                                            }
                                            if (pattern == 10)
                                            {
                                                ox = 25 + 13;
                                            }
                                            if (pattern >= 11)
                                            {
                                                ox = 25 + 13 + 13;
                                            }
                                        }

                                        //吹き出し
                                        g.DrawImage(imgDataIcon, x - ox / 2, y, 0, 41, ox, 17);
                                        // Text and icon appear only once the timer reaches 9. The
                                        // text is FukiText2 at index % 10, passed through LT, and
                                        // the sign of ObjecFukidasiPlus picks which icon rectangle
                                        // follows it.
                                        if (pattern >= 9)
                                        {		//漢字＋アイコンを出す
                                            if (ObjecFukidasiPlus[ObjecUpDown[i]][1] >= 0)
                                            {	//増加分
                                                ftemp = new Font();
                                                ftemp.SetSize(10, true);
                                                g.SetFont(ftemp);
                                                g.SetColor(12, 69, 251);
                                                g.DrawString(LT(FukiText2[ObjecFukidasiIndex[ObjecUpDown[i]][1] % 10]), x - 23 + 8, y + 4);
                                                // The saved font is restored before the icon is
                                                // drawn, so the temporary font does not carry over
                                                // into later drawing.
                                                g.SetFont(f);
                                                g.DrawImage(imgDataIcon, x - 23 + 9 + 22, y, 52, 42, 14, 14);
                                            }
                                            else
                                            {	//減少分
                                                ftemp = new Font();
                                                ftemp.SetSize(10, true);
                                                g.SetFont(ftemp);
                                                g.SetColor(12, 69, 251);
                                                g.DrawString(LT(FukiText2[ObjecFukidasiIndex[ObjecUpDown[i]][1] % 10]), x - 23 + 8, y + 4);
                                                g.SetFont(f);
                                                g.DrawImage(imgDataIcon, x - 25 + 7 + 22, y + 3, 66, 43, 21, 13);
                                            }
                                        }
                                    }
                                    //レベルアップ
                                    if ((ObjecFukidasiTime[ObjecUpDown[i]][2] > 0) && (qq == 0))
                                    {
                                        // The level-up bubble is plus + 14 wide: 47 px for a
                                        // one-digit value, and 57 px when the value is 10 or more,
                                        // or -10 or less, to fit the extra digit.
                                        int plus = 0;
                                        qq = 1;
                                        boolFukidasi = true;

                                        x = -CameraX + (ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] / 2);
                                        y = -CameraY + ((ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]])) - 21;
                                        plus = 19;
                                        if ((ObjecFukidasiPlus[ObjecUpDown[i]][2] >= 10) || (ObjecFukidasiPlus[ObjecUpDown[i]][2] <= -10))
                                        {
                                            plus = plus + 24;	//ケタ文字ぶんを足す
                                        }
                                        else
                                        {
                                            plus = plus + 14;	//ケタ文字ぶんを足す
                                        }

                                        // The bubble is built from two halves of one source strip
                                        // so it can stretch. The left half starts at source x 0
                                        // and the right half always ends at source x 72. Example
                                        // for width 47: the left half is 24 px at x - 23, the
                                        // right half is 23 px at x + 1 taken from source x 49, and
                                        // a 5 by 5 tail sits under the centre.
                                        g.DrawImage(imgMain, x - (plus + 14) / 2, y, 0, 23, (plus + 14) / 2 + 1, 18);
                                        g.DrawImage(imgMain, x - (plus + 14) / 2 + (plus + 14) - (plus + 14) / 2, y, 72 - (plus + 14) / 2, 23, (plus + 14) / 2, 18);
                                        g.DrawImage(imgMain, x - 2, y + 16, 72, 23, 5, 5);
                                        // The number starts 23 px into the bubble and the 16 px
                                        // icon starts 5 px in. The icon's source column is 16
                                        // times the slot's index.
                                        DrawYen(g, x - (plus + 14) / 2 + 23, y + 1 + 3, ObjecFukidasiPlus[ObjecUpDown[i]][2], 2, 0, 1);
                                        g.DrawImage(imgDataIcon, x - (plus + 14) / 2 + 5, y, 0 + 16 * ObjecFukidasiIndex[ObjecUpDown[i]][2],
                                            16, 16, 16);
                                    }
                                    //石高・横丁
                                    if (ObjecFukidasiTime[ObjecUpDown[i]][3] > 0)
                                    {
                                        // Kind 0 gets a small bouncing sprite and sets qq and
                                        // boolFukidasi. Kinds 1 and 2 get an effect animation plus
                                        // a label bubble.
                                        if (ObjecSyurui[ObjecUpDown[i]] == 0)
                                        {
                                            qq = 1;
                                            boolFukidasi = true;

                                            // The table is a rise-and-fall curve: from 0 up to 10
                                            // by timer 5, back to 0 by timer 16, then flat. The
                                            // timer is clamped to the last index.
                                            int[] table = { 0, 2, 4, 6, 8, 10, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1, 0, 0, 0, 0, 0 };
                                            sbyte[] plus = new sbyte[3];
                                            j = ObjecFukidasiTime[ObjecUpDown[i]][3];
                                            if (j >= table.Length - 1)
                                            {
                                                j = table.Length - 1;
                                            }
                                            plus[0] = (sbyte)(table[j]);

                                            x = -CameraX + (ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] / 2);
                                            y = -CameraY + ((ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]])) - 14;
                                            // The sprite width comes from the constant
                                            // 40, and the sprite is centred 3 px
                                            // right of x.
                                            int plusX = 40;

                                            // The drawn lift uses the previous step, timer - 1, so
                                            // timer 1 draws at table[0] = 0 and timer 7 at the
                                            // peak of 10. Only an index of 1 draws the sprite,
                                            // although qq and boolFukidasi are set for any index.
                                            j = ObjecFukidasiTime[ObjecUpDown[i]][3] - 1;
                                            if (j >= table.Length - 1)
                                            {
                                                j = table.Length - 1;
                                            }
                                            if (j >= 0)
                                            {
                                                plus[1] = (sbyte)(table[j]);

                                                if (ObjecFukidasiIndex[ObjecUpDown[i]][3] == 1)
                                                {
                                                    g.DrawImage(imgMain, x + 3 - plusX / 2, y - plus[1], 19, 213, plusX, 15);
                                                }
                                            }
                                        }
                                        else if (ObjecSyurui[ObjecUpDown[i]] == 1 || ObjecSyurui[ObjecUpDown[i]] == 2)
                                        {
                                            // Buildings anchor on their bill tile instead of the
                                            // object box: the tile's isometric position, 30 px
                                            // right, 26 px up, and 15 px higher per whole 20 of
                                            // that tile's MapTakasa. This branch sets neither qq
                                            // nor boolFukidasi, so it never adds to ObjecFukiNow.
                                            x = -CameraX + ((BillPointX[ObjecBill[ObjecUpDown[i]]]) * 30 - (BillPointY[ObjecBill[ObjecUpDown[i]]]) * 30) + 30;
                                            y = -CameraY + ((BillPointX[ObjecBill[ObjecUpDown[i]]]) * 15 + (BillPointY[ObjecBill[ObjecUpDown[i]]]) * 15 - 26 - MapTakasa[BillPointX[ObjecBill[ObjecUpDown[i]]]][BillPointY[ObjecBill[ObjecUpDown[i]]]] / 20 * 15);
                                            // Index 0 with a positive value plays an effect and
                                            // then a rising label bubble. A value of zero or below
                                            // skips the effect and shows a sinking bubble instead.
                                            if (ObjecFukidasiIndex[ObjecUpDown[i]][3] == 0)
                                            {
                                                if (ObjecFukidasiPlus[ObjecUpDown[i]][3] > 0)
                                                {
                                                    // timer / 4 gives the effect stage, each held for
                                                    // four ticks. Values up to 9 use the four
                                                    // imgEffect[2] frames for stages 0-3. Larger values
                                                    // use the five imgEffect[1] frames for stages 1-5.
                                                    // Any other stage draws no effect.
                                                    j = ObjecFukidasiTime[ObjecUpDown[i]][3] / 4;
                                                    if (ObjecFukidasiPlus[ObjecUpDown[i]][3] <= 9)
                                                    {
                                                        if (j == 0) //最初のパターン
                                                        {
                                                            g.DrawImage(imgEffect[2], x - 15 - 2, y + 26 - 10, 30, 0, 30, 37);
                                                        }
                                                        else if (j == 1)
                                                        {
                                                            g.DrawImage(imgEffect[2], x - 15 - 2, y + 26 - 10, 60, 0, 30, 37);
                                                        }
                                                        else if (j == 2)
                                                        {
                                                            g.DrawImage(imgEffect[2], x - 15 - 2, y + 26 - 10, 90, 0, 30, 37);
                                                        }
                                                        else if (j == 3)
                                                        {
                                                            g.DrawImage(imgEffect[2], x - 15 - 2, y + 26 - 10, 120, 0, 30, 37);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The vertical shifts line up the bottoms of frames
                                                        // of different heights: 28 + 0, 29 - 1, 41 - 13, 47
                                                        // - 19 and 37 - 9 all come to 28, so every frame
                                                        // ends at y + 54.
                                                        if (j == 1)	//最初のパターン
                                                        {
                                                            g.DrawImage(imgEffect[1], x - 30, y + 26, 0, 0, 60, 28);
                                                        }
                                                        else if (j == 2)
                                                        {
                                                            g.DrawImage(imgEffect[1], x - 30, y + 26 - 1, 0, 28, 60, 29);
                                                        }
                                                        else if (j == 3)
                                                        {
                                                            g.DrawImage(imgEffect[1], x - 30, y + 26 - 13, 0, 57, 60, 41);
                                                        }
                                                        else if (j == 4)
                                                        {
                                                            g.DrawImage(imgEffect[1], x - 30, y + 26 - 19, 0, 98, 60, 47);
                                                        }
                                                        else if (j == 5)
                                                        {
                                                            g.DrawImage(imgEffect[1], x - 30, y + 26 - 9, 0, 145, 60, 37);
                                                        }
                                                    }

                                                    // The label appears from timer 4 (j = timer - 4,
                                                    // clamped to 6) and rises. Its lift table[j] - 10
                                                    // runs from -7 to 6, so the bubble top is at y + 19
                                                    // at timer 4 and at y + 6 from timer 10 on.
                                                    int bubbleWidth = 32;
                                                    int[] table = { 3, 6, 9, 11, 13, 15, 16 };
                                                    sbyte[] plus = new sbyte[3];
                                                    j = ObjecFukidasiTime[ObjecUpDown[i]][3] - 4;
                                                    if (j >= table.Length - 1)
                                                    {
                                                        j = table.Length - 1;
                                                    }
                                                    {
                                                        if (j >= 0)
                                                        {
                                                            plus[0] = (sbyte)(table[j] - 10);
                                                            if (ObjecFukidasiPlus[ObjecUpDown[i]][3] >= 10)
                                                            {
                                                                // Values of 10 or more widen the bubble from 32 to
                                                                // the constant 40.
                                                                bubbleWidth = 40;
                                                            }

                                                            //吹き出し
                                                            g.DrawImage(imgDataIcon, x - (bubbleWidth + 14) / 2, y - plus[0] + 12, 4, 42, (bubbleWidth + 16) / 2 + 1, 17);
                                                            // The right half is placed straight after the left
                                                            // half and is taken so that it ends at source x 51,
                                                            // which lets the bubble stretch to a width of bubbleWidth +
                                                            // 14.
                                                            g.DrawImage(imgDataIcon, x - (bubbleWidth + 14) / 2 + (bubbleWidth + 14) - (bubbleWidth + 14) / 2, y - plus[0] + 12, 51 - (bubbleWidth + 14) / 2, 42, (bubbleWidth + 14) / 2, 17);

                                                            ftemp = new Font();
                                                            ftemp.SetSize(10, true);
                                                            g.SetFont(ftemp);
                                                            g.SetColor(12, 69, 251);
                                                            // The label string goes through LT like the other
                                                            // bubble texts, and the number is drawn 21 px after
                                                            // the label's start.
                                                            g.DrawString(LT("石高 "), x - (bubbleWidth + 14) / 2 + 4, y - plus[0] + 3 + 12);
                                                            g.SetFont(f);

                                                            // The last DrawYen argument depends on the value: 0
                                                            // for values up to 5, and 3 above that.
                                                            if (ObjecFukidasiPlus[ObjecUpDown[i]][3] <= 5)
                                                            {
                                                                DrawYen(g, x - (bubbleWidth + 14) / 2 + 4 + 21, y - plus[0] + 4 + 12 - 1,
                                                                        ObjecFukidasiPlus[ObjecUpDown[i]][3], 2, 0, 0);
                                                            }
                                                            else
                                                            {
                                                                DrawYen(g, x - (bubbleWidth + 14) / 2 + 4 + 21, y - plus[0] + 4 + 12 - 1,
                                                                        ObjecFukidasiPlus[ObjecUpDown[i]][3], 2, 0, 3);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Decrease bubble: the timer, clamped to 9, indexes
                                                    // a falling table, so the lift table[j] + 2 goes
                                                    // from 11 at timer 1 down to 3 from timer 9 on, and
                                                    // the bubble sinks. The table index stays in range
                                                    // because this branch only runs while the timer is
                                                    // positive.
                                                    int bubbleWidth = 37;
                                                    int[] table = { 10, 9, 8, 7, 6, 5, 4, 3, 2, 1 };
                                                    sbyte[] plus = new sbyte[3];
                                                    j = ObjecFukidasiTime[ObjecUpDown[i]][3];
                                                    if (j >= table.Length - 1)
                                                    {
                                                        j = table.Length - 1;
                                                    }
                                                    {
                                                        plus[0] = (sbyte)(table[j] + 2);
                                                        // Values of -10 or less widen the bubble from 37 to
                                                        // 45 px to fit the extra digit.
                                                        if (ObjecFukidasiPlus[ObjecUpDown[i]][3] <= -10)
                                                        {
                                                            bubbleWidth = 45;
                                                        }

                                                        //吹き出し
                                                        g.DrawImage(imgDataIcon, x - (bubbleWidth + 14) / 2, y - plus[0] + 12, 4, 42, (bubbleWidth + 16) / 2 + 1, 17);
                                                        g.DrawImage(imgDataIcon, x - (bubbleWidth + 14) / 2 + (bubbleWidth + 14) - (bubbleWidth + 14) / 2, y - plus[0] + 12, 51 - (bubbleWidth + 14) / 2, 42, (bubbleWidth + 14) / 2, 17);

                                                        ftemp = new Font();
                                                        ftemp.SetSize(10, true);
                                                        g.SetFont(ftemp);
                                                        g.SetColor(12, 69, 251);
                                                        g.DrawString(LT("石高 "), x - (bubbleWidth + 14) / 2 + 3 + 3, y - plus[0] + 12 + 4);
                                                        g.SetFont(f);

                                                        DrawYen(g, x - (bubbleWidth + 14) / 2 + 3 + 3 + 23, y - plus[0] + 4 + 12 - 1,
                                                                ObjecFukidasiPlus[ObjecUpDown[i]][3], 2, 0, 1);
                                                    }
                                                }
                                            }
                                            else if ((ObjecFukidasiIndex[ObjecUpDown[i]][3] == 1) && (ObjecSyurui[ObjecUpDown[i]] == 1))
                                            {	//横丁
                                                // Index 1 on a kind-1 object replays the five-frame
                                                // imgEffect[1] sequence driven by timer / 4 and then
                                                // adds a label bubble. Kind 2 with index 1 draws
                                                // nothing here.
                                                j = ObjecFukidasiTime[ObjecUpDown[i]][3] / 4;
                                                if (j == 1)
                                                {
                                                    g.DrawImage(imgEffect[1], x - 30, y + 26, 0, 0, 60, 28);
                                                }
                                                else if (j == 2)
                                                {
                                                    g.DrawImage(imgEffect[1], x - 30, y + 26 - 1, 0, 28, 60, 29);
                                                }
                                                else if (j == 3)
                                                {
                                                    g.DrawImage(imgEffect[1], x - 30, y + 26 - 13, 0, 57, 60, 41);
                                                }
                                                else if (j == 4)
                                                {
                                                    g.DrawImage(imgEffect[1], x - 30, y + 26 - 19, 0, 98, 60, 47);
                                                }
                                                else if (j == 5)
                                                {
                                                    g.DrawImage(imgEffect[1], x - 30, y + 26 - 9, 0, 145, 60, 37);
                                                }

                                                int bubbleWidth = 30;
                                                int[] table = { 1, 2, 3, 4, 5, 6, 7 };
                                                sbyte[] plus = new sbyte[3];
                                                // The label starts at timer 16, after effect stages
                                                // 1-3 have passed. Its lift, table[j] + 6, rises
                                                // from 7 to 13 by timer 22 and then holds.
                                                j = ObjecFukidasiTime[ObjecUpDown[i]][3] - 16;
                                                if (j >= table.Length - 1)
                                                {
                                                    j = table.Length - 1;
                                                }
                                                {
                                                    if (j >= 0)
                                                    {
                                                        plus[0] = (sbyte)(table[j] + 6);

                                                        //吹き出し
                                                        g.DrawImage(imgDataIcon, x - (bubbleWidth + 14) / 2, y - plus[0], 4, 42, (bubbleWidth + 16) / 2 + 1, 17);
                                                        g.DrawImage(imgDataIcon, x - (bubbleWidth + 14) / 2 + (bubbleWidth + 14) - (bubbleWidth + 14) / 2, y - plus[0], 51 - (bubbleWidth + 14) / 2, 42, (bubbleWidth + 14) / 2, 17);

                                                        ftemp = new Font();
                                                        ftemp.SetSize(10, true);
                                                        g.SetFont(ftemp);
                                                        g.SetColor(12, 69, 251);
                                                        g.DrawString(LT("横丁"), x - (bubbleWidth + 14) / 2 + 6 + 7, y - plus[0] + 3);
                                                        g.SetFont(f);
                                                    }
                                                }

                                                // The event fires only once, because EventCall[11]
                                                // guards AddEvent(17, 11, 0). The check only runs on
                                                // a frame where the object passed culling and its
                                                // timer is exactly 39.
                                                if (ObjecFukidasiTime[ObjecUpDown[i]][3] == 39)
                                                {
                                                    if (EventCall[11] == 0)
                                                    {
                                                        EventCall[11] = 1;
                                                        AddEvent(17, 11, 0);	//横丁は第11イベント
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    //ポイント
                                    if (ObjecFukidasiTime[ObjecUpDown[i]][4] > 0)
                                    {
                                        // The point bubble always sets qq and boolFukidasi. Since
                                        // later slots ignore qq, in practice this only affects the
                                        // counter.
                                        qq = 1;
                                        boolFukidasi = true;
                                        // The table is a hop: the lift rises from 2 to 10 by timer
                                        // 5, falls back to 3, and stays there from timer 13 on.
                                        // Kind 0 adds 26 px on top and other kinds add 32.
                                        // Example: timer 3 on kind 0 gives 8 + 26 = 34.
                                        int[] table = { 2, 4, 6, 8, 9, 10, 10, 9, 8, 7, 6, 5, 4, 3, 3, 3 };
                                        j = ObjecFukidasiTime[ObjecUpDown[i]][4];
                                        if (j >= table.Length)
                                        {
                                            j = table.Length - 1;
                                        }
                                        int plus = table[j];
                                        if (ObjecSyurui[ObjecUpDown[i]] == 0)
                                        {		//木
                                            plus = plus + 26;
                                        }
                                        else
                                        {
                                            plus = plus + 32;
                                        }
                                        if (ObjecFukidasiIndex[ObjecUpDown[i]][4] == 0)
                                        {
                                            int xx = -CameraX + ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] / 2 + 6;
                                            int yy = -CameraY + (ObjecY[ObjecUpDown[i]] + ObjecWY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]]) - 13 - plus + 2;
                                            // Half of DrawYen's return value positions the
                                            // animated icon, which sits yenWidth / 2 + 21 px left of
                                            // xx. Its source row, 13 * (timer / 3 % 6), cycles
                                            // through six frames, each held for three ticks.
                                            int yenWidth = DrawYen(g, xx, yy, ObjecFukidasiPlus[ObjecUpDown[i]][4], 1, -1);
                                            g.DrawImage(imgDataIcon, -CameraX + ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] / 2 + 6 - 1 - yenWidth / 2 - 20, -CameraY + (ObjecY[ObjecUpDown[i]] + ObjecWY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]]) - 13 - plus + 2 - 2, 40 + 74, 13 * (ObjecFukidasiTime[ObjecUpDown[i]][4] / 3 % 6), 12, 13);
                                        }
                                        else
                                        {
                                            // Other indices fix the lift at 26 px and give the
                                            // animated icon its own hop. table2 climbs 2 px per
                                            // tick to 16 by timer 8, then drops 1 px per tick to 0
                                            // at timer 25. Example: timer 5 lifts the icon 10 px.
                                            int[] table2 = {
                                                                                0,  2,  4,  6,  8,  10, 12, 14, 16, 16, 
                                                                                15, 14, 13, 12, 11, 10, 9,  8,  7,  6,  5,  4,  3,  2,  1, 0    //y
                                                                            };
                                            j = ObjecFukidasiTime[ObjecUpDown[i]][4];
                                            if (j >= table2.Length)
                                            {
                                                j = table2.Length - 1;
                                            }
                                            int plus2 = table2[j];
                                            plus = 26;

                                            int xx = -CameraX + ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] / 2 + 6;
                                            int yy = -CameraY + (ObjecY[ObjecUpDown[i]] + ObjecWY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]]) - 13 - plus + 2;
                                            // Draw order flips at timer 10. Before that, the
                                            // animated icon is drawn after the static 14 by 13
                                            // sprite and covers it. From timer 10 on, it is drawn
                                            // first and the static sprite covers it.
                                            int qq2 = DrawYen(g, xx, yy, ObjecFukidasiPlus[ObjecUpDown[i]][4], 3, -1, 3);
                                            if (ObjecFukidasiTime[ObjecUpDown[i]][4] >= 10)
                                            {
                                                g.DrawImage(imgDataIcon, -CameraX + ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] / 2 + 6 - 1 - qq2 / 2 - 20, -CameraY + (ObjecY[ObjecUpDown[i]] + ObjecWY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]]) - 13 - plus + 2 - 2 - plus2, 40 + 74, 13 * (ObjecFukidasiTime[ObjecUpDown[i]][4] / 3 % 6), 12, 13);
                                            }
                                            g.DrawImage(imgDataIcon, -CameraX + ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] / 2 + 6 - qq2 / 2 - 21 - 1, -CameraY + (ObjecY[ObjecUpDown[i]] + ObjecWY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]]) - 13 - plus + 2 - 1 - 1,
                                                        39, 59, 14, 13);
                                            if (ObjecFukidasiTime[ObjecUpDown[i]][4] < 10)
                                            {
                                                g.DrawImage(imgDataIcon, -CameraX + ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] / 2 + 6 - 1 - qq2 / 2 - 20, -CameraY + (ObjecY[ObjecUpDown[i]] + ObjecWY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]]) - 13 - plus + 2 - 2 - plus2, 40 + 74, 13 * (ObjecFukidasiTime[ObjecUpDown[i]][4] / 3 % 6), 12, 13);
                                            }
                                        }
                                    }
                                    //倍率
                                    if (ObjecFukidasiTime[ObjecUpDown[i]][5] > 0)
                                    {
                                        qq = 1;
                                        boolFukidasi = true;

                                        // In this bubble, plus is the rise table and plus2 holds
                                        // its current and previous steps, each minus 10. Example:
                                        // timer 3 gives plus2[0] = -7 and plus2[1] = -8. From
                                        // timer 9 on, plus2[0] stays at -2.
                                        int pattern = ObjecFukidasiIndex[ObjecUpDown[i]][5];
                                        x = -CameraX + (ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] / 2);
                                        y = -CameraY + (ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]]) - 19;
                                        int[] plus = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 8 };
                                        sbyte[] plus2 = new sbyte[3];
                                        j = ObjecFukidasiTime[ObjecUpDown[i]][5];
                                        if (j >= plus.Length - 1)
                                        {
                                            j = plus.Length - 1;
                                        }
                                        plus2[0] = (sbyte)(plus[j] - 10);
                                        j = ObjecFukidasiTime[ObjecUpDown[i]][5] - 1;
                                        if (j >= plus.Length - 1)
                                        {
                                            j = plus.Length - 1;
                                        }
                                        if (j >= 0)
                                        {
                                            plus2[1] = (sbyte)(plus[j] - 10);
                                        }
                                        int bubbleWidth = 12 + 23 + 23;
                                        //図柄は、吹き出し、数字、の順
                                        if (ObjecFukidasiPlus[ObjecUpDown[i]][5] >= 0)
                                        {
                                            bubbleWidth = 42;
                                            g.DrawImage(imgDataIcon, x - bubbleWidth / 2 + 2, y + 1 - plus2[0], 0 + 23 * ObjecFukidasiIndex[ObjecUpDown[i]][5],
                                                32, 23, 13);
                                            DrawYen(g, x - bubbleWidth / 2 + 23 + 2, y - plus2[0] + 2 + 1, ObjecFukidasiPlus[ObjecUpDown[i]][5], 2, 0, 1);
                                        }
                                        else
                                        {
                                            bubbleWidth = 23 + 16 + 19;
                                            g.DrawImage(imgDataIcon, x - bubbleWidth / 2 + 4 + 7, y + 1 - plus2[0], 0 + 23 * ObjecFukidasiIndex[ObjecUpDown[i]][5],
                                                32, 23, 13);
                                            g.DrawImage(imgMain, x - bubbleWidth / 2 + 29 + 4, y - 2 - plus2[1], 15, 172, 27, 16);
                                        }
                                    }
                                    /*-----------------
                                    　レーベル
                                    -----------------*/
                                    if (boolFukidasi == true)
                                    {
                                        // The object is counted once, however many of its bubbles
                                        // were drawn.
                                        ObjecFukiNow++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
          /*--------------------
            　雲　影
            --------------------*/
            if (((PointerMode != 1) && (PointerMode != 2) && (PointerMode != 3)) && (SetDrawWall == 1) && (SetDrawAlpha == 1))
            {
                // Shadows and bodies are drawn only when PointerMode is not 1, 2 or 3 and both
                // SetDrawWall and SetDrawAlpha are 1. All shadows are drawn in this first pass and
                // all bodies in the second, so no cloud body is ever covered by another cloud's
                // shadow.
                for (i = 0; i < CloudX.Length; i++)
                {
                    // Cloud positions are stored at ten times pixel scale and divided by 10 here.
                    // The shadow is culled at its own position, CloudTakasaY further down than the
                    // cloud, using the same 23 px top limit as the bodies.
                    if (
                        -CameraX + (CloudX[i] / 10)
                        + CloudWX[i]
                        >= 0)
                    {
                        if (
                            -CameraX + (CloudX[i] / 10)
                            < DisplayX)
                        {
                            if (-CameraY + (CloudY[i] / 10) + CloudWY[i] + CloudTakasaY[i] > 23)
                            {
                                if (-CameraY + (CloudY[i] / 10) + CloudTakasaY[i] < DisplayY)
                                {
                                    // The shadow uses the sprite directly below the cloud's own in
                                    // the sheet (CloudCY + CloudWY) and is drawn in render mode 1
                                    // with 80 and 175. Mode 0 is restored right after, so later
                                    // drawing is not affected.
                                    g.SetRenderMode(1, 80, 175);
                                    g.DrawImage(imgCloud,
                                        -CameraX + (CloudX[i] / 10),
                                        -CameraY + (CloudY[i] / 10) + CloudTakasaY[i],
                                        CloudCX[i], CloudCY[i] + CloudWY[i],
                                        CloudWX[i], CloudWY[i]);
                                    g.SetRenderMode(0, 255, 0);
                                }
                            }
                        }
                    }
                }

                /*--------------------
                　雲　本体
                --------------------*/
                for (i = 0; i < CloudX.Length; i++)
                {
                    if (-CameraX + (CloudX[i] / 10) + CloudWX[i] >= 0)
                    {
                        if (-CameraX + (CloudX[i] / 10) < DisplayX)
                        {
                            // The body's cull adds 41 px, the height of the rain sprite hung below
                            // the cloud, so a raining cloud just above the top edge still draws
                            // its rain.
                            if (-CameraY + (CloudY[i] / 10) + CloudWY[i] + 41 > 23)
                            {
                                if (-CameraY + (CloudY[i] / 10) < DisplayY)
                                {
                                    x = 0;
                                    // Rain is a 41 px sprite centred under the cloud (CloudWX / 2
                                    // - 20), cycling through three frames, each held for five
                                    // ticks of KeyAnimeMain. While KeyAnimeMain / 8 % 3 is 0,
                                    // which is 8 of every 24 ticks, x becomes 1 and the body is
                                    // drawn 1 px lower.
                                    if (CloudRain[i] == 1)
                                    {
                                        g.DrawImage(imgCloud,
                                            -CameraX + (CloudX[i] / 10) + CloudWX[i] / 2 - 20,
                                            -CameraY + (CloudY[i] / 10) + CloudWY[i],
                                            186,
                                            41 * (KeyAnimeMain / 5 % 3),
                                            41,
                                            41);
                                        if (KeyAnimeMain / 8 % 3 == 0)
                                        {
                                            x = 1;
                                        }
                                    }

                                    // 015 is the decimal 15 in C#. The render mode is reset to 0
                                    // after each body, so the next cloud and anything drawn
                                    // afterwards use mode 0.
                                    g.SetRenderMode(1, 240, 015);
                                    g.DrawImage(imgCloud,
                                            -CameraX + (CloudX[i] / 10),
                                            -CameraY + (CloudY[i] / 10) + x,
                                            CloudCX[i], CloudCY[i],
                                            CloudWX[i], CloudWY[i]);
                                    g.SetRenderMode(0, 255, 0);
                                }
                            }
                        }
                    }
                }
            }
    }
}
}
