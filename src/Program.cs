using System;
using bririlin.unity.form;
using form;

namespace main
{
	/// <summary>
	/// The start: creates the application's singletons, the game's tables and the one GameForm,
	/// puts the title on the form stack and runs the frame loop until the stack is empty.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Start();
			HostWindow.Run(Frame);
		}

		/// <summary>Everything before the first frame: the order the forms rely on.</summary>
		public static void Start()
		{
			AppData apdat = new AppData();
			Canvas.GetInstance();
			FormManager formMan = FormManager.GetInstance();
			GameForm.AllocateTables();
			apdat.LoadSystem();
			GameForm.ResetTown();
			GameForm.NewGamePara();
			apdat.frmGame_ = new GameForm();
			formMan.Push(new TitleForm());
		}

		/// <summary>One frame: only the top form updates, then all forms are drawn bottom to top.
		/// False once the stack is empty: the program ends.</summary>
		public static bool Frame()
		{
			FormManager formMan = FormManager.GetInstance();
			Canvas.GetInstance().NextFrame();
			formMan.UpdateTopForm();
			if (formMan.GetFormCount() == 0) {
				return false;
			}
			formMan.DrawAllForms();
			return true;
		}
	}
}
