using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// One column of the week range view, for one resource or for all items: the reference
	/// header, the day names header and the days of the weeks, with the items laid out in lanes
	/// over them. The two weekend days can share one place, Saturday above Sunday.
	/// </summary>
	internal class WeekRangeColumnCell : Cell
	{
		WeekRangeCell _root;
		Resource _resource;
		CellCollection _days;
		Rectangle _headerBounds;
		Rectangle _dayNamesBounds;
		Rectangle _contentsBounds;

		/// <summary>
		/// Rows of time cells for the item processor, each with its week and the indices of its
		/// days; a row lies on one line, so a grouped Sunday and each day of the single week
		/// style form rows of their own.
		/// </summary>
		List<List<ITimeCell>> _timeRows;
		List<int[]> _rowDays;
		List<int> _rowWeeks;
		CalendarItemProcessor _itemProcessor;

		public WeekRangeColumnCell(Calendar calendar, WeekRangeCell parent, Rectangle bounds, Resource resource)
			: base(calendar, parent)
		{
			_root = parent;
			_resource = resource;
			Rebuild();
			Bounds = bounds;
		}

		public override void Rebuild()
		{
			WeekRangeSettings settings = Calendar.WeekRangeSettings;
			bool single = settings.ViewStyle == WeekRangeViewStyle.SingleWeek;
			bool grouped = settings.RealGroupWeekends;

			_days = new CellCollection();
			_timeRows = new List<List<ITimeCell>>();
			_rowDays = new List<int[]>();
			_rowWeeks = new List<int>();
			DateTime first = _root.GetFirstDate();
			for (int week = 0; week < _root.WeekCount; week++)
			{
				for (int day = 0; day < 7; day++)
					_days.Add(new UnitCell(Calendar, this, Rectangle.Empty,
						first + TimeSpans.FromDays(week * 7 + day), _resource, TimeUnit.Day));

				int start = week * 7;
				if (single)
					for (int day = 0; day < 7; day++)
						AddTimeRow(week, start + day, 1);
				else if (grouped)
				{
					AddTimeRow(week, start, 6);
					AddTimeRow(week, start + 6, 1);
				}
				else
					AddTimeRow(week, start, 7);
			}

			_itemProcessor = new CalendarItemProcessor(Calendar, Orientation.Horizontal, false);
		}

		void AddTimeRow(int week, int firstDay, int count)
		{
			List<ITimeCell> row = new List<ITimeCell>();
			int[] days = new int[count];
			for (int i = 0; i < count; i++)
			{
				days[i] = firstDay + i;
				row.Add(new CalendarTimeCell(_days[days[i]].GetFirstDate(), _days[days[i]].GetLastDate()));
			}
			_timeRows.Add(row);
			_rowDays.Add(days);
			_rowWeeks.Add(week);
		}

		public override void UpdateBounds()
		{
			WeekRangeSettings settings = Calendar.WeekRangeSettings;
			Rectangle rc = ClientBounds;
			Style style = settings.Style;
			_headerBounds = Rectangle.Empty;
			_dayNamesBounds = Rectangle.Empty;
			_contentsBounds = Rectangle.Empty;

			if (rc.Width > 0 && rc.Height > 0)
			{
				if (_root.HasHeader(WeekRangeHeaderStyle.Reference) && style.HeaderFont != null)
				{
					int height = Math.Min(rc.Height, _root.GetHeaderHeight(settings.ReferenceHeaderHeight, style.HeaderFont));
					_headerBounds = new Rectangle(rc.X, rc.Y, rc.Width, height);
					rc.Y += height;
					rc.Height -= height;
				}

				// Day names head the columns of days only when each row is a whole week.
				if (settings.ShowDayOfWeek == State.Enabled && settings.DaysPerRow == 7 &&
					settings.ViewStyle == WeekRangeViewStyle.WeekPerRow && style.Font != null)
				{
					int height = Math.Min(rc.Height, _root.GetHeaderHeight(settings.DayNamesHeaderHeight, style.Font));
					_dayNamesBounds = new Rectangle(rc.X, rc.Y, rc.Width, height);
					rc.Y += height;
					rc.Height -= height;
				}

				if (rc.Width > 1 && rc.Height > 1)
					_contentsBounds = rc;
			}

			UpdateChildren();
			UpdateTimeCellBounds();
		}

		/// <summary>
		/// Places the days of the visible weeks: a week per row, or, in the single week style, the
		/// days of one week down RealVisibleRows rows and then on in the next column. A grouped
		/// weekend splits its place, Saturday at the top and Sunday at the bottom. DayDistance
		/// pixels are left between days.
		/// </summary>
		protected override void UpdateChildren(bool fromScroll)
		{
			WeekRangeSettings settings = Calendar.WeekRangeSettings;
			bool single = settings.ViewStyle == WeekRangeViewStyle.SingleWeek;
			bool grouped = settings.RealGroupWeekends;
			int firstWeek = _root.FirstVisibleWeek;
			int weeks = _root.VisibleRowCount;
			int rows = single ? Math.Max(1, settings.RealVisibleRows) : weeks;
			int columns = single ? (SlotCount + rows - 1) / rows : SlotCount;
			int distance = settings.DayDistance;
			int offset = (int)Math.Ceiling(distance / 2.0);

			// One pixel is kept back so the right and bottom lines of the last days stay inside.
			Rectangle rc = _contentsBounds;
			float dx = (rc.Width - 1) / (float)columns;
			float dy = (rc.Height - 1) / (float)rows;

			for (int i = 0; i < _days.Count; i++)
			{
				int week = i / 7;
				int day = i % 7;
				if (rc.IsEmpty || week < firstWeek || week >= firstWeek + weeks)
				{
					_days[i].Bounds = Rectangle.Empty;
					continue;
				}

				int slot = Math.Min(day, SlotCount - 1);
				int col = single ? slot / rows : slot;
				int row = single ? slot % rows : week - firstWeek;
				float top = rc.Y + row * dy;
				float bottom = rc.Y + (row + 1) * dy;
				if (grouped && day >= 5)
				{
					if (day == 5)
						bottom = (top + bottom) / 2;
					else
						top = (top + bottom) / 2;
				}

				Rectangle bounds = Rectangle.Empty;
				bounds.X = (int)Math.Round(rc.X + col * dx);
				bounds.Y = (int)Math.Round(top);
				// Neighbours overlap by one pixel so their shared lines coincide.
				bounds.Width = (int)Math.Round(rc.X + (col + 1) * dx) - bounds.X + 1;
				bounds.Height = (int)Math.Round(bottom) - bounds.Y + 1;
				bounds.X += offset;
				bounds.Y += offset;
				bounds.Width -= distance;
				bounds.Height -= distance;
				_days[i].Bounds = bounds;
			}

			base.UpdateChildren(fromScroll);
		}

		void UpdateTimeCellBounds()
		{
			ItemSettings itemSettings = Calendar.ItemSettings;
			for (int r = 0; r < _timeRows.Count; r++)
			{
				for (int c = 0; c < _timeRows[r].Count; c++)
				{
					ICell day = _days[_rowDays[r][c]];
					Rectangle bounds = Rectangle.Empty;
					if (!day.Bounds.IsEmpty)
					{
						// Day contents are relative to the day, so they are moved into this cell.
						bounds = day.ContentsBounds;
						bounds.Offset(day.Bounds.Location);
						bounds = itemSettings.ApplyPadding(bounds);
					}
					_timeRows[r][c].Bounds = bounds;
				}
			}
		}

		/// <summary>
		/// The time rows of the visible weeks.
		/// </summary>
		IEnumerable<List<ITimeCell>> VisibleTimeRows
		{
			get
			{
				int firstWeek = _root.FirstVisibleWeek;
				int weeks = _root.VisibleRowCount;
				for (int r = 0; r < _timeRows.Count; r++)
					if (_rowWeeks[r] >= firstWeek && _rowWeeks[r] < firstWeek + weeks)
						yield return _timeRows[r];
			}
		}

		List<CalendarItem> GetVisibleCalendarItems()
		{
			return Calendar.GetItems(GetFirstVisibleDate(), GetLastVisibleDate(), _resource);
		}

		public override void Draw(DrawContext context)
		{
			WeekRangeSettings settings = Calendar.WeekRangeSettings;
			Style style = settings.Style;
			Painter painter = new Painter(context.Target, Calendar.ImageList, Calendar.ColorKey);

			if (_headerBounds.Width > 0 && _headerBounds.Height > 0)
				DrawHeader(painter, context, _headerBounds, Calendar.GetResourceName(_resource));

			if (_dayNamesBounds.Width > 0 && _dayNamesBounds.Height > 0)
			{
				painter.FillHeaderBackground(_dayNamesBounds, style, context.FillBrush);
				painter.DrawHeaderBorder(_dayNamesBounds, style);
				float dx = (_contentsBounds.Width - 1) / (float)SlotCount;
				for (int slot = 0; slot < SlotCount; slot++)
				{
					int x = (int)Math.Round(_dayNamesBounds.X + slot * dx);
					Rectangle bounds = new Rectangle(x, _dayNamesBounds.Y,
						(int)Math.Round(_dayNamesBounds.X + (slot + 1) * dx) - x, _dayNamesBounds.Height);
					painter.DrawHeaderText(GetSlotName(slot), bounds, style);
				}
			}

			base.Draw(context);

			List<CalendarItem> items = GetVisibleCalendarItems();
			foreach (List<ITimeCell> row in VisibleTimeRows)
				_itemProcessor.Paint(painter, items, row, true, context);
		}

		void DrawHeader(Painter painter, DrawContext context, Rectangle bounds, string text)
		{
			Style style = Calendar.WeekRangeSettings.Style;
			painter.FillHeaderBackground(bounds, style, context.FillBrush);
			painter.DrawHeaderBorder(bounds, style);
			bounds = Utilities.InflateRectangleMaxHalf(bounds,
				-style.HeaderBorderLeftWidth, -style.HeaderBorderTopWidth,
				-style.HeaderBorderRightWidth, -style.HeaderBorderBottomWidth);
			painter.DrawHeaderText(text, bounds, style);
		}

		/// <summary>
		/// The day name of a place in the week; a grouped weekend names both days, joined by
		/// GroupWeekendsTitleSeparator.
		/// </summary>
		string GetSlotName(int slot)
		{
			WeekRangeSettings settings = Calendar.WeekRangeSettings;
			DayOfWeek day = (DayOfWeek)(((int)_root.WeekStart + slot) % 7);
			if (slot == 5 && settings.RealGroupWeekends)
				return GetDayName(day) + settings.GroupWeekendsTitleSeparator +
					GetDayName((DayOfWeek)(((int)day + 1) % 7));
			return GetDayName(day);
		}

		string GetDayName(DayOfWeek day)
		{
			DateTimeFormatInfo info = Calendar.GetFormatInfo();
			switch (Calendar.WeekRangeSettings.DayOfWeekFormat)
			{
				case DayOfWeekFormat.SingleLetter:
					return info.DayNames[(int)day].Substring(0, 1);
				case DayOfWeekFormat.Full:
					return info.DayNames[(int)day];
				default:
					return info.AbbreviatedDayNames[(int)day];
			}
		}

		/// <summary>
		/// Days of odd and of even months get the brushes the settings give for them.
		/// </summary>
		protected override DrawContext BuildContext(ICell child, DrawContext context)
		{
			WeekRangeSettings settings = Calendar.WeekRangeSettings;
			MindFusion.Drawing.Brush brush = child.GetFirstDate().Month % 2 == 1 ?
				settings.OddMonthsBrush : settings.EvenMonthsBrush;
			if (brush != null)
				return new DrawContext(context, null, brush);
			return base.BuildContext(child, context);
		}

		/// <summary>
		/// Computed on each call, since the visitors ask outside drawing.
		/// </summary>
		public override bool IsVisible(ICell child)
		{
			return !child.Bounds.IsEmpty && child.GetLastDate() > GetFirstVisibleDate() &&
				child.GetFirstDate() < GetLastVisibleDate();
		}

		public override void HitTest(Point point, HitTestInfo info)
		{
			if (!ClientBounds.Contains(point))
				return;

			Calendar.SetResourceToHitTestInfo(info, _resource);
			if (_headerBounds.Contains(point) || _dayNamesBounds.Contains(point))
			{
				info.ShouldStop = true;
				return;
			}

			if (info.TestItems)
			{
				List<CalendarItem> items = GetVisibleCalendarItems();
				foreach (List<ITimeCell> row in VisibleTimeRows)
				{
					_itemProcessor.HitTest(point, info, items, row, true);
					if (info.Item != null || info.ShouldStop)
						break;
				}
			}

			// The base test finds the day under the item too, and lifts the item bounds to
			// global coordinates.
			if (!info.ShouldStop)
				base.HitTest(point, info);
			else if (info.Item != null)
			{
				info.ItemBounds = ToGlobal(this, info.ItemBounds);
				info.ItemBoundsNoBands = ToGlobal(this, info.ItemBoundsNoBands);
			}
		}

		public override void GetVisibleItems(ItemCollection result)
		{
			List<CalendarItem> items = GetVisibleCalendarItems();
			foreach (List<ITimeCell> row in VisibleTimeRows)
			{
				ItemCollection rowItems = new ItemCollection();
				_itemProcessor.Collect(items, row, true, rowItems);
				foreach (Item item in rowItems)
					if (!result.Contains(item))
						result.Add(item);
			}
		}

		public override Rectangle GetItemRectangle(Item item)
		{
			List<CalendarItem> items = GetVisibleCalendarItems();
			Rectangle bounds = Rectangle.Empty;
			foreach (List<ITimeCell> row in VisibleTimeRows)
				if (_itemProcessor.GetBounds(item, items, row, true, ref bounds))
					return ToGlobal(this, bounds);

			return Rectangle.Empty;
		}

		/// <summary>
		/// Five weekdays and the weekend together, or seven days.
		/// </summary>
		int SlotCount
		{
			get { return Calendar.WeekRangeSettings.RealGroupWeekends ? 6 : 7; }
		}

		public Resource Resource
		{
			get { return _resource; }
		}

		public override void Accept(ICellVisitor visitor)
		{
			visitor.VisitWeekRangeColumnCell(this);
		}

		public override DateTime GetFirstDate()
		{
			return _root.GetFirstDate();
		}

		public override DateTime GetLastDate()
		{
			return _root.GetLastDate();
		}

		public override DateTime GetFirstVisibleDate()
		{
			return _root.GetFirstVisibleDate();
		}

		public override DateTime GetLastVisibleDate()
		{
			return _root.GetLastVisibleDate();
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
			get { return _days; }
		}
	}
}
