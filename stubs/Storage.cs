// Stand-in for the missing phone game framework's storage: data files shipped with the
// program, and numbered records (saves) kept as files in one data folder.
using System;
using System.IO;

namespace bririlin.unity.io
{
	public static class Storage
	{
		// Where the program's data files are: a "data" folder next to the exe.
		public static string ResourceFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

		// Where records are kept; tests point it at a temporary folder.
		public static string DataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".town");

		// The data file's bytes, or null when it is missing.
		// kind and flag say where the phone kept the file; the game passes only 3 and false.
		public static byte[] Read(int kind, bool flag, string name)
		{
			string path = Path.Combine(ResourceFolder, name);
			return File.Exists(path) ? File.ReadAllBytes(path) : null;
		}
	}

	// Numbered records, each a file rec<id>.dat in Storage.DataFolder.
	public static class RecordStore
	{
		static string PathOf(int id)
		{
			return Path.Combine(Storage.DataFolder, "rec" + id + ".dat");
		}

		// Replaces record id with data. kind names the store; the game uses only 0.
		public static void WriteRecord(int kind, int id, byte[] data)
		{
			Directory.CreateDirectory(Storage.DataFolder);
			File.WriteAllBytes(PathOf(id), data);
		}

		// The record's bytes as last written, or null when it was never written.
		public static byte[] ReadRecord(int id)
		{
			string path = PathOf(id);
			return File.Exists(path) ? File.ReadAllBytes(path) : null;
		}
	}
}
