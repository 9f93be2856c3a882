// Stand-in for the phone's text input panel (panel.MainPanel): a small modal window with the
// title, the text and its length limit. And for the name check (data.StreamingData), which
// refuses names that hold a word of the list shipped in data/banwords.txt.
using System;
using System.IO;
using WF = System.Windows.Forms;

namespace panel
{
	public class MainPanel
	{
		private readonly string title_;
		private readonly string text_;
		private readonly int maxLength_;

		public MainPanel(string title, string text, int maxLength)
		{
			title_ = title;
			text_ = text;
			maxLength_ = maxLength;
		}

		/// <summary>Asks for the text; done gets it, or null when the user cancels.</summary>
		public void Show(bririlin.unity.ui.Canvas canvas, Action<string> done)
		{
			using (WF.Form form = new WF.Form()) {
				WF.TextBox box = new WF.TextBox { Text = bririlin.unity.ui.Font.Printable(text_), MaxLength = maxLength_, Width = 220, Left = 10, Top = 10 };
				WF.Button ok = new WF.Button { Text = "OK", DialogResult = WF.DialogResult.OK, Left = 70, Top = 40 };
				WF.Button cancel = new WF.Button { Text = "キャンセル", DialogResult = WF.DialogResult.Cancel, Left = 150, Top = 40 };
				form.Text = title_;
				form.ClientSize = new System.Drawing.Size(240, 75);
				form.FormBorderStyle = WF.FormBorderStyle.FixedDialog;
				form.StartPosition = WF.FormStartPosition.CenterScreen;
				form.Controls.AddRange(new WF.Control[] { box, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				WF.Form owner = WF.Form.ActiveForm;
				string text = form.ShowDialog(owner) == WF.DialogResult.OK ? box.Text : null;
				// The keys were let go while the panel had the keyboard: none is held now, and
				// the keyboard goes back to the game window.
				canvas.KeyUp(~0);
				owner?.Focus();
				done(text);
			}
		}
	}
}

namespace data
{
	public class StreamingData
	{
		private static StreamingData instance_;
		private readonly string[] banWords_;

		private StreamingData(string[] banWords)
		{
			banWords_ = banWords;
		}

		public static StreamingData GetInstance()
		{
			if (instance_ == null) {
				string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "banwords.txt");
				instance_ = new StreamingData(File.Exists(path) ? File.ReadAllLines(path) : new string[0]);
			}
			return instance_;
		}

		/// <summary>Whether the text holds any listed word (case is ignored).</summary>
		public bool CheckIfHaveBanWord(string text)
		{
			foreach (string word in banWords_) {
				string w = word.Trim();
				if (w.Length > 0 && text.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0) {
					return true;
				}
			}
			return false;
		}
	}
}
