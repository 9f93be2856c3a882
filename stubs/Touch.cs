// Stand-in for the phone framework's touch layer (namespace surface): the forms register touch
// areas while they draw (GameView.AddTouch) and get the touches back through OnTouchEvent,
// SetTouchValue and Canvas.KeyClick. The host window turns mouse input into these touches.
using System;
using System.Collections.Generic;
using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace surface
{
	/// <summary>Touch event types.</summary>
	public static class TouchView
	{
		public const int TYPE_DOWN = 0, TYPE_UP = 1, TYPE_CLICK = 5, TYPE_DRAG = 8, TYPE_PINCH = 12;
	}

	/// <summary>How a touch area behaves beyond a plain click.</summary>
	public class TouchOption
	{
		// Flag 2: the value is itself a key mask to press. Flag 4: the area is a scroll bar over
		// the list that grid_ describes. Flag 64: the area is inactive (a dialog covers it).
		public const int FLAG_KEY = 2, FLAG_SCROLLBAR = 4, FLAG_INACTIVE = 64;

		internal int flags_;
		internal int[] grid_;			// { list length, visible rows, row value }
		internal bool drag_;			// moves are reported as TYPE_DRAG events
		internal int[] slider_;			// { x, y, w, h, steps x, steps y } of a slider
		internal int[] margin_ = new int[4];	// left, right, top, bottom
		internal readonly List<int> extend_ = new List<int>();

		public static TouchOption Create() { return new TouchOption(); }
		public static TouchOption Create(int flags) { return new TouchOption { flags_ = flags }; }
		public static TouchOption Create(int[] grid) { return new TouchOption { grid_ = grid }; }
		public static TouchOption Create(int length, int visible, int rowValue) { return Create(new int[] { length, visible, rowValue }); }

		public static TouchOption Drag(int dx, int dy) { return new TouchOption { drag_ = true }; }

		/// <summary>A slider: the touch position inside (x, y, w, h) picks one of steps values.</summary>
		public static TouchOption Drag(int x, int y, int w, int h, int stepsX, int stepsY)
		{
			return new TouchOption { slider_ = new int[] { x, y, w, h, stepsX, stepsY } };
		}

		public TouchOption Flag(int f) { flags_ |= f; return this; }
		public TouchOption ExtendValues(int v) { extend_.Add(v); return this; }
		public TouchOption Margin(int left, int right, int top) { return Margin(left, right, top, top); }

		public TouchOption Margin(int left, int right, int top, int bottom)
		{
			margin_ = new int[] { left, right, top, bottom };
			return this;
		}
	}

	/// <summary>One registered touch area, in screen coordinates.</summary>
	public class TouchComponent
	{
		public int id;
		public int value;
		public int x, y, w, h;
		public int paintX, paintY;
		internal TouchOption option_;
		internal FormBase form_;

		internal bool Contains(int px, int py)
		{
			if (option_ != null && (option_.flags_ & TouchOption.FLAG_INACTIVE) != 0) {
				return false;
			}
			int[] m = option_ != null ? option_.margin_ : new int[4];
			return px >= x - m[0] && px < x + w + m[1] && py >= y - m[2] && py < y + h + m[3];
		}
	}

	public class TouchEvent
	{
		public TouchComponent component;
		public int type;
		public int x, y;
		public int dx, dy;	// the move since the last event
		public int pinch;	// scale change of a pinch, in percent
	}

	/// <summary>A short animation the view plays at a touched place; this host keeps it for its
	/// life and draws nothing.</summary>
	public class TouchEffect
	{
		public int type_, x_, y_, vx_, life_ = 10;
		public object arg_;
	}

	/// <summary>The game view: its size, the touch areas of the last drawn frame and the touch
	/// in progress.</summary>
	public class GameView
	{
		private const int CLICK_RANGE = 8;

		private static GameView instance_;

		private List<TouchComponent> components_ = new List<TouchComponent>();
		private readonly List<TouchComponent> next_ = new List<TouchComponent>();
		private readonly List<TouchEffect> effects_ = new List<TouchEffect>();
		private TouchComponent pressed_;
		private int downX_, downY_, lastX_, lastY_;
		private bool moved_;
		public int lastTouchX, lastTouchY;

		public static GameView GetInstance()
		{
			if (instance_ == null) {
				instance_ = new GameView();
			}
			return instance_;
		}

		public int GetGameWidth() { return Canvas.WIDTH; }
		public int GetGameHeight() { return Canvas.HEIGHT; }

		/// <summary>Width of soft keys drawn beside the game; this host draws them below it.</summary>
		public int GetSideSoftWidth() { return 0; }

		/// <summary>Whether a touch is held down now.</summary>
		public bool IsTouch() { return pressed_ != null; }

		/// <summary>Whether the touch held now began on an area of this id.</summary>
		public bool CheckFirstTouch(int id) { return pressed_ != null && pressed_.id == id; }

		/// <summary>Starts a new frame's list of areas; the last frame's stay in force until it ends.</summary>
		public void BeginFrame()
		{
			next_.Clear();
			effects_.RemoveAll(e => --e.life_ <= 0);
		}

		/// <summary>The frame is drawn: its areas are the ones touches now hit.</summary>
		public void EndFrame()
		{
			components_ = new List<TouchComponent>(next_);
		}

		public void ClearTouchComponent() { next_.Clear(); }

		public TouchComponent GetComponent(int id, int value)
		{
			return components_.FindLast(c => c.id == id && c.value == value);
		}

		public TouchEffect AddEffect(int type, int x, int y) { return AddEffect(type, x, y, -1, null); }

		public TouchEffect AddEffect(int type, int x, int y, int arg, object component)
		{
			TouchEffect e = new TouchEffect { type_ = type, x_ = x, y_ = y, arg_ = component };
			effects_.Add(e);
			return e;
		}

		public static void AddTouch(Graphics g, int id, int x, int y, int w, int h)
		{
			AddTouch(g, id, x, y, w, h, 0, null);
		}

		public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value)
		{
			AddTouch(g, id, x, y, w, h, value, null);
		}

		public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value, TouchOption option)
		{
			GameView v = GetInstance();
			v.next_.Add(new TouchComponent {
				id = id, value = value, option_ = option,
				x = x + g.GetOriginX(), y = y + g.GetOriginY(), w = w, h = h,
				paintX = x + g.GetOriginX() + w / 2, paintY = y + g.GetOriginY() + h / 2,
				form_ = FormManager.GetInstance().Drawing,
			});
		}

		/// <summary>An area the size of a sprite bank part.</summary>
		public static void AddTouch(Graphics g, int id, int x, int y, Seb seb, int part, int value)
		{
			AddTouch(g, id, x, y, seb.GetWidth(part), seb.GetHeight(part), value, null);
		}

		/// <summary>The whole screen as an area of this kind (kind 2: a tap anywhere decides).</summary>
		public static void AddTouch(int id) { AddTouch(id, null); }

		public static void AddTouch(int id, TouchOption option)
		{
			GetInstance().next_.Add(new TouchComponent {
				id = id, option_ = option, w = Canvas.WIDTH, h = Canvas.HEIGHT,
				paintX = Canvas.WIDTH / 2, paintY = Canvas.HEIGHT / 2, form_ = FormManager.GetInstance().Drawing,
			});
		}

		// ---- host: mouse input in screen coordinates ----

		public void Down(int x, int y)
		{
			lastTouchX = x;
			lastTouchY = y;
			downX_ = lastX_ = x;
			downY_ = lastY_ = y;
			moved_ = false;
			pressed_ = components_.FindLast(c => c.Contains(x, y) && c.form_ == FormManager.GetInstance().GetTopForm());
			if (pressed_ != null) {
				Send(TouchView.TYPE_DOWN, x, y, 0);
				Slide(x, y);
			}
		}

		public void Move(int x, int y)
		{
			if (pressed_ == null) {
				return;
			}
			lastTouchX = x;
			lastTouchY = y;
			if (Math.Abs(x - downX_) >= CLICK_RANGE || Math.Abs(y - downY_) >= CLICK_RANGE) {
				moved_ = true;
			}
			if (pressed_.option_ != null && pressed_.option_.drag_) {
				Send(TouchView.TYPE_DRAG, x, y, 0);
			}
			Slide(x, y);
		}

		public void Up(int x, int y)
		{
			TouchComponent c = pressed_;
			if (c == null) {
				return;
			}
			lastTouchX = x;
			lastTouchY = y;
			if (!moved_ && c.Contains(x, y) && Send(TouchView.TYPE_CLICK, x, y, 0)) {
				HandOn(c);
			}
			Send(TouchView.TYPE_UP, x, y, 0);
			pressed_ = null;
		}

		/// <summary>The mouse wheel pinches the area under the pointer.</summary>
		public void Pinch(int x, int y, int pinch)
		{
			TouchComponent c = components_.FindLast(k => k.Contains(x, y) && k.form_ == FormManager.GetInstance().GetTopForm());
			if (c != null) {
				c.form_.OnTouchEvent(new TouchEvent { component = c, type = TouchView.TYPE_PINCH, x = x, y = y, pinch = pinch });
			}
		}

		private bool Send(int type, int x, int y, int pinch)
		{
			TouchEvent e = new TouchEvent { component = pressed_, type = type, x = x, y = y, dx = x - lastX_, dy = y - lastY_, pinch = pinch };
			lastX_ = x;
			lastY_ = y;
			return pressed_.form_.OnTouchEvent(e);
		}

		/// <summary>Scroll bars and sliders set their value from where the touch is.</summary>
		private void Slide(int x, int y)
		{
			TouchOption o = pressed_.option_;
			if (o == null) {
				return;
			}
			if (o.slider_ != null && o.slider_[2] > 0) {
				int step = Clamp((x - o.slider_[0]) * (o.slider_[4] - 1) * 2 / o.slider_[2] + 1, 0, 2 * o.slider_[4] - 1) / 2;
				SetValue(pressed_.form_, pressed_.value | step);
			}
			else if ((o.flags_ & TouchOption.FLAG_SCROLLBAR) != 0 && o.grid_ != null && pressed_.h > 0) {
				int max = Math.Max(0, o.grid_[0] - o.grid_[1]);
				SetValue(pressed_.form_, pressed_.value | Clamp((y - pressed_.y) * (max + 1) / pressed_.h, 0, max));
			}
		}

		private static int Clamp(int v, int min, int max) { return v < min ? min : v > max ? max : v; }

		/// <summary>Hands a clicked area's value on to its form. Kinds 1 and 4 are key buttons whose
		/// value is a key bit number; a value 0x10000|n presses key bit n, and with flag 2 the value
		/// is itself a key mask. Kind 0 is a row of the form's cursor (0x30000); kind 2 is a decide
		/// button; both set their value, then press select. Any other value goes to SetTouchValue,
		/// and a row or choice that was already chosen is decided by the second touch. Extended
		/// values are handed on the same way; sliders and scroll bars set theirs while touched.</summary>
		public static void HandOn(TouchComponent c)
		{
			Canvas canvas = Canvas.GetInstance();
			int type = c.value & unchecked((int)0xFFFF0000), value = c.value & 0xFFFF;
			if (c.option_ != null && (c.option_.slider_ != null || (c.option_.flags_ & TouchOption.FLAG_SCROLLBAR) != 0)) {
				// A slider or scroll bar set its value while it was touched.
			}
			else if (c.id == 1 || c.id == 4) {
				canvas.KeyClick(1 << c.value);
			}
			else if (c.option_ != null && (c.option_.flags_ & TouchOption.FLAG_KEY) != 0) {
				canvas.KeyClick(c.value);
			}
			else if (type == 0x10000) {
				canvas.KeyClick(1 << value);
			}
			else if (c.id == 0 || c.id == 2) {
				if (c.id == 0 || type != 0) {
					c.form_.SetTouchValue(c.id == 0 ? 0x30000 : c.value, value);
				}
				canvas.KeyClick(Canvas.SELECT);
			}
			else {
				bool chosen = c.form_.GetTouchValue(c.value, value) == value;
				c.form_.SetTouchValue(c.value, value);
				if (chosen && (type == 0x20000 || type >= 0xC0000 && type <= 0xF0000)) {
					canvas.KeyClick(Canvas.SELECT);
				}
			}
			if (c.option_ != null) {
				foreach (int v in c.option_.extend_) {
					HandOn(new TouchComponent { id = -1, value = v, form_ = c.form_ });
				}
			}
		}

		private static void SetValue(FormBase form, int value)
		{
			form.SetTouchValue(value, value & 0xFFFF);
		}
	}
}
