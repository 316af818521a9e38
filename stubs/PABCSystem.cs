// Stand-in for the PABCSystem runtime unit (console text, sets, typed files, random), which no
// package registry serves. Only the members the game calls; text goes through Console.Out and
// Console.In, typed files hold their records field by field in binary.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PABCSystem
{
	public abstract class AbstractBinaryFile
	{
		internal string name;
		internal FileStream stream;
	}
	
	/// <summary>A file of records of one type, named by AssignFile.</summary>
	public class TypedFile : AbstractBinaryFile
	{
		internal readonly Type type;
		
		public TypedFile(Type type)
		{
			this.type = type;
		}
		
		internal FieldInfo[] Fields()
		{
			return type.GetFields(BindingFlags.Public | BindingFlags.Instance).OrderBy(f => f.MetadataToken).ToArray();
		}
	}
	
	public static class PABCSystem
	{
		public static bool IsConsoleApplication;
		public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();
		
		public static DateTime Now
		{
			get { return DateTime.Now; }
		}
		
		/// <summary>Writes each value as text; bools as True/False.</summary>
		public static void Write(params object[] values)
		{
			foreach (var value in values)
				Console.Out.Write(Convert.ToString(value, CultureInfo.InvariantCulture));
		}
		
		public static void writeln(params object[] values)
		{
			Write(values);
			Console.Out.WriteLine();
		}
		
		/// <summary>One typed line, echoed as typed; throws at the end of the input.</summary>
		public static string ReadlnString()
		{
			Console.Out.Flush();
			var line = Console.ReadLine();
			if (line == null)
				throw new EndOfStreamException("ReadlnString: no input left");
			return line;
		}
		
		/// <summary>Reads the next integer typed; blank lines are passed over.</summary>
		public static void Read(ref int x)
		{
			var text = "";
			while (text == "")
				text = ReadlnString().Trim();
			x = int.Parse(text.Split(' ')[0], CultureInfo.InvariantCulture);
		}
		
		/// <summary>0..n-1.</summary>
		public static int random(int n)
		{
			return Random.Shared.Next(n);
		}
		
		/// <summary>The integers low..high, both included; empty when low > high.</summary>
		public static IEnumerable<int> CreateDiapason(int low, int high)
		{
			return Enumerable.Range(low, Math.Max(0, high - low + 1));
		}
		
		/// <summary>A set of the given values, each diapason counting as all its integers.</summary>
		public static HashSet<object> CreateSet(params object[] items)
		{
			var set = new HashSet<object>();
			foreach (var item in items)
			{
				if (item is IEnumerable<int> diapason)
					foreach (var n in diapason)
						set.Add(n);
				else
					set.Add(item);
			}
			return set;
		}
		
		public static bool InSet(object value, HashSet<object> set)
		{
			return set.Contains(value);
		}
		
		public static string IntToStr(int n)
		{
			return n.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string ClipShortString(string s, int length)
		{
			return s.Length > length ? s.Substring(0, length) : s;
		}
		
		public static void AssignFile(AbstractBinaryFile f, string name)
		{
			f.name = name;
		}
		
		/// <summary>Opens the file for reading from its start; a file not made yet has no records.</summary>
		public static void Reset(AbstractBinaryFile f)
		{
			f.stream = File.Exists(f.name) ? new FileStream(f.name, FileMode.Open, FileAccess.ReadWrite) : null;
		}
		
		/// <summary>Makes the file anew, empty.</summary>
		public static void Rewrite(AbstractBinaryFile f)
		{
			f.stream = new FileStream(f.name, FileMode.Create, FileAccess.ReadWrite);
		}
		
		/// <summary>The next record, boxed; a blank record where none is left.</summary>
		public static object TypedFileRead(TypedFile f)
		{
			var record = Activator.CreateInstance(f.type);
			if (f.stream == null || f.stream.Position >= f.stream.Length)
				return record;
			var reader = new BinaryReader(f.stream, System.Text.Encoding.UTF8, true);
			foreach (var field in f.Fields())
			{
				if (field.FieldType == typeof(int))
					field.SetValue(record, reader.ReadInt32());
				else if (field.FieldType == typeof(bool))
					field.SetValue(record, reader.ReadBoolean());
				else
					field.SetValue(record, reader.ReadString());
			}
			return record;
		}
		
		/// <summary>Writes one record at the file's position.</summary>
		public static void Write(AbstractBinaryFile f, object record)
		{
			var writer = new BinaryWriter(f.stream, System.Text.Encoding.UTF8, true);
			foreach (var field in ((TypedFile)f).Fields())
			{
				var value = field.GetValue(record);
				if (value is int n)
					writer.Write(n);
				else if (value is bool b)
					writer.Write(b);
				else
					writer.Write((string)value ?? "");
			}
			writer.Flush();
		}
		
		public static void CloseFile(AbstractBinaryFile f)
		{
			f.stream?.Dispose();
			f.stream = null;
		}
	}
}

namespace PABCSystem_implementation______
{
	public static class PABCSystem_implementation______
	{
		// The unit needs no set-up here: its state is made when first used.
		public static void __InitModule__()
		{
		}
	}
}

namespace __RunMode_implementation______
{
	public static class __RunMode_implementation______
	{
		// The run mode needs no set-up here: the game always runs as a console program.
		public static void __InitModule__()
		{
		}
	}
}
