/*
 * Lays out calendar items across a set of time cells with an item processor chosen at
 * construction, a milestone or a general one, then uses the resulting item infos (bounds, lane
 * position, StartsHere and EndsHere) to paint, hit test, record list lanes, look up bounds and
 * count lanes. Each public paint or query method calls Process first, so the layout is rebuilt
 * from the calendar's current settings on every call. Process returns null when there are no cells
 * or items are not enabled, and each caller then does nothing or returns its fallback value.
 * Painting draws all shadows, then all items, then the hidden-item marks on cells. Hit testing
 * checks items first, then the marks. Items are matched with Equal, which treats recurrence
 * occurrences by master and index.
 */
using System;
using System.Collections.Generic;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Handles layout and paint of calendar items.
	/// </summary>
	internal class CalendarItemProcessor
	{
		/// <summary>
		/// Layout engine fixed for the lifetime of this object; Process reassigns its settings
		/// before every run.
		/// </summary>
		private IItemProcessor processor;
		private Calendar calendar;
		private Orientation orientation;
		/// <summary>
		/// Passed to the item viewer's draw context, so viewers can tell milestone lanes apart.
		/// </summary>
		private bool milestone;

		public CalendarItemProcessor(
			Calendar calendar, 
			Orientation orientation, 
			bool milestone)
		{
			this.calendar = calendar;
			this.orientation = orientation;
			this.milestone = milestone;

			// The processor type is chosen once here, and Process branches on the runtime type to
			// decide which settings to push.
			if (milestone)
			{
				this.processor = new MilestoneItemProcessor(orientation);
			}
			else
			{
				this.processor = new GeneralItemProcessor(orientation);
			}
		}

		/// <summary>
		/// Leaves invisible items out. Paint, HitTest, GetBounds, Collect, GetLane and GetLaneCount
		/// all go through this overload, so a subclass that overrides it changes all of them.
		/// </summary>
		protected virtual IList<ItemInfo<CalendarItem>> Process(
			IList<CalendarItem> items,
			IList<ITimeCell> cells,
			bool enableSnapping,
			bool selectedLast)
		{
			return Process(items, cells, enableSnapping, selectedLast, false);
		}

		protected virtual IList<ItemInfo<CalendarItem>> Process(
			IList<CalendarItem> items, 
			IList<ITimeCell> cells,
			bool enableSnapping,
			bool selectedLast,
			bool processInvisibleItems)
		{
			// A null result means no layout. Every caller checks for null before iterating.
			if (cells.Count == 0)
				return null;

			if (calendar.ItemSettings.ItemsVisible != State.Enabled)
				return null;

			// The settings are pushed on every call, so a change to the calendar's item size,
			// spacing, scroll or direction takes effect on the next layout without rebuilding this
			// object.
			if (processor is GeneralItemProcessor)
			{
				var generalProcessor = processor as GeneralItemProcessor;
				generalProcessor.EnableCollisions = true;
				generalProcessor.FixedItemSize = true;
				generalProcessor.ProcessAllDayItems = true;
				generalProcessor.ProcessNonAllDayItems = true;
				generalProcessor.RightToLeft = calendar.IsRightToLeft;
				generalProcessor.SelectedLast = selectedLast;
				generalProcessor.EnableSnapping = enableSnapping;
				generalProcessor.ItemScroll = calendar.ItemScroll;
				generalProcessor.ItemSize = calendar.ItemSettings.Size;
				generalProcessor.ItemSpacing = calendar.ItemSettings.Spacing;
				generalProcessor.MinItemSize = 0;
				generalProcessor.ProcessInvisibleItems = processInvisibleItems;
			}
			else if (processor is MilestoneItemProcessor)
			{
				// The milestone processor gets a smaller set of settings: nothing about snapping,
				// all-day filtering, minimum size or invisible items.
				var milestoneProcessor = processor as MilestoneItemProcessor;
				milestoneProcessor.EnableCollisions = true;
				milestoneProcessor.ItemScroll = calendar.ItemScroll;
				milestoneProcessor.ItemSize = calendar.ItemSettings.Size;
				milestoneProcessor.ItemSpacing = calendar.ItemSettings.Spacing;
				milestoneProcessor.RightToLeft = calendar.IsRightToLeft;
				milestoneProcessor.SelectedLast = selectedLast;
			}

			return processor.Process<CalendarItem>(items, cells);
		}

		/// <summary>
		/// Items are drawn in the order Process returns them, so later entries overdraw earlier
		/// ones. Passing true for selectedLast ties that order to the selection.
		/// </summary>
		public virtual void Paint(
			Painter painter, 
			IList<CalendarItem> items,
			IList<ITimeCell> cells, 
			bool enableSnapping,
			DrawContext context)
		{
			var infos = Process(items, cells, enableSnapping, true);

			if (infos == null)
				return;

			// Shadows are skipped when printing. They are all drawn before any item, so no shadow
			// lands on top of a neighbouring item.
			if (!context.IsPrinting)
			foreach (var x in infos)
			{
				PaintShadow(painter, x);
			}

			foreach (var x in infos)
			{
				PaintItem(painter, x, context.FillBrush);
			}

			// Marks are painted after the items so they stay visible above them.
			if (calendar.ItemSettings.ShowMoreItemsCue == State.Enabled)
			foreach (var x in cells)
			{
				PaintMark(painter, x);
			}
		}

		/// <summary>
		/// Lays out with selectedLast false. The first item whose bounds contain the point fills
		/// hitTestInfo. The mark loop still runs after an item hit, so a mark can OR in MoreIcon or
		/// LessIcon and overwrite Date and Bounds.
		/// </summary>
		public virtual void HitTest(
			System.Drawing.Point point, 
			HitTestInfo hitTestInfo, 
			IList<CalendarItem> items, 
			IList<ITimeCell> cells,
			bool enableSnapping)
		{
			var infos = Process(items, cells, enableSnapping, false);

			if (infos == null)
				return;

			foreach (var x in infos)
			{
				if (HitTestItem(point, hitTestInfo, x))
				{
					break;
				}
			}

			if (calendar.ItemSettings.ShowMoreItemsCue == State.Enabled)
			foreach (var x in cells)
			{
				if (HitTestMark(point, hitTestInfo, x))
				{
					break;
				}
			}
		}

		/// <summary>
		/// Includes invisible items, writes each item's scrolled lane into its data, and returns
		/// the time span covered by the items whose lane changed. For example, changed items
		/// 9:00–10:00 and 11:00–12:00 give the pair (9:00, 12:00).
		/// </summary>
		public virtual Pair<DateTime, DateTime> UpdateListLanes(
			IList<CalendarItem> items, 
			IList<ITimeCell> cells,
			bool enableSnapping)
		{
			var infos = Process(items, cells, enableSnapping, true, true);

			if (infos == null)
				return null;

			DateTime start = DateTime.MaxValue;
			DateTime end = DateTime.MinValue;
			
			foreach (var x in infos)
			{
				if (UpdateItemListLane(x))
				{
					if (start > x.Item.StartTime)
						start = x.Item.StartTime;
					if (end < x.Item.EndTime)
						end = x.Item.EndTime;
				}
			}

			// Start is still MaxValue only when no item changed lane, and that case returns null.
			if (start != DateTime.MaxValue)
				return new Pair<DateTime, DateTime>(start, end);

			return null;
		}

		/// <summary>
		/// Copies into bounds the layout rectangle of the first info that matches item under Equal,
		/// and returns whether one was found.
		/// </summary>
		public virtual bool GetBounds(
			Item item, 
			IList<CalendarItem> items, 
			IList<ITimeCell> cells,
			bool enableSnapping,
			ref System.Drawing.Rectangle bounds)
		{
			var infos = Process(items, cells, enableSnapping, true);

			if (infos == null)
				return false;

			foreach (var x in infos)
			{
				if (GetItemBounds(item, x, ref bounds))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Appends the underlying item of every laid-out info to result, in layout order.
		/// </summary>
		public virtual void Collect(
			IList<CalendarItem> items, 
			IList<ITimeCell> cells,
			bool enableSnapping,
			ItemCollection result)
		{
			var infos = Process(items, cells, enableSnapping, true);

			if (infos == null)
				return;

			foreach (var x in infos)
			{
				result.Add(x.Item.Item);
			}
		}

		/// <summary>
		/// Reports the lane as layout position plus calendar scroll. For example, position 2 with
		/// ItemScroll 3 gives lane 5.
		/// </summary>
		public virtual bool GetLane(
			Item item,
			IList<CalendarItem> items,
			IList<ITimeCell> cells,
			bool enableSnapping,
			ref int lane)
		{
			var infos = Process(items, cells, enableSnapping, true);

			if (infos == null)
				return false;

			foreach (var x in infos)
			{
				if (Equal(item, x.Item.Item))
				{
					lane = x.Position + calendar.ItemScroll;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the largest scrolled position, never less than minLaneCount. For example,
		/// positions 0 and 1 with scroll 2 give 3; with minLaneCount 4 the result is 4. A null
		/// layout returns minLaneCount.
		/// </summary>
		public virtual int GetLaneCount(
			IList<CalendarItem> items, 
			IList<ITimeCell> cells, 
			bool enableSnapping,
			int minLaneCount)
		{
			var infos = Process(items, cells, enableSnapping, true);

			if (infos == null)
				return minLaneCount;

			int result = 0;

			foreach (var x in infos)
			{
				result = Math.Max(x.Position + calendar.ItemScroll, result);
			}

			return Math.Max(minLaneCount, result);
		}

		/// <summary>
		/// Returns false when the point is outside the item. Otherwise it records the item and its
		/// bounds and ORs in either a resize flag or a move flag, and returns true so HitTest
		/// stops.
		/// </summary>
		protected virtual bool HitTestItem(
			System.Drawing.Point point, 
			HitTestInfo hitTestInfo,
			ItemInfo<CalendarItem> info)
		{
			var r = info.Bounds;
			var item = info.Item.Item;

			if (!r.Contains(point.X, point.Y))
				return false;

			hitTestInfo.Item = item;
			hitTestInfo.ItemBounds = r;
			hitTestInfo.ItemBoundsNoBands = r;

			// The band is twice the configured size, at least 10, but never more than a quarter of
			// the item along its axis. For example, ResizeBandSize 3 gives 10, and a 28-pixel-wide
			// horizontal item cuts that to 7.
			int resizeBand = 2 * Math.Max(calendar.ItemSettings.ResizeBandSize, 5);

			if (orientation == Orientation.Horizontal)
			{
				if (resizeBand > r.Width / 4)
					resizeBand = r.Width / 4;
			}
			else
			{
				if (resizeBand > r.Height / 4)
					resizeBand = r.Height / 4;
			}

			// Resize bands exist only on the segment where the item really starts or ends.
			// Horizontal resizing is disabled under right-to-left.
			if (info.StartsHere)
			{
				// resize band left (start)
				if (orientation == Orientation.Horizontal)
				{
					if (r.Left <= point.X && point.X <= r.Left + resizeBand)
						if (!calendar.IsRightToLeft && item.AllowChangeStart)
					{
						hitTestInfo.Result |= HitTestResults.ItemResizeStart;
					}
				}
				else
				{
					if (r.Top <= point.Y && point.Y <= r.Top + resizeBand)
						if (item.AllowChangeStart)
					{
						hitTestInfo.Result |= HitTestResults.ItemResizeStart;
					}
				}
			}

			if (info.EndsHere)
			{
				// resize band right (end)
				if (orientation == Orientation.Horizontal)
				{
					if (r.Right - resizeBand <= point.X && point.X <= r.Right)
						if (!calendar.IsRightToLeft && item.AllowChangeEnd)
					{
						hitTestInfo.Result |= HitTestResults.ItemResizeEnd;
					}
				}
				else
				{
					if (r.Bottom - resizeBand <= point.Y && point.Y <= r.Bottom)
						if (item.AllowChangeEnd)
					{
						hitTestInfo.Result |= HitTestResults.ItemResizeEnd;
					}
				}
			}

			// The body gets Move or NoMove only when neither resize flag is set, so a point on a
			// band never also reports a move.
			if (
				(hitTestInfo.Result & HitTestResults.ItemResizeStart) == 0 &&
				(hitTestInfo.Result & HitTestResults.ItemResizeEnd) == 0)
			{
				// main body
				if (item.AllowMove)
				{
					hitTestInfo.Result |= HitTestResults.ItemMove;
				}
				else
				{
					hitTestInfo.Result |= HitTestResults.ItemNoMove;
				}
			}

			return true;
		}

		/// <summary>
		/// Stores the scrolled lane in the item's data. It brings the item to top priority and
		/// raises the lane-changed event with the old lane. It returns true only when the lane
		/// actually changed; null data counts as no change.
		/// </summary>
		protected virtual bool UpdateItemListLane(ItemInfo<CalendarItem> info)
		{
			int newLane = info.Position + calendar.ItemScroll;

			var data = info.Item.Data;
			if (data != null && data.ListLane != newLane)
			{
				// Captured before the overwrite so the event can report the previous lane.
				int oldLane = data.ListLane;
				data.ListLane = newLane;

				// preserve Z-order consistency
				Calendar.ForceTopPriority(new Item[] { info.Item.Item });

				// raise event for changed position in list
				Calendar.RaiseItemListLaneChanged(info.Item.Item, oldLane);

				return true;
			}

			return false;
		}

		protected bool GetItemBounds(
			Item item, 
			ItemInfo<CalendarItem> info,
			ref System.Drawing.Rectangle bounds)
		{
			if (Equal(item, info.Item.Item))
			{
				bounds = info.Bounds;
				return true;
			}

			return false;
		}

		/// <summary>
		/// An occurrence never equals a non-occurrence. Ordinary items compare by reference.
		/// Occurrences and exceptions compare by recurrence master and occurrence index.
		/// </summary>
		protected static bool Equal(Item a, Item b)
		{
			bool aIsOccurrence = (
				a.RecurrenceState == RecurrenceState.Occurrence ||
				a.RecurrenceState == RecurrenceState.Exception);
			
			bool bIsOccurrence = (
				b.RecurrenceState == RecurrenceState.Occurrence ||
				b.RecurrenceState == RecurrenceState.Exception);

			if (aIsOccurrence != bIsOccurrence)
				return false;
			else if (!aIsOccurrence)
				return a == b;
			else
				return
					a.Recurrence.Master == b.Recurrence.Master &&
					a.OccurrenceIndex == b.OccurrenceIndex;
		}

		/// <summary>
		/// Checks the below mark before the above mark. A hit sets Date to the cell start, Bounds
		/// to the icon rectangle and ShouldStop, and returns true so HitTest stops scanning cells.
		/// A missing image means no hit area.
		/// </summary>
		protected bool HitTestMark(System.Drawing.Point point, HitTestInfo hitTestInfo, ITimeCell cell)
		{
			if (!cell.ContainsHiddenItemsAbove && !cell.ContainsHiddenItemsBelow)
				return false;

			if (cell.ContainsHiddenItemsBelow)
			{
				System.Drawing.Image image = GetMarkImage(false);
				ContentAlignment alignment = GetMarkAlignment(false);

				if (image != null)
				{
					System.Drawing.Rectangle r = GetContentBounds(cell.Bounds, alignment, image.Size);

					if (r.Contains(point))
					{
						hitTestInfo.Result |= HitTestResults.MoreIcon;
						hitTestInfo.Date = cell.StartTime;
						hitTestInfo.Bounds = r;
						hitTestInfo.ShouldStop = true;
						return true;
					}
				}
			}

			if (cell.ContainsHiddenItemsAbove)
			{
				System.Drawing.Image image = GetMarkImage(true);
				ContentAlignment alignment = GetMarkAlignment(true);

				if (image != null)
				{
					System.Drawing.Rectangle r = GetContentBounds(cell.Bounds, alignment, image.Size);

					if (r.Contains(point))
					{
						hitTestInfo.Result |= HitTestResults.LessIcon;
						hitTestInfo.Date = cell.StartTime;
						hitTestInfo.Bounds = r;
						hitTestInfo.ShouldStop = true;
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Draws the item at its layout bounds.
		/// </summary>
		protected void PaintItem(
			Painter painter, 
			ItemInfo<CalendarItem> info, 
			Brush fillBrush)
		{
			DrawItem(painter, info, info.Bounds);
		}

		protected virtual void DrawItem(
			Painter painter, ItemInfo<CalendarItem> info, System.Drawing.Rectangle itemRect)
		{
			GraphicsEx g = painter.Target;
			Item item = info.Item.Item;
			Style s = GetItemStyle(item);

			// change clip so that text could not overflow outside the
			// display area
			System.Drawing.Region prevClip = g.Clip;
			// Rectangle is a struct, so offsetting r by the target's scroll leaves itemRect
			// untouched for the viewer and the draw event.
			System.Drawing.Rectangle r = itemRect;
			r.Offset(g.Scroll.X, g.Scroll.Y);
			var region = new System.Drawing.Region(r);
			// Intersecting with the existing clip keeps the item inside any clip already set, not
			// just inside its own rectangle.
			if (prevClip != null)
				region.Intersect(prevClip);
			g.Clip = region;

			// draw item
			if (calendar.ItemSettings.EnableDefaultRendering == State.Enabled)
			{
				// An item that implements IItemViewer draws itself. Otherwise a viewer from
				// CreateDefaultItemViewer is used, which subclasses can replace.
				IItemViewer viewer = item as IItemViewer ?? CreateDefaultItemViewer(painter);
				viewer.Draw(new ItemDrawContext(
					calendar,
					item,
					g,
					itemRect,
					s,
					IsAllDay,
					orientation == Orientation.Horizontal,
					info.StartsHere,
					info.EndsHere,
					Milestone,
					false,
					null));
			}

			// raise draw event
			if (calendar.ShouldRaiseDraw(item))
			{
				int index = calendar.Schedule.Items.IndexOf(item);
				var start = item.StartTime.TimeOfDay;
				var end = item.EndTime.TimeOfDay;
				calendar.RaiseDraw(
					CustomDrawElement,
					s, 
					itemRect, 
					item.HeaderText, 
					painter.Target, 
					index, 
					item.StartTime.Date,
					start,
					end,
					item);
			}

			// The clip is restored before the region is disposed, so the target never holds a
			// disposed region.
			g.Clip = prevClip;
			region.Dispose();
		}

		/// <summary>
		/// Override this method to provide a custom IItemViewer.
		/// </summary>
		/// <returns>An instance of IItemViewer.</returns>
		protected virtual IItemViewer CreateDefaultItemViewer(Painter painter)
		{
			return new DefaultItemViewer(painter);
		}

		/// <summary>
		/// Selected items combine their own SelectedStyle with the calendar's SelectedItemStyle.
		/// Other items combine Style with the calendar's Style. A new Style is built on each call.
		/// </summary>
		protected Style GetItemStyle(Item item)
		{
			ItemSettings s = calendar.ItemSettings;

			Style style = null;
			if (calendar.ItemSelection.Contains(item))
				style = new Style(item.SelectedStyle, s.SelectedItemStyle);
			else
				style = new Style(item.Style, s.Style);

			return style;
		}

		/// <summary>
		/// Draws the shadow at the item's bounds with the calendar's shadow settings, unless the
		/// item hides its shadow.
		/// </summary>
		protected virtual void PaintShadow(Painter painter, ItemInfo<CalendarItem> info)
		{
			if (info.Item.Item.HideShadow)
				return;

			ItemSettings s = calendar.ItemSettings;						
			painter.DrawShadow(info.Bounds, s.ShadowStyle, s.ShadowColor, s.ShadowOffset);
		}

		/// <summary>
		/// The below mark sits in a bottom corner and the above mark in a top corner. Right-to-left
		/// moves each to the opposite side.
		/// </summary>
		protected ContentAlignment GetMarkAlignment(bool above)
		{
			if (above)
			{
				if (orientation == Orientation.Horizontal)
				{
					return calendar.IsRightToLeft ?
						ContentAlignment.TopRight : ContentAlignment.TopLeft;
				}
				else
				{
					return calendar.IsRightToLeft ?
						ContentAlignment.TopRight : ContentAlignment.TopLeft;
				}
			}
			else
			{
				if (orientation == Orientation.Horizontal)
				{
					return calendar.IsRightToLeft ?
						ContentAlignment.BottomLeft : ContentAlignment.BottomRight;
				}
				else
				{
					return calendar.IsRightToLeft ?
						ContentAlignment.BottomLeft : ContentAlignment.BottomRight;
				}
			}
		}

		/// <summary>
		/// Images are looked up by key, and an absent entry or an entry of another type yields
		/// null, which callers treat as no mark. Horizontal layouts use up and down arrows;
		/// vertical layouts use left and right arrows, swapped under right-to-left.
		/// </summary>
		protected System.Drawing.Image GetMarkImage(bool above)
		{
			System.Drawing.Image moreDown = calendar.Images["MoreDown"] as System.Drawing.Image;
			System.Drawing.Image moreRight = calendar.Images["MoreRight"] as System.Drawing.Bitmap;
			System.Drawing.Image moreLeft = calendar.Images["MoreLeft"] as System.Drawing.Bitmap;
			System.Drawing.Image moreUp = calendar.Images["MoreUp"] as System.Drawing.Bitmap;

			if (above)
			{
				if (orientation == Orientation.Horizontal)
				{
					return moreUp;
				}
				else
				{
					return calendar.IsRightToLeft ?
						moreRight : moreLeft;
				}
			}
			else
			{
				if (orientation == Orientation.Horizontal)
				{
					return moreDown;
				}
				else
				{
					return calendar.IsRightToLeft ?
						moreLeft : moreRight;
				}
			}
		}

		/// <summary>
		/// Places a rectangle of contentSize inside bounds at the given alignment. For example,
		/// bounds (10,20,100,50) with a 16×16 image and BottomRight give (94,54,16,16). An unlisted
		/// alignment keeps the top-left corner.
		/// </summary>
		static System.Drawing.Rectangle GetContentBounds(
			System.Drawing.Rectangle bounds,
			MindFusion.Drawing.ContentAlignment alignment,
			System.Drawing.Size contentSize)
		{
			System.Drawing.Point location = bounds.Location;

			switch (alignment)
			{
				// first row
				case ContentAlignment.TopLeft:
					location = bounds.Location;
					break;

				case ContentAlignment.TopCenter:
					location = new System.Drawing.Point(
						bounds.Left + bounds.Width / 2 - contentSize.Width / 2, 
						bounds.Top);
					break;

				case ContentAlignment.TopRight:
					location = new System.Drawing.Point(
						bounds.Right - contentSize.Width, 
						bounds.Top);
					break;

				// second row
				case ContentAlignment.MiddleLeft:
					location = new System.Drawing.Point(
						bounds.Left, 
						bounds.Top + bounds.Height / 2 - contentSize.Height / 2);
					break;

				case ContentAlignment.MiddleCenter:
					location = new System.Drawing.Point(
						bounds.Left + bounds.Width / 2 - contentSize.Width / 2, 
						bounds.Top + bounds.Height / 2 - contentSize.Height / 2);
					break;

				case ContentAlignment.MiddleRight:
					location = new System.Drawing.Point(
						bounds.Right - contentSize.Width, 
						bounds.Top + bounds.Height / 2 - contentSize.Height / 2);
					break;

				// third row
				case ContentAlignment.BottomLeft:
					location = new System.Drawing.Point(
						bounds.Left, 
						bounds.Bottom - contentSize.Height);
					break;

				case ContentAlignment.BottomCenter:
					location = new System.Drawing.Point(
						bounds.Left + bounds.Width / 2 - contentSize.Width / 2, 
						bounds.Bottom - contentSize.Height);
					break;

				case ContentAlignment.BottomRight:
					location = new System.Drawing.Point(
						bounds.Right - contentSize.Width, 
						bounds.Bottom - contentSize.Height);
					break;
			}

			return new System.Drawing.Rectangle(location.X, location.Y, contentSize.Width, contentSize.Height);
		}

		/// <summary>
		/// Uses the same image and alignment choices as HitTestMark, so the clickable area matches
		/// the drawn icon.
		/// </summary>
		protected virtual void PaintMark(Painter painter, ITimeCell cell)
		{
			if (!cell.ContainsHiddenItemsAbove && !cell.ContainsHiddenItemsBelow)
				return;

			if (cell.ContainsHiddenItemsBelow)
			{
				System.Drawing.Image image = GetMarkImage(false);
				ContentAlignment alignment = GetMarkAlignment(false);

				if (image != null)
					DrawImage(painter, image, alignment, cell.Bounds);
			}

			if (cell.ContainsHiddenItemsAbove)
			{
				System.Drawing.Image image = GetMarkImage(true);
				ContentAlignment alignment = GetMarkAlignment(true);

				if (image != null)
					DrawImage(painter, image, alignment, cell.Bounds);
			}
		}

		/// <summary>
		/// The source rectangle is the image's full size, so the image is drawn unscaled.
		/// </summary>
		protected static void DrawImage(
			Painter painter, 
			System.Drawing.Image image, 
			ContentAlignment alignment,
			System.Drawing.Rectangle bounds)
		{
			if (image == null)
				return;

			System.Drawing.Rectangle r = GetContentBounds(bounds, alignment, image.Size);

			painter.Target.DrawImage(
				image,
				r,
				new System.Drawing.Rectangle(0, 0, r.Width, r.Height));
		}

		protected Calendar Calendar
		{
			get { return this.calendar; }
		}

		protected Orientation Orientation
		{
			get { return this.orientation; }
		}

		protected bool Milestone
		{
			get { return this.milestone; }
		}

		protected IItemProcessor Processor
		{
			get { return this.processor; }
		}

		/// <summary>
		/// The element kind reported with the draw event; subclasses override it to report their
		/// own kind.
		/// </summary>
		protected virtual CustomDrawElements CustomDrawElement
		{
			get
			{
				return CustomDrawElements.CalendarItem;
			}
		}

		/// <summary>
		/// Passed to the item viewer as the all-day flag; this base returns true.
		/// </summary>
		protected virtual bool IsAllDay
		{
			get
			{
				return true;
			}
		}
	}
}
