/*
 * Lays out, paints and hit-tests one calendar cell that spans a single aligned time unit, from a
 * second up to a year, for one resource. The constructor snaps the given date to the unit's start
 * and end. UpdateBounds splits the client area into header and contents rectangles, which Draw,
 * GetElementRectangle and HitTest read later, so it must run after the bounds change and before
 * those. GetStyle layers the date, day-of-week, overlay and selection styles that both Draw and
 * UpdateBounds use. HitTest converts the pointer position into an exact time inside the cell.
 */
using System;
using System.Collections;
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	internal class UnitCell : Cell
	{
		#region Fields

		private TimeUnit		_type;
		private DateTime		_startTime;
		private DateTime		_endTime;
		private Rectangle		_contentsBounds;
		private Rectangle		_headerBounds;
		private Resource		_resource;

		#endregion;

		#region Constructors

		public UnitCell(
			Calendar calendar,
			ICell parent,
			Rectangle bounds,
			DateTime date,
			Resource resource,
			TimeUnit type ) : base( calendar, parent )
		{
			_type = type;
			// The end is computed from the aligned start, not from the raw date, so the cell
			// always covers exactly one whole unit.
			_startTime = GetAlignedStart( date, type, calendar );
			_endTime = GetAlignedEnd( _startTime, type, calendar );
			_resource = resource;

			Bounds = bounds;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Truncates to the start of the unit. Sub-day units cut ticks: 10:47:33 becomes 10:47:00
		/// for Minute and 10:00 for Hour. An unknown unit returns the date unchanged.
		/// </summary>
		public static DateTime GetAlignedStart(DateTime date, TimeUnit type, Calendar calendar)
		{
			DateTime here;
			switch ( type )
			{
				case TimeUnit.Second:
					return new DateTime(date.Ticks - (date.Ticks % TimeSpan.TicksPerSecond));

				case TimeUnit.Minute:
					return new DateTime(date.Ticks - (date.Ticks % TimeSpan.TicksPerMinute));

				case TimeUnit.Hour:
					return new DateTime(date.Ticks - (date.Ticks % TimeSpan.TicksPerHour));

				case TimeUnit.Day:
					return date.Date;

				case TimeUnit.Week:
					// Steps back one day at a time until the calendar's first day of week is
					// reached: with Monday first, a Thursday goes back three days.
					here = date.Date;
					while ( here.DayOfWeek != calendar.GetFormatInfo().FirstDayOfWeek ) 
							here -= TimeSpans.Day;
					return here;

				case TimeUnit.Month:
					return new DateTime(date.Date.Year, date.Date.Month, 1);

				case TimeUnit.Year:
					return new DateTime(date.Date.Year, 1, 1);
			}

			// fallback
			return date;
		}

		/// <summary>
		/// Adds one unit to an already aligned start. Month adds that month's day count, so 1
		/// January plus 31 days gives 1 February. Year keeps the month and day, which gives 1
		/// January of the next year for an aligned start.
		/// </summary>
		public static DateTime GetAlignedEnd(DateTime start, TimeUnit type, Calendar calendar)
		{
			switch (type) 
			{
				case TimeUnit.Second:
					return start + TimeSpans.Second;

				case TimeUnit.Minute:
					return start + TimeSpans.Minute;

				case TimeUnit.Hour:
					return start + TimeSpans.Hour;

				case TimeUnit.Day:
					return start + TimeSpans.Day;

				case TimeUnit.Week:
					return start + TimeSpans.FromDays(7);

				case TimeUnit.Month:
					DateTime here = start;
					here += TimeSpans.FromDays( DateTime.DaysInMonth(here.Year, here.Month) );
					return here;

				case TimeUnit.Year:
					return new DateTime(start.Year + 1, start.Month, start.Day );
			}

			// fallback
			return start;
		}

		/// <summary>
		/// Only day cells that fall on the first of a month get the special formats: 1 January uses
		/// FirstDayOfYearFormat and the first of any other month uses FirstDayOfMonthFormat. Every
		/// other cell uses GeneralFormat. Surrounding whitespace is trimmed.
		/// </summary>
		protected virtual string FormatHeader(DateTime cellTime, CellSettings settings)
		{
			if (_type == TimeUnit.Day && cellTime.Day == 1 )
			{
				if ( cellTime.Month == 1 )
					return cellTime.ToString(settings.FirstDayOfYearFormat, Calendar.GetFormatInfo() ).Trim();
				else
					return cellTime.ToString(settings.FirstDayOfMonthFormat, Calendar.GetFormatInfo() ).Trim();
			}
			else
				return cellTime.ToString(settings.GeneralFormat, Calendar.GetFormatInfo() ).Trim();
		}

		#endregion
		
		#region UnitCell Members

		/// <summary>
		/// Paints in a fixed order so later layers cover earlier ones: background, border, header,
		/// today marker, header text, image, custom-draw contents, selection frame, and finally the
		/// base class drawing.
		/// </summary>
		public override void Draw( DrawContext context )
		{
			CellSettings	settings = Calendar.CellSettings;
			Rectangle		rcIn = ClientBounds;

			bool enabled = true;
			// The enabled flag comes out of GetStyle; a cell whose highest-priority date style
			// forbids selection gets no selection frame.
			Style style = GetStyle( ref enabled, context.OverlayBrush );
			bool highlight = Calendar.Selection.ContainsAny(_startTime, _endTime) &&
				Calendar.IsResourceSelected(_resource);

			Painter painter = new Painter( context.Target, Calendar.ImageList, Calendar.ColorKey );

			// First fill background
			if ( context.FillBrush != null )
				painter.FillBackground( rcIn, style, context.FillBrush );
			else
			  painter.FillBackground( rcIn, style );

			// Draw border
			painter.DrawBorder( rcIn, style );

			Rectangle rcOut = rcIn;

			// draw header
			if ( _headerBounds.Width > 0 && _headerBounds.Height > 0 && settings.HeaderPosition != Position.None )
			{
				painter.FillHeaderBackground( _headerBounds, style, context.FillBrush );
				painter.DrawHeaderBorder( _headerBounds, style );

				// draw today's header
				if ( _startTime == DateTime.Today && settings.ShowToday == State.Enabled )
				{
					Point p1 = Point.Empty;
					Point p2 = Point.Empty;
					switch ( settings.HeaderPosition )
					{
						case Position.Left:
							p1 = new Point(_headerBounds.Right - 1, _headerBounds.Top);
							p2 = new Point(_headerBounds.Right - 1, _headerBounds.Bottom - 1);
							break;

						case Position.Top:
							p1 = new Point(_headerBounds.Left, _headerBounds.Bottom - 1);
							p2 = new Point(_headerBounds.Right - 1, _headerBounds.Bottom - 1);
							break;

						case Position.Right:
							p1 = new Point(_headerBounds.Left, _headerBounds.Top);
							p2 = new Point(_headerBounds.Left, _headerBounds.Bottom - 1);
							break;

						case Position.Bottom:
							p1 = new Point(_headerBounds.Left, _headerBounds.Top);
							p2 = new Point(_headerBounds.Right - 1, _headerBounds.Top);
							break;
					}

					Pen pen = new Pen(settings.TodayColor);
					painter.Target.DrawLine(pen, p1, p2);
					pen.Dispose();
				}

				string header = FormatHeader(_startTime, settings); 
				Rectangle headerTextBounds = _headerBounds;
				// Header text is inset by the header border widths so that it does not overlap
				// them.
				headerTextBounds = Utilities.InflateRectangleMaxHalf( headerTextBounds, -style.HeaderBorderLeftWidth, -style.HeaderBorderTopWidth, 
					-style.HeaderBorderRightWidth, -style.HeaderBorderBottomWidth );

				painter.DrawHeaderText( header, headerTextBounds, style );

				if ( Calendar.ShouldRaiseDraw() )
				{
					// The cell's index among its siblings is passed to the custom draw handler.
					int cell = Parent.Children.IndexOf( this );
					Calendar.RaiseDraw( CustomDrawElements.CellHeader, style, _headerBounds, header, context.Target,
						cell, _startTime, TimeSpan.Zero, TimeSpan.Zero );
				}
			}

			// Draw image
			rcOut = Utilities.InflateRectangleMaxHalf(rcOut, 
				- 1 - style.BorderLeftWidth, -1 - style.BorderTopWidth, -1 - style.BorderRightWidth,
				-1 - style.BorderBottomWidth );
			// The image area is inset one pixel beyond each border width.
			painter.DrawImage( rcOut, style );

			if ( Calendar.ShouldRaiseDraw() )
			{
				int cell = Parent.Children.IndexOf( this );
				Calendar.RaiseDraw( CustomDrawElements.CellContents, style, _contentsBounds, "", context.Target,
					cell, _startTime, TimeSpan.Zero, TimeSpan.Zero );
			}

			// Draw selection mark
			if ( highlight )
			{
				if ( enabled )
				{
					Selection s = this.Calendar.Selection;
					switch ( s.Style )
					{
						// Only the focus-frame style draws anything here. The frame is shrunk by
						// one pixel because DrawRectangle draws one pixel past the width and
						// height.
						case SelectionStyle.FocusFrame:
							Pen p = s.Pen;
							Rectangle rect = _contentsBounds;
							rect.Width -= 1;
							rect.Height -= 1;
							context.Target.DrawRectangle( p, rect );
							break;
					}
				}
			}

			base.Draw( context );
		}

		public override Rectangle GetElementRectangle( CalendarElement element, int index )
		{
			// Matches only when the requested index is this cell's position among its siblings;
			// the answer is the union of header and contents, in global coordinates.
			if ( element == CalendarElement.Cell && 
				 Parent.Children.IndexOf(this) == index )
			{
				Rectangle r = Rectangle.Union( _headerBounds, _contentsBounds );
				return ToGlobal( this, r );
			}

			return base.GetElementRectangle( element, index );
		}

		/// <summary>
		/// Sets Date and EndDate to the whole cell, then interpolates ExactDate from the pointer
		/// position along the cell's orientation.
		/// </summary>
		public override void HitTest( Point point, HitTestInfo info )
		{
			if ( ClientBounds.Contains( point.X, point.Y ) )
			{
				info.Result |= HitTestResults.Date;
				info.Date = _startTime;
				info.EndDate = _endTime;
				info.Index = this.Parent.Children.IndexOf(this);
				info.Bounds = ToGlobal( this, ClientBounds );
				info.ShouldStop = true;
				info.Text = _startTime.ToString();

				Rectangle rc = ClientBounds;
				if ( Orientation == Orientation.Horizontal )
				{
					double span;
					// In right-to-left layout the fraction is measured from the right edge. For a
					// horizontal day cell 100 px wide, a point 25 px in gives 0.25 of 24 hours, so
					// 06:00.
					if ( Calendar.IsRightToLeft )
						span = (double)(rc.Right - point.X) / (double)rc.Width;
					else
						span = (double)(point.X - rc.Left) / (double)rc.Width;

					TimeSpan shift = (TimeSpan)(_endTime - _startTime);
					TimeSpan left = new TimeSpan((long) (shift.Ticks * span));
					info.ExactDate = info.Date + left;
				}
				else
				{
					// Vertical cells always measure from the top edge, whatever the text
					// direction.
					double span = (double)(point.Y - rc.Top) / (double)rc.Height;

					TimeSpan shift = (TimeSpan)(_endTime - _startTime);
					TimeSpan left = new TimeSpan((long) (shift.Ticks * span));
					info.ExactDate = info.Date + left;
				}

				// With list snapping on, the exact date (and so a drag) keeps to whole snap units.
				if ( Calendar.CurrentView == CalendarView.List && Calendar.ListViewSettings.RealEnableSnapping )
					info.ExactDate = GetAlignedStart( info.ExactDate, Calendar.ListViewSettings.SnapUnit, Calendar );
			}
		}

		public override void Accept( ICellVisitor visitor )
		{
			visitor.VisitUnitCell( this );
		}

		/// <summary>
		/// Must run whenever ClientBounds changes, because drawing and hit-testing read the
		/// rectangles computed here.
		/// </summary>
		public override void UpdateBounds()
		{
			Rectangle rc = ClientBounds;
			CellSettings settings = Calendar.CellSettings;

			// A cell with zero width and zero height gets empty header and contents and no further
			// layout.
			if ( rc.Width == 0 && rc.Height == 0 )
			{
				_headerBounds = Rectangle.Empty;
				_contentsBounds = Rectangle.Empty;

				return;
			}
			// Reduce by borders width
			bool enabled = true;
			Style style = GetStyle( ref enabled, null );
			rc = Utilities.InflateRectangleMaxHalf( rc, -style.BorderLeftWidth, 
				-style.BorderTopWidth, -style.BorderRightWidth, -style.BorderBottomWidth );

			// Reduce by margin
			rc.Inflate( - settings.Margin, - settings.Margin );

			// A HeaderSize of zero makes the header take the whole width or height on its side,
			// which leaves the contents with nothing in that direction.
			int headerSize = settings.HeaderSize;
			if ( headerSize == 0 )
			{
				if ( settings.HeaderPosition == Position.Left || 
					 settings.HeaderPosition == Position.Right )
					headerSize = rc.Width;
				else
					headerSize = rc.Height;
			}
			
			// The header is clamped to the available space and cut from the chosen side. For Top
			// with 40 px of height and a HeaderSize of 15, the header is 15 px and the contents
			// are 25 px.
			switch ( settings.HeaderPosition )
			{
				case Position.Left:
					if ( headerSize > rc.Width )
						headerSize = rc.Width;
					_headerBounds = new Rectangle( rc.X, rc.Y, headerSize, rc.Height );
					rc.X += headerSize;
					rc.Width -= headerSize;
					break;

				case Position.Top:
					if ( headerSize > rc.Height )
						headerSize = rc.Height;
					_headerBounds = new Rectangle( rc.X, rc.Y, rc.Width, headerSize );
					rc.Y += headerSize;
					rc.Height -= headerSize;
					break;

				case Position.Right:
					if ( headerSize > rc.Width )
						headerSize = rc.Width;
					_headerBounds = new Rectangle( rc.Right - headerSize, rc.Y, headerSize, rc.Height );
					rc.Width -= headerSize;
					break;

				case Position.Bottom:
					if (headerSize > rc.Height)
						headerSize = rc.Height;
					_headerBounds = new Rectangle( rc.X, rc.Bottom - headerSize, rc.Width, headerSize );
					rc.Height -= headerSize;
					break;
			}

			_contentsBounds = rc;
		}

		/// <summary>
		/// Style layers are built up in order: the base cell style, then the overlay brush, then
		/// matching date and day-of-week styles, then OverlayStyle, then the selection style.
		/// enabled takes the AllowSelect of the matching style with the highest priority; a tie
		/// keeps the first one found. With no match, enabled keeps the caller's value.
		/// </summary>
		private Style GetStyle( ref bool enabled, MindFusion.Drawing.Brush overlayBrush )
		{
			// Keyed by priority, so a day-of-week style replaces a date style of equal priority.
			// Its values come back in ascending priority order.
			System.Collections.SortedList list = new SortedList();
			int priority = int.MinValue;
			Style style = Calendar.CellSettings.Style;

			if ( overlayBrush != null )
			{
				Style styleOverlay = new Style();
				styleOverlay.Brush = overlayBrush;
				style = new Style( styleOverlay, style );
			}

			foreach ( DateStyle dateStyle in Calendar.DayStyles )
			{
				if ( dateStyle.From <= _startTime &&
					 _startTime <= dateStyle.To )
				{
					if ( dateStyle.Priority > priority )
					{
						enabled = dateStyle.AllowSelect;
						priority = dateStyle.Priority;
					}

					list[dateStyle.Priority] = dateStyle.Style;
				}
			}

			foreach ( DayOfWeekStyle dayStyle in Calendar.DayOfWeekStyles )
			{
				if ( _startTime.DayOfWeek == dayStyle.DayOfWeek )
				{
					if ( dayStyle.Priority > priority )
					{
						enabled = dayStyle.AllowSelect;
						priority = dayStyle.Priority;
					}

					list[dayStyle.Priority] = 
						dayStyle.Style;
				}
			}

			// Each style wraps the accumulated one, so the highest priority is applied last.
			foreach ( Style additional in list.Values )
				style = new Style( additional, style );

			if ( OverlayStyle != null )
				style = new Style(OverlayStyle, style );

			if ( enabled )
			{
				Selection s = Calendar.Selection;
				// The selection style is added only for cells that are enabled, in range of the
				// selection and whose resource is selected.
				if (s.ContainsAny(_startTime, _endTime) && Calendar.IsResourceSelected(_resource))
					style = new Style( s.SelectedElementsStyle, style );
			}

			return style;
		}

		public override Rectangle HeaderBounds
		{
			get { return _headerBounds; }
		}

		public override Rectangle ContentsBounds
		{
			get { return _contentsBounds; }
		}

		public override DateTime GetFirstDate()
		{
			return _startTime;
		}

		public override DateTime GetLastDate()
		{
			return _endTime;
		}

		public override DateTime GetFirstVisibleDate()
		{
			return _startTime;
		}

		public override DateTime GetLastVisibleDate()
		{
			return _endTime;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns null and ignores sets here, so GetStyle adds no overlay unless a subclass
		/// overrides this.
		/// </summary>
		public virtual Style OverlayStyle
		{
			get { return null; }
			set { }
		}

		/// <summary>
		/// Follows the parent's orientation, which is what HitTest uses to pick its axis; a cell
		/// with no parent falls back to the base value.
		/// </summary>
		public override Orientation Orientation
		{
			get
			{
				if ( Parent == null )
					return base.Orientation;

				return Parent.Orientation;
			}
		}

		#endregion
	}
}
