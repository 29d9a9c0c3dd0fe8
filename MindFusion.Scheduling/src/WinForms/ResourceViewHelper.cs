/*
 * Converts between calendar time and positions on the resource view timeline. It measures the
 * width of a timeline cell, snaps and steps dates by timeline units, and stretches item ends to a
 * minimum drawn length. When the settings hide week days or hours, CalculateTimeSpan compresses a
 * calendar span into visible time and Translate maps a visible offset back to a calendar date. All
 * methods are static and share no state besides the Dates array, which is only read. The
 * hidden-time methods return their input unchanged when settings.IsHiding is false, so callers
 * need not check the mode first. GetNextDateNH and GetPreviousDateNH build on GetNextDate,
 * GetPreviousDate, IsHidden and IsHiddenDow.
 */
using System;
using System.Drawing;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Keeps useful methods for date and time calculations
	/// in the resource view. Used as an aggregate class.
	/// </summary>
	internal static class ResourceViewHelper
	{
		/// <summary>
		/// Calculates the cell size in the resource view.
		/// </summary>
		/// <returns>The cell size, using the font settings specified
		/// in the resource view, and the timeline scale.</returns>
		static public float GetCellSize(Calendar calendar)
		{
			ResourceViewSettings settings = calendar.ResourceViewSettings;
			// A graphics object from the calendar is created only for measuring text and is
			// disposed after the loop.
			GraphicsEx g = new GraphicsEx(calendar.CreateGraphics());

			Font font = settings.BottomTimelineSettings.Style.HeaderFont;
			// The bottom timeline's own header font is used first, and the resource view's header
			// font is the fallback.
			if (font == null)
				font = settings.Style.HeaderFont;

			float maxWidth = 0;
			string text;
			Size size;
			// Formats one sample date per month with the bottom timeline format and keeps the
			// widest result, so formats that spell out the month name are measured for every
			// month.
			foreach (DateTime date in Dates)
			{
				text = date.ToString(settings.BottomTimelineSettings.Format, calendar.GetFormatInfo()).Trim();
				size = g.MeasureString(text, font);
				maxWidth = Math.Max(size.Width, maxWidth);
			}
			maxWidth += 5; // extra space
			g.Dispose();

			// TimelineScale is a percentage: a widest label of 40 plus the padding of 5, at scale
			// 200, gives a cell size of 90.
			return maxWidth * settings.TimelineScale / 100;
		}

		/// <summary>
		/// Returns the first unit boundary at or after a given date.
		/// </summary>
		static public DateTime GetFirstDateAfter(DateTime date, TimeUnit unit, int unitCount)
		{
			long ticks = date.Ticks;
			long borderTicks = 0;

			// Fixed-length units round up to a multiple of unitCount units, counted from tick zero
			// of DateTime. Months and years are aligned to calendar partitions and return
			// directly.
			switch (unit)
			{
				case TimeUnit.Second:
					borderTicks = unitCount * TimeSpan.TicksPerSecond;
					break;
				case TimeUnit.Minute:
					borderTicks = unitCount * TimeSpan.TicksPerMinute;
					break;
				case TimeUnit.Hour:
					borderTicks = unitCount * TimeSpan.TicksPerHour;
					break;
				case TimeUnit.Day:
					borderTicks = unitCount * TimeSpan.TicksPerDay;
					break;
				case TimeUnit.Week:
					borderTicks = unitCount * TimeSpan.TicksPerDay * 7L;
					break;
				case TimeUnit.Month:
					// Counts months from year zero so that partitions of unitCount months line up
					// across years. For 2023-05-15 with unitCount 3: 24280 months gives partition
					// 8093, which starts on 2023-04-01. The date is not that start, so partition
					// 8094 gives 2023-07-01.
					int months = date.Year * 12 + date.Month - 1;
					int partition = months / unitCount;
					// Only a date exactly at the start of the partition, to the tick, is already a
					// boundary and is kept.
					if (date.Ticks != new DateTime(partition * unitCount / 12, partition * unitCount % 12 + 1, 1, 0, 0, 0, 0).Ticks)
						partition++;
					months = partition * unitCount;
					return new DateTime(months / 12, months % 12 + 1, 1, 0, 0, 0);
				case TimeUnit.Year:
					// Years align to multiples of unitCount: 2023 with unitCount 5 rounds from
					// 2020 up to 2025-01-01, while 2020-01-01 00:00 is returned as it is.
					int years = date.Year / unitCount;
					if (date.Ticks != new DateTime(years * unitCount, 1, 1, 0, 0, 0, 0).Ticks)
						years++;
					return new DateTime(years * unitCount, 1, 1, 0, 0, 0, 0);
			}

			// Units the switch does not handle leave borderTicks at zero, which would divide by
			// zero below, so the date is returned unchanged.
			if (borderTicks == 0)
				return date;

			// Ceiling division. With two-hour units, 03:30 is not on a boundary, so the count goes
			// up and the result is 04:00, while 04:00 itself is kept. Week boundaries fall on
			// Mondays because tick zero, 0001-01-01, is a Monday.
			long borderCount = ticks / borderTicks;
			if (ticks % borderTicks > 0)
				borderCount++;
			return new DateTime(borderCount * borderTicks);
		}

		/// <summary>
		/// Returns the first date before the given date.
		/// </summary>
		static public DateTime GetPreviousDate(DateTime date, TimeUnit unit, int unitCount)
		{
			// Fixed-length units subtract unitCount whole units, months and years follow the
			// calendar, and any other unit returns the date unchanged.
			switch (unit)
			{
				case TimeUnit.Second: return date - new TimeSpan(unitCount * TimeSpan.TicksPerSecond);
				case TimeUnit.Minute: return date - new TimeSpan(unitCount * TimeSpan.TicksPerMinute);
				case TimeUnit.Hour: return date - new TimeSpan(unitCount * TimeSpan.TicksPerHour);
				case TimeUnit.Day: return date - new TimeSpan(unitCount * TimeSpan.TicksPerDay);
				case TimeUnit.Week: return date - new TimeSpan(unitCount * TimeSpan.TicksPerDay * 7);
				case TimeUnit.Month:
					// Each step subtracts the length of the month before result, so 2023-03-15
					// goes back 28 days to 2023-02-15. January wraps to December of the year
					// before.
					DateTime result = date;
					while (unitCount > 0)
					{
						int year = result.Year;
						int month = result.Month - 1;
						if (month == 0)
						{
							year--;
							month = 12;
						}

						int days = DateTime.DaysInMonth(year, month);
						result = result - new TimeSpan(days * TimeSpan.TicksPerDay);
						unitCount--;
					}
					return result;
				case TimeUnit.Year:
					// Keeps the month and time of day and clamps the day to the target month, so
					// 2024-02-29 minus one year gives 2023-02-28.
					int resYear = date.Year - unitCount;
					int resMonth = date.Month;
					int resDay = date.Day;
					int resDays = DateTime.DaysInMonth(resYear, resMonth);
					if (resDay > resDays)
						resDay = resDays;
					return new DateTime(
						resYear, resMonth, resDay, date.Hour, date.Minute, date.Second, date.Millisecond);
				default: return date;
			}
		}

		/// <summary>
		/// Returns the first date after the given date.
		/// </summary>
		static public DateTime GetNextDate(DateTime date, TimeUnit unit, int unitCount)
		{
			switch (unit)
			{
				// Mirrors GetPreviousDate, moving forward.
				case TimeUnit.Second: return date + new TimeSpan(unitCount * TimeSpan.TicksPerSecond);
				case TimeUnit.Minute: return date + new TimeSpan(unitCount * TimeSpan.TicksPerMinute);
				case TimeUnit.Hour: return date + new TimeSpan(unitCount * TimeSpan.TicksPerHour);
				case TimeUnit.Day: return date + new TimeSpan(unitCount * TimeSpan.TicksPerDay);
				case TimeUnit.Week: return date + new TimeSpan(unitCount * TimeSpan.TicksPerDay * 7);
				case TimeUnit.Month:
					DateTime result = date;
					while (unitCount > 0)
					{
						// Each step adds the length of result's current month, so 2023-01-15 plus
						// one month adds 31 days and reaches 2023-02-15.
						int days = DateTime.DaysInMonth(result.Year, result.Month);
						result = result + new TimeSpan(days * TimeSpan.TicksPerDay);
						unitCount--;
					}
					return result;
				case TimeUnit.Year:
					// Clamps the day as GetPreviousDate does: 2024-02-29 plus one year gives
					// 2025-02-28.
					int resYear = date.Year + unitCount;
					int resMonth = date.Month;
					int resDay = date.Day;
					int resDays = DateTime.DaysInMonth(resYear, resMonth);
					if (resDay > resDays)
						resDay = resDays;
					return new DateTime(
						resYear, resMonth, resDay, date.Hour, date.Minute, date.Second, date.Millisecond);
				default: return date;
			}
		}

		/// <summary>
		/// Calculates the end date of the given item. Depends on whether
		/// a fixed resource length has been specified and whether the whole text
		/// in the item header should be displayed or not.
		/// </summary>
		static public DateTime CalculateEndDate(
			Item item, Calendar calendar, GraphicsEx graphics, float cellSize, long cellTicks)
		{
			ResourceViewSettings settings = calendar.ResourceViewSettings;

			// Exact keeps the item's own end. The two Minimum methods return the later of the
			// item's end and the end implied by a minimum drawn length. Any other value falls
			// through to the item's end.
			switch (settings.ResourceLengthMethod)
			{
				case ResourceLengthMethod.Exact:
					return item.EndTime;

				case ResourceLengthMethod.MinimumFixed:
					int fixedCells = settings.MinResourceLength;
					// cellTicks / cellSize is the number of ticks per unit of cell size, so
					// MinResourceLength is taken in the same units as cellSize. With one-hour
					// cells 50 units wide and a value of 100, the minimum end is two hours after
					// the start.
					long fixedLengthTicks = (long)(fixedCells * (cellTicks / cellSize));
					DateTime evenDateF = item.StartTime + new TimeSpan(fixedLengthTicks);

					if (item.EndTime > evenDateF)
						return item.EndTime;
					return evenDateF;

				case ResourceLengthMethod.MinimumAuto:
					// The item's style is layered over the calendar's item style to find the
					// header font, and the resource view header font is the last fallback.
					Style style = new Style(item.Style, calendar.ItemSettings.Style);
					Font headerFont = style.HeaderFont;

					if (headerFont == null)
						headerFont = calendar.ResourceViewSettings.Style.HeaderFont;

					// The measured width of the header text plus 5 is converted to ticks the same
					// way, so the item is drawn at least wide enough for its header.
					int width = graphics.MeasureString(item.HeaderText, headerFont).Width + 5;
					long headerWidthTicks = (long)(width * (cellTicks / cellSize));
					DateTime evenDate = item.StartTime + new TimeSpan(headerWidthTicks);

					if (item.EndTime > evenDate)
						return item.EndTime;
					return evenDate;
			}

			return item.EndTime;
		}

		/// <summary>
		/// Checks if the specified date is in the hidden days
		/// of week.
		/// </summary>
		static public bool IsHiddenDow(DateTime date, ResourceViewSettings settings)
		{
			if (!settings.IsHiding)
				return false;

			// Maps System.DayOfWeek to the DaysOfWeek flag for the same day so that it can be
			// tested against the HiddenDays mask.
			DaysOfWeek day = DaysOfWeek.None;
			switch (date.DayOfWeek)
			{
				case DayOfWeek.Monday: day = DaysOfWeek.Monday; break;
				case DayOfWeek.Tuesday: day = DaysOfWeek.Tuesday; break;
				case DayOfWeek.Wednesday: day = DaysOfWeek.Wednesday; break;
				case DayOfWeek.Thursday: day = DaysOfWeek.Thursday; break;
				case DayOfWeek.Friday: day = DaysOfWeek.Friday; break;
				case DayOfWeek.Saturday: day = DaysOfWeek.Saturday; break;
				case DayOfWeek.Sunday: day = DaysOfWeek.Sunday; break;
			}
			if (((day & settings.HiddenDays) & day) > 0)
				return true;

			return false;
		}

		/// <summary>
		/// Checks if a given date is occurring in hidden days of week.
		/// Returns always false if the settings do not enable hidding.
		/// </summary>
		static public bool IsHidden(DateTime date, ResourceViewSettings settings)
		{
			if (!settings.IsHiding)
				return false;

			if (IsHiddenDow(date, settings))
				return true;

			// A day that is not hidden still counts as hidden outside the visible hours; both ends
			// of the window count as visible.
			if (settings.RealVisibleStartTime <= date.TimeOfDay &&
				date.TimeOfDay <= settings.RealVisibleEndTime)
				return false;

			return true;
		}

		/// <summary>
		/// Calculates the resulting timespan between the given dates
		/// depending on the current hidding mode.
		/// </summary>
		static public long CalculateTimeSpan(DateTime firstDate, DateTime endDate, ResourceViewSettings settings)
		{
			// Without hiding, the result is the plain difference in ticks.
			if (!settings.IsHiding)
				return endDate.Ticks - firstDate.Ticks;

			TimeUnit unit = settings.BottomTimelineSettings.Unit;
			DateTime date = firstDate;
			DateTime end = endDate;

			TimeSpan spanForcedByHidden = TimeSpan.Zero;
			int hiddenDays = 0;
			// A visible week is seven days less one day for each hidden day. For hour and minute
			// units, each visible day also loses the time trimmed from its start and end relative
			// to the default visible range.
			if ((settings.HiddenDays & DaysOfWeek.Monday) > 0) hiddenDays++;
			if ((settings.HiddenDays & DaysOfWeek.Tuesday) > 0) hiddenDays++;
			if ((settings.HiddenDays & DaysOfWeek.Wednesday) > 0) hiddenDays++;
			if ((settings.HiddenDays & DaysOfWeek.Thursday) > 0) hiddenDays++;
			if ((settings.HiddenDays & DaysOfWeek.Friday) > 0) hiddenDays++;
			if ((settings.HiddenDays & DaysOfWeek.Saturday) > 0) hiddenDays++;
			if ((settings.HiddenDays & DaysOfWeek.Sunday) > 0) hiddenDays++;
			spanForcedByHidden += new TimeSpan(hiddenDays * TimeSpan.TicksPerDay);

			if (unit == TimeUnit.Hour || unit == TimeUnit.Minute)
			{
				for (int i = 0; i < (7 - hiddenDays); i++)
					spanForcedByHidden +=
						(settings.RealVisibleStartTime - ResourceViewSettings.DefaultVisibleStartTime) +
						(ResourceViewSettings.DefaultVisibleEndTime - settings.RealVisibleEndTime);
			}

			// For example, with Saturday and Sunday hidden and a day unit, weekSpan is five days.
			long weekSpan = new TimeSpan(7 * TimeSpan.TicksPerDay).Ticks;
			weekSpan = weekSpan - spanForcedByHidden.Ticks;

			// The span is a calendar difference: whole calendar weeks count weekSpan each, and the
			// calendar time left is walked by the loop below.
			long span = (end - date).Ticks;
			// With firstDate on a Monday at 00:00 and endDate two weeks later, numWeeks is 2 and
			// rest is 0. With Saturday and Sunday hidden, the result is ten days of ticks.
			long numWeeks = span / (7 * TimeSpan.TicksPerDay);
			long rest = span % (7 * TimeSpan.TicksPerDay);

			DateTime current = date + new TimeSpan(numWeeks * 7 * TimeSpan.TicksPerDay);
			// current tracks calendar time and real tracks visible time; only the branch for the
			// visible window moves real forward.
			DateTime real = date + new TimeSpan(numWeeks * weekSpan);
			while (rest > 0)
			{
				// A hidden day is skipped to its next midnight, and its calendar time is taken off
				// rest without counting as visible.
				if (IsHiddenDow(current, settings))
				{
					TimeSpan skip = new TimeSpan(TimeSpan.TicksPerDay) - current.TimeOfDay;
					current = current + skip;
					rest -= skip.Ticks;
				}
				else
				{
					// Time before the visible start is skipped. If that uses up the remaining
					// calendar time, nothing more is visible.
					if (current.TimeOfDay <= settings.RealVisibleStartTime)
					{
						TimeSpan skip = settings.RealVisibleStartTime - current.TimeOfDay;
						current = current + skip;
						rest -= skip.Ticks;

						if (rest < 0)
							break;
					}

					if (current.TimeOfDay >= settings.RealVisibleEndTime)
					{
						TimeSpan skip = new TimeSpan(TimeSpan.TicksPerDay) - settings.RealVisibleEndTime;
						current = current + skip;
						rest -= skip.Ticks;
					}
					else if (current.TimeOfDay >= settings.RealVisibleStartTime &&
						current.TimeOfDay <= settings.RealVisibleEndTime)
					{
						TimeSpan skip = (settings.RealVisibleEndTime - current.TimeOfDay);
						long ticks = skip.Ticks;
						// The remaining calendar time ends inside this window, so all of it counts
						// as visible and the walk stops.
						if (ticks > rest)
						{
							current = current + new TimeSpan(rest);
							real = real + new TimeSpan(rest);
							rest = 0;
							break;
						}
						else
						{
							// With a day unit, the whole rest of the day counts as visible. Hour
							// and minute units count only the time up to the visible end.
							if (unit == TimeUnit.Day)
							{
								TimeSpan toDayEnd = new TimeSpan(TimeSpan.TicksPerDay) - current.TimeOfDay;
								rest -= toDayEnd.Ticks;
								real = real + toDayEnd;
							}
							else if (unit == TimeUnit.Hour || unit == TimeUnit.Minute)
							{
								rest -= ticks;
								real = real + new TimeSpan(ticks);
							}
							current = current + new TimeSpan(ticks);
						}
					}
				}
			}
			// The result is the visible span measured from firstDate, the same kind of offset that
			// Translate maps back.
			return real.Ticks - date.Ticks;
		}

		/// <summary>
		/// Returns the first date after date that is not hidden according to the given settings.
		/// </summary>
		static public DateTime GetNextDateNH(DateTime date, ResourceViewSettings settings, TimeUnit unit, int unitCount)
		{
			if (!settings.IsHiding)
				return date;

			DateTime original = date;
			int i = 0;

			// Steps forward by unitCount units until a visible date is found. For hour and minute
			// units, a date is hidden on a hidden day or outside the visible hours; for day units
			// only the day of week matters.
			if (unit == TimeUnit.Hour || unit == TimeUnit.Minute)
			{
				while (IsHidden(date, settings))
				{
					// The step limit, 60*24*7, equals the number of minutes in a week. Reaching it
					// means no visible date was found, and the original date is returned. Day
					// units stop after 7 steps.
					if (i == 60 * 24 * 7)
						break;
					date = GetNextDate(date, unit, unitCount);
					i++;
				}
				if (i < 60 * 24 * 7)
					return date;
			}
			else if (unit == TimeUnit.Day)
			{
				while (IsHiddenDow(date, settings))
				{
					if (i == 7)
						break;
					date = GetNextDate(date, unit, unitCount);
					i++;
				}
				if (i < 7)
					return date;
			}

			// Also reached for units other than hour, minute and day, which are never adjusted.
			return original;
		}

		/// <summary>
		/// Returns the first date before date that is not hidden according to the given settings.
		/// </summary>
		static public DateTime GetPreviousDateNH(DateTime date, ResourceViewSettings settings, TimeUnit unit, int unitCount)
		{
			if (!settings.IsHiding)
				return date;

			DateTime original = date;
			int i = 0;

			// Same search as GetNextDateNH, stepping backward with GetPreviousDate and using the
			// same step limits.
			if (unit == TimeUnit.Hour || unit == TimeUnit.Minute)
			{
				while (IsHidden(date, settings))
				{
					if (i == 60 * 24 * 7)
						break;
					date = GetPreviousDate(date, unit, unitCount);
					i++;
				}
				if (i < 60 * 24 * 7)
					return date;
			}
			else if (unit == TimeUnit.Day)
			{
				while (IsHiddenDow(date, settings))
				{
					if (i == 7)
						break;
					date = GetPreviousDate(date, unit, unitCount);
					i++;
				}
				if (i < 7)
					return date;
			}

			return original;
		}

		/// <summary>
		/// Translates a date according to the hidden days and hours
		/// of the given settings.
		/// </summary>
		static public DateTime Translate(DateTime time, ResourceViewSettings settings, DateTime firstDate)
		{
			TimeUnit unit = settings.BottomTimelineSettings.Unit;

			// Works as the reverse of CalculateTimeSpan: time - firstDate is treated as visible
			// time, and the walk moves forward from firstDate until that much visible time has
			// passed, returning the calendar date reached.
			if (!settings.IsHiding)
				return time;

			DateTime date = firstDate;

			// weekSpan is built exactly as in CalculateTimeSpan, so the two methods agree on how
			// much visible time one calendar week holds.
			TimeSpan spanForcedByHidden = TimeSpan.Zero;
			int hiddenDays = 0;
			if ((settings.HiddenDays & DaysOfWeek.Monday) > 0) hiddenDays++;
			if ((settings.HiddenDays & DaysOfWeek.Tuesday) > 0) hiddenDays++;
			if ((settings.HiddenDays & DaysOfWeek.Wednesday) > 0) hiddenDays++;
			if ((settings.HiddenDays & DaysOfWeek.Thursday) > 0) hiddenDays++;
			if ((settings.HiddenDays & DaysOfWeek.Friday) > 0) hiddenDays++;
			if ((settings.HiddenDays & DaysOfWeek.Saturday) > 0) hiddenDays++;
			if ((settings.HiddenDays & DaysOfWeek.Sunday) > 0) hiddenDays++;
			spanForcedByHidden += new TimeSpan(hiddenDays * TimeSpan.TicksPerDay);

			if (unit == TimeUnit.Hour || unit == TimeUnit.Minute)
			{
				for (int i = 0; i < (7 - hiddenDays); i++)
					spanForcedByHidden +=
						(settings.RealVisibleStartTime - ResourceViewSettings.DefaultVisibleStartTime) +
						(ResourceViewSettings.DefaultVisibleEndTime - settings.RealVisibleEndTime);
			}

			long weekSpan = new TimeSpan(7 * TimeSpan.TicksPerDay).Ticks;
			weekSpan = weekSpan - spanForcedByHidden.Ticks;

			long span = (time - date).Ticks;
			// Here the span is already visible time, so it is divided by weekSpan. Ten visible
			// days, with Saturday and Sunday hidden and a day unit, give two weeks and a rest of
			// 0, so the result is firstDate plus fourteen calendar days.
			long numWeeks = span / weekSpan;
			long rest = span % weekSpan;

			DateTime current = date + new TimeSpan(numWeeks * 7 * TimeSpan.TicksPerDay);
			while (rest > 0)
			{
				// Hidden days and time outside the visible hours move current forward without
				// using up rest.
				if (IsHiddenDow(current, settings))
				{
					TimeSpan skip = new TimeSpan(TimeSpan.TicksPerDay) - current.TimeOfDay;
					current = current + skip;
				}
				else
				{
					if (current.TimeOfDay <= settings.RealVisibleStartTime)
					{
						TimeSpan skip = settings.RealVisibleStartTime - current.TimeOfDay;
						current = current + skip;
					}

					if (current.TimeOfDay >= settings.RealVisibleEndTime)
					{
						TimeSpan skip = new TimeSpan(TimeSpan.TicksPerDay) - settings.RealVisibleEndTime;
						current = current + skip;
					}
					else if (current.TimeOfDay >= settings.RealVisibleStartTime &&
						current.TimeOfDay <= settings.RealVisibleEndTime)
					{
						TimeSpan skip = (settings.RealVisibleEndTime - current.TimeOfDay);
						long ticks = skip.Ticks;
						// The visible offset ends inside this window, so current stops rest ticks
						// into it.
						if (ticks > rest)
						{
							current = current + new TimeSpan(rest);
							rest = 0;
							break;
						}
						else
						{
							current = current + new TimeSpan(ticks);
							// With a day unit, each visible window uses up one whole day of rest,
							// the same weight CalculateTimeSpan gives it.
							if (unit == TimeUnit.Day)
								rest -= TimeSpan.TicksPerDay;
							else rest -= ticks;
						}
					}
				}
			}
			return current;
		}

		/// <summary>
		/// Returns the time span of the specified time unit
		/// multiplied by the specified float.
		/// </summary>
		static public TimeSpan GetTimeSpan(TimeUnit unit, float scale)
		{
			// Month and year have no fixed length and give a zero span, as does any other unit.
			// The product is computed as a float and then cut to ticks: Hour with scale 1.5 gives
			// 90 minutes.
			long unitTicks = 0;
			switch (unit)
			{
				case TimeUnit.Second:
					unitTicks = TimeSpan.FromSeconds(1).Ticks;
					break;
				case TimeUnit.Minute:
					unitTicks = TimeSpan.FromMinutes(1).Ticks;
					break;
				case TimeUnit.Hour:
					unitTicks = TimeSpan.FromHours(1).Ticks;
					break;
				case TimeUnit.Day:
					unitTicks = TimeSpan.FromDays(1).Ticks;
					break;
				case TimeUnit.Week:
					unitTicks = TimeSpan.FromDays(7).Ticks;
					break;
			}
			return TimeSpan.FromTicks((long)(unitTicks * scale));
		}
		#region PrivateStuff

		/// <summary>
		/// Sample dates, one for each month of a single year, that GetCellSize formats to find the
		/// widest timeline label. The day and time are the same in each.
		/// </summary>
		static private DateTime[] Dates = {
											   new DateTime(2000, 1, 28, 23, 59, 59),
											   new DateTime(2000, 2, 28, 23, 59, 59),
											   new DateTime(2000, 3, 28, 23, 59, 59),
											   new DateTime(2000, 4, 28, 23, 59, 59),
											   new DateTime(2000, 5, 28, 23, 59, 59),
											   new DateTime(2000, 6, 28, 23, 59, 59),
											   new DateTime(2000, 7, 28, 23, 59, 59),
											   new DateTime(2000, 8, 28, 23, 59, 59),
											   new DateTime(2000, 9, 28, 23, 59, 59),
											   new DateTime(2000, 10, 28, 23, 59, 59),
											   new DateTime(2000, 11, 28, 23, 59, 59),
											   new DateTime(2000, 12, 28, 23, 59, 59)
										   };
		#endregion PrivateStuff
	}
}
