using System;
using System.IO;
using System.Reflection;
using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.ui;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Starts the program as Program.Main does, without the window, on a new data folder,
	/// and drives it frame by frame.</summary>
	public static class Game
	{
		/// <summary>keepData: a restart on the same data folder.</summary>
		public static void Start(bool keepData = false)
		{
			if (!keepData) {
				Storage.DataFolder = Path.Combine(Path.GetTempPath(), "town-tests-" + Guid.NewGuid().ToString("N"));
			}
			FormManager.GetInstance().RemoveAllForms();
			// A new process: the game's statics as they first were.
			foreach (FieldInfo f in typeof(form.GameForm).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (!f.IsLiteral) {
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				}
			}
			typeof(form.GameForm).TypeInitializer.Invoke(null, null);
			main.Program.Start();
		}

		/// <summary>The game form on the stack with no screen open; its opening talk already heard, and
		/// a day long enough that no event opens a screen during a test.</summary>
		public static void Town()
		{
			Start();
			main.AppData.GetInstance().NewGame("");
			form.GameForm.HelpTalk[0] = 6;
			form.GameForm.TimeDayWidth = 1000;
			FormManager.GetInstance().ChangeCurrentForm(main.AppData.GetInstance().frmGame_, false);
			Frames(2);
		}

		public static FormBase Top { get { return FormManager.GetInstance().GetTopForm(); } }

		public static void Frames(int n)
		{
			for (int i = 0; i < n; i++) {
				main.Program.Frame();
			}
		}

		/// <summary>Presses and lets go of a key: one frame with it down, one after.</summary>
		public static void Press(int key)
		{
			Canvas.GetInstance().KeyDown(key);
			main.Program.Frame();
			Canvas.GetInstance().KeyUp(key);
			main.Program.Frame();
		}
	}
}
