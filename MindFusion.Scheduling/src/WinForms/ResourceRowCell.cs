using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using MindFusion.Drawing;
using LineStyle = MindFusion.Drawing.LineStyle;
using Pen = System.Drawing.Pen;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// One row of the resource view: a header with the resource title and an expand/collapse
	/// button, a grid of bottom-timeline cells and the resource's items. Dates, scroll position
	/// and the time scale are those of the parent ResourceViewCell; x positions follow the
	/// parent's timeline, so hidden days and hours take no width.
	/// </summary>
	internal class ResourceRowCell : Cell
	{
		private Resource _resource;
		/// <summary>
		/// The primary resource of a row of a secondary grouping; null otherwise. Such a row holds
		/// the items of both resources, and its header leaves the left half to the parent's header
		/// of the group.
		/// </summary>
		private Resource _parent;
		private int _index;
		private bool _expanded;
		private bool _firstVisible;
		/// <summary>
		/// The number of item lanes over the whole view range, computed by UpdateLanes.
		/// </summary>
		private int _laneCount;

		public ResourceRowCell(Calendar calendar, ICell parent, Rectangle bounds,
			Resource resource, Resource parentResource, int index)
			: base(calendar, parent)
		{
			_resource = resource;
			_parent = parentResource;
			_index = index;
			// Rows start expanded; ExpandableRows lets the user collapse them.
			_expanded = true;
			_laneCount = 1;

			Rebuild();
			Bounds = bounds;
		}

		public override void Draw(DrawContext context)
		{
			Rectangle client = ClientBounds;
			if (client.Width <= 0 || client.Height <= 0)
				return;

			ResourceViewSettings settings = Calendar.ResourceViewSettings;
			Style style = settings.Style;
			GraphicsEx g = context.Target;
			Painter painter = new Painter(g, Calendar.ImageList, Calendar.ColorKey);

			int top;
			Rectangle header, contents;
			GetLayout(out top, out header, out contents);

			// The part of a row scrolled above the row area is not painted; the clip is in device
			// coordinates.
			System.Drawing.Region prevClip = g.Clip;
			Rectangle visible = Rectangle.FromLTRB(0, top, client.Width, client.Height);
			visible.Offset(g.Scroll.X, g.Scroll.Y);
			System.Drawing.Region clip = new System.Drawing.Region(visible);
			if (prevClip != null)
				clip.Intersect(prevClip);
			g.Clip = clip;

			if (contents.Width > 0 && contents.Height > 0)
			{
				List<ITimeCell> cells = GetTimeCells(contents, contents.Top, contents.Bottom);

				CustomBrushes brushes = Calendar.GetResourceBrushes(_resource);
				if (brushes != null && brushes.PrimaryBrush != null)
					painter.FillBackground(contents, brushes.PrimaryBrush);

				foreach (ITimeCell cell in cells)
					if (IsWeekend(cell))
						painter.FillBackground(cell.Bounds, settings.WeekendStyle);

				DrawSelection(painter, contents);

				// Inner grid: a line at each cell boundary and, in lane view, between lanes.
				DateTime first = GetFirstVisibleDate();
				foreach (ITimeCell cell in cells)
					if (cell.StartTime != first)
						DrawGridLine(g, settings.InnerGridStyle, style.LineColor,
							cell.Bounds.Left, contents.Top, cell.Bounds.Left, contents.Bottom - 1);

				if (settings.ViewStyle == ResourceViewStyle.Lanes)
					for (int y = contents.Top + settings.LaneSize - 1; y < client.Height - 1; y += settings.LaneSize)
						DrawGridLine(g, settings.InnerGridStyle, style.LineColor,
							contents.Left, y, contents.Right - 1, y);

				if (Calendar.ShouldRaiseDraw())
					foreach (ITimeCell cell in cells)
						Calendar.RaiseDraw(CustomDrawElements.ResourceViewItems, style, cell.Bounds, "", g,
							_index, cell.StartTime.Date, cell.StartTime.TimeOfDay,
							cell.EndTime - cell.StartTime.Date, null, _resource);

				int firstLane;
				Rectangle itemArea = GetItemArea(top, contents, out firstLane);
				CreateProcessor(contents, firstLane).Paint(painter, GetRowItems(),
					GetTimeCells(contents, itemArea.Top, itemArea.Bottom), false, context);
			}

			if (header.Width > 0 && header.Height > 0)
			{
				painter.FillHeaderBackground(header, style, context.FillBrush);
				painter.DrawHeaderBorder(header, style);

				Rectangle textRect = header;
				if (settings.RealExpandableRows)
				{
					Rectangle button = GetButtonBounds(header);
					Image image = Calendar.Images[IsCollapsed ? "Plus" : "Minus"] as Image;
					if (image != null)
						g.DrawImage(image, button, new Rectangle(0, 0, image.Width, image.Height));
					textRect.X += button.Right - header.X;
					textRect.Width -= button.Right - header.X;
				}

				painter.DrawHeaderText(Title, textRect, style);

				if (Calendar.ShouldRaiseDraw())
					Calendar.RaiseDraw(CustomDrawElements.ResourceViewRowHeader, style, header, Title, g,
						_index, DateTime.MinValue, TimeSpan.Zero, TimeSpan.Zero, null, _resource);

				// Grid: the line between the header and the cells.
				if (settings.RealGroupRowHeader)
					DrawGridLine(g, settings.GridStyle, style.LineColor,
						header.Right - 1, header.Top, header.Right - 1, header.Bottom - 1);
				else
					DrawGridLine(g, settings.GridStyle, style.LineColor,
						header.Left, header.Bottom - 1, header.Right - 1, header.Bottom - 1);
			}

			// Grid: the line between this row and the next.
			DrawGridLine(g, settings.GridStyle, style.LineColor,
				0, client.Height - 1, client.Width - 1, client.Height - 1);

			g.Clip = prevClip;
			clip.Dispose();
		}

		/// <summary>
		/// Fills the selected time of this row's resource with the selection style and, for the
		/// focus-frame style, frames it.
		/// </summary>
		private void DrawSelection(Painter painter, Rectangle contents)
		{
			Selection selection = Calendar.Selection;
			if (selection.IsEmpty || !Calendar.IsResourceSelected(_resource, _parent))
				return;

			DateTime first = GetFirstVisibleDate();
			DateTime last = GetLastVisibleDate();
			Style style = new Style(selection.SelectedElementsStyle, Calendar.ResourceViewSettings.Style);
			IList<DateTime> ranges = selection.Ranges;
			for (int i = 0; i + 1 < ranges.Count; i += 2)
			{
				DateTime start = ranges[i] < first ? first : ranges[i];
				DateTime end = ranges[i + 1] > last ? last : ranges[i + 1];
				if (start >= end)
					continue;

				Rectangle r = Rectangle.FromLTRB(GetX(start, contents), contents.Top,
					Math.Min(GetX(end, contents), contents.Right), contents.Bottom);
				if (r.Width <= 0)
					continue;

				painter.FillBackground(r, style);
				if (selection.Style == SelectionStyle.FocusFrame)
					painter.Target.DrawRectangle(selection.Pen,
						new Rectangle(r.X + 1, r.Y + 1, r.Width - 3, r.Height - 3));
			}
		}

		internal static void DrawGridLine(GraphicsEx g, LineStyle lineStyle, Color color,
			int x1, int y1, int x2, int y2)
		{
			if (lineStyle == LineStyle.None || lineStyle == LineStyle.Unspecified || color.A == 0)
				return;

			Pen pen = new Pen(color);
			if (lineStyle == LineStyle.Dot)
				pen.DashStyle = DashStyle.Dot;
			g.DrawLine(pen, new Point(x1, y1), new Point(x2, y2));
			pen.Dispose();
		}

		public override void HitTest(Point point, HitTestInfo info)
		{
			// A timeline hit of the parent has already ended the search.
			if (info.ShouldStop)
				return;

			int top;
			Rectangle header, contents;
			GetLayout(out top, out header, out contents);
			if (point.Y < top || !ClientBounds.Contains(point))
				return;

			ResourceViewSettings settings = Calendar.ResourceViewSettings;
			info.Index = _index;

			// The right edge of the row headers can be dragged when AllowResizeRowHeaders is on.
			if (settings.AllowResizeRowHeaders == State.Enabled && settings.RealGroupRowHeader &&
				Math.Abs(point.X - header.Right) <= 2)
			{
				info.Result |= HitTestResults.ResourceRowHeaderResize;
				info.ShouldStop = true;
				return;
			}

			if (_parent != null)
			{
				Calendar.SetResourceToHitTestInfo(info, _parent, Calendar.RealGroupType);
				// The left part of the header belongs to the group's primary resource.
				if (point.X < PrimaryHeaderSize)
				{
					info.Result |= HitTestResults.ResourceRowHeader;
					info.Bounds = ToGlobal(this, Rectangle.FromLTRB(0, top, PrimaryHeaderSize, header.Bottom));
					info.Text = Calendar.GetResourceName(_parent);
					info.ShouldStop = true;
					return;
				}
				Calendar.SetResourceToHitTestInfo(info, _resource, Calendar.RealSecondaryGroupType);
				info.ParentResource = _parent;
			}
			else
				Calendar.SetResourceToHitTestInfo(info, _resource);

			// The bounds are made global here; the parent is the root, which adds nothing.
			if (header.Contains(point))
			{
				info.Result |= HitTestResults.ResourceRowHeader;
				if (settings.RealExpandableRows && GetButtonBounds(header).Contains(point))
					info.Result |= HitTestResults.ResourceRowHeaderExpand;
				info.Bounds = ToGlobal(this, header);
				info.Text = Title;
				info.ShouldStop = true;
				return;
			}

			if (!contents.Contains(point))
				return;

			int firstLane;
			Rectangle itemArea = GetItemArea(top, contents, out firstLane);

			if (info.TestItems)
			{
				CreateProcessor(contents, firstLane).HitTest(point, info, GetRowItems(),
					GetTimeCells(contents, itemArea.Top, itemArea.Bottom), false);

				if (info.Item != null)
				{
					info.ItemBounds = ToGlobal(this, info.ItemBounds);
					info.ItemBoundsNoBands = ToGlobal(this, info.ItemBoundsNoBands);
				}

				// A "more items" mark was hit; it has set its own date and bounds.
				if ((info.Result & (HitTestResults.MoreIcon | HitTestResults.LessIcon)) != 0)
				{
					info.Bounds = ToGlobal(this, info.Bounds);
					return;
				}
			}

			// The exact time under the point comes from the parent's timeline; Date and EndDate
			// are the snap interval (SnapUnit times SnapUnitCount) that contains it.
			ResourceViewCell view = Parent as ResourceViewCell;
			DateTime exact = view != null ? view.GetTimeFromPoint(point) : GetFirstVisibleDate();
			DateTime date = ResourceViewHelper.GetFirstDateAfter(exact, settings.SnapUnit, settings.SnapUnitCount);
			if (date > exact)
				date = ResourceViewHelper.GetPreviousDate(date, settings.SnapUnit, settings.SnapUnitCount);
			DateTime end = ResourceViewHelper.GetNextDate(date, settings.SnapUnit, settings.SnapUnitCount);

			if (info.Date == DateTime.MinValue)
				info.Date = date;
			info.EndDate = end;
			info.ExactDate = exact;
			info.Result |= HitTestResults.ResourceCell;
			if (settings.ViewStyle == ResourceViewStyle.Lanes)
				info.ListLane = firstLane + (point.Y - contents.Top) / settings.LaneSize;

			int left = Math.Max(contents.Left, GetX(date, contents));
			int right = Math.Min(contents.Right, GetX(end, contents));
			info.Bounds = ToGlobal(this, Rectangle.FromLTRB(left, contents.Top, Math.Max(left, right), contents.Bottom));
			info.ShouldStop = true;
		}

		public override void GetVisibleItems(ItemCollection result)
		{
			int top;
			Rectangle header, contents;
			GetLayout(out top, out header, out contents);
			if (contents.Width <= 0 || contents.Height <= 0)
				return;

			int firstLane;
			Rectangle itemArea = GetItemArea(top, contents, out firstLane);
			CreateProcessor(contents, firstLane).Collect(GetRowItems(),
				GetTimeCells(contents, itemArea.Top, itemArea.Bottom), false, result);
		}

		public override Rectangle GetItemRectangle(Item item)
		{
			int top;
			Rectangle header, contents;
			GetLayout(out top, out header, out contents);
			if (contents.Width <= 0 || contents.Height <= 0)
				return Rectangle.Empty;

			int firstLane;
			Rectangle itemArea = GetItemArea(top, contents, out firstLane);
			Rectangle bounds = Rectangle.Empty;
			// An item that is processed but not shown (in a hidden lane) has no size.
			if (CreateProcessor(contents, firstLane).GetBounds(item, GetRowItems(),
				GetTimeCells(contents, itemArea.Top, itemArea.Bottom), false, ref bounds) &&
				bounds.Width > 0 && bounds.Height > 0)
				return ToGlobal(this, bounds);

			return Rectangle.Empty;
		}

		/// <summary>
		/// Counts the item lanes of the row over the whole date range of the view, so the row
		/// height in a lane view does not change while scrolling. A collapsed row has one lane.
		/// </summary>
		public void UpdateLanes()
		{
			_laneCount = 1;
			if (Calendar.ResourceViewSettings.ViewStyle != ResourceViewStyle.Lanes || IsCollapsed)
				return;

			_laneCount = Math.Max(1, CreateRangeProcessor().GetLaneCount(
				GetItems(GetFirstDate(), GetLastDate()), GetRangeCells(), false, 1));
		}

		/// <summary>
		/// Returns the lane of an item in this row, counting the header lane of a row without a
		/// group header.
		/// </summary>
		public int GetItemLane(Item item)
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;
			if (item == null || settings.ViewStyle != ResourceViewStyle.Lanes)
				return 0;

			int lane = 0;
			CreateRangeProcessor().GetLane(item,
				GetItems(GetFirstDate(), GetLastDate()), GetRangeCells(), false, ref lane);
			return lane + (settings.RealGroupRowHeader ? 0 : 1);
		}

		private ResourceItemProcessor CreateRangeProcessor()
		{
			return new ResourceItemProcessor(Calendar, Parent.ContentsBounds, IsCollapsed, 0);
		}

		/// <summary>
		/// One time cell over the whole view range, as wide as that range is at the current scale.
		/// </summary>
		private List<ITimeCell> GetRangeCells()
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;
			int width = Math.Max(1, Parent.ContentsBounds.Width);
			long visibleSpan = ResourceViewHelper.CalculateTimeSpan(GetFirstVisibleDate(), GetLastVisibleDate(), settings);
			long fullSpan = ResourceViewHelper.CalculateTimeSpan(GetFirstDate(), GetLastDate(), settings);
			if (visibleSpan > 0)
				width = (int)Math.Max(1, Math.Min(int.MaxValue / 2, (double)fullSpan / visibleSpan * width));

			List<ITimeCell> cells = new List<ITimeCell>();
			cells.Add(new CalendarTimeCell(GetFirstDate(), GetLastDate(),
				new Rectangle(0, 0, width, settings.LaneSize)));
			return cells;
		}

		private ResourceItemProcessor CreateProcessor(Rectangle viewport, int firstLane)
		{
			return new ResourceItemProcessor(Calendar, viewport, IsCollapsed, firstLane);
		}

		/// <summary>
		/// The row's items that overlap the visible time range.
		/// </summary>
		private List<CalendarItem> GetRowItems()
		{
			DateTime first = GetFirstVisibleDate();
			DateTime last = GetLastVisibleDate();
			List<CalendarItem> items = GetItems(first, last);
			items.RemoveAll(delegate(CalendarItem item)
			{
				return !(item.StartTime < last && (item.EndTime > first || item.StartTime == first));
			});
			return items;
		}

		/// <summary>
		/// The items of the row's resource, and of its primary resource in a secondary grouping.
		/// </summary>
		private List<CalendarItem> GetItems(DateTime from, DateTime to)
		{
			if (_parent != null)
				return Calendar.GetItems(from, to, _resource, _parent);
			return Calendar.GetItems(from, to, _resource);
		}

		/// <summary>
		/// The width of the left part of the header that the parent draws as the header of the
		/// group of a secondary grouping: half the header; 0 for other rows.
		/// </summary>
		internal int PrimaryHeaderSize
		{
			get
			{
				ResourceViewSettings settings = Calendar.ResourceViewSettings;
				if (_parent == null || !settings.RealGroupRowHeader)
					return 0;
				return Math.Min(settings.RowHeaderSize, ClientBounds.Width) / 2;
			}
		}

		/// <summary>
		/// Computes the visible top of the row, its header and its cell area, in cell coordinates.
		/// With a group header the header is a column of RowHeaderSize on the left; otherwise it is
		/// a strip across the top of the row, one lane high in a lane view.
		/// </summary>
		private void GetLayout(out int top, out Rectangle header, out Rectangle contents)
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;
			Rectangle client = ClientBounds;
			top = 0;
			if (client.Width <= 0 || client.Height <= 0)
			{
				header = Rectangle.Empty;
				contents = Rectangle.Empty;
				return;
			}

			// In a lane view the first visible row may begin above the row area, by whole lanes.
			if (_firstVisible && settings.ViewStyle == ResourceViewStyle.Lanes)
				top = Math.Min(client.Height, Math.Max(0, Parent.ContentsBounds.Y - Bounds.Y));

			if (settings.RealGroupRowHeader)
			{
				int size = Math.Min(settings.RowHeaderSize, client.Width);
				header = Rectangle.FromLTRB(PrimaryHeaderSize, top, size, client.Bottom);
				contents = Rectangle.FromLTRB(size, top, client.Right, client.Bottom);
			}
			else
			{
				int size = Math.Min(StripSize, client.Height);
				header = top < size ? Rectangle.FromLTRB(0, top, client.Right, size) : Rectangle.Empty;
				contents = Rectangle.FromLTRB(0, Math.Max(top, size), client.Right, client.Bottom);
			}
		}

		/// <summary>
		/// The area in which items are laid out, and the first item lane shown at its top.
		/// </summary>
		private Rectangle GetItemArea(int top, Rectangle contents, out int firstLane)
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;
			ItemSettings itemSettings = Calendar.ItemSettings;
			firstLane = 0;
			if (settings.ViewStyle == ResourceViewStyle.Lanes)
			{
				// The processor sizes items to the lane less the paddings beyond 2 pixels; the top
				// part of that is left above the item.
				int headerLanes = settings.RealGroupRowHeader ? 0 : 1;
				firstLane = Math.Max(0, top / settings.LaneSize - headerLanes);
				int offset = Math.Max(0, itemSettings.RealPaddingTop - 2);
				return Rectangle.FromLTRB(contents.Left, contents.Top + offset, contents.Right, contents.Bottom);
			}

			return Rectangle.FromLTRB(contents.Left, contents.Top + itemSettings.RealPaddingTop,
				contents.Right, Math.Max(contents.Top + itemSettings.RealPaddingTop,
				contents.Bottom - itemSettings.RealPaddingBottom));
		}

		/// <summary>
		/// The visible cells of the bottom timeline between the given y coordinates, built the
		/// way the parent builds its bottom timeline, shifted by CellOffset units. The first cell
		/// starts at the first visible date and the last ends at the last visible date.
		/// </summary>
		private List<ITimeCell> GetTimeCells(Rectangle contents, int top, int bottom)
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;
			TimeUnit unit = settings.BottomTimelineSettings.Unit;
			int count = settings.BottomTimelineSettings.UnitCount;
			DateTime first = GetFirstVisibleDate();
			DateTime last = GetLastVisibleDate();
			TimeSpan offset = ResourceViewHelper.GetTimeSpan(unit, settings.CellOffset);

			List<ITimeCell> cells = new List<ITimeCell>();
			DateTime start = first;
			DateTime end = ResourceViewHelper.GetFirstDateAfter(first - offset, unit, count) + offset;
			end = ResourceViewHelper.GetNextDateNH(end, settings, unit, count);
			if (end <= start)
				end = NextCellDate(start, settings, unit, count);

			while (start < last && end > start)
			{
				// Without padding dates no cell starts at or after the view's last date.
				if (start >= GetLastDate() && settings.ShowPaddingDates != State.Enabled)
					break;

				DateTime cellEnd = end > last ? last : end;
				int left = GetX(start, contents);
				int right = Math.Min(contents.Right, GetX(cellEnd, contents));
				if (right > left)
					cells.Add(new CalendarTimeCell(start, cellEnd,
						Rectangle.FromLTRB(left, top, right, Math.Max(top, bottom))));

				start = end;
				end = NextCellDate(start, settings, unit, count);
			}

			return cells;
		}

		private static DateTime NextCellDate(DateTime date, ResourceViewSettings settings, TimeUnit unit, int count)
		{
			return ResourceViewHelper.GetNextDateNH(
				ResourceViewHelper.GetNextDate(date, unit, count), settings, unit, count);
		}

		/// <summary>
		/// Maps a time to x in the cell area with the parent's timeline formula.
		/// </summary>
		private int GetX(DateTime time, Rectangle contents)
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;
			DateTime first = GetFirstVisibleDate();
			long span = ResourceViewHelper.CalculateTimeSpan(first, GetLastVisibleDate(), settings);
			if (span == 0L)
				return contents.Left;

			return contents.Left + (int)(((float)ResourceViewHelper.CalculateTimeSpan(first, time, settings) /
				(float)span) * contents.Width);
		}

		/// <summary>
		/// Cells of at most a day that fall on a weekend day get the weekend style.
		/// </summary>
		private bool IsWeekend(ITimeCell cell)
		{
			if (cell.EndTime - cell.StartTime > TimeSpans.Day)
				return false;

			DayOfWeek day = cell.StartTime.DayOfWeek;
			return day == Calendar.FirstWeekendDay || day == Calendar.SecondWeekendDay;
		}

		private Rectangle GetButtonBounds(Rectangle header)
		{
			return new Rectangle(header.X + 3, header.Y + 3, 9, 9);
		}

		/// <summary>
		/// The header strip height of a row without a group header.
		/// </summary>
		private int StripSize
		{
			get
			{
				ResourceViewSettings settings = Calendar.ResourceViewSettings;
				if (settings.ViewStyle == ResourceViewStyle.Lanes)
					return settings.LaneSize;

				Font font = settings.Style.HeaderFont;
				return (font != null ? font.Height : 0) + 4;
			}
		}

		/// <summary>
		/// RowTitleFormat applies when EnableRowTitleFormat is on; otherwise the name the calendar
		/// gives the resource for its grouping.
		/// </summary>
		private string Title
		{
			get
			{
				ResourceViewSettings settings = Calendar.ResourceViewSettings;
				if (settings.EnableRowTitleFormat == State.Enabled)
					return settings.RowFormat.Process(_resource, Calendar.GetFormatInfo());

				return Calendar.GetResourceName(_resource,
					_parent != null ? Calendar.RealSecondaryGroupType : Calendar.RealGroupType);
			}
		}

		/// <summary>
		/// A collapsed row lays its items out without collisions, in a single lane.
		/// </summary>
		private bool IsCollapsed
		{
			get { return !_expanded && Calendar.ResourceViewSettings.RealExpandableRows; }
		}

		public override void UpdateBounds()
		{
			// Layout depends on the parent's scroll position and dates, so it is computed when
			// needed.
		}

		public override void Accept(ICellVisitor visitor)
		{
			visitor.VisitResourceRowCell(this);
		}

		public override DateTime GetFirstDate()
		{
			return Parent.GetFirstDate();
		}

		public override DateTime GetLastDate()
		{
			return Parent.GetLastDate();
		}

		public override DateTime GetFirstVisibleDate()
		{
			return Parent.GetFirstVisibleDate();
		}

		public override DateTime GetLastVisibleDate()
		{
			return Parent.GetLastVisibleDate();
		}

		public override Rectangle ContentsBounds
		{
			get
			{
				int top;
				Rectangle header, contents;
				GetLayout(out top, out header, out contents);
				return contents;
			}
		}

		public override Rectangle HeaderBounds
		{
			get
			{
				int top;
				Rectangle header, contents;
				GetLayout(out top, out header, out contents);
				return header;
			}
		}

		/// <summary>
		/// In a lane view, the lanes of the row: its item lanes plus the header strip when the
		/// row has no group header. Other views have one row per resource.
		/// </summary>
		public override int RowCount
		{
			get
			{
				ResourceViewSettings settings = Calendar.ResourceViewSettings;
				if (settings.ViewStyle != ResourceViewStyle.Lanes)
					return 1;

				return _laneCount + (settings.RealGroupRowHeader ? 0 : 1);
			}
		}

		public Resource Resource
		{
			get { return _resource; }
		}

		public Resource ParentResource
		{
			get { return _parent; }
		}

		public bool Expanded
		{
			get { return _expanded; }
			set { _expanded = value; }
		}

		public bool FirstVisible
		{
			set { _firstVisible = value; }
		}
	}
}
