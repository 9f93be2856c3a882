// Stand-in for the phone framework's drawing classes (bririlin.unity.ui): Graphics, Image,
// Font and the few UI helpers the forms call. Drawing is done for real with System.Drawing
// on a bitmap at the logical screen size; the host window shows that bitmap scaled up.
using System;
using SD = System.Drawing;
using SD2 = System.Drawing.Drawing2D;

namespace bririlin.unity.ui
{
	/// <summary>Flip modes for Graphics.SetFlipMode.</summary>
	public static class DirectionMode
	{
		public const int None = 0;
		public const int Horizontal = 1;
		public const int Vertical = 2;
	}

	/// <summary>A picture. Art is missing, so most images are blank placeholders (no bitmap).</summary>
	public class Image
	{
		internal SD.Bitmap bmp_;
		private int width_;
		private int height_;

		public Image(int width, int height)
		{
			width_ = width;
			height_ = height;
		}

		internal Image(SD.Bitmap bmp)
		{
			bmp_ = bmp;
			width_ = bmp.Width;
			height_ = bmp.Height;
		}

		/// <summary>Decodes PNG (or any GDI+ format) data; no data gives a blank placeholder.</summary>
		public static Image Load(byte[] data)
		{
			if (data == null || data.Length == 0) {
				return new Image(0, 0);
			}
			try {
				return new Image(new SD.Bitmap(new System.IO.MemoryStream(data)));
			}
			catch (ArgumentException) {
				return new Image(0, 0);
			}
		}

		public int GetWidth() { return width_; }
		public int GetHeight() { return height_; }
	}

	/// <summary>A font of one pixel size; 0 is the default size.</summary>
	public class Font
	{
		public const int DEFAULT_SIZE = 12;
		private int size_ = DEFAULT_SIZE;
		private bool bold_;
		private SD.Font sys_;
		private static readonly SD.Graphics measure_ = SD.Graphics.FromImage(new SD.Bitmap(1, 1));

		public void SetSize(int size) { SetSize(size, false); }

		public void SetSize(int size, bool bold)
		{
			size = size <= 0 ? DEFAULT_SIZE : size;
			if (size != size_ || bold != bold_) {
				size_ = size;
				bold_ = bold;
				sys_ = null;
			}
		}

		public int GetSize() { return size_; }
		public int GetHeight() { return size_; }

		internal SD.Font Sys()
		{
			if (sys_ == null) {
				sys_ = new SD.Font("IPAGothic", size_, bold_ ? SD.FontStyle.Bold : SD.FontStyle.Regular, SD.GraphicsUnit.Pixel);
			}
			return sys_;
		}

		/// <summary>Control characters (the game marks names with \b) take no room.</summary>
		internal static string Printable(string s)
		{
			return s == null ? null : System.Text.RegularExpressions.Regex.Replace(s, "[\\x00-\\x1f]", string.Empty);
		}

		public int StringWidth(string s)
		{
			s = Printable(s);
			if (string.IsNullOrEmpty(s)) {
				return 0;
			}
			lock (measure_) {
				return (int)Math.Ceiling(measure_.MeasureString(s, Sys(), SD.PointF.Empty, SD.StringFormat.GenericTypographic).Width);
			}
		}
	}

	/// <summary>Draws onto one bitmap: colour, rectangles, lines, strings with anchors, images,
	/// clip, origin, scale, flip and alpha.</summary>
	public class Graphics
	{
		// Anchor bits of DrawString (1 left and 16 top are the default).
		public const int HCENTER = 2, RIGHT = 4, VCENTER = 32, BOTTOM = 64;

		private readonly SD.Bitmap target_;
		private readonly SD.Graphics g_;
		private int originX_, originY_;
		private float scale_ = 1f;
		private int screenX_, screenY_;
		private SD.RectangleF? clip_;
		private SD.Color color_ = SD.Color.Black;
		private Font font_ = new Font();
		private int flip_;
		private int alpha_ = 255;
		private bool linear_;
		private readonly bririlin.unity.graphics.MeshManager mesh_ = new bririlin.unity.graphics.MeshManager();

		public Graphics(SD.Bitmap target)
		{
			target_ = target;
			g_ = SD.Graphics.FromImage(target);
			g_.TextRenderingHint = SD.Text.TextRenderingHint.AntiAliasGridFit;
			g_.InterpolationMode = SD2.InterpolationMode.NearestNeighbor;
			g_.PixelOffsetMode = SD2.PixelOffsetMode.Half;
		}

		internal SD.Bitmap Bitmap { get { return target_; } }

		public static int GetColorOfRGB(int r, int g, int b)
		{
			return (0xFF << 24) | ((r & 0xFF) << 16) | ((g & 0xFF) << 8) | (b & 0xFF);
		}

		public void SetColor(int color) { color_ = SD.Color.FromArgb(color | (0xFF << 24)); }
		public void SetColor(int r, int g, int b) { SetColor(GetColorOfRGB(Clamp(r), Clamp(g), Clamp(b))); }

		private static int Clamp(int v) { return v < 0 ? 0 : v > 255 ? 255 : v; }

		public Font GetFont() { return font_; }
		public Font GetFont(Font f) { return font_; }
		public void SetFont(Font f) { font_ = f ?? new Font(); }

		public void SetOrigin(int x, int y) { originX_ = x; originY_ = y; Apply(); }
		public int GetOriginX() { return originX_; }
		public int GetOriginY() { return originY_; }

		/// <summary>Draws a logical screen of w x h centred in the bitmap at the current scale.</summary>
		public void Screen(int w, int h)
		{
			screenX_ = (int)((target_.Width - w * scale_) / 2);
			screenY_ = (int)((target_.Height - h * scale_) / 2);
			Apply();
		}

		public void ClearRenderRect() { screenX_ = 0; screenY_ = 0; Apply(); }
		public void Scale(float s) { scale_ = s; Apply(); }
		public float GetScale() { return scale_; }

		public void LinearFilter(bool on)
		{
			linear_ = on;
			g_.InterpolationMode = on ? SD2.InterpolationMode.Bilinear : SD2.InterpolationMode.NearestNeighbor;
		}

		public bool IsLinearFilter() { return linear_; }

		public bririlin.unity.graphics.MeshManager GetMeshManager() { return mesh_; }

		public void SetClip(float x, float y, float w, float h) { clip_ = new SD.RectangleF(x + originX_, y + originY_, w, h); Apply(); }
		public void ClearClip() { clip_ = null; Apply(); }

		public void SetFlipMode(int mode) { flip_ = mode; }

		/// <summary>Mode 1 blends what is drawn with alpha src/255; mode 0 (or no arguments) draws solid.</summary>
		public void SetRenderMode() { alpha_ = 255; }
		public void SetRenderMode(int mode, int src) { alpha_ = mode == 0 ? 255 : Clamp(src); }
		public void SetRenderMode(int mode, int src, int dst) { SetRenderMode(mode, src); }

		// The world transform: screen offset, scale, then origin; the clip is in origin-free logical units.
		private void Apply()
		{
			g_.ResetTransform();
			g_.ResetClip();
			g_.TranslateTransform(screenX_, screenY_);
			g_.ScaleTransform(scale_, scale_);
			if (clip_ != null) {
				g_.SetClip(clip_.Value);
			}
			g_.TranslateTransform(originX_, originY_);
		}

		private SD.Color Current() { return SD.Color.FromArgb(alpha_ * color_.A / 255, color_); }

		public void FillRect(float x, float y, float w, float h)
		{
			if (w <= 0 || h <= 0) {
				return;
			}
			using (SD.SolidBrush b = new SD.SolidBrush(Current())) {
				g_.FillRectangle(b, x, y, w, h);
			}
		}

		public void DrawRect(int x, int y, int w, int h) { DrawRect(x, y, w, h, 1); }

		public void DrawRect(int x, int y, int w, int h, int width)
		{
			FillRect(x, y, w + 1, width);
			FillRect(x, y + h + 1 - width, w + 1, width);
			FillRect(x, y, width, h + 1);
			FillRect(x + w + 1 - width, y, width, h + 1);
		}

		public void DrawLine(float x1, float y1, float x2, float y2, float width = 1)
		{
			using (SD.Pen p = new SD.Pen(Current(), width)) {
				g_.DrawLine(p, x1 + 0.5f, y1 + 0.5f, x2 + 0.5f, y2 + 0.5f);
			}
		}

		public void DrawString(string s, float x, float y, int anchor = 0)
		{
			s = Font.Printable(s);
			if (string.IsNullOrEmpty(s)) {
				return;
			}
			if ((anchor & HCENTER) != 0) {
				x -= font_.StringWidth(s) / 2;
			}
			else if ((anchor & RIGHT) != 0) {
				x -= font_.StringWidth(s);
			}
			if ((anchor & VCENTER) != 0) {
				y -= font_.GetHeight() / 2;
			}
			else if ((anchor & BOTTOM) != 0) {
				y -= font_.GetHeight();
			}
			using (SD.SolidBrush b = new SD.SolidBrush(Current())) {
				g_.DrawString(s, font_.Sys(), b, x, y, SD.StringFormat.GenericTypographic);
			}
		}

		public void DrawString(long n, float x, float y, int anchor = 0)
		{
			DrawString(n.ToString(), x, y, anchor);
		}

		/// <summary>Draws with a font spec "size,dx,dy" (each may be empty, dx/dy relative).</summary>
		public void DrawString(string spec, string s, float x, float y, int anchor = 0)
		{
			if (string.IsNullOrEmpty(spec)) {
				DrawString(s, x, y, anchor);
				return;
			}
			string[] p = spec.Split(',');
			Font saved = font_;
			if (p[0].Length > 0) {
				font_ = new Font();
				font_.SetSize(int.Parse(p[0]));
			}
			int dx = p.Length > 1 && p[1].Length > 0 ? int.Parse(p[1]) : 0;
			int dy = p.Length > 2 && p[2].Length > 0 ? int.Parse(p[2]) : 0;
			DrawString(s, x + dx, y + dy, anchor);
			font_ = saved;
		}

		public void DrawStringBold(string s, int x, int y, int color, int anchor)
		{
			SD.Color saved = color_;
			SetColor(color);
			DrawString(s, x, y, anchor);
			DrawString(s, x + 1, y, anchor);
			color_ = saved;
		}

		public void DrawImage(Image img, float x, float y)
		{
			if (img != null) {
				DrawScaledImage(img, x, y, img.GetWidth(), img.GetHeight(), 0, 0, img.GetWidth(), img.GetHeight());
			}
		}

		/// <summary>Draws the part (sx, sy, w, h) of an image at (x, y).</summary>
		public void DrawImage(Image img, float x, float y, float sx, float sy, float w, float h)
		{
			DrawScaledImage(img, x, y, w, h, sx, sy, w, h);
		}

		/// <summary>Draws the part (sx, sy, sw, sh) of an image into the box (x, y, w, h), flipped
		/// about the box's middle as the flip mode says.</summary>
		public void DrawScaledImage(Image img, float x, float y, float w, float h, float sx, float sy, float sw, float sh)
		{
			if (img == null || img.bmp_ == null || w == 0 || h == 0) {
				return;
			}
			SD2.GraphicsState state = g_.Save();
			if ((flip_ & DirectionMode.Horizontal) != 0) {
				g_.TranslateTransform(2 * x + w, 0);
				g_.ScaleTransform(-1, 1);
			}
			if ((flip_ & DirectionMode.Vertical) != 0) {
				g_.TranslateTransform(0, 2 * y + h);
				g_.ScaleTransform(1, -1);
			}
			using (SD.Imaging.ImageAttributes ia = new SD.Imaging.ImageAttributes()) {
				if (alpha_ < 255) {
					ia.SetColorMatrix(new SD.Imaging.ColorMatrix { Matrix33 = alpha_ / 255f });
				}
				SD.Rectangle dst = new SD.Rectangle((int)Math.Round(x), (int)Math.Round(y), (int)Math.Round(w), (int)Math.Round(h));
				g_.DrawImage(img.bmp_, dst, sx, sy, sw, sh, SD.GraphicsUnit.Pixel, ia);
			}
			g_.Restore(state);
		}

		/// <summary>Fills the whole target with one colour, ignoring origin and clip.</summary>
		internal void Clear(SD.Color c)
		{
			g_.ResetTransform();
			g_.ResetClip();
			g_.Clear(c);
			Apply();
		}

		/// <summary>Puts the drawing state back to its start before a new frame.</summary>
		internal void Reset()
		{
			originX_ = originY_ = screenX_ = screenY_ = 0;
			scale_ = 1f;
			clip_ = null;
			flip_ = 0;
			alpha_ = 255;
			Apply();
		}
	}

	/// <summary>Lays text out in a box, breaking lines at the box width.</summary>
	public class TextLayout
	{
		private int width_ = 240, height_ = 240, color_ = Graphics.GetColorOfRGB(0, 0, 0), lineSpace_;
		private int speed_;
		private string text_ = string.Empty;

		public void SetSize(int w, int h) { width_ = w; height_ = h; }
		public void SetSpeed(int speed) { speed_ = speed; }
		public void SetColor(int color) { color_ = color; }
		public void SetLineSpace(int space) { lineSpace_ = space; }
		public void SetText(string text) { text_ = text ?? string.Empty; }

		/// <summary>Draws text wrapped to w, clipped to h; a tab or newline starts a new line.</summary>
		public static void Draw(Graphics g, string text, float x, float y, float w, float h, int color, int lineSpace, int anchor)
		{
			if (text == null) {
				return;
			}
			Font font = g.GetFont(null);
			g.SetColor(color);
			int lineH = font.GetHeight() + lineSpace;
			float ly = y;
			foreach (string para in text.Split('\n', '\t')) {
				string line = string.Empty;
				foreach (char c in para) {
					if (font.StringWidth(line + c) > w && line.Length > 0) {
						if (ly + lineH > y + h + lineSpace) {
							return;
						}
						g.DrawString(line, x, ly);
						ly += lineH;
						line = string.Empty;
					}
					line += c;
				}
				if (ly + lineH > y + h + lineSpace) {
					return;
				}
				g.DrawString(line, x, ly);
				ly += lineH;
			}
		}
	}

	/// <summary>A message box; on this host it writes its text to the error stream.</summary>
	public class Dialog
	{
		private string text_;

		/// <summary>type: the framework's dialog kind; title: its caption.</summary>
		public Dialog(int type, string title) { text_ = title; }

		public void SetText(string text) { text_ += ": " + text; }
		public void Show() { Console.Error.WriteLine("Dialog " + text_); }
	}

	/// <summary>The running application as the framework describes it to the forms.</summary>
	public class IApplication
	{
		private static readonly IApplication current_ = new IApplication();

		public static IApplication GetCurrentApp() { return current_; }

		/// <summary>Host properties; this host names itself by its OS.</summary>
		public static string GetProperty(string key)
		{
			return key == "Platform" ? Environment.OSVersion.ToString() : string.Empty;
		}

		public string GetPackageName() { return "local.townl"; }
		public int GetWidth() { return Canvas.WIDTH; }
		public int GetHeight() { return Canvas.HEIGHT; }
		public int GetOrientation() { return 0; }

		/// <summary>Whether soft keys are drawn beside the game screen; this host draws them below.</summary>
		public bool IsSide() { return false; }
	}
}
