// Stand-in for the phone framework's form stack (bririlin.unity.form): FormBase, the base of
// every screen, and FormManager, which keeps the forms in a stack; the top one is current.
using System.Collections.Generic;
using bririlin.unity.ui;
using surface;

namespace bririlin.unity.form
{
	public class FormBase
	{
		private readonly int id_;

		public FormBase(int id)
		{
			id_ = id;
		}

		public int GetId() { return id_; }

		/// <summary>Called when the form is put on the stack.</summary>
		public virtual bool Init() { return true; }

		/// <summary>Called once a frame while the form is on top.</summary>
		public virtual bool Update() { return true; }

		/// <summary>Called when the form above it is removed.</summary>
		public virtual bool Resume() { return true; }

		/// <summary>Called when the form is taken off the stack.</summary>
		public virtual bool Finish() { return true; }

		public virtual void Draw(Graphics g) {}

		/// <summary>A touch on one of the form's areas; false when the form took it wholly.</summary>
		public virtual bool OnTouchEvent(TouchEvent e) { return true; }

		public virtual int GetTouchValue(int type, int index) { return -1; }

		public virtual void SetTouchValue(int type, int value) {}
	}

	public class FormManager
	{
		private static FormManager instance_;

		private readonly List<FormBase> forms_ = new List<FormBase>();

		public static FormManager GetInstance()
		{
			if (instance_ == null) {
				instance_ = new FormManager();
			}
			return instance_;
		}

		/// <summary>The form whose Draw runs now (it owns the touch areas it adds).</summary>
		public FormBase Drawing { get; private set; }

		public int GetFormCount() { return forms_.Count; }
		public FormBase GetForm(int index) { return forms_[index]; }
		public int GetFormIndex(FormBase form) { return forms_.IndexOf(form); }
		public FormBase GetTopForm() { return forms_.Count > 0 ? forms_[forms_.Count - 1] : null; }

		public bool Push(FormBase form)
		{
			forms_.Add(form);
			form.Init();
			return true;
		}

		/// <summary>Takes a form off the stack; the form then on top resumes.</summary>
		public bool Remove(FormBase form)
		{
			bool wasTop = form == GetTopForm();
			if (!forms_.Remove(form)) {
				return false;
			}
			form.Finish();
			if (wasTop && forms_.Count > 0) {
				GetTopForm().Resume();
			}
			return true;
		}

		public bool RemoveAllForms()
		{
			while (forms_.Count > 0) {
				FormBase form = forms_[forms_.Count - 1];
				forms_.RemoveAt(forms_.Count - 1);
				form.Finish();
			}
			return true;
		}

		/// <summary>Puts a new form at the bottom of the stack in place of the current main form;
		/// the forms above it stay (every caller passes false).</summary>
		public void ChangeCurrentForm(FormBase form, bool keepOld)
		{
			if (forms_.Count == 0) {
				Push(form);
				return;
			}
			FormBase old = forms_[0];
			forms_[0] = form;
			if (!keepOld && old != form) {
				old.Finish();
			}
			form.Init();
		}

		/// <summary>Runs the top form's frame.</summary>
		public void UpdateTopForm()
		{
			FormBase top = GetTopForm();
			if (top != null) {
				top.Update();
			}
		}

		/// <summary>Draws every form, bottom to top, onto the screen; their touch areas replace the
		/// last frame's.</summary>
		public void DrawAllForms()
		{
			Canvas canvas = Canvas.GetInstance();
			Graphics g = canvas.BeginPaint();
			GameView view = GameView.GetInstance();
			view.BeginFrame();
			foreach (FormBase form in forms_.ToArray()) {
				Drawing = form;
				form.Draw(g);
				g.Reset();
			}
			Drawing = null;
			view.EndFrame();
		}
	}
}
