/*
 * Renders one frame of the town view into the offscreen buffer in a fixed order of passes. The
 * passes are: background fill, road and slope tiles projected from the tile grid, depth-sorted
 * objects with fire and smoke, an optional translucent resident pass, then pointer cursors, the
 * road-drag preview and the drag arrows. Tile (x, y) lands at screen (x*30 - y*30 - CameraX, x*15
 * + y*15 - CameraY), lifted 15 px per height level, and every pass uses that projection. Camera
 * history, the ObjecUpDown draw order, pending object sounds and the road-drag end tile are fields
 * that persist between calls. The view size is written back in a finally block.
 */
using bririlin.unity.ui;
using bririlin.unity.graphics;

/// <summary>
/// ゲーム画面
/// </summary>
namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// ゲーム画面の描画（バックバッファ：offscreen にゲーム画像を描く処理）
        /// </summary>
        public bool RenderGameScreen(Graphics g, Offscreen offscreen)
        {
            int loop;
            int loopT;
            // takaCon holds the road-drag direction chosen further down: 1 and 3 run along the Y
            // index, 2 and 4 along the X index.
            int takaCon;
            // フォント設定
            Font fontSmall = g.GetFont();

            // Both counters are reset on every call; of the two, only DebugAlphaDraw is
            // incremented here, once per resident drawn in the translucent pass.
            DebugObjecDraw = 0;		//物の表示個数
            DebugAlphaDraw = 0;		//半透明の表示個数

            // バックバッファの画像を透明色にする
            // - 画面システムの初期化、動画全画面再生から戻ってきたり、offscreenからバックバッファにコピーする時はバックバッファは真っ暗になるから、描き直さないとダメ
            offscreen.Clear(0, 0, 0, 0);

            // The view size is captured before the try block so that the finally block can write
            // these values back to VIEW_W and VIEW_H, even when a draw call throws.
            int VW = VIEW_W;
            int VH = VIEW_H;

            // DisplayX and DisplayY are the visible game area; the tile, object and camera-move
            // code below compares screen coordinates against them.
            DisplayX = GetGameWidth();
            DisplayY = GetGameHeight();

            //カメラ位置（移動後の位置）
            int CameraXX = 0 - CameraX;
            int CameraYY = 0 - CameraY;
            // The static layer is shifted by the negated camera, the same shift every world sprite
            // below gets through -CameraX and -CameraY.
            offscreen.SetStaticsTransform(-CameraX, -CameraY, 0, 1, 1);

            //元画像から静止背景を起こす
            if (resetOffscreen_ == true)
            {
                // The static background is rebuilt only while resetOffscreen_ is set. The
                // first-frame setup further down sets that flag after this check has already run,
                // so its rebuild happens on a later call.
                offscreen.RenderStatics();
            }
            
            MeshManager meshMgr = g.GetMeshManager();
            // The depth setting is switched on only for the tile pass and switched off again right
            // after the tile loops.
            meshMgr.SetDepth(0,true);


            // A rectangle reaching far past every screen edge is filled with the background color,
            // so any area without a tile shows one flat color. The color stays current for the
            // camera-move fills below.
            g.SetColor(106, 221, 246);
            g.FillRect(-960, -960, 2000, 2100);
          
            // i and j first hold a tile's screen position in the tile pass, then serve as loop
            // counters for the sorts, the object passes and the drag preview.
            int i = 0;
            int j = 0;

            try
            {

            // MapDrawFlag makes the first call do one-time setup. It requests a static rebuild and
            // sets the previous camera position to -500, -500, so the camera counts as moved on
            // that frame.
            if (MapDrawFlag == 0)
            {
                MapDrawFlag = 1;
                resetOffscreen_ = true;
                CameraZenkaiX = -500;
                CameraZenkaiY = -500;
            }

            int DebugMapX = 0;
            int DebugMapX2 = 0;
            int DebugMapY = 0;
            int DebugMapY2 = 0;

            //下
            if (CameraZenkaiY - CameraY > 0)
            {
                DebugMapX = CameraZenkaiY - CameraY;
                DebugMapY2 = 0;
            }
            else if (CameraZenkaiY - CameraY < 0)
            {
                DebugMapX = -(CameraZenkaiY - CameraY);
                DebugMapY2 = (DisplayX - DebugMapX) / 30;
            }
            else
            {
                DebugMapX = DisplayY;
                DebugMapY2 = 0;
            }
            if (CameraZenkaiX - CameraX > 0)
            {
                DebugMapY = CameraZenkaiX - CameraX;
                DebugMapX2 = 0;
            }
            else if (CameraZenkaiX - CameraX < 0)
            {
                DebugMapY = -(CameraZenkaiX - CameraX);
                DebugMapX2 = (DisplayX - DebugMapY) / 60;
            }
            else
            {
                DebugMapY = DisplayX;
                DebugMapX2 = 0;
            }

            if ((((CameraZenkaiX - CameraX > 0 && CameraZenkaiY - CameraY > 0) ||
                (CameraZenkaiX - CameraX < 0 && CameraZenkaiY - CameraY > 0)) ||
                (CameraZenkaiY - CameraY < 0 && CameraZenkaiX - CameraX > 0)) ||
                (CameraZenkaiY - CameraY < 0 && CameraZenkaiX - CameraX < 0))
            {
                DebugMapX = DisplayY;
                DebugMapX2 = 0;
                DebugMapY = DisplayX;
                DebugMapY2 = 0;
            }

            DebugDrawFlag = 1;

            int DebugMapT;
            DebugMapT = 0;

            // When the camera has moved since the previous call, the strips it uncovered are
            // filled with the current color, and the sign of each difference picks the edge.
            // Example: CameraZenkaiY - CameraY = 6 fills a 6 px band at the top, and -6 fills a 6
            // px band starting at DisplayY - 6.
            if (CameraZenkaiX != CameraX || CameraZenkaiY != CameraY)
            {
                //下
                if (CameraZenkaiY - CameraY > 0)
                {
                    g.FillRect(0, 0, DisplayX, (CameraZenkaiY - CameraY));
                }
                if (CameraZenkaiY - CameraY < 0)
                {
                    g.FillRect(0, DisplayY + (CameraZenkaiY - CameraY), DisplayX, -(CameraZenkaiY - CameraY));
                }
                if (CameraZenkaiX - CameraX > 0)
                {
                    g.FillRect(0, 0, (CameraZenkaiX - CameraX), DisplayY);
                }
                if (CameraZenkaiX - CameraX < 0)
                {
                    g.FillRect(DisplayX + (CameraZenkaiX - CameraX), 0, -(CameraZenkaiX - CameraX), DisplayY);
                }
            }

            int TX, TY;
            int ii;
            TX = 0;
            TY = 0;
            // Every cell is visited, but only road cells (MapIndex 2) draw anything in this pass.
            // TX takes the inner index and TY the outer one.
            for (loop = 0; loop < MapIndex.Length; loop++)
            {
                for (loopT = 0; loopT < MapIndex[loop].Length; loopT++)
                {
                    TX = loopT;
                    TY = loop;

                    //範囲内かどうかをチェック
                    if (TX >= 2 && TY >= 2 &&
                        TX < MapMaxX - 2 && TY < MapMaxY - 2)
                    {
                        // Isometric projection: one step in X moves 30 px right and 15 px down,
                        // and one step in Y moves 30 px left and 15 px down. Example with the
                        // camera at 0,0: TX 3, TY 2 gives i 30 and j 75.
                        i = -CameraX + (TX * 30) - (TY * 30);
                        j = -CameraY + (TX * 15) + (TY * 15);
                        if (i > (0 - 30 - 30) &&
                            i < ( DisplayX) ||
                            j - ((MapTakasa[TX][TY] / 20) * 15) > (0 - 29 - 0) &&
                            j - ((MapTakasa[TX][TY] / 20) * 15) < ((0 + 30) + DisplayY))
                        {
                            if (TX >= 2 && TY >= 2 &&
                            TX < MapMaxX - 2 && TY < MapMaxY - 2)
                            {
                                if (MapIndex[TX][TY] == 2)
                                {
                                    {
                                        int tt = 0;
                                        // tt alternates every 15 ticks of KeyAnimeMain: values
                                        // 0..14 give tt 1, values 15..29 give tt 0, and so on. It
                                        // selects the animated column of the road sheet (tt*60)
                                        // and the animated row of the edge strips (tt*87).
                                        if (KeyAnimeMain / 15 % 2 == 0)
                                        {
                                            tt = 1;
                                        }

                                        // MapTakasa packs two values. Value / 20 is the height
                                        // level, which lifts the tile 15 px per level, and value %
                                        // 20 is the shape, where 0 is flat and anything else comes
                                        // from the slope tables. Example: 47 gives level 2 (30 px
                                        // up) and shape 7.
                                        if (MapTakasa[TX][TY] % 20 == 0)
                                        {
                                            //通常描画0
                                            {
                                                // Base 60x29 road tile from the column chosen by tt;
                                                // the edge strips below are layered on top of it.
                                                g.DrawImage(imgRoad[1], i, j - ((MapTakasa[TX][TY] / 20) * 15), tt * 60, 0, 60, 29);
                                                // Upper-left edge, facing TX-1. There is no strip
                                                // when that neighbor is also road. A MapIndex 1
                                                // neighbor with MapData / 20 equal to 5 gets a strip
                                                // from the fixed row 69, and any other neighbor gets
                                                // the animated row tt*87. The strip is 30 wide, 34
                                                // when TY-1 and the diagonal are both road, or 38
                                                // when only TY-1 is road.
                                                if (MapIndex[TX - 1][TY] == 2)
                                                {
                                                }
                                                else if (MapIndex[TX - 1][TY] == 1 &&
                                                    MapData[TX - 1][TY] / 20 == 5)
                                                {
                                                    if (MapIndex[TX][TY - 1] == 2)
                                                    {
                                                        if (MapIndex[TX - 1][TY - 1] == 2)
                                                        {
                                                            g.DrawImage(imgRoad[1], i, j - ((MapTakasa[TX][TY] / 20) * 15), 2 * 60, 69, 34, 18);
                                                        }
                                                        else
                                                        {
                                                            g.DrawImage(imgRoad[1], i, j - ((MapTakasa[TX][TY] / 20) * 15), 2 * 60, 69, 38, 18);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        g.DrawImage(imgRoad[1], i, j - ((MapTakasa[TX][TY] / 20) * 15), 2 * 60, 69, 30, 18);
                                                    }
                                                }
                                                else
                                                {
                                                    if (MapIndex[TX][TY - 1] == 2)
                                                    {
                                                        if (MapIndex[TX - 1][TY - 1] == 2)
                                                        {
                                                            g.DrawImage(imgRoad[1], i, j - ((MapTakasa[TX][TY] / 20) * 15), 2 * 60, 0 + tt * 87, 34, 18);
                                                        }
                                                        else
                                                        {
                                                            g.DrawImage(imgRoad[1], i, j - ((MapTakasa[TX][TY] / 20) * 15), 2 * 60, 0 + tt * 87, 38, 18);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        g.DrawImage(imgRoad[1], i, j - ((MapTakasa[TX][TY] / 20) * 15), 2 * 60, 0 + tt * 87, 30, 18);
                                                    }
                                                }

                                                // Same rule for the TY-1 side. The x offset (i+22,
                                                // i+26, i+30) and the source x (158, 162, 166) move
                                                // together with the width (38, 34, 30), so every
                                                // variant ends at i+60 on screen and at 196 in the
                                                // sheet.
                                                if (MapIndex[TX][TY - 1] == 2)
                                                {
                                                }
                                                else if (MapIndex[TX][TY - 1] == 1 &&
                                                    MapData[TX][TY - 1] / 20 == 5)
                                                {
                                                    if (MapIndex[TX - 1][TY] == 2)
                                                    {
                                                        if (MapIndex[TX - 1][TY - 1] == 2)
                                                        {
                                                            g.DrawImage(imgRoad[1], i + (26 - 4) + 4, j - ((MapTakasa[TX][TY] / 20) * 15), 162, 69, 34, 18);
                                                        }
                                                        else
                                                        {
                                                            g.DrawImage(imgRoad[1], i + (26 - 4), j - ((MapTakasa[TX][TY] / 20) * 15), 158, 69, 38, 18);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        g.DrawImage(imgRoad[1], i + (26 - 4) + 8, j - ((MapTakasa[TX][TY] / 20) * 15), 166, 69, 30, 18);
                                                    }
                                                }
                                                else
                                                {
                                                    if (MapIndex[TX - 1][TY] == 2)
                                                    {
                                                        if (MapIndex[TX - 1][TY - 1] == 2)
                                                        {
                                                            g.DrawImage(imgRoad[1], i + (26 - 4) + 4, j - ((MapTakasa[TX][TY] / 20) * 15), 162, 0 + tt * 87, 34, 18);
                                                        }
                                                        else
                                                        {
                                                            g.DrawImage(imgRoad[1], i + (26 - 4), j - ((MapTakasa[TX][TY] / 20) * 15), 158, 0 + tt * 87, 38, 18);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        g.DrawImage(imgRoad[1], i + (26 - 4) + 8, j - ((MapTakasa[TX][TY] / 20) * 15), 166, 0 + tt * 87, 30, 18);
                                                    }
                                                }

                                                // Lower-right edge, facing TX+1, drawn 13 px down
                                                // and skipped when that neighbor is road. It is 32
                                                // wide at i+28 when TY+1 is road, otherwise 30 wide
                                                // at i+30, so both end at i+60. The lower-left edge
                                                // below mirrors this, starting at i.
                                                if (MapIndex[TX + 1][TY] == 2)
                                                {
                                                }
                                                else if (MapIndex[TX][TY + 1] == 2)
                                                {
                                                    g.DrawImage(imgRoad[1], i + 28, j - ((MapTakasa[TX][TY] / 20) * 15) + 13, 164, 20, 32, 16);
                                                }
                                                else
                                                {
                                                    g.DrawImage(imgRoad[1], i + 28 + 2, j - ((MapTakasa[TX][TY] / 20) * 15) + 13, 166, 20, 30, 16);
                                                }

                                                if (MapIndex[TX][TY + 1] == 2)
                                                {
                                                }
                                                else if (MapIndex[TX + 1][TY] == 2)
                                                {
                                                    g.DrawImage(imgRoad[1], i, j - ((MapTakasa[TX][TY] / 20) * 15) + 13, 2 * 60, 20, 32, 16);
                                                }
                                                else
                                                {
                                                    g.DrawImage(imgRoad[1], i, j - ((MapTakasa[TX][TY] / 20) * 15) + 13, 2 * 60, 20, 30, 16);
                                                }
                                                // The four corner patches fill the notch where two
                                                // side neighbors are road but the diagonal between
                                                // them is not. The upper-left case also skips
                                                // diagonals of the same MapIndex 1, MapData / 20 ==
                                                // 5 kind that gets the fixed-row edges above.
                                                if ((MapIndex[TX - 1][TY] == 2) && (MapIndex[TX][TY - 1] == 2) &&
                                                    (MapIndex[TX - 1][TY - 1] != 2) &&
                                                    !(MapIndex[TX - 1][TY - 1] == 1 && MapData[TX - 1][TY - 1] / 20 == 5))
                                                {
                                                    g.DrawImage(imgRoad[1], i + 22, j - ((MapTakasa[TX][TY] / 20) * 15), 0 * 60, 0 + 1 * 29, 16, 7);
                                                }
                                                if ((MapIndex[TX + 1][TY] == 2) &&
                                                    (MapIndex[TX][TY + 1] == 2) &&
                                                    (MapIndex[TX + 1][TY + 1] != 2))
                                                {
                                                    g.DrawImage(imgRoad[1], i + 28, j - ((MapTakasa[TX][TY] / 20) * 15) + 27, 42, 0 + 1 * 29, 4, 2);
                                                }
                                                if ((MapIndex[TX - 1][TY] == 2) &&
                                                    (MapIndex[TX][TY + 1] == 2) &&
                                                    (MapIndex[TX - 1][TY + 1] != 2))
                                                {
                                                    g.DrawImage(imgRoad[1], i, j - ((MapTakasa[TX][TY] / 20) * 15) + 13, 0 * 60 + 18, 30, 4, 5);
                                                }
                                                if ((MapIndex[TX + 1][TY] == 2) &&
                                                    (MapIndex[TX][TY - 1] == 2) &&
                                                    (MapIndex[TX + 1][TY - 1] != 2))
                                                {
                                                    g.DrawImage(imgRoad[1], i + 50 + 6, j - ((MapTakasa[TX][TY] / 20) * 15) + 13, 36, 0 + 1 * 29, 4, 5);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A non-flat shape is drawn from imgRoad[4] at a fixed
                                            // width of 60. The four TakasaMy3 tables, all indexed
                                            // by shape, supply the y offset, the extra source x
                                            // added to the animated column, the source y and the
                                            // source height.
                                            g.DrawImage(imgRoad[4], i, j - ((MapTakasa[TX][TY] / 20) * 15) + TakasaMy3ZY[(MapTakasa[TX][TY] % 20)],
                                                0 + ((2 + tt) * 60) + (TakasaMy3CX[(MapTakasa[TX][TY] % 20)]), TakasaMy3CY[(MapTakasa[TX][TY] % 20)],
                                                60, TakasaMy3WY[(MapTakasa[TX][TY] % 20)]);
                                            // Overlays from imgRoad[1] exist only for shapes 1 to
                                            // 4. Shapes 1 and 2 get a 60x45 piece raised 16 px,
                                            // and shapes 3 and 4 get a 58x15 strip raised 1 px,
                                            // from rows 37 and 53. Other shapes get no overlay.
                                            if ((MapTakasa[TX][TY] % 20) == 1)
                                            {
                                                g.DrawImage(imgRoad[1], i, j - 16 - ((MapTakasa[TX][TY] / 20) * 15), 0 * 60 + 0, 37, 60, 45);
                                            }
                                            if ((MapTakasa[TX][TY] % 20) == 2)
                                            {
                                                g.DrawImage(imgRoad[1], i, j - 16 - ((MapTakasa[TX][TY] / 20) * 15), 1 * 60 + 0, 36, 60, 45);
                                            }
                                            if ((MapTakasa[TX][TY] % 20) == 3)
                                            {
                                                g.DrawImage(imgRoad[1], i, j - 1 - ((MapTakasa[TX][TY] / 20) * 15), 2 * 60 + 1, 37, 58, 15);
                                            }
                                            if ((MapTakasa[TX][TY] % 20) == 4)
                                            {
                                                g.DrawImage(imgRoad[1], i, j - 1 - ((MapTakasa[TX][TY] / 20) * 15), 2 * 60 + 1, 53, 58, 15);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            meshMgr.SetDepth(0, false);
            // The previous position is stored before the earthquake code below changes CameraX and
            // CameraY. The next call's moved-camera fill therefore compares against the position
            // as it was before this frame's shake.
            CameraZenkaiX = CameraX;
            CameraZenkaiY = CameraY;
            // The shake changes the camera fields themselves after the tiles are drawn, so objects
            // and cursors of this frame are offset while the tiles are not, and the offset carries
            // into later frames. TownZisinIndex up to 10 shakes horizontally, and above 10
            // vertically. The amplitude is 2 only when index % 10 is 6..9 and TownZisinTime is
            // over 30; otherwise it is 1.
            if (TownZisinTime > 0 && TownZisinIndex > 0)
            {
                if (TownZisinIndex <= 10)
                {
                    if ((TownZisinIndex % 10) < 6 || TownZisinTime <= 30)
                    {
                        // The step is picked by (TownZisinTime / 2) % 4 and subtracted from the
                        // camera. Example: time 5 gives index 2, so CameraX drops by 1; time 7
                        // gives index 3, so nothing changes. The four steps sum to zero, so the
                        // camera moves back and forth around its position.
                        int[] kx = { -1, 0, 1, 0 };
                        CameraX -= kx[((TownZisinTime / 2) % kx.Length)];
                    }
                    else
                    {
                        int[] kx = { -2, 0, 2, 0 };
                        CameraX -= kx[((TownZisinTime / 2) % kx.Length)];
                    }
                }
                else
                {
                    if ((TownZisinIndex % 10) < 6 || TownZisinTime <= 30)
                    {
                        int[] kx = { -1, 0, 1, 0 };
                        CameraY -= kx[((TownZisinTime / 2) % kx.Length)];
                    }
                    else
                    {
                        int[] kx = { -2, 0, 2, 0 };
                        CameraY -= kx[((TownZisinTime / 2) % kx.Length)];
                    }
                }
            }

            // Insertion sort of ObjecUpDown by ObjecY + ObjecSY, ascending, so objects lower on
            // screen are drawn later and cover those behind them. The break stops at the first
            // in-order pair. Example with keys 10, 30, 20: i = 2 swaps 20 ahead of 30, then finds
            // 10 before 20 and stops. Entries are shorts, hence the cast on the swap.
            for (i = 1; i < ObjecMax; i++)
            {
                for (j = i; j > 0; j--)
                {
                    if ((ObjecY[ObjecUpDown[j]] + ObjecSY[ObjecUpDown[j]]) < (ObjecY[ObjecUpDown[j - 1]] + ObjecSY[ObjecUpDown[j - 1]]))
                    {
                        //順番を入れ替える
                        ii = ObjecUpDown[j - 1];
                        ObjecUpDown[j - 1] = ObjecUpDown[j];
                        ObjecUpDown[j] = (short)ii;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            //物の表示
            for (i = 0; i < ObjecMax; i++)
            {
                if (ObjecEnabled[ObjecUpDown[i]] == 1)
                {
                    //画面内かどうかをチェック
                    if (-CameraX + ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] >= 0 &&
                        -CameraX + ObjecX[ObjecUpDown[i]] < DisplayX &&
                        -CameraY + ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]] + ObjecWY[ObjecUpDown[i]] > 0 &&
                        -CameraY + ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]] < DisplayY)
                    {
                        // ObjecSound of 0 or more marks a pending sound. It is played only when
                        // ModeForm is 0, but it is reset to -1 in every case, so each request is
                        // handled at most once.
                        if (ObjecSound[ObjecUpDown[i]] >= 0)
                        {
                            if (ModeForm == 0)
                            {
                                //サウンド１の再生
                                SoundPlay(1, ObjecSound[ObjecUpDown[i]]);
                            }
                            ObjecSound[ObjecUpDown[i]] = -1;
                        }
                        // Objects that are enabled but not visible still pass the cull test and
                        // have their sound handled, but they draw nothing.
                        if (ObjecVisible[ObjecUpDown[i]] == 1)
                        {
                            // ObjecSyurui selects the kind of object. For kind 0, ObjecHuman
                            // indexes the Human arrays; for kind 7, it indexes BirdGraph.
                            if (ObjecSyurui[ObjecUpDown[i]] == 0)
                            {
                                DrawHuman(g, -CameraX + ObjecX[ObjecUpDown[i]],
                                          -CameraY + ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]],
                                          HumanFace[ObjecHuman[ObjecUpDown[i]]],
                                          HumanBody(ObjecHuman[ObjecUpDown[i]]),
                                          HumanAnime[ObjecHuman[ObjecUpDown[i]]],
                                          HumanFireNow[ObjecHuman[ObjecUpDown[i]]],
                                          HumanFish[ObjecHuman[ObjecUpDown[i]]]);
                                // HumanAnime values 152 to 155 add a 14x3 piece from imgMain 26 px
                                // below ObjecY. This piece ignores ObjecTakasa, unlike the figure.
                                if (HumanAnime[ObjecHuman[ObjecUpDown[i]]] >= 152 &&
                                    HumanAnime[ObjecHuman[ObjecUpDown[i]]] <= 155)
                                {
                                    g.DrawImage(imgMain, -CameraX + ObjecX[ObjecUpDown[i]],
                                              -CameraY + ObjecY[ObjecUpDown[i]] + (30 - 4),
                                              14 * 7 + 3, 0 * 3 + 5,
                                              14, 3);
                                }
                            }
                            else if (ObjecSyurui[ObjecUpDown[i]] == 1)
                            {
                                // Flip mode is turned on for mirrored buildings and set back to 0
                                // at the end of this branch, so it does not reach later draws.
                                if (ObjecHanten[ObjecUpDown[i]] == 1)
                                {
                                    g.SetFlipMode(1);
                                }

                                // KentikuGraph picks the sprite sheet. Values -12 and -14 take
                                // from the season sheets at KentikuShort coordinates, and -18
                                // takes from imgBill[30] at the object's own source position.
                                // Otherwise the building's BillGraph, when not negative, picks the
                                // imgBill sheet; a negative BillGraph draws nothing.
                                if (KentikuGraph[ObjecKentiku[ObjecUpDown[i]]] == -12)
                                {
                                    g.DrawImage(imgSeason, -CameraX + ObjecX[ObjecUpDown[i]],
                                              -CameraY + ObjecY[ObjecUpDown[i]],
                                              KentikuShort[ObjecKentiku[ObjecUpDown[i]]][0],
                                              KentikuShort[ObjecKentiku[ObjecUpDown[i]]][1],
                                              ObjecWX[ObjecUpDown[i]], ObjecWY[ObjecUpDown[i]]);
                                }
                                else if (KentikuGraph[ObjecKentiku[ObjecUpDown[i]]] == -14)
                                {
                                    g.DrawImage(imgSeasonB, -CameraX + ObjecX[ObjecUpDown[i]],
                                              -CameraY + ObjecY[ObjecUpDown[i]],
                                              KentikuShort[ObjecKentiku[ObjecUpDown[i]]][0],
                                              KentikuShort[ObjecKentiku[ObjecUpDown[i]]][1],
                                              ObjecWX[ObjecUpDown[i]], ObjecWY[ObjecUpDown[i]]);
                                }
                                else if (KentikuGraph[ObjecKentiku[ObjecUpDown[i]]] == -18)
                                {
                                    g.DrawImage(imgBill[30], -CameraX + ObjecX[ObjecUpDown[i]],
                                              -CameraY + ObjecY[ObjecUpDown[i]],
                                              ObjecCX[ObjecUpDown[i]], ObjecCY[ObjecUpDown[i]],
                                              ObjecWX[ObjecUpDown[i]], ObjecWY[ObjecUpDown[i]]);
                                }
                                else if (BillGraph[ObjecBill[ObjecUpDown[i]]] >= 0)
                                {
                                    g.DrawImage(imgBill[BillGraph[ObjecBill[ObjecUpDown[i]]]], -CameraX + ObjecX[ObjecUpDown[i]],
                                              -CameraY + ObjecY[ObjecUpDown[i]],
                                              ObjecCX[ObjecUpDown[i]], ObjecCY[ObjecUpDown[i]],
                                              ObjecWX[ObjecUpDown[i]], ObjecWY[ObjecUpDown[i]]);
                                }

                                // CallFuki runs for a building whose KentikuMode is 8 only while
                                // PointerMode is 3. It runs on every frame in which those hold and
                                // the building is on screen.
                                if (KentikuMode[BillKentiku[ObjecBill[ObjecUpDown[i]]]] == 8 && PointerMode == 3)
                                {
                                    CallFuki(0, 56, 0, 1, ObjecUpDown[i]);
                                }
                                g.SetFlipMode(0);
                            }
                            else if (ObjecSyurui[ObjecUpDown[i]] == 2)
                            {

                                // Kind 2 draws construction pieces. BillKouzi stages 1 to 5 give a
                                // 60 px wide piece of height 55, 47, 41 or 45 (stages 4 and 5
                                // share 45); any other stage leaves width and height at 0. The
                                // source row comes from ObjecCY.
                                if (KentikuGraph[ObjecKentiku[ObjecUpDown[i]]] >= 0)
                                {
                                    int m_sybOfsX;
                                    int m_sybOfsY;
                                    int m_sybOfsZ;
                                    int m_sybWait;
                                    int m_sybOfsH;
                                    int m_sybOfsW;
                                    m_sybOfsX = 0;
                                    m_sybOfsY = 0;
                                    m_sybOfsZ = 0;
                                    m_sybWait = 0;
                                    m_sybOfsH = 0;
                                    m_sybOfsW = 0;
                                    if (BillKouzi[ObjecBill[ObjecUpDown[i]]] == 1)
                                    {
                                        m_sybWait = 60;
                                        m_sybOfsH = 55;
                                    }
                                    else if (BillKouzi[ObjecBill[ObjecUpDown[i]]] == 2)
                                    {
                                        m_sybWait = 60;
                                        m_sybOfsH = 47;
                                    }
                                    else if (BillKouzi[ObjecBill[ObjecUpDown[i]]] == 3)
                                    {
                                        m_sybWait = 60;
                                        m_sybOfsH = 41;
                                    }
                                    else if (BillKouzi[ObjecBill[ObjecUpDown[i]]] == 4 || BillKouzi[ObjecBill[ObjecUpDown[i]]] == 5)
                                    {
                                        m_sybWait = 60;
                                        m_sybOfsH = 45;
                                    }
                                    // KentikuKatati 3 shifts the whole site by 30,30 and draws
                                    // three extra pieces first, at (0,-30), (-30,-15) and
                                    // (+30,-15) relative to the main piece, so the main piece
                                    // lands on top.
                                    if (KentikuKatati[BillKentiku[ObjecBill[ObjecUpDown[i]]]] == 3)
                                    {
                                        m_sybOfsX = 30;
                                        m_sybOfsY = 30;
                                        g.DrawImage(imgKouzi, -CameraX + ObjecX[ObjecUpDown[i]] + m_sybOfsX,
                                                  -CameraY + ObjecY[ObjecUpDown[i]] - 30 + m_sybOfsY,
                                                  0, ObjecCY[ObjecUpDown[i]],
                                                  m_sybWait, m_sybOfsH);
                                        g.DrawImage(imgKouzi, -CameraX + ObjecX[ObjecUpDown[i]] - 30 + m_sybOfsX,
                                                  -CameraY + ObjecY[ObjecUpDown[i]] - 15 + m_sybOfsY,
                                                  0, ObjecCY[ObjecUpDown[i]],
                                                  m_sybWait, m_sybOfsH);
                                        g.DrawImage(imgKouzi, -CameraX + ObjecX[ObjecUpDown[i]] + 30 + m_sybOfsX,
                                                  -CameraY + ObjecY[ObjecUpDown[i]] - 15 + m_sybOfsY,
                                                  0, ObjecCY[ObjecUpDown[i]],
                                                  m_sybWait, m_sybOfsH);
                                    }
                                    g.DrawImage(imgKouzi, -CameraX + ObjecX[ObjecUpDown[i]] + m_sybOfsX,
                                              -CameraY + ObjecY[ObjecUpDown[i]] + m_sybOfsY,
                                              0, ObjecCY[ObjecUpDown[i]],
                                              m_sybWait, m_sybOfsH);
                                    // Extra small sprite for stages up to 3, stage 0 included. The
                                    // static 26x29 frame at source 61,0 is used at the start of
                                    // stage 1 (BillTime above KentikuKouziTime - 20) and at the
                                    // end of stage 3 (BillTime 20 or less). Stage 2 uses a 24x29
                                    // sprite from column 87 placed at +26. All other cases
                                    // alternate rows 29 and 58 every 10 ticks of KeyAnimeMain.
                                    if (BillKouzi[ObjecBill[ObjecUpDown[i]]] <= 3)
                                    {
                                        if (BillKouzi[ObjecBill[ObjecUpDown[i]]] == 3 && BillTime[ObjecBill[ObjecUpDown[i]]] <= 20)
                                        {
                                            g.DrawImage(imgKouzi, -CameraX + ObjecX[ObjecUpDown[i]] + (30 - 24) + m_sybOfsX,
                                              -CameraY + ObjecY[ObjecUpDown[i]] - 4 + m_sybOfsY,
                                              1 * 61, 0,
                                              26, 29);
                                        }
                                        else if (BillKouzi[ObjecBill[ObjecUpDown[i]]] == 2)
                                        {
                                            g.DrawImage(imgKouzi, -CameraX + ObjecX[ObjecUpDown[i]] + 26 + m_sybOfsX,
                                              -CameraY + ObjecY[ObjecUpDown[i]] - 4 + m_sybOfsY,
                                              1 * 87, 29 * (1 + KeyAnimeMain / 10 % 2),
                                              24, 29);
                                        }
                                        else if (BillKouzi[ObjecBill[ObjecUpDown[i]]] == 1 && BillTime[ObjecBill[ObjecUpDown[i]]] > KentikuKouziTime[BillKentiku[ObjecBill[ObjecUpDown[i]]]] - 20)
                                        {
                                            g.DrawImage(imgKouzi, -CameraX + ObjecX[ObjecUpDown[i]] + (30 - 24) + m_sybOfsX,
                                              -CameraY + ObjecY[ObjecUpDown[i]] - 4 + m_sybOfsY,
                                              1 * 61, 0,
                                              26, 29);
                                        }
                                        else
                                        {
                                            g.DrawImage(imgKouzi, -CameraX + ObjecX[ObjecUpDown[i]] + (30 - 24) + m_sybOfsX,
                                              -CameraY + ObjecY[ObjecUpDown[i]] - 4 + m_sybOfsY,
                                              1 * 61, 29 * (1 + KeyAnimeMain / 10 % 2),
                                              26, 29);
                                        }
                                    }
                                }
                                else
                                {
                                    // Sites with a negative KentikuGraph are drawn only for
                                    // KentikuMode 5 or 6, as a single 60x41 piece from row 188 of
                                    // imgKouzi, 14 px below ObjecY.
                                    if (KentikuMode[ObjecKentiku[ObjecUpDown[i]]] == 5 || KentikuMode[ObjecKentiku[ObjecUpDown[i]]] == 6)
                                    {
                                        g.DrawImage(imgKouzi, -CameraX + ObjecX[ObjecUpDown[i]],
                                                  -CameraY + ObjecY[ObjecUpDown[i]] + 30 - 16,
                                                  0, 188,
                                                  60, 41);
                                    }
                                }
                            }
                            else if (ObjecSyurui[ObjecUpDown[i]] == 3)
                            {
                                //なにもないアイテム
                            }
                            else if (ObjecSyurui[ObjecUpDown[i]] == 4)
                            {
                                //フェンス
                                if (SetDrawWall == 1)
                                {
                                    g.DrawImage(imgFence, -CameraX + ObjecX[ObjecUpDown[i]],
                                              -CameraY + ObjecY[ObjecUpDown[i]],
                                              ObjecCX[ObjecUpDown[i]], ObjecCY[ObjecUpDown[i]],
                                              ObjecWX[ObjecUpDown[i]], ObjecWY[ObjecUpDown[i]]);
                                }
                            }
                            else if (ObjecSyurui[ObjecUpDown[i]] == 5)
                            {
                                //フェンス２
                                if (SetDrawWall == 1)
                                {
                                    g.DrawImage(imgFence2, -CameraX + ObjecX[ObjecUpDown[i]],
                                              -CameraY + ObjecY[ObjecUpDown[i]],
                                              ObjecCX[ObjecUpDown[i]], ObjecCY[ObjecUpDown[i]],
                                              ObjecWX[ObjecUpDown[i]], ObjecWY[ObjecUpDown[i]]);
                                }
                            }
                            else if (ObjecSyurui[ObjecUpDown[i]] == 7)
                            {
                                //鳥
                                if (PointerMode != 1)
                                {
                                    g.SetRenderMode(1, 80, 175);
                                    g.DrawImage(imgMain, -CameraX + ObjecX[ObjecUpDown[i]] + (4 - 2),
                                                -CameraY + ObjecY[ObjecUpDown[i]] + 10,
                                                101, 0, 14, 4);
                                    g.SetRenderMode(0, 255, 0);
                                    int br = 0;
                                    // The wing frame changes every 3 ticks of KeyAnimeBird,
                                    // cycling br through 0, 36, 0, 18. Example: 7 gives 7/3 = 2,
                                    // and 2 % 4 = 2, so br is 0; 4 gives step 1, so br is 36.
                                    if (KeyAnimeBird / 3 % 4 == 0)
                                    {
                                        br = 0;
                                    }
                                    else if (KeyAnimeBird / 3 % 4 == 1)
                                    {
                                        br = 2 * 18;
                                    }
                                    else if (KeyAnimeBird / 3 % 4 == 2)
                                    {
                                        br = 0;
                                    }
                                    else if (KeyAnimeBird / 3 % 4 == 3)
                                    {
                                        br = 1 * 18;
                                    }

                                    // ObjecCY of 38 or more is drawn mirrored from row 57 -
                                    // ObjecCY, so ObjecCY 38 reads row 19; smaller values read row
                                    // ObjecCY unmirrored. The body is raised by ObjecTakasa,
                                    // unlike the shadow.
                                    if (ObjecCY[ObjecUpDown[i]] >= 38)
                                    {
                                        g.SetFlipMode(1);
                                        g.DrawImage(imgBird[BirdGraph[ObjecHuman[ObjecUpDown[i]]]], -CameraX + ObjecX[ObjecUpDown[i]],
                                                    -CameraY + ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]],
                                                    br, 57 - ObjecCY[ObjecUpDown[i]],
                                                    18, 19);
                                        g.SetFlipMode(0);
                                    }
                                    else
                                    {
                                        g.DrawImage(imgBird[BirdGraph[ObjecHuman[ObjecUpDown[i]]]], -CameraX + ObjecX[ObjecUpDown[i]],
                                                    -CameraY + ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]],
                                                    br, ObjecCY[ObjecUpDown[i]],
                                                    18, 19);
                                    }
                                }
                            }

                            else if (ObjecSyurui[ObjecUpDown[i]] >= 30 &&
                                ObjecSyurui[ObjecUpDown[i]] < 40)
                            {
                                //動物
                                if (ObjecSyurui[ObjecUpDown[i]] == 30)
                                {
                                    g.DrawImage(imgAnimal[3], -CameraX + ObjecX[ObjecUpDown[i]],
                                                -CameraY + ObjecY[ObjecUpDown[i]],
                                                ObjecCX[ObjecUpDown[i]], ObjecCY[ObjecUpDown[i]],
                                                ObjecWX[ObjecUpDown[i]], ObjecWY[ObjecUpDown[i]]);
                                }
                                else if (ObjecSyurui[ObjecUpDown[i]] == 31)
                                {
                                    g.DrawImage(imgAnimal[2], -CameraX + ObjecX[ObjecUpDown[i]],
                                                -CameraY + ObjecY[ObjecUpDown[i]],
                                                ObjecCX[ObjecUpDown[i]], ObjecCY[ObjecUpDown[i]],
                                                ObjecWX[ObjecUpDown[i]], ObjecWY[ObjecUpDown[i]]);
                                }
                            }

                            //火事の炎と煙
                            if (ObjecSyurui[ObjecUpDown[i]] == 1 || ObjecSyurui[ObjecUpDown[i]] == 2)
                            {
                                // Fire and smoke are drawn for buildings and sites while
                                // BillKaziMode is 1 or the site is at stage 5. The BillObjec check
                                // limits this to one of the building's objects, so a building made
                                // of several objects shows one fire. The flame needs KaziMode 1,
                                // so a stage 5 site that is not burning shows smoke only.
                                if (BillKaziMode[ObjecBill[ObjecUpDown[i]]] == 1 || BillKouzi[ObjecBill[ObjecUpDown[i]]] == 5)
                                {
                                    if (BillObjec[ObjecBill[ObjecUpDown[i]]] == ObjecUpDown[i])
                                    {
                                        if (BillKaziMode[ObjecBill[ObjecUpDown[i]]] == 1)
                                        {
                                            // The flame frame is AnimeKazi[(BillKaziTime / 5) %
                                            // length], with frames 19 px apart and 18x34 in size,
                                            // placed at the object's horizontal middle minus 13
                                            // and 39 px above its bottom.
                                            g.DrawImage(imgKazi, -CameraX + ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] / 2 - 4 - 9,
                                                        -CameraY + ObjecY[ObjecUpDown[i]] + ObjecWY[ObjecUpDown[i]] - 39,
                                                        0 + 19 * AnimeKazi[BillKaziTime[ObjecBill[ObjecUpDown[i]]] / 5 % AnimeKazi.Length], 22,
                                                        18, 34);
                                        }
                                        // Smoke shows during the first four of every eight 5-tick
                                        // steps. Example: BillKaziTime 17 gives 17/5 = 3, and 3 %
                                        // 8 = 3, so the frame at source x 48 is drawn; 22 gives
                                        // step 4, so there is no smoke. The vertical wobble comes
                                        // from AnimeKemuriY at BillKaziTime % 40.
                                        if (BillKaziTime[ObjecBill[ObjecUpDown[i]]] / 5 % 8 < 4)
                                        {
                                            g.DrawImage(imgKazi, -CameraX + ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] / 2 - 4 + 1 - 8,
                                                        -CameraY + ObjecY[ObjecUpDown[i]] + ObjecWY[ObjecUpDown[i]] - 39 - 10 + AnimeKemuriY[BillKaziTime[ObjecBill[ObjecUpDown[i]]] % 40],
                                                        0 + 16 * (BillKaziTime[ObjecBill[ObjecUpDown[i]]] / 5 % 8), 0,
                                                        16, 21);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Off-screen objects lose their pending sound without playing it, so the
                        // sound will not fire later when the object scrolls into view.
                        if (ObjecEnabled[ObjecUpDown[i]] == 1)
                        {
                            ObjecSound[ObjecUpDown[i]] = -1;
                        }
                    }
                }
            }
            // Optional second pass that draws residents again with DrawHuman2 in translucent mode
            // 1, 80, 175, after every object, so they show over buildings that cover them. The top
            // test here uses 23 instead of 0, so a figure whose bottom lies within the top 23 px
            // is skipped.
            if (SetDrawAlpha == 1)
            {
                //半透明実行
                g.SetRenderMode(1, 80, 175);

                for (i = 0; i < ObjecMax; i++)
                {
                    if (ObjecEnabled[ObjecUpDown[i]] == 1)
                    {
                        //画面内かどうかをチェック
                        if (-CameraX + ObjecX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] >= 0 &&
                            -CameraX + ObjecX[ObjecUpDown[i]] < DisplayX &&
                            -CameraY + ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]] + ObjecWY[ObjecUpDown[i]] > 23 &&
                            -CameraY + ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]] < DisplayY)
                        {
                            if (ObjecVisible[ObjecUpDown[i]] == 1)
                            {
                                if (ObjecSyurui[ObjecUpDown[i]] == 0)
                                {
                                    this.DrawHuman2(g, -CameraX + ObjecX[ObjecUpDown[i]],
                                              -CameraY + ObjecY[ObjecUpDown[i]] - ObjecTakasa[ObjecUpDown[i]],
                                              HumanFace[ObjecHuman[ObjecUpDown[i]]],
                                              HumanBody(ObjecHuman[ObjecUpDown[i]]),
                                              HumanAnime[ObjecHuman[ObjecUpDown[i]]],
                                              HumanFireNow[ObjecHuman[ObjecUpDown[i]]],
                                              HumanFish[ObjecHuman[ObjecUpDown[i]]]);
                                    DebugAlphaDraw++;
                                }
                            }
                        }
                    }
                }
                g.SetRenderMode(0, 255, 0);
            }

            // Same insertion sort run again after drawing. ObjecUpDown keeps this order for the
            // next call, whose sort then starts from it.
            for (i = 1; i < ObjecMax; i++)
            {
                for (j = i; j > 0; j--)
                {
                    if ((ObjecY[ObjecUpDown[j]] + ObjecSY[ObjecUpDown[j]]) < (ObjecY[ObjecUpDown[j - 1]] + ObjecSY[ObjecUpDown[j - 1]]))
                    {
                        //順番を入れ替える
                        ii = ObjecUpDown[j - 1];
                        ObjecUpDown[j - 1] = ObjecUpDown[j];
                        ObjecUpDown[j] = (short)ii;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // Rendering goes back to opaque before the cursors, whether or not the translucent
            // pass ran.
            g.SetRenderMode(0, 255, 0);
            //-----------------------
            //操作モード別画像描画
            //-----------------------
            //ポインタを置く位置の画像描画
            if (PointerMode == 0)
            {
                // Selection arrow (10x16 from imgMain) 17 px above the raised top of PointerObjec,
                // drawn only while no form or menu is open.
                if (PointerObjec >= 0 &&
                    ModeForm == 0 &&
                    ModeMenu == 0)
                {
                    ii = 0;
                    //ふきだしを出して居る人は止める
                    if (ObjecSyurui[PointerObjec] == 0)
                    {
                        for (i = 0; i < ObjecFukidasiTime[0].Length; i++)
                        {
                            //ふきだしが出ているかどうか
                            if (ObjecFukidasiTime[PointerObjec][i] > 0)
                            {
                                ii = 1; //表示しない
                            }
                        }
                    }
                    if (ii == 0)
                    {
                        g.DrawImage(imgMain, -CameraX + ObjecX[PointerObjec] + 4,
                                    -CameraY + ObjecY[PointerObjec] - ObjecTakasa[PointerObjec] - 17,
                                    7 * 18 + 5, 0,
                                    10, 16);
                    }
                }
                if (ModeMenu == 0)
                {
                    // This marker is placed at PointerX/PointerY directly, which are pixel
                    // coordinates, not tile indices.
                    if (PointerBill >= 0)
                    {
                        g.DrawImage(imgMain, -CameraX + PointerX,
                                    -CameraY + PointerY,
                                    9 * 16 + 3, 0 * 19,
                                    11, 19);
                        if (PointX >= 2 && PointY >= 2 &&
                            PointX < MapMaxX - 2 && PointY < MapMaxY - 2)
                        {
                            // Outline of the building under the pointer, shown while PointerTime
                            // is positive and the tile is MapIndex 3. MapData of such a tile is
                            // used as the building number. The outline is anchored at that
                            // building's BillPointX/BillPointY tile, but it is lifted by the
                            // pointed tile's height, shifted by MTakasaBox for its shape and
                            // raised 24 px.
                            if (PointerTime > 0 &&
                                 MapIndex[PointX][PointY] == 3)
                            {
                                int billNo;
                                int rr;
                                int xx;
                                int yy;
                                billNo = MapData[PointX][PointY];
                                rr = KentikuKatati[BillKentiku[MapData[PointX][PointY]]];
                                xx = -CameraX + (BillPointX[billNo] * 30)
                                    - (BillPointY[billNo] * 30)
                                    + MTakasaBox[MapTakasa[PointX][PointY] % 20][0];
                                yy = -CameraY + (BillPointX[billNo] * 15)
                                    + (BillPointY[billNo] * 15)
                                    - (15 * (MapTakasa[PointX][PointY] / 20))
                                    + MTakasaBox[MapTakasa[PointX][PointY] % 20][1] - 24;

                                // rr is the building's KentikuKatati. Shape 0 is one 60x29 tile;
                                // shapes 1, 2 and 3 are each built from four pieces at different
                                // offsets. Every piece blinks between two frames 62 px apart every
                                // 10 ticks of KeyAnimeT.
                                if (rr == 0)
                                {
                                    g.DrawImage(imgInterface4, xx, yy, 0 + (62 * ((KeyAnimeT / 10) % 2)), 0, 60, 29);
                                }
                                if (rr == 1)
                                {
                                    g.DrawImage(imgInterface4, xx + 16, yy + 15, 16 + (62 * ((KeyAnimeT / 10) % 2)), 15, 28, 14);
                                    g.DrawImage(imgInterface4, xx + 44, yy, 44 + (62 * ((KeyAnimeT / 10) % 2)), 0 + (0), 16, 29);
                                    g.DrawImage(imgInterface4, xx + 16 - 30, yy - 15, 16 + (62 * ((KeyAnimeT / 10) % 2)), 0 + (0), 28, 15);
                                    g.DrawImage(imgInterface4, xx - 30, yy - 15, 0 + (62 * ((KeyAnimeT / 10) % 2)), 0 + (0), 16, 29);
                                }
                                if (rr == 2)
                                {
                                    g.DrawImage(imgInterface4, xx + 16, yy + 15, 16 + (62 * ((KeyAnimeT / 10) % 2)), 15, 28, 14);
                                    g.DrawImage(imgInterface4, xx + 44 + 30, yy - 15, 44 + (62 * ((KeyAnimeT / 10) % 2)), 0 + (0), 16, 29);
                                    g.DrawImage(imgInterface4, xx + 16 + 30, yy - 15, 16 + (62 * ((KeyAnimeT / 10) % 2)), 0 + (0), 28, 15);
                                    g.DrawImage(imgInterface4, xx, yy, 0 + (62 * ((KeyAnimeT / 10) % 2)), 0 + (0), 16, 29);
                                }
                                if (rr == 3)
                                {
                                    g.DrawImage(imgInterface4, xx + 16, yy + 15, 16 + (62 * ((KeyAnimeT / 10) % 2)), 15, 28, 14);
                                    g.DrawImage(imgInterface4, xx + 44 + 30, yy - 15, 44 + (62 * ((KeyAnimeT / 10) % 2)), 0 + (0), 16, 29);
                                    g.DrawImage(imgInterface4, xx + 16, yy - (15 * 2), 16 + (62 * ((KeyAnimeT / 10) % 2)), 0 + (0), 28, 15);
                                    g.DrawImage(imgInterface4, xx - 30, yy - 15, 0 + (62 * ((KeyAnimeT / 10) % 2)), 0 + (0), 16, 29);
                                }
                            }
                        }
                    }
                }
            }
            else if (PointerMode == 1)
            {
                // PointerIndex 2 gets a tile highlight, a small animated icon and a growing,
                // fading ring. The else branch draws the same ring from another column, adds a
                // building preview with a price, and omits the icon.
                if (PointerIndex == 2)
                {
                    int tt;
                    int ok;
                    tt = 0;
                    ok = 0;
                    // Inside the playable area, the highlight is lifted by the tile's height at 15
                    // px per level. Outside it, tt stays 0 and ok requests the no-entry mark.
                    // MapTakasa is read only after the bounds test passes.
                    if (PointX >= 2 && PointY >= 2 &&
                        PointX < MapMaxX - 2 && PointY < MapMaxY - 2)
                    {
                        tt = -(15 * (MapTakasa[PointX][PointY] / 20));
                    }
                    else
                    {
                        ok = 1;
                    }

                    g.DrawImage(imgComTouch_, -CameraX + (PointX * 30) - (PointY * 30),
                                -CameraY + (PointX * 15) + (PointY * 15) + tt,
                                0, 0, 60, 29);

                    // kk cycles 0..12 on KeyAnimeT and drives both the icon and the ring. The icon
                    // uses the frame at source x 158 for kk 0..2, 140 for 3..5 and 122 for 6..12,
                    // each with its own small offset.
                    int kk = KeyAnimeT % 13;
                    ii = 0;
                    if (kk <= 2)
                    {
                        g.DrawImage(imgComTouch_, -CameraX + (PointX * 30) - (PointY * 30) + 20 + 17,
                                    -CameraY + (PointX * 15) + (PointY * 15) + (tt) + 1 - 2,
                                    158, 74,
                                    18, 18);
                    }
                    else if (kk <= 5)
                    {
                        g.DrawImage(imgComTouch_, -CameraX + (PointX * 30) - (PointY * 30) + 20 + 6,
                                    -CameraY + (PointX * 15) + (PointY * 15) + (tt) + 2 - 2,
                                    140, 74,
                                    18, 18);
                    }
                    else
                    {
                        g.DrawImage(imgComTouch_, -CameraX + (PointX * 30) - (PointY * 30) + 20 + 2,
                                    -CameraY + (PointX * 15) + (PointY * 15) + (tt) + 5 - 2,
                                    122, 74,
                                    18, 18);
                    }

                    int go;
                    // Ring alpha is 225 - 20*kk, clamped to 30..255. Example: kk 3 gives 165, and
                    // kk 10 gives 25, which is raised to 30.
                    go = 225 - (kk * 20);
                    if (go >= 255)
                    {
                        go = 255;
                    }
                    if (go <= 30)
                    {
                        go = 30 + 0;
                    }
                    // The scale grows by 0.03 per step, so id equals 1 + 0.03*kk: kk 0 gives 1.0,
                    // and kk 12 gives 1.36.
                    float id = 0;
                    if (kk == 0)
                    {
                        id = 1.0f;
                    }
                    if (kk == 1)
                    {
                        id = 1.03f;
                    }
                    if (kk == 2)
                    {
                        id = 1.06f;
                    }
                    if (kk == 3)
                    {
                        id = 1.09f;
                    }
                    if (kk == 4)
                    {
                        id = 1.12f;
                    }
                    if (kk == 5)
                    {
                        id = 1.15f;
                    }
                    if (kk == 6)
                    {
                        id = 1.18f;
                    }
                    if (kk == 7)
                    {
                        id = 1.21f;
                    }
                    if (kk == 8)
                    {
                        id = 1.24f;
                    }
                    if (kk == 9)
                    {
                        id = 1.27f;
                    }
                    if (kk == 10)
                    {
                        id = 1.3f;
                    }
                    if (kk == 11)
                    {
                        id = 1.33f;
                    }
                    if (kk == 12)
                    {
                        id = 1.36f;
                    }

                    // Linear filtering is saved, forced on for the scaled draw and restored
                    // afterwards. Render mode 1 with go and 255 - go weights the ring by go, and
                    // rendering returns to opaque after the draw.
                    bool fbb = g.IsLinearFilter();
                    g.LinearFilter(true);
                    g.SetRenderMode(1, go, 255 - go);
                    // The ring stays centered on the tile by shifting back half its growth.
                    // Example: id 1.36 gives width 81.6 with an x shift of -10.8, and height 40.8
                    // with a y shift of -5.4.
                    g.DrawScaledImage(imgComTouch_, -CameraX + (PointX * 30) - (PointY * 30) - ((60 * id) - 60) / 2,
                                        -CameraY + (PointX * 15) + (PointY * 15) + (tt) - ((30 * id) - 30) / 2,
                                        60 * id, 30 * id,
                                        0, 0, 60, 30);
                    g.SetRenderMode(0, 255, 0);
                    g.LinearFilter(fbb);

                    // The 22x22 no-entry mark is centered on the tile (tile x + 30 - 11, tile y +
                    // 15 - 12) and drawn only when the pointer is outside the playable area.
                    if (ok == 1)
                    {
                        g.DrawImage(imgCursorNo, -CameraX + PointX * 30 - (PointY * 30) + (30) - 11,
                                                -CameraY + (PointX * 15) + (PointY * 15) + (15) - 11 - 1 + tt,
                                                0 + (0), 0 + (0),
                                                22, 22);
                    }
                }
                else
                {
                    int tt;
                    int ok;
                    tt = 0;
                    ok = 0;
                    if (PointX >= 2 && PointY >= 2 &&
                        PointX < MapMaxX - 2 && PointY < MapMaxY - 2)
                    {
                        tt = -(15 * (MapTakasa[PointX][PointY] / 20));
                    }
                    else
                    {
                        ok = 1;
                    }

                    g.DrawImage(imgComTouch_, -CameraX + (PointX * 30) - (PointY * 30),
                    -CameraY + (PointX * 15) + (PointY * 15) + (tt),
                    60, 0, 60, 29);

                    int kk = KeyAnimeT % 13;

                    int ringAlpha;
                    // This ring starts fully opaque: 255 - 20*kk, clamped to 30..255. Example: kk
                    // 0 gives 255, kk 11 gives 35, and kk 12 gives 15, which is raised to 30.
                    ringAlpha = 255 - (kk * 20);
                    if (ringAlpha >= 255)
                    {
                        ringAlpha = 255;
                    }
                    if (ringAlpha <= 30)
                    {
                        ringAlpha = 30 + 0;
                    }
                    float ringScale = 0;
                    if (kk == 0)
                    {
                        ringScale = 1.0f;
                    }
                    if (kk == 1)
                    {
                        ringScale = 1.03f;
                    }
                    if (kk == 2)
                    {
                        ringScale = 1.06f;
                    }
                    if (kk == 3)
                    {
                        ringScale = 1.09f;
                    }
                    if (kk == 4)
                    {
                        ringScale = 1.12f;
                    }
                    if (kk == 5)
                    {
                        ringScale = 1.15f;
                    }
                    if (kk == 6)
                    {
                        ringScale = 1.18f;
                    }
                    if (kk == 7)
                    {
                        ringScale = 1.21f;
                    }
                    if (kk == 8)
                    {
                        ringScale = 1.24f;
                    }
                    if (kk == 9)
                    {
                        ringScale = 1.27f;
                    }
                    if (kk == 10)
                    {
                        ringScale = 1.3f;
                    }
                    if (kk == 11)
                    {
                        ringScale = 1.33f;
                    }
                    if (kk == 12)
                    {
                        ringScale = 1.36f;
                    }

                    bool fbb = g.IsLinearFilter();
                    g.LinearFilter(true);
                    g.SetRenderMode(1, ringAlpha, 255 - ringAlpha);
                    g.DrawScaledImage(imgComTouch_, -CameraX + (PointX * 30) - (PointY * 30) - ((60 * ringScale) - 60) / 2,
                                        -CameraY + (PointX * 15) + (PointY * 15) + (tt) - ((30 * ringScale) - 30) / 2,
                                        60 * ringScale, 30 * ringScale,
                                        60, 0, 60, 30);
                    g.SetRenderMode(0, 255, 0);
                    g.LinearFilter(fbb);

                    if (ok == 1)
                    {
                        g.DrawImage(imgCursorNo, -CameraX + PointX * 30 - (PointY * 30) + (30) - 11,
                                                -CameraY + (PointX * 15) + (PointY * 15) + (15) - 11 - 1 + tt,
                                                0 + (0), 0 + (0),
                                                22, 22);
                    }

                    // PointerIndex values 120 to 129 get no building preview and no price label.
                    if (PointerIndex >= 120 && PointerIndex < 130)
                    {
                    }
                    else
                    {
                        if (PointX >= 2 && PointY >= 2 &&
                            PointX < MapMaxX - 2 && PointY < MapMaxY - 2)
                        {
                            // The preview shows only while (KeyAnimeT / 12) % 2 is 0, so it blinks
                            // on a 24-tick cycle. It is drawn at the tile's lifted position.
                            // KentikuHanten 1 draws it mirrored, passing an extra 1 to
                            // DrawBillSample, and resets the flip afterwards.
                            if ((KeyAnimeT / 12) % 2 == 0)
                            {
                                if (KentikuHanten == 1)
                                {
                                    g.SetFlipMode(1);
                                    DrawBillSample(g, -CameraX + (PointX * 30) - (PointY * 30),
                                        -CameraY + (PointX * 15) + (PointY * 15) - ((MapTakasa[PointX][PointY] / 20) * 15),
                                        KentikuPointIndex[PointerIndex], 1);
                                    g.SetFlipMode(0);
                                }
                                else
                                {
                                    DrawBillSample(g, -CameraX + (PointX * 30) - (PointY * 30),
                                        -CameraY + (PointX * 15) + (PointY * 15) - ((MapTakasa[PointX][PointY] / 20) * 15),
                                        KentikuPointIndex[PointerIndex]);
                                }
                            }
                            // The price label appears only when KentikuBillMax for the entry is 0
                            // or more. nn is KentikuBillMax minus KaishaPListMax[PointerIndex];
                            // for example, 500 and 120 give 380.
                            if (KentikuBillMax[KentikuPointIndex[PointerIndex]] >= 0)
                            {
                                int nn = KentikuBillMax[KentikuPointIndex[PointerIndex]] - KaishaPListMax[PointerIndex];
                                // The 9x10 imgNum piece is placed before the number, and its x
                                // subtracts StringWidth(nn)/6*10, so it moves left as the number
                                // grows. Example: a width of 18 gives 18/6*10 = 30 px. Both label
                                // parts are positioned from the entry's KentikuHX, KentikuZX and
                                // KentikuZY.
                                g.DrawImage(imgNum, -CameraX + PointX * 30 - (PointY * 30) + (30) - (KentikuHX[KentikuPointIndex[PointerIndex]] / 2) + (KentikuZX[KentikuPointIndex[PointerIndex]]) + KentikuHX[KentikuPointIndex[PointerIndex]] - 8 - fontSmall.StringWidth(nn + "") / 6 * 10 + 18,
                                            -CameraY + (PointX * 15) + (PointY * 15) + (30 - 2) - ((MapTakasa[PointX][PointY] / 20) * 15) + KentikuZY[KentikuPointIndex[PointerIndex]] - 10,
                                            108, 0 + (0),
                                            (9), (10));

                                DrawYen(g, -CameraX + PointX * 30 - (PointY * 30) + (30) - (KentikuHX[KentikuPointIndex[PointerIndex]] / 2) + (KentikuZX[KentikuPointIndex[PointerIndex]]) + KentikuHX[KentikuPointIndex[PointerIndex]] + 18,
                                           -CameraY + (PointX * 15) + (PointY * 15) + (30 - 2) - ((MapTakasa[PointX][PointY] / 20) * 15) + KentikuZY[KentikuPointIndex[PointerIndex]] - 10,
                                            nn, 0, 1, 0);
                            }
                        }
                    }
                }

                    // KentikuStep 1 marks a road drag from the start tile KentikuX/KentikuY. This
                    // block picks a straight axis toward the pointer, stores the end tile in
                    // KentikuX2/KentikuY2 and highlights every tile on that line. It runs for any
                    // PointerIndex while PointerMode is 1.
                    if (KentikuStep == 1)
                    {
                        g.SetColor(255, 0, 0);
                        takaCon = 0;
                        // The first guess compares the pointer pixel with the start tile's center
                        // (x*30 - y*30 + 30, x*15 + y*15 + 15), with no camera or height applied.
                        // Right and above gives 1, right and below 2, left and below 3, left and
                        // above 4; ties match the earliest test.
                        if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX &&
                            KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
                        {
                            takaCon = 1;
                        }
                        else if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX &&
                            KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
                        {
                            takaCon = 2;
                        }
                        else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX &&
                            KentikuX * 15 + KentikuY * 15 + 15 <= PointerY)
                        {
                            takaCon = 3;
                        }
                        else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX &&
                            KentikuX * 15 + KentikuY * 15 + 15 >= PointerY)
                        {
                            takaCon = 4;
                        }

                        // When the pointer tile shares a row or column with the start tile, the
                        // exact direction replaces the pixel guess. Same X and smaller Y gives 1,
                        // larger X and same Y gives 2, same X and larger Y gives 3, and smaller X
                        // and same Y gives 4. A pointer on the start tile keeps the pixel result.
                        if (KentikuX == PointX &&
                            KentikuY > PointY)
                        {
                            takaCon = 1;
                        }
                        else if (KentikuX < PointX &&
                            KentikuY == PointY)
                        {
                            takaCon = 2;
                        }
                        else if (KentikuX == PointX &&
                            KentikuY < PointY)
                        {
                            takaCon = 3;
                        }
                        else if (KentikuX > PointX &&
                            KentikuY == PointY)
                        {
                            takaCon = 4;
                        }

                        // Direction 1 runs from KentikuY down to PointY, with X pinned to the
                        // start. Example: start (5, 8) and pointer (5, 4) give end (5, 4) and
                        // light (5,8) through (5,4), five tiles. When PointY is not below
                        // KentikuY, the count is negative and the loop body does not run.
                        if (takaCon == 1)
                        {
                            KentikuX2 = KentikuX;
                            KentikuY2 = PointY;
                            for (i = 0; i <= (KentikuY - KentikuY2); i++)
                            {
                                // Each tile is checked against the border on its own, so a line
                                // crossing the edge still lights the tiles inside.
                                if (KentikuX >= 2 && KentikuY - i >= 2 &&
                                    KentikuX < MapMaxX - 2 && KentikuY - i < MapMaxY - 2)
                                {
                                    //一ﾏｽずらす
                                    int yy = KentikuX;
                                    int xx = KentikuY - i;
                                    // The highlight sprite depends on the slope shape. Flat tiles
                                    // use 60x29 from (180, 29). Shapes 1 and 2 are raised 12 px
                                    // and drawn from row 60 with height 40. Shape
                                    // 3 (raised 1 px) and shape 4 use 60x14 strips from row 58.
                                    // Other shapes draw nothing.
                                    if (MapTakasa[yy][xx] % 20 == 0)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))),
                                                    3 * 60 + 0, 29, 60, 29);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 1)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 12,
                                                    0, 60, 60, 40);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 2)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 12,
                                                    60, 60, 60, 40);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 3)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 1,
                                                    2 * 60 + 0, 58, 60, 14);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 4)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))),
                                                    3 * 60 + 0, 58, 60, 14);
                                    }
                                }
                            }
                        }
                        else if (takaCon == 2)
                        {
                            // Direction 2 runs along X from KentikuX up to PointX, with Y pinned
                            // to KentikuY. Example: start (3, 6) and pointer (7, 6) light (3,6)
                            // through (7,6), five tiles.
                            KentikuX2 = PointX;
                            KentikuY2 = KentikuY;
                            for (i = 0; i <= (KentikuX2 - KentikuX); i++)
                            {
                                if (KentikuX + i >= 2 && KentikuY >= 2 &&
                                    KentikuX + i < MapMaxX - 2 && KentikuY < MapMaxY - 2)
                                {
                                    //一ﾏｽずらす
                                    int yy = KentikuX + i;
                                    int xx = KentikuY;
                                    if (MapTakasa[yy][xx] % 20 == 0)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))),
                                                    3 * 60 + 0, 29, 60, 29);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 1)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 12,
                                                    0, 60, 60, 40);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 2)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 12,
                                                    60, 60, 60, 40);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 3)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 1,
                                                    2 * 60 + 0, 58, 60, 14);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 4)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))),
                                                    3 * 60 + 0, 58, 60, 14);
                                    }
                                }
                            }
                        }
                        else if (takaCon == 3)
                        {
                            // Direction 3 mirrors direction 1: along Y from KentikuY up to PointY,
                            // with X pinned to KentikuX.
                            KentikuX2 = KentikuX;
                            KentikuY2 = PointY;
                            for (i = 0; i <= (KentikuY2 - KentikuY); i++)
                            {
                                if (KentikuX >= 2 && KentikuY + i >= 2 &&
                                    KentikuX < MapMaxX - 2 && KentikuY + i < MapMaxY - 2)
                                {
                                    //一ﾏｽずらす
                                    int yy = KentikuX;
                                    int xx = KentikuY + i;
                                    if (MapTakasa[yy][xx] % 20 == 0)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))),
                                                    3 * 60 + 0, 29, 60, 29);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 1)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 12,
                                                    0, 60, 60, 40);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 2)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 12,
                                                    60, 60, 60, 40);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 3)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 1,
                                                    2 * 60 + 0, 58, 60, 14);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 4)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))),
                                                    3 * 60 + 0, 58, 60, 14);
                                    }
                                }
                            }
                        }
                        else if (takaCon == 4)
                        {
                            // Direction 4 mirrors direction 2: along X from KentikuX down to
                            // PointX, with Y pinned to KentikuY.
                            KentikuX2 = PointX;
                            KentikuY2 = KentikuY;
                            for (i = 0; i <= (KentikuX - KentikuX2); i++)
                            {
                                if (KentikuX - i >= 2 && KentikuY >= 2 &&
                                    KentikuX - i < MapMaxX - 2 && KentikuY < MapMaxY - 2)
                                {
                                    //一ﾏｽずらす
                                    int yy = KentikuX - i;
                                    int xx = KentikuY;
                                    if (MapTakasa[yy][xx] % 20 == 0)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))),
                                                    3 * 60 + 0, 29, 60, 29);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 1)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 12,
                                                    0, 60, 60, 40);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 2)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 12,
                                                    60, 60, 60, 40);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 3)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 1,
                                                    2 * 60 + 0, 58, 60, 14);
                                    }
                                    else if (MapTakasa[yy][xx] % 20 == 4)
                                    {
                                        g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))),
                                                    3 * 60 + 0, 58, 60, 14);
                                    }
                                }
                            }
                        }
                        else
                        {
                            KentikuX2 = PointX;
                            KentikuY2 = PointY;

                            int yy = KentikuX;
                            int xx = KentikuY;
                            if (MapTakasa[yy][xx] % 20 == 0)
                            {
                                g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))),
                                            3 * 60 + 0, 29, 60, 29);
                            }
                            else if (MapTakasa[yy][xx] % 20 == 1)
                            {
                                g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 12,
                                            0, 60, 60, 40);
                            }
                            else if (MapTakasa[yy][xx] % 20 == 2)
                            {
                                g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 12,
                                            60, 60, 60, 40);
                            }
                            else if (MapTakasa[yy][xx] % 20 == 3)
                            {
                                g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))) - 1,
                                            2 * 60 + 0, 58, 60, 14);
                            }
                            else if (MapTakasa[yy][xx] % 20 == 4)
                            {
                                g.DrawImage(imgComTouch_, -CameraX + (yy * 30) - (xx * 30), -CameraY + (yy * 15) + (xx * 15) - ((15 * (MapTakasa[yy][xx] / 20))),
                                            3 * 60 + 0, 58, 60, 14);
                            }
                        }
                    }
            }
            else if (PointerMode == 3)
            {
            }

            //日時・時間を描画
            _draw2(g);

            // Clipping is cleared here, before the drag overlays, and again at the end of the try,
            // so no clip set earlier in the frame limits them.
            g.ClearClip();

            //建物ドラッグ中の矢印とスクロール表示
            if (PointerMode == 1 && view_.CheckFirstTouch(17) && touchBuildDrag_)
            {
                // Drag overlays run only in placement mode while view_.CheckFirstTouch(17) is true
                // and touchBuildDrag_ is set. The arrows also need the pointer tile inside the
                // playable area, because its height is read.
                if (PointX >= 2 && PointY >= 2 &&
                    PointX < MapMaxX - 2 && PointY < MapMaxY - 2)
                {
                    errorFunc_ = 10360;
                    // touchBuildDragFrame_ goes up by one per rendered frame and is not reset
                    // here. The arrows stay fully opaque for the first 20 frames; after that their
                    // alpha comes from Graph.Easing with the frames past 20, and they are skipped
                    // once it is 0 or less.
                    touchBuildDragFrame_++;
                    int arrowAlpha = 255;
                    if (touchBuildDragFrame_ > 20)
                    {
                        arrowAlpha = Graph.Easing(255, 0, 20, touchBuildDragFrame_ - 20, 0);
                    }
                    if (arrowAlpha > 0)
                    {
                        g.SetRenderMode(1, arrowAlpha);
                        // The anchor is the tile center lifted by height. Each arrow sits two
                        // tiles away along an axis: (+60,-30) is two steps of -Y, (+60,+30) two of
                        // +X, (-60,+30) two of +Y, and (-60,-30) two of -X, the last nudged by
                        // -2,-7.
                        int arrowX = -CameraX + PointX * 30 - PointY * 30 + 30;
                        int arrowY = -CameraY + PointX * 15 + PointY * 15 - 15 * (MapTakasa[PointX][PointY] / 20) + 15;
                        apdat_.resComTouch_.DrawSeb(g, arrowX + 60, arrowY - 30, 2, 0);
                        apdat_.resComTouch_.DrawSeb(g, arrowX + 60, arrowY + 30, 2, 1);
                        apdat_.resComTouch_.DrawSeb(g, arrowX - 60, arrowY + 30, 2, 2);
                        apdat_.resComTouch_.DrawSeb(g, arrowX - 60 - 2, arrowY - 30 - 7, 2, 3);
                        g.SetRenderMode();
                    }
                }
                errorFunc_ = 10380;
                // Edge scroll indicators depend on the last touch: within 47 px of the top, 24 px
                // of the right, 46 px of the bottom or 24 px of the left. Band offsets scale
                // inversely with scale_: 100 gives topY 25 and bottomH 21, and areaH is the game
                // height below topY.
                int touchX = view_.lastTouchX;
                int touchY = view_.lastTouchY;
                int topY = 2500 / scale_;
                int bottomH = 2100 / scale_;
                int areaW = GetGameWidth();
                int areaH = GetGameHeight() - topY;
                if (touchY < 47)
                {
                    // Each edge draws a band from seb[0] with part index 0..3 (top, right, bottom,
                    // left), then the matching arrow part at the middle of that edge.
                    apdat_.DrawSebScale(g, 0, topY, apdat_.resComTouch_.seb[0], 0, areaW, -1);
                    apdat_.resComTouch_.DrawSeb(g, areaW / 2, 2500 / scale_, 1, 0);
                }
                if (touchX > VIEW_W - 24)
                {
                    apdat_.DrawSebScale(g, areaW, topY, apdat_.resComTouch_.seb[0], 1, -1, areaH);
                    apdat_.resComTouch_.DrawSeb(g, areaW, 23 + areaH / 2, 1, 1);
                }
                if (touchY > VIEW_H - 22 - 24)
                {
                    apdat_.DrawSebScale(g, 0, topY - bottomH + areaH, apdat_.resComTouch_.seb[0], 2, areaW, -1);
                    apdat_.resComTouch_.DrawSeb(g, areaW / 2, topY - bottomH + areaH, 1, 2);
                }
                if (touchX < 24)
                {
                    apdat_.DrawSebScale(g, 0, topY, apdat_.resComTouch_.seb[0], 3, -1, areaH);
                    apdat_.resComTouch_.DrawSeb(g, 0, 23 + areaH / 2, 1, 3);
                }
            }

            //クリップ（タッチ操作時のスクロール表示用）
            g.ClearClip();

            }
            finally{
                                // The view size captured at the start is written back whether the
                                // try body finished or threw; an exception still propagates after
                                // this runs.
                                VIEW_W = VW;
                VIEW_H = VH;
            }

            // Every normal return reports true; failures surface only as exceptions.
            return true;
        } // RenderGameScreen()
    }
}
