using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Root cell of the week range view: the time period header over one column per resource
	/// (a single column without grouping); each column holds the weeks from Date to EndDate.
	/// Rows scroll by whole weeks, columns by resources.
	/// </summary>
	internal class WeekRangeCell : Cell
	{
		DateTime _date;
		DateTime _firstDate;
		int _weekCount;
		Rectangle _headerBounds;
		Rectangle _contentsBounds;
		CellCollection _columns;

		public WeekRangeCell(Calendar calendar, ICell parent, Rectangle bounds, DateTime date)
			: base(calendar, parent)
		{
			_date = date.Date;
			Rebuild();
			Bounds = bounds;
		}

		/// <summary>
		/// The weeks cover the NumberOfDays days from Date, widened to whole weeks.
		/// </summary>
		public override void Rebuild()
		{
			WeekRangeSettings settings = Calendar.WeekRangeSettings;

			_firstDate = _date;
			while (_firstDate.DayOfWeek != WeekStart)
				_firstDate -= TimeSpans.Day;
			DateTime lastDay = _date + TimeSpans.FromDays(Math.Max(1, settings.NumberOfDays) - 1);
			_weekCount = (lastDay - _firstDate).Days / 7 + 1;

			_columns = new CellCollection();
			ICollection resources = Calendar.GetResources();
			if (resources == null)
				_columns.Add(new WeekRangeColumnCell(Calendar, this, Rectangle.Empty, null));
			else
				foreach (Resource resource in resources)
					_columns.Add(new WeekRangeColumnCell(Calendar, this, Rectangle.Empty, resource));
		}

		public override void UpdateBounds()
		{
			WeekRangeSettings settings = Calendar.WeekRangeSettings;
			Rectangle bounds = ClientBounds;
			_headerBounds = Rectangle.Empty;
			_contentsBounds = Rectangle.Empty;
			if (bounds.Width == 0 && bounds.Height == 0)
				return;

			Style style = settings.Style;
			bounds = Utilities.InflateRectangleMaxHalf(bounds, -style.BorderLeftWidth, -style.BorderTopWidth,
				-style.BorderRightWidth, -style.BorderBottomWidth);
			bounds.Inflate(-settings.Margin, -settings.Margin);

			if (HasHeader(WeekRangeHeaderStyle.Title) && style.HeaderFont != null)
			{
				int height = GetHeaderHeight(settings.TimePeriodHeaderHeight, style.HeaderFont);
				if (height > bounds.Height)
					height = bounds.Height;
				_headerBounds = new Rectangle(bounds.X, bounds.Y, bounds.Width, height);
				bounds.Y += height + settings.Margin;
				bounds.Height -= height + settings.Margin;
			}

			if (bounds.Width > 0 && bounds.Height > 0)
				_contentsBounds = bounds;

			UpdateChildren();
		}

		/// <summary>
		/// Lays out the visible columns side by side, Margin apart; the others get empty bounds.
		/// Each column lays out its visible weeks when its bounds are set.
		/// </summary>
		protected override void UpdateChildren(bool fromScroll)
		{
			int margin = Calendar.WeekRangeSettings.Margin;
			int first = ScrollPosition.X;
			int count = VisibleColumnCount;
			float width = _contentsBounds.Width / (float)count;
			for (int i = 0; i < _columns.Count; i++)
			{
				int local = i - first;
				if (local < 0 || local >= count || _contentsBounds.IsEmpty)
				{
					_columns[i].Bounds = Rectangle.Empty;
					continue;
				}

				int x = (int)Math.Round(_contentsBounds.X + local * width);
				int right = (int)Math.Round(_contentsBounds.X + (local + 1) * width);
				if (local > 0)
					x += margin;
				_columns[i].Bounds = new Rectangle(x, _contentsBounds.Y, Math.Max(0, right - x), _contentsBounds.Height);
			}

			base.UpdateChildren(fromScroll);
		}

		public override void Draw(DrawContext context)
		{
			WeekRangeSettings settings = Calendar.WeekRangeSettings;
			Style style = settings.Style;
			Painter painter = new Painter(context.Target, Calendar.ImageList, Calendar.ColorKey);

			painter.FillBackground(ClientBounds, style, context.FillBrush);
			painter.DrawBorder(ClientBounds, style);
			painter.DrawImage(_contentsBounds, style);

			if (_headerBounds.Width > 0 && _headerBounds.Height > 0)
			{
				painter.FillHeaderBackground(_headerBounds, style, context.FillBrush);
				painter.DrawHeaderBorder(_headerBounds, style);
				Rectangle textBounds = Utilities.InflateRectangleMaxHalf(_headerBounds,
					-style.HeaderBorderLeftWidth, -style.HeaderBorderTopWidth,
					-style.HeaderBorderRightWidth, -style.HeaderBorderBottomWidth);
				painter.DrawHeaderText(GetTitle(), textBounds, style);
			}

			base.Draw(context);
		}

		/// <summary>
		/// The first and the last visible day, joined by the title separator.
		/// </summary>
		string GetTitle()
		{
			WeekRangeSettings settings = Calendar.WeekRangeSettings;
			DateTimeFormatInfo info = Calendar.GetFormatInfo();
			DateTime last = GetLastVisibleDate() - TimeSpans.Day;
			return GetFirstVisibleDate().ToString(settings.TitleFormat, info).Trim() +
				settings.TitleSeparator + last.ToString(settings.TitleFormat, info).Trim();
		}

		public override void HitTest(Point point, HitTestInfo info)
		{
			if (_headerBounds.Contains(point))
			{
				info.Result |= HitTestResults.WeekRangeHeader;
				info.Date = GetFirstVisibleDate();
				info.EndDate = GetLastVisibleDate();
				info.Bounds = ToGlobal(this, _headerBounds);
				info.Text = GetTitle();
				info.ShouldStop = true;
				return;
			}

			base.HitTest(point, info);
		}

		/// <summary>
		/// All columns show the same dates, so a column is visible by its place in the scrolled
		/// window of columns rather than by its dates.
		/// </summary>
		public override bool IsVisible(ICell child)
		{
			int index = _columns.IndexOf(child);
			return index >= ScrollPosition.X && index < ScrollPosition.X + VisibleColumnCount;
		}

		public override bool EnsureVisible(DateTime date, Resource resource, Item item)
		{
			Point scroll = ScrollPosition;
			if (GetFirstDate() <= date && date < GetLastDate())
			{
				int week = (date.Date - _firstDate).Days / 7;
				if (week < scroll.Y)
					scroll.Y = week;
				else if (week >= scroll.Y + VisibleRowCount)
					scroll.Y = week - VisibleRowCount + 1;
			}

			int column = -1;
			for (int i = 0; i < _columns.Count; i++)
				if (resource != null && ((WeekRangeColumnCell)_columns[i]).Resource == resource)
					column = i;
			if (column != -1)
			{
				if (column < scroll.X)
					scroll.X = column;
				else if (column >= scroll.X + VisibleColumnCount)
					scroll.X = column - VisibleColumnCount + 1;
			}

			if (scroll == ScrollPosition)
				return false;

			ScrollPosition = scroll;
			return true;
		}

		internal bool HasHeader(WeekRangeHeaderStyle part)
		{
			WeekRangeHeaderStyle headerStyle = Calendar.WeekRangeSettings.HeaderStyle;
			return headerStyle != WeekRangeHeaderStyle.Unspecified && (headerStyle & part) != 0;
		}

		/// <summary>
		/// A header height of 0 or less is taken from the font, as in the other views.
		/// </summary>
		internal int GetHeaderHeight(int height, Font font)
		{
			if (height > 0)
				return height;

			GraphicsEx graphics = new GraphicsEx(Calendar.CreateGraphics());
			height = graphics.GetFontHeight(font) + 4;
			graphics.Dispose();
			return height;
		}

		/// <summary>
		/// Weeks start on the first day of the week of the culture, or, with grouped weekends,
		/// on the day after the weekend, so that the two weekend days close the week together.
		/// </summary>
		internal DayOfWeek WeekStart
		{
			get
			{
				if (Calendar.WeekRangeSettings.RealGroupWeekends)
					return (DayOfWeek)(((int)Calendar.SecondWeekendDay + 1) % 7);
				return Calendar.GetFormatInfo().FirstDayOfWeek;
			}
		}

		internal int WeekCount
		{
			get { return _weekCount; }
		}

		public override DateTime GetFirstDate()
		{
			return _firstDate;
		}

		public override DateTime GetLastDate()
		{
			return _firstDate + TimeSpans.FromDays(7 * _weekCount);
		}

		/// <summary>
		/// The scroll position, kept inside the weeks.
		/// </summary>
		internal int FirstVisibleWeek
		{
			get { return Math.Max(0, Math.Min(ScrollPosition.Y, _weekCount - VisibleRowCount)); }
		}

		public override DateTime GetFirstVisibleDate()
		{
			return _firstDate + TimeSpans.FromDays(7 * FirstVisibleWeek);
		}

		public override DateTime GetLastVisibleDate()
		{
			return GetFirstVisibleDate() + TimeSpans.FromDays(7 * VisibleRowCount);
		}

		public override void Accept(ICellVisitor visitor)
		{
			visitor.VisitWeekRangeCell(this);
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
			get { return _columns; }
		}

		public override int RowCount
		{
			get { return _weekCount; }
		}

		public override int ColumnCount
		{
			get { return _columns.Count; }
		}

		/// <summary>
		/// The single week style shows one week; otherwise the visible rows, at most all weeks.
		/// </summary>
		public override int VisibleRowCount
		{
			get
			{
				WeekRangeSettings settings = Calendar.WeekRangeSettings;
				if (settings.ViewStyle == WeekRangeViewStyle.SingleWeek)
					return 1;
				return Math.Max(1, Math.Min(settings.RealVisibleRows, _weekCount));
			}
		}

		public override int VisibleColumnCount
		{
			get { return Math.Max(1, Math.Min(Calendar.GetWeekRangeRealVisibleColumns(), _columns.Count)); }
		}
	}
}
