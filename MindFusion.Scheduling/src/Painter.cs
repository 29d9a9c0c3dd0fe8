/*
 * Paints backgrounds, borders, lines, text, images and shadows from the colors, widths, fonts and
 * margins held by a Style, drawing every shape through a GraphicsEx, which shifts document
 * coordinates by its scroll offset. Most methods build a short-lived GDI pen or brush, hand it to
 * the target and dispose it at once. Fill, line and border methods skip fully transparent colors,
 * and border widths are clamped to half the rectangle before any geometry is built. The
 * AdjustRects flag decides whether one-pixel borders are pulled inside the rectangle. The image
 * list and color key given to the constructor are read only by DrawImage.
 */
namespace MindFusion.Scheduling
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	using MindFusion.Drawing;
	using SolidBrush = System.Drawing.SolidBrush;

	public sealed class Painter
	{
		/// <summary>
		/// A painter drawing through the given graphics, without images.
		/// </summary>
		public Painter(GraphicsEx target)
			: this(target, null, Color.Empty)
		{
		}

		/// <summary>
		/// Stores the image list and color key; DrawImage uses them only when a style has no Image
		/// of its own, and the color key is applied only to image-list images.
		/// </summary>
		public Painter(GraphicsEx target, ImageList imageList, Color colorKey)
		{
			_target = target;
			_imageList = imageList;
			_colorKey = colorKey;
		}

		/// <summary>
		/// Drawing surface shared by every method; GraphicsEx applies its own scroll offset, so the
		/// rectangles and points passed here stay in document coordinates.
		/// </summary>
		private GraphicsEx _target;
		private ImageList _imageList;
		private Color _colorKey;

		public void FillBackground(Rectangle rc, Style style)
		{
			FillBackground(rc, style, null);
		}

		/// <summary>
		/// The overlay brush, when given, replaces the style's Brush entirely; with both null
		/// nothing is painted. The GDI brush is created for rc and disposed right after the fill.
		/// </summary>
		public void FillBackground(Rectangle rc, Style style, MindFusion.Drawing.Brush overlayBrush)
		{
			MindFusion.Drawing.Brush brush = overlayBrush;
			if (brush == null)
				brush = style.Brush;

			if (brush == null)
				return;

			System.Drawing.Brush gdiBrush = brush.CreateGdiBrush(rc);
			_target.FillRectangle(gdiBrush, rc);
			gdiBrush.Dispose();
		}

		public void FillBackground(Rectangle rc, MindFusion.Drawing.Brush brush)
		{
			FillBackground(rc, brush, null);
		}

		/// <summary>
		/// Same precedence as the Style overload: fillBrush wins over brush, and two nulls paint
		/// nothing.
		/// </summary>
		public void FillBackground(Rectangle rc, MindFusion.Drawing.Brush brush, MindFusion.Drawing.Brush fillBrush)
		{
			MindFusion.Drawing.Brush useFillBrush = fillBrush;
			if (useFillBrush == null)
				useFillBrush = brush;

			if (useFillBrush == null)
				return;

			System.Drawing.Brush gdiBrush = useFillBrush.CreateGdiBrush(rc);
			_target.FillRectangle(gdiBrush, rc);
			gdiBrush.Dispose();
		}

		public void FillHeaderBackground(Rectangle rc, Style style)
		{
			FillHeaderBackground(rc, style, null);
		}

		/// <summary>
		/// Uses the style's HeaderBrush unless fillBrush is given; with both null nothing is
		/// painted.
		/// </summary>
		public void FillHeaderBackground(Rectangle rc, Style style, MindFusion.Drawing.Brush fillBrush)
		{
			MindFusion.Drawing.Brush brush = fillBrush;
			if (brush == null)
				brush = style.HeaderBrush;

			if (brush == null)
				return;

			System.Drawing.Brush gdiBrush = brush.CreateGdiBrush(rc);
			_target.FillRectangle(gdiBrush, rc);
			gdiBrush.Dispose();
		}

		/// <summary>
		/// Fills with the style's FillColor as a solid color; an alpha of zero means no fill and no
		/// GDI call at all.
		/// </summary>
		public void FillRectangle(Rectangle rc, Style style)
		{
			Color color = style.FillColor;
			if (color.A == 0)
				return;

			System.Drawing.Brush brush = new SolidBrush(color);
			_target.FillRectangle(brush, rc);
			brush.Dispose();
		}

		public void DrawLine(int ax, int ay, int bx, int by, Style style)
		{
			DrawLine(new Point(ax, ay), new Point(bx, by), style);
		}

		/// <summary>
		/// Draws a line in LineColor between document points with a default-width pen; a fully
		/// transparent color draws nothing.
		/// </summary>
		public void DrawLine(Point a, Point b, Style style)
		{
			Color color = style.LineColor;
			if (color.A == 0)
				return;

			System.Drawing.Pen pen = new System.Drawing.Pen(color);
			_target.DrawLine(pen, a, b);
			pen.Dispose();
		}

		/// <summary>
		/// Returns without drawing when the color is fully transparent or width is zero; any other
		/// width draws with a default-width pen.
		/// </summary>
		private void DrawLine(Point a, Point b, Color color, int width)
		{
			if (color.A == 0)
				return;

			if (width == 0)
				return;

			System.Drawing.Pen pen = new System.Drawing.Pen(color);
			_target.DrawLine(pen, a, b);

			pen.Dispose();
		}

		/// <summary>
		/// When true, one-pixel borders are drawn one pixel in from the right and bottom edges,
		/// because a GDI outline with a one-pixel pen covers Width+1 by Height+1 pixels; when false
		/// those edges fall on rc.Right and rc.Bottom, just outside rc.
		/// </summary>
		private bool adjustRects = true;

		public bool AdjustRects
		{
			get { return adjustRects; }
			set { adjustRects = value; }
		}

		/// <summary>
		/// Fills only the top border as a polygon. Widths are clamped to half the matching
		/// dimension with integer division, so a 15-pixel top on a 20-high rect becomes 10. A false
		/// skew flag zeroes the neighbor's width, leaving that end square: rc (0,0,100,20), top 4,
		/// left 6, skewLeft true and skewRight false give corners (0,0), (100,0), (100,4), (6,4),
		/// bevelled on the left only.
		/// </summary>
		public void DrawBorderTopLine(Rectangle rc, Style style, bool skewLeft, bool skewRight)
		{
			int topWidth = style.BorderTopWidth;
			int leftWidth = style.BorderLeftWidth;
			int bottomWidth = style.BorderBottomWidth;
			int rightWidth = style.BorderRightWidth;

			if (topWidth > rc.Height / 2)
				topWidth = rc.Height / 2;

			if (leftWidth > rc.Width / 2)
				leftWidth = rc.Width / 2;

			if (bottomWidth > rc.Height / 2)
				bottomWidth = rc.Height / 2;

			if (rightWidth > rc.Width / 2)
				rightWidth = rc.Width / 2;

			if (!skewLeft)
				leftWidth = 0;
			if (!skewRight)
				rightWidth = 0;

			Color color = style.BorderTopColor;

			if ((topWidth > 0) && (color.A > 0))
			{
				Point[] points = new Point[5];

				points[0] = new Point(rc.Left, rc.Top);
				points[1] = new Point(rc.Right, rc.Top);
				points[2] = new Point(rc.Right - rightWidth, rc.Top + topWidth);
				points[3] = new Point(rc.Left + leftWidth, rc.Top + topWidth);
				points[4] = new Point(rc.Left, rc.Top);

				System.Drawing.Brush brush = new SolidBrush(color);
				_target.FillPolygon(brush, points);

				brush.Dispose();
			}
		}

		/// <summary>
		/// Left-side counterpart of DrawBorderTopLine: the polygon runs down the left edge, and
		/// skewTop and skewBottom decide whether its inner edge is shortened by the clamped top and
		/// bottom widths.
		/// </summary>
		public void DrawBorderLeftLine(Rectangle rc, Style style, bool skewTop, bool skewBottom)
		{
			int topWidth = style.BorderTopWidth;
			int leftWidth = style.BorderLeftWidth;
			int bottomWidth = style.BorderBottomWidth;
			int rightWidth = style.BorderRightWidth;

			if (topWidth > rc.Height / 2)
				topWidth = rc.Height / 2;

			if (leftWidth > rc.Width / 2)
				leftWidth = rc.Width / 2;

			if (bottomWidth > rc.Height / 2)
				bottomWidth = rc.Height / 2;

			if (rightWidth > rc.Width / 2)
				rightWidth = rc.Width / 2;

			if (!skewTop)
				topWidth = 0;
			if (!skewBottom)
				bottomWidth = 0;

			Color color = style.BorderLeftColor;

			if ((leftWidth > 0) && (color.A > 0))
			{
				Point[] points = new Point[5];

				points[0] = new Point(rc.Left, rc.Top);
				points[1] = new Point(rc.Left, rc.Bottom);
				points[2] = new Point(rc.Left + leftWidth, rc.Bottom - bottomWidth);
				points[3] = new Point(rc.Left + leftWidth, rc.Top + topWidth);
				points[4] = new Point(rc.Left, rc.Top);

				System.Drawing.Brush brush = new SolidBrush(color);
				_target.FillPolygon(brush, points);

				brush.Dispose();
			}
		}

		/// <summary>
		/// Mirror of DrawBorderTopLine along the bottom edge; the inner edge sits bottomWidth above
		/// rc.Bottom.
		/// </summary>
		public void DrawBorderBottomLine(Rectangle rc, Style style, bool skewLeft, bool skewRight)
		{
			int topWidth = style.BorderTopWidth;
			int leftWidth = style.BorderLeftWidth;
			int bottomWidth = style.BorderBottomWidth;
			int rightWidth = style.BorderRightWidth;

			if (topWidth > rc.Height / 2)
				topWidth = rc.Height / 2;

			if (leftWidth > rc.Width / 2)
				leftWidth = rc.Width / 2;

			if (bottomWidth > rc.Height / 2)
				bottomWidth = rc.Height / 2;

			if (rightWidth > rc.Width / 2)
				rightWidth = rc.Width / 2;

			if (!skewLeft)
				leftWidth = 0;
			if (!skewRight)
				rightWidth = 0;

			Color color = style.BorderBottomColor;

			if ((bottomWidth > 0) && (color.A > 0))
			{
				Point[] points = new Point[5];

				points[0] = new Point(rc.Left, rc.Bottom);
				points[1] = new Point(rc.Right, rc.Bottom);
				points[2] = new Point(rc.Right - rightWidth, rc.Bottom - bottomWidth);
				points[3] = new Point(rc.Left + leftWidth, rc.Bottom - bottomWidth);
				points[4] = new Point(rc.Left, rc.Bottom);

				System.Drawing.Brush brush = new SolidBrush(color);
				_target.FillPolygon(brush, points);

				brush.Dispose();
			}
		}

		/// <summary>
		/// Mirror of DrawBorderLeftLine along the right edge, with the inner edge rightWidth in
		/// from rc.Right.
		/// </summary>
		public void DrawBorderRightLine(Rectangle rc, Style style, bool skewTop, bool skewBottom)
		{
			int topWidth = style.BorderTopWidth;
			int leftWidth = style.BorderLeftWidth;
			int bottomWidth = style.BorderBottomWidth;
			int rightWidth = style.BorderRightWidth;

			if (topWidth > rc.Height / 2)
				topWidth = rc.Height / 2;

			if (leftWidth > rc.Width / 2)
				leftWidth = rc.Width / 2;

			if (bottomWidth > rc.Height / 2)
				bottomWidth = rc.Height / 2;

			if (rightWidth > rc.Width / 2)
				rightWidth = rc.Width / 2;

			if (!skewTop)
				topWidth = 0;
			if (!skewBottom)
				bottomWidth = 0;

			Color color = style.BorderRightColor;

			if ((rightWidth > 0) && (color.A > 0))
			{
				Point[] points = new Point[5];

				points[0] = new Point(rc.Right, rc.Top);
				points[1] = new Point(rc.Right, rc.Bottom);
				points[2] = new Point(rc.Right - rightWidth, rc.Bottom - bottomWidth);
				points[3] = new Point(rc.Right - rightWidth, rc.Top + topWidth);
				points[4] = new Point(rc.Right, rc.Top);

				System.Drawing.Brush brush = new SolidBrush(color);
				_target.FillPolygon(brush, points);

				brush.Dispose();
			}
		}

		public void DrawBorder(Rectangle rc, Style style)
		{
			DrawBorder(rc,
				style.BorderTopColor,
				style.BorderTopWidth,
				style.BorderLeftColor,
				style.BorderLeftWidth,
				style.BorderBottomColor,
				style.BorderBottomWidth,
				style.BorderRightColor,
				style.BorderRightWidth);
		}	
		
		/// <summary>
		/// Same drawing as DrawBorder, but reading the style's Header border colors and widths.
		/// </summary>
		public void DrawHeaderBorder(Rectangle rc, Style style)
		{
			DrawBorder(rc,
				style.HeaderBorderTopColor,
				style.HeaderBorderTopWidth,
				style.HeaderBorderLeftColor,
				style.HeaderBorderLeftWidth,
				style.HeaderBorderBottomColor,
				style.HeaderBorderBottomWidth,
				style.HeaderBorderRightColor,
				style.HeaderBorderRightWidth);
		}

		/// <summary>
		/// Widths are clamped first, so sides that clamp to the same value can still take the
		/// single-rectangle path below.
		/// </summary>
		private void DrawBorder(
			Rectangle rc,
			Color topColor, int topWidth,
			Color leftColor, int leftWidth,
			Color bottomColor, int bottomWidth,
			Color rightColor, int rightWidth)
		{
			if (topWidth > rc.Height / 2)
				topWidth = rc.Height / 2;

			if (leftWidth > rc.Width / 2)
				leftWidth = rc.Width / 2;

			if (bottomWidth > rc.Height / 2)
				bottomWidth = rc.Height / 2;

			if (rightWidth > rc.Width / 2)
				rightWidth = rc.Width / 2;

			// Colors are compared by ToArgb rather than Equals, so a named color and an unnamed
			// one with the same ARGB value count as equal. The uniform case draws one outline with
			// a pen as wide as the border instead of four separate sides.
			if (topWidth == leftWidth &&
				leftWidth == bottomWidth &&
				bottomWidth == rightWidth &&

				topColor.ToArgb() == leftColor.ToArgb() &&
				leftColor.ToArgb() == bottomColor.ToArgb() &&
				bottomColor.ToArgb() == rightColor.ToArgb() &&

				(topWidth > 0) && (topColor.A > 0))
			{
				// Only a one-pixel uniform border is shrunk; wider pens are drawn on the full
				// rectangle.
				if (adjustRects)
				{
					if (topWidth == 1)
					{
						rc.Width -= 1;
						rc.Height -= 1;
					}
				}

				System.Drawing.Pen singlePen = new System.Drawing.Pen(topColor, topWidth);
				_target.DrawRectangle(singlePen, rc.X, rc.Y, rc.Width, rc.Height);
				singlePen.Dispose();		
				return;
			}

			// Mixed borders are drawn side by side in the order top, left, bottom, right. A
			// one-pixel side is a plain line; a wider side is a trapezoid whose inner corners are
			// cut by the neighboring clamped widths, so adjoining sides meet along a diagonal.
			if ((topWidth > 0) && (topColor.A > 0))
			{
				if (topWidth == 1)
				{
					System.Drawing.Pen topPen = new System.Drawing.Pen(topColor, topWidth);
					// The end point stops one pixel short of rc.Right when adjustRects is set,
					// keeping the line inside rc.
					_target.DrawLine(topPen,
						rc.Left, rc.Top + 0,
						rc.Right - (adjustRects ? 1 : 0), rc.Top + 0);

					topPen.Dispose();
				}
				else
				{
					Point[] points = new Point[5];

					points[0] = new Point(rc.Left, rc.Top);
					points[1] = new Point(rc.Right, rc.Top);
					points[2] = new Point(rc.Right - rightWidth, rc.Top + topWidth);
					points[3] = new Point(rc.Left + leftWidth, rc.Top + topWidth);
					points[4] = new Point(rc.Left, rc.Top);

					System.Drawing.Brush topBrush = new SolidBrush(topColor);
					_target.FillPolygon(topBrush, points);
					topBrush.Dispose();
				}
			}

			if ((leftWidth > 0) && (leftColor.A > 0))
			{
				if (leftWidth == 1)
				{
					System.Drawing.Pen leftPen = new System.Drawing.Pen(leftColor, leftWidth);
					_target.DrawLine(leftPen,
						rc.Left + 0, rc.Top,
						rc.Left + 0, rc.Bottom - (adjustRects ? 1 : 0));

					leftPen.Dispose();
				}
				else
				{
					Point[] points = new Point[5];

					points[0] = new Point(rc.Left, rc.Top);
					points[1] = new Point(rc.Left, rc.Bottom);
					points[2] = new Point(rc.Left + leftWidth, rc.Bottom - bottomWidth);
					points[3] = new Point(rc.Left + leftWidth, rc.Top + topWidth);
					points[4] = new Point(rc.Left, rc.Top);

					System.Drawing.Brush brush = new SolidBrush(leftColor);
					_target.FillPolygon(brush, points);
					brush.Dispose();
				}
			}

			if ((bottomWidth > 0) && (bottomColor.A > 0))
			{
				if (bottomWidth == 1)
				{
					System.Drawing.Pen bottomPen = new System.Drawing.Pen(bottomColor, bottomWidth);
					// With adjustRects the bottom line sits on the last row inside rc, rc.Bottom -
					// 1, and stops one pixel short of rc.Right.
					_target.DrawLine(bottomPen,
						rc.Left + 0, rc.Bottom - (adjustRects ? 1 : 0),
						rc.Right - (adjustRects ? 1 : 0), rc.Bottom - (adjustRects ? 1 : 0));

					bottomPen.Dispose();
				}
				else
				{
					Point[] points = new Point[5];

					points[0] = new Point(rc.Left, rc.Bottom);
					points[1] = new Point(rc.Right, rc.Bottom);
					points[2] = new Point(rc.Right - rightWidth, rc.Bottom - bottomWidth);
					points[3] = new Point(rc.Left + leftWidth, rc.Bottom - bottomWidth);
					points[4] = new Point(rc.Left, rc.Bottom);


					System.Drawing.Brush brush = new SolidBrush(bottomColor);
					_target.FillPolygon(brush, points);
					brush.Dispose();
				}
			}

			if ((rightWidth > 0) && (rightColor.A > 0))
			{
				if (rightWidth == 1)
				{
					System.Drawing.Pen rightPen = new System.Drawing.Pen(rightColor, rightWidth);
					_target.DrawLine(rightPen,
						rc.Right - (adjustRects ? 1 : 0), rc.Top + 0,
						rc.Right - (adjustRects ? 1 : 0), rc.Bottom - (adjustRects ? 1 : 0));

					rightPen.Dispose();
				}
				else
				{
					Point[] points = new Point[5];

					points[0] = new Point(rc.Right, rc.Top);
					points[1] = new Point(rc.Right, rc.Bottom);
					points[2] = new Point(rc.Right - rightWidth, rc.Bottom - bottomWidth);
					points[3] = new Point(rc.Right - rightWidth, rc.Top + topWidth);
					points[4] = new Point(rc.Right, rc.Top);

					System.Drawing.Brush brush = new SolidBrush(rightColor);
					_target.FillPolygon(brush, points);
					brush.Dispose();
				}
			}
		}

		/// <summary>
		/// Outlines rc with a one-pixel pen in LineColor; unlike DrawBorder it never applies the
		/// adjustRects shrink, so it covers one pixel past the right and bottom edges.
		/// </summary>
		public void DrawBorderLine(Rectangle rc, Style style)
		{
			Color color = style.LineColor;
			if (color.A == 0)
				return;

			System.Drawing.Pen pen = new System.Drawing.Pen(color);
			_target.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
			pen.Dispose();
		}

		/// <summary>
		/// Nothing is drawn for a zero-sized rect, a style without a font, or margins that leave no
		/// positive width or height.
		/// </summary>
		public void DrawContentsText(string text, Rectangle rc, Style style)
		{
			if (rc.Width == 0 || rc.Height == 0)
				return;

			Font font = style.Font;
			if (font == null)
				return;

			// Example: rc (10,10,100,30) with left 4, right 6, top 2 and bottom 2 margins gives
			// (14,12,90,26) before the one-pixel nudge below.
			Rectangle rect = rc;
			rect.X += style.TextLeftMargin;
			rect.Width -= style.TextLeftMargin;
			rect.Width -= style.TextRightMargin;
			rect.Y += style.TextTopMargin;
			rect.Height -= style.TextTopMargin;
			rect.Height -= style.TextBottomMargin;
			if (rect.Width <= 0 || rect.Height <= 0)
				return;

			// Moves the text one pixel right without shrinking Width, so the layout rectangle
			// reaches one pixel past the right margin.
			rect.X += 1;
			// The shadow copy is drawn first at the offset and the rectangle is moved back, so the
			// real text lands on top. Any style other than None shifts and restores the rect, but
			// only Solid actually draws a shadow.
			if (style.TextShadowStyle != ShadowStyle.None)
			{
				int offset = style.TextShadowOffset;
				rect.Offset(offset, offset);

				if (style.TextShadowStyle == ShadowStyle.Solid)
				{
					System.Drawing.Brush shadowBrush = new SolidBrush(
						style.TextShadowColor);

					_target.DrawString(text, font, style.TextAlignment, shadowBrush, rect);

					shadowBrush.Dispose();
				}

				rect.Offset(-offset, -offset);
			}

			// Goes through the alignment-aware DrawString, which lays the text out itself for
			// alignments other than TopLeft.
			System.Drawing.Brush brush = new SolidBrush(style.TextColor);
			_target.DrawString(text, font, style.TextAlignment, brush, rect);
			brush.Dispose();
		}

		/// <summary>
		/// Same steps as DrawContentsText, reading the Header font, margins, shadow settings, color
		/// and alignment.
		/// </summary>
		public void DrawHeaderText(string text, Rectangle rc, Style style)
		{
			if (rc.Width == 0 || rc.Height == 0)
				return;

			Font font = style.HeaderFont;
			if (font == null)
				return;

			Rectangle rect = rc;
			rect.X += style.HeaderTextLeftMargin;
			rect.Width -= style.HeaderTextLeftMargin;
			rect.Width -= style.HeaderTextRightMargin;
			rect.Y += style.HeaderTextTopMargin;
			rect.Height -= style.HeaderTextTopMargin;
			rect.Height -= style.HeaderTextBottomMargin;
			if (rect.Width <= 0 || rect.Height <= 0)
				return;

			rect.X += 1;
			if (style.HeaderTextShadowStyle != ShadowStyle.None)
			{
				int offset = style.HeaderTextShadowOffset;
				rect.Offset(offset, offset);

				if (style.HeaderTextShadowStyle == ShadowStyle.Solid)
				{
					System.Drawing.Brush shadowBrush = new SolidBrush(
						style.HeaderTextShadowColor);

					_target.DrawString(
						text, font, style.HeaderTextAlignment, shadowBrush, rect);

					shadowBrush.Dispose();
				}

				rect.Offset(-offset, -offset);
			}

			System.Drawing.Brush brush = new SolidBrush(style.HeaderTextColor);
			_target.DrawString(
				text, font, style.HeaderTextAlignment, brush, rect);
			brush.Dispose();
		}

		/// <summary>
		/// rc is a document rectangle, but Clip works in device space; adding Scroll, which is the
		/// negated internal offset, gives the same rectangle as DocToDevice(rc).
		/// </summary>
		public void DrawImage(Rectangle rc, Style style)
		{
			// prevent the painting of images
			// outside their reservations.
			Region clip = new Region(new Rectangle(
				rc.X + _target.Scroll.X, rc.Y + _target.Scroll.Y, rc.Width, rc.Height));

			Region oldClip = _target.Clip;
			// Intersecting with the current clip keeps any outer clipping in force instead of
			// widening it to rc.
			clip.Intersect(oldClip);
			_target.Clip = clip;

			// A style Image wins over ImageIndex; the index is used only when an image list exists
			// and the index is within its bounds, so a negative or too large index draws nothing.
			if (style.Image != null)
			{
				Drawing.ImagePainter.Draw(
					_target, style.Image, rc, style.ImageAlignment, System.Drawing.Color.Empty);
			}
			else
			{
				int index = style.ImageIndex;
				if (_imageList != null && index >= 0 && index < _imageList.Images.Count)
				{
					Drawing.ImagePainter.Draw(
						_target, this.ImageList.Images[index], rc, style.ImageAlignment, _colorKey);
				}
			}

			// The old clip is put back before the temporary region is disposed.
			_target.Clip = oldClip;
			clip.Dispose();
		}

		/// <summary>
		/// Only Solid draws: rc, a copy, is shifted right and down by offset and filled with color;
		/// None and any other value draw nothing.
		/// </summary>
		public void DrawShadow(Rectangle rc, ShadowStyle style, Color color, int offset)
		{
			switch (style)
			{
				case ShadowStyle.None:
					break;
				case ShadowStyle.Solid:
					rc.Offset(offset, offset);
					System.Drawing.Brush brush = new SolidBrush(color);
					_target.FillRectangle(brush, rc);
					brush.Dispose();
					break;
			}
		}

		public GraphicsEx Target
		{
			get { return _target; }
		}

		public ImageList ImageList
		{
			get { return _imageList; }
		}
	}
}
