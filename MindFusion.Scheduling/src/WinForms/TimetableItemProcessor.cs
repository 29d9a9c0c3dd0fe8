/*
 * Lays out, paints and hit-tests calendar items in the timetable view. Process configures the
 * GeneralItemProcessor from timetable and item settings, runs it, and widens each result by one
 * pixel across the time axis. Paint computes the band field, a strip along the cells' leading
 * edge, before processing, because DrawFillSpan reads that field. It then draws spans, shadows
 * (skipped when printing), items and cell marks in that order. DrawItem splits each item into a
 * move-band strip and a body, and HitTestItem and GetBounds use the same split so mouse
 * interaction matches the drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;

namespace MindFusion.Scheduling.WinForms
{
	internal class TimetableItemProcessor : CalendarItemProcessor
	{
		/// <summary>
		/// Strip ColumnBandSize-1 pixels thick along the leading edge of all cells. Paint sets it
		/// and DrawFillSpan reads it.
		/// </summary>
		private Rectangle band;

		public TimetableItemProcessor(Calendar calendar, Orientation orientation) 
			: base(calendar, orientation, false)
		{
		}

		protected override IList<ItemInfo<CalendarItem>> Process(IList<CalendarItem> items, IList<ITimeCell> cells, bool enableSnapping, bool selectedLast)
		{
			// Returns null when there are no cells or items are hidden, and Paint then draws
			// nothing.
			if (cells.Count == 0)
				return null;

			if (Calendar.ItemSettings.ItemsVisible != State.Enabled)
				return null;

			// These settings are pushed only when the processor is a GeneralItemProcessor; any
			// other processor runs with its own settings.
			GeneralItemProcessor generalProcessor = Processor as GeneralItemProcessor;
			if (generalProcessor != null)
			{
				generalProcessor.EnableCollisions = (Calendar.TimetableSettings.EnableCollisions == State.Enabled);
				generalProcessor.FixedItemSize = false;
				// All-day items are laid out here only when the timetable's day-item option is
				// disabled.
				generalProcessor.ProcessAllDayItems = (Calendar.TimetableSettings.EnableDayItems == State.Disabled);
				generalProcessor.ProcessNonAllDayItems = true;
				generalProcessor.RightToLeft = Calendar.IsRightToLeft;
				generalProcessor.SelectedLast = selectedLast;
				generalProcessor.EnableSnapping = enableSnapping;
				generalProcessor.ItemScroll = Calendar.ItemScroll;
				generalProcessor.ItemSize = Calendar.ItemSettings.Size;
				generalProcessor.ItemSpacing = Calendar.ItemSettings.Spacing;
				generalProcessor.MinItemSize = Calendar.TimetableSettings.MinItemSize;
				generalProcessor.MaxItemSize = Calendar.TimetableSettings.MaxItemSize;
			}

			IList<ItemInfo<CalendarItem>> infos = Processor.Process(items, cells);
			if (infos == null)
				return null;

			foreach (ItemInfo<CalendarItem> info in infos)
			{
				Item item = info.Item.Item;
				Rectangle r = info.Bounds;

				// Worked example: X=10 and Width=50 become X=9 and Width=51, so the left edge
				// moves out one pixel while the right edge stays at 60.
				if (Orientation == Orientation.Vertical)
				{
					r.X--;
					r.Width++;
				}
				else
				{
					r.Y--;
					r.Height++;
				}

				info.Bounds = r;
			}

			return infos;
		}

		public override void Paint(Painter painter, IList<CalendarItem> items, IList<ITimeCell> cells, bool enableSnapping, DrawContext context)
		{
			Calendar calendar = Calendar;
			Orientation orientation = Orientation;
			TimetableSettings settings = calendar.TimetableSettings;
			ItemSettings itemSettings = calendar.ItemSettings;
			// Starts from the first cell and unions in every cell, so at least one cell is
			// required here.
			Rectangle bounds = cells[0].Bounds;
			int offset = settings.ItemOffset;

			foreach (ITimeCell cell in cells)
			{
				Rectangle cellBound = cell.Bounds;
				bounds = Rectangle.Union(bounds, cellBound);
			}

			if (orientation == Orientation.Vertical)
			{
				band = bounds;
				// For example, ColumnBandSize 10 gives a band 9 pixels thick, clamped to the total
				// cell width.
				band.Width = settings.ColumnBandSize - 1;

				if (band.Width > bounds.Width)
					band.Width = bounds.Width;
			}
			else
			{
				band = bounds;
				band.Height = settings.ColumnBandSize - 1;

				if (band.Height > bounds.Height)
					band.Height = bounds.Height;
			}

			IList<ItemInfo<CalendarItem>> infos = Process(items, cells, enableSnapping, true);
			if (infos == null)
				return;

			// paint item spans
			if (settings.ShowItemSpans == State.Enabled)
			{
                // Spans are drawn first, so shadows and items paint over them.
                foreach (ItemInfo<CalendarItem> info in infos)
					DrawFillSpan(painter, info);
			}

            // draw shadow
            if (!context.IsPrinting)
            {
                foreach (ItemInfo<CalendarItem> info in infos)
                    PaintShadow(painter, info);
            }

			// paint items
            foreach (ItemInfo<CalendarItem> info in infos)
                PaintItem(painter, info, context.FillBrush);

			// paint mark
			foreach (ITimeCell cell in cells)
				PaintMark(painter, cell);
		}

		/// <summary>
		/// Enlarges a selected item by resize bands at the ends it owns and then tests containment.
		/// It classifies the point as resize-start, resize-end, move-only, move or no-move, and
		/// records the body bounds without the move band.
		/// </summary>
		protected override bool HitTestItem(Point point, HitTestInfo hitTestInfo, ItemInfo<CalendarItem> info)
		{
			// get settings
			TimetableSettings settings = Calendar.TimetableSettings;
			ItemSettings itemSettings = Calendar.ItemSettings;

			// get item object and rectangle
			Item item = info.Item.Item;
			Rectangle bounds = info.Bounds;

			// if this item is selected
			if (Calendar.ItemSelection.Contains(item))
			{
				// grow item using the resizeband if necessary
				if (info.StartsHere)
				{
					// In vertical layout the start band lies above the item. In right-to-left
					// horizontal layout the start is the right edge, so only the width grows;
					// otherwise the left edge moves out.
					if (Orientation == Orientation.Vertical)
					{
						bounds.Y -= itemSettings.ResizeBandSize;
						bounds.Height += itemSettings.ResizeBandSize;
					}
					else
						if (Calendar.IsRightToLeft)
					{
						bounds.Width += itemSettings.ResizeBandSize;
					}
					else
					{
						bounds.X -= itemSettings.ResizeBandSize;
						bounds.Width += itemSettings.ResizeBandSize;
					}
				}
				// The end band mirrors the start band. In right-to-left layout the end is the left
				// edge, so X moves left as Width grows.
				if (info.EndsHere)
				{
					if (Orientation == Orientation.Vertical)
					{
						bounds.Height += itemSettings.ResizeBandSize;
					}
					else
						if (Calendar.IsRightToLeft)
					{
						bounds.X -= itemSettings.ResizeBandSize;
						bounds.Width += itemSettings.ResizeBandSize;
					}
					else
					{
						bounds.Width += itemSettings.ResizeBandSize;
					}
				}
			}

			// if point doesn't belong to the item
			if (!bounds.Contains(point.X, point.Y))
				return false;

			// fill in the hit test info
			hitTestInfo.Item = item;
			hitTestInfo.ItemBounds = bounds;

			// calculate resizeband size
			int resizeSize = Math.Max(itemSettings.ResizeBandSize, 5);

			// get cell information - start time, end time and mods
			TimeSpan baseTime = TimeSpans.FromMinutes(settings.StartTime);
			// Worked example: with StartTime 480 minutes (8:00) and a 30-minute CellTime, a start
			// of 9:10 gives dtStart 70 minutes and mod 10 minutes. The resize-start Date is then
			// 9:00, the start of its cell.
			TimeSpan dtStart = item.StartTime.TimeOfDay - baseTime;
			TimeSpan dtEnd = item.EndTime.TimeOfDay - baseTime;
			long mod = dtStart.Ticks % settings.CellTime.Ticks;
			// Worked example: an end of 10:45 gives dtEnd 165 minutes, remainder 15, endGap 15 and
			// endOffset 15, so the Date is 10:30. An end of 11:00 gives remainder 0 and endGap 30,
			// so endOffset is one tick.
			long endGap = dtEnd.Ticks % settings.CellTime.Ticks;
			endGap = settings.CellTime.Ticks - endGap;
			// Subtracting endGap's complement, or one tick when the end is on a cell boundary,
			// yields a time inside the last cell the item occupies.
			long endOffset = endGap == settings.CellTime.Ticks ? 1 : settings.CellTime.Ticks - endGap;

			// check for item resize start
			if (Orientation == Orientation.Vertical)
			{
				// Both grips are tested with inclusive bounds. If a short item satisfies both,
				// both flags are set and the end test's Date is kept.
				if (info.StartsHere &&
					bounds.Top <= point.Y && point.Y <= bounds.Top + resizeSize - 1 &&
					item.AllowChangeStart)
				{
					hitTestInfo.Date = item.StartTime - new TimeSpan(mod);
					hitTestInfo.Result |= HitTestResults.ItemResizeStart;
				}
				
				if (info.EndsHere &&
					bounds.Bottom - (resizeSize - 1) <= point.Y && point.Y <= bounds.Bottom &&
					item.AllowChangeEnd)
				{
					hitTestInfo.Date = item.EndTime - new TimeSpan(endOffset);
					hitTestInfo.Result |= HitTestResults.ItemResizeEnd;
				}
			}
			else
			{
				// Horizontal resize grips are detected only in left-to-right layout.
				if (info.StartsHere &&
					bounds.Left <= point.X && point.X <= bounds.Left + resizeSize - 1 &&
					!Calendar.IsRightToLeft && item.AllowChangeStart)
				{
					hitTestInfo.Date = item.StartTime - new TimeSpan(mod);
					hitTestInfo.Result |= HitTestResults.ItemResizeStart;
				}
				
				if (info.EndsHere &&
					bounds.Right - (resizeSize - 1) <= point.X && point.X <= bounds.Right &&
					!Calendar.IsRightToLeft && item.AllowChangeEnd)
				{
					hitTestInfo.Date = item.EndTime - new TimeSpan(endOffset);
					hitTestInfo.Result |= HitTestResults.ItemResizeEnd;
				}
			}

			// check for item move
			int moveSize = Math.Max(itemSettings.MoveBandSize, 5);
			// Move is classified only when no resize grip was hit. A point within moveSize pixels
			// of the leading edge (inclusive) gives ItemMoveOnly, and any other point gives
			// ItemMove.
			if ((hitTestInfo.Result & HitTestResults.ItemResizeStart) == 0 &&
				(hitTestInfo.Result & HitTestResults.ItemResizeEnd) == 0)
			{
				if (item.AllowMove)
				{
					if (Orientation == Orientation.Vertical)
					{
						if (bounds.Left <= point.X && point.X <= bounds.Left + moveSize)
							hitTestInfo.Result |= HitTestResults.ItemMoveOnly;
						else
							hitTestInfo.Result |= HitTestResults.ItemMove;
					}
					else
					{
						if (bounds.Top <= point.Y && point.Y <= bounds.Top + moveSize)
							hitTestInfo.Result |= HitTestResults.ItemMoveOnly;
						else
							hitTestInfo.Result |= HitTestResults.ItemMove;
					}
				}
				else
				{
					hitTestInfo.Result |= HitTestResults.ItemNoMove;
				}
			}

			// Uses the unenlarged bounds minus the move band, which matches the body area DrawItem
			// passes to the base drawing.
			Rectangle itemBoundsNoBands = info.Bounds;

			if (Orientation == Orientation.Vertical)
			{
				itemBoundsNoBands.X += moveSize;
				itemBoundsNoBands.Width -= moveSize;
			}
			else
			{
				itemBoundsNoBands.Y += moveSize;
				itemBoundsNoBands.Height -= moveSize;
			}

			hitTestInfo.ItemBoundsNoBands = itemBoundsNoBands;
			hitTestInfo.ShouldStop = true;
			return true;
		}

		public override bool GetBounds(Item item, IList<CalendarItem> items, IList<ITimeCell> cells, bool enableSnapping, ref Rectangle bounds)
		{
			// Strips the raw MoveBandSize from the leading edge, without HitTestItem's 5-pixel
			// minimum, so the result matches the drawn body.
			bool found = base.GetBounds (item, items, cells, enableSnapping, ref bounds);
			if (found)
			{
				int moveSize = Calendar.ItemSettings.MoveBandSize;
				if (Orientation == Orientation.Vertical)
				{
					bounds.X += moveSize;
					bounds.Width -= moveSize;
				}
				else
				{
					bounds.Y += moveSize;
					bounds.Height -= moveSize;
				}
			}
			return found;
		}

		protected override void DrawItem(Painter painter, ItemInfo<CalendarItem> info, Rectangle itemRect)
		{
			MindFusion.Drawing.GraphicsEx graphics = painter.Target;
			Item item = info.Item.Item;
			Style style = GetItemStyle(item);
			Calendar calendar = Calendar;
			Orientation orientation = Orientation;
			TimetableSettings settings = calendar.TimetableSettings;
			ItemSettings itemSettings = calendar.ItemSettings;

			bool selected = calendar.ItemSelection.Contains(item);

			Rectangle moveBand = Rectangle.Empty;
			Rectangle startBand = Rectangle.Empty;
			Rectangle endBand = Rectangle.Empty;

			// Shrinks the rect by one pixel because DrawRectangle covers width+1 pixels, so the
			// bands line up with the drawn outline. The rect is restored before base drawing.
			itemRect.Width--;
			itemRect.Height--;

			// calculate the resize bands of a selected item
			if (selected)
			{
				int resizeSize = itemSettings.ResizeBandSize;

				if (orientation == Orientation.Vertical)
				{
					if (info.StartsHere)
					{
						// Resize bands sit just outside the item: the start band before its top or
						// left edge, the end band after its bottom or right edge.
						startBand = itemRect;
						startBand.Y -= resizeSize;
						startBand.Height = resizeSize;
					}

					if (info.EndsHere)
					{
						endBand = itemRect;
						endBand.Y = endBand.Bottom;
						endBand.Height = resizeSize;
					}
				}
				else
				{
					if (info.StartsHere)
					{
						startBand = itemRect;
						startBand.X -= resizeSize;
						startBand.Width = resizeSize;
					}

					if (info.EndsHere)
					{
						endBand = itemRect;
						endBand.X = endBand.Right;
						endBand.Width = resizeSize;
					}
				}
			}

			// separate the move band from the item
			if (orientation == Orientation.Vertical)
			{
				// The move band is a MoveBandSize-thick leading strip, and the body is shifted
				// past it.
				moveBand = itemRect;
				moveBand.Width = itemSettings.MoveBandSize;
				itemRect.X += itemSettings.MoveBandSize;
				itemRect.Width -= itemSettings.MoveBandSize;
			}
			else
			{
				moveBand = itemRect;
				moveBand.Height = itemSettings.MoveBandSize;
				itemRect.Y += itemSettings.MoveBandSize;
				itemRect.Height -= itemSettings.MoveBandSize;
			}

			itemRect.Width++;
			itemRect.Height++;

			// draw base
			base.DrawItem (painter, info, itemRect);

			// create pen & brush for pattern drawing
			Pen pen = new Pen(style.LineColor);
			Brush brush = new SolidBrush(style.FillColor);

			if (!item.HideAdornments)
			{
				// The band is cleared to white before the marker or span is drawn on it.
				graphics.FillRectangle(Brushes.White, moveBand);

				// if item has equal start/end time (it is an event)
				// draw a triangle, otherwise - draw span
				if (item.StartTime == item.EndTime)
				{
					Point[] points = null;
					int padding = info.StartPadding;

					if (orientation == Orientation.Vertical)
					{
						int size = moveBand.Width;
						if (padding + size > moveBand.Height)
							size = moveBand.Height - padding;
						if (size < 0)
							size = 0;

						int top = moveBand.Top;
						// With padding hidden the marker sits at the band edge.
						if (settings.ShowPadding == State.Disabled)
							padding = 0;

						points = new Point[3];
						points[0] = new Point(moveBand.Left, top + padding);
						points[1] = new Point(moveBand.Right, top + padding);
						points[2] = new Point(moveBand.Right, top + padding + size);
					}
					else
					{
						int size = moveBand.Height;
						if (size + padding > moveBand.Width)
							size = moveBand.Width - padding;
						if (size < 0)
							size = 0;

						if (!calendar.IsRightToLeft)
						{
							int left = moveBand.Left;
							if (settings.ShowPadding == State.Disabled)
								padding = 0;

							points = new Point[3];
							points[0] = new Point(left + padding, moveBand.Top);
							points[1] = new Point(left + padding, moveBand.Bottom);
							points[2] = new Point(left + padding + size, moveBand.Bottom);
						}
					}

					graphics.FillPolygon(brush, points);
					graphics.DrawPolygon(pen, points);
				}
				else
				{
					// A timed item gets a span over the move band, inset by padding when
					// ShowPadding is enabled.
					FillItemSpan(graphics, info, moveBand, brush, pen);
				}

				graphics.DrawRectangle(pen, moveBand);

				// draw resize bands
				if (selected)
				{
					if (info.StartsHere)
					{
						graphics.FillRectangle(brush, startBand);
						graphics.DrawRectangle(pen, startBand);
					}

					if (info.EndsHere)
					{
						graphics.FillRectangle(brush, endBand);
						graphics.DrawRectangle(pen, endBand);
					}
				}
			}

			// dispose pens and brushes
			brush.Dispose();
			pen.Dispose();
		}

		/// <summary>
		/// Fills a span inside the band strip that matches the item's extent along the time axis.
		/// It passes no pen, so no outline is drawn.
		/// </summary>
		private void DrawFillSpan(Painter painter, ItemInfo<CalendarItem> info)
		{
			Calendar calendar = Calendar;
			Orientation orientation = Orientation;

			Item item = info.Item.Item;
			Rectangle infoBounds = info.Bounds;
			ItemSettings itemSettings = calendar.ItemSettings;
			Rectangle bounds = Rectangle.Empty;

			if (orientation == Orientation.Vertical)
			{
				bounds = new Rectangle(band.X, infoBounds.Y, band.Width, infoBounds.Height);
			}
			else
			{
				bounds = new Rectangle(infoBounds.X, band.Y, infoBounds.Width, band.Height);
			}

			Style style = GetItemStyle(item);
			Brush brush = new SolidBrush(style.FillColor);
            FillItemSpan(painter.Target, info, bounds, brush, null);
			brush.Dispose();
		}

		private void FillItemSpan(MindFusion.Drawing.GraphicsEx graphics, ItemInfo<CalendarItem> info, Rectangle bounds, Brush brush, Pen pen)
		{
			Calendar calendar = Calendar; 
			Orientation orientation = Orientation;
			Rectangle r = bounds;
			int headPadding = info.StartPadding;
			int tailPadding = info.EndPadding;

			// Worked example: bounds Y=100 and H=60 with head 10 and tail 5 become Y=110 and H=45.
			// With ShowPadding disabled, the full bounds are filled.
			if (calendar.TimetableSettings.ShowPadding == State.Enabled)
			{
				if (orientation == Orientation.Vertical)
				{
					r.Y += headPadding;
					r.Height -= headPadding + tailPadding;
				}
				else
				{
					r.X += headPadding;
					r.Width -= headPadding + tailPadding;
				}
			}

			graphics.FillRectangle(brush, r);

			if (pen != null)
				graphics.DrawRectangle(pen, r);
		}

		protected override CustomDrawElements CustomDrawElement
		{
			get { return CustomDrawElements.TimetableItem; }
		}

		protected override bool IsAllDay
		{
			get { return false; }
		}
	}
}
