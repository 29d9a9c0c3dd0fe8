using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;

namespace MindFusion.Drawing
{
	/// <summary>
	/// Wraps a Graphics providing automatic virtual coordinates translation.
	/// </summary>
	public class GraphicsEx : IDisposable
	{
		/// <summary>
		/// _scroll holds the negated translation, and DocToDevice subtracts it from every
		/// coordinate.
		/// </summary>
		private System.Drawing.Graphics	_graphics;
		private System.Drawing.Point	_scroll;

		/// <summary>
		/// Constructor.
		/// </summary>
		public GraphicsEx(System.Drawing.Graphics graphics)
		{
			_graphics = graphics;
			_scroll = System.Drawing.Point.Empty;
		}

		/// <summary>
		/// Disposes the wrapped Graphics.
		/// </summary>
		public void Dispose()
		{
			_graphics.Dispose();
		}

		internal Point DocToDevice(Point pt)
		{
			return new Point(pt.X - _scroll.X, pt.Y - _scroll.Y);
		}

		internal Rectangle DocToDevice(Rectangle rc)
		{
			return new Rectangle(rc.X - _scroll.X, rc.Y - _scroll.Y, rc.Width, rc.Height);
		}

		internal Rectangle DeviceToDoc(Rectangle rc)
		{
			return new Rectangle(rc.X + _scroll.X, rc.Y + _scroll.Y, rc.Width, rc.Height);
		}

		#region Draw Methods

		/// <summary>
		/// Draws an image with the given size to a specified location.
		/// </summary>
		public void DrawImage(System.Drawing.Image image, Rectangle dest, Rectangle src)
		{
			DrawImage(image, dest, src, System.Drawing.Color.Empty);
		}

		/// <summary>
		/// Draws an image with the given size to a specified location and
		/// makes the specified color transparent.
		/// </summary>
		/// <param name="image">The image to draw.</param>
		/// <param name="dest">The destination rectangle.</param>
		/// <param name="src">The source rectangle.</param>
		/// <param name="colorKey">The color to make transparent.</param>
		public void DrawImage(System.Drawing.Image image, Rectangle dest, Rectangle src, Color colorKey)
		{
			if (image == null)
				return;

			Rectangle rcDevice = DocToDevice(dest);

			ImageAttributes ia = new ImageAttributes();
			// Color.Empty means no transparent colour. Equals also compares the colour name, so
			// Color.Empty is not the same as transparent black.
			if (!colorKey.Equals(System.Drawing.Color.Empty))
				ia.SetColorKey(colorKey, colorKey);

			_graphics.DrawImage(
				image, rcDevice,
				src.X, src.Y, src.Width, src.Height,
				GraphicsUnit.Pixel, ia);
		}

		/// <summary>
		/// Draws the specified image at the specified location.
		/// </summary>
		/// <param name="image">The image to draw.</param>
		/// <param name="dest">The top-left corner of the destination rectangle.</param>
		public void DrawImage(System.Drawing.Image image, Point dest)
		{
			DrawImage(image, dest, System.Drawing.Color.Empty);
		}

		/// <summary>
		/// Draws the specified image at the specified location and
		/// makes the specified color transparent.
		/// </summary>
		/// <param name="image">The image to draw.</param>
		/// <param name="dest">The top-left corner of the destination rectangle.</param>
		/// <param name="colorKey">The color to make transparent.</param>
		public void DrawImage(System.Drawing.Image image, Point dest, Color colorKey)
		{
			if (image == null)
				return;

			Point devicePoint = DocToDevice(dest);

			ImageAttributes ia = new ImageAttributes();
			if (!colorKey.Equals(System.Drawing.Color.Empty))
				ia.SetColorKey(colorKey, colorKey);

			Rectangle destRect = new Rectangle(devicePoint.X, devicePoint.Y, image.Width, image.Height);
			_graphics.DrawImage(
				image, destRect,
				0, 0, image.Width, image.Height,
				GraphicsUnit.Pixel, ia);
		}

		/// <summary>
		/// Draws the specified image at the specified location.
		/// </summary>
		/// <param name="image">The image to draw.</param>
		/// <param name="dx">The X coordinate of the top-left corner of the destination rectangle.</param>
		/// <param name="dy">The Y coordinate of the top-left corner of the destination rectangle.</param>
		public void DrawImage(System.Drawing.Image image, int dx, int dy)
		{
			DrawImage(image, new Point(dx, dy));
		}

		/// <summary>
		/// Draws the specified image at the specified location and
		/// makes the specified color transparent.
		/// </summary>
		/// <param name="image">The image to draw.</param>
		/// <param name="dx">The X coordinate of the top-left corner of the destination rectangle.</param>
		/// <param name="dy">The Y coordinate of the top-left corner of the destination rectangle.</param>
		/// <param name="colorKey">The color to make transparent.</param>
		public void DrawImage(System.Drawing.Image image, int dx, int dy, Color colorKey)
		{
			DrawImage(image, new Point(dx, dy), colorKey);
		}
		
		/// <summary>
		/// Draws a line connecting two points.
		/// </summary>
		public void DrawLine(System.Drawing.Pen pen, Point pt1, Point pt2)
		{
			Point p1 = DocToDevice(pt1);
			Point p2 = DocToDevice(pt2);
			_graphics.DrawLine(pen, p1.X, p1.Y, p2.X, p2.Y);
		}

		/// <summary>
		/// Draws a line connecting two points.
		/// </summary>
		public void DrawLine(System.Drawing.Pen pen, int x1, int y1, int x2, int y2)
		{
			DrawLine(pen, new Point(x1, y1), new Point(x2, y2));
		}

		/// <summary>
		/// Draws a rectangle specified by a pair of coordinates, a width and a height.
		/// </summary>
		public void DrawRectangle(System.Drawing.Pen pen, Rectangle rc)
		{
			Rectangle rcDevice = DocToDevice(rc);
			_graphics.DrawRectangle(pen, rcDevice);
		}

		/// <summary>
		/// Draws a rectangle specified by a pair of coordinates, a width and a height.
		/// </summary>
		public void DrawRectangle(System.Drawing.Pen pen, int x, int y, int width, int height)
		{
			DrawRectangle(pen, new Rectangle(x, y, width, height));
		}

		/// <summary>
		/// Draws the specified text string at the specified location.
		/// </summary>
		public void DrawString(string s, System.Drawing.Font f, System.Drawing.Brush brush, Point pt)
		{
			Point devicePoint = DocToDevice(pt);
			_graphics.DrawString(s, f, brush, devicePoint.X, devicePoint.Y);
		}

		/// <summary>
		/// Draws the specified text string at the specified location.
		/// </summary>
		public void DrawString(string s, System.Drawing.Font f, System.Drawing.Brush brush, float x, float y)
		{
			_graphics.DrawString(s, f, brush, x - _scroll.X, y - _scroll.Y);
		}

		/// <summary>
		/// Draws the specified text string inside the specified rectangle using
		/// the specified Brush and Font objects.
		/// </summary>
		public void DrawString(string s, System.Drawing.Font f, System.Drawing.Brush brush, Rectangle rc)
		{
			Rectangle rcDevice = DocToDevice(rc);
			RectangleF rcf = new RectangleF(rcDevice.X, rcDevice.Y, rcDevice.Width, rcDevice.Height);
			_graphics.DrawString(s, f, brush, rcf);
		}

		/// <summary>
		/// Draws the specified text string inside the specified rectangle, laid out by the
		/// specified StringFormat.
		/// </summary>
		public void DrawString(string s, System.Drawing.Font f, System.Drawing.Brush brush, RectangleF rc, StringFormat format)
		{
			_graphics.DrawString(s, f, brush, new RectangleF(rc.X - _scroll.X, rc.Y - _scroll.Y, rc.Width, rc.Height), format);
		}

		/// <summary>
		/// Breaks text into lines no wider than maxWidth. The text is trimmed, CRLF and CR become
		/// LF, and each paragraph is handled separately. A paragraph that fits is kept whole, and
		/// an empty paragraph becomes an empty line.
		/// </summary>
		private ArrayList Split(string s, System.Drawing.Font f, float maxWidth)
		{
			ArrayList strings = new ArrayList();

			string substr = s.Trim();
			substr = substr.Replace("\r\n", "\n");
			substr = substr.Replace("\r", "\n");
			string[] paragraphs;
			paragraphs = substr.Split(new char[] {'\n'});

			char[] separatorChars = new char[] {' ', '\t'};

			foreach (string paragraph in paragraphs)
			{
				substr = paragraph;
				System.Drawing.SizeF lineSize = _graphics.MeasureString(substr, f);

				if (lineSize.Width <= maxWidth)
				{
					strings.Add(substr);
					continue;
				}

				// split by words
				string remainder = "";
				char lastSeparator, nextSeparator;
				do
				{
					// Trailing words are moved into remainder one at a time until the line fits.
					// The separator each word was cut at is put back in front of it, so the
					// remainder keeps its original spacing.
					lastSeparator = '\0';
					// chop
					while (lineSize.Width > maxWidth)
					{
						int pos = substr.LastIndexOfAny(separatorChars);
						// A line that is still too wide but has no space or tab cannot be broken.
						// Only the lines collected so far are returned, and the rest of the text
						// is dropped.
						if (pos == -1)
							return strings;

						nextSeparator = substr[pos];
						if (lastSeparator != '\0')
							remainder = substr.Substring(pos + 1) + lastSeparator + remainder;
						else
							remainder = substr.Substring(pos + 1) + remainder;

						substr = substr.Substring(0, pos + 1).Trim();
						lineSize = _graphics.MeasureString(substr, f);

						lastSeparator = nextSeparator;
					}

					// measure fits
					strings.Add(substr);

					// The words that were cut off become the next line to fit. The loop ends when
					// nothing is left.
					substr = remainder;
					remainder = "";
					lineSize = _graphics.MeasureString(substr, f);
				}
				while (substr.Length > 0);
			}

			return strings;
		}

		/// <summary>
		/// Draws the specified text string inside the specified rectangle using
		/// the specified Brush and Font objects. Line breaking is sensitive to
		/// the father rectangle size.
		/// </summary>
		public void DrawString(string s, System.Drawing.Font f, TextAlignment alignment, System.Drawing.Brush brush, Rectangle rect)
		{
			Rectangle rcDevice = DocToDevice(rect);

			// TopLeft text is wrapped by GDI+ itself. All other alignments use Split and centre
			// each line horizontally.
			if (alignment == TextAlignment.TopLeft)
			{
				RectangleF rcf = new RectangleF(rcDevice.X, rcDevice.Y, rcDevice.Width, rcDevice.Height);
				_graphics.DrawString(s, f, brush, rcf);
				return;
			}

			ArrayList strings = Split(s, f, rcDevice.Width);

			float fontHeight = _graphics.MeasureString("W", f).Height;
			// The number of lines is capped by how many rows fit and by how many lines exist.
			// Ceiling lets a partly visible last row still be drawn: a height of 40 with a line
			// height of 15 gives 3 lines.
			int lineCount = (int)Math.Ceiling(rcDevice.Height / fontHeight);
			if (lineCount <= 0)
				lineCount = 1;

			if (lineCount > strings.Count)
				lineCount = strings.Count;

			float startTop = 0;
			// Only MiddleCenter centres the block vertically. Every other non-TopLeft alignment
			// starts at the top but is still centred horizontally.
			if (alignment == TextAlignment.MiddleCenter)
				startTop = (rcDevice.Height / 2) - ((lineCount * fontHeight) / 2);

			for (int i = 0; i < lineCount; i++)
			{
				string substr = strings[i] as string;
				System.Drawing.SizeF sz = _graphics.MeasureString(substr, f);
				float left = (rcDevice.Width / 2) - (sz.Width / 2) - 1; // otherwise does not fit into the rect

				System.Drawing.RectangleF rcf = new RectangleF(
					rcDevice.X  + left, rcDevice.Y  + startTop, rcDevice.Width - left, rcDevice.Height - startTop);

				_graphics.DrawString(substr, f, brush, rcf);
				startTop += fontHeight;
			}
		}

		/// <summary>
		/// Fills the interior of a rectangle with a Brush.
		/// </summary>
		public void FillRectangle(System.Drawing.Brush brush, Rectangle rc)
		{
			Rectangle rcDevice = DocToDevice(rc);
			_graphics.FillRectangle(brush, rcDevice);
		}

		/// <summary>
		/// Fills the interior of a rectangle specified by a pair of coordinates, a width and a
		/// height.
		/// </summary>
		public void FillRectangle(System.Drawing.Brush brush, int x, int y, int width, int height)
		{
			FillRectangle(brush, new Rectangle(x, y, width, height));
		}

		/// <summary>
		/// Draws a polygon defined by an array of points.
		/// </summary>
		public void DrawPolygon(System.Drawing.Pen pen, Point[] points)
		{
			Point[] devicePoints = new Point[points.Length];
			for (int i = 0; i < points.Length; i ++)
				devicePoints[i] = DocToDevice(points[i]);
			_graphics.DrawPolygon(pen, devicePoints);
		}

		/// <summary>
		/// Fills the interior of a polygon defined by an array of points.
		/// </summary>
		public void FillPolygon(System.Drawing.Brush brush, Point[] points)
		{
			Point[] devicePoints = new Point[points.Length];
			for (int i = 0; i < points.Length; i ++)
				devicePoints[i] = DocToDevice(points[i]);
			_graphics.FillPolygon(brush, devicePoints);
		}

		#endregion

		/// <summary>
		/// Returns the width and height of a specified string of text, when drawn
		/// with the specified font.
		/// </summary>
		public Size MeasureString(string text, System.Drawing.Font font)
		{
			// The measured size is truncated, not rounded, to whole pixels.
			SizeF size = _graphics.MeasureString(text, font);
			return new Size((int)size.Width, (int)size.Height);
		}

		/// <summary>
		/// Returns the height of the specified font object measured in pixels.
		/// </summary>
		public int GetFontHeight(System.Drawing.Font font)
		{
			// The height of "W" is used as the line height for this font.
			return MeasureString("W", font).Height;
		}

		/// <summary>
		/// Clears the entire drawing surface and fills it with the
		/// specified background color.
		/// </summary>
		public void Clear(Color color)
		{
			_graphics.Clear(color);
		}

		/// <summary>
		/// Changes the origin of the coordinate system by prepending the
		/// specified translation to the transformation matrix of this Graphics object.
		/// </summary>
		public void TranslateTransform(int dx, int dy)
		{
			// Translations add up. After TranslateTransform(10, 5), document point (20, 20) is
			// drawn at device point (30, 25), and Scroll returns (10, 5).
			_scroll.Offset(-dx, -dy);
		}

		/// <summary>
		/// Moves the origin by a fractional amount, on the underlying Graphics's transformation.
		/// </summary>
		public void TranslateTransform(float dx, float dy)
		{
			_graphics.TranslateTransform(dx, dy);
		}

		/// <summary>
		/// Rotates later drawing by the given angle in degrees about the document origin (the
		/// DocToDevice offset is taken out around the rotation, so a rotation about a document
		/// point lands about that point on the device).
		/// </summary>
		public void RotateTransform(float angle)
		{
			_graphics.TranslateTransform(-_scroll.X, -_scroll.Y);
			_graphics.RotateTransform(angle);
			_graphics.TranslateTransform(_scroll.X, _scroll.Y);
		}

		/// <summary>
		/// Saves the state of the underlying Graphics (transformation, clip) for Restore.
		/// </summary>
		public System.Drawing.Drawing2D.GraphicsState Save()
		{
			return _graphics.Save();
		}

		/// <summary>
		/// Restores a state saved by Save.
		/// </summary>
		public void Restore(System.Drawing.Drawing2D.GraphicsState state)
		{
			_graphics.Restore(state);
		}

		/// <summary>
		/// Resets the world transformation matrix of GraphicsEx to the identity matrix.
		/// </summary>
		public void ResetTransform()
		{
			_scroll.X = 0;
			_scroll.Y = 0;
		}

		/// <summary>
		/// Gets the offset of the 0,0 point from the top-left corner of the document
		/// </summary>
		public Point Scroll
		{
			get { return new Point(-_scroll.X, -_scroll.Y); }
		}

		/// <summary>
		/// Gets or sets a Region that specifies the clipping region of the
		/// drawing surface.
		/// </summary>
		public Region Clip
		{
			// Clip is read and written on the underlying Graphics in device coordinates, without
			// the translation applied.
			get { return _graphics.Clip; }
			set { _graphics.Clip = value; }
		}

		/// <summary>
		/// Gets the bounds of the current clipping region.
		/// </summary>
		public RectangleF ClipBounds
		{
			get { return _graphics.ClipBounds; }
		}

		internal Graphics Graphics
		{
			get { return _graphics; }
		}
	}
}
