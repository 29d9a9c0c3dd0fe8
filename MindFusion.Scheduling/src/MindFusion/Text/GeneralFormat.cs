/*
 * Fills a template from an object's public properties, replacing each {Name} or {Name:spec}
 * placeholder with that property's value formatted by the spec and an optional provider.
 * Placeholder matches are computed once per instance, the value's type is read at the first
 * placeholder, and text between matches is copied unchanged.
 */
using System;
using System.Text;
using System.Reflection;
using MindFusion.Text;

namespace MindFusion.Text
{
    internal class GeneralFormat
    {
        private string format;
        private System.Text.RegularExpressions.MatchCollection matches;

        public GeneralFormat(string format)
        {
            this.format = format;
        }

        public string Process(object value)
        {
            return Process(value, null);
        }

        public string Process(object value, IFormatProvider provider)
        {
            if (string.IsNullOrEmpty(format))
                return string.Empty;

            // A null value throws even when the format has no placeholders.
            if (value == null)
                throw new ArgumentNullException("value");

            // The matches depend only on format, which is set once in the constructor, so caching
            // them is sound.
            if (matches == null)
                matches = regex.Matches(format);

            Type type = null;
            int p = 0;
            StringBuilder builder = new StringBuilder();
            foreach (System.Text.RegularExpressions.Match match in matches)
            {
                if (match.Index > p)
                    builder.Append(format.Substring(p, match.Index - p));

                if (match.Value == "\\{" || match.Value == "\\}")
                    builder.Append(match.Value);
                else
                {
                    string field = match.Value.Trim();
                    // Strips the enclosing braces, e.g. {Start:d} becomes Start:d, which the colon
                    // split below turns into field Start and specifier d.
                    field = field.Substring(1, field.Length - 2);

                    string specifier = string.Empty;
                    int colon = field.IndexOf(':');
                    if (colon != -1)
                    {
                        specifier = field.Substring(colon + 1);
                        field = field.Substring(0, colon);
                    }

                    if (type == null)
                        type = value.GetType();

                    // GetProperty is case-sensitive and finds public properties only; if nothing
                    // matches, the bare field name is written in place of the placeholder.
                    PropertyInfo prop = type.GetProperty(field);
                    if (prop != null)
                    {
                        object propValue = prop.GetValue(value, null);
                        builder.Append(FormatValue(propValue, specifier, provider));
                    }
                    else
                        builder.Append(field);
                }

                p = match.Index + match.Length;
            }

            if (p < format.Length)
                builder.Append(format.Substring(p));

            return builder.ToString();
        }

        private static string FormatValue(object value, string format, IFormatProvider provider)
        {
            if (value == null)
                return string.Empty;

            IFormattable formattable = value as IFormattable;
            if (formattable != null)
                return formattable.ToString(format, provider);
            else
                return value.ToString();
        }

        /// <summary>
        /// Matches a backslash followed by a brace, or a brace-enclosed identifier with an optional
        /// colon-led specifier that ends at the first closing brace.
        /// </summary>
        private static System.Text.RegularExpressions.Regex regex =
            new System.Text.RegularExpressions.Regex(
            "\\\\{|\\\\}|{[a-zA-Z_][a-zA-Z0-9_]*(\\:[^\\}]*)?}",
            System.Text.RegularExpressions.RegexOptions.Compiled);
    }
}
