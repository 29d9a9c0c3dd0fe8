using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;

namespace MindFusion
{
	/// <summary>
	/// Converts a value of a primitive type to another primitive type.
	/// </summary>
	internal sealed class Convert
	{
		/// <summary>
		/// Holds only static members, so the private constructor keeps instances from being
		/// created.
		/// </summary>
		private Convert(){}

		/// <summary>
		/// Fixed culture so text written by the From methods reads back the same on any machine,
		/// e.g. 1.5 is always "1.5", never "1,5".
		/// </summary>
		private static CultureInfo _culture = new CultureInfo("en-US");

        /// <summary>
        /// Convert a string to a single-precision floating point number.
        /// </summary>
        /// <param name="s">The string representation of the number</param>
        /// <returns>
        /// A single-precision floating point number that represents the string.
        /// </returns>
        public static float ToSingle(string s)
        {
            // Invariant text is tried first; the current culture is a fallback for values typed by
            // hand. If both fail the result is 0, so bad input never throws.
            try
            {
				return float.Parse(s, _culture);
			}
			catch
			{
				try
				{
					return float.Parse(s, CultureInfo.CurrentCulture);
				}
				catch
				{
					return 0f;
				}
			}
        }

        /// <summary>
        /// Convert a single-precision floating point number to a string.
        /// </summary>
        /// <param name="val">The single-precision floating point number</param>
        /// <returns>
        /// A string that represents the specified number.
        /// </returns>
        public static string FromSingle(float val)
        {
			return val.ToString(_culture);
        }

        /// <summary>
        /// Convert a string to an double-precision floating point number.
        /// </summary>
        /// <param name="s">The string representation of the number</param>
        /// <returns>
        /// An double-precision floating point number that represents the string.
        /// </returns>
        public static double ToDouble(string s)
        {
            // Same two-step parse as ToSingle: fixed culture, then current culture, then 0 when
            // neither accepts the string.
            try
            {
				return double.Parse(s, _culture);
			}
			catch
			{
				try
				{
					return double.Parse(s, CultureInfo.CurrentCulture);
				}
				catch
				{
					return 0;
				}
			}
        }

        /// <summary>
        /// Convert an double-precision floating point number to a string.
        /// </summary>
        /// <param name="val">The double-precision floating point number</param>
        /// <returns>
        /// A string that represents the specified number.
        /// </returns>
        public static string FromDouble(double val)
        {
			return val.ToString(_culture);
        }

        /// <summary>
        /// Convert a string to a 16-bit signed integer.
        /// </summary>
        /// <param name="s">The string representation of the number</param>
        /// <returns>
        /// An 16-bit signed integer that represents the string.
        /// </returns>
        public static short ToInt16(string s)
        {
            // Unlike the floating point parsers, a string that fails in both cultures throws from
            // the second attempt instead of yielding 0.
            try
            {
				return short.Parse(s, NumberStyles.Any, _culture);
			}
			catch
			{
                //second attempt
				return short.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture);
			}
        }

        /// <summary>
        /// Convert a 16-bit signed integer to a string.
        /// </summary>
        /// <param name="val">The 16-bit signed integer</param>
        /// <returns>
        /// A string that represents the specified number.
        /// </returns>
        public static string FromInt16(short val)
        {
			return val.ToString(_culture);
        }

        /// <summary>
        /// Convert a string to a 32-bit signed integer.
        /// </summary>
        /// <param name="s">The string representation of the number</param>
        /// <returns>
        /// A 32-bit signed integer that represents the string.
        /// </returns>
        public static int ToInt32(string s)
        {
            // Uses the default integer style, so a thousands separator that ToInt16 and ToInt64
            // would accept fails here; a failure in both cultures throws.
            try
            {
				return int.Parse(s, _culture);
			}
			catch
			{
                //second attempt
				return int.Parse(s, CultureInfo.CurrentCulture);
			}
        }

        /// <summary>
        /// Convert a 32-bit signed integer to a string.
        /// </summary>
        /// <param name="val">The 32-bit signed integer</param>
        /// <returns>
        /// A string that represents the specified number.
        /// </returns>
        public static string FromInt32(int val)
        {
			return val.ToString(_culture);
        }

        /// <summary>
        /// Convert a string to a 64-bit signed integer.
        /// </summary>
        /// <param name="s">The string representation of the number</param>
        /// <returns>
        /// A 64-bit signed integer that represents the string.
        /// </returns>
        public static long ToInt64(string s)
        {
            try
            {
				return long.Parse(s, NumberStyles.Any, _culture);
			}
			catch
			{
                //second attempt
				return long.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture);
			}
        }

        /// <summary>
        /// Convert a 64-bit signed integer to a string.
        /// </summary>
        /// <param name="val">The 64-bit signed integer</param>
        /// <returns>
        /// A string that represents the specified number.
        /// </returns>
        public static string FromInt64(long val)
        {
			return val.ToString(_culture);
        }

		/// <summary>
		/// Converts a color value from a string. Supports arbitrary colors in the format of #AARRGGBB where AA
		/// represents alpha component of the color, RR, GG, and BB represents the red, green, and blue component of the color.
		/// </summary>
		/// <param name="s">The string representation of the color value</param>
		/// <returns></returns>
		public static Color ToColor(string s)
		{
			// The empty string is the text form of Color.Empty, matching FromColor.
			if (s == "")
			{
				return Color.Empty;
			}
			
			// Anything not shaped like "#AARRGGBB" is looked up by name among the static Color
			// properties, ignoring case, e.g. "red" gives Color.Red; an unknown name gives Black.
			if (s.Length != 9 || s[0] != '#')
			{
				PropertyInfo[] props = typeof(Color).GetProperties();

				foreach (PropertyInfo pi in props)
				{
					MethodInfo method = pi.GetGetMethod();

					if (method != null && method.IsStatic && pi.Name.ToLower() == s.ToLower())
					{
						return (Color)pi.GetValue(null, null);
					}
				}

				return Color.Black;
			}

			int alpha, red, green, blue;

			try
			{
				// Each pair is two hex digits, e.g. "#FF1E90FF" gives alpha 255, red 30, green
				// 144, blue 255.
				alpha = int.Parse(s.Substring(1, 2), NumberStyles.AllowHexSpecifier);
				red = int.Parse(s.Substring(3, 2), NumberStyles.AllowHexSpecifier);
				green = int.Parse(s.Substring(5, 2), NumberStyles.AllowHexSpecifier);
				blue = int.Parse(s.Substring(7, 2), NumberStyles.AllowHexSpecifier);
			}
			catch
			{
				return Color.Black;
			}

			// Zero alpha reads back as Color.Empty; any other alpha is kept in the colour.
			if (alpha == 0)
				return Color.Empty;

			return Color.FromArgb(alpha, red, green, blue);
		}

		/// <summary>
		/// Converts a color value to its string representation.
		/// </summary>
		/// <param name="val">The color value</param>
		/// <returns>A string representation of the color</returns>
		public static string FromColor(Color val)
		{
			// Empty becomes "", which ToColor maps back to Color.Empty.
			if (val.Equals(Color.Empty))
			{
				return "";
			}

			string result;
			// Writes "#AARRGGBB" with upper-case hex, e.g. opaque red is "#FFFF0000".
			result = "#" + val.A.ToString("X2");
			result += val.R.ToString("X2");
			result += val.G.ToString("X2");
			result += val.B.ToString("X2");

			return result;
		}

		/// <summary>
		/// Converts the string to a font.
		/// </summary>
		/// <param name="s">String representing the font.</param>
		/// <returns>A new <see cref="Font">Font</see> representation of the string if it was possible; otherwise it returns null.</returns>
		public static Font ToFont(string s)
		{
			// Expects the FromFont form "Name, 12pt, style=Bold"; fewer than two comma parts
			// gives null, and commas after the second stay in the style part. A null string throws here.
			if (s.Length == 0)
				return null;

			string[] parts = s.Split(new char[] { ',' }, 3);

			if(parts.Length < 2)
				return null;

			string family = parts[0].Trim();
			string size = parts[1].Trim();
			
			// there could be a suffix in size like: '16.2pt'
			int i = 0;

			// Keeps only the leading digits and dots of the size, so "16.2pt" becomes "16.2"; a
			// size with no leading digit parses as 0.
			for (; i < size.Length; ++i)
				if (!char.IsDigit(size[i]) && size[i] != '.')
					break;

			size = size.Substring(0, i);

			float sz = ToSingle(size);

			FontStyle style = FontStyle.Regular;

			if (parts.Length == 3)
			{
				string styleString = parts[2].Trim();
				// Everything after the first "=" is the style; with no "=" the index is -1 and the
				// whole part is used.
				int index = styleString.IndexOf("=");
				styleString = styleString.Substring(index + 1);
				// A comma-separated style list such as "Bold, Italic" reaches here whole and is
				// combined by ToEnum.
				style = (FontStyle) ToEnum(typeof(FontStyle), styleString, false);
			}

			return new Font(family, sz, style);
		}

		/// <summary>
		/// Converts a font to its string representation.
		/// </summary>
		/// <param name="val">The font to convert.</param>
		/// <returns>The string representation of the font.</returns>
		public static string FromFont(Font val)
		{
			if(val == null)
				return string.Empty;

			// Output has three parts, so ToFont reads it back with the same name, size and style.
			return val.Name + ", " + FromSingle(val.Size) + "pt, style=" + val.Style.ToString();
		}

		/// <summary>
		/// Converts a boolean to its text representation.
		/// </summary>
		/// <param name="val">The boolean to convert.</param>
		/// <returns>The text representation of the boolean.</returns>
		public static string FromBoolean(bool val)
		{
			return val.ToString();
		}

		/// <summary>
		/// Gets a boolean value that corresponds to the specified string.
		/// </summary>
		/// <param name="s">The string that represents the boolean</param>
		/// <returns>The boolean that correspnds to the specified string.</returns>
		public static bool ToBoolean(string s)
		{
			// Any string that is not "True" or "False" in any case, including null, gives false.
			try
			{
				return bool.Parse(s);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Gets the value of an enum field from a string. The string can contain multiple values separated by commas.
		/// </summary>
		/// <param name="type">The type of the enum. You cannot pass null to this parameter.</param>
		/// <param name="value">The string representation of the value.</param>
		/// <param name="caseSensitive">true if case has to be respected, otherwise false.</param>
		/// <returns>The value of the enum field.</returns>
		public static object ToEnum(Type type, string value, bool caseSensitive)
		{
			// Returns null for a non-enum type, so casting the result to an enum type would throw.
			if(!type.IsEnum)
			{
				return null;
			}

			FieldInfo[] fields = type.GetFields();
			// Names are OR-ed together, e.g. "Bold, Italic" gives Bold | Italic; unknown names add
			// nothing, so all-unknown input gives 0.
			string[] names = value.Split(',');

			int result = 0;

			foreach(string part in names)
			{
				// The name is lower-cased already, so the case-sensitive branch matches only field
				// names written all in lower case.
				string name = part.Trim().ToLower();

				foreach(FieldInfo fi in fields)
				{
					if(!fi.IsStatic)
						continue;

					// Assumes an int-backed enum; other underlying types throw on this cast.
					int fieldValue = (int)fi.GetValue(null);

					if(caseSensitive)
					{
						if(fi.Name == name)
							result |= fieldValue;
					}
					else
					{
						if(fi.Name.ToLower() == name.ToLower())
							result |= fieldValue;
					}

					// Numeric text also matches, e.g. "1" sets the field whose value is 1.
					if(name == fieldValue.ToString())
					{
						result |= fieldValue;
					}
				}
			}

			return result;
		}
	}
}
