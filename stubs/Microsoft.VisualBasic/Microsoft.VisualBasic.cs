// Stand-in du runtime Microsoft.VisualBasic pour Mono sous Linux (le Mono de Debian n'en a pas).
// Seuls les membres appelés par Data2SQL, DB et VP2read sont là ; ils suivent la culture courante
// comme le runtime VB (fr-FR : "12,5"). MsgBox affiche une vraie boîte de dialogue.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
	public enum MsgBoxResult { Ok = 1, Cancel = 2, Abort = 3, Retry = 4, Ignore = 5, Yes = 6, No = 7 }

	[Flags]
	public enum MsgBoxStyle { OkOnly = 0, OkCancel = 1, AbortRetryIgnore = 2, YesNoCancel = 3, YesNo = 4, RetryCancel = 5, Critical = 16, Question = 32, Exclamation = 48, Information = 64 }

	public enum OpenMode { Input = 1, Output = 2, Random = 4, Append = 8, Binary = 32 }
	public enum OpenAccess { Default = -1, Read = 1, Write = 2, ReadWrite = 3 }
	public enum OpenShare { Default = -1, Shared = 0, LockReadWrite = 1, LockWrite = 2, LockRead = 3 }
	public enum DateInterval { Year, Quarter, Month, DayOfYear, Day, WeekOfYear, Weekday, Hour, Minute, Second }
	public enum FirstDayOfWeek { System = 0, Sunday = 1, Monday = 2, Tuesday = 3, Wednesday = 4, Thursday = 5, Friday = 6, Saturday = 7 }
	public enum FirstWeekOfYear { System = 0, Jan1 = 1, FirstFourDays = 2, FirstFullWeek = 3 }
	public enum CompareMethod { Binary = 0, Text = 1 }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class HideModuleNameAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class VBFixedArrayAttribute : Attribute
	{
		public VBFixedArrayAttribute(int UpperBound1) { }
	}

	public sealed class Interaction
	{
		public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly, object Title = null)
		{
			MessageBoxButtons buttons = (MessageBoxButtons)((int)Buttons & 7);
			MessageBoxIcon icon = MessageBoxIcon.None;
			switch ((int)Buttons & 0x70)
			{
				case 16: icon = MessageBoxIcon.Error; break;
				case 32: icon = MessageBoxIcon.Question; break;
				case 48: icon = MessageBoxIcon.Warning; break;
				case 64: icon = MessageBoxIcon.Information; break;
			}
			string title = Title == null ? Application.ProductName : Title.ToString();
			return (MsgBoxResult)(int)MessageBox.Show(Convert.ToString(Prompt), title, buttons, icon);
		}
	}

	public sealed class Strings
	{
		public static string Replace(string Expression, string Find, string Replacement, int Start = 1, int Count = -1, CompareMethod Compare = CompareMethod.Binary)
		{
			if (Expression == null) return null;
			string text = Expression.Substring(Start - 1);
			if (string.IsNullOrEmpty(Find) || Count == 0) return text;
			StringBuilder sb = new StringBuilder();
			int pos = 0, done = 0, found;
			while ((Count < 0 || done < Count) && (found = text.IndexOf(Find, pos, StringComparison.Ordinal)) >= 0)
			{
				sb.Append(text, pos, found - pos).Append(Replacement);
				pos = found + Find.Length;
				done++;
			}
			return sb.Append(text.Substring(pos)).ToString();
		}

		public static string Format(object Expression, string Style = "")
		{
			IFormattable value = Expression as IFormattable;
			return value == null ? Convert.ToString(Expression) : value.ToString(Style, CultureInfo.CurrentCulture);
		}

		public static char Chr(int CharCode) { return (char)CharCode; }

		public static string Space(int Number) { return new string(' ', Number); }
	}

	public sealed class Conversion
	{
		public static double Fix(double Number) { return Math.Truncate(Number); }

		public static double Val(object Expression)
		{
			string text = Expression as string;
			if (text == null) return Convert.ToDouble(Expression, CultureInfo.InvariantCulture);
			int end = 0;
			text = text.Replace(" ", "").Replace("\t", "");
			while (end < text.Length && (char.IsDigit(text[end]) || text[end] == '.' || (end == 0 && (text[0] == '-' || text[0] == '+')))) end++;
			double result;
			return double.TryParse(text.Substring(0, end), NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0.0;
		}
	}

	public sealed class Information
	{
		public static bool IsDBNull(object Expression) { return Expression is DBNull; }

		public static int UBound(Array Array, int Rank = 1) { return Array.GetUpperBound(Rank - 1); }
	}

	public sealed class DateAndTime
	{
		public static DateTime Now { get { return DateTime.Now; } }

		public static long DateDiff(DateInterval Interval, DateTime Date1, DateTime Date2, FirstDayOfWeek DayOfWeek = FirstDayOfWeek.Sunday, FirstWeekOfYear WeekOfYear = FirstWeekOfYear.Jan1)
		{
			if (Interval != DateInterval.Second) throw new NotSupportedException(Interval.ToString());
			return (Date2.Ticks - Date1.Ticks) / TimeSpan.TicksPerSecond;
		}

		public static long DateDiff(string Interval, object Date1, object Date2, FirstDayOfWeek DayOfWeek = FirstDayOfWeek.Sunday, FirstWeekOfYear WeekOfYear = FirstWeekOfYear.Jan1)
		{
			if (!string.Equals(Interval, "s", StringComparison.OrdinalIgnoreCase)) throw new NotSupportedException(Interval);
			return DateDiff(DateInterval.Second, CompilerServices.Conversions.ToDate(Date1), CompilerServices.Conversions.ToDate(Date2), DayOfWeek, WeekOfYear);
		}

		public static int Weekday(DateTime DateValue, FirstDayOfWeek DayOfWeek = FirstDayOfWeek.Sunday)
		{
			return ((int)DateValue.DayOfWeek - ((int)DayOfWeek - 1) + 7) % 7 + 1;
		}
	}

	public sealed class FileSystem
	{
		private static readonly Dictionary<int, FileStream> streams = new Dictionary<int, FileStream>();
		private static readonly Dictionary<int, StreamReader> readers = new Dictionary<int, StreamReader>();

		public static void FileOpen(int FileNumber, string FileName, OpenMode Mode, OpenAccess Access = OpenAccess.Default, OpenShare Share = OpenShare.Default, int RecordLength = -1)
		{
			if (streams.ContainsKey(FileNumber)) throw new IOException("Le fichier " + FileNumber + " est déjà ouvert.");
			FileMode mode = Mode == OpenMode.Input ? FileMode.Open : Mode == OpenMode.Append ? FileMode.Append : FileMode.Create;
			FileStream stream = new FileStream(FileName, mode, Mode == OpenMode.Input ? FileAccess.Read : FileAccess.Write, FileShare.ReadWrite);
			streams[FileNumber] = stream;
			if (Mode == OpenMode.Input) readers[FileNumber] = new StreamReader(stream, Encoding.Default);
		}

		public static void PrintLine(int FileNumber, params object[] Output)
		{
			List<string> texts = new List<string>();
			foreach (object value in Output ?? new object[0]) texts.Add(Convert.ToString(value, CultureInfo.CurrentCulture));
			byte[] bytes = Encoding.Default.GetBytes(string.Join("\t", texts) + Environment.NewLine);
			streams[FileNumber].Write(bytes, 0, bytes.Length);
		}

		public static string LineInput(int FileNumber)
		{
			string line = readers[FileNumber].ReadLine();
			if (line == null) throw new EndOfStreamException("Lecture au-delà de la fin du fichier.");
			return line;
		}

		public static void FileClose(params int[] FileNumbers)
		{
			foreach (int number in FileNumbers.Length == 0 ? new List<int>(streams.Keys).ToArray() : FileNumbers)
			{
				FileStream stream;
				if (!streams.TryGetValue(number, out stream)) continue;
				readers.Remove(number);
				streams.Remove(number);
				stream.Dispose();
			}
		}
	}
}

namespace Microsoft.VisualBasic.CompilerServices
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class StandardModuleAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DesignerGeneratedAttribute : Attribute { }

	public sealed class ProjectData
	{
		[ThreadStatic] private static Exception lastError;

		public static void SetProjectError(Exception ex) { lastError = ex; }

		public static void ClearProjectError() { lastError = null; }

		public static void EndApp()
		{
			FileSystem.FileClose();
			Environment.Exit(0);
		}
	}

	public sealed class Utils
	{
		public static Array CopyArray(Array arySrc, Array aryDest)
		{
			if (arySrc != null) Array.Copy(arySrc, aryDest, Math.Min(arySrc.Length, aryDest.Length));
			return aryDest;
		}
	}

	public sealed class Operators
	{
		public static int CompareString(string Left, string Right, bool TextCompare)
		{
			int result = TextCompare
				? string.Compare(Left ?? "", Right ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)
				: string.CompareOrdinal(Left ?? "", Right ?? "");
			return Math.Sign(result);
		}
	}

	public sealed class Conversions
	{
		private static object Number(object Value)
		{
			if (Value == null) return 0;
			if (Value is DBNull) throw new InvalidCastException("Conversion du type 'DBNull' en nombre non valide.");
			string text = Value as string;
			if (text == null) return Value;
			double result;
			if (!double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out result))
				throw new InvalidCastException("La conversion de la chaîne \"" + text + "\" en nombre n'est pas valide.");
			return result;
		}

		public static string ToString(object Value)
		{
			if (Value is bool) return (bool)Value ? "True" : "False";
			return Convert.ToString(Value, CultureInfo.CurrentCulture);
		}

		public static bool ToBoolean(object Value)
		{
			string text = Value as string;
			if (text != null && bool.TryParse(text, out bool result)) return result;
			return Convert.ToDouble(Number(Value), CultureInfo.CurrentCulture) != 0.0;
		}

		public static byte ToByte(object Value) { return Convert.ToByte(Number(Value), CultureInfo.CurrentCulture); }

		public static short ToShort(object Value) { return Convert.ToInt16(Number(Value), CultureInfo.CurrentCulture); }

		public static int ToInteger(object Value) { return Convert.ToInt32(Number(Value), CultureInfo.CurrentCulture); }

		public static ulong ToULong(object Value)
		{
			object number = Number(Value);
			if (number is double || number is float) return Convert.ToUInt64(Math.Round(Convert.ToDouble(number)));
			return Convert.ToUInt64(number, CultureInfo.CurrentCulture);
		}

		public static float ToSingle(object Value) { return Convert.ToSingle(Number(Value), CultureInfo.CurrentCulture); }

		public static double ToDouble(object Value) { return Convert.ToDouble(Number(Value), CultureInfo.CurrentCulture); }

		public static DateTime ToDate(object Value)
		{
			if (Value is DateTime) return (DateTime)Value;
			string text = Value as string;
			if (text == null) throw new InvalidCastException("Conversion en type 'Date' non valide.");
			return DateTime.Parse(text, CultureInfo.CurrentCulture);
		}
	}
}

namespace Microsoft.VisualBasic.FileIO
{
	public enum FieldType { Delimited, FixedWidth }

	public class MalformedLineException : Exception
	{
		public MalformedLineException(string message, long lineNumber) : base(message) { LineNumber = lineNumber; }

		public long LineNumber { get; }
	}

	// Lecture d'un fichier délimité : champs entre guillemets, blancs retirés, lignes vides sautées.
	public class TextFieldParser : IDisposable
	{
		private readonly StreamReader reader;
		private string[] delimiters = new string[0];
		private long lineNumber;

		public TextFieldParser(string path) { reader = new StreamReader(path, Encoding.Default, true); }

		public FieldType TextFieldType { get; set; }

		public bool EndOfData
		{
			get
			{
				while (reader.Peek() == '\r' || reader.Peek() == '\n')
				{
					reader.ReadLine();
					lineNumber++;
				}
				return reader.Peek() < 0;
			}
		}

		public void SetDelimiters(params string[] delimiters) { this.delimiters = delimiters; }

		public string[] ReadFields()
		{
			if (EndOfData) return null;
			string line = reader.ReadLine();
			lineNumber++;
			List<string> fields = new List<string>();
			int pos = 0;
			while (true)
			{
				string field;
				int start = pos;
				while (pos < line.Length && char.IsWhiteSpace(line[pos]) && !IsDelimiter(line, pos)) pos++;
				if (pos < line.Length && line[pos] == '"')
				{
					StringBuilder sb = new StringBuilder();
					pos++;
					while (true)
					{
						if (pos >= line.Length) throw Malformed();
						if (line[pos] == '"')
						{
							if (pos + 1 < line.Length && line[pos + 1] == '"') { sb.Append('"'); pos += 2; continue; }
							pos++;
							break;
						}
						sb.Append(line[pos++]);
					}
					while (pos < line.Length && char.IsWhiteSpace(line[pos]) && !IsDelimiter(line, pos)) pos++;
					if (pos < line.Length && !IsDelimiter(line, pos)) throw Malformed();
					field = sb.ToString();
				}
				else
				{
					while (pos < line.Length && !IsDelimiter(line, pos)) pos++;
					field = line.Substring(start, pos - start).Trim();
				}
				fields.Add(field);
				if (pos >= line.Length) return fields.ToArray();
				pos += DelimiterAt(line, pos).Length;
			}
		}

		private MalformedLineException Malformed()
		{
			return new MalformedLineException("Line " + lineNumber + " cannot be parsed using the current Delimiters.", lineNumber);
		}

		private string DelimiterAt(string line, int pos)
		{
			foreach (string delimiter in delimiters)
				if (string.CompareOrdinal(line, pos, delimiter, 0, delimiter.Length) == 0) return delimiter;
			return null;
		}

		private bool IsDelimiter(string line, int pos) { return DelimiterAt(line, pos) != null; }

		public void Dispose() { reader.Dispose(); }
	}
}
