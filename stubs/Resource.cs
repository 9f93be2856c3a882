// Stand-in for the phone framework's resource packs and sprite banks. The game's art is
// missing, so every pack holds blank placeholder images and sprite banks whose parts draw
// nothing but keep their size (for touch areas) and their frame counters.
using System;
using bririlin.unity.ui;
using surface;

namespace bririlin.unity.util
{
	/// <summary>A sprite bank: numbered parts cut from the pack's images, with an animation frame.</summary>
	public class Seb
	{
		public const int PART_SIZE = 16;

		private int frame_;

		public void Frame() { frame_++; }

		public int GetWidth(int part) { return PART_SIZE; }
		public int GetHeight(int part) { return PART_SIZE; }

		/// <summary>Draws the current frame; the art is missing, so nothing shows.</summary>
		public void Draw(Graphics g, int x, int y, Image[] images, int part) {}
	}

	/// <summary>A resource pack: images and sprite banks loaded from one data file.</summary>
	public class ResourceManager
	{
		public const int IMAGE_MAX = 32, SEB_MAX = 8;

		public Image[] img;
		public Seb[] seb;

		/// <summary>The arguments name the pack's loaders; all callers pass null for the defaults.</summary>
		public ResourceManager(params object[] loaders)
		{
			Load(null, 0);
		}

		/// <summary>Reads a pack. Its data files are missing, so the pack is all blank placeholders.</summary>
		public void Load(byte[] data, int kind)
		{
			img = new Image[IMAGE_MAX];
			for (int i = 0; i < img.Length; i++) {
				img[i] = Image.Load(null);
			}
			seb = new Seb[SEB_MAX];
			for (int i = 0; i < seb.Length; i++) {
				seb[i] = new Seb();
			}
		}

		public void DrawSeb(Graphics g, int x, int y, int bank, int part)
		{
			seb[bank].Draw(g, x, y, img, part);
		}

		public void Dispose()
		{
			img = null;
			seb = null;
		}
	}

	/// <summary>A speech balloon with one line of text.</summary>
	public class Balloon
	{
		private readonly string text_;
		public int TextColor;

		public Balloon(string text, int textColor)
		{
			text_ = text;
			TextColor = textColor;
		}

		/// <summary>Draws the balloon with its tail pointing down at (x, y).</summary>
		public void Draw(Graphics g, int x, int y)
		{
			Font font = g.GetFont(null);
			int w = font.StringWidth(text_) + 8;
			int h = font.GetHeight() + 4;
			int left = x - w / 2;
			int top = y - h - 4;
			g.SetColor(0, 0, 0);
			g.FillRect(left - 1, top - 1, w + 2, h + 2);
			g.FillRect(x - 2, top + h, 5, 3);
			g.SetColor(255, 255, 255);
			g.FillRect(left, top, w, h);
			g.FillRect(x - 1, top + h, 3, 2);
			g.SetColor(TextColor);
			g.DrawString(text_, x, top + 2, Graphics.HCENTER);
		}
	}

	/// <summary>The language chooser's button. This build is Japanese only
	/// (GameDefines.NoLanguageFrom), so the button is drawn only where a caller asks.</summary>
	public static class LanguageForm
	{
		public const int TOUCH_ID = 99;

		private static Action onExit_;

		/// <summary>Draws the exit button at the top left, size high; a click on it runs onExit.</summary>
		public static void DrawButton(Graphics g, Action onExit, int size)
		{
			onExit_ = onExit;
			int w = g.GetFont(null).StringWidth("終了") + 8;
			g.SetColor(255, 255, 255);
			g.FillRect(0, 0, w, size);
			g.SetColor(0, 0, 0);
			g.DrawString("終了", w / 2, size / 2, Graphics.HCENTER | Graphics.VCENTER);
			GameView.AddTouch(g, TOUCH_ID, 0, 0, w, size, 0);
		}

		/// <summary>False when the touch was on the button and taken by it.</summary>
		public static bool OnTouchEvent(TouchEvent e)
		{
			if (e.component.id != TOUCH_ID) {
				return true;
			}
			if (e.type == TouchView.TYPE_CLICK && onExit_ != null) {
				onExit_();
			}
			return false;
		}
	}
}
