/*
 * Holds screen-state handling and character drawing for the game form. ChangeState switches
 * states: it applies the state's soft-key labels, resets frame_ and dialog_, and stores the new
 * state. DrawHuman2 composites a body sprite and a face sprite using one row of BodyFace for the
 * pose. Face offsets are adjusted per body and pose before drawing.
 */
using java.lang;
using main;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		public override bool Resume()
		{
			return base.Resume();
		}

		public override bool Finish()
		{
			base.Finish();
			JSystem.Gc();
			return true;
		}

		/// <summary>
		/// Labels are applied before state_ changes; frame_ and dialog_ are cleared so the new
		/// state starts fresh.
		/// </summary>
		public void ChangeState(int state)
		{
			SetStateSoftLabel(state);
			frame_ = 0;
			dialog_ = null;
			state_ = state;
		}

		public void SetStateSoftLabel(int state)
		{
			// A null row for the state leaves the current labels unchanged; entries index
			// AppData.softLabels_.
			int[] a = softLabels_[state];
			if (a != null)
			{
				int i = a[0];
				int j = a[1];
				SetSoftLabel(AppData.softLabels_[i], AppData.softLabels_[j], null, null);
			}
		}

		internal static void DrawHuman2(Graphics g, int x, int y, int TFace, int TBody, int TMode, int TFire)
		{
			// This mode is always restored at the end, even for modes 44 and 45, which draw
			// nothing.
			g.SetRenderMode(1, 0x50, 0xaf);
			if (TMode == 44 || TMode == 45)
			{
			}
			else
			{
				int FacePlusX = 0, FacePlusY = 0, BodyColor = 1;

				// The face is raised one pixel by default; for BodySyurui 1 it ends at 0 for body
				// 5 and -3 otherwise.
				FacePlusY--;
				if (BodySyurui[TBody] == 1)
				{
					if (TBody == 5)
					{
						FacePlusY++;
					}
					else
					{
						FacePlusY -= 2;
					}
				}
				if (TBody == 5)
				{

					if (TMode == 15 || TMode == 17)
					{
						FacePlusY++;
					}
					if (TMode == 20)
					{
						FacePlusX += 2;
					}
					if (TMode == 39)
					{
						FacePlusX += 2;
					}
					if (TMode == 24)
					{
						FacePlusX -= 4;
					}
					if (TMode == 23)
					{
						FacePlusX += 4;
					}


					if (TMode == 26)
					{
						FacePlusX -= 2;
					}
					if (TMode == 41)
					{
						FacePlusX -= 2;
					}
					if (TMode == 43)
					{
						FacePlusX -= 2;
					}
					if (TMode == 36)
					{
						FacePlusX += 2;
					}

				}

				if (TFace == 63)
				{
					FacePlusY++;
				}

				if (TBody == 45)
				{
					// Body 45 suppresses the face only.
					BodyColor = 0;
				}



				// The remap comes before the BodyFace lookup, so mode 30 draws with row 7.
				if (BodySyurui[TBody] == 1)
				{
					if (TMode == 28)
					{
						TMode = 4;
					}
					if (TMode == 29)
					{
						TMode = 5;
					}
					if (TMode == 30)
					{
						TMode = 7;
					}
					if (TMode == 31)
					{
						TMode = 8;
					}

					if (TMode == 32)
					{
						TMode = 18;
					}
					if (TMode == 33)
					{
						TMode = 18;
					}
					if (TMode == 34)
					{
						TMode = 18;
					}
					if (TMode == 35)
					{
						TMode = 18;
					}


				}


				//体
				if (BodyFace[TMode][12] == 0 && BodyFace[TMode][4] > 0 && BodyFace[TMode][5] > 0)
				{
					g.DrawImage(imgBody[TBody], x + BodyFace[TMode][0], y + BodyFace[TMode][1], BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
				}

				//顔
				if (BodyFace[TMode][10] > 0 && BodyFace[TMode][11] > 0 && BodyColor == 1)
				{
					// Sheet 0 holds faces in columns of 7; e.g. face 10 is at column 1, row 3,
					// which is +64, +48; faces 21-41 are shifted down by 112.
					if (TFace < 21)
					{
						g.DrawImage(imgFace[TFace / 42], x + BodyFace[TMode][6] + FacePlusX, y + BodyFace[TMode][7] + FacePlusY, BodyFace[TMode][8] + (TFace % 42) / 7 * 64, BodyFace[TMode][9] + (TFace % 42) % 7 * 16, BodyFace[TMode][10], BodyFace[TMode][11]);
					}
					else if (TFace < 42)
					{
						g.DrawImage(imgFace[(TFace - 21) / 42], x + BodyFace[TMode][6] + FacePlusX, y + BodyFace[TMode][7] + FacePlusY, BodyFace[TMode][8] + ((TFace - 21) % 42) / 7 * 64, BodyFace[TMode][9] + ((TFace - 21) % 42) % 7 * 16 + (7 * 16), BodyFace[TMode][10], BodyFace[TMode][11]);
					}
					else
					{
						// Here there are 14 rows per column; e.g. face 50 uses sheet 2, column 0,
						// row 8, which is +0, +128.
						g.DrawImage(imgFace[(TFace - 42) / 42 + 2], x + BodyFace[TMode][6] + FacePlusX, y + BodyFace[TMode][7] + FacePlusY, BodyFace[TMode][8] + ((TFace - 42) % 42) / 14 * 64, BodyFace[TMode][9] + ((TFace - 42) % 42) % 14 * 16, BodyFace[TMode][10], BodyFace[TMode][11]);
					}
				}
				//体
				if (BodyFace[TMode][12] == 1 && BodyFace[TMode][4] > 0 && BodyFace[TMode][5] > 0)
				{
					g.DrawImage(imgBody[TBody], x + BodyFace[TMode][0], y + BodyFace[TMode][1], BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
				}
			}

			g.SetRenderMode(0, 0xff, 0);
		}

	}

}
