/*
 * Lays out and serves one list-view column for a single resource: a run of consecutive time-unit
 * cells starting at an aligned date, plus an optional group header. The constructor aligns the
 * start date and calls Rebuild, which creates the UnitCell children and a parallel set of time
 * cells. UpdateBounds then splits the client area into header and contents, places the children,
 * gives the visible time cells their rectangles and creates the item processor. Draw, HitTest,
 * GetVisibleItems, GetItemRectangle and UpdateItemLanes all use that processor, so UpdateBounds
 * must have run first. The scroll position lives in the parent and is indexed into the child list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <exclude/>
	internal class ListColumnCell : Cell
	{
		/// <summary>
		/// Start of the column after constructor alignment; GetFirstDate returns it and Rebuild
		/// steps from it.
		/// </summary>
		DateTime _date;
		/// <summary>
		/// Unit each child cell spans; it picks the alignment in the constructor and the step size
		/// in GetRelativeDate.
		/// </summary>
		TimeUnit _type;

		/// <summary>
		/// UnitCell children built by Rebuild, NumberOfCells of them, in date order; scroll
		/// positions are used directly as indexes into it.
		/// </summary>
		CellCollection _cells;
		Resource _resource;
		Rectangle _headerBounds;
		Rectangle _contentsBounds;
		/// <summary>
		/// 0 outside Draw; 1 or 2 while Draw runs the base drawing pass, so IsVisible can split
		/// children into unselected and selected.
		/// </summary>
		int _drawPass;
		/// <summary>
		/// Built by CreateTimeCells in the same order as _cells: one row with a cell per unit when
		/// Orientation equals ItemOrientation, otherwise one single-cell row per unit.
		/// UpdateTimeCellBounds relies on the flattened order matching _cells.
		/// </summary>
		List<List<ITimeCell>> timeCells;
		/// <summary>
		/// Created anew on each UpdateBounds, with the current item orientation and milestone
		/// setting.
		/// </summary>
		CalendarItemProcessor itemProcessor;

		public ListColumnCell(
			Calendar calendar,
			ICell parent,
			Rectangle bounds,
			DateTime date,
			Resource resource,
			int index,
			TimeUnit type)
			:
			base(calendar, parent)
		{
			_type = type;

			// align date
			_date = date;
			// Second, Minute and Hour drop the ticks past the last whole unit: 10,000,000 ticks
			// per second, 600,000,000 per minute, 36,000,000,000 per hour. For example, 10:37:25.5
			// with Minute becomes 10:37:00. Week, Month and Year are only cut to midnight, not to
			// the start of the week, month or year. Other units keep the date unchanged.
			switch (_type)
			{
				case TimeUnit.Day:
				case TimeUnit.Week:
				case TimeUnit.Month:
				case TimeUnit.Year:
					// for these time units - start from first second of the given day
					_date = _date.Date;
					break;
				case TimeUnit.Second:
					_date = new DateTime(_date.Ticks - (_date.Ticks % 10000000));
					break;
				case TimeUnit.Minute:
					_date = new DateTime(_date.Ticks - (_date.Ticks % 600000000));
					break;
				case TimeUnit.Hour:
					_date = new DateTime(_date.Ticks - (_date.Ticks % 36000000000));
					break;
			}

			_resource = resource;
			_drawPass = 0;

			// Rebuild comes before Bounds because layout code indexes _cells and timeCells.
			Rebuild();
			Bounds = bounds;
		}

		public override void Draw(DrawContext context)
		{
			ListViewSettings settings = Calendar.ListViewSettings;
			Style groupStyle = settings.GroupHeaderStyle;
			Painter p = new Painter(context.Target, Calendar.ImageList, Calendar.ColorKey);

			// The header is painted only when UpdateBounds gave it a non-empty area; the resource
			// name is drawn only for a column with a resource.
			if (_headerBounds.Width > 0 && _headerBounds.Height > 0)
			{
				p.FillHeaderBackground(_headerBounds, groupStyle, context.FillBrush);
				p.DrawHeaderBorder(_headerBounds, groupStyle);
				if (_resource != null)
					p.DrawHeaderText(Calendar.GetResourceName(_resource), _headerBounds, groupStyle);
			}

			// Pass 1 draws children outside the selection and pass 2 draws selected ones, so
			// selected cells are painted over their neighbours.
			for (int step = 1; step <= 2; step++)
			{
				_drawPass = step;
				base.Draw(context);
			}

			// Reset so that later IsVisible calls, outside drawing, accept every child in range.
			_drawPass = 0;

			// Only items in the visible date range are fetched, and they are painted once per time
			// row. The processor gets the inverse of RealEnableSnapping.
			List<CalendarItem> items =
				Calendar.GetItems(GetFirstVisibleDate(), GetLastVisibleDate(), _resource);
			foreach (List<ITimeCell> timeRow in timeCells)
				itemProcessor.Paint(p, items, timeRow, !settings.RealEnableSnapping, context);
		}

		public override bool IsVisible(ICell child)
		{
			// Children that end at or before the first visible date, or start at or after the last
			// visible date, are scrolled out and are skipped regardless of the pass.
			if (child.GetLastDate() <= GetFirstVisibleDate())
				return false;
			if (child.GetFirstDate() >= GetLastVisibleDate())
				return false;

			switch (_drawPass)
			{
				case 1:
					return !Calendar.Selection.ContainsAny(child.GetFirstDate(), child.GetLastDate());
				case 2:
					return Calendar.Selection.ContainsAny(child.GetFirstDate(), child.GetLastDate());
				default:
					return true;
			}
		}

		protected override DrawContext BuildContext(ICell child, DrawContext context)
		{
			DateTime date = child.GetFirstDate();
			ListViewSettings settings = Calendar.ListViewSettings;

			// Odd week numbers take OddWeeksBrush and even numbers take EvenWeeksBrush; when both
			// brushes are null the base context is used.
			if (settings.OddWeeksBrush != null)
			{
				int week = Calendar.GetWeekOfYear(date);
				// For example, week 7 with OddWeeksBrush set gets that brush. Week 8 with only
				// OddWeeksBrush set fails both checks and falls through to the base context.
				if (week % 2 == 1)
					return new DrawContext(context, null, settings.OddWeeksBrush);
			}

			if (settings.EvenWeeksBrush != null)
			{
				int week = Calendar.GetWeekOfYear(date);
				if (week % 2 == 0)
					return new DrawContext(context, null, settings.EvenWeeksBrush);
			}

			return base.BuildContext(child, context);
		}

		public override void HitTest(Point point, HitTestInfo info)
		{
			ListViewSettings settings = Calendar.ListViewSettings;

			// since each cell has at most one 'compactmode' item and each list view
			// has at most one 'listmode' item - the caller wants one item only
			// there are three item types:
			// compact items - stored in ListColumnCells (this cell's parents)
			// unit items - stored in ListColumnCells' cells (always shown full)
			// list items - stored in ListColumnCells'/UnitCells' timeCells

			int scrollPos;
			// Index of the first visible unit cell; the lane is measured from that cell's
			// contents.
			if (settings.IsVertical)
				 scrollPos = ScrollPosition.Y;
			else scrollPos = ScrollPosition.X;

			// List items are tested only when the caller asked for items; the processor records
			// hits in info.
			if (info.TestItems)
			{
				List<CalendarItem> items =
					Calendar.GetItems(GetFirstVisibleDate(), GetLastVisibleDate(), _resource);

				// now find list items
				foreach (List<ITimeCell> timeRow in timeCells)
				{
					itemProcessor.HitTest(
						point, info, items, timeRow, !settings.RealEnableSnapping);
				}
			}

			if (ClientBounds.Contains(point.X, point.Y))
			{
				Calendar.SetResourceToHitTestInfo(info, _resource);
				ItemSettings itemSettings = Calendar.ItemSettings;

				// The lane is worked out against the padded contents of the first visible cell, so
				// one step width applies to the whole column.
				Rectangle cellRect = _cells[scrollPos].ContentsBounds;
				cellRect = itemSettings.ApplyPadding(cellRect);

				// Worked case: Size 18 and Spacing 2 give a step of 20; a point 45 px past the
				// left edge with ItemScroll 1 gives lane 45 / 20 + 1 = 3. In right-to-left mode
				// the distance is taken from the right edge instead.
				int itemStep = itemSettings.Size + itemSettings.Spacing;
				int itemScroll = Calendar.ItemScroll;

				if (settings.IsVertical)
				{
					if (Calendar.IsRightToLeft)
						info.ListLane = (cellRect.Right - point.X) / itemStep + itemScroll;
					else
						info.ListLane = (point.X - cellRect.Left) / itemStep + itemScroll;
				}
				else
					info.ListLane = (point.Y - cellRect.Top) / itemStep + itemScroll;
			}

			// Children are tested only if nothing above has already ended the search.
			if (!info.ShouldStop)
				base.HitTest(point, info);
		}

		public override void GetVisibleItems(ItemCollection result)
		{
			ListViewSettings settings = Calendar.ListViewSettings;

			List<CalendarItem> items =
				Calendar.GetItems(GetFirstVisibleDate(), GetLastVisibleDate(), _resource);

			// now find list items
			foreach (List<ITimeCell> timeRow in timeCells)
				itemProcessor.Collect(items, timeRow, !settings.RealEnableSnapping, result);

			// unit/compact items
			base.GetVisibleItems(result);
		}

		public override Rectangle GetItemRectangle(Item item)
		{
			ListViewSettings settings = Calendar.ListViewSettings;
			
			List<CalendarItem> items =
				Calendar.GetItems(GetFirstVisibleDate(), GetLastVisibleDate(), _resource);

			Rectangle visRect = Rectangle.Empty;
			foreach (List<ITimeCell> timeRow in timeCells)
			{
				// The first time row that reports bounds wins, and the rectangle is turned into
				// global coordinates. A miss in every row defers to the base class.
				if (itemProcessor.GetBounds(
					item, items, timeRow, !settings.RealEnableSnapping, ref visRect))
				{
					return Cell.ToGlobal(this, visRect); // found
				}
			}

			return base.GetItemRectangle(item); // not found, propagate up
		}

		// overrides Cell.UpdateItemLanes
		// the cells in the column header are ranged is [start, end)
		// time cells are supposed to divide this range
		// attention: the given range can be larger
		public override void UpdateItemLanes(DateTime? start, DateTime? end)
		{
			ListViewSettings settings = Calendar.ListViewSettings;

			// MinValue and MaxValue are treated as "no bound", the same as null.
			if (start == DateTime.MinValue || start == DateTime.MaxValue)
				start = null;
			if (end == DateTime.MinValue || end == DateTime.MaxValue)
				end = null;

			// The working range starts as the column's own span and is only ever widened toward
			// the requested start and end.
			DateTime columnStart = _cells.First.GetFirstDate();
			DateTime sectionStart = columnStart;
			if (start.HasValue && start.Value < columnStart)
				sectionStart = start.Value;

			DateTime columnEnd = _cells.Last.GetLastDate();
			DateTime sectionEnd = columnEnd;
			if (end.HasValue && end.Value > columnEnd)
				sectionEnd = end.Value;

			Pair<DateTime, DateTime> range = new Pair<DateTime, DateTime>(
				sectionStart, sectionEnd);
			
			// create working copy and update it as necessary
			List<List<ITimeCell>> cells = timeCells;
			// Each row list is copied, so cells added while extending go into the copies and leave
			// timeCells as laid out.
			cells = new List<List<ITimeCell>>();
			foreach (List<ITimeCell> row in timeCells)
				cells.Add(new List<ITimeCell>(row));

			// Each round fetches items in the range, adds aligned time cells to cover it, assigns
			// lanes, and widens the range to the span the processor reports. The condition lets it
			// repeat until the range stops growing, but when the calendar has recurrences it runs
			// a single round.
			do
			{
				// updating items is the same as hit/testing or painting the items:
				// for each item a [hit|paint]-more-wide area is tested against all
				// the rects of all the time cells

				// items of interest are those that at least partialy intersect any
				// of the overextended cells, each axtension iteration extends the
				// given item range

				List<CalendarItem> items = Calendar.GetItems(range.First, range.Second, _resource);

				// optimization - do not check for overlap of items that are
				// outside of the column but still calculate
				// the actual range of involved items
				if (sectionStart != columnStart || end != columnEnd)
				{
					// hold the item range of overhead cells

					// extend backward
					DateTime date = columnStart;
					// Walks back one unit at a time from the column start and adds an aligned cell
					// for each step until range.First is covered. The cell goes at the front of
					// the single row or becomes a new leading row, depending on orientation.
					while (date > range.First)
					{
						date = GetRelativeDate(date, -1);
						DateTime cellStart = UnitCell.GetAlignedStart(date, _type, Calendar);
						DateTime cellEnd = UnitCell.GetAlignedEnd(cellStart, _type, Calendar);
						CalendarTimeCell timeCell = new CalendarTimeCell(cellStart, cellEnd);

						if (settings.Orientation == settings.ItemOrientation)
						{
							cells[0].Insert(0, timeCell);
						}
						else
						{
							List<ITimeCell> newRow = new List<ITimeCell>();
							newRow.Add(timeCell);
							cells.Insert(0, newRow);
						}

						columnStart = cellStart;
					}

					// extend forward
					date = columnEnd;
					// Mirrors the backward walk: aligned cells are appended until range.Second is
					// covered.
					while (date < range.Second)
					{
						DateTime cellStart = UnitCell.GetAlignedStart(date, _type, Calendar);
						DateTime cellEnd = UnitCell.GetAlignedEnd(cellStart, _type, Calendar);
						CalendarTimeCell timeCell = new CalendarTimeCell(cellStart, cellEnd);

						if (settings.Orientation == settings.ItemOrientation)
						{
							cells[0].Add(timeCell);
						}
						else
						{
							List<ITimeCell> newRow = new List<ITimeCell>();
							newRow.Add(timeCell);
							cells.Add(newRow);
						}

						date = GetRelativeDate(date, 1);
						columnEnd = cellEnd;
					}
				}

				// update lanes, find updated range
				DateTime newSectionStart = DateTime.MaxValue;
				DateTime newSectionEnd = DateTime.MinValue;
				// test 'cells' directly, update range'
				foreach (List<ITimeCell> timeRow in cells)
				{
					Pair<DateTime, DateTime> itemsRange = itemProcessor.UpdateListLanes(
						items, timeRow, !Calendar.ListViewSettings.RealEnableSnapping);

					if (itemsRange != null)
					{
						if (newSectionStart > itemsRange.First)
							newSectionStart = itemsRange.First;
						
						if (newSectionEnd < itemsRange.Second)
							newSectionEnd = itemsRange.Second;
					}
				}

				// stop when no items were found or the range was not expanded
				if (newSectionStart == DateTime.MaxValue || newSectionEnd == DateTime.MinValue)
					break;
				// For example, if the range is Mar 1–Mar 8 and the items reach back to Feb 27, the
				// range becomes Feb 27–Mar 8 and another round adds cells for those days. Once the
				// reported span fits inside the range, the loop stops.
				if (newSectionStart >= range.First && newSectionEnd <= range.Second)
					break;

				range = new Pair<DateTime, DateTime>(
					newSectionStart < range.First ? newSectionStart : range.First,
					newSectionEnd > range.Second ? newSectionEnd : range.Second);
			}
			while (!Calendar.HasRecurrences);

			// update child cells (all items that intersect with UnitCells
			// from unit view in compact mode)
			base.UpdateItemLanes(start, end);
		}

		public override void Accept(ICellVisitor visitor)
		{
			visitor.VisitListColumnCell(this);
		}

		public override void UpdateBounds()
		{
			Rectangle rc = ClientBounds;
			ListViewSettings settings = Calendar.ListViewSettings;

			// A zero-size client area clears both rectangles and returns early, so neither the
			// children nor the processor are updated.
			if (rc.Width == 0 && rc.Height == 0)
			{
				_headerBounds = Rectangle.Empty;
				_contentsBounds = Rectangle.Empty;
				return;
			}

			Style groupStyle = settings.GroupHeaderStyle;

			_headerBounds = Rectangle.Empty;
			int headerSize = settings.GroupHeaderSize;
			// A header size of 0 means "measure it": the header font height plus 4.
			if (headerSize == 0)
			{
				Font font = groupStyle.HeaderFont;
				if (font != null)
				{
					GraphicsEx gfx
						= new GraphicsEx(Calendar.CreateGraphics());
					headerSize = gfx.GetFontHeight(font) + 4; // +2 -> border, +2 -> padding
					gfx.Dispose();
				}
			}

			// In vertical layout the header is a strip across the top. In horizontal layout it is
			// a strip on the left, but only left-to-right; in right-to-left mode the header stays
			// empty and the contents keep the full width.
			if (headerSize > 0 && settings.ShowGroupHeader == State.Enabled)
			{
				if (settings.IsVertical)
				{
					if (headerSize > rc.Width)
						headerSize = rc.Width;

					_headerBounds = new Rectangle(
						rc.X,
						rc.Y,
						rc.Width,
						headerSize);

					rc.Y += headerSize;
					rc.Height -= headerSize;
					if (rc.Height < 0)
						rc.Height = 0;
				}
				else
				{
					if (headerSize > rc.Height)
						headerSize = rc.Height;

					if (!Calendar.IsRightToLeft)
					{
						_headerBounds = new Rectangle(
							rc.X,
							rc.Y,
							headerSize,
							rc.Height);

						rc.X += headerSize;
						rc.Width -= headerSize;
					}
					if (rc.Width < 0)
						rc.Width = 0;
				}
			}

			// Cells will not show at all if the control's bounds are too small
			if (rc.Width > 0 && rc.Height > 0)
				_contentsBounds = rc;
			else _contentsBounds = Rectangle.Empty;

			// Children are placed first because UpdateTimeCellBounds reads their Bounds and
			// ContentsBounds.
			UpdateChildren();
			UpdateTimeCellBounds();
			itemProcessor = new CalendarItemProcessor(
				Calendar, settings.ItemOrientation, settings.EnableMilestoneMode == State.Enabled);
		}

		protected override void UpdateChildren(bool fromScroll)
		{
			Rectangle rc = _contentsBounds;
			ListViewSettings settings = Calendar.ListViewSettings;

			// The slot size is fractional. Each edge is rounded from the exact slot boundary, so
			// neighbouring cells meet without gaps that build up, and the +1 makes them overlap by
			// one pixel.
			float childSize;
			if (settings.IsVertical)
				childSize = rc.Height / (float)VisibleRowCount;
			else childSize = rc.Width / (float)VisibleColumnCount;

			for (int i = 0; i < _cells.Count; ++i)
			{
				UnitCell child = _cells[i] as UnitCell;

				// Cells before the scroll position get negative slots and are placed before the
				// contents area.
				int visSlot;
				if (settings.IsVertical)
					visSlot = i - ScrollPosition.Y;
				else
					visSlot = i - ScrollPosition.X;
				
				Rectangle newBounds = Rectangle.Empty;
				if (settings.IsVertical)
				{
					newBounds.X = (int)Math.Round((double)rc.X);
					newBounds.Y = (int)Math.Round((double)(rc.Y + visSlot * childSize));
					newBounds.Width = rc.Width + 1;
					newBounds.Height = (int)(Math.Round((double)(rc.Y + (visSlot + 1) * childSize))) - newBounds.Y + 1;
				}
				else
				{
					newBounds.X = (int)Math.Round((double)(rc.X + visSlot * childSize));
					newBounds.Y = (int)Math.Round((double)rc.Y);
					newBounds.Width = (int)(Math.Round((double)(rc.X + (visSlot + 1) * childSize))) - newBounds.X + 1;
					newBounds.Height = rc.Height + 1;
				}

				// Worked case: width 700 with 3 visible gives 233.33; slot 1 with rc.X 0 gets X
				// 233 and width 467 - 233 + 1 = 235. Spacing 3 then shifts it by ceil(1.5) = 2 and
				// trims 3, giving width 232.
				int offset = (int)Math.Ceiling(settings.CellSpacing / 2.0);
				newBounds.X += offset;
				newBounds.Y += offset;
				newBounds.Width -= settings.CellSpacing;
				newBounds.Height -= settings.CellSpacing;

				child.Bounds = newBounds;
			}

			base.UpdateChildren(fromScroll);
		}

		public override void Rebuild()
		{
			ListViewSettings settings = Calendar.ListViewSettings;

			// create this column cells
			_cells = new CellCollection();
			DateTime date = _date;
			// Each child starts i units after _date, counted from _date each time rather than from
			// the previous cell, so month clamping does not build up: Jan 31 gives Feb 28 or 29,
			// then Mar 31.
			for (int i = 0; i < settings.NumberOfCells; ++i)
			{
				DateTime start = GetRelativeDate(date, i);

				UnitCell cell =
					new UnitCell(Calendar, this, Rectangle.Empty, start, _resource, _type);
				_cells.Add(cell);
			}

			// create their time cells
			CreateTimeCells();
			// Time cells are rebuilt before the base class rebuilds.
			base.Rebuild();
		}

		private DateTime GetRelativeDate(DateTime date, int offset)
		{
			switch (_type)
			{
				case TimeUnit.Second:
					return date + TimeSpan.FromSeconds(offset);
				case TimeUnit.Minute:
					return date + TimeSpan.FromMinutes(offset);
				case TimeUnit.Hour:
					return date + TimeSpan.FromHours(offset);
				case TimeUnit.Day:
					return date + TimeSpans.FromDays(offset);
				case TimeUnit.Week:
					return date + TimeSpans.FromDays(offset * 7);
				case TimeUnit.Month:
					int year = date.Year;
					int month = date.Month;
					// Months move one at a time with year carry in either direction; the day is
					// then clamped to the target month's length. Month and Year results are at
					// midnight.
					for (int i = 0; i < offset; i++)
					{
						month++;
						if (month > 12)
						{
							month = 1;
							year++;
						}
					}
					for (int i = 0; i > offset; i--)
					{
						month--;
						if (month < 1)
						{
							month = 12;
							year--;
						}
					}
					return new DateTime(year, month,
						Math.Min(date.Day, DateTime.DaysInMonth(year, month)));
				case TimeUnit.Year:
					// Feb 29 plus one year clamps to Feb 28.
					return new DateTime(date.Year + offset, date.Month,
						Math.Min(date.Day, DateTime.DaysInMonth(date.Year + offset, date.Month)));
			}

			// Units not handled above leave the date unchanged.
			return date;
		}

		void CreateTimeCells()
		{
			ListViewSettings settings = Calendar.ListViewSettings;

			timeCells = new List<List<ITimeCell>>();
			// same orientation
			if (settings.Orientation == settings.ItemOrientation)
			{
				List<ITimeCell> timeCellRow = new List<ITimeCell>();
				// add time cells
				foreach (ICell unitCell in _cells)
				{
					timeCellRow.Add(
						new CalendarTimeCell(
							unitCell.GetFirstDate(),
							unitCell.GetLastDate()));
				}

				timeCells.Add(timeCellRow);
			}
			else // orthogonal orientation
			{
				// add time cells
				foreach (ICell unitCell in _cells)
				{
					List<ITimeCell> timeCellRow = new List<ITimeCell>();
					timeCellRow.Add(
						new CalendarTimeCell(
							unitCell.GetFirstDate(),
							unitCell.GetLastDate()));

					timeCells.Add(timeCellRow);
				}
			}
		}

		void UpdateTimeCellBounds()
		{
			int visCount;
			int scrollPos;
			if (Calendar.ListViewSettings.IsVertical)
			{
				scrollPos = ScrollPosition.Y;
				visCount = VisibleRowCount;
			}
			else
			{
				scrollPos = ScrollPosition.X;
				visCount = VisibleColumnCount;
			}

			// distribute cells on screen
			ItemSettings itemSet = Calendar.ItemSettings;
			// The counter walks the flattened rows, which line up one to one with _cells. Only
			// cells inside the visible window get a rectangle: the child's contents offset by its
			// location, then padded. All others get Rectangle.Empty.
			int cellCounter = 0;
			for (int row = 0; row < timeCells.Count; ++row)
			{
				for (int cell = 0; cell < timeCells[row].Count; ++cell)
				{
					Rectangle bounds = Rectangle.Empty;
					if (cellCounter >= scrollPos && cellCounter < scrollPos + visCount)
					{
						bounds = _cells[cellCounter].ContentsBounds;
						Point location = _cells[cellCounter].Bounds.Location;
						bounds.Offset(location.X, location.Y);
						bounds = itemSet.ApplyPadding(bounds);
					}

					timeCells[row][cell].Bounds = bounds;
					++cellCounter;
				}
			}
		}

		public override DateTime GetFirstDate()
		{
			return _date;
		}

		public override DateTime GetFirstEndDate()
		{
			if (_cells.Count == 0)
				return base.GetFirstEndDate();

			return _cells.First.GetLastDate();
		}

		public override DateTime GetLastStartDate()
		{
			if (_cells.Count == 0)
				return base.GetLastStartDate();

			return _cells.Last.GetFirstDate();
		}

		public override DateTime GetLastDate()
		{
			return _cells.Last.GetLastDate();
		}

		public override DateTime GetFirstVisibleDate()
		{
			int scrollPos;
			if (Calendar.ListViewSettings.IsVertical)
				 scrollPos = ScrollPosition.Y;
			else scrollPos = ScrollPosition.X;

			// The scroll index is used directly as the index of the first visible cell.
			return _cells[scrollPos].GetFirstDate();
		}

		public override DateTime GetLastVisibleDate()
		{
			int scrollPos;
			if (Calendar.ListViewSettings.IsVertical)
				 scrollPos = ScrollPosition.Y + VisibleRowCount - 1;
			else scrollPos = ScrollPosition.X + VisibleColumnCount - 1;

			// The end index is clamped when fewer cells remain than fit on screen: with 10 cells,
			// scroll 8 and 5 visible, index 12 becomes 9.
			if (scrollPos >= _cells.Count)
				scrollPos = _cells.Count - 1;

			return _cells[scrollPos].GetLastDate();
		}

		public override bool EnsureVisible(DateTime date, Resource param, Item item)
		{
			ListViewSettings settings = Calendar.ListViewSettings;

			// False means no scrolling was needed because the date already lies in the visible
			// range.
			if (GetFirstVisibleDate() <= date && date < GetLastVisibleDate())
				return false;

			for (int i = 0; i < _cells.Count; ++i)
			{
				ICell cell = _cells[i];

				if (cell.GetFirstDate() <= date && date < cell.GetLastDate())
				{
					int pos = 0;
					if (settings.IsVertical)
						 pos = ScrollPosition.Y;
					else pos = ScrollPosition.X;

					// A cell past the current position is scrolled to the last visible slot,
					// otherwise to the first. Example: 10 cells, 4 visible, position 0, date in
					// cell 6 gives 6 - 4 + 1 = 3. The result is then clamped to [0, count -
					// visible].
					if (pos < i)
						 pos = i - settings.RealVisibleCells + 1;
					else pos = i;

					// range check
					if (pos < 0)
						pos = 0;
					if (pos > _cells.Count - settings.RealVisibleCells)
						pos = _cells.Count - settings.RealVisibleCells;

					if (settings.IsVertical)
						 ScrollPosition = new Point(ScrollPosition.X, pos);
					else ScrollPosition = new Point(pos, ScrollPosition.Y);

					return true;
				}
			}

			// Dates outside every child cell are passed to the base class.
			return base.EnsureVisible(date, param, item);
		}

		public override Rectangle HeaderBounds
		{
			get { return _headerBounds; }
		}

		public override Rectangle ContentsBounds
		{
			get { return _contentsBounds; }
		}

		public override IList<ICell> Children
		{
			get { return _cells; }
		}

		public override int RowCount
		{
			get
			{
				// The column shares the parent's row count along the list direction and is one row
				// across it; ColumnCount and the visible counts below work the same way.
				if (Calendar.ListViewSettings.IsVertical)
					return Parent.RowCount;
				else return 1;
			}
		}

		public override int ColumnCount
		{
			get
			{
				if (Calendar.ListViewSettings.IsHorizontal)
					return Parent.ColumnCount;
				else return 1;
			}
		}

		public override int VisibleRowCount
		{
			get
			{
				if (Calendar.ListViewSettings.IsVertical)
					return Parent.VisibleRowCount;
				else return 1;
			}
		}

		public override int VisibleColumnCount
		{
			get
			{
				if (Calendar.ListViewSettings.IsHorizontal)
					return Parent.VisibleColumnCount;
				else return 1;
			}
		}


		public override Orientation Orientation
		{
			get { return Calendar.ListViewSettings.Orientation; }
		}

		public Point ScrollPosition
		{
			// The position is stored in the parent, so a set here changes what every cell reading
			// Parent.ScrollPosition sees.
			get { return Parent.ScrollPosition; }
			set { Parent.ScrollPosition = value; }
		}

		public Resource Resource
		{
			get { return _resource; }
		}
	}
}
