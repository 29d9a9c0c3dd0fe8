/*
 * Converts a Font to a string and a string to a Font by delegating to Convert.FromFont and
 * Convert.ToFont. Only string is accepted as the other type; the reserved and culture arguments
 * are ignored, and any other type yields null.
 */
namespace MindFusion
{
	using System;
	using System.Drawing;
	using System.Drawing.Text;
	using System.Globalization;

	internal sealed class FontConverter
	{
		public FontConverter()
		{
		}

		public bool CanConvertTo(Type type)
		{
			if (type.Equals(typeof(string)))
				return true;

			return false;
		}

		public object ConvertTo(object reserved, CultureInfo culture, object value, Type type)
		{
			if (!type.Equals(typeof(string)))
				return null;

			return Convert.FromFont((Font)value);
		}

		public bool CanConvertFrom(Type type)
		{
			if (type.Equals(typeof(string)))
				return true;

			return false;
		}

		public object ConvertFrom(object reserved, CultureInfo culture, object value)
		{
			if (!(value is string))
				return null;

			return Convert.ToFont((string) value);
		}
	}
}
