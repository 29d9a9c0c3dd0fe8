using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using MindFusion.Drawing;

namespace MindFusion.Text
{
	/// <summary>
	/// Text that a <see cref="Layout"/> can lay out: pieces of text, each measured in its own
	/// font and color.
	/// </summary>
	public abstract class Text
	{
		internal List<TextPiece> Pieces = new List<TextPiece>();

		/// <summary>
		/// Gets the text without its formatting.
		/// </summary>
		public string PlainText
		{
			get
			{
				StringBuilder result = new StringBuilder();
				foreach (TextPiece piece in Pieces)
					result.Append(piece.Text);
				return result.ToString();
			}
		}
	}

	/// <summary>
	/// Text formatted with the tags &lt;b&gt;, &lt;i&gt;, &lt;u&gt; and &lt;color=#RRGGBB&gt;,
	/// each closed by its &lt;/tag&gt;; other text, unknown tags included, is shown as it is.
	/// </summary>
	public class StyledText : Text
	{
		private static Regex tags = new Regex("<(/?)(b|i|u|color)(?:=([^>]*))?>", RegexOptions.IgnoreCase);

		/// <summary>
		/// Parses the formatted text and measures its pieces with the given graphics and font.
		/// </summary>
		public void Setup(string text, GraphicsEx graphics, Font font)
		{
			Pieces.Clear();
			FontStyle style = FontStyle.Regular;
			Stack<Color> colors = new Stack<Color>();
			int p = 0;
			foreach (Match match in tags.Matches(text))
			{
				Add(text.Substring(p, match.Index - p), graphics, font, style, colors);
				p = match.Index + match.Length;

				bool close = match.Groups[1].Value == "/";
				string tag = match.Groups[2].Value.ToLowerInvariant();
				if (tag == "color")
				{
					if (close && colors.Count > 0)
						colors.Pop();
					else if (!close)
						colors.Push(ColorTranslator.FromHtml(match.Groups[3].Value));
					continue;
				}

				FontStyle flag = tag == "b" ? FontStyle.Bold : tag == "i" ? FontStyle.Italic : FontStyle.Underline;
				style = close ? style & ~flag : style | flag;
			}
			Add(text.Substring(p), graphics, font, style, colors);
		}

		/// <summary>
		/// Adds the words of one stretch of equally formatted text, each with the spaces after it.
		/// </summary>
		private void Add(string text, GraphicsEx graphics, Font font, FontStyle style, Stack<Color> colors)
		{
			if (text.Length == 0)
				return;

			Font pieceFont = style == font.Style ? font : new Font(font, style);
			Color color = colors.Count > 0 ? colors.Peek() : Color.Empty;
			using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
			{
				format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
				foreach (Match word in Regex.Matches(text, @"\s+|\S+\s*"))
				{
					SizeF size = graphics.Graphics.MeasureString(word.Value, pieceFont, PointF.Empty, format);
					Pieces.Add(new TextPiece(word.Value, pieceFont, color, size));
				}
			}
		}
	}

	/// <summary>
	/// A word of a text with the spaces after it, in its font and color (Empty for the color of
	/// the hint it is drawn with).
	/// </summary>
	internal class TextPiece
	{
		public TextPiece(string text, Font font, Color color, SizeF size)
		{
			Text = text;
			Font = font;
			Color = color;
			Size = size;
		}

		public string Text;
		public Font Font;
		public Color Color;
		public SizeF Size;

		/// <summary>
		/// Whether a line may break after this piece.
		/// </summary>
		public bool EndsWord
		{
			get { return Text.Length > 0 && char.IsWhiteSpace(Text[Text.Length - 1]); }
		}
	}
}
