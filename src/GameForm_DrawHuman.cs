/*
 * Draws a character's sprites and small interface pieces onto a Graphics target, and supplies
 * integer estimates of angle and distance between two points. DrawHuman builds a character in
 * layers: props picked by TMode that sit behind, then the body and face cut from sprite sheets as
 * described by the BodyFace row for that TMode, then props that sit in front. Column 12 of that
 * row decides whether the body goes under or over the face. Each mirrored draw sets flip mode 1
 * and sets it back to 0 straight after, so later draws are never flipped. The other methods only
 * read the shared image and table arrays and keep no state of their own.
 */
using form;
using System;
using java.lang;
using java.util;
namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// The layer order is fixed: back props (210–214, 225–229, 250–261, 91–98), then the body
		/// if BodyFace[TMode][12] is 0, then the face, then the body if column 12 is 1, then front
		/// props (91–94, 215–224), then the optional debug number. TMode must index a BodyFace row.
		/// </summary>
		public static  void  DrawHuman(Graphics g, int x, int y, int TFace, int TBody, int TMode, int TFire, int TFish)
		{
			int c = 0;
			int TFace2 = 1;
			// c is the face's vertical offset: -2 for most bodies and -1 for TBody 48, 49, 51, 52
			// and 53.
			c = -2;
			if (TBody == 48 || TBody == 49 || TBody == 51 || TBody == 52 || TBody == 53)
			{
				c = -1;
			}
			// ACX and ACY stay 0, so they add nothing to any position below.
			int ACX = 0;
			int ACY = 0;
			
			// These props are drawn before the body, so the body covers them. The fish frame's
			// source row is 26 + (TFish - 1) * 15, so TFish 3 reads row 56. TFish 0 draws no fish.
			if (TMode == 210)
			{
				g.DrawImage(imgBodyOp[12], x + 6 + DebugFishX, y - 12 + DebugFishY, 0, 0, 12, 30);
				if (TFish > 0)
				{
					g.DrawImage(imgBodyOp[12], x + 6 + 3, y + 10 + 0, 86, 26 + (TFish - 1) * 15, 12, 15);
				}
			}
			if (TMode == 211)
			{
				g.DrawImage(imgBodyOp[12], x + 14 + DebugFishX, y - 1 + DebugFishY, 13, 0, 23, 30);
			}
			if (TMode == 212)
			{
				g.DrawImage(imgBodyOp[12], x + 14 + DebugFishX, y + 0 + DebugFishY, 13, 0, 23, 30);
			}
			if (TMode == 213)
			{
				g.DrawImage(imgBodyOp[12], x + 15 + DebugFishX, y - 1 + DebugFishY, 37, 0, 28, 30);
			}
			if (TMode == 214)
			{
				g.DrawImage(imgBodyOp[12], x - 2 + DebugFishX, y - 13 + DebugFishY, 66, 0, 20, 30);
				if (TFish > 0)
				{
					// KeyAnimeT / 5 % 2 changes every 5 ticks, so the fish switches between source
					// x 86 and 97.
					g.DrawImage(imgBodyOp[12], x + 11, y + 3, 86 + 11 * (KeyAnimeT / 5 % 2), 26 + (TFish - 1) * 15, 12, 15);
				}
			}
			// 225–229 use the same columns as 210–214 but source row 90, with offsets moved to the
			// left of x.
			if (TMode == 225)
			{
				g.DrawImage(imgBodyOp[12], x + 0 + DebugFishX, y - 12 + DebugFishY, 0, 90, 12, 30);
				if (TFish > 0)
				{
					g.DrawImage(imgBodyOp[12], x - 5, y + 10, 86, 26 + (TFish - 1) * 15, 12, 15);
				}
			}
			if (TMode == 226)
			{
				g.DrawImage(imgBodyOp[12], x - 21 + DebugFishX, y + 0 + DebugFishY, 13, 90, 23, 30);
			}
			if (TMode == 227)
			{
				g.DrawImage(imgBodyOp[12], x - 21 + DebugFishX, y + 2 + DebugFishY, 13, 90, 23, 30);
			}
			if (TMode == 228)
			{
				g.DrawImage(imgBodyOp[12], x - 26 + DebugFishX, y + 0 + DebugFishY, 37, 90, 28, 30);
			}
			if (TMode == 229)
			{
				g.DrawImage(imgBodyOp[12], x - 2 + DebugFishX, y - 14 + DebugFishY, 66, 90, 20, 30);
				if (TFish > 0)
				{
					g.DrawImage(imgBodyOp[12], x - 9, y + 3, 86 + 11 * (KeyAnimeT / 5 % 2), 26 + (TFish - 1) * 15, 12, 15);
				}
			}
			// 250–261 form four groups of three frames from imgBodyOp[3]. The column is 49 *
			// (TMode - base) and each group moves down 42 px, so TMode 257 reads source (49, 84).
			if (TMode >= 250 && TMode < 253)
			{
				g.DrawImage(imgBodyOp[3], x - 23 + DebugFishX, y + 1 + DebugFishY, 49 * (TMode - 250), 0, 49, 42);
			}
			if (TMode >= 253 && TMode < 256)
			{
				g.DrawImage(imgBodyOp[3], x - 21 + DebugFishX, y - 2 + DebugFishY, 49 * (TMode - 253), 42, 49, 42);
			}
			if (TMode >= 256 && TMode < 259)
			{
				g.DrawImage(imgBodyOp[3], x - 12 + DebugFishX, y - 2 + DebugFishY, 49 * (TMode - 256), 84, 49, 42);
			}
			if (TMode >= 259 && TMode < 262)
			{
				g.DrawImage(imgBodyOp[3], x - 10 + DebugFishX, y + 0 + DebugFishY, 49 * (TMode - 259), 126, 49, 42);
			}
			
			// Each pair (91/95, 92/96, …) shares one frame. Only 91–93 add the extra 18×8 piece at
			// y + 24.
			if (TMode == 91 || TMode == 95)
			{
				g.DrawImage(imgBodyOp[11], x - 1 + DebugFishX, y - 9 + DebugFishY, 0, 24, 17, 34);
			}
			if (TMode == 92 || TMode == 96)
			{
				g.DrawImage(imgBodyOp[11], x - 1 + DebugFishX, y - 9 + DebugFishY, 17, 24, 17, 34);
			}
			if (TMode == 93 || TMode == 97)
			{
				g.DrawImage(imgBodyOp[11], x - 1 + DebugFishX, y - 9 + DebugFishY, 34, 24, 17, 34);
			}
			if (TMode == 94 || TMode == 98)
			{
				g.DrawImage(imgBodyOp[11], x - 1 + DebugFishX, y - 9 + DebugFishY, 51, 24, 17, 34);
			}
			if (TMode == 91)
			{
				g.DrawImage(imgBodyOp[11], x + -8 + DebugFishX, y + 24 + DebugFishY, 19, 15, 18, 8);
			}
			if (TMode == 92)
			{
				g.DrawImage(imgBodyOp[11], x + -8 + DebugFishX, y + 24 + DebugFishY, 37, 15, 18, 8);
			}
			if (TMode == 93)
			{
				g.DrawImage(imgBodyOp[11], x + -8 + DebugFishX, y + 24 + DebugFishY, 55, 15, 18, 8);
			}
			
			// BodyFace[TMode] columns 0–1 are the body's destination offset, 2–3 its source x and
			// y, and 4–5 its width and height. A body with zero size is skipped. Column 14 picks
			// an imgBodyOp sheet; a negative value uses imgBody[TBody] instead.
			if (BodyFace[TMode][12] == 0 && BodyFace[TMode][4] > 0 && BodyFace[TMode][5] > 0)
			{
				if (BodyFace[TMode][14] >= 0)
				{
					// For these sheets a source y at or above the limit means the mirrored frame.
					// Flip mode is set and y is reflected as a constant minus y, so sheet 0 with y
					// 60 reads row 75 - 60 = 15.
					if (BodyFace[TMode][14] + 0 == 0 || BodyFace[TMode][14] + 0 == 2)
					{
						if (BodyFace[TMode][3] >= 50)
						{
							g.SetFlipMode(1);
							g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], 75 - BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
							g.SetFlipMode(0);
						}
						else
						{
							g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
						}
					}
					else if (BodyFace[TMode][14] + 0 == 4 && BodyFace[TMode][3] >= 48)
					{
						g.SetFlipMode(1);
						g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], 72 - BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
						g.SetFlipMode(0);
					}
					else if (BodyFace[TMode][14] + 0 == 1 && BodyFace[TMode][3] >= 38)
					{
						g.SetFlipMode(1);
						g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], 57 - BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
						g.SetFlipMode(0);
					}
					else if (BodyFace[TMode][14] + 0 == 13 && BodyFace[TMode][3] >= 54)
					{
						g.SetFlipMode(1);
						g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], 81 - BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
						g.SetFlipMode(0);
					}
					else if (BodyFace[TMode][14] + 0 == 14 && BodyFace[TMode][3] >= 48)
					{
						g.SetFlipMode(1);
						g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], 72 - BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
						g.SetFlipMode(0);
					}
					else
					{
						g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
					}
				}
				else if (BodyFace[TMode][3] >= 32 && TBody != 51)
				{
					// For imgBody, a source y of 32 or more is drawn flipped from row 48 - y.
					// TBody 51 is never flipped.
					g.SetFlipMode(1);
					g.DrawImage(imgBody[TBody], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], 48 - BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
					g.SetFlipMode(0);
				}
				else
				{
					g.DrawImage(imgBody[TBody], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
				}
			}
			// TFace2 is always 1, so only the face width and height (columns 10–11) gate this.
			// TFace / 45 picks the face sheet.
			if (BodyFace[TMode][10] > 0 && BodyFace[TMode][11] > 0 && TFace2 == 1)
			{
				// On sheets 0 and 1 the index within the sheet gives a column group (/15, 32 px
				// apart) and a row (%15, 16 px apart). For example, TFace 50 is sheet 1, index 5,
				// column 0, row 80 past the base in column 9.
				if (TFace < 45)
				{
					// A base source x of 32 or more means the mirrored face, read from 48 - x with
					// flip on.
					if (BodyFace[TMode][8] >= 32)
					{
						g.SetFlipMode(1);
						g.DrawImage(imgFace[TFace / 45], x + BodyFace[TMode][6] + 0 + ACX, y + BodyFace[TMode][7] + c + ACY, 48 - BodyFace[TMode][8] + TFace % 45 / 15 * 32, BodyFace[TMode][9] + TFace % 45 % 15 * 16, BodyFace[TMode][10], BodyFace[TMode][11]);
						g.SetFlipMode(0);
					}
					else
					{
						g.DrawImage(imgFace[TFace / 45], x + BodyFace[TMode][6] + 0 + ACX, y + BodyFace[TMode][7] + c + ACY, BodyFace[TMode][8] + TFace % 45 / 15 * 32, BodyFace[TMode][9] + TFace % 45 % 15 * 16, BodyFace[TMode][10], BodyFace[TMode][11]);
					}
				}
				else if (TFace < 90)
				{
					if (BodyFace[TMode][8] >= 32)
					{
						g.SetFlipMode(1);
						g.DrawImage(imgFace[TFace / 45], x + BodyFace[TMode][6] + 0 + ACX, y + BodyFace[TMode][7] + c + ACY, 48 - BodyFace[TMode][8] + (TFace - 45) % 45 / 15 * 32, BodyFace[TMode][9] + (TFace - 45) % 45 % 15 * 16, BodyFace[TMode][10], BodyFace[TMode][11]);
						g.SetFlipMode(0);
					}
					else
					{
						g.DrawImage(imgFace[TFace / 45], x + BodyFace[TMode][6] + 0 + ACX, y + BodyFace[TMode][7] + c + ACY, BodyFace[TMode][8] + (TFace - 45) % 45 / 15 * 32, BodyFace[TMode][9] + (TFace - 45) % 45 % 15 * 16, BodyFace[TMode][10], BodyFace[TMode][11]);
					}
				}
				else
				{
					// TFace 90–134 use 20×20 cells on sheet 2, drawn 2 px left and 4 px up. Rows
					// step by index %10 * 20 and columns by index /10 * 40. The
					// base x is rescaled as x / 16 * 20. TFace 103 gives index 13, column 1 and
					// row 60.
					if (BodyFace[TMode][8] >= 32)
					{
						g.SetFlipMode(1);
						g.DrawImage(imgFace[TFace / 45], x + BodyFace[TMode][6] + 0 + ACX - 2, y + BodyFace[TMode][7] + c + ACY - 4, 60 - BodyFace[TMode][8] / 16 * 20 + (TFace - 45 - 45) % 45 / 10 * 40, BodyFace[TMode][9] + (TFace - 45 - 45) % 45 % 10 * 20, 20, 20);
						g.SetFlipMode(0);
					}
					else
					{
						g.DrawImage(imgFace[TFace / 45], x + BodyFace[TMode][6] + 0 + ACX - 2, y + BodyFace[TMode][7] + c + ACY - 4, BodyFace[TMode][8] / 16 * 20 + (TFace - 45 - 45) % 45 / 10 * 40, BodyFace[TMode][9] + (TFace - 45 - 45) % 45 % 10 * 20, 20, 20);
					}
				}
			}
			// Same selection as the first body block, but drawn after the face so the body covers
			// it.
			if (BodyFace[TMode][12] == 1 && BodyFace[TMode][4] > 0 && BodyFace[TMode][5] > 0)
			{
				if (BodyFace[TMode][14] >= 0)
				{
					if (BodyFace[TMode][14] + 0 == 0 || BodyFace[TMode][14] + 0 == 2)
					{
						if (BodyFace[TMode][3] >= 50)
						{
							g.SetFlipMode(1);
							g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], 75 - BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
							g.SetFlipMode(0);
						}
						else
						{
							g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
						}
					}
					else if (BodyFace[TMode][14] + 0 == 4 && BodyFace[TMode][3] >= 48)
					{
						g.SetFlipMode(1);
						g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], 72 - BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
						g.SetFlipMode(0);
					}
					else if (BodyFace[TMode][14] + 0 == 1 && BodyFace[TMode][3] >= 38)
					{
						g.SetFlipMode(1);
						g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], 57 - BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
						g.SetFlipMode(0);
					}
					else if (BodyFace[TMode][14] + 0 == 13 && BodyFace[TMode][3] >= 54)
					{
						g.SetFlipMode(1);
						g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], 81 - BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
						g.SetFlipMode(0);
					}
					else if (BodyFace[TMode][14] + 0 == 14 && BodyFace[TMode][3] >= 48)
					{
						g.SetFlipMode(1);
						g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], 72 - BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
						g.SetFlipMode(0);
					}
					else
					{
						g.DrawImage(imgBodyOp[BodyFace[TMode][14] + 0], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
					}
				}
				else if (BodyFace[TMode][3] >= 32 && TBody != 51)
				{
					g.SetFlipMode(1);
					g.DrawImage(imgBody[TBody], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], 48 - BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
					g.SetFlipMode(0);
				}
				else
				{
					g.DrawImage(imgBody[TBody], x + BodyFace[TMode][0] + ACX + DebugBodyX, y + BodyFace[TMode][1] + ACY + DebugBodyY, BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
				}
			}
			// 91–94 add two pieces in front of the body; 95–98 do not.
			if (TMode == 91 || TMode == 92 || TMode == 93 || TMode == 94)
			{
				g.DrawImage(imgBodyOp[11], x + 16 + DebugFishX, y + 15 + DebugFishY, 33, 0, 11, 11);
				g.DrawImage(imgBodyOp[11], x + 1 + DebugFishX, y + 7 + DebugFishY, 0, 4, 14, 5);
			}
			// 215–224 are drawn after the body and face, so they appear in front. The fish
			// positions ignore the DebugFish offsets.
			if (TMode == 215)
			{
				g.DrawImage(imgBodyOp[12], x + 2 + DebugFishX, y - 10 + DebugFishY, 0, 30, 13, 30);
				if (TFish > 0)
				{
					g.DrawImage(imgBodyOp[12], x + 2 + 5, y + 12, 86, 26 + (TFish - 1) * 15, 12, 15);
				}
			}
			if (TMode == 216)
			{
				g.DrawImage(imgBodyOp[12], x + 9 + DebugFishX, y + 16 + DebugFishY, 14, 30, 20, 30);
			}
			if (TMode == 217)
			{
				g.DrawImage(imgBodyOp[12], x + 9 + DebugFishX, y + 17 + DebugFishY, 14, 30, 20, 30);
			}
			if (TMode == 218)
			{
				g.DrawImage(imgBodyOp[12], x + 10 + DebugFishX, y + 16 + DebugFishY, 35, 30, 22, 30);
			}
			if (TMode == 219)
			{
				g.DrawImage(imgBodyOp[12], x - 3 + DebugFishX, y - 11 + DebugFishY, 58, 30, 23, 30);
				if (TFish > 0)
				{
					g.DrawImage(imgBodyOp[12], x - 3 + 15, y + 14, 86 + 11 * (KeyAnimeT / 5 % 2), 26 + (TFish - 1) * 15, 12, 15);
				}
			}
			if (TMode == 220)
			{
				g.DrawImage(imgBodyOp[12], x + 2 + DebugFishX, y - 9 + DebugFishY, 0, 60, 13, 30);
				if (TFish > 0)
				{
					g.DrawImage(imgBodyOp[12], x - 4, y + 12, 86, 26 + (TFish - 1) * 15, 12, 15);
				}
			}
			if (TMode == 221)
			{
				g.DrawImage(imgBodyOp[12], x - 13 + DebugFishX, y + 17 + DebugFishY, 14, 60, 20, 30);
			}
			if (TMode == 222)
			{
				g.DrawImage(imgBodyOp[12], x - 13 + DebugFishX, y + 18 + DebugFishY, 14, 60, 20, 30);
			}
			if (TMode == 223)
			{
				g.DrawImage(imgBodyOp[12], x - 15 + DebugFishX, y + 17 + DebugFishY, 35, 60, 22, 30);
			}
			if (TMode == 224)
			{
				g.DrawImage(imgBodyOp[12], x - 4 + DebugFishX, y - 10 + DebugFishY, 58, 60, 23, 30);
				if (TFish > 0)
				{
					g.DrawImage(imgBodyOp[12], x - 10, y + 14, 86 + 11 * (KeyAnimeT / 5 % 2), 26 + (TFish - 1) * 15, 12, 15);
				}
			}
			// Draws TMode as text: four white copies offset by one pixel make an outline, then the
			// red copy goes on top.
			if (DebugVisNumber == 1)
			{
				g.SetColor(255, 255, 255);
				g.DrawString(TMode+"", x - 6 - 1, y + 12 - 12);
				g.DrawString(TMode+"", x - 6 + 1, y + 12 - 12);
				g.DrawString(TMode+"", x - 6, y + 1 + 12 - 12);
				g.DrawString(TMode+"", x - 6, y - 1 + 12 - 12);
				g.SetColor(255, 30, 30);
				g.DrawString(TMode+"", x - 6, y + 12 - 12);
			}
		}
		/// <summary>
		/// Instance wrapper that forwards every argument unchanged to the static DrawHuman.
		/// </summary>
		public  void  DrawHuman2(Graphics g, int x, int y, int TFace, int TBody, int TMode, int TFire, int TFish)
		{
			
			DrawHuman(g, x, y, TFace, TBody, TMode, TFire, TFish);
			
		}
		
/// <summary>
/// Plays a 7-frame burst, each frame centred on (tx, ty). TSpeed must not be 0. For example, TTime
/// 23 with TSpeed 4 gives 5 % 7 = 5, which draws two overlapping frames. A negative TTime gives a
/// negative remainder and draws nothing.
/// </summary>
public static  void  DrawHanabi(Graphics g, int tx, int ty, int TTime, int TSpeed)
{
  
  TTime = TTime / TSpeed % 7;
  if(TTime == 0){
    g.DrawImage(imgEffect[0], tx - 1, ty - 1, 0, 0, 3, 3);
  }else if(TTime == 1){
    g.DrawImage(imgEffect[0], tx - 5, ty - 5, 0, 3, 11, 11);
  }else if(TTime == 2){
    g.DrawImage(imgEffect[0], tx - 9, ty - 9, 0, 14, 19, 19);
  }else if(TTime == 3){
    g.DrawImage(imgEffect[0], tx - 19, ty - 19, 19, 0, 38, 38);
  }else if(TTime == 4){
    g.DrawImage(imgEffect[0], tx - 19, ty - 19, 57, 0, 38, 38);
  }else if(TTime == 5){
    g.DrawImage(imgEffect[0], tx - 19, ty - 19, 57, 0, 38, 38);
    g.DrawImage(imgEffect[0], tx - 19, ty - 19, 95, 0, 38, 38);
  }else if(TTime == 6){
    g.DrawImage(imgEffect[0], tx - 19, ty - 19, 95, 0, 38, 38);
  }
  
}

/// <summary>
/// The bubble width is w = FukiWX + 18 + FukiZWX. The left half comes from source x 0 and the right
/// half from the right end of a 72 px strip, so any width up to 72 keeps both borders. With w = 40,
/// 21 px are drawn at tx - 20 and 20 px from source x 52 at tx.
/// </summary>
public static  void  DrawFuki(Graphics g, int tx, int ty, int TFuki)
{
  
  g.DrawImage(imgMain, tx - (FukiWX[TFuki] + 18 + FukiZWX[TFuki]) / 2, ty + 0, 0, 23, (FukiWX[TFuki] + 18 + FukiZWX[TFuki]) / 2 + 1, 18);
  g.DrawImage(imgMain, tx - (FukiWX[TFuki] + 18 + FukiZWX[TFuki]) / 2 + (FukiWX[TFuki] + 18 + FukiZWX[TFuki]) - (FukiWX[TFuki] + 18 + FukiZWX[TFuki]) / 2, ty + 0, 72 - (FukiWX[TFuki] + 18 + FukiZWX[TFuki]) / 2, 23, (FukiWX[TFuki] + 18 + FukiZWX[TFuki]) / 2, 18);
  
  // Only TFuki below 150 draws content, placed 9 px inside the left edge plus the FukiZX and
  // FukiZY offsets.
  if(TFuki < 150){
    
    g.DrawImage(imgFuki, tx - (FukiWX[TFuki] + 18 + FukiZWX[TFuki]) / 2 + 9 + FukiZX[TFuki], ty + 4 + FukiZY[TFuki], FukiCX[TFuki], FukiCY[TFuki],FukiWX[TFuki], FukiWY[TFuki]);
    
  }
  
  // The 5×5 tail sits under the bubble, centred on tx.
  g.DrawImage(imgMain, tx - 2, ty + 16, 72, 23, 5, 5);
  
}
		
		
		/// <summary>
		/// Print always logs; DebugPrint logs only while DM_On[2] is 1.
		/// </summary>
		public static  void  Print(string S)
		{		
			
			Log.Info(S);
			
		}
		
		
		
		public   void  DebugPrint(string S)
		{		
			
			
			if(DM_On[2] == 1){
				

				Log.Info(S);
				
			}
			
		}
		
		
		
		/// <summary>
		/// The track is 3 px wide and THeight - 1 tall, at least 1. a is the number of rows that do
		/// not fit, clamped at 0. The thumb is THeight / (a + 1) + 1 tall and starts at THeight *
		/// TFormY / (a + 1). THeight 101, TMax 10, TBarCountMax 6 and TFormY 2 give a = 4, a 21 px
		/// thumb and an offset of 40.
		/// </summary>
		public static  void  DrawScrollBarY(Graphics g, int TX, int TY, int THeight, int TBarCountMax, int TFormY, int TMax)
		{
			THeight--;
			if(THeight <= 1){
				THeight = 1;
			}
			
			g.SetColor(228, 214, 218);
			g.FillRect(TX, TY, 3, THeight);
			
			int a = TMax-TBarCountMax;
			if(a < 0){
				a = 0;
			}
			
			g.SetColor(179, 118, 95);
			g.FillRect(TX, TY + THeight*TFormY/(a+1), 3,THeight/(a+1)+1);
			
			g.SetColor(255, 220, 149);
			// A 1 px highlight inside the thumb, 1 px in from each edge.
			g.FillRect(TX+1, TY + THeight*TFormY/(a+1) + 1, 1, THeight/(1+a)+1 - 2);
			
		}
		
		/// <summary>
		/// Uses colour row 0.
		/// </summary>
		public static  int DrawYen(Graphics g, int x, int y, int TYen, int TKigou, int TMode)
		{
			return DrawYen(g, x, y, TYen, TKigou, TMode, 0);
		}
		/// <summary>
		/// Digits are drawn right to left, 8 px each, from source x 9 + 8 * digit. TKigou 1 adds a
		/// suffix (10 px), 2 a prefix (9 px) and 3 both. TMode 1 right-aligns so the number ends at
		/// x, -1 centres it with a 2 px shift, and other values start at x. A negative amount uses
		/// row 20 and the other prefix frame. Returns prefix plus digit width; the suffix is not
		/// counted.
		/// </summary>
		public static  int DrawYen(Graphics g, int x, int y, int TYen, int TKigou, int TMode, int TColor)
		{
			
			int a = 1;
			if (TYen < 0)
			{
				a = 0;
				TYen = -TYen;
			}
			
			int b;
			int c = 0;
			int d = 0;
			
			// Negating int.MinValue leaves it negative, so that value draws nothing and returns
			// -1.
			if (TYen >= 0)
			{
				
				string S = System.Convert.ToString(TYen);
				if (TKigou == 1)
				{
					d = 10;
				}
				if (TKigou == 2)
				{
					c = 9;
				}
				if (TKigou == 3)
				{
					d = 10;
					c = 9;
				}
				
				int e = 0;
				if (a == 0)
				{
					e = 20;
				}
				else if (TColor == 0 && a == 1)
				{
					e = 0;
				}
				else if (TColor == 1 && a == 1)
				{
					e = 10;
				}
				else if (TColor == 2 && a == 1)
				{
					e = 20;
				}
				else if (TColor == 3 && a == 1)
				{
					e = 30;
				}
				
				int f = 0;
				
				if (TMode == 1)
				{
					f = -(S.Length * 8 + c + d);
				}
				if (TMode == -1)
				{
					f = -(S.Length * 8 + c + d) / 2 - 2;
				}
				if (TKigou == 1 || TKigou == 3)
				{
					// The suffix is placed right after the last digit.
					g.DrawImage(imgNum, x + f + c + S.Length * 8, y, 126, e, 9, 10);
				}
				if (TKigou == 2 || TKigou == 3)
				{
					
					if (a == 1)
					{
						g.DrawImage(imgNum, x + f, y, 92, e, 8, 10);
					}
					else
					{
						g.DrawImage(imgNum, x + f, y, 100, e, 8, 10);
					}
				}
				for (b = 0; b < S.Length; b++)
				{
					
					// Reads the digit b places from the right and draws it in the matching cell.
					int g2 = System.Convert.ToInt32(StringEx.SubstringJ(S, S.Length - b - 1, S.Length - b));
					g.DrawImage(imgNum, x + f + (S.Length * 8 + c) - b * 8 - 8, y, 9 + 8 * g2, e, 8, 10);
					
					// A separator follows every third digit from the right, in the last 3 px of
					// that digit's cell. 12345 gets one after the 2, giving 12,345.
					if (b > 0 && b % 3 == 0)
					{
						g.DrawImage(imgNum, x + f + (S.Length * 8 + c) - b * 8 - 8 + 6, y + 5, 89, e + 6, 3, 4);
					}
				}
				
				// For 12345 with TKigou 3 and TMode 0 this returns 9 + 40 = 49.
				c += S.Length * 8;
			}
			else
			{
				c = -1;
			}
			return c;
		}
		
		
		/// <summary>
		/// Returns whole degrees from 0 to 359 from point 1 to point 2, with y flipped so up is
		/// positive. The same two points return 0.
		/// </summary>
		public  int Atan2(int tx1, int ty1, int tx2, int ty2)
		{
			
			int a = -(tx1) + tx2;
			int b = -((-(ty1)) + ty2);
			int c = 0;
			
			
			
			if(a == 0 && b == 0){
				return 0;
			}
			
			int f = a;
			int g = b;
			
			if(f < 0){
				f = -f;
			}
			if(g < 0){
				g = -g;
			}
			
			// The larger of |a| and |b| is scaled to 15, so both index 0–15 of atantbl. Only 16
			// steps per axis are used, which limits precision.
			if(f >= g){
				a = a*15/f;
				b = b*15/f;
			}else{
				a = a*15/g;
				b = b*15/g;
			}
			
			// Table values are 4096ths of a turn, converted to degrees. The other quadrants become
			// 180 - t, 180 + t and 360 - t, and the final %360 turns 360 into 0.
			if(a >= 0 && b >= 0){
				c = atantbl[b][a]*360/4096;
			}else if(a < 0 && b >= 0){
				c = -atantbl[b][-a]*360/4096+180;
			}else if(a < 0 && b < 0){
				c = atantbl[-b][-a]*360/4096+180;
			}else if(a >= 0 && b < 0){
				c = -atantbl[-b][a]*360/4096+360;
			}
			
			c %= 360;
			
			return c;
		}
		
		
		
		
		
		/// <summary>
		/// Returns the floor square root, or 0 for input of 0 or less. The first loop doubles a and
		/// halves b until a ≥ b, which gives a start at or above the root. Newton steps then shrink
		/// a until it stops falling. For x = 10 the start is 4, then 3, then 3 again, so it returns
		/// 3.
		/// </summary>
		internal int MyISqrt(int x)
		{
			if (x <= 0)
			{
				return 0;
			}
			int a = 1;
			int b = x;
			for (; a < b; a <<= 1, b >>= 1)
			{
			}
			for (;;)
			{
				b = a;
				// + binds tighter than >>, so this is (x / a + a) / 2.
				a = x / a + a >> 1;
				if (a >= b)
				{
					break;
				}
			}
			return b;
		}
		
		
		
		
		
		/// <summary>
		/// A rough distance, not a Euclidean one: |dx| plus 1.5 × |dy|, truncated. dx 4 and dy -3
		/// give 4 + 450 / 100 = 8. The same two points return 0.
		/// </summary>
		public  int Distan(int tx1, int ty1, int tx2, int ty2)
		{
			
			int a = 0;
			
			int b = -(tx1) + tx2;
			int c = -((-(ty1)) + ty2);
			
			if(b == 0 && c == 0){
				return 0;
			}
			
			int f = b;
			int g = c;
			
			if(f < 0){
				f = -f;
			}
			if(g < 0){
				g = -g;
			}
			
			a = f+g*150/100;
			
			
			return a;
		}
		
	}
}
