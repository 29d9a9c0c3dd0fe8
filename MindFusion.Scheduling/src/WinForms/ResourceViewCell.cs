/*
 * Lays out and paints the resource view: a stack of up to three timeline bands above a column of
 * resource row cells. It also converts between pixels, dates and scroll positions. Rebuild creates
 * the row cells from the calendar's resources and fixes the first and last dates of the view.
 * UpdateBounds then cuts the bands out of the client area, leaves the rest as the contents area,
 * positions the rows and counts the scroll columns. Draw paints the bands through DrawTimeline,
 * lets the base class paint the rows, then paints group headers over them. Every date conversion
 * starts from GetFirstDate, the horizontal scroll position in ScrollStep units and the pixel size
 * of one bottom-timeline unit.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using MindFusion.Drawing;
using FontStyle = System.Drawing.FontStyle;
using Pen = System.Drawing.Pen;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Root cell of the resource view. It owns the row cells in _rows and the band rectangles,
	/// which GetElementRectangle and HitTest convert with ToGlobal before handing them out.
	/// </summary>
	internal class ResourceViewCell : Cell
	{
		/// <summary>
		/// Area below the lowest band where rows are laid out. UpdateBounds sets it, and
		/// visibility, layout and date math read it.
		/// </summary>
		private Rectangle _contentsBounds;

		/// <summary>
		/// Each band stays Rectangle.Empty when Timelines is too small for it or the client area is
		/// empty; Draw then skips it and Contains never hits it.
		/// </summary>
		private Rectangle _bottomTimelineBounds;
		private Rectangle _middleTimelineBounds;
		private Rectangle _topTimelineBounds;

		/// <summary>
		/// One ResourceRowCell per resource, or per secondary resource under a resource when
		/// grouping is on. Rebuild replaces the whole collection.
		/// </summary>
		private CellCollection _rows;

		/// <summary>
		/// View range aligned to bottom-timeline units by Rebuild; GetFirstDate and GetLastDate
		/// return these values.
		/// </summary>
		private DateTime _firstDate;
		private DateTime _lastDate;

		public ResourceViewCell(
			Calendar calendar,
			ICell parent,
			Rectangle bounds)
			: base(calendar, parent)
		{
			// Both overrides must be set before Rebuild runs, because Rebuild passes them on to
			// every row it creates.
			_overriddenVisibleRows = -1;
			_overriddenVisibleColumns = -1;
			// Rebuild fills _rows and the date range before Bounds is assigned.
			Rebuild();

			this.Bounds = bounds;
		}

		/// <summary>
		/// Paints the outer background and border, then the top, middle and bottom bands in that
		/// order, then the rows through the base class, and last the group headers so they sit over
		/// the row headers.
		/// </summary>
		public override void Draw(DrawContext context)
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;

			Rectangle bounds = this.ClientBounds;

			Style style = settings.Style;
			Font font = style.Font;
			Font headerFont = style.HeaderFont;

			Painter p = new Painter(context.Target, this.Calendar.ImageList, Calendar.ColorKey);

			p.FillBackground(bounds, style, context.FillBrush);
			p.DrawBorder(bounds, style);
			bounds = Utilities.InflateRectangleMaxHalf(bounds,
				-style.BorderLeftWidth,
				-style.BorderTopWidth,
				-style.BorderRightWidth,
				-style.BorderBottomWidth);

			// The marker is cleared once per paint. DrawTimeline stores the first current-time
			// marker it computes, and the bands drawn after it reuse that X and width, so the now
			// line lines up across bands.
			_absoluteNowPos = Rectangle.Empty;
			// A band is painted only when the configured count reaches it and it has area: the top
			// band needs three timelines, the middle two, the bottom one.
			if (settings.Timelines >= 3 &&
				_topTimelineBounds.Width > 0 &&
				_topTimelineBounds.Height > 0)
			{
				Style timelineStyle = settings.TopTimelineSettings.Style;

				p.FillHeaderBackground(_topTimelineBounds, timelineStyle, context.FillBrush);

				DrawTopTimeline(context, p);

				p.DrawHeaderBorder(_topTimelineBounds, timelineStyle);

				// The custom-draw hook gets the whole band rectangle with empty text and no date.
				if (Calendar.ShouldRaiseDraw())
					Calendar.RaiseDraw(CustomDrawElements.ResourceViewTimeline,
						style, _topTimelineBounds, "", p.Target, 0, DateTime.MinValue, TimeSpan.Zero, TimeSpan.Zero);
			}

			if (settings.Timelines >= 2 &&
				_middleTimelineBounds.Width > 0 &&
				_middleTimelineBounds.Height > 0)
			{
				Style timelineStyle = settings.MiddleTimelineSettings.Style;

				p.FillHeaderBackground(_middleTimelineBounds, timelineStyle, context.FillBrush);

				DrawMiddleTimeline(context, p);

				p.DrawHeaderBorder(_middleTimelineBounds, timelineStyle);

				if (Calendar.ShouldRaiseDraw())
					Calendar.RaiseDraw(CustomDrawElements.ResourceViewTimeline,
						style, _middleTimelineBounds, "", p.Target, 0, DateTime.MinValue, TimeSpan.Zero, TimeSpan.Zero);
			}

			if (settings.Timelines >= 1 &&
				_bottomTimelineBounds.Width > 0 &&
				_bottomTimelineBounds.Height > 0)
			{
				Style timelineStyle = settings.BottomTimelineSettings.Style;

				p.FillHeaderBackground(_bottomTimelineBounds, timelineStyle, context.FillBrush);

				DrawBottomTimeline(context, p);

				p.DrawHeaderBorder(_bottomTimelineBounds, timelineStyle);

				// Extra line along the bottom edge of the bottom band, inset by the border width.
				// With a zero width it still lands one pixel up: bottom 40 and width 0 give y 39,
				// width 2 gives y 38.
				int borderThickness = timelineStyle.HeaderBorderBottomWidth;
				int bt = borderThickness;
				if (bt == 0)
					bt = 1;
				p.DrawLine(
					_bottomTimelineBounds.Left + borderThickness,
					_bottomTimelineBounds.Bottom - bt,
					_bottomTimelineBounds.Right - borderThickness - 1,
					_bottomTimelineBounds.Bottom - bt, timelineStyle);

				if (Calendar.ShouldRaiseDraw())
					Calendar.RaiseDraw(CustomDrawElements.ResourceViewTimeline,
						style, _bottomTimelineBounds, "", p.Target, 0, DateTime.MinValue, TimeSpan.Zero, TimeSpan.Zero);
			}

			// Rows are drawn after the bands and before the group headers.
			base.Draw(context);

			DrawGroupHeaders(context, p);
		}

		/// <summary>
		/// Draws the header of each group of a secondary grouping over the left part of the
		/// headers of its rows, so it spans them.
		/// </summary>
		private void DrawGroupHeaders(DrawContext context, Painter p)
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;
			Style style = settings.Style;
			// The for statement does not advance i. The inner scan moves j to the first row whose
			// ParentResource differs, so [i, j) is one run of rows with one parent. Example:
			// parents A, A, B, null give [0,2), [2,3), [3,4).
			for (int i = 0; i < _rows.Count; )
			{
				ResourceRowCell first = (ResourceRowCell)_rows[i];
				int j = i + 1;
				while (j < _rows.Count && ((ResourceRowCell)_rows[j]).ParentResource == first.ParentResource)
					j++;

				// The header width comes from the group's first row. Runs with a null parent or
				// zero size draw nothing.
				int size = first.PrimaryHeaderSize;
				if (first.ParentResource != null && size > 0)
				{
					// The bottom pixel row is left to the grid line of the group's last row.
					Rectangle r = Rectangle.FromLTRB(first.Bounds.X, first.Bounds.Y,
						first.Bounds.X + size, _rows[j - 1].Bounds.Bottom - 1);
					// Clipping keeps a group that is partly scrolled out inside the contents area.
					r.Intersect(_contentsBounds);
					if (r.Width > 0 && r.Height > 0)
					{
						string text = Calendar.GetResourceName(first.ParentResource);
						p.FillHeaderBackground(r, style, context.FillBrush);
						p.DrawHeaderBorder(r, style);
						p.DrawHeaderText(text, r, style);
						// A grid line on the right edge separates the group header from the row
						// headers beside it.
						ResourceRowCell.DrawGridLine(p.Target, settings.GridStyle, style.LineColor,
							r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);

						// The custom-draw event gets the index of the group's first row and the
						// parent resource.
						if (Calendar.ShouldRaiseDraw())
							Calendar.RaiseDraw(CustomDrawElements.ResourceViewRowHeader, style, r, text, p.Target,
								i, DateTime.MinValue, TimeSpan.Zero, TimeSpan.Zero, null, first.ParentResource);
					}
				}
				i = j;
			}
		}

		/// <summary>
		/// Marker rectangle of the first band that drew the current time in the current paint; Draw
		/// resets it.
		/// </summary>
		private Rectangle _absoluteNowPos;

		/// <summary>
		/// Returns the band rectangles in global coordinates; every other element goes to the base
		/// class.
		/// </summary>
		public override Rectangle GetElementRectangle(CalendarElement element, int index)
		{
			if (element == CalendarElement.ResourceViewBottomTimeline)
				return ToGlobal(this, _bottomTimelineBounds);
			else if (element == CalendarElement.ResourceViewMiddleTimeline)
				return ToGlobal(this, _middleTimelineBounds);
			else if (element == CalendarElement.ResourceViewTopTimeline)
				return ToGlobal(this, _topTimelineBounds);

			return base.GetElementRectangle(element, index);
		}

		/// <summary>
		/// Draws one timeline band. X positions are linear in CalculateTimeSpan from the first
		/// visible date, scaled to the band width minus the group header strip. The main loop steps
		/// through unit boundaries, drawing ticks, subticks and the now line and recording each
		/// cell. A second pass draws the texts, which may span several cells. A final block handles
		/// the partial unit before the first boundary.
		/// </summary>
		private void DrawTimeline(
			DrawContext context,
			Painter painter,
			TimelineSettings settings,
			ResourceViewTimeline timeline,
			Rectangle bounds,
			bool fitText,
			bool subTicks,
			int subTickSize)
		{
			// A collapsed band draws nothing.
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return;

			ResourceViewSettings resourceSettings = Calendar.ResourceViewSettings;
			TimelineSettings bottomSettings = resourceSettings.BottomTimelineSettings;

			Style style = settings.Style;

			DateTime first = GetFirstVisibleDate();
			DateTime last = GetLastVisibleDate();

			// With a real group row header, the band leaves a RowHeaderSize strip on the left that
			// lines up with the row header column.
			int groupLabelSize = 0;
			if (resourceSettings.RealGroupRowHeader)
				groupLabelSize = resourceSettings.RowHeaderSize;

			int spaceSize = bounds.Width - groupLabelSize;
			// tspan is the whole visible span. When it is zero every cell collapses to the strip
			// edge, and the left == right check skips it.
			long tspan = ResourceViewHelper.CalculateTimeSpan(first, last, resourceSettings);

			// Cells start at the first boundary of this band's unit after the first visible date,
			// passed through GetNextDateNH with the bottom unit. Anything before that boundary is
			// drawn by the block after the loops.
			DateTime nonHidingFirst = ResourceViewHelper.GetFirstDateAfter(first, settings.Unit, settings.UnitCount);
			nonHidingFirst = ResourceViewHelper.GetNextDateNH(nonHidingFirst, resourceSettings, bottomSettings.Unit, bottomSettings.UnitCount);

			DateTime startDate = nonHidingFirst;

			// Only the first cell that contains the current time draws the now line.
			bool nowDrawn = false;

			// These three lists are filled in step, so index ii refers to the same cell in each;
			// the text pass relies on this.
			List<Rectangle> cellBounds = new List<Rectangle>();
			List<DateTime> cellStartTimes = new List<DateTime>();
			List<DateTime> cellEndTimes = new List<DateTime>();

			while (startDate < last)
			{
				// Past the view's last date, cells stop unless padding dates are shown.
				if (startDate >= GetLastDate() && resourceSettings.ShowPaddingDates != State.Enabled)
					break;

				// rawDate keeps the plain next boundary for the now test. endDate goes through
				// GetNextDateNH and becomes the next cell's start.
				DateTime endDate = ResourceViewHelper.GetNextDate(startDate, settings.Unit, settings.UnitCount);
				DateTime rawDate = endDate;
				endDate = ResourceViewHelper.GetNextDateNH(endDate, resourceSettings, settings.Unit, settings.UnitCount);

				// Example: spaceSize 600, tspan 6 units, and a cell from 2 to 3 units after first
				// gives left 200 and right 300 past the strip.
				int left = bounds.Left + groupLabelSize;

				if (tspan != 0L)
					left += (int)(((float)ResourceViewHelper.CalculateTimeSpan(first, startDate, resourceSettings) / (float)tspan) * spaceSize);

				int top = bounds.Top;

				int right = bounds.Left + groupLabelSize;

				if (tspan != 0L)
					right += (int)(((float)ResourceViewHelper.CalculateTimeSpan(first, endDate, resourceSettings) / (float)tspan) * spaceSize);

				int bottom = bounds.Bottom;

				// Only the right edge is clamped, so the last cell never runs past the band.
				if (right > bounds.Right)
					right = bounds.Right;

				// Cells narrower than a pixel are skipped before anything is recorded, which keeps
				// the lists aligned.
				if (left == right)
				{
					startDate = endDate;
					continue;
				}

				Rectangle cell = Rectangle.FromLTRB(left, top, right, bottom);
				cellBounds.Add(cell);

				// The tick sits at the cell's left edge and is at most one pixel shorter than the
				// band. No tick is drawn in right-to-left layout.
				if (settings.ShowTicks == State.Enabled)
				{
					int tickSize = settings.TickSize;
					if (tickSize > bounds.Height - 1)
						tickSize = bounds.Height - 1;

					if (!Calendar.IsRightToLeft)
						painter.DrawLine(
							left, bottom - tickSize - 1,
							left, bottom - 1,
							style);
				}

				// Roughly one subtick per 5 pixels. A 23-pixel cell gives 23/5-1 = 3 subticks
				// spaced 5.75 apart, at offsets 5, 11 and 17. Cells under 10 pixels get none.
				if (subTicks)
				{
					int pixelsPerSubtick = 5;
					int subticks = ((right - left) / pixelsPerSubtick) - 1;
					float subtickSize = (right - left) / (float)(subticks + 1);

					int stSize = subTickSize;
					if (stSize > bounds.Height - 1)
						stSize = bounds.Height - 1;

					float subtickPos = subtickSize;
					for (int ii = 0; ii < subticks; ii++)
					{
						if (!Calendar.IsRightToLeft)
							painter.DrawLine(
								left + (int)subtickPos, bottom - stSize - 1,
								left + (int)subtickPos, bottom - 1,
								style);

						subtickPos += subtickSize;
					}
				}

				if (!nowDrawn && settings.ShowCurrentTime == State.Enabled)
				{
					DateTime now = Calendar.CurrentTime;

					// The test interval is clipped to the visible range and ends at rawDate. The
					// marker X is proportional across the cell width, so a time halfway through
					// lands at cell.X + width/2.
					DateTime s = startDate;
					if (s < first) s = first;
					DateTime e = rawDate;
					if (e > last) e = last;

					if ((s <= now) && (now < e))
					{
						int relativeNowPos = (int)(((float)(now.Ticks - s.Ticks) / (float)(e.Ticks - s.Ticks)) * cell.Width);

						Rectangle nowPos = Rectangle.Empty;
						// The box is 15 pixels wide and ends at the now position, is shrunk by one
						// pixel per side, then clipped to the band. Example: cell.X 50, offset 100
						// gives box 135..150, inner 136..149, and the line at x 148.
						nowPos.X = cell.X + relativeNowPos - 15;
						nowPos.Y = cell.Y;
						nowPos.Width = 15;
						nowPos.Height = cell.Height;
						Rectangle nowInner = nowPos;
						nowInner.Inflate(-1, -1);

						if (nowInner.X < bounds.X)
						{
							int dx = bounds.X - nowInner.X;
							nowInner.X += dx;
							nowInner.Width -= dx;
						}

						if (nowInner.Right > bounds.Right)
							nowInner.Width = bounds.Right - nowInner.Left;

						// After the first band, the stored X and width replace this band's, so
						// every band draws the line at the same X.
						if (!_absoluteNowPos.IsEmpty)
						{
							nowInner.X = _absoluteNowPos.X;
							nowInner.Width = _absoluteNowPos.Width;
						}
						else
						{
							_absoluteNowPos = nowInner;
						}

						// In right-to-left layout no line is drawn, but the marker is still stored
						// and nowDrawn is still set.
						Pen currentTimePen = new Pen(settings.NowColor);
						if (!Calendar.IsRightToLeft)
							painter.Target.DrawLine(
								currentTimePen,
								new Point(nowInner.Right - 1, nowInner.Top),
								new Point(nowInner.Right - 1, nowInner.Bottom));
						currentTimePen.Dispose();

						nowDrawn = true;
					}
				}

				// store data for later use
				cellStartTimes.Add(startDate);
				cellEndTimes.Add(endDate);

				startDate = endDate;
			}

			// step is how many cells one text spans: SpanCellCount when it is set, otherwise the
			// ceiling of 100/scale when the scale is below 100. For example, scale 30 gives 4.
			// Without SpanTexts every cell has its own text.
			int step = 1;
			if (settings.SpanTexts == State.Enabled)
			{
				if (settings.SpanCellCount == 0)
				{
					if (resourceSettings.TimelineScale < 100)
						step = (int)Math.Ceiling(100d / resourceSettings.TimelineScale);
				}
				else
					step = settings.SpanCellCount;
			}

			for (int ii = 0; ii < cellBounds.Count; ii++)
			{
				Rectangle cell = cellBounds[ii];
				DateTime cellStart = cellStartTimes[ii];

				// Text comes from the cell start, using the band's Format and the calendar's
				// format info.
				string s = cellStart.ToString(settings.Format, Calendar.GetFormatInfo()).Trim();

				// span text only every <step> time period
				if (ii % step == 0)
				{
					// measure actual date span text width
					Rectangle totalCell = cell;
					for (int jj = ii + 1; jj < ii + step; jj++)
					{
						if (jj>=cellBounds.Count)
							break;

						totalCell = Rectangle.Union(totalCell, cellBounds[jj]);
					}

					// draw text
					painter.DrawHeaderText(s, totalCell, style);
				}

				// The event fires for every cell, including cells whose text was covered by a
				// span. The duration runs from the stored start to the stored end.
				if (Calendar.ShouldRaiseDraw())
					Calendar.RaiseDraw(CustomDrawElements.ResourceViewTimelineCell,
						style, cell, s, painter.Target, (int)timeline, cellStart, TimeSpan.Zero, cellEndTimes[ii]-cellStart);
			}

			// When the first boundary lies after the first visible date, the leading partial unit
			// has no cell yet. It gets one, labelled with the unit start before that boundary.
			if (nonHidingFirst > first)
			{
				// draw date span that contains the portion of view period not cut off by padding days
				DateTime previousTime = ResourceViewHelper.GetPreviousDate(nonHidingFirst, settings.Unit, settings.UnitCount);
				previousTime = ResourceViewHelper.GetPreviousDateNH(previousTime, resourceSettings, settings.Unit, settings.UnitCount);
				string s = previousTime.ToString(settings.Format, Calendar.GetFormatInfo()).Trim();

				Rectangle cell;

				// With fitText (top and middle bands), the cell ends at the boundary and widens
				// left to fit the measured label plus 5 pixels, possibly past the band's left
				// edge. Example: right 30 and needed 50 give left -20. Otherwise the cell starts
				// at the earlier unit's own position.
				if (fitText)
				{
					int left = bounds.Left + groupLabelSize;
					int top = bounds.Top;

					int right = bounds.Left + groupLabelSize;
					if (tspan != 0L)
						right += (int)(((float)ResourceViewHelper.CalculateTimeSpan(first, nonHidingFirst, resourceSettings) / (float)tspan) * spaceSize);

					int bottom = bounds.Bottom;

					Font headerFont = style.HeaderFont;
					// This Graphics only measures the label and is disposed right away.
					Graphics g = Calendar.CreateGraphics();
					int needed = (int)g.MeasureString(s, headerFont).Width + 5;
					g.Dispose();

					if (right > bounds.Right)
						right = bounds.Right;

					if (right - left < needed)
						left = right - needed;

					cell = Rectangle.FromLTRB(left, top, right, bottom);
				}
				else
				{
					int left = bounds.Left + groupLabelSize;

					if (tspan != 0L)
						left += (int)(((float)ResourceViewHelper.CalculateTimeSpan(first, previousTime, resourceSettings) / (float)tspan) * spaceSize);

					int top = bounds.Top;

					int right = bounds.Left + groupLabelSize;

					if (tspan != 0L)
						right += (int)(((float)ResourceViewHelper.CalculateTimeSpan(first, nonHidingFirst, resourceSettings) / (float)tspan) * spaceSize);

					int bottom = bounds.Bottom;

					cell = Rectangle.FromLTRB(left, top, right, bottom);
				}

				// timelineBounds runs from the strip to the cell's end (left-to-right) or from the
				// cell to the strip edge (right-to-left). The now marker uses only its overlap
				// with the cell.
				Rectangle timelineBounds;
				if (Calendar.IsRightToLeft)
				{
					timelineBounds = new Rectangle(
						cell.X, cell.Y, bounds.Right - groupLabelSize - cell.X, cell.Height);
				}
				else
				{
					int tbx = bounds.Left + groupLabelSize;
					timelineBounds = new Rectangle(
						tbx, cell.Y, cell.Right - tbx, cell.Height);
				}

				if (!nowDrawn && settings.ShowCurrentTime == State.Enabled)
				{
					DateTime now = Calendar.CurrentTime;

					// Now is tested from first up to the earlier of last and the boundary, and is
					// placed by CalculateTimeSpan across the overlap width.
					DateTime start = first;
					DateTime e = last;
					if (e > nonHidingFirst) e = nonHidingFirst;

					if ((start <= now) && (now < e))
					{
						Rectangle cross = Rectangle.Intersect(cell, timelineBounds);
						if (cross.Width != 0)
						{
							int relativeNowPos = (int)(((float)ResourceViewHelper.CalculateTimeSpan(start, now, resourceSettings) /
								(float)ResourceViewHelper.CalculateTimeSpan(start, e, resourceSettings)) * cross.Width);

							Rectangle nowPos = Rectangle.Empty;
							nowPos.X = cross.X + relativeNowPos - 15;
							nowPos.Y = cross.Y;
							nowPos.Width = 15;
							nowPos.Height = cross.Height;
							Rectangle nowInner = nowPos;
							nowInner.Inflate(-1, -1);

							if (nowInner.X < bounds.X)
							{
								int dx = bounds.X - nowInner.X;
								nowInner.X += dx;
								nowInner.Width -= dx;
							}

							if (nowInner.Right > bounds.Right)
								nowInner.Width = bounds.Right - nowInner.Left;

							if (!_absoluteNowPos.IsEmpty)
							{
								nowInner.X = _absoluteNowPos.X;
								nowInner.Width = _absoluteNowPos.Width;
							}
							else
							{
								_absoluteNowPos = nowInner;
							}

							Pen currentTimePen = new Pen(settings.NowColor);
							if (!Calendar.IsRightToLeft)
								painter.Target.DrawLine(
									currentTimePen,
									new Point(nowInner.Right - 1, nowInner.Top),
									new Point(nowInner.Right - 1, nowInner.Bottom));
							currentTimePen.Dispose();
						}
					}
				}

				// Subticks over the partial cell follow the same 5-pixel rule as the main loop,
				// capped by the cell height.
				if (subTicks)
				{
					int left = cell.Left;
					int top = cell.Top;
					int right = cell.Right;
					int bottom = cell.Bottom;

					int pixelsPerSubtick = 5;
					int subticks = ((right - left) / pixelsPerSubtick) - 1;
					float subtickSize = (right - left) / (float)(subticks + 1);

					int stSize = subTickSize;
					if (stSize > cell.Height - 1)
						stSize = cell.Height - 1;

					float subtickPos = subtickSize;
					for (int jj = 0; jj < subticks; jj++)
					{
						if (!Calendar.IsRightToLeft)
							painter.DrawLine(
								left + (int)subtickPos, bottom - stSize - 1,
								left + (int)subtickPos, bottom - 1,
								style);

						subtickPos += subtickSize;
					}
				}

				// The label fills the whole partial cell, and the event reports the span from
				// previousTime to the boundary.
				painter.DrawHeaderText(s, cell, style);
				if (Calendar.ShouldRaiseDraw())
					Calendar.RaiseDraw(CustomDrawElements.ResourceViewTimelineCell,
						style, cell, s, painter.Target, (int)timeline, previousTime, TimeSpan.Zero, nonHidingFirst - previousTime);
			}
		}

		/// <summary>
		/// Strips the header border widths from the bottom band, then draws it with subticks when
		/// ShowSubTicks is enabled and without widening the first label.
		/// </summary>
		private void DrawBottomTimeline(DrawContext context, Painter painter)
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;

			TimelineSettings bottomSettings = settings.BottomTimelineSettings;

			Rectangle bounds = _bottomTimelineBounds;

			Style style = settings.BottomTimelineSettings.Style;
			bounds = Utilities.InflateRectangleMaxHalf(bounds,
				-style.HeaderBorderLeftWidth,
				-style.HeaderBorderTopWidth,
				-style.HeaderBorderRightWidth,
				-style.HeaderBorderBottomWidth);

			DrawTimeline(
				context,
				painter,
				bottomSettings,
				ResourceViewTimeline.Bottom,
				bounds,
				false,
				settings.ShowSubTicks == State.Enabled, settings.SubTickSize);
		}

		/// <summary>
		/// Middle band: no subticks, and fitText on, so a cut first label is widened to fit.
		/// </summary>
		private void DrawMiddleTimeline(DrawContext context, Painter painter)
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;

			TimelineSettings middleSettings = settings.MiddleTimelineSettings;

			Rectangle bounds = _middleTimelineBounds;

			Style style = settings.BottomTimelineSettings.Style;
			bounds = Utilities.InflateRectangleMaxHalf(bounds,
				-style.HeaderBorderLeftWidth,
				-style.HeaderBorderTopWidth,
				-style.HeaderBorderRightWidth,
				-style.HeaderBorderBottomWidth);

			DrawTimeline(
				context,
				painter,
				middleSettings,
				ResourceViewTimeline.Middle,
				bounds,
				true,
				false, 0);
		}

		/// <summary>
		/// Top band: no subticks, and fitText on, so a cut first label is widened to fit.
		/// </summary>
		private void DrawTopTimeline(DrawContext context, Painter painter)
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;

			TimelineSettings topSettings = settings.TopTimelineSettings;

			Rectangle bounds = _topTimelineBounds;

			Style style = settings.BottomTimelineSettings.Style;
			bounds = Utilities.InflateRectangleMaxHalf(bounds,
				-style.HeaderBorderLeftWidth,
				-style.HeaderBorderTopWidth,
				-style.HeaderBorderRightWidth,
				-style.HeaderBorderBottomWidth);

			DrawTimeline(
				context,
				painter,
				topSettings,
				ResourceViewTimeline.Top,
				bounds,
				true,
				false, 0);
		}

		/// <summary>
		/// Bands are tested top to bottom. A hit stops further search and records the band in
		/// global coordinates, plus the date under the point. The base HitTest runs in every case.
		/// </summary>
		public override void HitTest(Point point, HitTestInfo info)
		{
			if (_topTimelineBounds.Contains(point.X, point.Y))
			{
				info.ShouldStop = true;
				info.Result |= HitTestResults.ResourceViewTopTimeline;
				info.Bounds = ToGlobal(this, _topTimelineBounds);

				Point relative = new Point(
					point.X - _topTimelineBounds.X,
					point.Y - _topTimelineBounds.Y);

				info.Date = GetTimeFromPoint(relative);
			}
			else if (_middleTimelineBounds.Contains(point.X, point.Y))
			{
				info.ShouldStop = true;
				info.Result |= HitTestResults.ResourceViewMiddleTimeline;
				info.Bounds = ToGlobal(this, _middleTimelineBounds);

				Point relative = new Point(
					point.X - _middleTimelineBounds.X,
					point.Y - _middleTimelineBounds.Y);

				info.Date = GetTimeFromPoint(relative);
			}
			else if (_bottomTimelineBounds.Contains(point.X, point.Y))
			{
				info.ShouldStop = true;
				info.Result |= HitTestResults.ResourceViewBottomTimeline;
				info.Bounds = ToGlobal(this, _bottomTimelineBounds);

				Point relative = new Point(
					point.X - _bottomTimelineBounds.X,
					point.Y - _bottomTimelineBounds.Y);

				info.Date = GetTimeFromPoint(relative);
			}

			base.HitTest(point, info);
		}

		/// <summary>
		/// Turns an X relative to the band's left edge into a date. The pixels are divided by the
		/// width of one bottom unit, multiplied by that first unit's length in ticks, and added to
		/// the first visible date. Example: cell size 50, a one-hour unit, and X 125 give 2.5 hours
		/// later. Y is ignored.
		/// </summary>
		public DateTime GetTimeFromPoint(Point point)
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;
			TimelineSettings bottomSettings = settings.BottomTimelineSettings;

			DateTime firstVisibleDate = GetFirstVisibleDateNT();
			float cellSize = ResourceViewHelper.GetCellSize(Calendar);

			DateTime firstDate = GetFirstDate();
			DateTime firstUnitEnd = ResourceViewHelper.GetNextDate(firstDate, bottomSettings.Unit, bottomSettings.UnitCount);

			long relativeSpan = firstUnitEnd.Ticks - firstDate.Ticks;

			int dx = 0;
			// In right-to-left layout X is not used and dx starts at 0.
			if (!Calendar.IsRightToLeft)
				dx = point.X;

			// The strip is subtracted, so points on it give dates before the first visible one.
			if (settings.RealGroupRowHeader)
				dx -= settings.RowHeaderSize;

			long ticks = (long)((float)dx * (float)relativeSpan / cellSize);
			DateTime result = firstVisibleDate + new TimeSpan(ticks);

			// The raw date then goes through Translate, based on the first date.
			return ResourceViewHelper.Translate(result, settings, GetFirstDate());
		}

		/// <summary>
		/// In lanes mode, the visible window runs from ScrollPosition.Y over the lanes that fit,
		/// rounded up. Example: lane size 20 and height 90 give Y..Y+5. A child's lanes are found
		/// by summing the RowCount of the rows before it, and the child is visible when either end
		/// falls in the window or it covers the window.
		/// </summary>
		public override bool IsVisible(ICell child)
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;

			if (settings.ViewStyle == ResourceViewStyle.Lanes)
			{
				int first = ScrollPosition.Y;
				int last = first + _contentsBounds.Height / settings.LaneSize;

				if (_contentsBounds.Height % settings.LaneSize > 0)
					last++;

				// Compute first and last lane for child
				int piFirst = 0, iSearch = _rows.IndexOf(child);

				for (int ii = 0; ii < iSearch; ii++)
				{
					ResourceRowCell rowCell = (_rows[ii] as ResourceRowCell);
					piFirst += rowCell.RowCount;
				}

				int piLast = piFirst + child.RowCount - 1;

				int childFirst = piFirst;
				int childLast = piLast;

				if ((childFirst >= first && childFirst <= last) ||
					(childLast >= first && childLast <= last) ||
					(childFirst <= first && childLast >= last))
					return true;
			}
			else
			{
				// For other styles, a row is visible when its index lies among the VisibleRowCount
				// rows that start at ScrollPosition.Y.
				int i = _rows.IndexOf(child);
				int first = ScrollPosition.Y;
				int last = ScrollPosition.Y + this.VisibleRowCount - 1;

				if (i >= first && i <= last)
					return true;

				return false;
			}

			return false;
		}

		/// <summary>
		/// Visitor dispatch to the resource-view overload.
		/// </summary>
		public override void Accept(ICellVisitor visitor)
		{
			visitor.VisitResourceViewCell(this);
		}

		/// <summary>
		/// Splits the client area, minus the outer border, into the top, middle and bottom bands
		/// from the top down and keeps the rest as the contents area. It then lays out the rows and
		/// recounts the columns. A band size of 0 means the header font height plus 4. Sizes are
		/// clamped between 0 and the remaining height. HeaderSpacing is left below the top and
		/// middle bands, not below the bottom one.
		/// </summary>
		public override void UpdateBounds()
		{
			Rectangle bounds = ClientBounds;
			ResourceViewSettings settings = Calendar.ResourceViewSettings;

			// An empty client area clears the bands and returns early; _contentsBounds, rows and
			// column counts keep their old values.
			if (bounds.Width == 0 && bounds.Height == 0)
			{
				_bottomTimelineBounds = Rectangle.Empty;
				_middleTimelineBounds = Rectangle.Empty;
				_topTimelineBounds = Rectangle.Empty;
				return;
			}

			// Used only to measure font heights and disposed before the children are updated.
			GraphicsEx g = new GraphicsEx(Calendar.CreateGraphics());

			Style style = settings.Style;
			Font font = style.HeaderFont;

			bounds = Utilities.InflateRectangleMaxHalf(bounds,
				-style.BorderLeftWidth,
				-style.BorderTopWidth,
				-style.BorderRightWidth,
				-style.BorderBottomWidth);

			_bottomTimelineBounds = Rectangle.Empty;
			_middleTimelineBounds = Rectangle.Empty;
			_topTimelineBounds = Rectangle.Empty;

			if (settings.Timelines >= 3)
			{
				int ts = settings.TopTimelineSettings.Size;
				if (ts == 0)
				{
					Font headerFont = settings.TopTimelineSettings.Style.HeaderFont;

					// A band style without a header font falls back to the view style's header
					// font.
					if (headerFont == null) headerFont = font;
					ts = g.GetFontHeight(headerFont) + 4;
				}

				// Example: 30 pixels remaining and size 40 give a 30-pixel band. HeaderSpacing can
				// then push the remaining height below zero, and the next band is clamped to 0.
				if (ts > bounds.Height)
					ts = bounds.Height;

				if (ts < 0)
					ts = 0;

				_topTimelineBounds = new Rectangle(
					bounds.X,
					bounds.Y,
					bounds.Width,
					ts);

				bounds.Y = bounds.Y + ts + settings.HeaderSpacing;
				bounds.Height = bounds.Height - ts - settings.HeaderSpacing;
			}

			if (settings.Timelines >= 2)
			{
				int ts = settings.MiddleTimelineSettings.Size;
				if (ts == 0)
				{
					Font headerFont = settings.MiddleTimelineSettings.Style.HeaderFont;
					if (headerFont == null) headerFont = font;
					ts = g.GetFontHeight(headerFont) + 4;
				}

				if (ts > bounds.Height)
					ts = bounds.Height;

				if (ts < 0)
					ts = 0;

				_middleTimelineBounds = new Rectangle(
					bounds.X,
					bounds.Y,
					bounds.Width,
					ts);

				bounds.Y = bounds.Y + ts + settings.HeaderSpacing;
				bounds.Height = bounds.Height - ts - settings.HeaderSpacing;
			}

			if (settings.Timelines >= 1)
			{
				int ts = settings.BottomTimelineSettings.Size;
				if (ts == 0)
				{
					Font headerFont = settings.BottomTimelineSettings.Style.HeaderFont;

					if (headerFont == null) headerFont = font;
					ts = g.GetFontHeight(headerFont) + 4;
				}

				if (ts > bounds.Height)
					ts = bounds.Height;

				if (ts < 0)
					ts = 0;

				_bottomTimelineBounds = new Rectangle(
					bounds.X,
					bounds.Y,
					bounds.Width,
					ts);

				bounds.Y = bounds.Y + ts;
				bounds.Height = bounds.Height - ts;
			}

			_contentsBounds = bounds;
			g.Dispose();

			// Both of these calls read _contentsBounds, so it must be set before them.
			UpdateChildren();
			UpdateColumns();
		}

		/// <summary>
		/// Counts horizontal scroll columns in ScrollStep units. The total covers the whole date
		/// range rounded up; the visible count covers the contents width (minus the strip) rounded
		/// down. Both are at least 1. Example: a 24-hour range with one-hour steps gives 24
		/// columns, and 500 pixels at 50 per hour shows 10.
		/// </summary>
		private void UpdateColumns()
		{
			_visibleColumns = 1;
			_totalColumns = 1;

			ResourceViewSettings settings = Calendar.ResourceViewSettings;
			TimelineSettings bottomSettings = settings.BottomTimelineSettings;

			DateTime first = this.GetFirstDate();
			DateTime last = this.GetLastDate();
			float cellSize = ResourceViewHelper.GetCellSize(Calendar);

			DateTime firstUnitEnd = ResourceViewHelper.GetNextDate(first, bottomSettings.Unit, bottomSettings.UnitCount);

			long relativeSpan = firstUnitEnd.Ticks - first.Ticks;

			int dx = _contentsBounds.Width;
			if (settings.RealGroupRowHeader)
				dx -= settings.RowHeaderSize;
			long visibleSpan = (long)((double)dx / (double)cellSize * (double)relativeSpan);

			long span = ResourceViewHelper.CalculateTimeSpan(first, last, settings);
			long tSpan = settings.ScrollStep.Ticks;

			float cSpan = ((float)Math.Ceiling((double)span / (double)tSpan));
			float vSpan = ((float)Math.Floor((double)visibleSpan / (double)tSpan));

			_visibleColumns = (int)vSpan;
			_totalColumns = (int)cSpan;

			if (_visibleColumns < 1)
				_visibleColumns = 1;

			if (_totalColumns < 1)
				_totalColumns = 1;
		}

		/// <summary>
		/// Positions every row relative to the contents area, including rows scrolled out of view,
		/// then hands over to the base class.
		/// </summary>
		protected override void UpdateChildren(bool fromScroll)
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;
			Rectangle parentBounds = _contentsBounds;

			if (settings.ViewStyle == ResourceViewStyle.Lanes)
			{
				// In lanes mode, rows stack at LaneSize per lane, shifted up by the lanes scrolled
				// past. A row that reaches past the contents bottom is cut there. FirstVisible
				// marks the row that holds the top scrolled lane. Lanes are refreshed only when
				// the call is not for a scroll.
				int y = parentBounds.Y - ScrollPosition.Y * settings.LaneSize;
				int iLane = 0;

				for (int ii = 0; ii < _rows.Count; ii++)
				{
					ResourceRowCell row = (_rows[ii] as ResourceRowCell);

					if (!fromScroll) row.UpdateLanes();

					Rectangle cellBounds = Rectangle.Empty;
					cellBounds.X = parentBounds.X;
					cellBounds.Y = y;
					cellBounds.Width = parentBounds.Width;
					cellBounds.Height = settings.LaneSize * row.RowCount;

					if (cellBounds.Bottom > _contentsBounds.Bottom)
						cellBounds.Height = _contentsBounds.Bottom - cellBounds.Y;

					row.Bounds = cellBounds;
					row.FirstVisible = iLane <= ScrollPosition.Y && ScrollPosition.Y < iLane + row.RowCount;

					y += cellBounds.Height;
					iLane += row.RowCount;
				}
			}
			else
			{
				// For other styles, rows share the height among VisibleRowCount but never drop
				// below MinRowSize. Edges are rounded from floats. Example: 100 pixels over 3 rows
				// puts rows at 0, 33 and 67 with heights 33, 34 and 33.
				float rowHeight = ((float)parentBounds.Height / (float)this.VisibleRowCount);
				if (rowHeight < settings.MinRowSize)
					rowHeight = settings.MinRowSize;

				for (int ii = 0; ii < _rows.Count; ii++)
				{
					ResourceRowCell row = (_rows[ii] as ResourceRowCell);

					Rectangle cellBounds = Rectangle.Empty;
					int r = ii - ScrollPosition.Y;
					cellBounds.X = parentBounds.X;
					cellBounds.Y = (int)Math.Round((double)(parentBounds.Y + r * rowHeight));
					cellBounds.Width = parentBounds.Width;
					cellBounds.Height = (int)Math.Round((double)(parentBounds.Y + (r + 1) * rowHeight)) - cellBounds.Y;

					row.Bounds = cellBounds;
					row.FirstVisible = (ii == ScrollPosition.Y);
				}
			}

			base.UpdateChildren(fromScroll);
		}

		/// <summary>
		/// Last values passed to OverrideVisibleRange, kept so Rebuild can hand them to new rows.
		/// </summary>
		private int _overriddenVisibleRows;
		private int _overriddenVisibleColumns;

		/// <summary>
		/// Set by UpdateColumns and returned by VisibleColumnCount and ColumnCount.
		/// </summary>
		private int _visibleColumns;
		private int _totalColumns;

		/// <summary>
		/// Recreates the rows from the calendar's resources, then recomputes the first and last
		/// dates.
		/// </summary>
		public override void Rebuild()
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;

			CellCollection newRows = new CellCollection();

			ICollection resources = Calendar.GetResources();
			if (resources != null)
			{
				ICell row = null;
				bool secondary = Calendar.RealSecondaryGroupType != GroupType.None;
				foreach (Resource resource in resources)
				{
					// Under a secondary grouping a resource heads one row per secondary resource;
					// one with none keeps a row of its own.
					List<Resource> subs = secondary ? Calendar.GetSecondaryResources(resource) : null;
					bool grouped = subs != null && subs.Count > 0;
					for (int i = 0; i < (grouped ? subs.Count : 1); i++)
					{
						// Each row gets its index in the new collection. When grouped, the row's
						// resource is the secondary one and the primary resource becomes its
						// ParentResource.
						newRows.Add(row = new ResourceRowCell(
							Calendar, this,
							Rectangle.Empty, grouped ? subs[i] : resource,
							grouped ? resource : null,
							newRows.Count));

						row.OverrideVisibleRange(_overriddenVisibleRows, _overriddenVisibleColumns);
					}
				}
			}

			// Expanded states carry over by index, and only when the row count is unchanged.
			if (_rows != null && _rows.Count == newRows.Count)
				for (int ii = 0; ii < _rows.Count; ii++)
					(newRows[ii] as ResourceRowCell).Expanded = (_rows[ii] as ResourceRowCell).Expanded;

			_rows = newRows;

			TimelineSettings bottomSettings = settings.BottomTimelineSettings;
			// The first date is the bottom-unit boundary at or before StartDate: the boundary
			// GetFirstDateAfter gives, stepped back one unit if it lies after StartDate.
			_firstDate = settings.StartDate;
			_firstDate = ResourceViewHelper.GetFirstDateAfter(_firstDate, bottomSettings.Unit, bottomSettings.UnitCount);
			if (_firstDate > settings.StartDate)
				_firstDate = ResourceViewHelper.GetPreviousDate(_firstDate, bottomSettings.Unit, bottomSettings.UnitCount);

			// The last date is the boundary GetFirstDateAfter gives for EndDate, with no step
			// back.
			_lastDate = settings.EndDate;
			_lastDate = ResourceViewHelper.GetFirstDateAfter(_lastDate, bottomSettings.Unit, bottomSettings.UnitCount);

			// With hiding on, the last date moves forward one unit at a time while it is hidden.
			// After 7*24*60 steps the search stops and the earlier value is kept.
			if (settings.IsHiding)
			{
				int count = 0;
				DateTime date = _lastDate;
				while (ResourceViewHelper.IsHidden(date, settings))
				{
					if (count == 7 * 24 * 60)
						break;
					date = ResourceViewHelper.GetNextDate(date, bottomSettings.Unit, bottomSettings.UnitCount);
					count++;
				}
				if (count < 7 * 24 * 60)
					_lastDate = date;
			}

			base.Rebuild();
		}

		/// <summary>
		/// Both dates are cached by Rebuild and do not move with scrolling.
		/// </summary>
		public override DateTime GetFirstDate()
		{
			return _firstDate;
		}

		public override DateTime GetLastDate()
		{
			return _lastDate;
		}

		/// <summary>
		/// Untranslated first visible date: the first date plus ScrollStep times the horizontal
		/// scroll column. Example: one-hour step and column 3 give the first date plus 3 hours.
		/// </summary>
		private DateTime GetFirstVisibleDateNT()
		{
			DateTime result = GetFirstDate();

			ResourceViewSettings settings = Calendar.ResourceViewSettings;

			return result + new TimeSpan(settings.ScrollStep.Ticks * this.ScrollPosition.X);
		}

		/// <summary>
		/// The same date, passed through Translate.
		/// </summary>
		public override DateTime GetFirstVisibleDate()
		{
			DateTime result = GetFirstVisibleDateNT();

			return ResourceViewHelper.Translate(result, this.Calendar.ResourceViewSettings, GetFirstDate());
		}

		/// <summary>
		/// Adds the span that fits the contents width (minus the strip) to the untranslated first
		/// visible date, using the same pixels-per-unit conversion as UpdateColumns.
		/// </summary>
		private DateTime GetLastVisibleDateNT()
		{
			ResourceViewSettings settings = Calendar.ResourceViewSettings;
			TimelineSettings bottomSettings = settings.BottomTimelineSettings;

			DateTime first = GetFirstDate();
			DateTime firstUnitEnd = ResourceViewHelper.GetNextDate(first, bottomSettings.Unit, bottomSettings.UnitCount);

			int dx = _contentsBounds.Width;
			if (settings.RealGroupRowHeader)
				dx -= settings.RowHeaderSize;

			float cellSize = ResourceViewHelper.GetCellSize(Calendar);

			long relativeSpan = firstUnitEnd.Ticks - first.Ticks;

			long visibleSpan = (long)(((float)dx / (float)cellSize) * relativeSpan);

			return GetFirstVisibleDateNT() + new TimeSpan(visibleSpan);
		}

		public override DateTime GetLastVisibleDate()
		{
			DateTime result = GetLastVisibleDateNT();

			return ResourceViewHelper.Translate(result, this.Calendar.ResourceViewSettings, GetFirstDate());
		}

		/// <summary>
		/// With no item and the date already in view, nothing scrolls and the method returns false.
		/// Otherwise the column is the date's offset from the first date in ScrollStep units;
		/// one-hour steps and 5.5 hours give column 5. The row is the lane offset of the matching
		/// resource, plus the item's lane in lanes mode.
		/// </summary>
		public override bool EnsureVisible(DateTime date, Resource param, Item item)
		{
			if (item == null && GetFirstVisibleDate() <= date && date <= GetLastVisibleDate())
				return false;

			ResourceViewSettings settings = Calendar.ResourceViewSettings;

			DateTime firstDate = GetFirstDate();

			long tspan = settings.ScrollStep.Ticks;

			long relativeSpan = date.Ticks - firstDate.Ticks;
			float col = (float)Math.Floor(
				(float)relativeSpan / (float)tspan);

			// Only a column from 0 up to before ColumnCount scrolls here. Others go to the
			// base implementation.
			if (0f <= col && col < this.ColumnCount)
			{
				// Capping keeps the last page full; 24 columns with 10 visible cap at 14.
				if (col > this.ColumnCount - this.VisibleColumnCount)
					col = this.ColumnCount - this.VisibleColumnCount;

				int row = 0;
				for (int ii = 0; ii < _rows.Count; ii++)
				{
					ResourceRowCell rowCell = (_rows[ii] as ResourceRowCell);
					// If no row matches, row ends up as the sum of all rows and is clamped below.
					if (rowCell.Resource == param)
					{
						if (settings.ViewStyle == ResourceViewStyle.Lanes)
							row += rowCell.GetItemLane(item);

						break;
					}
					else
						row += rowCell.RowCount;
				}

				if (row > this.RowCount - this.VisibleRowCount)
					row = this.RowCount - this.VisibleRowCount;

				if (row < 0)
					row = 0;

				this.ScrollPosition = new Point((int)col, row);
				return true;
			}

			return base.EnsureVisible(date, param, item);
		}

		/// <summary>
		/// The values are kept for rows created by later Rebuild calls and are also passed to the
		/// base class.
		/// </summary>
		public override void OverrideVisibleRange(int rows, int columns)
		{
			_overriddenVisibleRows = rows;
			_overriddenVisibleColumns = columns;

			base.OverrideVisibleRange(rows, columns);
		}

		#region Properties

		/// <summary>
		/// Union of the bands in use; with one timeline it is just the bottom band.
		/// </summary>
		public override Rectangle HeaderBounds
		{
			get
			{
				Rectangle result = _bottomTimelineBounds;
				ResourceViewSettings settings = Calendar.ResourceViewSettings;

				if (settings.Timelines >= 2)
				{
					result = Rectangle.Union(result, _middleTimelineBounds);
				}
				if (settings.Timelines >= 3)
				{
					result = Rectangle.Union(result, _topTimelineBounds);
				}

				return result;
			}
		}

		/// <summary>
		/// The contents area minus the group header strip on the left, applied only in
		/// left-to-right layout and only when there are rows.
		/// </summary>
		public override Rectangle ContentsBounds
		{
			get
			{
				ResourceViewSettings settings = Calendar.ResourceViewSettings;
				Rectangle result = _contentsBounds;

				if (_rows.Count == 0)
					return result;

				if (settings.RealGroupRowHeader && !Calendar.IsRightToLeft)
				{
					result.X += settings.RowHeaderSize;
					result.Width -= settings.RowHeaderSize;
				}

				return result;
			}
		}

		public override IList<ICell> Children
		{
			get { return _rows; }
		}

		/// <summary>
		/// Lanes mode counts lanes across all rows; other styles count rows.
		/// </summary>
		public override int RowCount
		{
			get
			{
				ResourceViewSettings settings = Calendar.ResourceViewSettings;

				if (settings.ViewStyle == ResourceViewStyle.Lanes)
				{
					int result = 0;
					foreach (ResourceRowCell row in _rows)
						result += row.RowCount;

					return result;
				}
				else
					return _rows.Count;
			}
		}

		public override int ColumnCount
		{
			get { return _totalColumns; }
		}

		/// <summary>
		/// Lanes mode gives the whole lanes that fit. Other styles give VisibleRows capped by the
		/// row count and by how many MinRowSize rows fit. Example: VisibleRows 10, 4 rows, height
		/// 300 and MinRowSize 100 give min(4, 3) = 3.
		/// </summary>
		public override int VisibleRowCount
		{
			get
			{
				ResourceViewSettings settings = Calendar.ResourceViewSettings;

				if (settings.ViewStyle == ResourceViewStyle.Lanes)
					return Math.Max(0, _contentsBounds.Height / settings.LaneSize);

				int rows = settings.VisibleRows;

				int resourceCount = _rows.Count;

				resourceCount = Math.Min(resourceCount, _contentsBounds.Height / settings.MinRowSize);
				if (rows > resourceCount)
					rows = resourceCount;

				return rows;
			}
		}

		public override int VisibleColumnCount
		{
			get { return _visibleColumns; }
		}

		public override Orientation Orientation
		{
			get { return Orientation.Horizontal; }
		}

		#endregion
	}
}
