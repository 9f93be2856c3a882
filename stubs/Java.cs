// Stand-in for the missing phone game framework: the small Java-like runtime
// (strings, arrays, random numbers, vectors, byte streams) the game was written against.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace java.lang
{
	public static class StringEx
	{
		public static int Length(string s)
		{
			return s.Length;
		}

		// Java substring(begin): from begin to the end.
		public static string SubstringJ(string s, int begin)
		{
			return s.Substring(begin);
		}

		// Java substring(begin, end): end is exclusive. Also callable as s.SubstringJ(b, e).
		public static string SubstringJ(this string s, int begin, int end)
		{
			return s.Substring(begin, end - begin);
		}
	}

	public static class JSystem
	{
		// Like System.arraycopy.
		public static void Arraycopy(Array src, int srcPos, Array dest, int destPos, int length)
		{
			Array.Copy(src, srcPos, dest, destPos, length);
		}

		public static long CurrentTimeMillis()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}

		public static void Gc()
		{
			GC.Collect();
		}
	}

	public static class JString
	{
		// new String(bytes), read as UTF-8.
		public static string New(byte[] data)
		{
			return Encoding.UTF8.GetString(data);
		}

		public static string ValueOf(long n)
		{
			return n.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public static class JMath
	{
		// Java's abs: the most negative value stays negative instead of throwing.
		public static int Abs(int n)
		{
			return n < 0 ? -n : n;
		}

		public static long Abs(long n)
		{
			return n < 0 ? -n : n;
		}

		public static float Abs(float n)
		{
			return Math.Abs(n);
		}
	}

	public static class JInteger
	{
		// Like Integer.parseInt: optional sign and digits only; anything else throws FormatException.
		public static int ParseInt(string s)
		{
			int n;
			if (!int.TryParse(s, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out n))
				throw new FormatException("For input string: \"" + s + "\"");
			return n;
		}
	}

	public static class JLong
	{
		// Like Long.parseLong.
		public static long ParseLong(string s)
		{
			long n;
			if (!long.TryParse(s, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out n))
				throw new FormatException("For input string: \"" + s + "\"");
			return n;
		}
	}

	public class JRuntime
	{
		static readonly JRuntime runtime = new JRuntime();

		public static JRuntime GetRuntime()
		{
			return runtime;
		}

		// Bytes the process holds that the managed heap is not using.
		public long FreeMemory()
		{
			long free = System.Diagnostics.Process.GetCurrentProcess().WorkingSet64 - GC.GetTotalMemory(false);
			return free < 0 ? 0 : free;
		}
	}
}

namespace java.util
{
	public static class JTool
	{
		// Jagged array of type T with the given lengths, e.g. MakeArray<int[][]>(new int[]{3, 4}).
		// Levels past the given lengths stay null, as in Java's new int[3][].
		public static T MakeArray<T>(int[] dims)
		{
			return (T)Make(typeof(T), dims, 0);
		}

		static object Make(Type arrayType, int[] dims, int level)
		{
			Type elem = arrayType.GetElementType();
			Array a = Array.CreateInstance(elem, dims[level]);
			if (level + 1 < dims.Length)
			{
				for (int i = 0; i < a.Length; i++)
					a.SetValue(Make(elem, dims, level + 1), i);
			}
			return a;
		}
	}

	// java.util.Random's generator (48-bit linear congruential).
	public class JRandom
	{
		long seed;

		public JRandom() : this(DateTime.Now.Ticks)
		{
		}

		public JRandom(long seed)
		{
			this.seed = (seed ^ 0x5DEECE66DL) & ((1L << 48) - 1);
		}

		int Next(int bits)
		{
			seed = (seed * 0x5DEECE66DL + 0xBL) & ((1L << 48) - 1);
			return (int)((ulong)seed >> (48 - bits));
		}

		// Any int, negative ones included.
		public int NextInt()
		{
			return Next(32);
		}
	}

	public class Vector
	{
		readonly List<object> items = new List<object>();

		public void AddElement(object o)
		{
			items.Add(o);
		}

		public object ElementAt(int i)
		{
			return items[i];
		}

		public int Size()
		{
			return items.Count;
		}
	}
}

namespace java.io
{
	// Reads bytes from an array.
	public class InputStream
	{
		readonly byte[] data;
		int pos;

		public InputStream(byte[] data)
		{
			this.data = data;
		}

		// The next byte as 0-255, or -1 at the end.
		public int Read()
		{
			return pos < data.Length ? data[pos++] : -1;
		}
	}

	// Collects written bytes.
	public class OutputStream
	{
		readonly MemoryStream buf = new MemoryStream();

		// Writes the low 8 bits of b.
		public void Write(int b)
		{
			buf.WriteByte((byte)b);
		}

		public byte[] ToByteArray()
		{
			return buf.ToArray();
		}
	}
}
