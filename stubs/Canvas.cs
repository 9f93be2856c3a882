// Stand-in for the phone framework's screen and keys (bririlin.unity.ui.Canvas) and the five
// names the forms use for the same key bits (Canvas.*, Keys.*, Key.*, Input.Key.*).
// The screen is one bitmap of the logical size; HostWindow shows it and feeds the keys.
using System;
using SD = System.Drawing;

namespace bririlin.unity.ui
{
	public class Canvas
	{
		/// <summary>The logical screen the layouts target.</summary>
		public const int WIDTH = 240, HEIGHT = 240;

		// Key bits: 0-9 the number keys, then the pad, select and the two soft keys.
		public const int KEY9 = 1 << 9, ASTERISK = 1 << 10, POUND = 1 << 11;
		public const int LEFT = 1 << 16, UP = 1 << 17, RIGHT = 1 << 18, DOWN = 1 << 19, SELECT = 1 << 20;
		public const int SOFT1 = 1 << 21, SOFT2 = 1 << 22;
		// The forms use A for back/close and B for next/decide.
		public const int A_BUTTON = SOFT2, B_BUTTON = SELECT;

		// A held key repeats after REPEAT_DELAY frames, then every REPEAT_STEP frames.
		private const int REPEAT_DELAY = 8, REPEAT_STEP = 2;

		private static Canvas instance_;

		private readonly SD.Bitmap screen_ = new SD.Bitmap(WIDTH, HEIGHT);
		private readonly Graphics graphics_;
		private int background_ = Graphics.GetColorOfRGB(0, 0, 0);
		private bool linearFilter_;

		private int down_;		// keys held now, as the host reports them
		private int pressed_;	// keys that went down since the last frame
		private int clicked_;	// keys clicked by touches, taken on the next frame
		private int state_, pulse_, repeat_;
		private readonly int[] held_ = new int[32];
		private readonly string[] softLabels_ = new string[4];

		private Canvas()
		{
			graphics_ = new Graphics(screen_);
		}

		public static Canvas GetInstance()
		{
			if (instance_ == null) {
				instance_ = new Canvas();
			}
			return instance_;
		}

		/// <summary>Host: the screen bitmap the window shows.</summary>
		public SD.Bitmap Screen { get { return screen_; } }

		/// <summary>Host: a key went down or up.</summary>
		public void KeyDown(int bits) { pressed_ |= bits & ~down_; down_ |= bits; }
		public void KeyUp(int bits) { down_ &= ~bits; }

		/// <summary>Takes the key state for a new frame: pulse is what went down since the last
		/// frame, repeat is pulse plus the auto-repeat of held keys.</summary>
		public void NextFrame()
		{
			pulse_ = pressed_ | clicked_;
			repeat_ = pulse_;
			for (int i = 0; i < 32; i++) {
				if ((down_ & (1 << i)) == 0) {
					held_[i] = 0;
					continue;
				}
				held_[i]++;
				if (held_[i] > REPEAT_DELAY && (held_[i] - REPEAT_DELAY) % REPEAT_STEP == 0) {
					repeat_ |= 1 << i;
				}
			}
			state_ = down_;
			pressed_ = 0;
			clicked_ = 0;
		}

		public bool CheckKeyPulse(int bits) { return (pulse_ & bits) != 0; }
		public bool CheckKeyRepeat(int bits) { return (repeat_ & bits) != 0; }
		public bool CheckKeyState(int bits) { return ((state_ | pulse_) & bits) != 0; }

		/// <summary>Settles the keys: what is pressed now no longer counts as a new press, so the
		/// key that opened a form does not act in it too.</summary>
		public void DecideKeyState()
		{
			pulse_ = 0;
			repeat_ = 0;
		}

		/// <summary>A touch pressed these keys: they count as pressed on the next frame.</summary>
		public void KeyClick(int bits) { clicked_ |= bits; }

		public void SetSoftLabel(string left, string right, string left2, string right2)
		{
			softLabels_[0] = left;
			softLabels_[1] = right;
			softLabels_[2] = left2;
			softLabels_[3] = right2;
		}

		/// <summary>Label 0 is the left soft key's, 1 the right one's.</summary>
		public string GetSoftLabel(int i) { return softLabels_[i]; }

		/// <summary>The host window draws the labels anew each frame, so there is nothing to push.</summary>
		public void UpdateSoftLabel() {}

		public void SetBackground(int color) { background_ = color; }
		public void SetLinearFilterEnable(bool on) { linearFilter_ = on; }
		public bool IsLinearFilterEnable() { return linearFilter_; }

		/// <summary>Starts a frame's drawing: the screen is cleared to the background colour.</summary>
		public Graphics BeginPaint()
		{
			graphics_.Reset();
			graphics_.Clear(SD.Color.FromArgb(background_ | (0xFF << 24)));
			return graphics_;
		}

		public Graphics GetGraphicsInstance() { return graphics_; }

		/// <summary>The address OpenBrowser was last asked to open.</summary>
		public static string LastUrl;

		/// <summary>This host has no browser: it prints the address it was asked to open and keeps
		/// it in LastUrl.</summary>
		public static void OpenBrowser(string url)
		{
			LastUrl = url;
			Console.WriteLine("OpenBrowser: " + url);
		}
	}

	/// <summary>The soft-label numbers (indices into AppData.softLabels_) that have names.</summary>
	public static class SoftLabelType
	{
		public const int Cancel = 3;
	}
}

namespace bririlin.unity.util
{
	using Canvas = bririlin.unity.ui.Canvas;

	public static class Keys
	{
		public const int KEY_LEFT = Canvas.LEFT, KEY_UP = Canvas.UP, KEY_RIGHT = Canvas.RIGHT, KEY_DOWN = Canvas.DOWN;
		public const int KEY_SELECT = Canvas.SELECT, KEY_SELECT2 = Canvas.SOFT1, KEY_BACK = Canvas.SOFT2;
	}

	public static class Key
	{
		public const int LEFT = Canvas.LEFT, UP = Canvas.UP, RIGHT = Canvas.RIGHT, DOWN = Canvas.DOWN;
		public const int C = Canvas.SELECT, S = Canvas.SOFT1;
	}

	public static class Input
	{
		public static class Key
		{
			public const int LEFT = Canvas.LEFT, UP = Canvas.UP, RIGHT = Canvas.RIGHT, DOWN = Canvas.DOWN;
			public const int DO = Canvas.SELECT, CANCEL = Canvas.SOFT2, ALT = Canvas.SOFT1;
		}
	}
}
