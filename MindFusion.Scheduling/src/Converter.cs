using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.IO;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Implements a not thread-safe converter.
	/// </summary>
	internal sealed class Converter
	{
		/// <summary>
		/// The private constructor stops instances from being created; every member is static.
		/// </summary>
		private Converter()
		{
		}

		#region Process Methods

		/// <summary>
		/// Any text that bool.Parse rejects, null included, gives false instead of an exception.
		/// </summary>
		public static bool ToBoolean(string s)
		{
			try
			{
				return bool.Parse(s);
			}
			catch
			{
				return false;
			}
		}

		public static string FromBoolean(bool val)
		{
			return val.ToString();
		}

		public static decimal ToDecimal(string s)
		{
			try
			{
				// The invariant culture is tried first so that text from FromDecimal parses the
				// same on every machine; the current culture only handles text typed by hand, and
				// zero is returned when both fail.
				return decimal.Parse(s, _invariant);
			}
			catch
			{
				try
				{
					return decimal.Parse(s, CultureInfo.CurrentCulture);
				}
				catch
				{
					return new decimal(0);
				}
			}
		}

		public static string FromDecimal(decimal val)
		{
			return val.ToString(_invariant);
		}

		public static float ToSingle(string s)
		{
			// Any casing of "nan" returns NaN before parsing is tried.
			if (s.ToLower() == "nan") return float.NaN;
			try
			{
				return float.Parse(s, _invariant);
			}
			catch
			{
				try
				{
					return float.Parse(s, CultureInfo.CurrentCulture);
				}
				catch
				{
					return 0.0f;
				}
			}
		}

		public static string FromSingle(float val)
		{
			return val.ToString(_invariant);
		}

		public static double ToDouble(String s)
		{
			if (s.ToLower() == "nan") return double.NaN;
			try
			{
				return Double.Parse(s, _invariant);
			}
			catch
			{
				try
				{
					return Double.Parse(s, CultureInfo.CurrentCulture);
				}
				catch
				{
					return 0.0;
				}
			}
		}

		public static string FromDouble(double val)
		{
			return val.ToString(_invariant);
		}

		public static Byte ToByte(string s)
		{
			try
			{
				// NumberStyles.Any lets signs, currency symbols and thousands separators through;
				// if the current-culture retry also fails, its exception goes to the caller.
				return Byte.Parse(s, System.Globalization.NumberStyles.Any, _invariant);
			}
			catch
			{
				return Byte.Parse(s, System.Globalization.NumberStyles.Any, CultureInfo.CurrentCulture);
			}
		}

		public static string FromByte(Byte val)
		{
			return val.ToString(_invariant);
		}

		public static SByte ToSByte(string s)
		{
			try
			{
				return SByte.Parse(s, NumberStyles.Any, _invariant);
			}
			catch
			{
				return SByte.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture);
			}
		}

		public static string FromSByte(SByte val)
		{
			return val.ToString(_invariant);
		}

		public static UInt16 ToUint16(string s)
		{
			try
			{
				return UInt16.Parse(s, System.Globalization.NumberStyles.Any, _invariant);
			}
			catch
			{
				return UInt16.Parse(s, System.Globalization.NumberStyles.Any, CultureInfo.CurrentCulture);
			}
		}

		public static string FromUInt16(UInt16 val)
		{
			return val.ToString(_invariant);
		}

		public static UInt32 ToUint32(string s)
		{
			try
			{
				return UInt32.Parse(s, System.Globalization.NumberStyles.Any, _invariant);
			}
			catch
			{
				return UInt32.Parse(s, System.Globalization.NumberStyles.Any, CultureInfo.CurrentCulture);
			}
		}

		public static string FromUInt32(UInt32 val)
		{
			return val.ToString(_invariant);
		}

		public static UInt64 ToUint64(string s)
		{
			try
			{
				return UInt64.Parse(s, System.Globalization.NumberStyles.Any, _invariant);
			}
			catch
			{
				return UInt64.Parse(s, System.Globalization.NumberStyles.Any, CultureInfo.CurrentCulture);
			}
		}

		public static string FromUInt64(UInt64 val)
		{
			return val.ToString(_invariant);
		}

		public static char ToChar(string s)
		{
			// An empty string gives 'A'; a longer string keeps only its first character.
			if (s.Length > 0) return s[0];
			return 'A';
		}

		public static string FromChar(char val)
		{
			return val.ToString(_invariant);
		}

		public static Int16 ToInt16(string s)
		{
			try
			{
				return Int16.Parse(s, System.Globalization.NumberStyles.Any, _invariant);
			}
			catch
			{
				return Int16.Parse(s, System.Globalization.NumberStyles.Any, CultureInfo.CurrentCulture);
			}
		}

		public static string FromInt16(Int16 val)
		{
			return val.ToString(_invariant);
		}

		public static Int32 ToInt32(string s)
		{
			try
			{
				// Parsing uses the default integer style rather than NumberStyles.Any, so
				// separators are rejected; a failure in the current-culture retry is thrown.
				return Int32.Parse(s, _invariant);
			}
			catch
			{
				return Int32.Parse(s, CultureInfo.CurrentCulture);
			}
		}

		public static Int32 ToInt32(string s, int defaultValue)
		{
			// Null, empty or unparsable text gives defaultValue, for example ("12a", 5) returns 5.
			if (string.IsNullOrEmpty(s))
				return defaultValue;

			try
			{
				return Int32.Parse(s, _invariant);
			}
			catch
			{
				try
				{
					return Int32.Parse(s, CultureInfo.CurrentCulture);
				}
				catch
				{
					return defaultValue;
				}
			}
		}

		public static string FromInt32(Int32 val)
		{
			return val.ToString(_invariant);
		}

		public static Int64 ToInt64(string s)
		{
			try
			{
				return Int64.Parse(s, System.Globalization.NumberStyles.Any, _invariant);
			}
			catch
			{
				return Int64.Parse(s, System.Globalization.NumberStyles.Any, CultureInfo.CurrentCulture);
			}
		}

		public static string FromInt64(Int64 val)
		{
			return val.ToString(_invariant);
		}

		public static Color ColorFromName(string name)
		{
			Type type = typeof(Color);
			// The name must match a public static Color property of type Color, case-sensitively,
			// so "Red" returns Color.Red while "red" throws.
			PropertyInfo prop = type.GetProperty(name, typeof(Color));
			if (prop == null)
			{
				throw new ArgumentException("Not a named color.");
			}

			return (Color)prop.GetValue(null, null);
		}

		/// <summary>
		/// Converts the specified string representation of a color into the color.
		/// </summary>
		/// <param name="s">The color string, which must contain name in #AARRGGBB format.</param>
		/// <returns>The color represented by the specified string.</returns>
		public static Color ToColor(string s)
		{
			// "Empty" is the marker FromColor writes for Color.Empty, so it is checked before the
			// named-color lookup.
			if (s == "Empty")
			{
				return Color.Empty;
			}

			try
			{
				return ColorFromName(s);
			}
			catch (ArgumentException) {}

			// After the name lookup fails, only "#AARRGGBB" is accepted; "#FF0000" (7 chars), a
			// missing '#' or non-hex digits give Color.Black.
			if (s.Length != 9)
				return Color.Black;

			if (s[0] != '#')
				return Color.Black;

			int a, r, g, b;
			try
			{
				// Each channel is two hex digits; "#80FF0000" gives a=128, r=255, g=0, b=0.
				a = int.Parse(s.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
				r = int.Parse(s.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
				g = int.Parse(s.Substring(5, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
				b = int.Parse(s.Substring(7, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
			}
			catch
			{
				return Color.Black;
			}

			return Color.FromArgb(a, r, g, b);
		}

		public static string FromColor(Color val)
		{
			if (val.IsEmpty)
			{
				return "Empty";
			}

			// Named colors are also written as hex, so Color.Red gives "#FFFF0000", which ToColor
			// reads back.
			return
				"#" + 
				val.A.ToString("X2") + 
				val.R.ToString("X2") +
				val.G.ToString("X2") +
				val.B.ToString("X2");
		}

		public static Stream ToStreamV4(string s)
		{
			// Integer division drops a trailing odd character: "0AFF1" yields two bytes, 0x0A and
			// 0xFF.
			int length = s.Length/2;

			byte[] bytes = new byte[length];
			for (int i = 0; i < length; ++i)
			{
				string chars = s.Substring(i * 2, 2);
				bytes[i] = byte.Parse(chars, System.Globalization.NumberStyles.HexNumber);
			}

			return new MemoryStream(bytes);
		}

		public static string FromStreamV4(MemoryStream val)
		{
			int length = (int)val.Length;
			// GetBuffer can return more bytes than were written, so the loop runs only to Length;
			// the stream position is ignored.
			byte[] bytes = val.GetBuffer();

			System.Text.StringBuilder res = new System.Text.StringBuilder(2 * length + 1);
			for (uint i = 0; i < length; ++i)
			{
				res.AppendFormat(_invariant, "{0:X2}", bytes[i]);
			}
			
			return res.ToString();
		}

		public static Stream ToStream(string s)
		{
			byte[] bytes = System.Convert.FromBase64String(s);
			// The stream is created non-writable over the decoded bytes.
			return new MemoryStream(bytes, false);
		}

		public static string FromStream(Stream val)
		{
			int length = (int)val.Length;
			byte[] bytes = new byte[length];
			// Seeking to the start means the whole stream is encoded whatever its current
			// position.
			val.Seek(0, System.IO.SeekOrigin.Begin);
			val.Read(bytes, 0, length);
			return System.Convert.ToBase64String(bytes, 0, bytes.Length);
		}

		public static string FromEnum(object val)
		{
			return val.ToString();
		}

		public static object ToEnum(Type type, string s)
		{
			// A null type or empty text gives null rather than an exception.
			if (type == null || string.IsNullOrEmpty(s))
				return null;
			
			try
			{
				// A name is looked up as a public static field; a name with no field throws an
				// ArgumentException, which leads on to the numeric lookup below.
				FieldInfo typeField = type.GetField(s);
				if (typeField == null)
				{
					throw new ArgumentException("Not an enum.");
				}

				return typeField.GetValue(null);
			}
			catch (ArgumentException)
			{
				// Try numeric value.
				try
				{
					// The text is parsed as an integer and compared with each public static field
					// value unboxed as int; the first match is returned, and null is returned when
					// no field matches.
					int number = ToInt32(s);
					FieldInfo[] fields = type.GetFields(BindingFlags.Public | BindingFlags.Static);
					foreach (FieldInfo field in fields)
					{
						var value = field.GetValue(null);
						if ((int)value == number)
							return value;
					}
				}
				catch (ArgumentException)
				{
				}

				return null;
			}
		}

		#endregion

		/// <summary>
		/// Shared by every parse and format call in the class.
		/// </summary>
		static CultureInfo _invariant = CultureInfo.InvariantCulture;
	}
}
