/*
 * Draws a resource header item. When default rendering is enabled it fills the header and draws
 * its border, then draws an optional image at the left edge. It writes the header text in the
 * space left after the image.
 */
namespace MindFusion.Scheduling.WinForms
{
	using System;

	/// <summary>
	/// Default resource item viewer
	/// </summary>
    internal sealed class DefaultResourceItemViewer : IItemViewer
    {
        Painter _painter;

        public DefaultResourceItemViewer(Painter painter)
        {
            this._painter = painter;
        }

        public void Draw(ItemDrawContext context)
        {
            Calendar calendar = context.Calendar;
            Style style = context.Style;
            System.Drawing.Rectangle bounds = context.Bounds;
            MindFusion.Drawing.GraphicsEx graph = context.Graphics;
            // With default rendering disabled nothing is painted, although the image layout below
            // still runs.
            bool enable = (calendar.ItemSettings.EnableDefaultRendering == State.Enabled);

            if (enable)
            {
                _painter.FillHeaderBackground(bounds, style, context.FillBrush);
                _painter.DrawHeaderBorder(bounds, style);
            }

            System.Drawing.Image image = style.Image;
            MindFusion.Drawing.ImageAlignment imageAlign = style.ImageAlignment;
            // An image set on the style wins. Otherwise ImageIndex picks one from the calendar's
            // image list, and an index out of range leaves no image.
            if (image == null && calendar.ImageList != null
                && style.ImageIndex >= 0 && style.ImageIndex < calendar.ImageList.Images.Count)
            {
                image = calendar.ImageList.Images[style.ImageIndex];
            }


            // Images are placed only in left-to-right layout, so in right-to-left mode the text
            // keeps the full bounds.
            if (image != null && !calendar.IsRightToLeft)
            {
                // The image sits 2 pixels in from the left and is centred vertically. For example,
                // top 10, height 30 and image height 16 give a top of 10 + 15 - 8 = 17.
                System.Drawing.Rectangle imageRect =
                            new System.Drawing.Rectangle(bounds.Left + 2, bounds.Top + bounds.Height / 2 - image.Height / 2, image.Width, image.Height);
                if (imageRect.Width > image.Width)
                    imageRect.Width = image.Width;
                // Caps the image width at the header width so a wide image stays within the cell.
                if (imageRect.Width > bounds.Width)
                    imageRect.Width = bounds.Width;
                if (enable)
                    MindFusion.Drawing.ImagePainter.Draw(graph, image, imageRect, imageAlign, calendar.ColorKey);
                // The text starts after the image plus a 2-pixel gap, so a 16-pixel image moves
                // the text right by 18 and narrows it by 18.
                bounds.X += imageRect.Width + 2;
                bounds.Width -= imageRect.Width + 2;
            }

            if (enable)
                _painter.DrawHeaderText(context.Item.HeaderText, bounds, context.Style);
        }
    }
}
