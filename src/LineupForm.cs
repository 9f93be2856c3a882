/*
 * Shows a scrolling list of the maker's other apps and opens a web page for the chosen one. Load
 * reads a packed archive once into static fields: two UI images, the icons, and a tab-separated
 * entry list. Init calls Load if the list is still null. Update moves the focus and switches
 * between the list state 0 and the confirm state 1, where a key opens the site. Render draws in
 * 320-unit layout coordinates and sets touch regions. GetTouchValue and SetTouchValue let swipes
 * and taps set focus_ and scroll_ directly.
 */
using java.lang;
using bririlin.common.cfg;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace form
{
	public class LineupForm : MyFormBase
	{
		internal static readonly string[] FILENAMES = new string[]
	{
		"lineup_window.png",
		"lineup_parts.png"
	};

		/// <summary>
		/// Widths the layout coordinates assume. DrawImage scales source rectangles by each loaded
		/// image's real width over these values.
		/// </summary>
		internal static readonly int[] IMAGE_WIDTH = new int[]
	{
		320,
		512
	};

		internal static readonly int IMG_WND = 0;
		internal static readonly int IMG_PRT = 1;
		internal static Image[] images_;
		internal static Image[] icons_;

		// ソフトラベルの設定
		private static readonly int[][] softLabels_ = new int[][]
	{
		new int[]
		{
			0,
			3
		},
		new int[]
		{
			0,
			3
		}
	};

		internal static readonly int SHOW_MAX = 3;
		private int state_;
		/// <summary>
		/// One shared buffer returned by DrawVerticalScroll, overwritten by each call.
		/// </summary>
		private static int[] drawVerticalScroll_tmp = new int[2];
		private const int STATE_SELECT = 0;
		private const int STATE_DIALOG = 1;
		public const int ACTION_NONE = 0;
		public const int ACTION_SITE = 1;
		public const int ACTION_DOWNLOAD = 2;
		private static LineupForm.LineupObj[] lineup_;

		internal int focus_;
		internal int scroll_;
		internal int animFrame1_;
		internal int animFrame2_;
		internal bool anyPush_;

		// カイロニュースの情報を保持する中身のクラス
		private class LineupObj
		{
			public int icon_;
			public int action_;
			public int gameId_;
			public string explain_;
			public string url_;
			/// <summary>
			/// Line format: icon id, action, game id, then optional text and URL, tab-separated.
			/// Missing text or URL become empty, and "&lt;pid&gt;" in the URL becomes Config.PID.
			/// </summary>
			public LineupObj(string src)
			{
				string[] lines = StringUtil.Split(src, "\t");
				this.icon_ = JInteger.ParseInt(lines[0]);
				this.action_ = JInteger.ParseInt(lines[1]);
				this.gameId_ = JInteger.ParseInt(lines[2]);
				this.explain_ = 3 < lines.Length ? lines[3] : string.Empty;
				this.url_ = 4 < lines.Length ? StringUtil.Replace(lines[4], "<pid>", JString.ValueOf(Config.PID)) : string.Empty;
			}
		}

		public LineupForm() : base(1)
		{
		}

		public override string ToString()
		{
			return "LineupForm:" + this.state_;
		}
		public static void Load()
		{
			JarInflater jarInflater = null;
			try
			{
				// Errors anywhere are logged only when Config.PRINT is set, and the archive is
				// closed in every case. If reading fails before the list is built, lineup_ stays
				// null and the next Init tries again.
				jarInflater = new JarInflater(Storage.Read(3, false, "lineup.dat"));

				// カイロニュースに使うグラフィック群の読み込み
				LineupForm.images_ = new Image[LineupForm.FILENAMES.Length];
				for (int i = 0; i < LineupForm.images_.Length; i++)
				{
					LineupForm.images_[i] = Image.Load(jarInflater.GetData(LineupForm.FILENAMES[i]));
				}

				// カイロニュースのテキストファイルの読み込み
				byte[] data = jarInflater.GetData("lineup" + (Config.TRIAL_VERSION ? "_lite" : string.Empty) + ".txt");
				string[] array = StringUtil.Split(JString.New(data).Trim(), "\n");
				LineupForm.lineup_ = new LineupForm.LineupObj[array.Length];
				for (int i = 0; i < array.Length; i++)
				{
					LineupForm.lineup_[i] = new LineupForm.LineupObj(array[i]);
				}
				int num = 0;
				// The icon array is sized by the largest icon id. Each id is loaded from
				// "<id>.png" once, even if several entries share it.
				for (int i = 0; i < LineupForm.lineup_.Length; i++)
				{
					if (LineupForm.lineup_[i].icon_ >= num)
					{
						num = LineupForm.lineup_[i].icon_;
					}
				}
				LineupForm.icons_ = new Image[num + 1];
				for (int i = 0; i < LineupForm.lineup_.Length; i++)
				{
					LineupForm.LineupObj lineupObj = LineupForm.lineup_[i];
					if (LineupForm.icons_[lineupObj.icon_] == null)
					{
						LineupForm.icons_[lineupObj.icon_] = Image.Load(jarInflater.GetData(lineupObj.icon_ + ".png"));
					}
				}
			}
			catch (System.Exception ex)
			{
				if (Config.PRINT)
				{
					Log.Info(ex);
				}
			}
			finally
			{
				if (jarInflater != null)
				{
					jarInflater.Close();
				}
				jarInflater = null;
			}
		}
		public override bool Init()
		{
			base.Init();
			// Trial builds open with the second entry focused.
			this.focus_ = (Config.TRIAL_VERSION ? 1 : 0);
			this.scroll_ = 0;
			this.animFrame1_ = 0;
			this.animFrame2_ = 0;
			this.anyPush_ = true;
			this.ChangeState(0);
			if (LineupForm.lineup_ == null)
			{
				LineupForm.Load();
			}
			return true;
		}
		public override bool Update()
		{
			base.Update();
			// animFrame1_ cycles 0 to 19, so animFrame1_ / 10 flips between two sprite frames
			// every ten updates.
			this.animFrame1_ = (this.animFrame1_ + 1) % 20;
			this.animFrame2_ = (this.animFrame2_ + 1) % 2147483647;
			if (this.state_ == 0)
			{
				this.ScrollControl(LineupForm.lineup_.Length, LineupForm.SHOW_MAX);
				LineupForm.LineupObj lineupObj = LineupForm.lineup_[this.focus_];
				if (this.canvas_.CheckKeyPulse(Canvas.SELECT) && lineupObj.action_ != 0)
				{
					// With APPLI_TYPE 2, site and download entries open their own URL at once,
					// with no confirm dialog.
					if (Config.APPLI_TYPE == 2 && (lineupObj.action_ == 1 || lineupObj.action_ == 2))
					{
						Canvas.OpenBrowser(lineupObj.url_);
					}
					else
					{
						this.ChangeState(1);
					}
				}
				else if (this.apdat_.IsPushSoftLabel(SoftLabelType.Cancel))
				{
					// Soft label 3 closes the form in the list state but only returns to the list
					// in the dialog state.
					return base.Pop();
				}
			}
			else if (this.state_ == 1)
			{
				if (this.canvas_.CheckKeyPulse(Canvas.SELECT))
				{
					LineupForm.LineupObj lineupObj = LineupForm.lineup_[this.focus_];
					// In the dialog both actions open GameDefines.URL_SITE, not the entry's url_.
					if (lineupObj.action_ == 1)
					{
						if (Config.APPLI_TYPE == 2)
						{
							// サイトを開く動作
							Canvas.OpenBrowser(GameDefines.URL_SITE);
						}
						else
						{
							// サイトを開く動作
							Canvas.OpenBrowser(GameDefines.URL_SITE);
						}
						return true;
					}
					if (lineupObj.action_ == 2)
					{
						if (Config.APPLI_TYPE == 2)
						{
							Canvas.OpenBrowser(GameDefines.URL_SITE);
						}
						else
						{
							Canvas.OpenBrowser(GameDefines.URL_SITE);
						}
						return true;
					}
				}
				else if (this.apdat_.IsPushSoftLabel(SoftLabelType.Cancel))
				{
					this.ChangeState(0);
				}
			}
			this.formMan_.DrawAllForms();
			return true;
		}
		public override void Draw(Graphics g)
		{
			base.Draw(g);
			int size = g.GetFont(null).GetSize();
			// Scale and font size are saved and restored in finally, so a throw from Render leaves
			// the graphics state unchanged.
			int scale = (int)g.GetScale();
			g.Screen(240, 240);
			// Maps the 320-unit layout onto the 240 screen: with a scale of 2 this becomes 1.5.
			g.Scale(240f * g.GetScale() / 320f);
			try
			{
				this.Render(g);
			}
			finally
			{
				g.GetFont(null).SetSize(size);
				g.Scale(scale);
				g.ClearRenderRect();
			}
		}
		public void Render(Graphics g)
		{
			// カイロニュースのおなじみ描画処理
			Font font = g.GetFont(null);
			// Shifts every row up by 70. Rows start at 53, 126 and 199 for slots 0 to 2, each 73
			// apart.
			int num = -70;
			LineupForm.DrawImage(g, LineupForm.IMG_WND, 0, 0, 0, 0, 320, 320);
			font.SetSize(16);
			g.SetColor(27, 158, 250);
			g.DrawString("カイロニュース", 160f, 14f, 2);
			font.SetSize(0);
			g.SetColor(255, 255, 255);
			int i = 0;
			int num2 = this.scroll_;
			while (i < LineupForm.SHOW_MAX)
			{
				if (num2 >= LineupForm.lineup_.Length)
				{
					break;
				}
				LineupForm.LineupObj lineupObj = LineupForm.lineup_[num2];
				if (num2 == this.focus_)
				{
					// The focused row uses the highlight plate and two blinking arrows. Other rows
					// use the plain plate 73 rows lower in the sheet.
					LineupForm.DrawImage(g, LineupForm.IMG_PRT, 33, 123 + i * 73 + num, 1, 1, 254, 70);
					LineupForm.DrawImage(g, LineupForm.IMG_PRT, 110, 170 + i * 73 + num, 299 + 21 * (this.animFrame1_ / 10), 26, 20, 22);
					LineupForm.DrawImage(g, LineupForm.IMG_PRT, 252, 168 + i * 73 + num, 280 + 30 * (this.animFrame1_ / 10), 1, 29, 24);
				}
				else
				{
					LineupForm.DrawImage(g, LineupForm.IMG_PRT, 33, 123 + i * 73 + num, 1, 74, 254, 70);
				}
				// Flag 64 goes on touch regions while the dialog is open.
				TouchOption touchOption = TouchOption.Create().Margin(120, -10, 3, 3);
				if (this.state_ != 0)
				{
					touchOption.Flag(64);
				}
				// The row's list index is packed into the low bits of 131072. GetTouchValue and
				// SetTouchValue mask it off and treat the value as focus_.
				surface.GameView.AddTouch(g, 11, 33, 123 + i * 73 + num, 254, 70, 131072 | num2, touchOption);
				LineupForm.DrawIcon(g, 42, 123 + i * 73 + 8 + num, lineupObj.icon_);
				TextLayout.Draw(g, lineupObj.explain_, 117f, (int)((123 + i * 55 + 12 - 80) * 1.34f), 156f, 30f, Graphics.GetColorOfRGB(255, 255, 255), 6, 34);
				i++;
				num2++;
			}
			// Scroll bar touch: list length, visible rows and the row touch type, so swiping can
			// change scroll_.
			TouchOption touchOption2 = TouchOption.Create(new int[] { LineupForm.lineup_.Length, LineupForm.SHOW_MAX, 131072 });
			if (this.state_ != 0)
			{
				touchOption2.Flag(64);
			}
			surface.GameView.AddTouch(g, 15, 293, 122 + num, 8, 218, 262144, touchOption2);
			LineupForm.LineupObj lineupObj2 = LineupForm.lineup_[this.focus_];
			g.SetColor(255, 255, 255);
			font.SetSize(14);
			if (lineupObj2.action_ == 1)
			{
				g.DrawString("カイロパークに飛びます", 160f, 291f, 2);
			}
			else
			{
				if (lineupObj2.action_ == 2)
				{
					g.DrawString("アプリ紹介ページに飛びます", 160f, 291f, 2);
				}
			}
			int num3 = this.animFrame1_ / 10;
			LineupForm.DrawImage(g, LineupForm.IMG_PRT, 13, 360 + num, 341 + 40 * num3, 1, 38, 30);
			LineupForm.DrawImage(g, LineupForm.IMG_PRT, 272, 360 + num, 420 + 36 * num3, 1, 35, 30);
			if (this.state_ == 1)
			{
				LineupForm.DrawScaledImage(g, LineupForm.IMG_PRT, 0, 173 + num, 320, 128, 258, 2, 20, 128);
				LineupForm.DrawImage(g, LineupForm.IMG_PRT, 96, 263 + num, 147, 175, 127, 28);
				surface.GameView.AddTouch(g, 2, 96, 263 + num, 127, 28);
				if (!this.view_.IsTouch())
				{
					// While untouched, the button copy grows by 2 per step over 16 steps, with
					// num5 falling from 192 by 12. It repeats every 32 updates.
					int num4 = 2 * (this.animFrame2_ / 2 % 16);
					int num5 = 192 - 12 * (this.animFrame2_ / 2 % 16);
					if (num5 < 0)
					{
						num5 = 0;
					}
					g.SetRenderMode(1, num5, 255 - num5);
					LineupForm.DrawScaledImage(g, LineupForm.IMG_PRT, 96 - num4 / 2, 263 - num4 / 4 + num, 127 + num4, 28 + num4 / 2, 147, 175, 127, 28);
					g.SetRenderMode(0, 255, 0);
				}
				font.SetSize(16);
				g.SetColor(255, 255, 255);
				if (lineupObj2.action_ == 1)
				{
					g.DrawString("カイロパークへ接続します", 160f, 142f, 2);
				}
				else
				{
					g.DrawString("アプリ紹介ページへ接続します", 160f, 142f, 2);
				}
				g.DrawString("サイトへ行く", 160f, 199f, 2);
				LineupForm.DrawImage(g, LineupForm.IMG_PRT, 8, 264 + num, 280 + 32 * (this.animFrame1_ / 10), 49, 31, 32);
				LineupForm.DrawImage(g, LineupForm.IMG_PRT, 280, 264 + num, 376 - 32 * (this.animFrame1_ / 10), 49, 31, 32);
			}
		}
		public override bool Resume()
		{
			base.Resume();
			return true;
		}
		public override bool Finish()
		{
			base.Finish();
			return true;
		}
		private void ChangeState(int state)
		{
			// Both states use soft label indices 0 and 3.
			int[] array = LineupForm.softLabels_[state];
			if (array != null)
			{
				base.SetSoftLabel(main.AppData.softLabels_[array[0]], main.AppData.softLabels_[array[1]]);
			}
			this.state_ = state;
		}
		public override int GetTouchValue(int type, int index)
		{
			type = (int)((ulong)type & 4294901760uL);
			switch (type)
			{
				case 131072:
					return this.focus_;
				case 262144:
					return this.scroll_;
				default:
					return base.GetTouchValue(type, index);
			}
		}
		public override void SetTouchValue(int type, int value)
		{
			type = (int)((ulong)type & 4294901760uL);
			switch (type)
			{
				case 131072:
					this.focus_ = value;
					break;
				case 262144:
					this.scroll_ = value;
					break;
				default:
					base.SetTouchValue(type, value);
					break;
			}
		}
		private void ScrollControl(int num, int showMax)
		{
			if (num <= 0)
			{
				return;
			}
			if (this.canvas_.CheckKeyRepeat(Canvas.UP))
			{
				// Adding num before the modulo wraps backwards: with five entries, focus 0 goes to
				// 4.
				this.focus_ = (this.focus_ - 1 + num) % num;
			}
			else
			{
				if (this.canvas_.CheckKeyRepeat(Canvas.DOWN))
				{
					this.focus_ = (this.focus_ + 1) % num;
				}
			}
			this.ScrollUpdate(num, showMax);
		}
		public void ScrollUpdate(int num, int showMax)
		{
			this.ScrollUpdate(num, showMax, this.focus_);
		}
		public void ScrollUpdate(int num, int showMax, int value)
		{
			if (num <= 0)
			{
				return;
			}
			// フォーカスが下にはみ出ていたら、表示できる位置までスクロールを進める
			if (value >= this.scroll_ + showMax)
			{
				this.scroll_ = value - (showMax - 1);
			}
			// フォーカスが上にはみ出てたら、スクロールを巻き戻す
			if (value < this.scroll_)
			{
				this.scroll_ = value;
			}
			// 一番下までいってるとき
			while (this.scroll_ > 0 && num < this.scroll_ + showMax)
			{
				this.scroll_--;
			}
		}
		public static void DrawIcon(Graphics g, int x, int y, int icon)
		{
			g.DrawImage(LineupForm.icons_[icon], x, y);
		}
		public static void DrawImage(Graphics g, int imgId, int dx, int dy, int sx, int sy, int width, int height)
		{
			// With a parts sheet loaded 1024 wide, the factor is 2 and source x 299 reads from
			// 598. The +0.1 prevents round-off from truncating one pixel short.
			double num = (double)LineupForm.images_[imgId].GetWidth() / LineupForm.IMAGE_WIDTH[imgId];
			g.DrawScaledImage(LineupForm.images_[imgId], dx, dy, width, height, (int)(sx * num + 0.1), (int)(sy * num + 0.1), (int)(width * num + 0.1), (int)(height * num + 0.1));
		}
		public static void DrawScaledImage(Graphics g, int imgId, int dx, int dy, int width, int height, int sx, int sy, int swidth, int sheight)
		{
			double num = (double)LineupForm.images_[imgId].GetWidth() / LineupForm.IMAGE_WIDTH[imgId];
			g.DrawScaledImage(LineupForm.images_[imgId], dx, dy, width, height, (int)(sx * num + 0.1), (int)(sy * num + 0.1), (int)(swidth * num + 0.1), (int)(sheight * num + 0.1));
		}
		public static int[] DrawVerticalScroll(Graphics g, int x, int y, int w, int h, int value, int maximum, int largeChange, bool touch)
		{
			// スクロールの描画処理にお使いいただけます
			if (maximum < largeChange - 1)
			{
				maximum = largeChange - 1;
			}
			if (maximum < 0)
			{
				maximum = 0;
			}
			// Thumb position and length scale with the track. With y 0, h 218, value 2, maximum 9
			// and largeChange 3, the thumb starts at 43 and is 65 long.
			int num = y + value * h / (maximum + 1);
			int num2 = largeChange * h / (maximum + 1);
			if (num + num2 > y + h)
			{
				num2 = y + h - num;
			}
			// Returns null when the thumb has no length, or else the shared buffer holding its
			// start and length.
			if (num2 <= 0)
			{
				return null;
			}
			// Touch mode reads the thumb sprites from 46 rows lower in the sheet.
			int num3 = touch ? 46 : 0;
			LineupForm.DrawImage(g, LineupForm.IMG_PRT, x - 2, num, 1, 145 + num3, 12, 2);
			LineupForm.DrawScaledImage(g, LineupForm.IMG_PRT, x - 2, num + 1, 12, num2 - 2, 1, 146 + num3, 12, 43);
			LineupForm.DrawImage(g, LineupForm.IMG_PRT, x - 2, num + num2 - 2, 1, 188 + num3, 12, 2);
			LineupForm.drawVerticalScroll_tmp[0] = num;
			LineupForm.drawVerticalScroll_tmp[1] = num2;
			return LineupForm.drawVerticalScroll_tmp;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
