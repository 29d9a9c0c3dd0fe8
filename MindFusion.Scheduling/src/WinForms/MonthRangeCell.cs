/*
 * Lays out a grid of month cells for a run of consecutive months, with an optional header that
 * names the visible months and leaves room for navigation buttons. Rebuild creates the child month
 * cells starting from the month of the given date. UpdateBounds then computes the header and
 * contents rectangles, and UpdateChildren spreads the months over the visible rows and columns,
 * offset by the scroll position. Draw and HitTest reuse those rectangles. The first and last
 * visible month indexes drive both the header title and the visible date range.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace MindFusion.Scheduling.WinForms
{
	internal class MonthRangeCell : Cell
	{
		private DateTime _date;
		/// <summary>
		/// A value of -1 means no override, and VisibleRowCount and VisibleColumnCount then fall
		/// back to the settings.
		/// </summary>
		private int _visibleRows = -1;
		private int _visibleColumns = -1;
		private Rectangle _headerBounds;
		private Rectangle _contentsBounds;
		/// <summary>
		/// Child month cells in row-major order, one per configured month, replaced as a whole on
		/// each Rebuild.
		/// </summary>
		private CellCollection _months;

		public MonthRangeCell(Calendar calendar, ICell parent, Rectangle bounds, DateTime date)
			: base(calendar, parent)
		{
			// Only the date part is kept, so the first month is the month of date whatever its
			// time of day.
			this._date = date.Date;
			Rebuild();
			Bounds = bounds;
		}

		public override void Draw(DrawContext context)
		{
			MonthRangeSettings settings = Calendar.MonthRangeSettings;
			DateTimeFormatInfo formatInfo = Calendar.GetFormatInfo();
			Rectangle bounds = ClientBounds;
			Style style = settings.Style;

			Painter painter = new Painter(context.Target, Calendar.ImageList, Calendar.ColorKey);

			painter.FillBackground(bounds, style, context.FillBrush);
			painter.DrawBorder(bounds, style);
			painter.DrawImage(_contentsBounds, style);

			// The header is drawn only when UpdateBounds gave it a non-empty area.
			if (_headerBounds.Width > 0 && _headerBounds.Height > 0)
			{
				painter.FillHeaderBackground(_headerBounds, style, context.FillBrush);
				painter.DrawHeaderBorder(_headerBounds, style);

				// The title names the visible months, not the padding days shown around them.
				DateTime first = _months[VisibleMonth(false)].GetFirstDate();
				DateTime last = _months[VisibleMonth(true)].GetLastDate();
				// GetLastDate is exclusive, so one day is taken off to land on the month's last
				// day before reading its month and year.
				last = last.Subtract(TimeSpan.FromDays(1));
				int firstMonth = first.Month;
				int lastMonth = last.Month;
				int firstYear = first.Year;
				int lastYear = last.Year;

				String text = "";

				// Without the Title flag the text stays empty. With a separator, a span from
				// January to March and a month-name format gives "January", the separator, then
				// "March". An empty separator shows only the first month.
				if ((settings.HeaderStyle & MonthRangeHeaderStyles.Title) != 0)
					if (firstMonth != lastMonth || firstYear != lastYear)
					{
						DateTime firstMonthFirstDate = new DateTime(firstYear, firstMonth, 1);
						DateTime lastMonthLastDate = new DateTime(lastYear, lastMonth, DateTime.DaysInMonth(lastYear, lastMonth));
						if (settings.TitleSeparator.Length == 0)
							text = firstMonthFirstDate.ToString(settings.TitleFormat, formatInfo).Trim();
						else
							text = firstMonthFirstDate.ToString(settings.TitleFormat, formatInfo).Trim() + settings.TitleSeparator + lastMonthLastDate.ToString(settings.TitleFormat, formatInfo).Trim();
					}
					else
					{
						DateTime firstMonthFirstDate = new DateTime(firstYear, firstMonth, 1);
						text = firstMonthFirstDate.ToString(settings.TitleFormat, formatInfo).Trim();
					}

				Rectangle textBounds = _headerBounds;

				// The text area loses one button slot on each side so the title does not run under
				// the buttons.
				if ((settings.HeaderStyle & MonthRangeHeaderStyles.Buttons) != 0)
				{
					int offset = Calendar.ButtonOffset;
					int size = Calendar.ButtonSize;
					// A ButtonSize of 0 makes the button fill the header height minus both
					// offsets, and larger sizes are capped to that. For example, header 24 and
					// offset 2 give size 20 and space 24, so the text loses 24 pixels on each
					// side.
					if (size == 0) size = _headerBounds.Height - 2 * offset;
					if (size > _headerBounds.Height - 2 * offset)
						size = _headerBounds.Height - 2 * offset;
					int space = size + 2 * offset;

					textBounds.X += space;
					textBounds.Width -= 2 * space;
				}

				textBounds = Utilities.InflateRectangleMaxHalf(textBounds, -style.HeaderBorderLeftWidth, -style.HeaderBorderTopWidth, -style.HeaderBorderRightWidth, -style.HeaderBorderBottomWidth);
				painter.DrawHeaderText(text, textBounds, style);

				// The custom draw event runs after the default header painting and gets the full
				// header bounds, not the narrowed text area.
				if (Calendar.ShouldRaiseDraw())
					Calendar.RaiseDraw(CustomDrawElements.MonthRangeHeader, style, _headerBounds, text, context.Target);
			}

			base.Draw(context);
		}

		public override void HitTest(Point point, HitTestInfo info)
		{
			// A point anywhere in the header, including over the buttons, reports YearHeader with
			// bounds narrowed to the title area and stops further hit testing. Other points go to
			// the base class.
			if (_headerBounds.Contains(point.X, point.Y))
			{
				Rectangle bounds = _headerBounds;
				if ((Calendar.MonthRangeSettings.HeaderStyle & MonthRangeHeaderStyles.Buttons) != 0)
				{
					int offset = Calendar.ButtonOffset;
					int size = Calendar.ButtonSize;
					if (size == 0) size = _headerBounds.Height - 2 * offset;
					if (size > _headerBounds.Height - 2 * offset)
						size = _headerBounds.Height - 2 * offset;
					int space = size + 2 * offset;

					bounds.X += space;
					bounds.Width -= 2 * space;
				}

				info.Result |= HitTestResults.YearHeader;
				info.Bounds = ToGlobal(this, bounds);
				// Reports the cell's starting date, not a date under the point.
				info.Date = _date;
				info.ShouldStop = true;
			}
			else
			{
				base.HitTest (point, info);
			}
		}

		public override void Accept(ICellVisitor visitor)
		{
			visitor.VisitMonthRangeCell(this);
		}

		public override void UpdateBounds()
		{
			Rectangle bounds = ClientBounds;
			MonthRangeSettings settings = Calendar.MonthRangeSettings;

			// A zero-size cell clears both rectangles and returns before any child layout.
			if (bounds.Width == 0 && bounds.Height == 0)
			{
				_headerBounds = Rectangle.Empty;
				_contentsBounds = Rectangle.Empty;
				return;
			}

			// The graphics object is used only to measure the header font and is disposed before
			// the children are laid out.
			MindFusion.Drawing.GraphicsEx graphics = new MindFusion.Drawing.GraphicsEx(Calendar.CreateGraphics());

			Style style = settings.Style;
			Font headerFont = style.HeaderFont;

			bounds = Utilities.InflateRectangleMaxHalf(bounds, -style.BorderLeftWidth, -style.BorderTopWidth, -style.BorderRightWidth, -style.BorderBottomWidth);
			bounds.Inflate(-settings.Margin, -settings.Margin);

			_headerBounds = Rectangle.Empty;

			if (settings.HeaderStyle != MonthRangeHeaderStyles.None && headerFont != null)
			{
				int headerHeight = settings.HeaderHeight;
				if (headerHeight == 0)
				{
					// The header height defaults to the font height plus 4 pixels and is then
					// capped to the available height.
					headerHeight = graphics.GetFontHeight(headerFont) + 4;
				}

				if (headerHeight > bounds.Height)
					headerHeight = bounds.Height;

				_headerBounds = new Rectangle(bounds.X, bounds.Y, bounds.Width, headerHeight);

				bounds.Y += headerHeight + settings.HeaderSpacing;
				bounds.Height -= (headerHeight + settings.HeaderSpacing);
				// Clamped so a tall header plus its spacing cannot leave a negative contents
				// height.
				if (bounds.Height < 0) bounds.Height = 0;
			}

			bounds.Inflate(-settings.ContentsMargin, -settings.ContentsMargin);
			// UpdateChildren makes each month one pixel larger than its slot, so neighbours
			// overlap by a pixel. Shrinking here keeps the last row and column inside the original
			// area.
			bounds.Width -= 1;
			bounds.Height -= 1;

			if (bounds.Width > 0 && bounds.Height > 0)
			{
				_contentsBounds = bounds;
			}
			else
			{
				_contentsBounds = Rectangle.Empty;
			}

			graphics.Dispose();

			UpdateChildren();
		}

		protected override void UpdateChildren(bool fromScroll)
		{
			Point scroll = ScrollPosition;
			Rectangle bounds = _contentsBounds;
			MonthRangeSettings settings = Calendar.MonthRangeSettings;

			// Slot sizes are floats so rounding spreads leftover pixels evenly. For example, width
			// 301 over 3 columns gives w of about 100.33 and columns starting at 0, 100 and 201.
			float w = (float)bounds.Width / VisibleColumnCount;
			float h = (float)bounds.Height / VisibleRowCount;

			for (int row=scroll.Y; row<scroll.Y + VisibleRowCount; row++)
			{
				for (int col=scroll.X; col<scroll.X + VisibleColumnCount; col++)
				{
					// Row and column are grid positions and the index is row-major, so with 3 per
					// row the slot at row 1, column 0 is month 3. Positions past the end of a
					// partly filled last row are skipped.
					int index = row * ColumnCount + col;
					if (index < _months.Count)
					{	
						int localRow = row - scroll.Y;
						int localCol = col - scroll.X;

						int localColVisible = localCol;

						Rectangle monthBounds = Rectangle.Empty;
						monthBounds.X = (int)Math.Round(bounds.X + localColVisible*w);
						monthBounds.Y = (int)Math.Round(bounds.Y + localRow*h);
						monthBounds.Width = (int)Math.Round(bounds.X + (localColVisible + 1)*w) - monthBounds.X + 1;
						monthBounds.Height = (int)Math.Round(bounds.Y + (localRow + 1)*h) - monthBounds.Y + 1;

						// The spacing is split between neighbours: the left and top offset is half
						// the spacing rounded up, and the full spacing comes off the size. For
						// example, a spacing of 5 gives an offset of 3 and a size smaller by 5.
						int margin = (int)Math.Ceiling((double)settings.MonthSpacing / 2);
						monthBounds.X += margin;
						monthBounds.Y += margin;
						monthBounds.Width  -= settings.MonthSpacing;
						monthBounds.Height -= settings.MonthSpacing;

						_months[index].Bounds = monthBounds;
					}
				}
			}
			
			base.UpdateChildren(fromScroll);
		}

		public override void Rebuild()
		{
			// Builds one month cell per configured month. With padding days on, only the first
			// month shows the preceding days and only the last shows the following days, so
			// padding never repeats between adjacent months.
			MonthRangeSettings settings = Calendar.MonthRangeSettings;

			_months = new CellCollection();

			int year = _date.Year;
			int month = _date.Month;
			DateTime current = new DateTime(year, month, 1);
			for (int i=0; i<settings.NumberOfMonths; i++)
			{
				State hasPrevious = State.Disabled;
				State hasNext = State.Disabled;
				State showSubHeader = State.Unspecified;

				if (Calendar.MonthSettings.ShowPaddingDays == State.Enabled)
				{
					if (i == 0) hasPrevious = State.Enabled;
					if (i == settings.NumberOfMonths - 1) hasNext = State.Enabled;
				}

				// In linear layout every month after the first shows a sub-header.
				if (Calendar.MonthSettings.CellLayout == MonthCellLayout.Linear && i != 0)
					showSubHeader = State.Enabled;

				MonthCell monthCell = new MonthCell(Calendar, this, Rectangle.Empty, 
					current, hasPrevious, hasNext, showSubHeader);
				
				_months.Add(monthCell);
				
				// The year rolls over after the last month reported by GetMonthsInYear, and
				// counting restarts at month 1 of the next year.
				if(month == Calendar.GetMonthsInYear(year))
				{
					current = new DateTime(++year, month = 1, 1);
				}
				else
				{
					current = new DateTime(year, ++month, 1);
				}
			}
		}

		public override DateTime GetFirstDate()
		{
			return _months.First.GetFirstDate();
		}

		public override DateTime GetFirstEndDate()
		{
			// With no months built, the base class supplies the date.
			if (_months == null || _months.Count == 0)
				return base.GetFirstEndDate();
			return _months.First.GetFirstEndDate();
		}

		public override DateTime GetLastStartDate()
		{
			if (_months == null || _months.Count == 0)
				return base.GetLastStartDate();
			return _months.Last.GetLastStartDate();
		}

        public override DateTime GetLastDate()
		{
			return _months.Last.GetLastDate();
		}

		public override DateTime GetFirstVisibleDate()
		{
			return _months[VisibleMonth(false)].GetFirstVisibleDate();
		}

		public override DateTime GetLastVisibleDate()
		{
			return _months[VisibleMonth(true)].GetLastVisibleDate();
		}

		/// <summary>
		/// The index of the first or last month in view. The index is clamped to the last month
		/// when scrolled past the end of a partly filled grid.
		/// </summary>
		private int VisibleMonth(bool last)
		{
			// For example, with 3 per row, 2 visible rows and scroll 0, 1, the first index is 3
			// and the last is 2 + 2 * 3 = 8. With only 7 months the last is clamped to 6.
			Point scroll = ScrollPosition;
			int index = last ? scroll.X + VisibleColumnCount - 1 +
				(scroll.Y + VisibleRowCount - 1) * ColumnCount : scroll.X + scroll.Y * ColumnCount;
			return Math.Min(index, _months.Count - 1);
		}

		public override bool EnsureVisible(DateTime date, Resource param, Item item)
		{
			// Returns false when the date is already visible, which means no scrolling happened.
			if (GetFirstVisibleDate() <= date.Date && date.Date <= GetLastVisibleDate())
				return false;

			for (int i=0; i<_months.Count; i++)
			{
				ICell cell = _months[i];
				DateTime monthDate = cell.GetFirstDate();
				if (monthDate.Year == date.Year && monthDate.Month == date.Month)
				{
					int wantedStartRow = 0;
					Point startCell = ScrollPosition;
					wantedStartRow = startCell.Y;
					// Scrolls rows only, and as few as needed. A month below the view becomes the
					// bottom row, otherwise it becomes the top row. For example, with 2 visible
					// rows, scroll row 0 and month 7 at 3 per row, the required row is 2 and the
					// new start is 2 - 2 + 1 = 1.
					int requiredRow = i / Calendar.MonthRangeSettings.MonthsPerRow;
					if (wantedStartRow < requiredRow) 
						wantedStartRow = requiredRow - VisibleRowCount + 1;
					else wantedStartRow = requiredRow;

					ScrollPosition = new Point(ScrollPosition.X, wantedStartRow);
					return true;
				}
			}

			// A date in none of the months is handed to the base class.
			return base.EnsureVisible(date, param, item);
		}

		public override void OverrideVisibleRange(int rows, int columns)
		{
			// The override is also stored here so that VisibleRowCount and VisibleColumnCount
			// follow it.
			base.OverrideVisibleRange(rows, columns);
			_visibleRows = rows;
			_visibleColumns = columns;
		}

		public override Rectangle HeaderBounds
		{
			get { return _headerBounds; }
		}

		public override Rectangle ContentsBounds
		{
			get { return _contentsBounds; }
		}

		public override System.Collections.Generic.IList<ICell> Children
		{
			get { return _months; }
		}

		public override int RowCount
		{
			get 
			{
				MonthRangeSettings settings = Calendar.MonthRangeSettings;
				// For example, 7 months at 3 per row gives ceiling(2.33) = 3 rows.
				return (int)Math.Ceiling((float)settings.NumberOfMonths / settings.MonthsPerRow);
			}
		}

		public override int ColumnCount
		{
			get { return Calendar.MonthRangeSettings.MonthsPerRow; }
		}

		public override int VisibleRowCount
		{
			get { return (_visibleRows != -1 ? _visibleRows : Calendar.MonthRangeSettings.VisibleRows); }
		}

		public override int VisibleColumnCount
		{
			get { return (_visibleColumns != -1 ? _visibleColumns : ColumnCount); }
		}
	}
}
