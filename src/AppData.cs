using System;
using bririlin.unity.form;
using bririlin.unity.io;
using form;

namespace main
{
	/// <summary>Numbers a save record holds besides the game: ints and strings.</summary>
	public class SaveData
	{
		public int[] ints;
		public string[] strs;

		public SaveData(int intMax, int strMax)
		{
			ints = new int[intMax];
			strs = new string[strMax];
		}

		public void Write(OutputStream os)
		{
			foreach (int i in ints) {
				StreamUtil.WriteInt(os, i);
			}
			foreach (string s in strs) {
				StreamUtil.WriteString(os, s);
			}
		}

		public void Read(InputStream stream)
		{
			for (int i = 0; i < ints.Length; i++) {
				ints[i] = StreamUtil.ReadInt(stream);
			}
			for (int i = 0; i < strs.Length; i++) {
				strs[i] = StreamUtil.ReadString(stream);
			}
		}
	}

	/// <summary>
	/// The application's shared data: the one GameForm, the game and system saves, the resource
	/// packs, sound and the soft labels.
	/// Records: 0 the system, 1 + slot a save, 3 + slot an autosave (two slots).
	/// sysSave_.ints: [2]/[3] BGM/SE volume 0-5, [6 + slot]/[8 + slot] save/autosave date as
	/// year*10000 + month*100 + week (-1 when empty), [10] last slot, [11] speed unlocked, [12]
	/// trial flag, [13] language/zoom. sysSave_.strs: [2 + slot]/[6 + slot] town name, [4 + slot]/
	/// [8 + slot] money. save_.ints: [1] fast speed, [3] linear filter, [4..6] one-time hints.
	/// </summary>
	public class AppData
	{
		public const int RECORD_SYSTEM = 0, RECORD_SAVE = 1, RECORD_AUTOSAVE = 3;
		public const int SAVE_INT_MAX = 7, SYSTEM_INT_MAX = 14, SYSTEM_STR_MAX = 10;
		public const int CH_BGM = 0, CH_SE = 1;

		private static AppData instance_;

		/// <summary>The save slot the game in play belongs to.</summary>
		public static int currentSaveSlot_;

		/// <summary>Soft-key label texts, by number.</summary>
		public static readonly string[] softLabels_ = { "", "", "", "戻る", "", "", "", "メニュー", "", "", "", "ｻｲﾄ" };

		public GameForm frmGame_;
		public SaveData save_;
		public SaveData sysSave_;
		public ResourceManager resCom_ = new ResourceManager();
		public ResourceManager resComTouch_ = new ResourceManager();
		public ResourceManager resEvent_ = new ResourceManager();
		public ResourceManager resMap_ = new ResourceManager();
		public ResourceManager resSeason_ = new ResourceManager();

		public AppData()
		{
			instance_ = this;
			sysSave_ = NewSystemSave();
		}

		public static AppData GetInstance()
		{
			return instance_;
		}

		private static SaveData NewSystemSave()
		{
			SaveData s = new SaveData(SYSTEM_INT_MAX, SYSTEM_STR_MAX);
			s.ints[2] = 3;
			s.ints[3] = 3;
			for (int i = 6; i < 10; i++) {
				s.ints[i] = -1;
			}
			return s;
		}

		//==============================
		// Sound

		/// <summary>Plays a BGM track; it is called every frame, so the track playing goes on.</summary>
		public void PlayBgm(int track)
		{
			SoundPlayer sp = SoundPlayer.GetInstance();
			if (track < 0) {
				sp.Stop(CH_BGM);
			}
			else if (sp.GetTrack(CH_BGM) != track) {
				sp.Play(CH_BGM, track, true);
			}
		}

		public void PlaySe(int se)
		{
			SoundPlayer.GetInstance().Play(CH_SE, se, false);
		}

		public void PlayJingle(int jingle)
		{
			SoundPlayer.GetInstance().Play(CH_SE, jingle, false);
		}

		/// <summary>Gives the sound player the volumes of the system save.</summary>
		public void ApplyVolume()
		{
			SoundPlayer sp = SoundPlayer.GetInstance();
			sp.SetVolume(CH_BGM, sysSave_.ints[2] * 51);
			sp.SetMute(CH_BGM, sysSave_.ints[2] == 0);
			sp.SetVolume(CH_SE, sysSave_.ints[3] * 51);
			sp.SetMute(CH_SE, sysSave_.ints[3] == 0);
		}

		//==============================
		// Saves

		/// <summary>Starts the game save of a new town (name: the slot's name; the town's is used).</summary>
		public void NewGame(string name)
		{
			save_ = new SaveData(SAVE_INT_MAX, 0);
			save_.ints[3] = 1;
		}

		public void SaveGame()
		{
			SaveGame(false);
		}

		/// <summary>Writes the game to the current slot (or its autosave) and the slot's summary
		/// to the system record.</summary>
		public void SaveGame(bool auto)
		{
			OutputStream os = new OutputStream();
			save_.Write(os);
			GameForm.Serialize(os);
			int slot = currentSaveSlot_;
			RecordStore.WriteRecord(0, (auto ? RECORD_AUTOSAVE : RECORD_SAVE) + slot, os.ToByteArray());
			int day = GameForm.TimeDay;
			sysSave_.ints[(auto ? 8 : 6) + slot] = (day / 48 + 1) * 10000 + (day / 4 % 12 + 1) * 100 + day % 4 + 1;
			sysSave_.strs[(auto ? 6 : 2) + slot] = GameForm.TownName;
			sysSave_.strs[(auto ? 8 : 4) + slot] = GameForm.Shikin.ToString();
			sysSave_.ints[10] = slot;
			SaveSystem();
		}

		/// <summary>Reads a saved town into the game; throws when the slot holds none.</summary>
		public void LoadGame(int slot, bool auto)
		{
			byte[] data = RecordStore.ReadRecord((auto ? RECORD_AUTOSAVE : RECORD_SAVE) + slot);
			if (data == null || data.Length == 0) {
				throw new System.IO.InvalidDataException("no save in slot " + slot);
			}
			InputStream stream = new InputStream(data);
			save_ = new SaveData(SAVE_INT_MAX, 0);
			save_.Read(stream);
			GameForm.ResetTown();
			GameForm.NewGamePara();
			GameForm.Deserialize(stream);
			currentSaveSlot_ = slot;
		}

		public void SaveSystem()
		{
			OutputStream os = new OutputStream();
			sysSave_.Write(os);
			GameForm.Serialize_sys(os);
			RecordStore.WriteRecord(0, RECORD_SYSTEM, os.ToByteArray());
		}

		/// <summary>Reads the system record, if there is one; else the system save stays new.</summary>
		public void LoadSystem()
		{
			byte[] data = RecordStore.ReadRecord(RECORD_SYSTEM);
			if (data == null || data.Length == 0) {
				return;
			}
			InputStream stream = new InputStream(data);
			sysSave_.Read(stream);
			GameForm.Deserialize_sys(stream);
		}

		//==============================
		// Forms and drawing

		/// <summary>Whether a soft key showing label number label was pressed this frame.</summary>
		public bool IsPushSoftLabel(int label)
		{
			bririlin.unity.ui.Canvas canvas = bririlin.unity.ui.Canvas.GetInstance();
			string text = softLabels_[label];
			return canvas.CheckKeyPulse(bririlin.unity.ui.Canvas.SOFT1) && canvas.GetSoftLabel(0) == text
				|| canvas.CheckKeyPulse(bririlin.unity.ui.Canvas.SOFT2) && canvas.GetSoftLabel(1) == text;
		}

		public bool IsTopForm(FormBase form)
		{
			return FormManager.GetInstance().GetTopForm() == form;
		}

		public static int Clamp(int v, int min, int max)
		{
			return v < min ? min : v > max ? max : v;
		}

		public static int ClampMin(int v, int min)
		{
			return v < min ? min : v;
		}

		/// <summary>Draws a sprite bank part stretched to w x h (-1 keeps the part's own size).</summary>
		public void DrawSebScale(Graphics g, int x, int y, Seb seb, int part, int w, int h)
		{
			w = w < 0 ? seb.GetWidth(part) : w;
			h = h < 0 ? seb.GetHeight(part) : h;
			for (int yy = 0; yy < h; yy += seb.GetHeight(part)) {
				for (int xx = 0; xx < w; xx += seb.GetWidth(part)) {
					seb.Draw(g, x + xx, y + yy, null, part);
				}
			}
		}

		/// <summary>The left and right edges of part index of count equal parts of left..right,
		/// each inset by margin.</summary>
		public int[] GetEvenlyDivisionArea(int left, int right, int count, int index, int margin)
		{
			int w = (right - left) / count;
			return new int[] { left + w * index + margin, left + w * (index + 1) - margin };
		}
	}
}
