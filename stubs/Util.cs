// Stand-in for the missing phone game framework: its utility classes (save streams, strings,
// arrays, touch vectors, hit tests, log, easing, language, zip archives) and a game pad device
// with no pad connected.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using java.io;

namespace bririlin.unity.util
{
	// Big-endian values as Java's DataOutputStream writes them.
	public static class StreamUtil
	{
		public static void WriteByte(OutputStream os, sbyte v)
		{
			os.Write(v);
		}

		public static void WriteShort(OutputStream os, short v)
		{
			os.Write(v >> 8);
			os.Write(v);
		}

		public static void WriteInt(OutputStream os, int v)
		{
			os.Write(v >> 24);
			os.Write(v >> 16);
			os.Write(v >> 8);
			os.Write(v);
		}

		public static void WriteLong(OutputStream os, long v)
		{
			WriteInt(os, (int)(v >> 32));
			WriteInt(os, (int)v);
		}

		// 2-byte length, then the UTF-8 bytes. A null string is written as "".
		public static void WriteString(OutputStream os, string s)
		{
			byte[] b = Encoding.UTF8.GetBytes(s ?? "");
			WriteShort(os, (short)b.Length);
			foreach (byte x in b)
				os.Write(x);
		}

		// The next byte; a stream that ends early throws.
		static int Next(InputStream s)
		{
			int b = s.Read();
			if (b < 0)
				throw new EndOfStreamException();
			return b;
		}

		public static sbyte ReadByte(InputStream s)
		{
			return (sbyte)Next(s);
		}

		public static short ReadShort(InputStream s)
		{
			return (short)((Next(s) << 8) | Next(s));
		}

		public static int ReadInt(InputStream s)
		{
			return (Next(s) << 24) | (Next(s) << 16) | (Next(s) << 8) | Next(s);
		}

		public static long ReadLong(InputStream s)
		{
			return ((long)ReadInt(s) << 32) | (uint)ReadInt(s);
		}

		public static string ReadString(InputStream s)
		{
			byte[] b = new byte[(Next(s) << 8) | Next(s)];
			for (int i = 0; i < b.Length; i++)
				b[i] = (byte)Next(s);
			return Encoding.UTF8.GetString(b);
		}
	}

	public static class StringUtil
	{
		// Pads s with pad to width characters: on the left (right-aligned) unless alignLeft.
		// Longer text is returned whole.
		public static string FormatString(string s, int width, char pad, bool alignLeft = false)
		{
			return alignLeft ? s.PadRight(width, pad) : s.PadLeft(width, pad);
		}

		// Every occurrence of from becomes to.
		public static string Replace(string s, string from, string to)
		{
			return s.Replace(from, to);
		}

		// Pieces between the separators, empty ones included ("a\t\tb" gives 3).
		public static string[] Split(string s, string sep)
		{
			return s.Split(new string[] { sep }, StringSplitOptions.None);
		}
	}

	public static class ArrayUtil
	{
		// Array of n items, all value.
		public static T[] Create<T>(int n, T value)
		{
			T[] a = new T[n];
			for (int i = 0; i < n; i++)
				a[i] = value;
			return a;
		}

		// a arrays of b items, all value.
		public static T[][] Dup2<T>(int a, int b, T value)
		{
			T[][] r = new T[a][];
			for (int i = 0; i < a; i++)
				r[i] = Create(b, value);
			return r;
		}
	}

	// A list of objects in Java Vector's manner.
	public class FastVector
	{
		readonly List<object> items = new List<object>();

		public int Size()
		{
			return items.Count;
		}

		public object FirstElement()
		{
			return items[0];
		}

		public object LastElement()
		{
			return items[items.Count - 1];
		}

		public void InsertElementAt(object o, int index)
		{
			items.Insert(index, o);
		}

		public void RemoveElementAt(int index)
		{
			items.RemoveAt(index);
		}

		public void RemoveAllElements()
		{
			items.Clear();
		}
	}

	public class Vector3D
	{
		float x, y, z;

		public void Set(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public void SetX(float x)
		{
			this.x = x;
		}

		public void SetZ(float z)
		{
			this.z = z;
		}

		public float GetX()
		{
			return x;
		}

		public float GetY()
		{
			return y;
		}

		public float GetZ()
		{
			return z;
		}

		public void Add(Vector3D v)
		{
			Add(v.x, v.y, v.z);
		}

		public void Add(float dx, float dy, float dz)
		{
			x += dx;
			y += dy;
			z += dz;
		}
	}

	public static class KairoMath
	{
		// Is (px, py) inside the rectangle at (x, y) of size w×h (right and bottom edges outside)?
		public static bool CheckHitPointRect(int px, int py, int x, int y, int w, int h)
		{
			return px >= x && px < x + w && py >= y && py < y + h;
		}

		// Is (px, pz) inside the polygon of the points' X and Z (even-odd rule)?
		public static bool IsContainPoint(Vector3D[] polygon, float px, float pz)
		{
			bool inside = false;
			for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
			{
				float xi = polygon[i].GetX(), zi = polygon[i].GetZ();
				float xj = polygon[j].GetX(), zj = polygon[j].GetZ();
				if ((zi > pz) != (zj > pz) && px < xi + (xj - xi) * (pz - zi) / (zj - zi))
					inside = !inside;
			}
			return inside;
		}
	}

	public static class Log
	{
		public static void Info(string s)
		{
			Console.Error.WriteLine(s);
		}

		public static void Info(string s, Exception e)
		{
			Console.Error.WriteLine(s);
			if (e != null)
				Console.Error.WriteLine(e);
		}

		public static void Info(Exception e)
		{
			Console.Error.WriteLine(e);
		}
	}

	public static class Graph
	{
		// Value going from 'from' to 'to' over 'frames' frames, at frame t (clamped to 0..frames).
		// type 0 (the only one the game uses) is linear.
		public static int Easing(int from, int to, int frames, int t, int type)
		{
			if (t <= 0)
				return from;
			if (t >= frames)
				return to;
			return from + (to - from) * t / frames;
		}
	}

	public static class Language
	{
		// The game's own text is Japanese, and no other language is provided.
		public static string GetLanguageCode()
		{
			return "ja";
		}

		// Fills <0>, <1>, ... in text from the tab-separated args; a tag with no argument stays.
		public static string LT(string text, string args)
		{
			string[] a = StringUtil.Split(args, "\t");
			return Regex.Replace(text, "<([0-9]+)>", m => {
				int i = int.Parse(m.Groups[1].Value);
				return i < a.Length ? a[i] : m.Value;
			});
		}
	}

	// Reads entries out of a zip archive held in memory.
	public class JarInflater
	{
		readonly ZipArchive zip;

		public JarInflater(byte[] data)
		{
			zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read);
		}

		// The entry's bytes, or null when the archive has no such entry.
		public byte[] GetData(string name)
		{
			ZipArchiveEntry e = zip.GetEntry(name);
			if (e == null)
				return null;
			using (Stream s = e.Open())
			using (MemoryStream m = new MemoryStream())
			{
				s.CopyTo(m);
				return m.ToArray();
			}
		}

		public void Close()
		{
			zip.Dispose();
		}
	}

	// The game pad device; no pad is connected here.
	public class GamePad
	{
		static readonly GamePad instance = new GamePad();

		// Whether the pad asks for the touch areas to be outlined on screen.
		public bool visibleTouchRange_;

		public static GamePad GetInstance()
		{
			return instance;
		}
	}
}
