/*
 * Lays out, draws and hit-tests calendar items in the horizontal resource view. Process configures
 * the general item processor from the resource and item settings and runs it over the items and
 * cells. It then trims any item that runs past the viewport and lowers its EndPadding by the same
 * amount. DrawItem, GetBounds and HitTestItem all treat a strip of MoveBandSize at the top of each
 * item as the duration bar, so hits line up with what was drawn. Lane queries add firstLane to
 * each computed position, which turns scrolled positions into absolute lanes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	class ResourceItemProcessor : CalendarItemProcessor
	{
		/// <summary>
		/// Visible area that items are cropped to: its right edge in left-to-right layout, its left
		/// edge in right-to-left layout.
		/// </summary>
		Rectangle viewport;
		/// <summary>
		/// When true, the general processor runs with collisions disabled.
		/// </summary>
		bool grouped;
		/// <summary>
		/// Index of the first visible lane; passed on as ItemScroll and added back to positions in
		/// the lane queries.
		/// </summary>
		int firstLane;

		public ResourceItemProcessor(Calendar calendar, Rectangle viewport, bool grouped, int firstLane)
			: base(calendar, Orientation.Horizontal, false)
		{
			this.viewport = viewport;
			this.grouped = grouped;
			this.firstLane = firstLane;
		}

		/// <summary>
		/// Returns null when there are no cells or items are not visible; otherwise returns the
		/// processor's layout with overflowing items cropped. Settings are applied only when
		/// Processor is a GeneralItemProcessor; any other processor runs with its own settings.
		/// </summary>
		protected override IList<ItemInfo<CalendarItem>> Process(
			IList<CalendarItem> items,
			IList<ITimeCell> cells,
			bool enableSnapping,
			bool selectedLast,
			bool processInvisibleItems)
		{
			if (cells.Count == 0)
				return null;

			ResourceViewSettings resourceSettings = Calendar.ResourceViewSettings;
			ItemSettings itemSettings = Calendar.ItemSettings;

			if (itemSettings.ItemsVisible != State.Enabled)
			{
				return null;
			}
			else
			{
				if (Processor is GeneralItemProcessor)
				{
					GeneralItemProcessor generalProcessor = Processor as GeneralItemProcessor;

					generalProcessor.EnableCollisions = !grouped;
					generalProcessor.FixedItemSize = resourceSettings.ViewStyle == ResourceViewStyle.Lanes;
					generalProcessor.ProcessAllDayItems = true;
					generalProcessor.ProcessNonAllDayItems = true;
					generalProcessor.RightToLeft = Calendar.IsRightToLeft;
					generalProcessor.SelectedLast = selectedLast;
					// Snapping is turned off here whatever the enableSnapping argument holds.
					generalProcessor.EnableSnapping = false;
					generalProcessor.ItemScroll = firstLane;

					if (resourceSettings.ViewStyle == ResourceViewStyle.Lanes)
					{
						// The offset is the sum of both real paddings less 2 each, plus 1; for
						// example, paddings 3 and 3 give 1+1+1 = 3, so a lane size of 20 yields
						// items of 17 with spacing 3.
						int offset = itemSettings.RealPaddingTop - 2 + (itemSettings.RealPaddingBottom - 2) + 1;
						generalProcessor.ItemSize = resourceSettings.LaneSize - offset;
						generalProcessor.ItemSpacing = offset;
						generalProcessor.MinItemSize = 0;
					}
					else
					{
						// In non-lane styles the item size is not fixed, and the spacing is the
						// item spacing less 2, so a spacing of 2 gives 0.
						generalProcessor.ItemSize = 0;
						generalProcessor.ItemSpacing = itemSettings.Spacing - 2;
						generalProcessor.MinItemSize = resourceSettings.MinItemSize;
					}

					generalProcessor.ConsiderOutsiders = true;
					// Lengths the processor asks for are answered by OnQueryItemLength according
					// to ResourceLengthMethod.
					generalProcessor.QueryItemLength += OnQueryItemLength;
				}

				IList<ItemInfo<CalendarItem>> infos = Processor.Process(items, cells);
				if (infos == null)
					return infos;

				// crop items which overflow the viewport
				foreach (ItemInfo<CalendarItem> info in infos)
				{
					// Rectangle is a struct, so the edited copy has to be written back to
					// info.Bounds for the crop to take effect.
					Rectangle rect = info.Bounds;
					if (Calendar.IsRightToLeft)
					{
						if (rect.Left < viewport.Left)
						{
							// In right-to-left layout the overflow is on the left: with rect.X 80
							// and viewport.Left 100, delta is 20, so X moves to 100 and the width
							// shrinks by 20.
							int delta = viewport.Left - rect.Left;
							info.EndPadding -= delta;
							rect.X += delta;
							rect.Width -= delta;
							info.Bounds = rect;
						}
					}
					else
					{
						if (rect.Right > viewport.Right)
						{
							// With rect.Right 120 and viewport.Right 100, delta is 20, so the
							// width loses 20 and EndPadding drops by 20, which keeps the duration
							// fill in DrawItem measured from the cropped edge.
							int delta = rect.Right - viewport.Right;
							info.EndPadding -= delta;
							rect.Width -= delta;
							info.Bounds = rect;
						}
					}
				}

				return infos;
			}
		}

		/// <summary>
		/// MinimumFixed uses the configured minimum length, and MinimumAuto measures the item's
		/// header text. Any other method leaves e.Length as the processor set it.
		/// </summary>
		void OnQueryItemLength(object sender, ItemLengthEventArgs e)
		{
			ResourceViewSettings resourceSettings = Calendar.ResourceViewSettings;
			switch (resourceSettings.ResourceLengthMethod)
			{
			case ResourceLengthMethod.MinimumFixed:
				e.Length = resourceSettings.MinResourceLength;
				return;
			case ResourceLengthMethod.MinimumAuto:
				Graphics graphics = Calendar.CreateGraphics();
				Item item = (e.Item as CalendarItem).Item;
				Style style = new Style(item.Style, Calendar.ItemSettings.Style);
				Font font = style.HeaderFont;
				if (font == null)
					font = resourceSettings.Style.HeaderFont;
				// The measured header width is truncated to int and 5 pixels are added as margin;
				// the temporary Graphics is disposed right after.
				e.Length = (int)(graphics.MeasureString(item.HeaderText, font).Width) + 5;
				graphics.Dispose();
				return;
			}
		}

		/// <summary>
		/// Computes the adornment rectangles, lets the base draw the item body below the duration
		/// strip, and then paints the duration bar and resize bands on top of it.
		/// </summary>
		protected override void DrawItem(Painter painter, ItemInfo<CalendarItem> info, Rectangle itemRect)
		{
			GraphicsEx target = painter.Target;
			Item item = info.Item.Item;
			Style style = GetItemStyle(item);
			Calendar calendar = Calendar;
			ResourceViewSettings resourceSettings = calendar.ResourceViewSettings;
			ItemSettings itemSettings = calendar.ItemSettings;

			bool selected = calendar.ItemSelection.Contains(item);
			Rectangle durationRect = Rectangle.Empty;
			Rectangle resizeStartRect = Rectangle.Empty;
			Rectangle resizeEndRect = Rectangle.Empty;

			// shrink by one pixel
			itemRect.Width -= 1;
			itemRect.Height -= 1;

			if (selected)
			{
				// Resize bands sit outside the item: the start band is just left of its left edge
				// and the end band just right of its right edge, and each is drawn only in the
				// segment where the item starts or ends.
				int resizeBand = itemSettings.ResizeBandSize;

				if (info.StartsHere)
				{
					resizeStartRect = itemRect;
					resizeStartRect.X -= resizeBand;
					resizeStartRect.Width = resizeBand;
				}

				if (info.EndsHere)
				{
					resizeEndRect = itemRect;
					resizeEndRect.X = resizeEndRect.Right;
					resizeEndRect.Width = resizeBand;
				}
			}

			if (!item.HideAdornments)
			{
				// The duration strip takes the top MoveBandSize pixels, and the content area
				// starts below it.
				durationRect = itemRect;
				durationRect.Height = itemSettings.MoveBandSize;
				itemRect.Y += itemSettings.MoveBandSize;
				itemRect.Height -= itemSettings.MoveBandSize;
			}

			// restore previous size
			itemRect.Width += 1;
			itemRect.Height += 1;

			// The base receives itemRect at its full width and height, minus the duration strip
			// when adornments are shown.
			base.DrawItem(painter, info, itemRect);

			// draw adornments
			System.Drawing.Pen pen = new System.Drawing.Pen(style.LineColor);
			System.Drawing.Brush brush = new System.Drawing.SolidBrush(style.FillColor);

			if (!item.HideAdornments)
			{
				if (resourceSettings.ShowResourceDuration == State.Enabled)
				{
					// White is painted under the whole strip first, so the part covered by
					// EndPadding stays white after the fill below.
					target.FillRectangle(Brushes.White, durationRect);

					Rectangle adjusted = durationRect;
					if (Orientation == Orientation.Vertical)
						adjusted.Height -= info.EndPadding;
					else if (Calendar.IsRightToLeft)
					{
						adjusted.X += info.EndPadding;
						adjusted.Width -= info.EndPadding - 1;
					}
					else
					{
						// The width is reduced by EndPadding less 1: a strip 100 wide with
						// EndPadding 30 gets a fill 71 wide.
						adjusted.Width -= info.EndPadding - 1;
					}

					target.FillRectangle(brush, adjusted);
					target.DrawRectangle(pen, durationRect);
				}

				if (selected)
				{
					if (info.StartsHere)
					{
						target.FillRectangle(brush, resizeStartRect);
						target.DrawRectangle(pen, resizeStartRect);
					}

					if (info.EndsHere)
					{
						target.FillRectangle(brush, resizeEndRect);
						target.DrawRectangle(pen, resizeEndRect);
					}
				}
			}

			// The pen and brush are created on each call and disposed here.
			brush.Dispose();
			pen.Dispose();
		}

		protected override IItemViewer CreateDefaultItemViewer(Painter painter)
		{
			return new DefaultResourceItemViewer(painter);
		}

		// modified base implementation
		// move, resize adornments are abilities of each resource
		protected override bool HitTestItem(
			Point point,
			HitTestInfo hitTestInfo,
			ItemInfo<CalendarItem> info)
		{
			// Widens the item by the resize bands while it is selected, records the item and its
			// bounds on a hit, and sets resize or move flags from where the point falls.
			ResourceViewSettings resourceSettings = Calendar.ResourceViewSettings;
			ItemSettings itemSettings = Calendar.ItemSettings;
			Item item = info.Item.Item;

			Rectangle bounds = info.Bounds;
			int endPadding = info.EndPadding;

			if (Calendar.ItemSelection.Contains(item))
			{
				if (info.StartsHere)
				{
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

				if (info.EndsHere)
				{
					// The end band is also added to endPadding, so the duration-bounds test below
					// discounts it together with the real padding.
					endPadding += itemSettings.ResizeBandSize;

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

			// A point outside the widened bounds is a miss, and hitTestInfo is left unchanged.
			if (!bounds.Contains(point.X, point.Y))
				return false;

			hitTestInfo.Item = item;
			hitTestInfo.ItemBounds = bounds;

			// move/resize adornments
			Rectangle r = bounds;
			// With DurationBounds, resize zones are limited to the duration strip, one pixel in
			// from each side, and excluding the end padding in left-to-right layout.
			if (resourceSettings.ResourceResizeMethod == ResourceResizeMethod.DurationBounds)
			{
				if (!Calendar.IsRightToLeft)
					r.Width -= endPadding;

				r.Inflate(-1, -1);
				r.Height = itemSettings.MoveBandSize;
			}

			// The band is at least 5 but never more than a quarter of the width: width 40 gives 5,
			// and width 12 gives 3.
			int resizeBand = Math.Max(itemSettings.ResizeBandSize, 5);
			if (resizeBand > r.Width / 4)
				resizeBand = r.Width / 4;

			if (r.Contains(point.X, point.Y))
			{
				// Resize flags are set only in left-to-right layout and only when the item allows
				// that end to change.
				if (r.Left <= point.X && point.X <= r.Left + resizeBand && !Calendar.IsRightToLeft && item.AllowChangeStart)
					hitTestInfo.Result |= HitTestResults.ItemResizeStart;
				if (r.Right - resizeBand <= point.X && point.X <= r.Right && !Calendar.IsRightToLeft && item.AllowChangeEnd)
					hitTestInfo.Result |= HitTestResults.ItemResizeEnd;
			}

			// The move test runs only when no resize flag was set; a point in the top
			// MoveBandSize+1 rows means move-only, anywhere else means move.
			if ((hitTestInfo.Result & HitTestResults.ItemResizeStart) == 0 &&
				(hitTestInfo.Result & HitTestResults.ItemResizeEnd) == 0)
			{
				r = bounds;
				r.Height = itemSettings.MoveBandSize + 1;

				if (item.AllowMove)
				{
					if (r.Contains(point.X, point.Y))
						hitTestInfo.Result |= HitTestResults.ItemMoveOnly;
					else
						hitTestInfo.Result |= HitTestResults.ItemMove;
				}
				else
				{
					hitTestInfo.Result |= HitTestResults.ItemNoMove;
				}
			}
			// ItemBoundsNoBands is taken from the unwidened bounds with the move band stripped
			// from the top, or from the left in vertical orientation.
			r = info.Bounds;
			int moveBand = Math.Max(itemSettings.MoveBandSize, 5);

			if (Orientation == Orientation.Vertical)
			{
				r.X += moveBand;
				r.Width -= moveBand;
			}
			else
			{
				r.Y += moveBand;
				r.Height -= moveBand;
			}

			hitTestInfo.ItemBoundsNoBands = r;
			hitTestInfo.ShouldStop = true;
			return true;
		}

		public override bool GetBounds(Item item,
			IList<CalendarItem> items,
			IList<ITimeCell> cells,
			bool enableSnapping,
			ref Rectangle bounds)
		{
			// On success the bounds are pushed below the duration strip to match the content area
			// drawn by DrawItem.
			bool result = base.GetBounds(item, items, cells, enableSnapping, ref bounds);
			if (result)
			{
				int move = Calendar.ItemSettings.MoveBandSize;
				bounds.Y += move;
				bounds.Height -= move;
			}
			return result;
		}

		public override bool GetLane(Item item,
			IList<CalendarItem> items,
			IList<ITimeCell> cells,
			bool enableSnapping,
			ref int lane)
		{
			IList<ItemInfo<CalendarItem>> infos = Process(
				items, cells, enableSnapping, true);

			if (infos == null)
				return false;

			foreach (ItemInfo<CalendarItem> info in infos)
				if (Equal(item, info.Item.Item))
				{
					// Position is relative to the scrolled layout, so firstLane is added to get
					// the absolute lane.
					lane = info.Position + firstLane;
					return true;
				}

			return false;
		}

		public override int GetLaneCount(IList<CalendarItem> items,
			IList<ITimeCell> cells,
			bool enableSnapping,
			int minLaneCount)
		{
			IList<ItemInfo<CalendarItem>> infos = Process(
				items,
				cells,
				enableSnapping, true);

			if (infos == null)
				return minLaneCount;

			int maxLane = 0;
			foreach (ItemInfo<CalendarItem> info in infos)
				maxLane = Math.Max(info.Position + firstLane, maxLane);

			// The result is the highest absolute lane plus one, but never less than minLaneCount;
			// positions up to 2 with firstLane 3 give 6.
			return Math.Max(minLaneCount, maxLane + 1);
		}

		protected override bool UpdateItemListLane(ItemInfo<CalendarItem> info)
		{
			// Stores the absolute lane in the item's attached data and returns true only when it
			// changed; with no data, the method returns false.
			int lane = info.Position + firstLane;
			ItemAttachedData data = info.Item.Data;
			if (data != null && data.ListLane != lane)
			{
				data.ListLane = lane;
				return true;
			}
			return false;
		}

		protected override CustomDrawElements CustomDrawElement
		{
			// Custom drawing requests from this processor report the resource view item element.
			get { return CustomDrawElements.ResourceViewItem; }
		}
	}
}
