using System;
using bririlin.unity.form;
using main;
using surface;

namespace form
{
	/// <summary>
	/// The game's base of every screen: the singletons each form works with, the form-stack and
	/// soft-label calls, the touch values of the settings screen, and the text helpers (LT, LF,
	/// YEN) that all screens share.
	/// </summary>
	public class MyFormBase : FormBase
	{
		protected AppData apdat_;
		protected bririlin.unity.ui.Canvas canvas_;
		protected FormManager formMan_;
		protected GameView view_;
		protected bririlin.unity.ui.IApplication app_;
		private string[] softLabels_ = new string[4];

		public MyFormBase(int id) : base(id)
		{
			apdat_ = AppData.GetInstance();
			canvas_ = bririlin.unity.ui.Canvas.GetInstance();
			formMan_ = FormManager.GetInstance();
			view_ = GameView.GetInstance();
			app_ = bririlin.unity.ui.IApplication.GetCurrentApp();
		}

		/// <summary>Whether this form is the top of the stack, the one that gets keys.</summary>
		public bool Active()
		{
			return formMan_.GetTopForm() == this;
		}

		/// <summary>A form is a main window unless it says otherwise.</summary>
		public virtual bool CheckMainWindow()
		{
			return true;
		}

		public bool Push(FormBase form)
		{
			return formMan_.Push(form);
		}

		/// <summary>Shows a message in a dialog above this form.</summary>
		public bool Push(string message)
		{
			return formMan_.Push(SubForm.MakeDialog(message));
		}

		public bool Pop()
		{
			return formMan_.Remove(this);
		}

		public void SetSoftLabel(string left, string right)
		{
			SetSoftLabel(left, right, null, null);
		}

		/// <summary>The form's soft labels: shown now, and again when the form is uncovered.</summary>
		public void SetSoftLabel(string left, string right, string left2, string right2)
		{
			softLabels_ = new string[] { left, right, left2, right2 };
			canvas_.SetSoftLabel(left, right, left2, right2);
		}

		public override bool Resume()
		{
			canvas_.SetSoftLabel(softLabels_[0], softLabels_[1], softLabels_[2], softLabels_[3]);
			return base.Resume();
		}

		public int GetTouchValue(int type)
		{
			return GetTouchValue(type, 0);
		}

		/// <summary>A touch value: the kind in the high 16 bits, the value in the low 16.</summary>
		public static int Tv(int type, int value)
		{
			return type | (value & 0xFFFF);
		}

		/// <summary>The settings screen's values (SubForm.CONFIG_VALUES).</summary>
		public override int GetTouchValue(int type, int index)
		{
			switch (type & unchecked((int)0xFFFF0000)) {
			case 0x60000:
				return apdat_.save_.ints[3];
			case 0x70000:
				return apdat_.save_.ints[1];
			case 0x80000:
				return apdat_.sysSave_.ints[2];
			case 0x90000:
				return apdat_.sysSave_.ints[3];
			case 0xB0000:
				return apdat_.sysSave_.ints[12];
			}
			return base.GetTouchValue(type, index);
		}

		public override void SetTouchValue(int type, int value)
		{
			switch (type & unchecked((int)0xFFFF0000)) {
			case 0x60000:
				apdat_.save_.ints[3] = value;
				canvas_.SetLinearFilterEnable(value == 1);
				break;
			case 0x70000:
				apdat_.save_.ints[1] = value;
				break;
			case 0x80000:
				apdat_.sysSave_.ints[2] = value;
				apdat_.ApplyVolume();
				break;
			case 0x90000:
				apdat_.sysSave_.ints[3] = value;
				apdat_.ApplyVolume();
				break;
			case 0xB0000:
				apdat_.sysSave_.ints[12] = (short)value;
				break;
			default:
				base.SetTouchValue(type, value);
				break;
			}
		}

		public static bool Jp()
		{
			return Language.GetLanguageCode() == "ja";
		}

		public static string LT(string text)
		{
			return Language.LT(text, string.Empty);
		}

		/// <summary>The text with &lt;0&gt;, &lt;1&gt;... filled from the tab-separated args.</summary>
		public static string LT(string text, string args)
		{
			return Language.LT(text, args);
		}

		public static string LT(string text, long arg)
		{
			return Language.LT(text, arg.ToString());
		}

		/// <summary>A font spec "size,dx,dy" for other languages; Japanese text keeps the current font.</summary>
		public static string LF(string spec)
		{
			return Jp() ? string.Empty : spec;
		}

		/// <summary>Money: the grouped number with the unit 両.</summary>
		public static string YEN(long n)
		{
			return YEN("両", n);
		}

		public static string YEN(string unit, long n)
		{
			return YENP(n) + unit;
		}

		/// <summary>A number grouped by thousands.</summary>
		public static string YENP(long n)
		{
			return n.ToString("#,0");
		}
	}
}
