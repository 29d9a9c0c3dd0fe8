/*
 * Renders a custom appointment as a rounded box with a header strip, body text that flows around
 * an optional image, and four separately coloured border sides, then blends it onto the calendar
 * at the appointment's opacity. Draw paints everything into an off-screen bitmap first. It
 * temporarily replaces context.Graphics so the context's own icon and text helpers also paint into
 * that bitmap. The private Add* helpers each trace one side plus one corner of the outline.
 * CreateRoundRect chains them into a closed clip shape, and Draw reuses them to stroke each border
 * side in its own colour.
 */
using System.Windows.Forms;
using System.Drawing;

using Common;

using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using MindFusion.Scheduling.Printing;

namespace MindFusion.Scheduling.WinForms.Samples.CS.AdvancedItemDrawing
{

	/// <summary>
	/// Draws custom appointment items.
	/// </summary>
	public class CustomAppointmentViewer : IItemViewer
	{
		public CustomAppointmentViewer()
		{
		}

		/// <summary>
		/// Renders an item.
		/// </summary>
		/// <param name="context">Specifies the item and how it will be drawn.</param>
		public void Draw(ItemDrawContext context)
		{
			// Only GDI+ targets are drawn; for any other graphics type the method returns and
			// nothing is painted for this item.
			if (!(context.Graphics is MindFusion.Drawing.GdiGraphics))
				return;

			MindFusion.Drawing.GdiGraphics gg = context.Graphics as MindFusion.Drawing.GdiGraphics;

			Rectangle bounds = context.Bounds;
			// The bitmap takes the item's size and the resolution of the target graphics, so the
			// item can be composited later at a chosen opacity.
			Bitmap bitmap = new Bitmap(bounds.Width, context.Bounds.Height, gg.Graphics);
			Graphics g = Graphics.FromImage(bitmap);
			// Shifting the origin lets all later code use calendar coordinates from context.Bounds
			// while drawing lands at the bitmap's top-left. For example, bounds at (120, 40) map
			// to pixel (0, 0).
			g.TranslateTransform(-context.Bounds.X, -context.Bounds.Y);
			
			// The original target is kept so the finished bitmap can be drawn onto it and
			// context.Graphics can be put back at the end. Until then, context helpers such as
			// DrawReminderIcon and DrawHeaderText paint into the bitmap.
			MindFusion.Drawing.IGraphics gdiGraphics = context.Graphics;
			context.Graphics = new MindFusion.Drawing.GdiGraphics(g);

			// The item is read as a CustomAppointment for its radius, reminder, header images,
			// content image, description and transparency.
			CustomAppointment item = context.Item as CustomAppointment;


			// round the corners of this item
			int decorationRadius = item.Radius;
			// Corners start rounded and are squared off only where this segment joins another
			// segment of the same item.
			bool leftTop = true;
			bool rightTop = true;
			bool leftBottom = true;
			bool rightBottom = true;
			// Horizontal layouts split an item left to right, so a missing start or end affects
			// the left or right corners. Vertical layouts split it top to bottom, so the top or
			// bottom corners are affected.
			if (context.IsHorizontal)
			{
				// if this is not the beginning of the item, do not smooth out its upper-left
				// and lower-left corners because they are supposed to connect to the rest of the item
				if (!context.StartsHere)
				{
					leftTop = false;
					leftBottom = false;
				}

				// if this is not the end of the item, do not smooth out its lower-right and
				// upper-right corners because they are supposed to connect to the rest of the item
				if (!context.EndsHere)
				{
					rightTop = false;
					rightBottom = false;
				}
			}
			else
			{
				// if this is not the beginning of the item, do not smooth out its upper-left
				// and upper-right corners because they are supposed to connect to the rest of the item
				if (!context.StartsHere)
				{
					leftTop = false;
					rightTop = false;
				}

				// if this is not the end of the item, do not smooth out its lower-left and
				// lower-right corners because they are supposed to connect to the rest of the item
				if (!context.EndsHere)
				{
					leftBottom = false;
					rightBottom = false;
				}
			}

			MindFusion.Drawing.IGraphics g2 = context.Graphics;

			// Shrinking by one pixel keeps the right and bottom outline strokes on the bitmap's
			// last column and row rather than one pixel past its edge.
			Rectangle r = context.Bounds;
			r.Width -= 1;
			r.Height -= 1;

			// The saved state restores smoothing and text hints at the end. The clip is managed
			// separately through oldClip.
			System.Drawing.Drawing2D.GraphicsState saver = g2.Save();
			g2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

			System.Drawing.Drawing2D.GraphicsPath gp2 = 
				CreateRoundRect(
				r.X,
				r.Y,
				r.Width,
				r.Height,
				decorationRadius,
				leftTop,
				rightTop,
				leftBottom,
				rightBottom);

			// Every fill below is limited to the rounded shape, intersected with any clip already
			// present. The previous clip comes back before the borders are stroked.
			Region oldClip = g2.Clip;
			Region newClip = new Region(gp2);
			if (oldClip != null)
				newClip.Intersect(oldClip);
			g2.Clip = newClip;

			// draw header
			int headerSize = context.Calendar.ItemSettings.HeaderSize;
			// A header size of zero skips the whole header, and the body then starts at the top of
			// r.
			if (headerSize > 0)
			{
				// rh is the header's free area. Each decoration takes a slice from its left or
				// right side, and whatever is left goes to the header text.
				Rectangle rh = r;
				rh.Height = headerSize;

				Region oldHeaderClip = g2.Clip;
				Region newHeaderClip = new Region(rh);
				if (oldHeaderClip != null)
					newHeaderClip.Intersect(oldHeaderClip);
				g2.Clip = newHeaderClip;

				System.Drawing.Brush b =
					context.Style.HeaderBrush.CreateGdiBrush(rh);
				g2.FillRectangle(b, rh);
				b.Dispose();

				Rectangle hr = rh;

				// draw indicator for item start
				if (!context.StartsHere)
				{
					// A small left-pointing triangle whose tip sits 4 px in and whose 8 px high
					// base sits 8 px in, vertically centred, marks an item that began in an
					// earlier segment.
					Point[] startArrow =
						new Point[] {
										new Point(hr.Left + 4, 
										hr.Y + hr.Height / 2),
										new Point(hr.Left + 8, 
										hr.Y + hr.Height / 2 - 4),
										new Point(hr.Left + 8, 
										hr.Y + hr.Height / 2 + 4) };

					g2.FillPolygon(Brushes.Black, startArrow);

					// For example, a header 200 px wide loses 6 px here (X + 6, width 194), and
					// then 8 more px from the right if the end arrow is also drawn.
					rh.X += 6;
					rh.Width -= 6;
				}

				hr = rh;

				// draw indicator for item end
				if (!context.EndsHere)
				{
					// This mirrors the start arrow at the right edge and marks an item that
					// continues in a later segment.
					Point[] endArrow =
						new Point[] {
										new Point(hr.Right - 4, 
										hr.Y + hr.Height / 2),
										new Point(hr.Right - 8, 
										hr.Y + hr.Height / 2 - 4),
										new Point(hr.Right - 8, 
										hr.Y + hr.Height / 2 + 4) };

					g2.FillPolygon(Brushes.Black, endArrow);

					rh.Width -= 8;
				}
							
				int iconSize = 16;
				// Masters and occurrences of a recurring series get a recurrence icon at the left,
				// and both masters and occurrences take the same 18 px slot.
				if (context.Item.RecurrenceState == RecurrenceState.Master || context.Item.RecurrenceState == RecurrenceState.Occurrence)
				{
					hr = rh;
					hr.Inflate(-2, -2);
					hr.Width = iconSize;
					// This centres a 16 px icon vertically in the inset header. For example, a 20
					// px header at y = 0 becomes y = 2, height 16, so Y = 2 + 8 - 8 = 2.
					hr.Y = hr.Y + hr.Height / 2 - iconSize / 2;
					hr.Height = iconSize;
					context.DrawRecurrenceIcon(ref hr, false);
					// The icon and a 2 px gap are removed from the left of the free area, so the
					// next element starts after it.
					rh.X += iconSize + 2;
					rh.Width -= iconSize + 2;
				}

				// draw reminder icon
				if (item.Reminder != null)
				{
					hr = rh;
					hr.Inflate(-2, -2);
					hr.Width = iconSize;
					hr.Y = hr.Y + hr.Height / 2 - iconSize / 2;
					hr.Height = iconSize;
					context.DrawReminderIcon(ref hr, false);
					rh.X += iconSize + 2;
					rh.Width -= iconSize + 2;
				}

				// The start time is shown in 24-hour form, and its measured size sets the width of
				// the box drawn for it.
				string startTime = item.StartTime.ToString("HH:mm");
				SizeF sz = g2.MeasureString(startTime, context.Style.Font);

				// draw a box with the start time of the item
				hr = rh;
				hr.Inflate(-2, -2);
				// draw it on the right side of the header
				hr.X = hr.Right - (int)sz.Width;
				hr.Width = (int)sz.Width;
				hr.Y = hr.Y + hr.Height / 2 - (int)sz.Height / 2;
				hr.Height = (int)sz.Height;
				
				g2.FillRectangle(Brushes.White, hr);
				Pen pen = new Pen(context.Style.LineColor, 0);
				g2.DrawRectangle(pen, hr);
				pen.Dispose();
				
				g2.DrawString(startTime, context.Style.Font, Brushes.Gray, (float)hr.X, (float)hr.Y);

				// Only the width shrinks, because the box was taken from the right. The left
				// position of the free area stays where the left-side icons left it.
				rh.Width -= (int)sz.Width + 2;

				// draw a clock with the overall start time of the recurrence
				hr = rh;
				hr.Inflate(-2, -2);
				// draw clock on the right side of the header
				hr.X = hr.Right - iconSize;
				hr.Width = iconSize;
				hr.Y = hr.Y + hr.Height / 2 - iconSize / 2;
				hr.Height = iconSize;
				context.DrawStartClock(ref hr, false);
				rh.Width -= iconSize + 2;

				// draw the item header images
				foreach (System.Drawing.Image img in item.HeaderImages)
				{
					// Each header image is laid out left to right. The 2 px inset plus the 2 px
					// offset puts it 4 px right of the free area's left edge and 2 px below its
					// centred position.
					hr = rh;
					hr.Inflate(-2, -2);
					hr.Width = img.Width;
					hr.Y = hr.Y + hr.Height / 2 - img.Height / 2;
					hr.Height = img.Height;
					hr.Offset(2, 2);
					g2.DrawImage(img, hr.Location);
					rh.X += img.Width + 2;
					rh.Width -= img.Width + 2;
				}

				// draw the item header text
				hr = rh;
				// The header text gets whatever width the arrows, icons, time box, clock and
				// images left over.
				context.DrawHeaderText(ref hr, false, false);

				// Restoring the rounded-shape clip undoes the header-only clip before the body is
				// drawn.
				g2.Clip = oldHeaderClip;
				newHeaderClip.Dispose();
			}


			// The body is the rounded area below the header. It is skipped when the header leaves
			// no positive width or height.
			Rectangle r2 = r;
			r2.Y += headerSize;
			r2.Height -= headerSize;

			if (r2.Width > 0 && r2.Height > 0)
			{
				System.Drawing.Brush bkgndBrush = 
					context.Style.Brush.CreateGdiBrush(
					new RectangleF(r2.X, r2.Y, r2.Width, r2.Height));
				g2.FillRectangle(bkgndBrush, r2);
				bkgndBrush.Dispose();

				// Style margins inset the text area. Both the content image and the text polygon
				// are built from rc.
				Rectangle rc = r2;
				rc.X += context.Style.TextLeftMargin;
				rc.Width -= context.Style.TextLeftMargin + context.Style.TextRightMargin;
				rc.Y += context.Style.TextTopMargin;
				rc.Height -= context.Style.TextTopMargin + context.Style.TextBottomMargin;

				// The clip keeps the content image inside the margins.
				Region oldContentClip = g2.Clip;
				Region newContentClip = new Region(rc);
				if (oldContentClip != null)
					newContentClip.Intersect(oldContentClip);
				g2.Clip = newContentClip;

				// The polygon is the region the description text may flow into. It is null only
				// when an image alignment matches none of the cases below, and then no description
				// is drawn.
				PointF[] contentPolygon = null;

				// draw appointment item content image
				if (item.ContentsImage != null &&
					item.ContentsImageAlignment != MindFusion.Drawing.ImageAlignment.None)
				{
					MindFusion.Drawing.ImageAlignment
						imageAlignment = item.ContentsImageAlignment;
					context.DrawImage(item.ContentsImage, rc, imageAlignment);

					// The image size is capped at rc, so the cut-out never reaches past the text
					// area even when the image is larger.
					int imgW = item.ContentsImage.Width;
					if (imgW > rc.Width) imgW = rc.Width;
					int imgH = item.ContentsImage.Height;
					if (imgH > rc.Height) imgH = rc.Height;

					if (imageAlignment == MindFusion.Drawing.ImageAlignment.TopLeft)
					{
						// This is an L-shape around a top-left image. For example, with rc = (10,
						// 30, 100, 50) and a 40×20 image, the points are (50,30) (110,30) (110,80)
						// (10,80) (10,50) (50,50).
						contentPolygon = new PointF[] {
                                                 new PointF(rc.Left + imgW, rc.Top),
                                                 new PointF(rc.Right, rc.Top),
                                                 new PointF(rc.Right, rc.Bottom),
                                                 new PointF(rc.Left, rc.Bottom),
                                                 new PointF(rc.Left, rc.Top + imgH),
                                                 new PointF(rc.Left + imgW, rc.Top + imgH) };
					}
					else if (imageAlignment == MindFusion.Drawing.ImageAlignment.TopCenter)
					{
						// The top edge dips down around a centred image, making a notch imgW wide
						// and imgH deep in the middle of the top.
						contentPolygon = new PointF[] {
                                                 new PointF(rc.Left, rc.Top),
                                                 new PointF(rc.Left + rc.Width / 2 - imgW / 2, rc.Top),
                                                 new PointF(rc.Left + rc.Width / 2 - imgW / 2, rc.Top + imgH),
                                                 new PointF(rc.Left + rc.Width / 2 + imgW / 2, rc.Top + imgH),
                                                 new PointF(rc.Left + rc.Width / 2 + imgW / 2, rc.Top),
                                                 new PointF(rc.Right, rc.Top),
                                                 new PointF(rc.Right, rc.Bottom),
                                                 new PointF(rc.Left, rc.Bottom) };
					}
					else if (imageAlignment == MindFusion.Drawing.ImageAlignment.TopRight)
					{
						contentPolygon = new PointF[] {
                                                 new PointF(rc.Left, rc.Top),
                                                 new PointF(rc.Right - imgW, rc.Top),
                                                 new PointF(rc.Right - imgW, rc.Top + imgH),
                                                 new PointF(rc.Right, rc.Top + imgH),
                                                 new PointF(rc.Right, rc.Bottom),
                                                 new PointF(rc.Left, rc.Bottom) };
					}
					else if (imageAlignment == MindFusion.Drawing.ImageAlignment.MiddleRight)
					{
						// The right edge steps inward by imgW around a vertically centred image.
						contentPolygon = new PointF[] {
                                                 new PointF(rc.Left, rc.Top),
                                                 new PointF(rc.Right, rc.Top),
                                                 new PointF(rc.Right, rc.Top + rc.Height / 2 - imgH / 2),                        
                                                 new PointF(rc.Right - imgW, rc.Top + rc.Height / 2 - imgH / 2),
                                                 new PointF(rc.Right - imgW, rc.Top + rc.Height / 2 + imgH / 2),
                                                 new PointF(rc.Right, rc.Top + rc.Height / 2 + imgH / 2),
                                                 new PointF(rc.Right, rc.Bottom),                     
                                                 new PointF(rc.Left, rc.Bottom) };
					}
					else if (imageAlignment == MindFusion.Drawing.ImageAlignment.BottomRight)
					{
						contentPolygon = new PointF[] {
                                                 new PointF(rc.Left, rc.Top),
                                                 new PointF(rc.Right, rc.Top),
                                                 new PointF(rc.Right, rc.Bottom - imgH),                        
                                                 new PointF(rc.Right - imgW, rc.Bottom - imgH),
                                                 new PointF(rc.Right - imgW, rc.Bottom),
                                                 new PointF(rc.Left, rc.Bottom) };
					}
					else if (imageAlignment == MindFusion.Drawing.ImageAlignment.BottomCenter)
					{
						// The bottom edge rises by imgH around a horizontally centred image,
						// walking right to left.
						contentPolygon = new PointF[] {
                                                 new PointF(rc.Left, rc.Top),
                                                 new PointF(rc.Right, rc.Top),
                                                 new PointF(rc.Right, rc.Bottom),                        
                                                 new PointF(rc.Left + rc.Width / 2 + imgW / 2, rc.Bottom),
                                                 new PointF(rc.Left + rc.Width / 2 + imgW / 2, rc.Bottom - imgH),
                                                 new PointF(rc.Left + rc.Width / 2 - imgW / 2, rc.Bottom - imgH),
                                                 new PointF(rc.Left + rc.Width / 2 - imgW / 2, rc.Bottom),
                                                 new PointF(rc.Left, rc.Bottom) };
					}
					else if (imageAlignment == MindFusion.Drawing.ImageAlignment.BottomLeft)
					{
						contentPolygon = new PointF[] {
                                                 new PointF(rc.Left, rc.Top),
                                                 new PointF(rc.Right, rc.Top),
                                                 new PointF(rc.Right, rc.Bottom),                        
                                                 new PointF(rc.Left + imgW, rc.Bottom),
                                                 new PointF(rc.Left + imgW, rc.Bottom - imgH),
                                                 new PointF(rc.Left, rc.Bottom - imgH) };
					}
					else if (imageAlignment == MindFusion.Drawing.ImageAlignment.MiddleLeft)
					{
						// The left edge steps inward by imgW around a vertically centred image.
						contentPolygon = new PointF[] {
                                                 new PointF(rc.Left, rc.Top),
                                                 new PointF(rc.Right, rc.Top),
                                                 new PointF(rc.Right, rc.Bottom),                        
                                                 new PointF(rc.Left, rc.Bottom),
                                                 new PointF(rc.Left, rc.Top + rc.Height / 2 + imgH / 2),                        
                                                 new PointF(rc.Left + imgW, rc.Top + rc.Height / 2 + imgH / 2),
                                                 new PointF(rc.Left + imgW, rc.Top + rc.Height / 2 - imgH / 2),
                                                 new PointF(rc.Left, rc.Top + rc.Height / 2 - imgH / 2) };
					}
				}
				else
				{
					// With no image, or an alignment of None, the text may use the whole
					// margin-inset rectangle.
					contentPolygon = new PointF[] {
                                                 new PointF(rc.Left, rc.Top),
                                                 new PointF(rc.Right, rc.Top),
                                                 new PointF(rc.Right, rc.Bottom),
                                                 new PointF(rc.Left, rc.Bottom) };

				}

				// The margin clip is dropped before the text is drawn, because the layout already
				// keeps the text inside the polygon.
				g2.Clip = oldContentClip;
				newContentClip.Dispose();

				if (contentPolygon != null)
				{
					// A null or empty description skips text layout entirely.
					if (item.DescriptionText != "" && item.DescriptionText != null)
					{
						// draw appointment item content
						MindFusion.Text.StyledText txt = new MindFusion.Text.StyledText();
						txt.Setup(item.DescriptionText, g2, context.Style.Font);

						MindFusion.Text.LayoutOptions options = new MindFusion.Text.LayoutOptions();
						MindFusion.Text.Layout layout = new MindFusion.Text.Layout();
						// The layout wraps the styled text into the polygon, measuring with g2 so
						// line breaks match the bitmap's rendering.
						layout.LayoutInPolygon(txt, contentPolygon, options, g2, context.Style.Font);

						Brush brTxt = new SolidBrush(context.Style.TextColor);
						// The layout calls DrawText once for each laid-out piece. The hint carries
						// the graphics, font and text brush to that callback.
						layout.Draw(0, 0, new MindFusion.Text.RenderTextCallback(DrawText),
							new MindFusion.Text.DrawTextHint(g2, context.Style.Font,
							brTxt, System.Drawing.StringFormat.GenericDefault, true));
						brTxt.Dispose();
					}
				}

				Pen tP = new Pen(context.Style.LineColor, 0);
				// A hairline in the style's line colour separates the header from the body.
				g2.DrawLine(tP, r2.Left, r2.Top, r2.Right, r2.Top);
				tP.Dispose();
			}

			// The outline is stroked after the shape clip is removed, so the half of each stroke
			// lying outside the path is not cut away.
			g2.Clip = oldClip;
			newClip.Dispose();

			// The border is drawn as four paths so each side can use its own colour. Each side's
			// path also includes the corner that follows it clockwise.
			Pen penPanel = new Pen(context.Style.BorderLeftColor, 0);
			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			AddLeft(r.X, r.Y, r.Width, r.Height, decorationRadius, leftTop, rightTop, leftBottom, rightBottom, gp);
			g2.DrawPath(penPanel, gp);
			gp.Dispose();
			penPanel.Dispose();

			penPanel = new Pen(context.Style.BorderTopColor, 0);
			gp = new System.Drawing.Drawing2D.GraphicsPath();
			AddTop(r.X, r.Y, r.Width, r.Height, decorationRadius, leftTop, rightTop, leftBottom, rightBottom, gp);
			g2.DrawPath(penPanel, gp);
			gp.Dispose();
			penPanel.Dispose();

			penPanel = new Pen(context.Style.BorderRightColor, 0);
			gp = new System.Drawing.Drawing2D.GraphicsPath();
			AddRight(r.X, r.Y, r.Width, r.Height, decorationRadius, leftTop, rightTop, leftBottom, rightBottom, gp);
			g2.DrawPath(penPanel, gp);
			gp.Dispose();
			penPanel.Dispose();

			penPanel = new Pen(context.Style.BorderBottomColor, 0);
			gp = new System.Drawing.Drawing2D.GraphicsPath();
			AddBottom(r.X, r.Y, r.Width, r.Height, decorationRadius, leftTop, rightTop, leftBottom, rightBottom, gp);
			g2.DrawPath(penPanel, gp);
			gp.Dispose();
			penPanel.Dispose();

			gp2.Dispose();

			// Restoring the saved state resets smoothing and text hints before the bitmap is
			// composited.
			g2.Restore(saver);

			System.Drawing.Imaging.ImageAttributes attr =
				new System.Drawing.Imaging.ImageAttributes();
			System.Drawing.Imaging.ColorMatrix cm =
				new System.Drawing.Imaging.ColorMatrix();
			// set item opacity
			cm.Matrix33 = item.Transparency / 100.0f;
			attr.SetColorMatrix(cm);

			// draw item on the calendar pane
			gdiGraphics.DrawImage(
				bitmap,
				new Rectangle(context.Bounds.X, context.Bounds.Y, bitmap.Width, bitmap.Height),
				0, 0, bitmap.Width, bitmap.Height, System.Drawing.GraphicsUnit.Pixel, attr);

			attr.Dispose();

			g.Dispose();
			
			bitmap.Dispose();

			// Putting the original graphics back undoes the swap made at the start, so later users
			// of the context draw to the calendar again.
			context.Graphics = gdiGraphics;
		}

		void DrawText(string text, RectangleF rect, MindFusion.Text.DrawTextHint hint)
		{
            // Each run is drawn at the top-left of the rectangle the layout assigned, using the
            // font and brush from the hint.
            hint.Graphics.DrawString(text, hint.Font, hint.Brush, rect.Location);
		}

		private static void AddTop(float x, float y, float width, float height,
            float r, bool leftTop, bool rightTop, bool leftBottom, bool rightBottom, System.Drawing.Drawing2D.GraphicsPath gp)
		{
			// The corner diameter is capped at the rectangle's shorter side so the arc fits. For
			// example, r = 8 with a height of 12 gives d = 12 and r = 6. The same cap is applied
			// in all four side helpers.
			float d = System.Math.Min(2 * r, System.Math.Min(width, height));
			r = d / 2;

			// The straight part runs between the two corner zones and is left out when the corners
			// already use the full width.
			if (d < width)
				gp.AddLine(x + r, y, x + width - r, y);

			if (r > 0)
			{
				// The rounded top-right corner sweeps 90° from the top (270°) down to the right
				// side.
				if (rightTop)
					gp.AddArc(x + width - d, y, d, d, 270, 90);
				else
				{
					// A square corner is traced as two lines that meet at the exact corner point
					// and end r below it, where the right side begins.
					gp.AddLine(x + r, y, x + width, y);
					gp.AddLine(x + width, y, x + width, y + r);
				}
			}
		}

		private static void AddRight(float x, float y, float width, float height, 
            float r, bool leftTop, bool rightTop, bool leftBottom, bool rightBottom, System.Drawing.Drawing2D.GraphicsPath gp)
		{
			float d = System.Math.Min(2 * r, System.Math.Min(width, height));
			r = d / 2;

			// The right side runs downward between the corner zones, continuing the clockwise
			// trace from AddTop.
			if (d < height)
				gp.AddLine(x + width, y + r, x + width, y + height - r);

			if (r > 0)
			{
				// The arc starts at 0° and sweeps to 90°, turning the bottom-right corner from the
				// right side onto the bottom.
				if (rightBottom)
					gp.AddArc(x + width - d, y + height - d, d, d, 0, 90);
				else
				{
					gp.AddLine(x + width, y + height - r, x + width, y + height);
					gp.AddLine(x + width, y + height, x + width - r, y + height);
				}
			}
		}

		private static void AddBottom(float x, float y, float width, float height, 
            float r, bool leftTop, bool rightTop, bool leftBottom, bool rightBottom, System.Drawing.Drawing2D.GraphicsPath gp)
		{
			float d = System.Math.Min(2 * r, System.Math.Min(width, height));
			r = d / 2;

			// The bottom side runs right to left, keeping the outline clockwise.
			if (d < width)
				gp.AddLine(x + width - r, y + height, x + r, y + height);

			if (r > 0)
			{
				// The arc starts at 90° and sweeps to 180°, taking the bottom-left corner up onto
				// the left side.
				if (leftBottom)
					gp.AddArc(x, y + height - d, d, d, 90, 90);
				else
				{
					gp.AddLine(x + r, y + height, x, y + height);
					gp.AddLine(x, y + height, x, y + height - r);
				}
			}
		}

		private static void AddLeft(float x, float y, float width, float height, 
            float r, bool leftTop, bool rightTop, bool leftBottom, bool rightBottom, System.Drawing.Drawing2D.GraphicsPath gp)
		{
			float d = System.Math.Min(2 * r, System.Math.Min(width, height));
			r = d / 2;

			// The left side runs upward, and AddLeft finishes at the top-left corner where AddTop
			// began.
			if (d < height)
				gp.AddLine(x, y + height - r, x, y + r);

			if (r > 0)
			{
				// The arc starts at 180° and sweeps to 270°, closing the top-left corner back onto
				// the top edge.
				if (leftTop)
					gp.AddArc(x, y, d, d, 180, 90);
				else
				{
					gp.AddLine(x, y + r, x, y);
					gp.AddLine(x, y, x + r, y);
				}
			}
		}

		private static System.Drawing.Drawing2D.GraphicsPath CreateRoundRect(float x, float y, 
            float width, float height, float r, bool leftTop, bool rightTop, bool leftBottom, bool rightBottom)
		{
			System.Drawing.Drawing2D.GraphicsPath gp = 
                new System.Drawing.Drawing2D.GraphicsPath();

			try
			{
				// The helpers are called in clockwise order, and the path joins each one's start
				// to the previous end, so the four sides form one outline that CloseFigure seals.
				AddTop(x, y, width, height, r, leftTop, rightTop, leftBottom, rightBottom, gp);
				AddRight(x, y, width, height, r, leftTop, rightTop, leftBottom, rightBottom, gp);
				AddBottom(x, y, width, height, r, leftTop, rightTop, leftBottom, rightBottom, gp);
				AddLeft(x, y, width, height, r, leftTop, rightTop, leftBottom, rightBottom, gp);
				gp.CloseFigure();
			}
			catch(System.Exception )
			{
                // If building the rounded outline throws, the path falls back to a plain rectangle
                // with the same bounds.
                gp.AddRectangle(new RectangleF(x, y, width, height));
			}

			return gp;
		
		}
	}
}
