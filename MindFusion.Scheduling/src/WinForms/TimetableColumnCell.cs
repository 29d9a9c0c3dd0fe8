using System;
using System.Drawing;
using System.Collections.Generic;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// One day column of the timetable, optionally for one resource; lays out its headers and time
	/// cells and paints, hit-tests and scrolls them. Scroll position is shared with the parent
	/// cell.
	/// </summary>
	internal class TimetableColumnCell : Cell
	{
		// The phases in the painting of each cell
		private enum DrawCellType
		{
			/// <summary>
			/// Phases run in declaration order by Draw; each later phase paints over the earlier
			/// ones, so reordering changes what is visible.
			/// </summary>
			Normal,
			Working,
			Selected,
			CustomDraw,
			SelectionFrame
		}

		// components of the column cell
		private DateTime _date;
		/// <summary>
		/// -1 means no override: cell size comes from the settings; any other value fixes the
		/// number of rows that must fit the contents area.
		/// </summary>
		private int _visibleRows;
		private Resource _resource;
		private Rectangle _headerBounds;
		private Rectangle _dayHeaderBounds;
		private Rectangle _infoHeaderBounds;
		private Rectangle _contentsBounds;
		/// <summary>
		/// Number of whole-day item rows reserved in the day header; drives its height in
		/// UpdateBounds.
		/// </summary>
		private int _wholeDaysCount;
		/// <summary>
		/// When set, the headers are widened by one pixel toward the leading edge so their border
		/// overlaps the neighbouring edge.
		/// </summary>
		private bool _firstVisible;
		private int _index;
		private List<ITimeCell> timeCells;
		private List<ITimeCell> dayCells;
		private TimetableItemProcessor itemProcessor;
		private TimetableDayItemProcessor dayItemProcessor;

		public TimetableColumnCell(Calendar calendar, ICell parent, Rectangle bounds,
			DateTime date, Resource resource, int index)
			: base(calendar, parent)
		{
			// Only the date part is kept; every time offset below is added to midnight of this
			// day.
			this._date = date.Date;
			this._visibleRows = -1;
			this._resource = resource;
			this._index = index;
			this._firstVisible = false;

			// Rebuild must run before Bounds is assigned, because setting the bounds lays out the
			// time cells that Rebuild creates.
			Rebuild();

			Bounds = bounds;
		}

		// Draws the column cell
		public override void Draw(DrawContext context)
		{
			// first, paint the column background in the desired style
			TimetableSettings settings = Calendar.TimetableSettings;
			Style columnStyle = settings.Style;
			Painter painter = new Painter(context.Target, Calendar.ImageList, Calendar.ColorKey);

			// If the header is visible
			if (this._headerBounds.Width > 0 && this._headerBounds.Height > 0)
			{
				// Paint it
				painter.FillHeaderBackground(this._headerBounds, columnStyle, context.FillBrush);
				painter.DrawHeaderBorder(this._headerBounds, columnStyle);

				// get date format
				string text;
				// In grouped mode without reverse grouping the header names the resource instead
				// of the date.
				if (Calendar.IsGrouped && (settings.ReverseGrouping == State.Disabled))
				{
					text = Calendar.GetResourceName(_resource);
				}
				else
				{
					text = _date.ToString(
						settings.HeaderDateFormat,
						Calendar.GetFormatInfo()).Trim();
				}

				// paint it
				painter.DrawHeaderText(text, this._headerBounds, columnStyle);

				// raise event
				if (Calendar.ShouldRaiseDraw())
				{
					Calendar.RaiseDraw(
						CustomDrawElements.TimetableColumnHeader,
						columnStyle,
						this._headerBounds,
						text,
						context.Target,
						_index,
						_date,
						TimeSpan.Zero,
						TimeSpan.Zero,
						null,
						_resource);
				}
			}

			// Then paint the day header in the desired style
			// fetch all the items in the range of the column
			List<CalendarItem> visibleItems = Calendar.GetItems(GetFirstDate(), GetLastDate(), _resource);

			// Items are fetched once for the whole column range and shared by the day header and
			// the time cells.
			if (this._dayHeaderBounds.Width > 0 && this._dayHeaderBounds.Height > 0)
			{
				painter.FillBackground(this._dayHeaderBounds, settings.DayHeaderBrush, context.FillBrush);

				// raise event
				if (Calendar.ShouldRaiseDraw())
				{
					Calendar.RaiseDraw(
						CustomDrawElements.TimetableWholeDayHeader,
						columnStyle, _dayHeaderBounds,
						"",
						context.Target,
						_index,
						_date,
						TimeSpan.Zero,
						TimeSpan.Zero,
						null,
						_resource);
				}

				// Day items are only painted when the day header has a visible area.
				if (settings.EnableDayItems == State.Enabled)
				{
					// paint the whole-day items
					dayItemProcessor.Paint(painter, visibleItems, dayCells, true, context);
				}
			}

			// Paint the info header if visible
			if (this._infoHeaderBounds.Width > 0 && this._infoHeaderBounds.Height > 0)
			{
				painter.FillBackground(_infoHeaderBounds, settings.InfoHeaderBrush, context.FillBrush);

				// raise event
				if (Calendar.ShouldRaiseDraw())
				{
					Calendar.RaiseDraw(
						CustomDrawElements.TimetableInfoHeader,
						columnStyle, this._infoHeaderBounds,
						"",
						context.Target,
						_index,
						_date,
						TimeSpan.Zero,
						TimeSpan.Zero,
						null,
						_resource);
				}
			}

			// Clear the content
			DrawCells(context, painter, DrawCellType.Normal);

			// If the cell has a different style for the work time,
			// draw that over the background
			if (IsWorkDay)
				DrawCells(context, painter, DrawCellType.Working);

			// Then the cells with selected items in them
			DrawCells(context, painter, DrawCellType.Selected);

			// Raise the custom draw events for the cells
			DrawCells(context, painter, DrawCellType.CustomDraw);

			// Finally, draw the selection frame around selected cells
			DrawCells(context, painter, DrawCellType.SelectionFrame);

			// paint the visible items
			itemProcessor.Paint(painter, visibleItems, timeCells, settings.ShowPadding == State.Enabled, context);

			// Child cells are drawn last, on top of this column's content.
			base.Draw(context);
		}

		/// <summary>
		/// Paints one phase over the visible time cells, skipping those the phase does not apply
		/// to.
		/// </summary>
		private void DrawCells(DrawContext context, Painter painter, DrawCellType type)
		{
			// get some commonly used variables
			TimetableSettings settings = Calendar.TimetableSettings;
			Rectangle contentsRect = _contentsBounds;
			Selection selection = Calendar.Selection;
			int physSegmSize = SegmentSize;

			// calculate the number of cells to show with the desired style
			int columnWidth;
			// Integer division drops a partial trailing cell; e.g. 250 px at 24 px per cell gives
			// 10 cells.
			if (settings.IsVertical)
				columnWidth = contentsRect.Height / physSegmSize;
			else
				columnWidth = contentsRect.Width / physSegmSize;

			// give border size
			int borderWidth = settings.ColumnBandSize - 1;
			// The band strip is clamped to the contents thickness so the cell rectangle never gets
			// a negative size.
			if (settings.IsVertical)
			{
				if (borderWidth > contentsRect.Width)
					borderWidth = contentsRect.Width;
			}
			else
			{
				if (borderWidth > contentsRect.Height)
					borderWidth = contentsRect.Height;
			}

			// calculate the which style to use
			Style style;
			// Working cells fall back to the plain cell style when no work-time style is set or
			// work time is hidden.
			if ((type == DrawCellType.Working) &&
				(settings.WorkTimeCellStyle != null))
			{
				if (settings.ShowWorkTime == State.Enabled)
					style = settings.WorkTimeCellStyle;
				else
					style = settings.CellStyle;
			}
			else
				style = settings.CellStyle;

			// find if we should use the special selection style
			if (type == DrawCellType.Selected || type == DrawCellType.SelectionFrame)
			{
				// The selection style is layered over the base style, so unset values inherit from
				// it.
				if (selection.SelectedElementsStyle != null)
					style = new Style(selection.SelectedElementsStyle, style);
			}

			// calculate the visible start index
			int startDate;
			if (settings.IsVertical)
				startDate = ScrollPosition.Y;
			else
				startDate = ScrollPosition.X;

			// calculate when the visible time cells should stop
			TimeSpan endTime = TimeSpans.FromMinutes(settings.RealEndTime);

			// draw the cells
			for (int i = 0; i < columnWidth; i++)
			{
				// find the index of the cell
				int index = i + startDate;

				// find what time that start index corresponds to
				// if it has gone out of bounds, no need to continue
				TimeSpan dt = TimeSpans.FromMinutes(settings.StartTime) +
					new TimeSpan(settings.CellTime.Ticks * index);
				// Stops at the real end time even if more cells would fit on screen.
				if (dt >= endTime)
					break;

				// get the first and last date of the corresponding cell
				DateTime cellStart = _date.Date + dt;
				// cellEnd is one second before the next cell starts, so adjacent cells do not share an
				// end point in the range tests.
				DateTime cellEnd = cellStart + settings.CellTime - TimeSpans.FromSeconds(1);


				// should the current cell be partially or completely selected?
				bool partiallySelected = false;
				bool completelySelected = false;
				if (this.Calendar.TimetableSettings.EnableSnapping == State.Enabled)
				{
					IList<DateTime> selRanges = selection.Ranges;
					// Ranges is read as flat start/end pairs in ascending order; the early break
					// relies on that order.
					for (int j = 0; j < selRanges.Count; j += 2)
					{
						DateTime r1 = selRanges[j];
						DateTime r2 = selRanges[j + 1];

						// the cell is after the range
						if (cellStart >= r2) { continue; }
						if (cellEnd <= r1) break;

						// the cell is inside the range
						if (r1 <= cellStart && cellEnd <= r2)
						{
							completelySelected = true;
							break;
						}

						// the cell is partially in the range
						partiallySelected = true;
						break;
					}
				}
				else
				{
					// Without snapping a cell counts as fully selected when either of its ends is
					// selected.
					completelySelected =
						selection.Contains(cellStart) || selection.Contains(cellEnd);
				}

				// if the cell is not in a selected resource, don't show it as selected at all
				if (!Calendar.IsResourceSelected(_resource))
				{
					completelySelected = false;
					partiallySelected = false;
				}

				// if we are not drawing selected cells, don't draw those that are
				// if we are drawing selected cells, don't draw the unselected ones
				if (type != DrawCellType.CustomDraw)
				{
					if (type == DrawCellType.Selected || type == DrawCellType.SelectionFrame)
					{
						if (!completelySelected && !partiallySelected) continue;
					}
					else
					{
						// when drawing non-working cells, don't draw
						// the ones intersecting with the working times
						bool intersects = false;
						// Work time is compared as offsets from midnight; a cell touching the
						// work-time span at either end counts as working.
						if (IsWorkDay)
						{
							// check the same day
							TimeSpan x1 = dt;
							TimeSpan x2 = x1 + settings.CellTime;
							TimeSpan y1 = TimeSpans.FromHours(settings.WorkTimeStartHour);
							TimeSpan y2 = TimeSpans.FromHours(settings.RealWorkTimeEndHour);

							if ((x1 <= y1 && x2 > y1) || (x1 < y2 && x2 >= y2) ||
								(x1 >= y1 && x2 <= y2))
							{
								intersects = true;
							}
							else
							// if there's time between 12am and end time, check next day
							if (settings.StartTime >= settings.EndTime ||
								settings.EndTime >= 1440)
							{
								y1 += TimeSpans.Day;
								y2 += TimeSpans.Day;

								if ((x1 <= y1 && x2 > y1) || (x1 < y2 && x2 >= y2) ||
									(x1 >= y1 && x2 <= y2))
								{
									intersects = true;
								}
							}
						}

						if (type == DrawCellType.Working)
						{
							if (!intersects) continue;
						}
						else
						{
							if (intersects) continue;
						}
					}
				}


				// calculate the cell borders
				int borderH;
				// Every cell but the last overlaps the next by one pixel so borders are shared
				// rather than doubled.
				if (i == columnWidth - 1)
					borderH = 0;
				else
					borderH = 1;

				Rectangle cellRect = Rectangle.Empty;
				if (settings.IsVertical)
					cellRect = new Rectangle(contentsRect.X + borderWidth,
						contentsRect.Y + i * physSegmSize, contentsRect.Width - borderWidth,
						physSegmSize + borderH);
				else
				{
					// In right-to-left horizontal mode the rectangle stays empty.
					if (!Calendar.IsRightToLeft)
						cellRect = new Rectangle(contentsRect.Left + i * physSegmSize,
							contentsRect.Y + borderWidth, physSegmSize + borderH,
							contentsRect.Height - borderWidth);
				}

				CustomBrushes customBrushes =
					Calendar.GetResourceBrushes(_resource);
				MindFusion.Drawing.Brush resourceBrush = null;
				if (customBrushes != null)
				{
					// Resource brushes replace the style fill only in the Normal and Working
					// phases.
					if (type == DrawCellType.Normal)
						resourceBrush = customBrushes.PrimaryBrush;
					else if (type == DrawCellType.Working)
						resourceBrush = customBrushes.SecondaryBrush;
				}

				// calculate what part of the space is selected
				if (partiallySelected &&
					(type == DrawCellType.Selected || type == DrawCellType.SelectionFrame))
				{
					IList<DateTime> selRanges = selection.Ranges;
					for (int j = 0; j < selRanges.Count; j += 2)
					{
						DateTime r1 = selRanges[j];
						DateTime r2 = selRanges[j + 1];

						if (cellStart < r1 && r1 <= cellEnd || cellStart <= r2 && r2 < cellEnd)
						{
							if (r1 < cellStart) r1 = cellStart;
							if (r2 > cellEnd) r2 = cellEnd;

							// Pixel offsets of the selected slice inside the cell; e.g. a
							// 30-minute cell of 24 px selected from its 15th minute gives px1 ≈
							// 12.
							int px1 = (
								(int)Math.Round((double)(r1.Ticks - cellStart.Ticks) /
								(double)(cellEnd.Ticks - cellStart.Ticks) * physSegmSize));
							int px2 = (
								(int)Math.Round((double)(r2.Ticks - cellStart.Ticks) /
								(double)(cellEnd.Ticks - cellStart.Ticks) * physSegmSize));
							Rectangle psr = Rectangle.Empty;
							if (settings.IsVertical)
								psr = new Rectangle(contentsRect.X + borderWidth,
									contentsRect.Y + i * physSegmSize + px1, contentsRect.Width - borderWidth,
									px2 - px1 + borderH);
							else
							{
								if (!Calendar.IsRightToLeft)
									psr = new Rectangle(contentsRect.Left + i * physSegmSize + px1,
										contentsRect.Y + borderWidth, px2 - px1 + borderH,
										contentsRect.Height - borderWidth);
							}

							if (type == DrawCellType.Selected)
							{
								if (resourceBrush != null)
									painter.FillBackground(psr, resourceBrush, context.FillBrush);
								else
									painter.FillBackground(psr, style, context.FillBrush);

								painter.DrawBorder(psr, style);
							}
							else
							{
								if (this.Calendar.Selection.Style == SelectionStyle.FocusFrame)
								{
									// The frame gets its opening edge only where the selection
									// starts here rather than continuing from the previous cell.
									bool first;
									if (r1 <= cellStart)
										if (i == 0) first = true;
										else first = !selection.Contains(cellStart - TimeSpans.FromSeconds(1));
									else
										first = true;
									bool last;
									if (r2 >= cellEnd)
										if (i == RealVisibleRowCount - 1) last = true;
										else last = !selection.Contains(cellEnd + TimeSpans.FromSeconds(1));
									else
										last = true;

									// The frame is shrunk so the pen stays inside the cell and
									// does not cover the shared border.
									Rectangle frameRect = psr;
									frameRect.Width -= 1;
									frameRect.Height -= 1;
									frameRect.Inflate(-1, -1);
									DrawSelectionFrame(painter, frameRect, first, last);
								}
							}
						}
					}
				}
				else if (type != DrawCellType.CustomDraw && type != DrawCellType.SelectionFrame)
				{
					if (resourceBrush != null)
						painter.FillBackground(cellRect, resourceBrush, context.FillBrush);
					else
						painter.FillBackground(cellRect, style, context.FillBrush);

					painter.DrawBorder(cellRect, style);
				}
				else if (type == DrawCellType.CustomDraw && Calendar.ShouldRaiseDraw())
				{
					Calendar.RaiseDraw(
						CustomDrawElements.TimetableCell,
						style,
						cellRect,
						"",
						painter.Target,
						0,
						_date,
						dt,
						dt + settings.CellTime,
						null,
						_resource);
				}

				if (type == DrawCellType.SelectionFrame)
				{
					if (this.Calendar.Selection.Style == SelectionStyle.FocusFrame &&
						!partiallySelected)
					{
						bool first;
						if (i == 0) first = true;
						else first = !selection.Contains(cellStart - TimeSpans.FromSeconds(1));
						bool last;
						// The last-row check uses the visible row count, so a selection continuing
						// off screen still gets a closing edge on the last visible row.
						if (i == RealVisibleRowCount - 1) last = true;
						else last = !selection.Contains(cellEnd + TimeSpans.FromSeconds(1));

						Rectangle frameRect = cellRect;
						frameRect.Width -= 1;
						frameRect.Height -= 1;
						frameRect.Inflate(-1, -1);
						DrawSelectionFrame(painter, frameRect, first, last);
					}
				}
			}
		}

		// Draws a frame that fits in the passed rectangle
		private void DrawSelectionFrame(Painter painter, Rectangle frameRect,
			bool first, bool last)
		{
			TimetableSettings settings = this.Calendar.TimetableSettings;
			Pen pen = this.Calendar.Selection.Pen;

			if (settings.IsVertical)
			{
				// Side lines extend one pixel past open ends so consecutive cell frames join into
				// one continuous outline.
				painter.Target.DrawLine(pen,
					new Point(frameRect.Left, frameRect.Top - (first ? 0 : 1)),
					new Point(frameRect.Left, frameRect.Bottom + (last ? 0 : 1)));

				painter.Target.DrawLine(pen,
					new Point(frameRect.Right, frameRect.Top - (first ? 0 : 1)),
					new Point(frameRect.Right, frameRect.Bottom + (last ? 0 : 1)));

				if (first)
				{
					painter.Target.DrawLine(pen,
						new Point(frameRect.Left, frameRect.Top),
						new Point(frameRect.Right, frameRect.Top));
				}

				if (last)
				{
					painter.Target.DrawLine(pen,
						new Point(frameRect.Left, frameRect.Bottom),
						new Point(frameRect.Right, frameRect.Bottom));
				}
			}
			else
			{
				painter.Target.DrawLine(pen,
					new Point(frameRect.Left - (first ? 0 : 1), frameRect.Top),
					new Point(frameRect.Right + (last ? 0 : 1), frameRect.Top));

				painter.Target.DrawLine(pen,
					new Point(frameRect.Left - (first ? 0 : 1), frameRect.Bottom),
					new Point(frameRect.Right + (last ? 0 : 1), frameRect.Bottom));

				if (first)
				{
					painter.Target.DrawLine(pen,
						new Point(frameRect.Left, frameRect.Top),
						new Point(frameRect.Left, frameRect.Bottom));
				}

				if (last)
				{
					painter.Target.DrawLine(pen,
						new Point(frameRect.Right, frameRect.Top),
						new Point(frameRect.Right, frameRect.Bottom));
				}
			}
		}

		public override Rectangle GetElementRectangle(CalendarElement element, int index)
		{
			// if the element is the current one, return its bounds
			// otherwise, try them in the child cells
			if (_index == index)
			{
				if (element == CalendarElement.TimetableHeader)
				{
					return ToGlobal(this, this._headerBounds);
				}
				else
					if (element == CalendarElement.TimetableDayHeader)
					{
						return ToGlobal(this, _dayHeaderBounds);
					}
					else
						if (element == CalendarElement.TimetableInfoHeader)
						{
							return ToGlobal(this, _infoHeaderBounds);
						}
			}

			return base.GetElementRectangle(element, index);
		}

		// Determines what lies at the passed point
		public override void HitTest(Point point, HitTestInfo info)
		{
			TimetableSettings settings = Calendar.TimetableSettings;
			// The resource is recorded first so every result below carries it.
			Calendar.SetResourceToHitTestInfo(info, _resource);

			Rectangle contentsRect = _contentsBounds;
			int physicalSegmentSize = SegmentSize;

			int startDate;
			if (settings.IsVertical)
				startDate = ScrollPosition.Y;
			else
				startDate = ScrollPosition.X;

			List<CalendarItem> visibleItems =
				this.Calendar.GetItems(GetFirstDate(), GetLastDate(), _resource);

			if (info.TestItems)
			{
				// Items are tested before headers and cells so an item under the pointer wins;
				// ShouldStop then skips the header tests.
				itemProcessor.HitTest(point, info, visibleItems, timeCells,
					settings.ShowPadding == State.Enabled);

				if (info.Item != null)
				{
					info.ItemBounds = ToGlobal(this, info.ItemBounds);
					info.ItemBoundsNoBands = ToGlobal(this, info.ItemBoundsNoBands);
				}
			}

			if (!info.ShouldStop)
			{
				if (_headerBounds.Contains(point.X, point.Y))
				{
					if (settings.IsVertical)
					{
						// A 5-pixel strip at either edge of the header reports a column resize
						// instead of a header hit.
						if ((_headerBounds.Left <= point.X && point.X <= _headerBounds.Left + 5) ||
							(_headerBounds.Right - 5 <= point.X && point.X <= _headerBounds.Right))
						{
							info.Result |= HitTestResults.TimetableColumnResize;
						}
						else
						{
							info.Result |= HitTestResults.TimetableColumnHeader;
						}
					}
					else
					{
						if ((_headerBounds.Top <= point.Y && point.Y <= _headerBounds.Top + 5) ||
							(_headerBounds.Bottom - 5 <= point.Y && point.Y <= _headerBounds.Bottom))
						{
							info.Result |= HitTestResults.TimetableColumnResize;
						}
						else
						{
							info.Result |= HitTestResults.TimetableColumnHeader;
						}
					}

					Rectangle r = _headerBounds;

					// calculate hit information
					info.Date = _date;
					info.EndDate = info.Date + settings.CellTime;
					info.Bounds = ToGlobal(this, r);

					if (_resource != null && settings.ReverseGrouping == State.Disabled)
						info.Text = this.Calendar.GetResourceName(_resource);
					else
						info.Text = _date.Date.ToString(
							this.Calendar.TimetableSettings.HeaderDateFormat,
							this.Calendar.GetFormatInfo()).Trim();

					info.ShouldStop = true;
					return;
				}
				else
					if (_dayHeaderBounds.Width > 0 && _dayHeaderBounds.Height > 0 &&
						_dayHeaderBounds.Contains(point.X, point.Y))
					{
						info.Result |= HitTestResults.TimetableWholeDayHeader;
						info.Bounds = ToGlobal(this, _dayHeaderBounds);
						info.Date = _date;
						info.EndDate = info.Date + settings.CellTime;
						info.ShouldStop = true;

						if (info.TestItems)
						{
							if (settings.EnableDayItems == State.Enabled)
								dayItemProcessor.HitTest(point, info, visibleItems,
									dayCells, true);

							if (info.Item != null)
							{
								info.ItemBounds = ToGlobal(this, info.ItemBounds);
								info.ItemBoundsNoBands = ToGlobal(this, info.ItemBoundsNoBands);
							}

							// The day item processor may report these header flags with local
							// bounds; they are converted to global coordinates here.
							if ((info.Result & HitTestResults.TimetableInfoHeader) > 0 ||
								(info.Result & HitTestResults.TimetableWholeDayHeader) > 0)
							{
								info.Bounds = ToGlobal(this, info.Bounds);
							}
						}
						return;
					}
					else
					{
						if (_infoHeaderBounds.Width > 0 && _infoHeaderBounds.Height > 0 &&
							_infoHeaderBounds.Contains(point.X, point.Y))
						{
							info.Result |= HitTestResults.TimetableInfoHeader;
							info.Bounds = ToGlobal(this, this._infoHeaderBounds);
							info.Date = this._date;
							info.EndDate = info.Date + settings.CellTime;
							info.ShouldStop = true;
							return;
						}
					}
			}

			// if the point is outside the actual contents, return
			if (!contentsRect.Contains(point.X, point.Y))
			{
				return;
			}

			// find rel. loc. of cell
			int cellIndex = 0, pixelOffset = 0;
			if (settings.IsVertical)
			{
				// cellIndex is the absolute cell index including the scroll offset; pixelOffset is the pixel offset
				// inside that cell.
				cellIndex = (point.Y - contentsRect.Y) / physicalSegmentSize + startDate;
				pixelOffset = (point.Y - contentsRect.Y) % physicalSegmentSize;
			}
			else
				if (!Calendar.IsRightToLeft)
				{
					cellIndex = (point.X - contentsRect.Left) / physicalSegmentSize + startDate;
					pixelOffset = (point.X - contentsRect.Left) % physicalSegmentSize;
				}

			// make sure the point is within the visible time cells
			int totalHours = settings.RealEndTime - settings.StartTime;
			// Points beyond the last cell are clamped onto it.
			int totalCells = (int)Math.Ceiling(totalHours * 60f / settings.CellTime.TotalSeconds);
			if (cellIndex >= totalCells)
				cellIndex = totalCells - 1;

			// find the bounds of the minute cell under the pointer
			TimeSpan maxTime = TimeSpans.FromMinutes(settings.RealEndTime);
			TimeSpan cellStartTime = TimeSpans.FromMinutes(settings.StartTime) +
				new TimeSpan(settings.CellTime.Ticks * cellIndex);
			TimeSpan exactTime = cellStartTime;
			// ExactDate interpolates within the cell; e.g. 12 px into a 24 px, 30-minute cell adds
			// 15 minutes.
			exactTime += new TimeSpan((long)((double)pixelOffset / physicalSegmentSize * settings.CellTime.Ticks));

			// make sure the times won't exceed maximum
			if (cellStartTime > maxTime) cellStartTime = maxTime;
			if (exactTime > maxTime) exactTime = maxTime;

			Rectangle cellRect;
			if (settings.IsVertical)
				cellRect = new Rectangle(contentsRect.X,
					contentsRect.Y + (cellIndex - startDate) * physicalSegmentSize, contentsRect.Width,
					physicalSegmentSize);
			else
				cellRect = new Rectangle(contentsRect.X + (cellIndex - startDate) * physicalSegmentSize,
					contentsRect.Y, physicalSegmentSize, contentsRect.Height);

			// An item hit may already have set Date; it is kept then.
			if (info.Date == DateTime.MinValue)
			{
				info.Date = _date.Date;
				info.Date += cellStartTime;
			}
			info.EndDate = info.Date + settings.CellTime;
			info.ExactDate = this._date.Date;
			info.ExactDate += exactTime;

			info.Result |= HitTestResults.TimetableCell;

			// calculate the bounds and fill out the info structure
			info.Bounds = ToGlobal(this, cellRect);
			info.ShouldStop = true;
			info.Index = cellIndex;
		}

		public override void GetVisibleItems(ItemCollection result)
		{
			TimetableSettings settings = Calendar.TimetableSettings;

			List<CalendarItem> visibleItems =
				this.Calendar.GetItems(GetFirstDate(), GetLastDate(), _resource);

			// Day items are only collected when enabled, matching Draw.
			itemProcessor.Collect(visibleItems, timeCells,
				settings.ShowPadding == State.Enabled, result);
			if (settings.EnableDayItems == State.Enabled)
			{
				dayItemProcessor.Collect(visibleItems, dayCells, true, result);
			}

			base.GetVisibleItems(result);
		}

		public override Rectangle GetItemRectangle(Item item)
		{
			TimetableSettings settings = Calendar.TimetableSettings;
			Rectangle itemRect = Rectangle.Empty;

			List<CalendarItem> visibleItems =
				this.Calendar.GetItems(GetFirstDate(), GetLastDate(), _resource);

			// Time-cell items are tried first; the day header is tried only if that fails.
			if (itemProcessor.GetBounds(item, visibleItems, timeCells,
				settings.ShowPadding == State.Enabled, ref itemRect))
			{
				return ToGlobal(this, itemRect);
			}

			itemRect = Rectangle.Empty;
			if (settings.EnableDayItems == State.Enabled &&
				dayItemProcessor.GetBounds(item, visibleItems, dayCells, true, ref itemRect))
			{
				return ToGlobal(this, itemRect);
			}

			return base.GetItemRectangle(item);
		}

		public override void Accept(ICellVisitor visitor)
		{
			visitor.VisitTimetableColumnCell(this);
		}

		// When something has changed
		public override void Rebuild()
		{
			// Time cells are recreated before the base rebuild so children see the new cells.
			CreateTimeCells();

			// do default rebuild
			base.Rebuild();
		}

		// Recreates the time cells
		private void CreateTimeCells()
		{
			TimetableSettings settings = Calendar.TimetableSettings;

			// create the normal cells
			timeCells = new List<ITimeCell>();

			int totalHours = settings.RealEndTime - settings.StartTime;
			// Rounded up so a partial last interval still gets a cell.
			int segments = (int)Math.Ceiling(totalHours * 60f / settings.CellTime.TotalSeconds);

			DateTime start = this.GetFirstDate();
			DateTime end = start.Add(settings.CellTime);
			for (int i = 0; i < segments; i++)
			{
				timeCells.Add(new CalendarTimeCell(start, end));
				start = end;
				end = start.Add(settings.CellTime);
			}

			dayCells = new List<ITimeCell>();
			DateTime dayStart = this._date;
			DateTime dayEnd = dayStart + TimeSpans.Day;

			// if the start time is greater or equal to the end time
			// make the date block occupy the next day
			bool extendToNextDay = settings.StartTime >= settings.EndTime;
			// When the start time is not before the end time the column spans midnight, so the day
			// block is shifted to start at the start time.
			if (extendToNextDay)
			{
				dayStart += TimeSpans.FromMinutes(settings.StartTime);
				dayEnd += TimeSpans.FromMinutes(settings.StartTime);
			}

			dayCells.Add(new CalendarTimeCell(dayStart, dayEnd, _dayHeaderBounds));
		}

		// Updates the bounds of the internal cells
		private void UpdateTimeCellBounds()
		{
			TimetableSettings settings = Calendar.TimetableSettings;
			ItemSettings itemSettings = Calendar.ItemSettings;

			int physicalSegments;
			int startOffset;
			if (settings.IsVertical)
			{
				physicalSegments = _contentsBounds.Height / SegmentSize;
				startOffset = ScrollPosition.Y;
			}
			else
			{
				physicalSegments = _contentsBounds.Width / SegmentSize;
				startOffset = ScrollPosition.X;
			}

			// go through the normal time cells and give
			// them a bounding rectangle
			for (int i = 0; i < timeCells.Count; i++)
			{
				Rectangle r = new Rectangle(
					_contentsBounds.X,
					_contentsBounds.Y, 0, 0);

				// only visible cells have rect
				if (i >= startOffset && i < startOffset + physicalSegments)
				{
					if (settings.IsHorizontal)
					{
						r.X = _contentsBounds.Left + (i - startOffset) * SegmentSize;
						r.Width = SegmentSize;
						r.Y = _contentsBounds.Top;
						r.Height = _contentsBounds.Height;

						// ItemOffset leaves room at the leading side of each cell for the column
						// band.
						r.Y += settings.ItemOffset;
						r.Height -= settings.ItemOffset;
					}
					else
					{
						r.X = _contentsBounds.Left;
						r.Width = _contentsBounds.Width;
						r.Y = _contentsBounds.Top + (i - startOffset) * SegmentSize;
						r.Height = SegmentSize;

						r.X += settings.ItemOffset;
						r.Width -= settings.ItemOffset;
					}
				}

				(this.timeCells[i] as CalendarTimeCell).Bounds = r;
			}

			// give bounding rectangle to the date block cell(s) of the cell
			Rectangle dateBlockCell = itemSettings.ApplyPadding(
				_dayHeaderBounds);

			(this.dayCells[0] as CalendarTimeCell).Bounds = dateBlockCell;
		}

		// Recalculates the bounding rectangles of the cell's components
		public override void UpdateBounds()
		{
			Rectangle cell = ClientBounds;
			TimetableSettings settings = Calendar.TimetableSettings;

			// If the bounds are empty, make all inner areas empty
			if (cell.Width == 0 || cell.Height == 0)
			{
				_headerBounds = Rectangle.Empty;
				_dayHeaderBounds = Rectangle.Empty;
				_infoHeaderBounds = Rectangle.Empty;
				_contentsBounds = Rectangle.Empty;

				return;
			}

			MindFusion.Drawing.GraphicsEx graphicsEx =
				new MindFusion.Drawing.GraphicsEx(Calendar.CreateGraphics());
			Style columnStyle = settings.Style;

			// fetch some commonly used variables
			Font columnFont = columnStyle.HeaderFont;
			if (Calendar.IsGrouped)
			{
				columnFont = columnStyle.Font;
			}

			// calculate the bounds of the whole header
			// is it visible at all?
			this._headerBounds = Rectangle.Empty;
			int size;
			if (Calendar.IsGrouped)
				size = settings.SubHeaderSize;
			else
				size = settings.MainHeaderSize;
			// A header size of 0 means size it to the font height plus 4 pixels.
			if (size == 0 && columnFont != null)
				size = graphicsEx.GetFontHeight(columnFont) + 4;

			if (size > 0)
			{
				if (settings.IsVertical)
				{
					// if the actual size is greater than the view's size, make it smaller
					if (size > cell.Height)
					{
						size = cell.Height;
					}
					// calculate the bounds of the header
					this._headerBounds =
						new Rectangle(cell.X, cell.Y, cell.Width, size);
					// put the scrolling bounds just after the header
					// so that they would point to the data content
					cell.Y += size;
					cell.Height -= size;
				}
				else
				{
					// if the actual size is greater than the view's size, make it smaller
					if (size > cell.Width)
						size = cell.Width;
					// calculate the bounds of the header
					if (!Calendar.IsRightToLeft)
					{
						this._headerBounds =
							new Rectangle(cell.X, cell.Y, size, cell.Height);
						// put the scrolling bounds just after the header
						// so that they would point to the data content
						cell.X += size;
						cell.Width -= size;
					}
				}
			}

			// calculate the bounds of the day header
			this._dayHeaderBounds = Rectangle.Empty;
			if (settings.ShowDayHeader == State.Enabled)
			{
				ItemSettings itemSettings = Calendar.ItemSettings;

				// determine the initial size of the bounding rectangle
				size = _wholeDaysCount * (itemSettings.Size + itemSettings.Spacing) -
					itemSettings.Spacing;
				size += itemSettings.Padding * 2;

				// if the actual smaller than the minimum, make it bigger
				if (size < settings.DayHeaderMinSize)
					size = settings.DayHeaderMinSize;

				// calculate how many cells will fit
				int defaultSegmentSize = GetSegmentSizeBasedOn(cell.Width - size,
					cell.Height - size);

				// add the appropriate amount to the column day header
				// that will compensate for the unused space
				if (settings.UseZoom == State.Enabled)
				{
					int totalHours = settings.RealEndTime - settings.StartTime;
					int totalPossibleCells = (int)Math.Ceiling(totalHours * 60f /
						settings.CellTime.TotalSeconds);

					int totalAppearingCells;
					if (settings.IsVertical)
						totalAppearingCells = (cell.Height - size) / defaultSegmentSize;
					else
						totalAppearingCells = (cell.Width - size) / defaultSegmentSize;

					if (totalAppearingCells > totalPossibleCells)
						size += (totalAppearingCells - totalPossibleCells) * defaultSegmentSize;
				}

				// if there's unused space, add it to the header
				int unusedSpace = 0;
				// The remainder of the content length modulo the cell size goes to the day header,
				// so the contents area holds whole cells only.
				if (defaultSegmentSize != 0)
				{
					if (settings.IsVertical)
						unusedSpace = (cell.Height - size) % defaultSegmentSize;
					else
						unusedSpace = (cell.Width - size) % defaultSegmentSize;
				}
				size += unusedSpace;

				// calculate the bounding rectangle of the day block
				if (settings.IsVertical)
				{
					// convert the size into a physical form
					if (size > cell.Height)
						size = cell.Height;

					// calculate the bounds of the header
					this._dayHeaderBounds =
						new Rectangle(cell.X, cell.Y, cell.Width, size);
					// put the scrolling bounds just after the header
					// so that they would point to the data content
					cell.Y += size;
					cell.Height -= size;
				}
				else
				{
					// convert the size into a physical form
					if (size > cell.Width)
						size = cell.Width;

					// calculate the bounds of the header
					if (!Calendar.IsRightToLeft)
					{
						this._dayHeaderBounds =
							new Rectangle(cell.X, cell.Y, size, cell.Height);
						// put the scrolling bounds just after the header
						// so that they would point to the data content
						cell.X += size;
						cell.Width -= size;
					}
				}
			}

			// calculate the bounding rectangle of the info header
			this._infoHeaderBounds = Rectangle.Empty;
			if (settings.ShowInfoHeader == State.Enabled)
			{
				size = settings.InfoHeaderSize;

				// calculate the bounding rectangle of the info header
				if (settings.IsVertical)
				{
					// convert the size into a physical form
					if (size > cell.Height)
						size = cell.Height;

					// calculate the bounds of the header
					this._infoHeaderBounds =
						new Rectangle(cell.X, cell.Y, cell.Width, size);
					// put the scrolling bounds just after the header
					// so that they would point to the data content
					cell.Y += size;
					cell.Height -= size;
				}
				else
				{
					// convert the size into a physical form
					if (size > cell.Width)
						size = cell.Width;

					// calculate the bounds of the header
					if (!Calendar.IsRightToLeft)
					{
						this._infoHeaderBounds =
							new Rectangle(cell.X, cell.Y, size, cell.Height);
						// put the scrolling bounds just after the header
						// so that they would point to the data content
						cell.X += size;
						cell.Width -= size;
					}
				}
			}

			// calculate the bounds of the contents
			this._contentsBounds = cell;
			if (this._firstVisible)
			{
				if (settings.IsVertical)
				{
					this._headerBounds.X -= 1;
					this._headerBounds.Width += 1;
					this._dayHeaderBounds.X -= 1;
					this._dayHeaderBounds.Width += 1;
					this._infoHeaderBounds.X -= 1;
					this._infoHeaderBounds.Width += 1;
				}
				else
				{
					this._headerBounds.Y -= 1;
					this._headerBounds.Height += 1;
					this._dayHeaderBounds.Y -= 1;
					this._dayHeaderBounds.Height += 1;
					this._infoHeaderBounds.Y -= 1;
					this._infoHeaderBounds.Height += 1;
				}
			}

			// Layout must be finished before the time cells get their bounds.
			graphicsEx.Dispose();
			UpdateTimeCellBounds();

			itemProcessor = new TimetableItemProcessor(
				this.Calendar, settings.Orientation);

			Orientation otherDirection;
			// Day items are laid out across the other axis from the time cells.
			if (settings.IsHorizontal)
				otherDirection = Scheduling.WinForms.Orientation.Vertical;
			else
				otherDirection = Scheduling.WinForms.Orientation.Horizontal;
			dayItemProcessor = new TimetableDayItemProcessor(
				this.Calendar, otherDirection);
		}

		public override DateTime GetFirstDate()
		{
			TimetableSettings settings = Calendar.TimetableSettings;

			return _date + TimeSpans.FromMinutes(settings.StartTime);
		}

		public override DateTime GetFirstEndDate()
		{
			return GetFirstDate() + Calendar.TimetableSettings.CellTime;
		}

		public override DateTime GetLastStartDate()
		{
			return GetLastDate() - Calendar.TimetableSettings.CellTime;
		}

		public override DateTime GetLastDate()
		{
			TimetableSettings settings = Calendar.TimetableSettings;

			// RealEndTime may exceed a day, so the last date can fall on the next calendar day.
			return _date + TimeSpans.FromMinutes(settings.RealEndTime);
		}

		public override bool Contains(DateTime date)
		{
			// Seconds are dropped before comparing, and both ends are inclusive.
			DateTime d = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0);
			return GetFirstDate() <= d && d <= GetLastDate();
		}

		public override DateTime GetFirstVisibleDate()
		{
			TimetableSettings settings = Calendar.TimetableSettings;
			TimeSpan tsScroll;

			if (settings.IsVertical)
				tsScroll = new TimeSpan(settings.CellTime.Ticks * ScrollPosition.Y);
			else
				tsScroll = new TimeSpan(settings.CellTime.Ticks * ScrollPosition.X);

			return _date + TimeSpans.FromMinutes(settings.StartTime)+tsScroll;
		}

		public override DateTime GetLastVisibleDate()
		{
			TimetableSettings settings = Calendar.TimetableSettings;
			TimeSpan tsVisible;

			int visibleCells;
			if (settings.IsVertical)
			{
				visibleCells = _contentsBounds.Height / SegmentSize;
				tsVisible = new TimeSpan(settings.CellTime.Ticks * (ScrollPosition.Y + visibleCells));
			}
			else
			{
				visibleCells = _contentsBounds.Width / SegmentSize;
				tsVisible = new TimeSpan(settings.CellTime.Ticks * (ScrollPosition.X + visibleCells));
			}

			return _date +  TimeSpans.FromMinutes(settings.StartTime) +tsVisible;
		}

		public override bool EnsureVisible(DateTime date, Resource param, Item item)
		{
			// Returns false without scrolling when the date is already in view.
			if (GetFirstVisibleDate() <= date && date < GetLastVisibleDate())
			{
				return false;
			}

			TimetableSettings settings = Calendar.TimetableSettings;
			TimeSpan tsStartDate = TimeSpans.FromMinutes(settings.StartTime);
			TimeSpan tsTargetCellDate = (date - _date);
			// A time before the start time is taken to belong to the part of the column after
			// midnight.
			if (tsTargetCellDate < tsStartDate)
				tsTargetCellDate += TimeSpans.Day;

			int index = (int)((tsTargetCellDate.Ticks - tsStartDate.Ticks) / settings.CellTime.Ticks);

			int newTop;
			if (settings.IsVertical)
			{
				newTop = ScrollPosition.Y;
				// Scrolling forward puts the target on the last visible row; scrolling back puts
				// it on the first.
				if (newTop < index)
					newTop = index - VisibleRowCount + 1;
				else
					newTop = index;
				ScrollPosition = new Point(ScrollPosition.X, newTop);
			}
			else
			{
				newTop = ScrollPosition.X;
				if (newTop < index)
					newTop = index - VisibleColumnCount + 1;
				else
					newTop = index;
				ScrollPosition = new Point(newTop, ScrollPosition.Y);
			}

			return base.EnsureVisible(date, param, item);
		}

		public override void OverrideVisibleRange(int rows, int columns)
		{
			base.OverrideVisibleRange(rows, columns);
			this._visibleRows = rows;
		}

		public override Rectangle HeaderBounds
		{
			get
			{
				return this._headerBounds;
			}
		}

		public override Rectangle ContentsBounds
		{
			get
			{
				return this._contentsBounds;
			}
		}

		// Properties
		public int SegmentSize
		{
			get
			{
				TimetableSettings settings = Calendar.TimetableSettings;
				// With a fixed row count the segment size is the contents length divided evenly,
				// remainder dropped.
				if (_visibleRows == -1)
				{
					if (settings.IsVertical)
						return settings.GetCellSize(this._contentsBounds.Height);
					else
						return settings.GetCellSize(this._contentsBounds.Width);
				}
				else
				{
					if (settings.IsVertical)
						return this._contentsBounds.Height / _visibleRows;
					else
						return this._contentsBounds.Width / _visibleRows;
				}
			}
		}

		/// <summary>
		/// Same rule as SegmentSize but for a proposed space, used before the contents area is
		/// known.
		/// </summary>
		private int GetSegmentSizeBasedOn(int spaceWidth, int spaceHeight)
		{
			TimetableSettings settings = Calendar.TimetableSettings;

			int size;
			if (settings.IsVertical)
				size = spaceHeight;
			else
				size = spaceWidth;

			if (_visibleRows == -1)
			{
				return settings.GetCellSize(size);
			}
			else
			{
				return size / _visibleRows;
			}
		}

		public override int VisibleRowCount
		{
			get
			{
				return (Calendar.TimetableSettings.IsVertical) ?
					RealVisibleRowCount : RealVisibleColumnCount;
			}
		}

		private int RealVisibleRowCount
		{
			get
			{
				if (this._visibleRows != -1)
				{
					return this._visibleRows;
				}
				else
				{
					TimetableSettings settings = Calendar.TimetableSettings;
					if (settings.IsVertical)
						return this._contentsBounds.Height / settings.GetCellSize(this._contentsBounds.Height);
					else
						return this._contentsBounds.Width / settings.GetCellSize(this._contentsBounds.Width);
				}
			}
		}

		public override int VisibleColumnCount
		{
			get
			{
				return (Calendar.TimetableSettings.IsVertical) ?
					RealVisibleColumnCount : RealVisibleRowCount;
			}
		}

		private int RealVisibleColumnCount
		{
			// A timetable column always has exactly one column of cells.
			get { return 1; }
		}

		public Point ScrollPosition
		{
			get { return Parent.ScrollPosition; }
			set { Parent.ScrollPosition = value; }
		}

		public Resource Resource
		{
			get { return this._resource; }
		}

		public bool FirstVisible
		{
			get { return this._firstVisible; }
			set { this._firstVisible = value; }
		}

		public int WholeDaysCount
		{
			get { return this._wholeDaysCount; }
			set { this._wholeDaysCount = value; }
		}

		// Whether the column's date is not a weekend day
		private bool IsWorkDay
		{
			get
			{
				DayOfWeek day = _date.DayOfWeek;
				// A day is a work day unless it matches one of the two weekend days of the
				// calendar.
				return day != Calendar.FirstWeekendDay &&
					day != Calendar.SecondWeekendDay;
			}
		}
	}
}
