// Stand-in for the phone itself: one Windows Forms window shows the game screen scaled up, with
// the soft-key labels in a strip below it, turns PC keys into the phone's key bits and the mouse
// into touches, and runs the frame loop on a timer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using surface;
using UiCanvas = bririlin.unity.ui.Canvas;
using WKeys = System.Windows.Forms.Keys;

namespace bririlin.unity.ui
{
	public class HostWindow : Form
	{
		public const int ZOOM = 2, STRIP = 24, FRAME_MS = 50;

		// PC key -> phone key bits. The README lists this table.
		private static readonly Dictionary<WKeys, int> KEYS = new Dictionary<WKeys, int> {
			{ WKeys.Left, UiCanvas.LEFT }, { WKeys.Up, UiCanvas.UP }, { WKeys.Right, UiCanvas.RIGHT }, { WKeys.Down, UiCanvas.DOWN },
			{ WKeys.Enter, UiCanvas.SELECT }, { WKeys.Space, UiCanvas.SELECT }, { WKeys.Z, UiCanvas.SELECT },
			{ WKeys.Q, UiCanvas.SOFT1 }, { WKeys.F1, UiCanvas.SOFT1 },
			{ WKeys.W, UiCanvas.SOFT2 }, { WKeys.Escape, UiCanvas.SOFT2 }, { WKeys.Back, UiCanvas.SOFT2 }, { WKeys.X, UiCanvas.SOFT2 },
			{ WKeys.D0, 1 << 0 }, { WKeys.D1, 1 << 1 }, { WKeys.D2, 1 << 2 }, { WKeys.D3, 1 << 3 }, { WKeys.D4, 1 << 4 },
			{ WKeys.D5, 1 << 5 }, { WKeys.D6, 1 << 6 }, { WKeys.D7, 1 << 7 }, { WKeys.D8, 1 << 8 }, { WKeys.D9, 1 << 9 },
			{ WKeys.Multiply, UiCanvas.ASTERISK }, { WKeys.Oemplus, UiCanvas.POUND },
		};

		private readonly Func<bool> frame_;
		private readonly Timer timer_ = new Timer { Interval = FRAME_MS };
		private readonly UiCanvas canvas_ = UiCanvas.GetInstance();
		private readonly System.Drawing.Font labelFont_ = new System.Drawing.Font("IPAGothic", 14, GraphicsUnit.Pixel);
		private bool inFrame_;

		/// <summary>frame runs one frame of the game; it returns false when the game is over.</summary>
		public HostWindow(Func<bool> frame)
		{
			frame_ = frame;
			Text = "Town";
			ClientSize = new Size(UiCanvas.WIDTH * ZOOM, UiCanvas.HEIGHT * ZOOM + STRIP);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			DoubleBuffered = true;
			KeyPreview = true;
			timer_.Tick += (s, e) => Tick();
		}

		/// <summary>Shows the window and runs frames until the game ends or the window closes.</summary>
		public static void Run(Func<bool> frame)
		{
			Application.EnableVisualStyles();
			using (HostWindow w = new HostWindow(frame)) {
				w.timer_.Start();
				Application.Run(w);
			}
		}

		private void Tick()
		{
			// A modal panel opened inside a frame runs its own message loop: no frame may start then.
			if (inFrame_) {
				return;
			}
			inFrame_ = true;
			try {
				if (!frame_()) {
					timer_.Stop();
					Close();
				}
				Invalidate();
			}
			finally {
				inFrame_ = false;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;
			g.InterpolationMode = canvas_.IsLinearFilterEnable() ? System.Drawing.Drawing2D.InterpolationMode.Bilinear : System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
			g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
			g.DrawImage(canvas_.Screen, 0, 0, UiCanvas.WIDTH * ZOOM, UiCanvas.HEIGHT * ZOOM);
			int top = UiCanvas.HEIGHT * ZOOM;
			g.FillRectangle(Brushes.Black, 0, top, ClientSize.Width, STRIP);
			g.DrawString(canvas_.GetSoftLabel(0) ?? string.Empty, labelFont_, Brushes.White, 6, top + 4);
			string right = canvas_.GetSoftLabel(1) ?? string.Empty;
			g.DrawString(right, labelFont_, Brushes.White, ClientSize.Width - 6 - g.MeasureString(right, labelFont_).Width, top + 4);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			int bits;
			if (KEYS.TryGetValue(e.KeyCode, out bits)) {
				canvas_.KeyDown(bits);
				e.Handled = true;
			}
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			int bits;
			if (KEYS.TryGetValue(e.KeyCode, out bits)) {
				canvas_.KeyUp(bits);
			}
		}

		protected override bool IsInputKey(WKeys keyData) { return true; }

		/// <summary>A click on the label strip presses that soft key; above it the mouse touches the screen.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Y >= UiCanvas.HEIGHT * ZOOM) {
				canvas_.KeyClick(e.X < ClientSize.Width / 2 ? UiCanvas.SOFT1 : UiCanvas.SOFT2);
				return;
			}
			GameView.GetInstance().Down(e.X / ZOOM, e.Y / ZOOM);
		}

		protected override void OnMouseMove(MouseEventArgs e) { GameView.GetInstance().Move(e.X / ZOOM, e.Y / ZOOM); }
		protected override void OnMouseUp(MouseEventArgs e) { GameView.GetInstance().Up(e.X / ZOOM, e.Y / ZOOM); }

		/// <summary>The wheel stands for a pinch: each notch zooms by 10 percent.</summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			GameView.GetInstance().Pinch(e.X / ZOOM, e.Y / ZOOM, e.Delta / 120 * 10);
		}
	}
}
