using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using MindFusion.Drawing;
using Pen = System.Drawing.Pen;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// The root of the timetable view: a time ruler beside (vertical) or above (horizontal) the
	/// TimetableColumnCells, one per date of TimetableSettings.Dates and, when grouped, per
	/// resource, under a main header that names the group of each run of columns. The scroll
	/// position holds the first visible column on one axis and the first visible time cell on the
	/// other, which the columns read: X is the column and Y the time cell in the vertical layout,
	/// and the other way round in the horizontal one.
	/// </summary>
	internal class TimetableCell : Cell
	{
		private CellCollection _columns;
		// The date of each column, in the order of _columns.
		private List<DateTime> _dates;
		private Rectangle _timelineBounds;
		private Rectangle _mainHeaderBounds;
		private Rectangle _columnsBounds;
		private Rectangle _contentsBounds;
		private Rectangle _headerBounds;
		// The columns laid out by the last UpdateChildren; drawing and hit testing use only these,
		// even while the settings already ask for another page of columns.
		private int _firstShown;
		private int _shownCount;

		public TimetableCell(Calendar calendar, ICell parent, Rectangle bounds)
			: base(calendar, parent)
		{
			Rebuild();
			Bounds = bounds;
		}

		#region Layout

		/// <summary>
		/// Creates the columns: the dates alone without grouping; otherwise every resource for
		/// each date, or every date for each resource when the grouping is reversed.
		/// </summary>
		public override void Rebuild()
		{
			TimetableSettings settings = Calendar.TimetableSettings;
			_columns = new CellCollection();
			_dates = new List<DateTime>();
			_shownCount = 0;

			ICollection resources = Calendar.GetResources();
			if (resources == null)
			{
				foreach (DateTime date in settings.Dates)
					AddColumn(date, null);
			}
			else if (settings.ReverseGrouping == State.Enabled)
			{
				foreach (Resource resource in resources)
					foreach (DateTime date in settings.Dates)
						AddColumn(date, resource);
			}
			else
			{
				foreach (DateTime date in settings.Dates)
					foreach (Resource resource in resources)
						AddColumn(date, resource);
			}

			base.Rebuild();
		}

		private void AddColumn(DateTime date, Resource resource)
		{
			_columns.Add(new TimetableColumnCell(
				Calendar, this, Rectangle.Empty, date, resource, _columns.Count));
			_dates.Add(date.Date);
		}

		public override void UpdateBounds()
		{
			Rectangle bounds = ClientBounds;
			TimetableSettings settings = Calendar.TimetableSettings;

			_timelineBounds = Rectangle.Empty;
			_mainHeaderBounds = Rectangle.Empty;
			_columnsBounds = Rectangle.Empty;
			_contentsBounds = Rectangle.Empty;
			_headerBounds = Rectangle.Empty;
			if (bounds.Width == 0 && bounds.Height == 0)
			{
				_shownCount = 0;
				return;
			}

			bool vertical = settings.IsVertical;

			// The ruler is a strip of TimelineSize at the left of vertical columns and a band of
			// that height above horizontal ones; the columns take the rest.
			int size = Math.Min(settings.TimelineSize, vertical ? bounds.Width : bounds.Height);
			if (vertical)
			{
				_timelineBounds = new Rectangle(bounds.X, bounds.Y, size, bounds.Height);
				_columnsBounds = Rectangle.FromLTRB(bounds.X + size, bounds.Y, bounds.Right, bounds.Bottom);
			}
			else
			{
				_timelineBounds = new Rectangle(bounds.X, bounds.Y, bounds.Width, size);
				_columnsBounds = Rectangle.FromLTRB(bounds.X, bounds.Y + size, bounds.Right, bounds.Bottom);
			}

			// When grouped, the columns name their resource (or date) in a sub header, and a main
			// header of MainHeaderSize before them names the group; 0 sizes it to the header font.
			if (Calendar.IsGrouped)
			{
				size = settings.MainHeaderSize;
				if (size == 0 && settings.Style.HeaderFont != null)
				{
					GraphicsEx graphics = new GraphicsEx(Calendar.CreateGraphics());
					size = graphics.GetFontHeight(settings.Style.HeaderFont) + 4;
					graphics.Dispose();
				}

				if (vertical)
				{
					size = Math.Min(size, _columnsBounds.Height);
					_mainHeaderBounds = new Rectangle(
						_columnsBounds.X, _columnsBounds.Y, _columnsBounds.Width, size);
					_columnsBounds.Y += size;
					_columnsBounds.Height -= size;
				}
				else
				{
					size = Math.Min(size, _columnsBounds.Width);
					_mainHeaderBounds = new Rectangle(
						_columnsBounds.X, _columnsBounds.Y, size, _columnsBounds.Height);
					_columnsBounds.X += size;
					_columnsBounds.Width -= size;
				}
			}

			UpdateChildren();
		}

		/// <summary>
		/// Lays out the visible columns side by side (vertical) or one below the other
		/// (horizontal). Columns are laid out again on every scroll, because a column places its
		/// time cells by the scroll position when its bounds are set.
		/// </summary>
		protected override void UpdateChildren(bool fromScroll)
		{
			TimetableSettings settings = Calendar.TimetableSettings;
			bool vertical = settings.IsVertical;
			Rectangle area = _columnsBounds;
			int first = _firstShown = FirstColumn;
			int visible = _shownCount = VisibleColumns;

			// All visible day headers get the height of the fullest one, so that the time cells
			// of all columns line up.
			int wholeDays = 0;
			if (settings.ShowDayHeader == State.Enabled && settings.EnableDayItems == State.Enabled)
			{
				for (int i = first; i < first + visible; i++)
					wholeDays = Math.Max(wholeDays, CountDayItems(i));
			}

			// Each column reaches one pixel into the next, so neighbours share a border line; the
			// last one ends at the edge of the area.
			float size = (float)((vertical ? area.Width : area.Height) - 1) / Math.Max(1, visible);
			for (int i = 0; i < visible; i++)
			{
				TimetableColumnCell column = (TimetableColumnCell)_columns[first + i];
				int start = (int)Math.Round(i * size);
				int end = (int)Math.Round((i + 1) * size) + 1;

				column.FirstVisible = i == 0;
				column.WholeDaysCount = wholeDays;
				if (vertical)
					column.Bounds = new Rectangle(area.X + start, area.Y, end - start, area.Height);
				else
					column.Bounds = new Rectangle(area.X, area.Y + start, area.Width, end - start);
			}

			// The contents are the time cells across all visible columns; the header is the first
			// band before them, from the ruler's corner on, where the navigation buttons go.
			Rectangle bounds = ClientBounds;
			Rectangle header = _mainHeaderBounds;
			_contentsBounds = area;
			if (visible > 0)
			{
				ICell column = _columns[first];
				Rectangle contents = column.ContentsBounds;
				contents.Offset(column.Bounds.Location);
				if (vertical)
					_contentsBounds = Rectangle.FromLTRB(area.X, contents.Y, area.Right, contents.Bottom);
				else
					_contentsBounds = Rectangle.FromLTRB(contents.X, area.Y, contents.Right, area.Bottom);

				if (header.IsEmpty)
				{
					header = column.HeaderBounds;
					header.Offset(column.Bounds.Location);
				}
			}

			if (vertical)
				_headerBounds = Rectangle.FromLTRB(bounds.X, bounds.Y, bounds.Right,
					header.IsEmpty ? bounds.Y + Math.Min(settings.MainHeaderSize, bounds.Height) : header.Bottom);
			else
				_headerBounds = Rectangle.FromLTRB(bounds.X, bounds.Y,
					header.IsEmpty ? bounds.X + Math.Min(settings.MainHeaderSize, bounds.Width) : header.Right, bounds.Bottom);

			base.UpdateChildren(fromScroll);
		}

		/// <summary>
		/// The number of whole-day item rows the day header of a column needs: the visible
		/// all-day items (or items of a day or longer) of its day, at most MaxAllDayItems.
		/// </summary>
		private int CountDayItems(int index)
		{
			TimetableSettings settings = Calendar.TimetableSettings;

			// As in the column, a day that runs past midnight starts at the start time.
			DateTime start = _dates[index];
			if (settings.StartTime >= settings.EndTime)
				start += TimeSpans.FromMinutes(settings.StartTime);
			DateTime end = start + TimeSpans.Day;

			int count = 0;
			Resource resource = ((TimetableColumnCell)_columns[index]).Resource;
			foreach (CalendarItem item in Calendar.GetItems(start, end, resource))
			{
				if (item.IsVisible && item.StartTime < end && item.EndTime > start &&
					(item.IsAllDayEvent || (item.EndTime - item.StartTime).TotalDays >= 1))
				{
					count++;
				}
			}

			return Math.Min(count, settings.MaxAllDayItems);
		}

		#endregion

		#region Drawing

		public override void Draw(DrawContext context)
		{
			TimetableSettings settings = Calendar.TimetableSettings;
			Painter painter = new Painter(context.Target, Calendar.ImageList, Calendar.ColorKey);

			painter.FillBackground(ClientBounds, settings.Style, context.FillBrush);
			DrawTimeline(painter, context);
			DrawMainHeader(painter, context);

			base.Draw(context);

			// The current time is marked over the columns, so it comes after them.
			DrawCurrentTime(painter);
		}

		/// <summary>
		/// Draws the ruler: a corner beside the column headers, then one label per visible time
		/// cell; when hours can be grouped (IsRound), one label per hour with ticks for the cells
		/// inside it, and with ShowMinutesInHourHeaders disabled a second band for the minutes of
		/// each cell.
		/// </summary>
		private void DrawTimeline(Painter painter, DrawContext context)
		{
			TimetableSettings settings = Calendar.TimetableSettings;
			Rectangle bounds = _timelineBounds;
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return;

			bool vertical = settings.IsVertical;
			// The ruler's style falls back to the view's style, fonts in particular.
			Style style = new Style(settings.TimelineStyle, settings.Style);

			// The ruler ends with the last visible time cell.
			int origin, length, count;
			bool axis = GetTimeAxis(out origin, out length, out count);
			if (axis && vertical)
				bounds.Height = Math.Min(bounds.Bottom, origin + count * length) - bounds.Y;
			else if (axis)
				bounds.Width = Math.Min(bounds.Right, origin + count * length) - bounds.X;
			painter.FillBackground(bounds, style, context.FillBrush);

			if (axis)
			{
				Rectangle corner = vertical ?
					Rectangle.FromLTRB(bounds.X, bounds.Y, bounds.Right, origin) :
					Rectangle.FromLTRB(bounds.X, bounds.Y, origin, bounds.Bottom);
				painter.FillHeaderBackground(corner, style, context.FillBrush);
				painter.DrawHeaderBorder(corner, style);

				Rectangle band = vertical ?
					Rectangle.FromLTRB(bounds.X, origin, bounds.Right, bounds.Bottom) :
					Rectangle.FromLTRB(origin, bounds.Y, bounds.Right, bounds.Bottom);

				TimeSpan cellTime = settings.CellTime;
				bool round = settings.IsRound;
				int cellMinutes = (int)cellTime.TotalMinutes;
				int perHour = round ? 60 / cellMinutes : 1;
				bool twoBands = round && perHour > 1 &&
					settings.ShowMinutesInHourHeaders == State.Disabled;

				// Without minutes in the hour labels, the hours take the outer part of the ruler
				// and the minutes of each cell the inner part.
				Rectangle hourBand = band;
				Rectangle minuteBand = Rectangle.Empty;
				if (twoBands)
				{
					if (vertical)
					{
						hourBand.Width = band.Width * 11 / 20;
						minuteBand = Rectangle.FromLTRB(hourBand.Right, band.Y, band.Right, band.Bottom);
					}
					else
					{
						hourBand.Height = band.Height * 11 / 20;
						minuteBand = Rectangle.FromLTRB(band.X, hourBand.Bottom, band.Right, band.Bottom);
					}
				}
				int across = vertical ? band.Width : band.Height;

				// The lines go first, so that no line crosses a label.
				int scroll = TimeScroll;
				for (int pass = 0; pass < 2; pass++)
				{
					for (int i = 0; i < count; i++)
					{
						TimeSpan time = TimeSpans.FromMinutes(settings.StartTime) +
							new TimeSpan(cellTime.Ticks * (scroll + i));
						int pos = origin + i * length;
						int minute = round ? time.Minutes : 0;

						// Each hour (each cell, unless hours are grouped) is a header cell of
						// the ruler.
						if (pass == 0 && (!round || minute == 0 || i == 0))
						{
							int cells = round ? Math.Min(perHour - minute / cellMinutes, count - i) : 1;
							Rectangle cell = Span(band, pos, cells * length);
							painter.FillHeaderBackground(cell, style, context.FillBrush);
							painter.DrawHeaderBorder(cell, style);
						}

						if (pass == 0)
						{
							// Hour lines cross the whole ruler, the lines between the cells of
							// an hour only its inner part.
							int inset = 0;
							if (minute != 0)
								inset = twoBands ? across * 11 / 20 : across * 2 / 3;
							DrawTick(painter, style, band, pos, inset);
						}
						else if (!round)
						{
							DrawTimeText(painter, style, Span(band, pos, length), time, true);
						}
						else
						{
							// An hour label spans the cells of its hour; a partly scrolled-out
							// hour is labelled in its visible part.
							if (minute == 0 || i == 0)
							{
								int cells = Math.Min(perHour - minute / cellMinutes, count - i);
								DrawTimeText(painter, style, Span(hourBand, pos, cells * length),
									time - TimeSpans.FromMinutes(minute), !twoBands);
							}

							if (twoBands)
								painter.DrawContentsText(FormatMinutes(minute), Span(minuteBand, pos, length), style);
						}

						// Each header cell of the ruler is handed to custom drawing once its
						// label is drawn, with the times it spans on the first shown date.
						if (pass == 1 && (!round || minute == 0 || i == 0) && Calendar.ShouldRaiseDraw())
						{
							int cells = round ? Math.Min(perHour - minute / cellMinutes, count - i) : 1;
							Calendar.RaiseDraw(CustomDrawElements.TimetableTimelineCell, style,
								Span(band, pos, cells * length), "", context.Target, i,
								_shownCount > 0 ? _dates[_firstShown] : Calendar.Date.Date,
								time, time + new TimeSpan(cellTime.Ticks * cells));
						}
					}
				}
			}

			painter.DrawBorder(bounds, style);
		}

		/// <summary>
		/// Draws a time of day as an hour (HourFormat), with its minutes (MinuteFormat) if asked
		/// for, and with the AM/PM designator in the 12-hour format if ShowAM is set. Where the
		/// text does not fit, neither on one line nor split on two, the designator is left out,
		/// then the minutes of a full hour.
		/// </summary>
		private void DrawTimeText(Painter painter, Style style, Rectangle rect, TimeSpan time, bool minutes)
		{
			TimetableSettings settings = Calendar.TimetableSettings;
			DateTimeFormatInfo format = Calendar.GetFormatInfo();
			DateTime t = DateTime.MinValue + new TimeSpan(time.Ticks % TimeSpan.TicksPerDay);

			string hour = t.ToString(settings.HourFormat, format).Trim();
			string designator = "";
			if (settings.TwelveHourFormat == State.Enabled && settings.ShowAM == State.Enabled)
				designator = t.ToString("tt", format);

			List<string> texts = new List<string>();
			for (int i = 0; i < 2; i++)
			{
				string text = hour;
				if (minutes && (i == 0 || t.Minute != 0))
					text += format.TimeSeparator + FormatMinutes(t.Minute);
				if (designator.Length > 0)
					texts.Add(text + " " + designator);
				texts.Add(text);
			}

			Font font = style.HeaderFont;
			string result = texts[texts.Count - 1];
			if (font != null)
			{
				GraphicsEx graphics = painter.Target;
				bool twoLines = graphics.GetFontHeight(font) * 2 <= rect.Height;
				foreach (string text in texts)
				{
					int width = 0;
					foreach (string part in text.Split(' '))
						width = Math.Max(width, graphics.MeasureString(part, font).Width);
					if (graphics.MeasureString(text, font).Width <= rect.Width ||
						(twoLines && width <= rect.Width))
					{
						result = text;
						break;
					}
				}
			}

			painter.DrawHeaderText(result, rect, style);
		}

		private string FormatMinutes(int minute)
		{
			if (Calendar.TimetableSettings.MinuteFormat == MinuteFormat.LeadingZero)
				return minute.ToString("00", CultureInfo.InvariantCulture);
			return minute.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The part of a band from pos along the time axis, length long.
		/// </summary>
		private Rectangle Span(Rectangle band, int pos, int length)
		{
			if (Calendar.TimetableSettings.IsVertical)
				return new Rectangle(band.X, pos, band.Width, length);
			return new Rectangle(pos, band.Y, length, band.Height);
		}

		private void DrawTick(Painter painter, Style style, Rectangle band, int pos, int inset)
		{
			if (Calendar.TimetableSettings.IsVertical)
				painter.DrawLine(band.X + inset, pos, band.Right - 1, pos, style);
			else
				painter.DrawLine(pos, band.Y + inset, pos, band.Bottom - 1, style);
		}

		/// <summary>
		/// Draws the main header of a grouped timetable: one cell over each run of visible
		/// columns of the same date, or of the same resource when the grouping is reversed.
		/// </summary>
		private void DrawMainHeader(Painter painter, DrawContext context)
		{
			if (_mainHeaderBounds.Width <= 0 || _mainHeaderBounds.Height <= 0)
				return;

			Style style = Calendar.TimetableSettings.Style;
			painter.FillHeaderBackground(_mainHeaderBounds, style, context.FillBrush);

			foreach (int[] group in GetGroups())
			{
				Rectangle rect = GetGroupBounds(group);
				string text = GetGroupText(group[0]);
				painter.DrawHeaderBorder(rect, style);
				painter.DrawHeaderText(text, rect, style);

				if (Calendar.ShouldRaiseDraw())
				{
					Calendar.RaiseDraw(
						CustomDrawElements.TimetableColumnHeader, style, rect, text, context.Target,
						-1, _dates[group[0]], TimeSpan.Zero, TimeSpan.Zero, null, GetGroupResource(group[0]));
				}
			}
		}

		/// <summary>
		/// Marks the current time (ShowCurrentTime) with a line of NowColor across the ruler and
		/// across the visible columns that show it.
		/// </summary>
		private void DrawCurrentTime(Painter painter)
		{
			TimetableSettings settings = Calendar.TimetableSettings;
			int origin, length, count;
			if (settings.ShowCurrentTime != State.Enabled || !GetTimeAxis(out origin, out length, out count))
				return;

			DateTime now = Calendar.CurrentTime;
			double minutes = now.TimeOfDay.TotalMinutes;
			// A time before the start time belongs to the part of a column after midnight.
			if (minutes < settings.StartTime)
				minutes += 1440;
			double cell = (minutes - settings.StartTime) / settings.CellTime.TotalMinutes - TimeScroll;
			if (cell < 0 || cell >= count)
				return;

			int pos = origin + (int)Math.Round(cell * length);
			bool vertical = settings.IsVertical;
			Pen pen = new Pen(settings.NowColor);
			List<Rectangle> across = new List<Rectangle>();
			across.Add(_timelineBounds);
			for (int i = _firstShown; i < _firstShown + _shownCount; i++)
			{
				if (_columns[i].GetFirstDate() <= now && now < _columns[i].GetLastDate())
					across.Add(_columns[i].Bounds);
			}
			foreach (Rectangle r in across)
			{
				if (vertical)
					painter.Target.DrawLine(pen, r.Left, pos, r.Right - 1, pos);
				else
					painter.Target.DrawLine(pen, pos, r.Top, pos, r.Bottom - 1);
			}
			pen.Dispose();
		}

		#endregion

		#region Groups of the main header

		/// <summary>
		/// The runs of visible columns under one main header cell, as {first, end} index pairs.
		/// </summary>
		private IEnumerable<int[]> GetGroups()
		{
			int end = _firstShown + _shownCount;
			for (int i = _firstShown; i < end; )
			{
				int j = i + 1;
				while (j < end && GetGroupText(j) == GetGroupText(i) &&
					GetGroupResource(j) == GetGroupResource(i))
				{
					j++;
				}
				yield return new int[] { i, j };
				i = j;
			}
		}

		private Rectangle GetGroupBounds(int[] group)
		{
			Rectangle first = _columns[group[0]].Bounds;
			Rectangle last = _columns[group[1] - 1].Bounds;
			if (Calendar.TimetableSettings.IsVertical)
				return Rectangle.FromLTRB(first.Left, _mainHeaderBounds.Top, last.Right, _mainHeaderBounds.Bottom);
			return Rectangle.FromLTRB(_mainHeaderBounds.Left, first.Top, _mainHeaderBounds.Right, last.Bottom);
		}

		/// <summary>
		/// The resource a main header cell stands for; null unless the grouping is reversed.
		/// </summary>
		private Resource GetGroupResource(int index)
		{
			if (Calendar.TimetableSettings.ReverseGrouping == State.Enabled)
				return ((TimetableColumnCell)_columns[index]).Resource;
			return null;
		}

		private string GetGroupText(int index)
		{
			TimetableSettings settings = Calendar.TimetableSettings;
			if (settings.ReverseGrouping == State.Enabled)
				return Calendar.GetResourceName(((TimetableColumnCell)_columns[index]).Resource);
			return _dates[index].ToString(settings.HeaderDateFormat, Calendar.GetFormatInfo()).Trim();
		}

		#endregion

		#region Hit testing, scrolling and dates

		public override void HitTest(Point point, HitTestInfo info)
		{
			// A main header cell reports a column header for its date (and its resource when the
			// grouping is reversed); everything else is tested by the columns.
			if (_mainHeaderBounds.Contains(point))
			{
				foreach (int[] group in GetGroups())
				{
					Rectangle rect = GetGroupBounds(group);
					if (rect.Contains(point))
					{
						Calendar.SetResourceToHitTestInfo(info, GetGroupResource(group[0]));
						info.Result |= HitTestResults.TimetableColumnHeader;
						info.Date = _dates[group[0]];
						info.EndDate = info.Date + Calendar.TimetableSettings.CellTime;
						info.Bounds = rect;
						info.Text = GetGroupText(group[0]);
						info.ShouldStop = true;
						return;
					}
				}
				return;
			}

			base.HitTest(point, info);
		}

		/// <summary>
		/// A column is visible when it lies in the page of columns that starts at the scroll
		/// position.
		/// </summary>
		public override bool IsVisible(ICell child)
		{
			int index = _columns.IndexOf(child);
			return index >= _firstShown && index < _firstShown + _shownCount;
		}

		/// <summary>
		/// Scrolls the column of the date (and of the resource, if given) into view, then lets
		/// the column scroll its time cells.
		/// </summary>
		public override bool EnsureVisible(DateTime date, Resource resource, Item item)
		{
			int index = -1;
			for (int i = 0; i < _columns.Count && index == -1; i++)
			{
				TimetableColumnCell column = (TimetableColumnCell)_columns[i];
				if (column.Contains(date) && (resource == null || column.Resource == resource))
					index = i;
			}
			if (index == -1)
				return false;

			bool vertical = Calendar.TimetableSettings.IsVertical;
			Point old = ScrollPosition;
			int scroll = FirstColumn;
			if (index < scroll)
				scroll = index;
			else if (index >= scroll + VisibleColumns)
				scroll = index - VisibleColumns + 1;
			ScrollPosition = vertical ? new Point(scroll, old.Y) : new Point(old.X, scroll);

			// An item is shown whole where it fits in its column: its end first, then its start.
			DateTime end = item != null ? item.EndTime - TimeSpans.FromSeconds(1) : date;
			if (end > date && _columns[index].Contains(end))
				_columns[index].EnsureVisible(end, resource, item);
			_columns[index].EnsureVisible(date, resource, item);

			// The column may scroll one cell past the last page for a date at its very end.
			int max = Math.Max(0, TimeCellCount - VisibleTimeCells);
			if (TimeScroll > max)
				ScrollPosition = vertical ? new Point(ScrollPosition.X, max) : new Point(max, ScrollPosition.Y);

			return !ScrollPosition.Equals(old);
		}

		public override DateTime GetFirstDate()
		{
			DateTime result = DateTime.MaxValue;
			foreach (ICell column in _columns)
				if (column.GetFirstDate() < result)
					result = column.GetFirstDate();
			return _columns.Count > 0 ? result : Calendar.Date.Date;
		}

		public override DateTime GetLastDate()
		{
			DateTime result = DateTime.MinValue;
			foreach (ICell column in _columns)
				if (column.GetLastDate() > result)
					result = column.GetLastDate();
			return _columns.Count > 0 ? result : Calendar.Date.Date;
		}

		public override DateTime GetFirstVisibleDate()
		{
			DateTime result = DateTime.MaxValue;
			for (int i = _firstShown; i < _firstShown + _shownCount; i++)
				if (_columns[i].GetFirstVisibleDate() < result)
					result = _columns[i].GetFirstVisibleDate();
			return result != DateTime.MaxValue ? result : Calendar.Date.Date;
		}

		public override DateTime GetLastVisibleDate()
		{
			DateTime result = DateTime.MinValue;
			for (int i = _firstShown; i < _firstShown + _shownCount; i++)
			{
				// A column's visible range ends with its last time cell, even if room is left.
				DateTime last = _columns[i].GetLastVisibleDate();
				if (last > _columns[i].GetLastDate())
					last = _columns[i].GetLastDate();
				if (last > result)
					result = last;
			}
			return result != DateTime.MinValue ? result : Calendar.Date.Date;
		}

		public override void Accept(ICellVisitor visitor)
		{
			visitor.VisitTimetableCell(this);
		}

		/// <summary>
		/// Finds where the visible time cells lie along the time axis, in this cell's
		/// coordinates: where the first one starts, the length of one and how many there are.
		/// </summary>
		private bool GetTimeAxis(out int origin, out int length, out int count)
		{
			origin = length = count = 0;
			if (_shownCount == 0)
				return false;

			TimetableColumnCell column = (TimetableColumnCell)_columns[_firstShown];
			Rectangle contents = column.ContentsBounds;
			contents.Offset(column.Bounds.Location);
			length = column.SegmentSize;
			if (length <= 0)
				return false;

			bool vertical = Calendar.TimetableSettings.IsVertical;
			origin = vertical ? contents.Y : contents.X;
			count = Math.Min((vertical ? contents.Height : contents.Width) / length,
				TimeCellCount - TimeScroll);
			return count > 0;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The index of the first visible column, kept inside the columns while the scroll bars
		/// catch up with a change of their number.
		/// </summary>
		private int FirstColumn
		{
			get
			{
				int scroll = Calendar.TimetableSettings.IsVertical ? ScrollPosition.X : ScrollPosition.Y;
				return Math.Max(0, Math.Min(scroll, _columns.Count - VisibleColumns));
			}
		}

		private int VisibleColumns
		{
			get { return Math.Min(Calendar.GetTimetableRealVisibleColumns(), _columns.Count); }
		}

		private int TimeScroll
		{
			get { return Calendar.TimetableSettings.IsVertical ? ScrollPosition.Y : ScrollPosition.X; }
		}

		/// <summary>
		/// The number of time cells in a column, a partial last one included.
		/// </summary>
		private int TimeCellCount
		{
			get
			{
				TimetableSettings settings = Calendar.TimetableSettings;
				return (int)Math.Ceiling((settings.RealEndTime - settings.StartTime) * 60f /
					settings.CellTime.TotalSeconds);
			}
		}

		private int VisibleTimeCells
		{
			get
			{
				if (_shownCount == 0)
					return TimeCellCount;

				ICell column = _columns[_firstShown];
				return Math.Max(1, Calendar.TimetableSettings.IsVertical ?
					column.VisibleRowCount : column.VisibleColumnCount);
			}
		}

		public override IList<ICell> Children
		{
			get { return _columns; }
		}

		public override Rectangle HeaderBounds
		{
			get { return _headerBounds; }
		}

		/// <summary>
		/// The time cells across all visible columns; column resizing divides its width (or
		/// height, horizontally) among the visible columns.
		/// </summary>
		public override Rectangle ContentsBounds
		{
			get { return _contentsBounds; }
		}

		public override int RowCount
		{
			get { return Calendar.TimetableSettings.IsVertical ? TimeCellCount : _columns.Count; }
		}

		public override int ColumnCount
		{
			get { return Calendar.TimetableSettings.IsVertical ? _columns.Count : TimeCellCount; }
		}

		public override int VisibleRowCount
		{
			get { return Calendar.TimetableSettings.IsVertical ? VisibleTimeCells : VisibleColumns; }
		}

		public override int VisibleColumnCount
		{
			get { return Calendar.TimetableSettings.IsVertical ? VisibleColumns : VisibleTimeCells; }
		}

		#endregion
	}
}
