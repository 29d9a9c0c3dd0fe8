/*
 * Represents one calendar month as a grid (or, in the Linear layout, a single row) of day child
 * cells, with optional title header, week-number column and day-of-week subheader. Rebuild creates
 * the day cells, the _firstDayIndex/_lastDayIndex bounds, the per-row index ranges in _rows and
 * the item time cells; UpdateBounds then carves the client area into header and contents
 * rectangles, positions the children and copies their rectangles into the time cells. Draw paints
 * the headers, draws the children in three passes that IsVisible filters through _drawPass, and
 * finally paints calendar items row by row. itemProcessor is assigned only in UpdateBounds, so
 * Draw, HitTest, GetVisibleItems and GetItemRectangle depend on UpdateBounds having run.
 */
namespace MindFusion.Scheduling.WinForms
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Globalization;

	using MindFusion.Drawing;


    /// <summary>
    /// Cell that displays a single month in a MonthView.
    /// </summary>
    class MonthCell : Cell
	{
		/// <summary>
		/// The first day of the month represented by the cell.
		/// </summary>
		System.DateTime _firstDate;

		/// <summary>
		/// The day following the last day of the month represented by the cell.
		/// </summary>
		System.DateTime _lastDate;

        /// <summary>
        /// Gets or sets the date represented by the cell.
        /// </summary>
        System.DateTime _date;

        /// <summary>
        /// Gets or sets the number of days in the month represented by the cell.
        /// </summary>
		int _daysInMonth;

		/// <summary>
		/// Caches the YEAR part of the cell's Date property.
		/// </summary>
		int _dateYear;
		
		/// <summary>
		/// Caches the MONTH part of the cell's Date property.
		/// </summary>
		int _dateMonth;

        /// <summary>
        /// Gets or sets the collection of cells for the days in the cell's month.
        /// </summary>
		CellCollection _days;

        /// <summary>
        /// Gets or sets the bounds of the cell's contents.
        /// </summary>
        Rectangle _contentsBounds;

        /// <summary>
        /// Gets or sets the bounds of the cell's header.
        /// </summary>
        Rectangle _mainHeaderBounds;

        /// <summary>
        /// Gets or sets the bounds of the cell's sub header.
        /// </summary>
		Rectangle _subHeaderBounds;

		/// <summary>
		/// Gets or sets the bounds of the week numbers header.
		/// </summary>
		Rectangle _weekHeaderBounds;

		/// <summary>
		/// Gets or sets the index of the cell of the month's first day.
		/// </summary>
		int _firstDayIndex;

		/// <summary>
		/// Gets or sets the index of the cell of the month's last day.
		/// </summary>
		int _lastDayIndex;

		/// <summary>
		/// Pairs of (first, last) indices into _days, one per visual row, covering only the month's
		/// own day cells; built in Rebuild and still null before it runs, which GetItemRectangle
		/// checks.
		/// </summary>
		List<Pair<int, int>> _rows;

		/// <summary>
		/// The pass currently being drawn, used by the IsVisible method.
		/// </summary>
		int _drawPass;
		/// <summary>
		/// Tri-state overrides; State.Unspecified defers to MonthSettings through the RealShow*
		/// properties.
		/// </summary>
		State _showLeadingDays, _showTrailingDays, _showSubHeader;
		/// <summary>
		/// One list of item layout cells per row; filled by CreateTimeCells, with rectangles
		/// assigned by UpdateTimeCellBounds.
		/// </summary>
		List<List<ITimeCell>> timeCells;
		/// <summary>
		/// Created in UpdateBounds with this cell's orientation and used to lay out, paint,
		/// hit-test and collect items over timeCells.
		/// </summary>
		CalendarItemProcessor itemProcessor;

		/// <summary>
		/// Initializes a new instance of the <b>MonthCell</b> class.
		/// </summary>
		/// <param name="calendar">The owner calendar instance.</param>
		/// <param name="parent">The parent cell collection.</param>
		/// <param name="bounds">The cell bounds relative to the <i>parent</i>.</param>
		/// <param name="date">The date inside the month.</param>
		public MonthCell(Calendar calendar, ICell parent, Rectangle bounds, System.DateTime date)
			: this(calendar, parent, bounds, date, State.Unspecified, State.Unspecified, State.Unspecified)
		{ }

		/// <summary>
		/// Initializes a new instance of the <b>MonthCell</b> class.
		/// </summary>
		/// <param name="calendar">The owner calendar instance.</param>
		/// <param name="parent">The parent cell collection.</param>
		/// <param name="bounds">The cell bounds relative to the <i>parent</i>.</param>
		/// <param name="date">The date inside the month.</param>
		/// <param name="showLeadingDays">State.Enabled to show leading dates, State.Disabled to hide leading dates or State.Unspecified to inherit the setting from the calendar.</param>
		/// <param name="showTrailingDays">State.Enabled to show trailing dates, State.Disabled to hide trailing dates or State.Unspecified to inherit the setting from the calendar.</param>
		/// <param name="showSubHeader">State.Enabled to show sub header, State.Disabled to hide sub header or State.Unspecified to inherit the setting from the calendar.</param>
		public MonthCell(Calendar calendar, ICell parent, Rectangle bounds, System.DateTime date, State showLeadingDays, State showTrailingDays, State showSubHeader)
			: base(calendar, parent)
		{
			// Dropping the time part keeps _date at midnight, so the DateStyle range checks in
			// GetStyle and the month arithmetic below compare whole days.
			_date = date.Date;
            _drawPass = 0;
			_showLeadingDays = showLeadingDays;
			_showTrailingDays = showTrailingDays;
			_showSubHeader = showSubHeader;

			_dateYear = _date.Year;
			_dateMonth = _date.Month;

			// _lastDate is an exclusive end: for a 30-day month, _firstDate plus 30 days is the
			// 1st of the following month.
			_daysInMonth = System.DateTime.DaysInMonth(_dateYear, _dateMonth);
			_firstDate = new System.DateTime(_dateYear, _dateMonth, 1);
			_lastDate = _firstDate + TimeSpans.FromDays(_daysInMonth);

			// Rebuild has to run first, because the child day cells it creates are what the layout
			// code positions once bounds exist.
			Rebuild();
            Bounds = bounds;
		}

		public override void Draw(DrawContext context)
		{
			// Paints, in order: background and border, main header, week-number column, subheader,
			// the day cells in three passes, then items on top.
			MonthSettings ms = Calendar.MonthSettings;
			DateTimeFormatInfo info = Calendar.GetFormatInfo();

			Rectangle bounds = ClientBounds;
			Style style = GetStyle();

			Painter painter = new Painter(context.Target, Calendar.ImageList, Calendar.ColorKey);
            painter.FillBackground(bounds, style, context.FillBrush);
			painter.DrawBorder(bounds, style);
			painter.DrawImage(_contentsBounds, style);

			// Draw main header
			if ((_mainHeaderBounds.Width > 0) && (_mainHeaderBounds.Height > 0))
			{
                painter.FillHeaderBackground(_mainHeaderBounds, style, context.FillBrush);
				painter.DrawHeaderBorder(_mainHeaderBounds, style);
				// Without the Title flag the header still gets its background and border, only
				// with empty text.
				string title = String.Empty;
				if ((ms.HeaderStyle & MonthHeaderStyles.Title) > 0)
					title = _date.ToString(ms.TitleFormat, info).Trim();

				Rectangle titleBounds = _mainHeaderBounds;
				// Room for the previous/next buttons is reserved on both sides: width = size + 2 *
				// offset, the title moves right by width and loses 2 * width. Example: header
				// height 20, offset 2, ButtonSize 0 gives size 16, width 20, so the title starts
				// 20 pixels in and is 40 narrower. Skipped in Year view and in the Linear layout.
				if (((Calendar.MonthSettings.HeaderStyle & MonthHeaderStyles.NextButton) > 0) &&
					(Calendar.CurrentView != CalendarView.Year) && (Calendar.MonthSettings.CellLayout != MonthCellLayout.Linear))
				{
					int offset = Calendar.ButtonOffset;
					int size = Calendar.ButtonSize;
					if (size == 0)
						size = _mainHeaderBounds.Height - 2 * offset;
					if (size > _mainHeaderBounds.Height - 2 * offset)
						size = _mainHeaderBounds.Height - 2 * offset;

					int width = size + 2 * offset;
					titleBounds.X += width;
					titleBounds.Width -= 2 * width;
				}
				// The close button reserves the same symmetric space again; unlike the navigation
				// buttons it also applies in the Linear layout.
				if (((Calendar.MonthSettings.HeaderStyle & MonthHeaderStyles.CloseButton) > 0) &&
					(Calendar.CurrentView != CalendarView.Year))
				{
					int offset = Calendar.ButtonOffset;
					int size = Calendar.ButtonSize;
					if (size == 0)
						size = _mainHeaderBounds.Height - 2 * offset;
					if (size > _mainHeaderBounds.Height - 2 * offset)
						size = _mainHeaderBounds.Height - 2 * offset;

					int width = size + 2 * offset;
					titleBounds.X += width;
					titleBounds.Width -= 2 * width;
				}

				// Negative border widths shrink the text area so the title sits inside the header
				// border.
				titleBounds = Utilities.InflateRectangleMaxHalf(titleBounds,
					-style.HeaderBorderLeftWidth, -style.HeaderBorderTopWidth,
					-style.HeaderBorderRightWidth, -style.HeaderBorderBottomWidth);
				painter.DrawHeaderText(title, titleBounds, style);

                // The custom draw event receives the full header rectangle, not the trimmed title
                // rectangle.
                if (Calendar.ShouldRaiseDraw())
                    Calendar.RaiseDraw(CustomDrawElements.MonthMainHeader, style, 
						_mainHeaderBounds, title, context.Target);
			}
			
			// Draw week numbers bounds
			if ((_weekHeaderBounds.Width > 0) && (_weekHeaderBounds.Height > 0))
			{
                // Without SubheaderPerDay the whole column gets one background and border here;
                // with it, each week cell is filled separately inside the row loop.
                if ((ms.HeaderStyle & MonthHeaderStyles.SubheaderPerDay) == 0)
                {
                    // A fill brush from the context wins; otherwise an opaque FillColor is painted
                    // directly and a fully transparent one falls back to the header background
                    // with the null brush.
                    if (context.FillBrush != null)
                        painter.FillHeaderBackground(_weekHeaderBounds, style, context.FillBrush);
                    else
                    {
                        Color c = style.FillColor;
                        if (c.A != 0)
                            painter.FillRectangle(_weekHeaderBounds, style);
                        else
                            painter.FillHeaderBackground(_weekHeaderBounds, style, context.FillBrush);
                    }
                    painter.DrawHeaderBorder(_weekHeaderBounds, style);
                }
				
				// Rows start below the subheader height so they line up with the day rows. dy
				// splits the rest, minus both contents margins and one pixel, over RowCount; e.g.
				// height 130, shift 20, margin 2, six rows gives (130 - 20 - 4 - 1) / 6 = 17.5.
				int shift = _subHeaderBounds.Height;
				float dy = (_weekHeaderBounds.Height - shift -
					2 * ms.ContentsMargin - 1) / (float)RowCount;
				int y = _weekHeaderBounds.Y + shift;
				
				for (int row = 0; row < RowCount; row++)
				{
					// Steps back RealLeadingWeekCount weeks from the 1st, then walks back to the
					// culture's first day of week. For a month starting on Wednesday with weeks
					// starting Monday, row 0 begins on the Monday two days earlier.
					System.DateTime date = _firstDate + TimeSpans.FromDays((row - RealLeadingWeekCount) * 7);
					while (date.DayOfWeek != info.FirstDayOfWeek)
						date -= TimeSpans.Day;
					int week = Calendar.GetWeekOfYear(date);

					Rectangle weekBounds = Rectangle.Empty;
					weekBounds.X = _weekHeaderBounds.Left;
					// Top and bottom are rounded separately so neighbouring rows meet without
					// gaps; the +1 height overlaps the next row by a pixel, and rows after the
					// first shift down by one so they do not paint over the previous row's edge.
					weekBounds.Y = (int)System.Math.Round(_weekHeaderBounds.Top + shift +
						ms.ContentsMargin + row * dy);
					weekBounds.Width = _weekHeaderBounds.Width;
					weekBounds.Height = (int)System.Math.Round(y +
						ms.ContentsMargin + (row + 1) * dy) - weekBounds.Y + 1;
					if (row > 0)
					{
						weekBounds.Y += 1;
						weekBounds.Height -= 1;
					}
                    if ((ms.HeaderStyle & MonthHeaderStyles.SubheaderPerDay) != 0)
                    {
                        if (context.FillBrush != null)
                            painter.FillHeaderBackground(weekBounds, style, context.FillBrush);
                        else
                        {
                            Color c = style.FillColor;
                            if (c.A != 0)
                                painter.FillRectangle(weekBounds, style);
                            else
                                painter.FillHeaderBackground(weekBounds, style, context.FillBrush);
                        }
                        painter.DrawHeaderBorder(weekBounds, style);
                    }
					weekBounds = Utilities.InflateRectangleMaxHalf(weekBounds,
						-style.HeaderBorderLeftWidth, -style.HeaderBorderTopWidth,
						-style.HeaderBorderRightWidth, -style.HeaderBorderBottomWidth);
					
					// The label covers the seven days from the row's first date through date + 6.
					string text = Calendar.FormatWeekHeader(ms.WeekHeaderFormat,
						week, date, date + TimeSpans.FromDays(6));

					painter.DrawContentsText(text, weekBounds, style);

					// Re-expanded so the custom draw event gets the rectangle including the header
					// border.
					weekBounds = Utilities.InflateRectangleMaxHalf(weekBounds,
						style.HeaderBorderLeftWidth, style.HeaderBorderTopWidth,
						style.HeaderBorderRightWidth, style.HeaderBorderBottomWidth);

					if (Calendar.ShouldRaiseDraw())
						Calendar.RaiseDraw(CustomDrawElements.MonthWeekNumbersHeaderCell, style,
							weekBounds, text, context.Target, row, date);
				}

                if (Calendar.ShouldRaiseDraw())
                    Calendar.RaiseDraw(CustomDrawElements.MonthWeekNumbersHeader, style,
						_weekHeaderBounds, "", context.Target);
            }

			// Draw subheader
			if ((_subHeaderBounds.Width > 0) && (_subHeaderBounds.Height > 0))
			{
                if ((ms.HeaderStyle & MonthHeaderStyles.SubheaderPerDay) == 0)
                {
                    if (context.FillBrush != null)
                        painter.FillHeaderBackground(_subHeaderBounds, style, context.FillBrush);
                    else
                    {
                        Color c = style.FillColor;
                        if (c.A != 0)
                            painter.FillRectangle(_subHeaderBounds, style);
                        else
                            painter.FillHeaderBackground(_subHeaderBounds, style, context.FillBrush);
                    }
                    painter.DrawHeaderBorder(_subHeaderBounds, style);
                }
				// Same scheme as the week rows, horizontally: the width minus margins and one
				// pixel is split into ColumnCount slots.
				float dx = (_subHeaderBounds.Width - 2 * ms.ContentsMargin - 1) / (float)ColumnCount;
				for (int i = 0; i < ColumnCount; i++)
				{
					// Rotates each block of seven names so the culture's first day lands in slot
					// 0: (i + 7 - FirstDayOfWeek) % 7, plus the block offset (i / 7) * 7 for the
					// 37-column Linear layout. With Monday first, i = 1 goes to slot 0 and i = 0
					// (Sunday) to slot 6.
					int col = ((i + 7 - (int)info.FirstDayOfWeek) % 7) + (i / 7) * 7;
					int day = col;

					Rectangle daystampBounds = Rectangle.Empty;
					daystampBounds.X = (int)System.Math.Round(_subHeaderBounds.Left +
						ms.ContentsMargin + day * dx);
					daystampBounds.Y = _subHeaderBounds.Top;
					daystampBounds.Width = (int)System.Math.Round(_subHeaderBounds.Left +
						ms.ContentsMargin + (day + 1) * dx) - daystampBounds.X + 1;
					daystampBounds.Height = _subHeaderBounds.Height;
					if (day > 0)
					{
						daystampBounds.X += 1;
						daystampBounds.Width -= 1;
					}
                    if ((ms.HeaderStyle & MonthHeaderStyles.SubheaderPerDay) != 0)
                    {
                        if (context.FillBrush != null)
                            painter.FillHeaderBackground(daystampBounds, style, context.FillBrush);
                        else if (style.FillColor.A != 0)
                            painter.FillRectangle(daystampBounds, style);
                        else
                            painter.FillHeaderBackground(daystampBounds, style, context.FillBrush);
                        painter.DrawHeaderBorder(daystampBounds, style);
                    }
					daystampBounds = Utilities.InflateRectangleMaxHalf(daystampBounds,
						-style.HeaderBorderLeftWidth, -style.HeaderBorderTopWidth,
						-style.HeaderBorderRightWidth, -style.HeaderBorderBottomWidth);
					// The name is chosen by i, not by the slot, because DayNames is indexed by
					// DayOfWeek with Sunday at 0.
					string text = GetDayName(i);
					painter.DrawContentsText(text, daystampBounds, style);

					if (Calendar.ShouldRaiseDraw())
					{
						daystampBounds = Utilities.InflateRectangleMaxHalf(daystampBounds,
							style.HeaderBorderLeftWidth, style.HeaderBorderTopWidth,
							style.HeaderBorderRightWidth, style.HeaderBorderBottomWidth);
						Calendar.RaiseDraw(CustomDrawElements.MonthSubHeaderCell, style,
							daystampBounds, text, context.Target, day);
					}
				}

                if (Calendar.ShouldRaiseDraw())
                    Calendar.RaiseDraw(CustomDrawElements.MonthSubHeader, style,
						_subHeaderBounds, "", context.Target);
            }

            // Pass 1 draws padding days, pass 2 unselected month days, pass 3 selected month days,
            // so selected days are painted last and end up on top. Resetting to 0 makes IsVisible
            // report every child outside drawing.
            for (int pass = 1; pass <= 3; pass++)
            {
                _drawPass = pass;
                base.Draw(context);
            }
            _drawPass = 0;

            if (Calendar.ShouldRaiseDraw())
                Calendar.RaiseDraw(CustomDrawElements.MonthContents, style, 
					_contentsBounds, "", context.Target, 0, _date, TimeSpan.Zero, TimeSpan.Zero);

			// Items are fetched for the whole visible range, padding days included, and painted
			// one row list at a time.
			List<CalendarItem> visibleItems = Calendar.GetItems(GetFirstVisibleDate(), GetLastVisibleDate());
			foreach (List<ITimeCell> cells in timeCells)
			{
				itemProcessor.Paint(painter, visibleItems, cells, true, context);
			}
		}

		/// <summary>
		/// Index -1 yields the whole week-number column; other indices use the same row geometry as
		/// Draw. Other elements, or a hidden column, go to the base class.
		/// </summary>
		public override Rectangle GetElementRectangle(CalendarElement element, int index)
		{
			if (element == CalendarElement.MonthWeek && 
				_weekHeaderBounds.Width > 0 && _weekHeaderBounds.Height > 0)
			{
				if (index == -1)
					return ToGlobal(this, _weekHeaderBounds);

				MonthSettings ms = Calendar.MonthSettings;
				int shift = _subHeaderBounds.Height;
				float dy = (_weekHeaderBounds.Height - shift -
					2 * ms.ContentsMargin - 1) / (float)RowCount;
				int y = _weekHeaderBounds.Y + shift;

				Rectangle weekBounds = Rectangle.Empty;
				weekBounds.X = _weekHeaderBounds.Left;
				weekBounds.Y = (int)System.Math.Round(_weekHeaderBounds.Top + shift +
					ms.ContentsMargin + index * dy);
				weekBounds.Width = _weekHeaderBounds.Width;
				weekBounds.Height = (int)System.Math.Round(y +
					ms.ContentsMargin + (index + 1) * dy) - weekBounds.Y + 1;
				if (index > 0)
				{
					weekBounds.Y += 1;
					weekBounds.Height -= 1;
				}

				return ToGlobal(this, weekBounds);
			}

			return base.GetElementRectangle(element, index);
		}

		/// <summary>
		/// day % 7 maps onto DayOfWeek order, so slot indices past 6 in the Linear layout wrap
		/// around. SingleLetter takes the first character of the full name; an unknown format
		/// yields an empty string.
		/// </summary>
		string GetDayName(int day)
		{
			MonthSettings ms = Calendar.MonthSettings;
			DateTimeFormatInfo info = Calendar.GetFormatInfo();
			int dayOfTheWeek = day % 7;

			switch (ms.DayOfWeekFormat)
			{
				case DayOfWeekFormat.SingleLetter:
					return info.DayNames[dayOfTheWeek][0].ToString();

				case DayOfWeekFormat.Abbreviated:
					return info.AbbreviatedDayNames[dayOfTheWeek];

				case DayOfWeekFormat.Full:
					return info.DayNames[dayOfTheWeek];

				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Filters children per draw pass using positions in _days against the month's index range
		/// and the calendar selection; with _drawPass 0 every child is visible.
		/// </summary>
		public override bool IsVisible(ICell child)
		{
			switch (_drawPass)
			{
				case 1:
					int ci1 = _days.IndexOf(child);
					return (ci1 < _firstDayIndex || ci1 > _lastDayIndex);
				case 2:
					int ci2 = _days.IndexOf(child);
					return (ci2 >= _firstDayIndex && ci2 <= _lastDayIndex &&
						!Calendar.Selection.ContainsDay(child.GetFirstDate()));
				case 3:
					int ci3 = _days.IndexOf(child);
					return (ci3 >= _firstDayIndex && ci3 <= _lastDayIndex &&
						Calendar.Selection.ContainsDay(child.GetFirstDate()));
				default:
					return true;
			}
		}

        /// <summary>
        /// Padding day cells are drawn with a context built on MonthSettings.PaddingDaysStyle;
        /// every other child uses the base context.
        /// </summary>
        protected override DrawContext BuildContext(ICell child, DrawContext context)
        {
            if (child is PaddingDayCell)
                return new DrawContext(context, Calendar.MonthSettings.PaddingDaysStyle, null);
            else
                return base.BuildContext(child, context);
        }

		/// <summary>
		/// Tests in order: main header, week-number column, items, children, then the contents area
		/// as a whole. Any match sets ShouldStop, and later steps run only while it is unset.
		/// </summary>
		public override void HitTest(Point point, HitTestInfo info)
		{
            if (_mainHeaderBounds.Contains(point.X, point.Y))
            {
				// Same button reservation as in Draw, without the border inset, so the reported
				// bounds exclude the buttons.
				Rectangle titleBounds = _mainHeaderBounds;
				if (((Calendar.MonthSettings.HeaderStyle & MonthHeaderStyles.NextButton) > 0) &&
					(Calendar.CurrentView != CalendarView.Year) && Calendar.MonthSettings.CellLayout != MonthCellLayout.Linear)
				{
					int offset = Calendar.ButtonOffset;
					int size = Calendar.ButtonSize;
					if (size == 0)
						size = _mainHeaderBounds.Height - 2 * offset;
					if (size > _mainHeaderBounds.Height - 2 * offset)
						size = _mainHeaderBounds.Height - 2 * offset;

					int width = size + 2 * offset;
					titleBounds.X += width;
					titleBounds.Width -= 2 * width;
				}
				if (((Calendar.MonthSettings.HeaderStyle & MonthHeaderStyles.CloseButton) > 0) &&
					(Calendar.CurrentView != CalendarView.Year))
				{
					int offset = Calendar.ButtonOffset;
					int size = Calendar.ButtonSize;
					if (size == 0)
						size = _mainHeaderBounds.Height - 2 * offset;
					if (size > _mainHeaderBounds.Height - 2 * offset)
						size = _mainHeaderBounds.Height - 2 * offset;

					int width = size + 2 * offset;
					titleBounds.X += width;
					titleBounds.Width -= 2 * width;
				}

                info.Result |= HitTestResults.MonthHeader;
				info.Bounds = ToGlobal(this, titleBounds);
                info.Date = _date;
                info.ShouldStop = true;
				return;
            }

			if (_weekHeaderBounds.Contains(point.X, point.Y))
			{
				// Date is set to the month's 1st before the row search. If no row contains the
				// point (for example in the strip beside the subheader), the result stays
				// MonthWeekHeader with the column's bounds.
				info.Result |= HitTestResults.MonthWeekHeader;
				info.Bounds = ToGlobal(this, _weekHeaderBounds);
				info.Date = new System.DateTime(_date.Year, _date.Month, 1);
                info.ShouldStop = true;
				
				MonthSettings ms = Calendar.MonthSettings;
				DateTimeFormatInfo formatInfo = Calendar.GetFormatInfo();
				int shift = _subHeaderBounds.Height;
				float dy = (_weekHeaderBounds.Height - shift -
					2 * ms.ContentsMargin - 1) / (float)RowCount;
				int y = _weekHeaderBounds.Y + shift;

				for (int row = 0; row < RowCount; row++)
				{
					Rectangle weekBounds = Rectangle.Empty;
					weekBounds.X = _weekHeaderBounds.Left;
					weekBounds.Y = (int)System.Math.Round(_weekHeaderBounds.Top + shift +
						ms.ContentsMargin + row * dy);
					weekBounds.Width = _weekHeaderBounds.Width;
					weekBounds.Height = (int)System.Math.Round(y +
						ms.ContentsMargin + (row + 1) * dy) - weekBounds.Y + 1;
					if (row > 0)
					{
						weekBounds.Y += 1;
						weekBounds.Height -= 1;
					}

					System.DateTime date = _firstDate + TimeSpans.FromDays((row - RealLeadingWeekCount) * 7);
					while (date.DayOfWeek != formatInfo.FirstDayOfWeek)
						date -= TimeSpans.Day;

					if (weekBounds.Contains(point.X, point.Y))
					{
						info.Result |= HitTestResults.MonthWeekHeaderCell;
						info.Bounds = ToGlobal(this, weekBounds);
						info.Date = date;
						info.Index = row;
						return;
					}
				}
				return;
			}

			// Rows are tried in order until one reports an item or asks to stop.
			if (info.TestItems)
			{
				List<CalendarItem> visibleItems = Calendar.GetItems(GetFirstVisibleDate(), GetLastVisibleDate());
				foreach (List<ITimeCell> cells in timeCells)
				{
					itemProcessor.HitTest(point, info, visibleItems, cells, true);

					if (info.Item != null || info.ShouldStop)
						break;
				}
			}

			if (!info.ShouldStop)
				base.HitTest(point, info);

			// Fallback for points inside the contents but not claimed by a child: reports the
			// month range, with Index as this cell's position among the parent's children, or 0
			// without a parent.
			if (!info.ShouldStop && _contentsBounds.Contains(point.X, point.Y))
			{
				info.Result |= HitTestResults.MonthCell;
				info.Date = GetFirstDate();
				info.EndDate = GetLastDate();
				info.Index = Parent == null ? 0 : Parent.Children.IndexOf(this);
				info.Bounds = ToGlobal(this, ClientBounds);
				info.ShouldStop = true;
				return;
			}
		}

		/// <summary>
		/// Items laid out in the time cells are collected first, then whatever the children report.
		/// </summary>
		public override void GetVisibleItems(ItemCollection result)
		{
			List<CalendarItem> visibleItems = Calendar.GetItems(GetFirstVisibleDate(), GetLastVisibleDate());
			foreach (List<ITimeCell> cells in timeCells)
				itemProcessor.Collect(visibleItems, cells, true, result);

			base.GetVisibleItems(result);
		}

		/// <summary>
		/// A null _rows means Rebuild has not run yet. Otherwise each row's layout is searched, and
		/// the first match is returned in global coordinates.
		/// </summary>
		public override Rectangle GetItemRectangle(Item item)
		{
			if (_rows == null)
				return base.GetItemRectangle(item);

			List<CalendarItem> visibleItems = Calendar.GetItems(GetFirstVisibleDate(), GetLastVisibleDate());
			Rectangle result = Rectangle.Empty;
			foreach (List<ITimeCell> cells in timeCells)
			{
				if (itemProcessor.GetBounds(item, visibleItems, cells, true, ref result))
					return ToGlobal(this, result);
			}

			return base.GetItemRectangle(item);
		}

		public override void Accept(ICellVisitor visitor)
		{
			visitor.VisitMonthCell(this);
		}

		/// <summary>
		/// Carves the client area in order: border and margin, main header (top strip in Grid, left
		/// strip in Linear), week column (left or right, never in Linear), subheader, then the
		/// contents margin. A zero-size cell empties all rectangles and returns before children,
		/// time cells or itemProcessor are updated.
		/// </summary>
		public override void UpdateBounds()
		{
			// NOTE: DO NOT CALL UpdateBounds ON CHILDREN!!

			Rectangle bounds = ClientBounds;
			MonthSettings ms = Calendar.MonthSettings;

			if (bounds.Width == 0 && bounds.Height == 0)
			{
				_mainHeaderBounds = Rectangle.Empty;
				_subHeaderBounds = Rectangle.Empty;
				_weekHeaderBounds = Rectangle.Empty;
				_contentsBounds = Rectangle.Empty;
				return;
			}

			// Graphics is only needed for font measurement and is disposed once measuring is done.
			MindFusion.Drawing.GraphicsEx gfx = new MindFusion.Drawing.GraphicsEx(Calendar.CreateGraphics());
			Style style = GetStyle();
			Font font = style.Font;
			Font headerFont = style.HeaderFont;

			bounds = Utilities.InflateRectangleMaxHalf(bounds,
				-style.BorderLeftWidth, -style.BorderTopWidth,
				-style.BorderRightWidth, -style.BorderBottomWidth);
			bounds.Inflate(-ms.Margin, -ms.Margin);

			_mainHeaderBounds = Rectangle.Empty;
			_subHeaderBounds = Rectangle.Empty;
			_weekHeaderBounds = Rectangle.Empty;
            // A HeaderStyle of exactly SubheaderPerDay counts as no main header.
            if ((ms.HeaderStyle != MonthHeaderStyles.None) && (ms.HeaderStyle != MonthHeaderStyles.SubheaderPerDay) && (headerFont != null))
			{
				if (ms.CellLayout == MonthCellLayout.Grid)
				{
					// A MainHeaderHeight of 0 means font height + 4; e.g. a 13-pixel font gives
					// 17. The result is clamped to the available height.
					int headerHeight = ms.MainHeaderHeight;
					if (headerHeight == 0)
						headerHeight = gfx.GetFontHeight(headerFont) + 4;
					if (headerHeight > bounds.Height)
						headerHeight = bounds.Height;

					_mainHeaderBounds = new Rectangle(
						bounds.X, bounds.Y, bounds.Width, headerHeight);

					// Spacing below the header is only added when a subheader follows.
					int spacing = ms.HeaderSpacing;
					if (!RealShowSubHeader || font == null)
						spacing = 0;

					bounds.Y += headerHeight + spacing;
					bounds.Height -= headerHeight + spacing;
				}
				else
					if (ms.CellLayout == MonthCellLayout.Linear)
				{
					// In the Linear layout MainHeaderHeight is used as the width of a left strip,
					// and 0 means no header at all, with no font-based fallback.
					int mainHeaderWidth = ms.MainHeaderHeight;
					if (mainHeaderWidth > bounds.Width)
						mainHeaderWidth = bounds.Width;

					if (mainHeaderWidth > 0)
					{
						_mainHeaderBounds = new Rectangle(
							bounds.X, bounds.Y, mainHeaderWidth, bounds.Height);

						bounds.X += mainHeaderWidth;
						bounds.Width -= mainHeaderWidth;
					}
				}
			}

			if ((ms.WeekHeaderStyle != MonthWeekHeaderStyle.None) && (font != null) && (ms.CellLayout != MonthCellLayout.Linear))
			{
				int weekHeaderWidth = ms.WeekNumbersHeaderWidth;
				// A width of 0 defaults to the width of "AA" plus one pixel.
				if (weekHeaderWidth == 0)
					weekHeaderWidth = gfx.MeasureString("AA", font).Width + 1;
				if (weekHeaderWidth > bounds.Width)
					weekHeaderWidth = bounds.Width;

				if (ms.WeekHeaderStyle == MonthWeekHeaderStyle.Left)
					_weekHeaderBounds = new Rectangle(bounds.X, bounds.Y, weekHeaderWidth, bounds.Height);
				else
					_weekHeaderBounds = new Rectangle(bounds.Right - weekHeaderWidth,
						bounds.Y, weekHeaderWidth, bounds.Height);

				if (ms.WeekHeaderStyle == MonthWeekHeaderStyle.Left)
				{
					bounds.X += weekHeaderWidth;
					bounds.Width -= weekHeaderWidth;
				}
				else
					bounds.Width -= weekHeaderWidth;

				if (bounds.Width < 0)
					bounds.Width = 0;
			}

			// Without a font the subheader is omitted even when enabled.
			if (RealShowSubHeader && font != null)
			{
				int subheaderHeight = ms.SubHeaderHeight;
				if (subheaderHeight == 0)
					subheaderHeight = gfx.GetFontHeight(font) + 4;
				if (subheaderHeight > bounds.Height)
					subheaderHeight = bounds.Height;

				_subHeaderBounds = new Rectangle(
					bounds.X, bounds.Y, bounds.Width, subheaderHeight);

				bounds.Y += subheaderHeight;
				bounds.Height -= subheaderHeight;
				if (bounds.Height < 0)
					bounds.Height = 0;
				
				// In the Linear layout the header strip spans the full height, so it is shifted
				// below the subheader row to line up with the days.
				if (ms.CellLayout == MonthCellLayout.Linear && _mainHeaderBounds.Height > 0)
				{
					_mainHeaderBounds.Y += subheaderHeight;
					_mainHeaderBounds.Height -= subheaderHeight;
					if (_mainHeaderBounds.Height < 0)
						_mainHeaderBounds.Height = 0;
				}
			}

			// The one-pixel trim matches the "- 1" in the row and column divisions in Draw, so
			// header slots and day cells share the same grid.
			bounds.Inflate(-ms.ContentsMargin, -ms.ContentsMargin);
			bounds.Width -= 1;
			bounds.Height -= 1;

			if (bounds.Width > 0 && bounds.Height > 0)
				_contentsBounds = bounds;
			else
				_contentsBounds = Rectangle.Empty;

			gfx.Dispose();

			// Children must be placed before UpdateTimeCellBounds, which reads their Bounds and
			// ContentsBounds; the processor is then recreated for the new layout.
			UpdateChildren();
			UpdateTimeCellBounds();
			itemProcessor = new CalendarItemProcessor(Calendar, Orientation, false);
		}

		/// <summary>
		/// Places _days sequentially into the contents grid. When leading days are hidden, the
		/// first child starts at the weekday offset of the 1st; e.g. a month starting on Thursday
		/// with weeks starting Monday gives (4 - 1 + 7) % 7 = 3.
		/// </summary>
		protected override void UpdateChildren(bool fromScroll)
		{
			MonthSettings ms = Calendar.MonthSettings;
			DateTimeFormatInfo info = Calendar.GetFormatInfo();
			Rectangle bounds = _contentsBounds;

			int firstCell = 0;
			if (!RealShowLeadingDays)
				firstCell = ((int)_firstDate.DayOfWeek - (int)info.FirstDayOfWeek + 7) % 7;

			float dx = bounds.Width / (float)VisibleColumnCount;
			float dy = bounds.Height / (float)VisibleRowCount;
			int cell = 0;
			foreach (ICell child in _days)
			{
				int row = (firstCell + cell) / ColumnCount;
				int col = (firstCell + cell) % ColumnCount;

				Rectangle cellBounds = Rectangle.Empty;
				int realCol = col;
				cellBounds.X = (int)System.Math.Round(bounds.X + realCol * dx);
				cellBounds.Y = (int)System.Math.Round(bounds.Y + row * dy);
				cellBounds.Width = (int)System.Math.Round(bounds.X + (realCol + 1) * dx) - cellBounds.X + 1;
				cellBounds.Height = (int)System.Math.Round(bounds.Y + (row + 1) * dy) - cellBounds.Y + 1;
				// Spacing is split around each cell: offset by ceil(DaySpacing / 2) and shrunk by
				// the full DaySpacing; DaySpacing 3 moves the cell by 2 and shrinks it by 3.
				int padding = (int)System.Math.Ceiling(ms.DaySpacing / 2.0);
				cellBounds.X += padding;
				cellBounds.Y += padding;
				cellBounds.Width -= ms.DaySpacing;
				cellBounds.Height -= ms.DaySpacing;

				child.Bounds = cellBounds;
				++cell;
			}

			base.UpdateChildren(fromScroll);
		}

		/// <summary>
		/// Rebuilds the day cells: optional leading padding cells, one UnitCell per day of the
		/// month, and optional trailing padding cells up to RowCount * ColumnCount grid slots.
		/// </summary>
		public override void Rebuild()
		{
            _days = new CellCollection();

			MonthSettings ms = Calendar.MonthSettings;
			DateTimeFormatInfo info = Calendar.GetFormatInfo();

			System.DateTime date = _firstDate;
			int firstCell = 0;
			// firstCell counts the days from the start of the week to the 1st, plus seven per
			// leading week; date ends on the first shown day.
			while (date.DayOfWeek != info.FirstDayOfWeek)
			{
				date -= TimeSpans.Day;
				++firstCell;
			}

			for (int i = 0; i < RealLeadingWeekCount; ++i)
			{
				firstCell += 7;
				date -= TimeSpans.FromDays(7);
			}

			if (RealShowLeadingDays)
				for (int c = 0; c < firstCell; ++c)
				{
					PaddingDayCell dc = new PaddingDayCell(Calendar, this,
						Rectangle.Empty, date + TimeSpans.FromDays(c));
					dc.OverlayStyle = ms.PaddingDaysStyle;
					_days.Add(dc);
				}

			// _firstDayIndex and _lastDayIndex bracket the month's own cells in _days; IsVisible,
			// _rows and the date getters rely on them.
			_firstDayIndex = _days.Count;

			for (int c = 0; c < _daysInMonth; ++c)
				_days.Add(new UnitCell(Calendar, this, Rectangle.Empty, 
					_firstDate + TimeSpans.FromDays(c), null, TimeUnit.Day));

			_lastDayIndex = _days.Count - 1;

			// Trailing dates are offsets from _firstDate, continuing past the month's end until
			// the grid is full.
			if (RealShowTrailingDays)
				for (int c = firstCell + _daysInMonth; c < RowCount * ColumnCount; ++c)
				{
					PaddingDayCell dc = new PaddingDayCell(Calendar, this,
						Rectangle.Empty, _firstDate + TimeSpans.FromDays(c - firstCell));
					dc.OverlayStyle = ms.PaddingDaysStyle;
					_days.Add(dc);
				}

            // Builds _rows: first starts at -1, is set when the month's first cell is reached, is
            // reset to the current index at each later row start, and a pair is closed at the last
            // column or at _lastDayIndex. Example: weeks from Monday, month from Thursday, no
            // leading days gives pairs (0,3), (4,10) and so on; trailing cells record nothing
            // because first returns to -1.
            _rows = new List<Pair<int, int>>();
			firstCell = 0;
			if (!RealShowLeadingDays)
				firstCell = ((int)_firstDate.DayOfWeek - (int)info.FirstDayOfWeek + 7) % 7;
			int first = -1;
			int dayIndex = 0;
			foreach (ICell child in _days)
			{
				int col = (firstCell + dayIndex) % ColumnCount;

				if (col == 0 && first != -1)
					first = dayIndex;

				if (dayIndex == _firstDayIndex && first == -1)
					first = dayIndex;

				if (col == ColumnCount - 1 && first != -1)
					_rows.Add(new Pair<int, int>(first, dayIndex));
				else
					if (dayIndex == _lastDayIndex)
					_rows.Add(new Pair<int, int>(first, dayIndex));

				if (dayIndex == _lastDayIndex)
					first = -1;

				++dayIndex;
			}

			// Time cells depend on _days and _rows, so they are created after both.
			CreateTimeCells();
			base.Rebuild();
		}

		/// <summary>
		/// Builds the item layout cells whose date ranges match the day cells; their rectangles are
		/// filled later by UpdateTimeCellBounds.
		/// </summary>
		private void CreateTimeCells()
		{
			MonthSettings ms = Calendar.MonthSettings;
			timeCells = new List<List<ITimeCell>>();

			// Without padding items, items are laid out only in the month's own days (_rows);
			// with them, in every day shown, padding days included.
			if (ms.ShowPaddingItems == State.Disabled)
			{
				// Padding items disabled: one list per _rows entry, covering only the month's own
				// days.
				foreach (Pair<int, int> row in _rows)
				{
					List<ITimeCell> cells = new List<ITimeCell>();
					for (int i = row.First; i <= row.Second; ++i)
						cells.Add(new CalendarTimeCell(_days[i].GetFirstDate(), _days[i].GetLastDate()));
					timeCells.Add(cells);
				}
			}
			else
			{
				// Padding items enabled: one list per grid row. firstCell is the weekday offset
				// when leading days are hidden, since the children then start mid-row, and 0 when
				// they are shown. Slots before firstCell or past the last child are skipped, so
				// the first and last rows can be shorter.
				DateTimeFormatInfo info = Calendar.GetFormatInfo();
				System.DateTime date = _firstDate;
				int firstCell = 0;
				while (date.DayOfWeek != info.FirstDayOfWeek)
				{
					date -= TimeSpans.Day;
					++firstCell;
				}

				if (RealShowLeadingDays)
					firstCell = 0;

				for (int row = 0; row < RowCount; ++row)
				{
					List<ITimeCell> cells = new List<ITimeCell>();
					for (int col = row * ColumnCount; col < (row + 1) * ColumnCount; ++col)
					{
						if (col >= firstCell && col - firstCell < _days.Count)
							cells.Add(new CalendarTimeCell(_days[col - firstCell].GetFirstDate(), _days[col - firstCell].GetLastDate()));
					}
					timeCells.Add(cells);
				}
			}
		}

		/// <summary>
		/// Copies each day cell's contents rectangle, moved by that cell's location into this
		/// cell's coordinates and padded by the item settings, into the matching time cell,
		/// mirroring the layout chosen in CreateTimeCells.
		/// </summary>
		private void UpdateTimeCellBounds()
		{
			ItemSettings ims = Calendar.ItemSettings;
			DateTimeFormatInfo info = Calendar.GetFormatInfo();
			System.DateTime date = _firstDate;
			int firstCell = 0;
			while (date.DayOfWeek != info.FirstDayOfWeek)
			{
				date -= TimeSpans.Day;
				++firstCell;
			}

			if (Calendar.MonthSettings.ShowPaddingItems == State.Disabled)
			{
				// With leading days shown, firstCell becomes the index of the month's first cell
				// (weekday offset plus seven per leading week); with them hidden it is 0, because
				// _days then starts at the 1st. Time cells are then filled sequentially from that
				// index.
				for (int i = 0; i < RealLeadingWeekCount; ++i)
				{
					firstCell += 7;
					date -= TimeSpans.FromDays(7);
				}

				if (!RealShowLeadingDays)
					firstCell = 0;

				int cellIndex = 0;
				for (int r = 0; r < timeCells.Count; ++r)
				{
					for (int c = 0; c < timeCells[r].Count; ++c)
					{
						if (firstCell + cellIndex >= _days.Count)
							break;

						Rectangle rc = _days[firstCell + cellIndex].ContentsBounds;
						Point dcOffset = _days[firstCell + cellIndex].Bounds.Location;
						rc.Offset(dcOffset.X, dcOffset.Y);
						rc = ims.ApplyPadding(rc);
						(timeCells[r][c] as CalendarTimeCell).Bounds = rc;
						++cellIndex;
					}
				}
			}
			else
			{
				// The row 0 list lacks the skipped slots, so its slot index is shifted back by
				// firstCell; e.g. with firstCell 3, grid slot 3 maps to list index 0.
				if (RealShowLeadingDays)
					firstCell = 0;

				for (int r = 0; r < RowCount; ++r)
				{
					for (int c = r * ColumnCount; c < (r + 1) * ColumnCount; ++c)
					{
						if (c >= firstCell && c - firstCell < _days.Count)
						{
							Rectangle rc = _days[c - firstCell].ContentsBounds;
							Point dcOffset = _days[c - firstCell].Bounds.Location;
							rc.Offset(dcOffset.X, dcOffset.Y);
							rc = ims.ApplyPadding(rc);
							(timeCells[r][(c - (r == 0 ? firstCell : 0)) % ColumnCount] as CalendarTimeCell).Bounds = rc;
						}
					}
				}
			}
		}

		/// <summary>
		/// GetFirstDate and GetLastDate bound the month itself: the 1st inclusive and the next
		/// month's 1st exclusive.
		/// </summary>
		public override System.DateTime GetFirstDate()
		{
			return _firstDate;
		}

		/// <summary>
		/// End date of the first non-padding child; falls back to the base class when there are no
		/// children.
		/// </summary>
		public override System.DateTime GetFirstEndDate()
		{
			if (_days == null || _days.Count == 0)
				return base.GetFirstEndDate();

			int index = 0;
			ICell child = _days[index];
			while (child is PaddingDayCell)
				child = _days[index++];

			return child.GetLastDate();
		}

		/// <summary>
		/// Start date of the last non-padding child, found by scanning back from the end.
		/// </summary>
		public override System.DateTime GetLastStartDate()
		{
			if (_days == null || _days.Count == 0)
				return base.GetLastStartDate();

			int index = _days.Count - 1;
			ICell child = _days[index];
			while (child is PaddingDayCell)
				child = _days[index--];

			return child.GetFirstDate();
		}

		public override System.DateTime GetLastDate()
		{
			return _lastDate;
		}

		/// <summary>
		/// Visible dates come from the first and last children, so they include padding days. Each
		/// month has at least 28 day cells, so _days is never empty after Rebuild.
		/// </summary>
		public override System.DateTime GetFirstVisibleDate()
		{
			return _days.First.GetFirstVisibleDate();
		}

		public override System.DateTime GetLastVisibleDate()
		{
			return _days.Last.GetLastVisibleDate();
		}

		/// <summary>
		/// Starts from MonthSettings.Style and wraps it with every DateStyle whose From..To range
		/// contains _date. SortedList keeps them in ascending Priority, and an equal priority
		/// replaces the earlier entry, so the highest priority is wrapped last, outermost.
		/// </summary>
		private Style GetStyle()
		{
			// Find the month's style
			Style style = Calendar.MonthSettings.Style;
			SortedList styleIndices = new SortedList();
			foreach (DateStyle dateStyle in Calendar.MonthStyles)
			{
				if (dateStyle.From <= _date && _date <= dateStyle.To)
					styleIndices[dateStyle.Priority] = dateStyle.Style;
			}

			foreach (Style dayStyle in styleIndices.Values)
				style = new Style(dayStyle, style);

			return style;
		}

		#region Accessors
        public override Rectangle HeaderBounds { get { return _mainHeaderBounds; } }
		public override Rectangle ContentsBounds  { get { return _contentsBounds; } }
		public override IList<ICell> Children { get { return _days; } }

		/// <summary>
		/// Linear is always one row. Grid is 6 rows plus leading weeks when shown, plus trailing
		/// weeks unless HideTrailingWeeks is set; in that case it is exactly the rows needed.
		/// Example: 31 days at weekday offset 5 gives ceil(36 / 7) = 6 rows; 28 days at offset 0
		/// gives 4.
		/// </summary>
		public override int RowCount
		{
			get
			{
				MonthSettings ms = Calendar.MonthSettings;
				
				if (ms.CellLayout == MonthCellLayout.Linear)
					return 1;
				
				int rowCount = 6;
				if (RealShowLeadingDays)
					rowCount += ms.LeadingWeekCount;
				if (ms.HideTrailingWeeks == State.Disabled)
				{
					if (RealShowTrailingDays)
						rowCount += ms.TrailingWeekCount;
				}
				else
				{
					DateTimeFormatInfo info = Calendar.GetFormatInfo();
					System.DateTime date = _firstDate;
					int firstCell = 0;
					while (date.DayOfWeek != info.FirstDayOfWeek)
					{
						date -= TimeSpans.Day;
						++firstCell;
					}

					int total = firstCell + _daysInMonth;
					int rows = (int)System.Math.Ceiling(total / (double)ColumnCount);
					if (RealShowLeadingDays)
						rows += ms.LeadingWeekCount;
					// Subtracting the difference leaves rowCount equal to rows.
					rowCount -= rowCount - rows;
				}

				return rowCount;
			}
		}

		public override int ColumnCount
		{
			get
			{
				// 37 columns fit the longest month, 31 days, starting at the largest weekday
				// offset, 6.
				if (Calendar.MonthSettings.CellLayout == MonthCellLayout.Linear)
					return 37;
				else
					return 7;
			}
		}

		/// <summary>
		/// The whole grid is always visible, so the visible counts equal the full counts.
		/// </summary>
		public override int VisibleRowCount { get { return RowCount; } }
		public override int VisibleColumnCount { get { return ColumnCount; } }
		
		/// <summary>
		/// The Linear layout never shows padding days; Unspecified follows
		/// MonthSettings.ShowPaddingDays.
		/// </summary>
		bool RealShowLeadingDays
		{
			get
			{
				if (Calendar.MonthSettings.CellLayout == MonthCellLayout.Linear)
					return false;

				if (_showLeadingDays == State.Unspecified)
					return Calendar.MonthSettings.ShowPaddingDays == State.Enabled;
				
				return _showLeadingDays == State.Enabled;
			}
		}
		
		/// <summary>
		/// Same rules as the leading days, for the cells after the month's last day.
		/// </summary>
		bool RealShowTrailingDays
		{
			get
			{
				if (Calendar.MonthSettings.CellLayout == MonthCellLayout.Linear)
					return false;

				if (_showTrailingDays == State.Unspecified)
					return Calendar.MonthSettings.ShowPaddingDays == State.Enabled;

				return _showTrailingDays == State.Enabled;
			}
		}
		
		/// <summary>
		/// Unspecified follows MonthSettings.ShowDayOfWeek.
		/// </summary>
		bool RealShowSubHeader
		{
			get
			{
				if (_showSubHeader == State.Unspecified)
					return Calendar.MonthSettings.ShowDayOfWeek == State.Enabled;
				
				return _showSubHeader == State.Enabled;
			}
		}
		
		/// <summary>
		/// Zero when leading days are hidden, so the date arithmetic in Draw, HitTest and Rebuild
		/// adds no extra weeks.
		/// </summary>
		int RealLeadingWeekCount
		{
			get
			{
				return RealShowLeadingDays ? Calendar.MonthSettings.LeadingWeekCount : 0;
			}
		}
		#endregion
	}
}
