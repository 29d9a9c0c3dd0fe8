using System;
using System.Collections.Generic;
using System.Drawing;
using MindFusion.Drawing;
using Brush = System.Drawing.Brush;
using SolidBrush = System.Drawing.SolidBrush;

namespace MindFusion.Text
{
	/// <summary>
	/// Draws one laid out piece of text at dest; the hint carries the graphics, and the piece's
	/// font and brush.
	/// </summary>
	public delegate void RenderTextCallback(string text, RectangleF dest, DrawTextHint hint);

	/// <summary>
	/// What a <see cref="RenderTextCallback"/> draws with.
	/// </summary>
	public class DrawTextHint
	{
		/// <summary>
		/// Initializes a new instance of the DrawTextHint class. The last argument is kept and
		/// passed on to the hints of the pieces; the layout does not read it.
		/// </summary>
		public DrawTextHint(GraphicsEx graphics, Font font, Brush brush, StringFormat format, bool flag)
		{
			_graphics = graphics;
			_font = font;
			_brush = brush;
			_format = format;
			_flag = flag;
		}

		public GraphicsEx Graphics { get { return _graphics; } }
		public Font Font { get { return _font; } }
		public Brush Brush { get { return _brush; } }

		internal StringFormat Format { get { return _format; } }
		internal bool Flag { get { return _flag; } }

		private GraphicsEx _graphics;
		private Font _font;
		private Brush _brush;
		private StringFormat _format;
		private bool _flag;
	}

	/// <summary>
	/// How a <see cref="Layout"/> places the lines of a text in its rectangle.
	/// </summary>
	public class LayoutOptions
	{
		private StringAlignment _alignment = StringAlignment.Near;
		private StringAlignment _lineAlignment = StringAlignment.Near;

		/// <summary>
		/// Gets or sets the horizontal alignment of each line.
		/// </summary>
		public StringAlignment Alignment
		{
			get { return _alignment; }
			set { _alignment = value; }
		}

		/// <summary>
		/// Gets or sets the vertical alignment of the lines as a whole.
		/// </summary>
		public StringAlignment LineAlignment
		{
			get { return _lineAlignment; }
			set { _lineAlignment = value; }
		}
	}

	/// <summary>
	/// Breaks a text into lines that fit the width of a rectangle, breaking after spaces, and
	/// draws them.
	/// </summary>
	public class Layout
	{
		private List<TextPiece> _pieces = new List<TextPiece>();
		private List<RectangleF> _bounds = new List<RectangleF>();

		/// <summary>
		/// Lays the text out in the rectangle; a line is at least as high as the font. Lines below
		/// the rectangle are laid out too.
		/// </summary>
		public void LayoutInRectangle(Text text, RectangleF rect, LayoutOptions options, GraphicsEx graphics, Font font)
		{
			_pieces.Clear();
			_bounds.Clear();
			float minHeight = font.GetHeight(graphics.Graphics);

			// Lines as lists of words, a word being the pieces up to one that ends with a space.
			List<List<TextPiece>> lines = new List<List<TextPiece>>();
			List<TextPiece> line = new List<TextPiece>();
			float lineWidth = 0;
			int i = 0;
			while (i < text.Pieces.Count)
			{
				int end = i;
				float wordWidth = 0;
				do
					wordWidth += text.Pieces[end].Size.Width;
				while (!text.Pieces[end++].EndsWord && end < text.Pieces.Count);

				if (line.Count > 0 && lineWidth + wordWidth > rect.Width)
				{
					lines.Add(line);
					line = new List<TextPiece>();
					lineWidth = 0;
				}
				line.AddRange(text.Pieces.GetRange(i, end - i));
				lineWidth += wordWidth;
				i = end;
			}
			if (line.Count > 0)
				lines.Add(line);

			float[] heights = new float[lines.Count];
			float total = 0;
			for (int l = 0; l < lines.Count; l++)
			{
				heights[l] = minHeight;
				foreach (TextPiece piece in lines[l])
					heights[l] = Math.Max(heights[l], piece.Size.Height);
				total += heights[l];
			}

			float y = rect.Y + Offset(rect.Height - total, options.LineAlignment);
			for (int l = 0; l < lines.Count; l++)
			{
				float width = 0;
				foreach (TextPiece piece in lines[l])
					width += piece.Size.Width;
				float x = rect.X + Offset(rect.Width - width, options.Alignment);
				foreach (TextPiece piece in lines[l])
				{
					_pieces.Add(piece);
					_bounds.Add(new RectangleF(x, y + heights[l] - piece.Size.Height, piece.Size.Width, piece.Size.Height));
					x += piece.Size.Width;
				}
				y += heights[l];
			}
		}

		private static float Offset(float space, StringAlignment alignment)
		{
			if (alignment == StringAlignment.Center)
				return space / 2;
			if (alignment == StringAlignment.Far)
				return space;
			return 0;
		}

		/// <summary>
		/// Draws the laid out pieces, moved by x and y, through the callback; each gets a hint
		/// with its own font, and a brush of its color where it has one.
		/// </summary>
		public void Draw(float x, float y, RenderTextCallback callback, DrawTextHint hint)
		{
			for (int i = 0; i < _pieces.Count; i++)
			{
				TextPiece piece = _pieces[i];
				RectangleF dest = _bounds[i];
				dest.Offset(x, y);
				Brush brush = piece.Color.IsEmpty ? hint.Brush : new SolidBrush(piece.Color);
				callback(piece.Text, dest, new DrawTextHint(hint.Graphics, piece.Font, brush, hint.Format, hint.Flag));
				if (brush != hint.Brush)
					brush.Dispose();
			}
		}
	}
}
