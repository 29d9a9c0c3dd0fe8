/*
 * Draws one calendar item through the Painter given to the constructor. Draw picks one of two
 * layouts from context.IsAllDayEvent. The all-day layout draws a strip with capped borders,
 * continuation arrows, icons, an image and the header text. The other layout draws a bordered box
 * with a stacked icon column on the left, an underlined header band and the description below it.
 * Both layouts work on a local copy of context.Bounds and shrink it as each element takes space,
 * so the text gets whatever is left. When EnableDefaultRendering is not Enabled, drawing is
 * skipped but the layout arithmetic still runs.
 */
using System;
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
    internal sealed class DefaultItemViewer : IItemViewer
    {
        /// <summary>
        /// Does all fills, borders, lines and text; it is set only in the constructor.
        /// </summary>
        private Painter _painter;

        public DefaultItemViewer(Painter painter)
        {
            _painter = painter;
        }

        // interface methods
        public void Draw(ItemDrawContext context)
        {
            if (context.IsAllDayEvent)
            {
                DrawAllDayEvent(context);
            }
            else
            {
                DrawNonAllDayEvent(context);
            }
        }

        /// <summary>
        /// Bounds is a Rectangle struct, so shrinking it here never changes context.Bounds. Each
        /// arrow, icon or image takes space from the leading edge, and the header text is drawn
        /// into what remains.
        /// </summary>
        public void DrawAllDayEvent(ItemDrawContext context)
        {
            Item item = context.Item;
            Calendar calendar = context.Calendar;
            Style style = context.Style;
            Rectangle bounds = context.Bounds;
            
            MindFusion.Drawing.GraphicsEx graphics = context.Graphics;
            
            ItemSettings settings = calendar.ItemSettings;
            // This flag gates only drawing. The bounds adjustments below run either way, so later
            // steps see the same geometry.
            bool enableRendering = calendar.ItemSettings.EnableDefaultRendering == State.Enabled;
            
            // The arrow bitmaps are used only when ShowContinuationArrows is Enabled, and only in
            // the matching orientation.
            Bitmap arrowL = calendar.Images["ArrowLeft"] as Bitmap;
            Bitmap arrowU = calendar.Images["ArrowUp"] as Bitmap;
            Bitmap arrowR = calendar.Images["ArrowRight"] as Bitmap;
            Bitmap arrowD = calendar.Images["ArrowDown"] as Bitmap;

            // renders item visual style
            if (enableRendering)
                _painter.FillBackground(bounds, style, context.FillBrush);

            // render 3d effects for protruding..
            if (context.IsHorizontal)
            {
                if (enableRendering)
                {
                    // The long sides of a horizontal strip are capped at an end if the segment
                    // really starts or ends there, or if CapIncompleteSegments forces caps on
                    // every segment.
                    bool capStart = settings.CapIncompleteSegments == State.Enabled || context.StartsHere;
                    bool capEnd = settings.CapIncompleteSegments == State.Enabled || context.EndsHere;

                    _painter.DrawBorderTopLine(bounds, style, capStart, capEnd);
                    _painter.DrawBorderBottomLine(bounds, style, capStart, capEnd);
                }
            }
            else
            {
                if (enableRendering)
                {
                    bool capStart = settings.CapIncompleteSegments == State.Enabled || context.StartsHere;
                    bool capEnd = settings.CapIncompleteSegments == State.Enabled || context.EndsHere;

                    _painter.DrawBorderLeftLine(bounds, style, capStart, capEnd);
                    _painter.DrawBorderRightLine(bounds, style, capStart, capEnd);
                }
            }

			// draw 3d lines if element has continuation
			// or is cutted off..
			if(context.StartsHere || settings.CapIncompleteSegments == State.Enabled)
            {
                // Closes the starting edge (left when horizontal, top when vertical) with a fully
                // capped line.
                if (context.IsHorizontal)
                {
                    if(enableRendering)
                        _painter.DrawBorderLeftLine(bounds, style, true, true);
                }
                else 
                {
                    if(enableRendering)
                        _painter.DrawBorderTopLine(bounds, style, true, true);
                }
            }
            // Closes the ending edge (right when horizontal, bottom when vertical) in the same
            // way.
            if(context.EndsHere || settings.CapIncompleteSegments == State.Enabled)
            {
                if (context.IsHorizontal)
                {
                    if(enableRendering)
                        _painter.DrawBorderRightLine(bounds, style, true, true);
                }
                else 
                {
                    if(enableRendering)
                        _painter.DrawBorderBottomLine(bounds, style, true, true);
                }
            }

            // draw arrows if necessary
            if (context.StartsHere == false && settings.ShowContinuationArrows == State.Enabled)
            {
				// A segment continued from earlier gets an arrow at its leading edge, and the text
				// area starts after it. For example, a 10 px arrow moves bounds X=100, W=200 to
				// X=112, W=188.
				if (context.IsHorizontal)
				{
					if(enableRendering)
						graphics.DrawImage(
						arrowL, bounds.Left + 2, bounds.Top + bounds.Height / 2 - arrowL.Height / 2, Calendar.InternalColorKey);

					bounds.X += arrowL.Width + 2;
					bounds.Width -= arrowL.Width + 2;
				}
				else
				{
					if(enableRendering)
						graphics.DrawImage(
						arrowU, bounds.Left + bounds.Width / 2 - arrowU.Width / 2, bounds.Top + 2, Calendar.InternalColorKey);

					bounds.Y += arrowU.Height + 2;
					bounds.Height -= arrowU.Height + 2;
				}
            }
                    
            if (context.EndsHere == false && settings.ShowContinuationArrows == State.Enabled)
            {
				if (context.IsHorizontal)
				{
					if(enableRendering)
						graphics.DrawImage(
						arrowR, bounds.Right - arrowR.Width - 2, bounds.Top + bounds.Height / 2 - arrowR.Height / 2, Calendar.InternalColorKey);

					// The trailing arrow sits at the far edge, so only the width shrinks and X
					// stays put.
					bounds.Width -= arrowR.Width + 2;
				}
				else
				{
					if(enableRendering)
						graphics.DrawImage(
						arrowD, bounds.Left + bounds.Width / 2 - arrowD.Width / 2, bounds.Bottom - arrowD.Height - 2, Calendar.InternalColorKey);

					bounds.Height -= arrowD.Height + 2;
				}
            }

            // The context draws these icons and takes bounds by ref, so they can move the area
            // before the style image is placed.
            context.DrawRecurrenceIcon(ref bounds, true);
            context.DrawReminderIcon(ref bounds, true);

            Image image = style.Image;
			MindFusion.Drawing.ImageAlignment alignment = style.ImageAlignment;
                
            // Style.Image takes priority. Otherwise the ImageList entry is used, but only if
            // ImageIndex is within the list's range.
            if (image == null && calendar.ImageList != null &&
                    style.ImageIndex >= 0 && style.ImageIndex < calendar.ImageList.Images.Count)
            {
                image = calendar.ImageList.Images[style.ImageIndex];
            }
                
            if (image != null)
            {
				if(context.IsHorizontal)
				{
					// In right-to-left mode a horizontal strip shows no image, and bounds is left
					// unchanged.
					if(calendar.IsRightToLeft==false)
					{
						Rectangle imageArea =
							new Rectangle(bounds.Left + 2, 
							bounds.Top + bounds.Height / 2 - image.Height /2,
							image.Width, image.Height);

						if(imageArea.Width > image.Width) imageArea.Width = image.Width;
						// Clips the image area to the remaining width so a narrow strip does not
						// overflow.
						if(imageArea.Width > bounds.Width) imageArea.Width = bounds.Width;
                            
						if(enableRendering) MindFusion.Drawing.ImagePainter.Draw( graphics, image, imageArea, alignment, calendar.ColorKey);
						// The text starts 2 px past the image.
						bounds.X += imageArea.Width + 2;
						bounds.Width -= imageArea.Width + 2;
					}
				}
				else
				{
					Rectangle imageArea =
						new Rectangle(bounds.Left + bounds.Width / 2 - image.Width / 2,
						bounds.Top + 2,
						image.Width, image.Height);

					if(imageArea.Height > image.Height) imageArea.Height = image.Height;
					// Clips the image area to the remaining height for vertical strips.
					if(imageArea.Height > bounds.Height) imageArea.Height = bounds.Height;
                            
					if(enableRendering) MindFusion.Drawing.ImagePainter.Draw(graphics, image, imageArea, alignment, calendar.ColorKey);
					bounds.Y += imageArea.Height + 2;
					bounds.Height -= imageArea.Height + 2;
				}
            }

            // Header text is drawn into whatever is left after arrows, icons and the image.
            if (enableRendering) _painter.DrawHeaderText(item.HeaderText, bounds, style);
        }

        /// <summary>
        /// Puts a column of icons at the left, a header band of HeaderSize height beside it, and
        /// the description text below the header.
        /// </summary>
        public void DrawNonAllDayEvent(ItemDrawContext context)
        {
            Item item = context.Item;
            Calendar calendar = context.Calendar;
            Style style = context.Style;
            Rectangle bounds = context.Bounds;

            MindFusion.Drawing.GraphicsEx graphics = context.Graphics;

            ItemSettings settings = calendar.ItemSettings;
            bool enableRendering = calendar.ItemSettings.EnableDefaultRendering == State.Enabled;

            // renders item visual style
			if(enableRendering) _painter.FillBackground(bounds, style, context.FillBrush);

            // renders item border
			if(enableRendering) _painter.DrawBorder(bounds, style);

            // visual markers..
            Rectangle area = bounds;
            // Negative inflation removes the border widths, clamped at the midpoint. With Left=0,
            // Right=10 and 8 px borders on both sides, l=8 and r=2 would cross, so both become
            // mx=5 instead of forming an inverted rectangle.
            area = Utilities.InflateRectangleMaxHalf(area, -style.BorderLeftWidth, -style.BorderTopWidth, -style.BorderRightWidth, -style.BorderBottomWidth);

            // iconColumnWidth tracks the widest icon drawn. The text column starts to its right.
            int iconColumnWidth = 0; // image offset...

            // Icons are inset 2 px inside the border and stacked downward. Each icon moves
            // iconArea.Y below the previous one.
            Rectangle iconArea = area;
            iconArea.X += 2;
            iconArea.Width -= 2;
            iconArea.Y += 2;
            iconArea.Height -= 2;

            if (item.RecurrenceState != RecurrenceState.NotRecurring)
            {
                Bitmap recurrenceIcon = null;
                bool showRecurrenceIcon = false;
                // Occurrences use the Recurrence image under ShowRecurrenceIcons. Any other
                // recurring state uses RecurrenceException under ShowRecurrenceExceptionIcons.
                if (item.RecurrenceState == RecurrenceState.Occurrence)
                {
                    recurrenceIcon = calendar.Images["Recurrence"] as Bitmap;
                    if (settings.ShowRecurrenceIcons == State.Enabled)
                        showRecurrenceIcon = true;
                }
                else
                {
                    recurrenceIcon = calendar.Images["RecurrenceException"] as Bitmap;
                    if (settings.ShowRecurrenceExceptionIcons == State.Enabled)
                        showRecurrenceIcon = true;
                }

                if (showRecurrenceIcon)
                {
                    if(enableRendering)MindFusion.Drawing.ImagePainter.Draw(
                        graphics, recurrenceIcon, iconArea, MindFusion.Drawing.ImageAlignment.Left | MindFusion.Drawing.ImageAlignment.Top, Calendar.InternalColorKey);
                    
                    // Only the widest icon matters for the column width, because icons stack
                    // vertically.
                    iconColumnWidth = Math.Max(iconColumnWidth, recurrenceIcon.Width);
                    // The next icon goes below this one with a 2 px gap.
                    iconArea.Y += recurrenceIcon.Height + 2; iconArea.Height -= recurrenceIcon.Height + 2;
                }
            }
            if(item.Reminder!=null)
            {
                Bitmap reminderIcon = calendar.Images["Bell"] as Bitmap;
                if (settings.ShowReminderIcons == State.Enabled)
                {
					if(enableRendering)MindFusion.Drawing.ImagePainter.Draw(
                        graphics, reminderIcon, iconArea, MindFusion.Drawing.ImageAlignment.Left | MindFusion.Drawing.ImageAlignment.Top, Calendar.InternalColorKey);
                        
                    iconColumnWidth = Math.Max(iconColumnWidth, reminderIcon.Width);
                    // Unlike the recurrence icon, the reminder adds no gap below itself.
                    iconArea.Y += reminderIcon.Height; iconArea.Height -= reminderIcon.Height;
                }
            }

            Image image = style.Image;
            if (image == null && calendar.ImageList != null &&
                style.ImageIndex >= 0 && style.ImageIndex < calendar.ImageList.Images.Count)
            {
                image = calendar.ImageList.Images[style.ImageIndex];
            }

            if (image != null)
            {
				if(enableRendering) MindFusion.Drawing.ImagePainter.Draw(
                    graphics, image, iconArea, MindFusion.Drawing.ImageAlignment.Left | MindFusion.Drawing.ImageAlignment.Top, calendar.ColorKey);

                iconColumnWidth = Math.Max(iconColumnWidth, image.Width);
                iconArea.Y += image.Height; iconArea.Height -= image.Height;
            }

            // A 4 px gap separates the icons from the text. For example, a 16 px recurrence icon
            // and a 20 px image give 24, so the text area moves right by 24 px.
            iconColumnWidth += 4;
            area.X += iconColumnWidth; 
            area.Width -= iconColumnWidth;

            // The header band is HeaderSize high but never taller than the whole item. The
            // description area starts below it.
            Rectangle label = area; label.Height = settings.HeaderSize;
            if (label.Height > bounds.Height) label.Height = bounds.Height;
            area.Y += label.Height; area.Height -= label.Height;

            if(enableRendering) _painter.DrawHeaderText(item.HeaderText, label, style);
            // The underline is drawn only when the band's bottom lies inside the item. It ends 2
            // px short of the right edge.
            if (label.Bottom <= bounds.Bottom)
            {
                if (enableRendering) _painter.DrawLine(                           
                        new Point(label.Left, label.Bottom),
                        new Point(label.Right - 2, label.Bottom), style);
            }

            // The description fills the area under the header band, to the right of the icon
            // column.
            if(enableRendering) _painter.DrawContentsText(item.DescriptionText, area, style);
        }
    }
}
