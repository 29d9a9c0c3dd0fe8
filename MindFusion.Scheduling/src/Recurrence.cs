/*
 * Models a repeat rule for a calendar item and expands it into concrete occurrence items. The
 * settings fields pick a pattern (daily, weekly, monthly, yearly or a fixed time interval) and an
 * end condition. Every change to those settings goes through OnReset, which drops the stored
 * exceptions and raises Reset. GenerateItems and GetOccurrence first call GotoFirstOccurrence to
 * jump near a starting date and learn how many occurrences come before it. They, and GetEndDate,
 * then alternate GetNextOccurrence, which snaps a date onto a valid day, with the same per-pattern
 * step past that day. Occurrences are numbered by this walk, and exceptions keyed by that number
 * replace or delete the generated items; a master item must be associated first, since it supplies
 * the type, time of day and duration.
 */
using System;
using System.Xml;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace MindFusion.Scheduling
{
    /// <summary>
    /// Represents calendar item recurring rule.
    /// </summary>
    public class Recurrence :
		ICloneable
    {
		#region Public Interface

        /// <summary>
        /// Initializes a new instance of the Recurrence class.
        /// </summary>
        public Recurrence()
        {
			// Defaults describe a weekly rule on Monday that starts today and never ends; the
			// other settings hold valid values so that switching Pattern alone gives a usable
			// rule.
			_pattern = RecurrencePattern.Weekly;
			_daily = DailyRecurrence.ByDayInterval;
			_monthly = MonthlyRecurrence.ByDayNumber;
			_yearly = YearlyRecurrence.SpecificDate;
			_days = 1;
			_dayOfMonth = 1;
			_weeks = 1;
			_daysOfWeek = DaysOfWeek.Monday;
			_months = 1;
			_monthOfYear = 1;
			_occurrence = Occurrence.First;
			_day = DayOfWeekType.AnyDay;
			// Only the ByTimeInterval pattern reads this; one hour keeps the interval non-zero for
			// the tick division in GotoFirstOccurrence.
			_interval = TimeSpans.FromHours(1);
			_startDate = DateTime.Today;
			_end = RecurrenceEnd.Never;
			_numOccurrences = 1;
			_endDate = DateTime.Today;
			_exceptions = new Dictionary<int, RecurrenceException>();
			_master = null;
        }

        /// <summary>
        /// Returns a description of the recurrence using the specified date format information.
        /// </summary>
        public string ToString(DateTimeFormatInfo info)
        {
			StringBuilder sb = new StringBuilder();
			// Indexed by the numeric Occurrence value, so First through Fourth and Last must map
			// to 0..4 in this order.
			string[] names = new string[] {
				"first", "second", "third", "fourth", "last" };
			// The first three entries match AnyDay, Workday and Weekend; the seven culture day
			// names follow, Sunday first, which is the same offset of 3 that GetDayOfTheMonth
			// subtracts to get a DayOfWeek.
			string[] dayTypes = new string[] {
				"day", "weekday", "weekend day",
				info.DayNames[0], info.DayNames[1], info.DayNames[2], info.DayNames[3],
				info.DayNames[4], info.DayNames[5], info.DayNames[6] };

			switch (_pattern)
			{
				case RecurrencePattern.Daily:

					sb.Append("Occurs every");
					switch (_daily)
					{
						case DailyRecurrence.ByDayInterval:
							if (_days == 1)
								sb.Append(" day");
							else
							{
								sb.Append(" ");
								sb.Append(Convert.FromInt32(_days));
								sb.Append(" days");
							}
							break;

						case DailyRecurrence.EveryWorkday:
							sb.Append(" weekday");
							break;

						case DailyRecurrence.EveryWeekend:
							sb.Append(" weekend day");
							break;

					}
					break;

				case RecurrencePattern.Weekly:

					sb.Append("Occurs every");
					// With one week the text reads "Occurs every Monday"; with more it reads
					// "Occurs every 2 week(s) on Monday".
					if (_weeks > 1)
					{
						sb.Append(" ");
						sb.Append(Convert.FromInt32(_weeks));
						sb.Append(" week(s) on");
					}

					// Slot order Sunday..Saturday matches both DayOfWeek numbering and the
					// info.DayNames index used below.
					bool[] days = new bool[7] {
						(_daysOfWeek & DaysOfWeek.Sunday) > 0,
						(_daysOfWeek & DaysOfWeek.Monday) > 0,
						(_daysOfWeek & DaysOfWeek.Tuesday) > 0,
						(_daysOfWeek & DaysOfWeek.Wednesday) > 0,
						(_daysOfWeek & DaysOfWeek.Thursday) > 0,
						(_daysOfWeek & DaysOfWeek.Friday) > 0,
						(_daysOfWeek & DaysOfWeek.Saturday) > 0};

					int numDays = 0;
					foreach (bool b in days)
						if (b) numDays++;
					int index = 0;

					// Joins the selected names in English: two days give "Monday and Friday",
					// three give "Monday, Wednesday, and Friday". Index counts names already
					// written, so only the last one gets ", and".
					for (int i = 0; i < days.Length; i++)
					{
						if (days[i])
						{
							if (index > 0)
							{
								if (numDays == 2)
									sb.Append(" and");
								else if (index < numDays - 1)
									sb.Append(",");
								else sb.Append(", and");
							}
							sb.Append(" ");
							sb.Append(info.DayNames[i]);
							index++;
						}
					}
					break;

				case RecurrencePattern.Monthly:

					switch (_monthly)
					{
						case MonthlyRecurrence.ByDayNumber:
							sb.Append("Occurs day ");
							sb.Append(Convert.FromInt32(_dayOfMonth));
							sb.Append(" of every ");
							sb.Append(Convert.FromInt32(_months));
							sb.Append(" month(s)");
							break;

						case MonthlyRecurrence.ByDayType:
							sb.Append("Occurs the ");
							// Produces text such as "Occurs the second weekday of every 1
							// month(s)".
							sb.Append(names[(int)_occurrence]);
							sb.Append(" ");
							sb.Append(dayTypes[(int)_day]);
							sb.Append(" of every ");
							sb.Append(Convert.FromInt32(_months));
							sb.Append(" month(s)");
							break;

					}
					break;

				case RecurrencePattern.Yearly:

					switch (_yearly)
					{
						case YearlyRecurrence.SpecificDate:
							sb.Append("Occurs every ");
							// MonthOfYear is 1-based while MonthNames is 0-based; the setter keeps
							// the value in 1..12, so the index stays valid.
							sb.Append(info.MonthNames[_monthOfYear - 1]);
							sb.Append(" ");
							sb.Append(Convert.FromInt32(_dayOfMonth));
							break;

						case YearlyRecurrence.ByDayType:
							sb.Append("Occurs the ");
							sb.Append(names[(int)_occurrence]);
							sb.Append(" ");
							sb.Append(dayTypes[(int)_day]);
							sb.Append(" of ");
							sb.Append(info.MonthNames[_monthOfYear - 1]);
							break;

					}
					break;

				case RecurrencePattern.ByTimeInterval:

					sb.Append("Occurs every ");
					// Only the non-zero components of the TimeSpan are written. For example, 1 day
					// 2 hours yields "Occurs every 1 days 2 hours".
					int intervalDays = _interval.Days;
					int hours = _interval.Hours;
					int minutes = _interval.Minutes;
					int seconds = _interval.Seconds;

					if (intervalDays != 0)
					{
						sb.Append(Convert.FromInt32(intervalDays));
						sb.Append(" days");
					}
					if (hours != 0)
					{
						sb.Append(" ");
						sb.Append(Convert.FromInt32(hours));
						sb.Append(" hours");
					}
					if (minutes != 0)
					{
						sb.Append(" ");
						sb.Append(Convert.FromInt32(minutes));
						sb.Append(" minutes");
					}
					if (seconds != 0)
					{
						sb.Append(" ");
						sb.Append(Convert.FromInt32(seconds));
						sb.Append(" seconds");
					}
					break;

			}

			sb.Append(" effective ");
			sb.Append(_startDate.ToString(info.ShortDatePattern, info));

			// For a count-limited rule the shown date comes from GetEndDate, which walks the rule
			// to its last occurrence.
			if (_end != RecurrenceEnd.Never)
			{
				sb.Append(" until ");
				sb.Append(GetEndDate().ToString(info.ShortDatePattern, info));
			}

			// Times are added unless the master's start and end each fall at midnight or the
			// master is an all-day event.
			if (_master != null &&
				!((_master.StartTime.TimeOfDay.Ticks == 0 || _master.AllDayEvent) &&
				(_master.EndTime.TimeOfDay.Ticks == 0 || _master.AllDayEvent)))
			{
				// Equal start and end times of day, such as a zero-length item, are described as a
				// single "at" time instead of a range.
				if (_master.StartTime.TimeOfDay.Ticks != _master.EndTime.TimeOfDay.Ticks)
				{
					sb.Append(" from ");
                    sb.Append(_master.StartTime.ToString(info.ShortTimePattern, info));
					sb.Append(" to ");
                    sb.Append(_master.EndTime.ToString(info.ShortTimePattern, info));
				}
				else
				{
					sb.Append(" at ");
                    sb.Append(_master.StartTime.ToString(info.ShortTimePattern, info));
				}
			}

			return sb.ToString();
        }

        /// <summary>
        /// Overridden.
        /// </summary>
        public override string ToString()
        {
            // Same description, formatted with the calling thread's current culture.
            return ToString(CultureInfo.CurrentCulture.DateTimeFormat);
        }

        /// <summary>
        /// Creates an exact copy of the recurrence.
        /// </summary>
        /// <returns>The newly created copy of the recurrence.</returns>
        public object Clone()
        {
            // The copy gets the pattern and range settings through ApplyPattern only; its
            // exception dictionary starts empty and it has no master item.
            Recurrence clone = new Recurrence();
            clone.ApplyPattern(this);
            return clone;
        }

        /// <summary>
        /// Returns a value indicating whether the recurrence has the same pattern settings.
        /// </summary>
        /// <param name="recurrence">The instance for comparison.</param>
        /// <returns>True whether the specified recurrence has the same settings, false otherwise.</returns>
        public bool SamePatternAs(Recurrence recurrence)
        {
            // Compares the seventeen rule and range settings only; exceptions and the master item
            // play no part, and null never matches.
            if (recurrence == null)
                return false;

			if (_pattern != recurrence._pattern)
                return false;
			if (_daily != recurrence._daily)
                return false;
			if (_monthly != recurrence._monthly)
                return false;
			if (_yearly != recurrence._yearly)
                return false;
			if (_days != recurrence._days)
                return false;
			if (_dayOfMonth != recurrence._dayOfMonth)
                return false;
			if (_weeks != recurrence._weeks)
                return false;
			if (_daysOfWeek != recurrence._daysOfWeek)
                return false;
			if (_months != recurrence._months)
                return false;
			if (_monthOfYear != recurrence._monthOfYear)
                return false;
			if (_occurrence != recurrence._occurrence)
                return false;
			if (_day != recurrence._day)
                return false;
			// TimeSpan values are compared by their tick counts.
			if (_interval.Ticks != recurrence._interval.Ticks)
                return false;
			if (_startDate != recurrence._startDate)
                return false;
			if (_end != recurrence._end)
                return false;
			if (_numOccurrences != recurrence._numOccurrences)
                return false;
			if (_endDate != recurrence._endDate)
                return false;

            return true;
        }

        /// <summary>
        /// Initializes the recurrence pattern from the specified recurrence.
        /// </summary>
        /// <param name="recurrence">The source recurrence.</param>
		/// <remarks>All settings are copied from the source recurrence.</remarks>
        public void ApplyPattern(Recurrence recurrence)
        {
            // An identical pattern is left untouched, so its exceptions survive. The source must
            // not be null, because a null source fails the check and its fields are then read.
            if (SamePatternAs(recurrence))
                return;

			_pattern = recurrence._pattern;
			_daily = recurrence._daily;
			_monthly = recurrence._monthly;
			_yearly = recurrence._yearly;
			_days = recurrence._days;
			_dayOfMonth = recurrence._dayOfMonth;
			_weeks = recurrence._weeks;
			_daysOfWeek = recurrence._daysOfWeek;
			_months = recurrence._months;
			_monthOfYear = recurrence._monthOfYear;
			_occurrence = recurrence._occurrence;
			_day = recurrence._day;
			_interval = recurrence._interval;
			_startDate = recurrence._startDate;
			_end = recurrence._end;
			_numOccurrences = recurrence._numOccurrences;
			_endDate = recurrence._endDate;

			// A changed rule renumbers the occurrences, so stored exceptions are discarded and
			// Reset is raised if there were any.
			OnReset();
        }

		/// <summary>
		/// Returns the date on which the last occurrence takes place.
		/// </summary>
		/// <returns>The ending date.</returns>
		/// <remarks>
		/// If the recurrence does not have an end date, DateTime.MaxValue is returned.
		/// </remarks>
		public DateTime GetEndDate()
		{
			// Never and EndDate are answered from settings; only the count-limited case has to
			// walk the rule.
			if (_end == RecurrenceEnd.Never)
				return DateTime.MaxValue;
			if (_end == RecurrenceEnd.EndDate)
				return _endDate;

			// find which is the last occurrence date
			DateTime date = _startDate;
			// Counts dates that GetNextOccurrence accepts. The master item is not consulted, so
			// the result is the date of the last occurrence, not its start time.
			int numOccurs = 0;

			// Stepping repeats the per-pattern advance used in GetOccurrence and GenerateItems;
			// the three copies must change together or the end date will disagree with the
			// generated items.
			while (numOccurs < _numOccurrences)
			{
				bool isOccurrence = GetNextOccurrence(ref date);
				if (isOccurrence)
				{
					numOccurs++;
					// Leaving before the step keeps date on the final occurrence rather than one
					// step past it.
					if (numOccurs >= _numOccurrences)
						break;
				}

				switch (_pattern)
				{
					case RecurrencePattern.Daily:
						switch (_daily)
						{
							case DailyRecurrence.ByDayInterval:
								date += TimeSpans.FromDays(_days);
								break;
							case DailyRecurrence.EveryWorkday:
							case DailyRecurrence.EveryWeekend:
								date += TimeSpans.Day;
								break;
						}
						break;

					case RecurrencePattern.Weekly:

						// Until the first occurrence has been counted, the scan only moves day by
						// day and week by week, so the start week itself is never skipped.
						int weeks = _weeks;
						if (numOccurs == 0)
							weeks = 1;

						// GetNextOccurrence leaves date on Saturday when a week has no more
						// selected days. Adding 7 × (weeks − 1) + 1 days lands on the Sunday of
						// the next active week; with Weeks = 2 that is 8 days. After an occurrence
						// on another weekday, one day is added to keep scanning the same week.
						if (date.DayOfWeek == DayOfWeek.Saturday)
							date += TimeSpans.FromDays(7 * (weeks - 1) + 1);
						else if (!isOccurrence)
							date += TimeSpans.FromDays(7 * (weeks - 1));
						else
							date += TimeSpans.Day;
						break;

					case RecurrencePattern.Monthly:

						// Moves to the 1st of the next month. For example, the 15th of a 31-day
						// month gets 31 − 15 + 1 = 17 days added.
						int days = DateTime.DaysInMonth(date.Year, date.Month) - date.Day + 1;
						date += TimeSpans.FromDays(days);

						// Only after a real occurrence are Months − 1 more whole months skipped.
						// With Months = 3 and an occurrence in month 1, date reaches the 1st of
						// month 4.
						if (isOccurrence)
							for (int i = 0; i < _months - 1; i++)
							{
								days = DateTime.DaysInMonth(date.Year, date.Month);
								date += TimeSpans.FromDays(days);
							}
						break;

					case RecurrencePattern.Yearly:

						// One day past the occurrence is enough, because GetNextOccurrence then
						// rolls forward to the target month of the next year.
						date += TimeSpans.Day;
						break;

					case RecurrencePattern.ByTimeInterval:

						date += _interval;
						break;

				}

				// Caps the walk well below DateTime.MaxValue so that later additions cannot
				// overflow; the date reached at that point is returned.
				if (date.Year >= 9000)
					break;
			}

			return date;
		}

        /// <summary>
        /// Saves the object to the specified XML element.
        /// </summary>
        /// <param name="element">The XML element to save to.</param>
        /// <param name="context">Information about the serialization context.</param>
        public void SaveTo(XmlElement element, XmlSerializationContext context)
        {
            // Enums are written by name and the interval as a tick count; LoadFrom reads the same
            // attribute names back.
            context.WriteString(_pattern.ToString(), "pattern", element);
            context.WriteString(_daily.ToString(), "daily", element);
            context.WriteString(_monthly.ToString(), "monthly", element);
            context.WriteString(_yearly.ToString(), "yearly", element);
            context.WriteInt(_days, "days", element);
            context.WriteInt(_dayOfMonth, "dayOfMonth", element);
            context.WriteInt(_weeks, "weeks", element);
            context.WriteString(_daysOfWeek.ToString(), "daysOfWeek", element);
            context.WriteInt(_months, "months", element);
            context.WriteInt(_monthOfYear, "monthOfYear", element);
            context.WriteString(_occurrence.ToString(), "occurrence", element);
            context.WriteString(_day.ToString(), "day", element);
			context.WriteLong(_interval.Ticks, "interval", element);
            context.WriteDateTime(_startDate, "startDate", element);
            context.WriteString(_end.ToString(), "end", element);
            context.WriteInt(_numOccurrences, "numOccurrences", element);
            context.WriteDateTime(_endDate, "endDate", element);

			// Each exception is written with its occurrence index, its deleted flag and the full
			// replacement item, so it can be rebuilt without regenerating the rule.
			XmlElement exceptions = context.AddChildElement("exceptions", element);
			foreach (int occurIndex in _exceptions.Keys)
			{
				RecurrenceException exception = _exceptions[occurIndex];
				XmlElement xe = context.AddChildElement("exception", exceptions);

				context.WriteInt(occurIndex, "index", xe);
				context.WriteBool(exception.IsDeleted, "deleted", xe);
				context.SaveItem(exception.Item, xe, "");
			}
        }

        /// <summary>
        /// Loads the object from the specified XML element.
        /// </summary>
        /// <param name="element">The XML element to load from.</param>
        /// <param name="context">Information about the serialization context.</param>
        public void LoadFrom(XmlElement element, XmlSerializationContext context)
        {
            // Settings are assigned straight to the fields, which bypasses the property setters
            // and their range checks.
            _pattern = (RecurrencePattern)Converter.ToEnum(typeof(RecurrencePattern), context.ReadString("pattern", element));
            _daily = (DailyRecurrence)Converter.ToEnum(typeof(DailyRecurrence), context.ReadString("daily", element));
            _monthly = (MonthlyRecurrence)Converter.ToEnum(typeof(MonthlyRecurrence), context.ReadString("monthly", element));
            _yearly = (YearlyRecurrence)Converter.ToEnum(typeof(YearlyRecurrence), context.ReadString("yearly", element));
            _days = context.ReadInt("days", element);
            _dayOfMonth = context.ReadInt("dayOfMonth", element);
            _weeks = context.ReadInt("weeks", element);
            _daysOfWeek = (DaysOfWeek)Convert.ToEnum(typeof(DaysOfWeek), context.ReadString("daysOfWeek", element), false);
            _months = context.ReadInt("months", element);
            _monthOfYear = context.ReadInt("monthOfYear", element);
            _occurrence = (Occurrence)Converter.ToEnum(typeof(Occurrence), context.ReadString("occurrence", element));
            _day = (DayOfWeekType)Converter.ToEnum(typeof(DayOfWeekType), context.ReadString("day", element));
			_interval = new TimeSpan(context.ReadLong("interval", element));
            _startDate = context.ReadDateTime("startDate", element);
            _end = (RecurrenceEnd)Converter.ToEnum(typeof(RecurrenceEnd), context.ReadString("end", element));
            _numOccurrences = context.ReadInt("numOccurrences", element);
            _endDate = context.ReadDateTime("endDate", element);

			// Clears any exceptions held before loading and raises Reset if there were some. It
			// must come before the loop below, or Dictionary.Add would throw on an index that is
			// already present.
			OnReset();

			// exceptions
			XmlElement exceptions = Utilities.SelectSingleNode(element, "exceptions");
			// An index repeated in the XML makes Dictionary.Add throw ArgumentException.
			foreach (XmlElement xe in Utilities.SelectNodes(exceptions, "exception"))
			{
				int occurIndex = context.ReadInt("index", xe);
				bool deleted = context.ReadBool("deleted", xe);
				Item exceptionItem = context.LoadItem(xe);
				RecurrenceException exception = new RecurrenceException(exceptionItem);
				if (deleted)
					exception.SetDeleted();

				// The loaded item is bound to this recurrence and index and marked as an exception
				// before it is stored, matching the state DoMarkException produces.
				exceptionItem.SetOccurrence(this, occurIndex);
				exceptionItem.SetException();
				_exceptions.Add(occurIndex, exception);
			}
        }
		#endregion

		#region Internal Interface

		/// <summary>
		/// Raised by OnReset only when exceptions were actually discarded.
		/// </summary>
		internal event EventHandler Reset;

        /// <summary>
        /// Associates this instance with the argument.
        /// </summary>
        /// <param name="master">The item that serves as a master.</param>
        internal void AssociateWith(Item master)
        {
			// Re-associating the same item does nothing. Otherwise the previous master's
			// Recurrence is set to null before the new master is stored, and existing exceptions
			// are dropped because they were numbered against the old master.
			if (_master == master)
				return;
			if (_master != null)
				_master.Recurrence = null;
			_master = master;

			OnReset();
        }

		/// <summary>
		/// The early return means Reset fires only when the exception set really changes, not on
		/// every settings change.
		/// </summary>
		private void OnReset()
		{
			if (_exceptions.Count == 0)
				return;

			_exceptions.Clear();
			if (Reset != null)
                Reset(this, EventArgs.Empty);
		}

		/// <summary>
		/// Raised once for each generated occurrence before it is returned; a handler sets Ignore
		/// to leave it out.
		/// </summary>
		public event EventHandler<ValidateOccurrenceEventArgs> ValidateOccurrence;

		/// <summary>Raises the ValidateOccurrence event.</summary>
		/// <param name="item">Specifies the occurrence instance.</param>
		/// <param name="recurrenceIndex">Index of the recurring item in the generated range.</param>
		/// <returns>True if the occurrence is valid, false otherwise.</returns>
		private bool ConfirmValidateOccurrence(Item item, int recurrenceIndex)
		{
			// The result is the inverse of Ignore, so true means the occurrence is kept.
			ValidateOccurrenceEventArgs e = new ValidateOccurrenceEventArgs(item, recurrenceIndex);
			OnValidateOccurrence(e);
			return !e.Ignore;
		}

		/// <summary>
		/// Overrides that do not call the base method stop the ValidateOccurrence event from being
		/// raised.
		/// </summary>
		protected virtual void OnValidateOccurrence(ValidateOccurrenceEventArgs e)
        {
			if (ValidateOccurrence != null)
				ValidateOccurrence(this, e);
        }

		/// <summary>
		/// Returns the day number, within the month of date, of the n-th day of the given type,
		/// where n is the occurrence rank (occurrence + 1) or the last one. Only the year and month
		/// of date are used.
		/// </summary>
		private static int GetDayOfTheMonth(DateTime date, Occurrence occurrence, DayOfWeekType day)
		{
			int y = date.Year, m = date.Month;
			int numDays = DateTime.DaysInMonth(y, m);

			// For any day the rank is the day number itself, so Third gives 3 and Last gives the
			// month length.
			if (day == DayOfWeekType.AnyDay)
			{
				if (occurrence == Occurrence.Last)
					return numDays;
				// First..Fourth map to day 1..4 through their numeric values.
				return (int)occurrence + 1;
			}
			else if (day == DayOfWeekType.Workday)
			{
				if (occurrence == Occurrence.Last)
				{
					// Walks back from the month's last day. (dow + 6) % 7 steps the weekday back
					// by one without building a new DateTime, and stops on the first day that is
					// not Saturday or Sunday.
					int d = numDays;
					DayOfWeek dow = new DateTime(y, m, d).DayOfWeek;
					while ((dow == DayOfWeek.Saturday) || (dow == DayOfWeek.Sunday))
					{
						d--;
						// For example, a month ending on Sunday steps back through Saturday to
						// Friday, the day numbered numDays − 2.
						dow = (DayOfWeek)(((int)dow + 6) % 7);
					}
					return d;
				}

				// Walks forward from the 1st, counting weekdays until the rank is reached. If the
				// 1st is a Saturday, the First workday is Monday the 3rd.
				int dayNumber = 1;
				int toGo = 1 + (int)occurrence;
				DayOfWeek firstDay = new DateTime(y, m, 1).DayOfWeek;
				while (true)
				{
					if ((firstDay != DayOfWeek.Saturday) && (firstDay != DayOfWeek.Sunday))
						toGo--;
					if (toGo == 0)
						break;

					dayNumber++;
					firstDay = (DayOfWeek)(((int)firstDay + 1) % 7);
				}

				return dayNumber;
			}
			else if (day == DayOfWeekType.Weekend)
			{
				if (occurrence == Occurrence.Last)
				{
					// Same backward walk as for workdays, but it stops on the first Saturday or
					// Sunday.
					int d = numDays;
					DayOfWeek dow = new DateTime(y, m, d).DayOfWeek;
					while ((dow != DayOfWeek.Saturday) && (dow != DayOfWeek.Sunday))
					{
						d--;
						dow = (DayOfWeek)(((int)dow + 6) % 7);
					}
					return d;
				}

				// Forward walk counting only Saturdays and Sundays. If the 1st is a Monday, the
				// Second weekend day is Sunday the 7th.
				int dayNumber = 1;
				int toGo = 1 + (int)occurrence;
				DayOfWeek firstDay = new DateTime(y, m, 1).DayOfWeek;
				while (true)
				{
					if ((firstDay == DayOfWeek.Saturday) || (firstDay == DayOfWeek.Sunday))
						toGo--;
					if (toGo == 0)
						break;

					dayNumber++;
					firstDay = (DayOfWeek)(((int)firstDay + 1) % 7);
				}

				return dayNumber;
			}
			else
			{
				// DayOfWeekType values after Weekend run Sunday..Saturday, so subtracting 3 gives
				// the matching DayOfWeek.
				DayOfWeek targetDayOfWeek = (DayOfWeek)((int)day - 3);
				if (occurrence == Occurrence.Last)
				{
					int d = numDays;
					DayOfWeek dow = new DateTime(y, m, d).DayOfWeek;
					while (dow != targetDayOfWeek)
					{
						d--;
						dow = (DayOfWeek)(((int)dow + 6) % 7);
					}
					return d;
				}

				// Counts matches of the target weekday. If the 1st is a Wednesday, the Second
				// Tuesday is found at day 7 (toGo 2 → 1) and then day 14 (toGo → 0).
				int dayNumber = 1;
				int toGo = 1 + (int)occurrence;
				DayOfWeek firstDay = new DateTime(y, m, 1).DayOfWeek;
				while (true)
				{
					if (firstDay == targetDayOfWeek)
						toGo--;
					if (toGo == 0)
						break;

					dayNumber++;
					firstDay = (DayOfWeek)(((int)firstDay + 1) % 7);
				}

				return dayNumber;
			}
		}

		/// <summary>
		/// Moves from date to a date at or before the first occurrence on or after it, without
		/// walking from the start, and sets index to the number of occurrences scheduled before
		/// that point. When no jump applies, _startDate is returned with index 0.
		/// </summary>
		private DateTime GotoFirstOccurrence(DateTime date, ref int index)
		{
			index = 0;

			// At the rule's start no occurrences come before it. The interval pattern is excluded
			// because it counts from the master's start time instead.
			if (date == _startDate && _pattern != RecurrencePattern.ByTimeInterval)
				return date;

			switch (_pattern)
			{
				case RecurrencePattern.Daily:
					switch (_daily)
					{
						case DailyRecurrence.ByDayInterval:
                            int days = (date - _startDate).Days;
							// Rounds the day offset up to the next multiple of Days. With Days = 3
							// and date 7 days after the start, toGo = 2, index = 9 / 3 = 3, and
							// the start + 9 days is returned.
							int toGo = (_days - days % _days) % _days;
							// calculate the number of the occurrence
							index = (days + toGo) / _days;
							return date + TimeSpans.FromDays(toGo);

						case DailyRecurrence.EveryWorkday:
							int days1 = (date - _startDate).Days;
							// Only whole weeks are skipped, each assumed to hold 5 workdays (2
							// weekend days below); a gap under a week falls through to the start
							// date.
							if (days1 >= 7)
							{
								int weeks = days1 - (days1 % 7);
								index = (weeks / 7) * 5;
								return _startDate + TimeSpans.FromDays(weeks);
							}
							break;

						case DailyRecurrence.EveryWeekend:
							int days2 = (date - _startDate).Days;
							if (days2 >= 7)
							{
								int weeks1 = days2 - (days2 % 7);
								index = (weeks1 / 7) * 2;
								return _startDate + TimeSpans.FromDays(weeks1);
							}
							break;
					}
					break;

				case RecurrencePattern.Weekly:
				{
					int days = (date - _startDate).Days;
					// Skips whole periods of Weeks × 7 days and counts the selected days in each.
					// With Weeks = 2, Monday and Thursday selected, and date 30 days later, 28
					// days are skipped and index = 2 × 2 = 4.
					if (days >= _weeks * 7)
					{
						int weeks = days - (days % (_weeks * 7));
						int numDays = 0;
						if ((_daysOfWeek & DaysOfWeek.Monday) > 0)
							numDays++;
						if ((_daysOfWeek & DaysOfWeek.Tuesday) > 0)
							numDays++;
						if ((_daysOfWeek & DaysOfWeek.Wednesday) > 0)
							numDays++;
						if ((_daysOfWeek & DaysOfWeek.Thursday) > 0)
							numDays++;
						if ((_daysOfWeek & DaysOfWeek.Friday) > 0)
							numDays++;
						if ((_daysOfWeek & DaysOfWeek.Saturday) > 0)
							numDays++;
						if ((_daysOfWeek & DaysOfWeek.Sunday) > 0)
							numDays++;
						index = (weeks / (_weeks * 7)) * numDays;
						return _startDate + TimeSpans.FromDays(weeks);
					}
					break;
				}

				case RecurrencePattern.Monthly:
					switch (_monthly)
					{
						case MonthlyRecurrence.ByDayNumber:
							// m and yr become the first month with an occurrence on or after the
							// start; the day is clamped to the month length, so 31 means the 30th
							// in a 30-day month.
							int m = _startDate.Month;
							int yr = _startDate.Year;
							if (_startDate.Day > Math.Min(_dayOfMonth, DateTime.DaysInMonth(yr, m)))
							{
								m++;
								if (m > 12)
								{
									m = 1;
									yr++;
								}
							}

							// m1 and yr1 become the last month whose occurrence is on or before
							// date; d below is that month counted from January of the start's
							// year.
							int m1 = date.Month;
							int yr1 = date.Year;
							if (date.Day < Math.Min(_dayOfMonth, DateTime.DaysInMonth(yr1, m1)))
							{
								m1--;
								if (m1 < 1)
								{
									m1 = 12;
									yr1--;
								}
							}
							int d = (m1 + (yr1 - yr) * 12);

							if (d > m)
							{
								// index is the round-up of (d − m) / Months, and the month m +
								// index × Months is the first scheduled month not before d. With m
								// = 1, Months = 2 and d = 6, index = 3 and the result is month 7,
								// after occurrences in months 1, 3 and 5.
								index = 1 + (d - m - 1) / _months;
								d = m + index * _months;
								yr = yr + (d - 1) / 12;
								d = (d - 1) % 12 + 1;
								int numDays = Math.Min(_dayOfMonth, DateTime.DaysInMonth(yr, d));
								return new DateTime(yr, d, numDays);
							}
							break;

						// Same month arithmetic as ByDayNumber, with the target day taken from
						// GetDayOfTheMonth in each month involved.
						case MonthlyRecurrence.ByDayType:
							int m2 = _startDate.Month;
							int yr2 = _startDate.Year;
							int d1 = GetDayOfTheMonth(_startDate, _occurrence, _day);
							if (_startDate.Day > d1)
							{
								m2++;
								if (m2 > 12)
								{
									m2 = 1;
									yr2++;
								}
							}

							int m3 = date.Month;
							int yr3 = date.Year;
							d1 = GetDayOfTheMonth(date, _occurrence, _day);
							if (date.Day < d1)
							{
								m3--;
								if (m3 < 1)
								{
									m3 = 12;
									yr3--;
								}
							}
							int d2 = (m3 + (yr3 - yr2) * 12);

							if (d2 > m2)
							{
								index = 1 + (d2 - m2 - 1) / _months;
								d2 = m2 + index * _months;
								yr2 = yr2 + (d2 - 1) / 12;
								d2 = (d2 - 1) % 12 + 1;
								d1 = GetDayOfTheMonth(new DateTime(yr2, d2, 1), _occurrence, _day);
								return new DateTime(yr2, d2, d1);
							}
							break;
					}
					break;

				case RecurrencePattern.Yearly:
					switch (_yearly)
					{
						case YearlyRecurrence.SpecificDate:
							int m = _startDate.Month;
							int yr = _startDate.Year;
							int numDays = Math.Min(_dayOfMonth, DateTime.DaysInMonth(yr, m));
							if ((m > _monthOfYear) ||
								((m == _monthOfYear) && (numDays < _startDate.Day)))
								yr++;

							int m1 = date.Month;
							int yr1 = date.Year;
							numDays = Math.Min(_dayOfMonth, DateTime.DaysInMonth(yr1, m1));
							if ((m1 < _monthOfYear) ||
								((m1 == _monthOfYear) && (numDays < date.Day)))
								yr1--;
							// index counts the yearly occurrences from the first year on or after
							// the start. The first of the target month is returned, and
							// GetNextOccurrence then moves to the exact day.
							if (yr1 >= yr)
							{
								index = yr1 - yr;
								return new DateTime(yr1, _monthOfYear, 1);
							}
							break;

						case YearlyRecurrence.ByDayType:
							int m2 = _startDate.Month;
							int yr2 = _startDate.Year;
							int d = GetDayOfTheMonth(_startDate, _occurrence, _day);
							if ((m2 > _monthOfYear) ||
								((m2 == _monthOfYear) && (d < _startDate.Day)))
								yr2++;

							int m3 = date.Month;
							int yr3 = date.Year;
							d = GetDayOfTheMonth(date, _occurrence, _day);
							if ((m3 < _monthOfYear) ||
								((m3 == _monthOfYear) && (d < date.Day)))
								yr3--;
							if (yr3 >= yr2)
							{
								index = yr3 - yr2;
								return new DateTime(yr3, _monthOfYear, 1);
							}
							break;
					}
					break;

				case RecurrencePattern.ByTimeInterval:
					// Interval occurrences count from the master's full start time, not from the
					// date-only _startDate; this reads _master, so an associated item is required.
					if (date < _master.StartTime)
						return _master.StartTime;

					// A zero Interval makes this division throw DivideByZeroException; the
					// property setter does not reject it.
					long diff = date.Ticks - _master.StartTime.Ticks;
					long intervalTicks = _interval.Ticks;
					long consecutive = diff / intervalTicks;

					index = (int)consecutive;
					if (consecutive == 0)
						return _master.StartTime + new TimeSpan(index * intervalTicks);

					long toMove = diff % consecutive;
					if (toMove > 0)
						index = index + 1;

					return _master.StartTime + new TimeSpan(index * intervalTicks);
			}

			return _startDate;
		}

		/// <summary>
		/// Finds the next suitable for this recurrence date.
		/// </summary>
		/// <param name="startDate">The starting date.</param>
		/// <returns>True if the specified startDate is a valid occurrence date for the recurrence, false if the date skipped.</returns>
		private bool GetNextOccurrence(ref DateTime startDate)
		{
			// Snaps startDate forward to the next date the pattern accepts and returns true.
			// Returns false when the current period has no occurrence left: the weekly case then
			// leaves the date on Saturday, and the monthly case leaves it unchanged. The callers'
			// stepping depends on both behaviours.
			DateTime date = startDate;

			switch (_pattern)
			{
				case RecurrencePattern.Daily:
					switch (_daily)
					{
						// Interval and ByTimeInterval dates stay on their grid through the
						// callers' stepping, so any date is accepted as is.
						case DailyRecurrence.ByDayInterval:
							break;

						case DailyRecurrence.EveryWorkday:
							DayOfWeek dow = date.DayOfWeek;
							if (dow == DayOfWeek.Saturday || dow == DayOfWeek.Sunday)
							{
								// Saturday (6) gives 2 − 0 = 2 days and Sunday (0) gives 2 − 1 = 1
								// day, so either lands on Monday.
								int rest = 2 - (((int)dow + 1) % 7);
								date += TimeSpans.FromDays(rest);
							}
							break;

						case DailyRecurrence.EveryWeekend:
							DayOfWeek dayOfWeek = date.DayOfWeek;
							if (dayOfWeek != DayOfWeek.Saturday && dayOfWeek != DayOfWeek.Sunday)
							{
								// 6 - dayOfWeek moves a weekday forward to the Saturday of the same
								// week.
								int rest = 6 - (int)dayOfWeek;
								date += TimeSpans.FromDays(rest);
							}
							break;
					}
					break;

				case RecurrencePattern.Weekly:
					bool[] days = new bool[7] {
						(_daysOfWeek & DaysOfWeek.Sunday) > 0,
						(_daysOfWeek & DaysOfWeek.Monday) > 0,
						(_daysOfWeek & DaysOfWeek.Tuesday) > 0,
						(_daysOfWeek & DaysOfWeek.Wednesday) > 0,
						(_daysOfWeek & DaysOfWeek.Thursday) > 0,
						(_daysOfWeek & DaysOfWeek.Friday) > 0,
						(_daysOfWeek & DaysOfWeek.Saturday) > 0};

					// Scans only to the end of the current week. The date is not advanced past
					// Saturday, so a failed scan ends on Saturday.
					int dayIndex = (int)date.DayOfWeek;
					while (dayIndex < 7)
					{
						if (days[dayIndex])
							break;

						dayIndex++;
						if (dayIndex != 7)
							date += TimeSpans.Day;
					}
					if (dayIndex == 7)
					{
						startDate = date;
						return false;
					}
					break;

				case RecurrencePattern.Monthly:
					switch (_monthly)
					{
						case MonthlyRecurrence.ByDayNumber:
							// The requested day is clamped to the month length, and a day already
							// past it means this month's occurrence is over.
							int numDays = Math.Min(_dayOfMonth, DateTime.DaysInMonth(date.Year, date.Month));
							if (date.Day > numDays)
								return false;
							// Building the date from its parts drops any time of day.
							date = new DateTime(date.Year, date.Month, numDays);
							break;

						case MonthlyRecurrence.ByDayType:

							int d = GetDayOfTheMonth(date, _occurrence, _day);
							if (date.Day > d)
								return false;
							date = new DateTime(date.Year, date.Month, d);
							break;
					}
					break;

				case RecurrencePattern.Yearly:
					switch (_yearly)
					{
						case YearlyRecurrence.SpecificDate:
						{
							// Inside the target month, a date on or before the settle day moves to
							// it. A later date moves to the 1st of the next month, so the loop
							// below runs on to the same month of the following year.
							if (date.Month == _monthOfYear)
							{
								int daysInMonth = DateTime.DaysInMonth(date.Year, date.Month);
								int settleDay = Math.Min(_dayOfMonth, daysInMonth);
								if (date.Day <= settleDay)
								{
									int toGo = settleDay - date.Day;
									date += TimeSpans.FromDays(toGo);
									break;
								}
								else
								{
									int toGo = (daysInMonth - date.Day + 1);
									date += TimeSpans.FromDays(toGo);
								}
							}
							// Advances month by month to the 1st of the target month; this takes
							// at most 12 steps.
							while (date.Month != _monthOfYear)
							{
								int daysInMonth = DateTime.DaysInMonth(date.Year, date.Month);
								date += TimeSpans.FromDays(daysInMonth - date.Day + 1);
							}
							int targetMonthDays = DateTime.DaysInMonth(date.Year, date.Month);
							int numDays = Math.Min(_dayOfMonth, targetMonthDays);
							// After the loop the date is on the 1st, so adding numDays − 1 reaches
							// the target day.
							if (numDays > 1)
								date += TimeSpans.FromDays(numDays - date.Day);
							break;
						}

						case YearlyRecurrence.ByDayType:
						{
							// Same flow as SpecificDate, with the target day taken from
							// GetDayOfTheMonth for the month being tested.
							if (date.Month == _monthOfYear)
							{
								int d = GetDayOfTheMonth(date, _occurrence, _day);
								if (date.Day <= d)
								{
									int toGo = d - date.Day;
									date += TimeSpans.FromDays(toGo);
									break;
								}
								else
								{
									int toGo = (DateTime.DaysInMonth(date.Year, date.Month) - date.Day + 1);
									date += TimeSpans.FromDays(toGo);
								}
							}
							while (date.Month != _monthOfYear)
								date += TimeSpans.FromDays(DateTime.DaysInMonth(date.Year, date.Month) - date.Day + 1);

							// The loop above leaves the date on the 1st, so numDays − 1 days are
							// added to reach the computed day.
							int numDays = GetDayOfTheMonth(date, _occurrence, _day);
							if (numDays > 1)
								date += TimeSpans.FromDays(numDays - 1);
							break;
						}
					}

					break;

				case RecurrencePattern.ByTimeInterval:
					break;
			}

			startDate = date;
			return true;
		}

		/// <summary>
		/// If the specified start date is a valid occurrence date Item is returned, otherwise null.
		/// </summary>
		/// <param name="master">The item instance that is a basis for new items.</param>
		/// <param name="startDate">The date to take the occurrence from</param>
		/// <returns>A new item instance if the startDate is a valid recurrence date, otherwise null.</returns>
		private Item GetNextOccurrence(Item master, ref DateTime startDate)
		{
			// A rejected date still leaves startDate moved by the snapping call, which the
			// caller's stepping relies on.
			if (!GetNextOccurrence(ref startDate))
				return null;

			Type t = master.GetType();
			// The copy has the master's runtime type, so that type needs a public parameterless
			// constructor.
			Item newItem = (Item)t.GetConstructor(new Type[0]).Invoke(null);

			if (_pattern != RecurrencePattern.ByTimeInterval)
			{
				// Date patterns combine the snapped date with the master's hour, minute and
				// second; milliseconds are not carried over.
				int year = startDate.Year;
				int month = startDate.Month;
				int day = startDate.Day;
				int hours = _master.StartTime.Hour;
				int mins = _master.StartTime.Minute;
				int secs = _master.StartTime.Second;

				newItem.StartTime = new DateTime(year, month, day, hours, mins, secs);
			}
			else
			{
				newItem.StartTime = startDate;
			}

			// Every occurrence has the master's duration.
			newItem.EndTime = newItem.StartTime + (master.EndTime - master.StartTime);

			return newItem;
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Returns the occurrence corresponding to the specified index.
		/// </summary>
		/// <param name="index">Specifies the index of the occurrence in the range of recurring items.</param>
		public Item GetOccurrence(int index)
		{
			// Passes a dummy flag, so callers cannot tell a deleted exception from a live one.
			bool isDeleted = false;
			return GetOccurrence(index, ref isDeleted);
		}

		public Item GetOccurrence(int index, ref bool isDeleted)
		{
			return GetOccurrence(index, ref isDeleted, false);
		}

		/// <summary>
		/// Returns the occurrence numbered index, by walking from the rule's start; the cost grows
		/// with the index. isDeleted is written only when an exception replaces the result, and
		/// noException = true returns the generated item even if one exists.
		/// </summary>
		public Item GetOccurrence(int index, ref bool isDeleted, bool noException)
		{
			if (_master == null)
				throw new InvalidOperationException(
					"The recurrence is not associated with an item.");

			if (index < 0)
				throw new ArgumentException(
					Resources.GetString("ExBelowLowBound", index, "index", 0),
					"index");

			// A count-limited rule has occurrences 0..NumOccurrences − 1 only.
			if (_end == RecurrenceEnd.NumOccurrences && index >= _numOccurrences)
				return null;

			DateTime startDate = _startDate;
			DateTime endDate = DateTime.MaxValue;
			if (_end == RecurrenceEnd.EndDate && _endDate < endDate)
				endDate = _endDate;

			int recIndex = 0;
			Item occurrence = null;
			// Passing _startDate itself gives index 0 for the date patterns, so the walk begins
			// with the first occurrence.
			DateTime date = GotoFirstOccurrence(_startDate, ref recIndex);

			while (date <= endDate &&
				(_end != RecurrenceEnd.NumOccurrences || recIndex < _numOccurrences))
			{
				Item newOccurrence = GetNextOccurrence(_master, ref date);
				if (date > endDate)
					break;

				// When the requested index is reached, the item takes the master's data through
				// CopyOccurrenceInternal before validation.
				if (newOccurrence != null && date >= startDate && recIndex == index)
				{
					newOccurrence.CopyOccurrenceInternal(_master);

					// An occurrence a ValidateOccurrence handler ignores ends the search, and null
					// is returned.
					if (!ConfirmValidateOccurrence(newOccurrence, recIndex))
						break;

					newOccurrence.SetOccurrence(this, recIndex);
					occurrence = newOccurrence;
					break;
				}

				// Only accepted dates consume an index, so the numbering matches GenerateItems and
				// GetEndDate.
				if (newOccurrence != null)
					recIndex++;

				// Same per-pattern step as in GetEndDate and GenerateItems.
				switch(_pattern)
				{
					case RecurrencePattern.Daily:
						switch (_daily)
						{
							case DailyRecurrence.ByDayInterval:
								date += TimeSpans.FromDays(_days);
								break;
							case DailyRecurrence.EveryWorkday:
							case DailyRecurrence.EveryWeekend:
								date += TimeSpans.Day;
								break;
						}
						break;

					case RecurrencePattern.Weekly:

						int weeks = _weeks;
						if (recIndex == 0)
							weeks = 1;

						if (date.DayOfWeek == DayOfWeek.Saturday)
							date += TimeSpans.FromDays(7 * (weeks - 1) + 1);
						else if (newOccurrence == null)
							date += TimeSpans.FromDays(7 * (weeks - 1));
						else
							date += TimeSpans.Day;
						break;

					case RecurrencePattern.Monthly:

						int days = DateTime.DaysInMonth(date.Year, date.Month) - date.Day + 1;
						date += TimeSpans.FromDays(days);

						if (newOccurrence != null)
							for (int i = 0; i < _months - 1; i++)
							{
								days = DateTime.DaysInMonth(date.Year, date.Month);
								date += TimeSpans.FromDays(days);
							}
						break;

					case RecurrencePattern.Yearly:

						date += TimeSpans.Day;
						break;

					case RecurrencePattern.ByTimeInterval:

						date += _interval;
						break;

				}
			}

			// adjust from exceptions
			if (occurrence != null && _exceptions.ContainsKey(index) && !noException)
			{
				// A stored exception replaces the generated item, including a deleted one, which
				// is returned with isDeleted set.
				RecurrenceException exception = _exceptions[index];
				occurrence = exception.Item;
				isDeleted = exception.IsDeleted;
			}

			return occurrence;
		}

		/// <summary>
		/// Returns an item collection instance containing the recurring events.
		/// </summary>
		/// <param name="startDate">The starting date of the range of interest.</param>
		/// <param name="endDate">The ending date of the range of interest.</param>
		public ItemCollection GenerateItems(DateTime startDate, DateTime endDate)
		{
			// Builds the occurrences between startDate and endDate in order, then applies
			// exceptions: deleted ones are removed and replaced ones swapped in. Each generated
			// item gets the same index GetOccurrence would assign.
			if (_master == null)
				throw new InvalidOperationException(
					"Cannot generate items for recurrence that is not associated.");

			ItemCollection collection = new ItemCollection(true);

			// adjust to recurrence start date
			DateTime date = startDate;
			// Date patterns start at midnight of startDate, so an occurrence later that day is
			// still found; the interval pattern keeps the exact time.
			if (_pattern != RecurrencePattern.ByTimeInterval)
				date = startDate.Date;
			if (_startDate > date)
				date = _startDate;

			// and recurrence end time
			DateTime rangeEnd = endDate;
			// The rule's own end date narrows the requested range, but never widens it.
			if (_end == RecurrenceEnd.EndDate && _endDate < rangeEnd)
				rangeEnd = _endDate;

			// back up if necessary to starting occurrence
			int index = 0;
			// Jumps ahead instead of walking from _startDate; index receives the count of earlier
			// occurrences, which keeps the numbering identical to a full walk.
			date = GotoFirstOccurrence(date, ref index);

			while (date <= rangeEnd &&
				(_end != RecurrenceEnd.NumOccurrences || index < _numOccurrences))
			{
				// GetNextOccurrence may push date past the range end, so the range is checked
				// again after the call.
				Item newOccurrence = GetNextOccurrence(_master, ref date);
				if (date > rangeEnd)
					break;

				// Occurrences that start before the requested start are counted but not
				// returned.
				if (newOccurrence != null && newOccurrence.StartTime >= startDate)
				{
					newOccurrence.CopyOccurrenceInternal(_master);

					// Occurrences a handler ignores are left out, but they still consume an index
					// below, so later indices do not shift.
					if (ConfirmValidateOccurrence(newOccurrence, index))
					{
						newOccurrence.SetOccurrence(this, index);
						collection.Add(newOccurrence);
					}
				}

				// Counted for every accepted date, including those before startDate that were not
				// returned.
				if (newOccurrence != null)
					index++;

				// Same per-pattern step as in GetEndDate and GetOccurrence.
				switch(_pattern)
				{
					case RecurrencePattern.Daily:
						switch (_daily)
						{
							case DailyRecurrence.ByDayInterval:
								date += TimeSpans.FromDays(_days);
								break;
							case DailyRecurrence.EveryWorkday:
							case DailyRecurrence.EveryWeekend:
								date += TimeSpans.Day;
								break;
						}
						break;

					case RecurrencePattern.Weekly:

						int weeks = _weeks;
						if (index == 0)
							weeks = 1;

						if (date.DayOfWeek == DayOfWeek.Saturday)
							date += TimeSpans.FromDays(7 * (weeks - 1) + 1);
						else if (newOccurrence == null)
							date += TimeSpans.FromDays(7 * (weeks - 1));
						else
							date += TimeSpans.Day;
						break;

					case RecurrencePattern.Monthly:

						int daysInMonth = DateTime.DaysInMonth(date.Year, date.Month) - date.Day + 1;
						date += TimeSpans.FromDays(daysInMonth);

						if (newOccurrence != null)
							for (int i = 0; i < _months - 1; i++)
							{
								daysInMonth = DateTime.DaysInMonth(date.Year, date.Month);
								date += TimeSpans.FromDays(daysInMonth);
							}
						break;

					case RecurrencePattern.Yearly:

						date += TimeSpans.Day;
						break;

					case RecurrencePattern.ByTimeInterval:

						date += _interval;
						break;

				}
			}

			// adjust from exceptions
			Dictionary<RecurrenceException, RecurrenceException> exceptionsUsed = new Dictionary<RecurrenceException, RecurrenceException>();
			// Exceptions are matched by each item's OccurrenceIndex. After RemoveAt, i is
			// decremented so the element that shifted into slot i is not skipped.
			for (int i = 0; i < collection.Count; i++)
			{
				index = collection[i].OccurrenceIndex;
				if (_exceptions.ContainsKey(index))
				{
					RecurrenceException exception = _exceptions[index];
					exceptionsUsed.Add(exception, exception);

					if (exception.IsDeleted)
						collection.RemoveAt(i--);
					else
						collection[i] = exception.Item;
				}
			}

			// Exceptions whose slot was not generated in this range, and are not deleted, are
			// appended; their own start times are not checked against the requested range.
			foreach (RecurrenceException exception in _exceptions.Values)
				if (!exceptionsUsed.ContainsKey(exception) && !exception.IsDeleted)
					collection.Add(exception.Item);

			return collection;
		}

		/// <summary>
		/// Resets all exceptions to the recurrence.
		/// </summary>
		public void ClearExceptions()
		{
			// Drops all exceptions, and raises Reset if there were any.
			OnReset();
		}

		/// <summary>
		/// Marks the occurrence as an exception to the recurrence.
		/// </summary>
		/// <param name="item">Specifies the occurrence that is marked.</param>
		public void MarkException(Item item, bool deleted)
		{
            // Acts only on a generated occurrence, or on an existing exception that is being
            // deleted.
            if (item.RecurrenceState != RecurrenceState.Occurrence &&
                (item.RecurrenceState != RecurrenceState.Exception || !deleted))
                return;

            item.RaiseExceptionCreated(deleted);
		}

        internal void DoMarkException(Item item, bool deleted)
        {
			RecurrenceException exception;
			// Exceptions are keyed by the item's occurrence index, so marking the same slot twice
			// reuses the existing entry and keeps its original item.
			int key = item.OccurrenceIndex;

			if (_exceptions.ContainsKey(key))
				exception = _exceptions[key];
			else
			{
				exception = new RecurrenceException(item);
				_exceptions.Add(key, exception);
			}

			// Reads item.Recurrence.Master, so the item must already be bound to a recurrence with
			// a master.
			item.SetException();

            // The exception gets its own clones of the master's reminder and styles, so later
            // edits to either side are not shared.
            if (item.Recurrence.Master.Reminder != null)
                item.Reminder = item.Recurrence.Master.Reminder.Clone() as Reminder;
            item.Style = item.Recurrence.Master.Style.Clone() as Style;
            item.SelectedStyle = item.Recurrence.Master.SelectedStyle.Clone() as Style;

			// A deleted flag is only ever set here; marking an entry again without deleted does
			// not clear it.
			if (deleted)
				exception.SetDeleted();
        }

        internal void RemoveException(Item item)
        {
            // The loop must stop right after Remove, because changing the dictionary invalidates
            // the Keys enumerator and the next MoveNext would throw InvalidOperationException.
            foreach (int key in _exceptions.Keys)
            {
                if (item.OccurrenceIndex == key)
                {
                    item.SetOccurrence(this, key);
                    _exceptions.Remove(key);
                    break;
                }
            }
        }

		#endregion

        #region Properties

        /// <summary>
        /// Gets or sets the chief characteristic of the recurring rule.
        /// </summary>
        /// <remarks>
        /// Can be Daily, Weekly, Monthly, Yearly or ByTimeInterval.
        /// </remarks>
		public RecurrencePattern Pattern
		{
			// Each setter returns early when the value is unchanged. Otherwise it stores the value
			// and calls OnReset, because occurrence indices are derived from these settings and
			// stored exceptions would then point at different occurrences.
			get { return _pattern; }
			set
			{
				if (_pattern == value)
					return;
				_pattern = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the type of the defining characteristic of the daily recurring rule.
		/// </summary>
		public DailyRecurrence DailyRecurrence
		{
			get { return _daily; }
			set
			{
				if (_daily == value)
					return;
				_daily = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the type of the defining characteristic of the monthly recurring rule.
		/// </summary>
		public MonthlyRecurrence MonthlyRecurrence
		{
			get { return _monthly; }
			set
			{
				if (_monthly == value)
					return;
				_monthly = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the type of the defining characteristic of the yearly recurring rule.
		/// </summary>
		public YearlyRecurrence YearlyRecurrence
		{
			get { return _yearly; }
			set
			{
				if (_yearly == value)
					return;
				_yearly = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the number of days between appointment occurrences.
		/// </summary>
		public int Days
		{
			get { return _days; }
			set
			{
				// Values below 1 are reported through Utilities.RaiseArgumentOutOfRangeException
				// before the field is touched.
				if (value <= 0)
					Utilities.RaiseArgumentOutOfRangeException("value",
						Resources.GetString("ExBelowLowBound", value, "Days", 1));

				if (_days == value)
					return;
				_days = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the day number in the month when the recurrence occurs.
		/// </summary>
		/// <remarks>
		/// This property has effect only if MonthlyRecurrence or YearlyRecurrence
		/// properties are set to ByDayNumber and SpecificDate respectively.
		/// </remarks>
		public int DayOfMonth
		{
			get { return _dayOfMonth; }
			set
			{
				// Only 1..31 is checked here; months that are too short are handled later by
				// clamping to the month length.
				if (value <= 0 || value > 31)
					Utilities.RaiseArgumentOutOfRangeException("value",
						Resources.GetString("ExOutOfRange", value, "DayOfMonth", 1, 31));

				if (_dayOfMonth == value)
					return;
				_dayOfMonth = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the number of weeks between recurrences.
		/// </summary>
		public int Weeks
		{
			get { return _weeks; }
			set
			{
				if (value <= 0)
					Utilities.RaiseArgumentOutOfRangeException("value",
						Resources.GetString("ExBelowLowBound", value, "Weeks", 1));

				if (_weeks == value)
					return;
				_weeks = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the days of the week on which the event occurs.
		/// </summary>
		/// <remarks>
		/// Use bitwise 'Or' to set multiple bits.
		/// </remarks>
		public DaysOfWeek DaysOfWeek
		{
			get { return _daysOfWeek; }
			set
			{
				// An empty day set is ignored so at least one day stays selected; the weekly scan
				// can only produce occurrences from selected days.
				if (value == 0)
					return;
				if (_daysOfWeek == value)
					return;
				_daysOfWeek = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the number of months between recurrences.
		/// </summary>
		public int Months
		{
			get { return _months; }
			set
			{
				if (value <= 0)
					Utilities.RaiseArgumentOutOfRangeException("value",
						Resources.GetString("ExBelowLowBound", value, "Months", 1));

				if (_months == value)
					return;
				_months = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the month of the year in which the event occurs.
		/// </summary>
		public int MonthOfYear
		{
			get { return _monthOfYear; }
			set
			{
				if (value <= 0 || value > 12)
					Utilities.RaiseArgumentOutOfRangeException("value",
						Resources.GetString("ExOutOfRange", value, "MonthOfYear", 1, 12));

				if (_monthOfYear == value)
					return;
				_monthOfYear = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the number of the week in the month when the recurrence occurs.
		/// </summary>
		public Occurrence Occurrence
		{
			get { return _occurrence; }
			set
			{
				if (_occurrence == value)
					return;
				_occurrence = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the day of the week or the type of day on which the recurrence occurs.
		/// </summary>
		public DayOfWeekType Day
		{
			get { return _day; }
			set
			{
				if (_day == value)
					return;
				_day = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the time that must elapse between each occurrence of the event.
		/// </summary>
		public TimeSpan Interval
		{
			get { return _interval; }
			set
			{
				if (_interval == value)
					return;
				_interval = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the start date of the recurring appointment.
		/// </summary>
		public DateTime StartDate
		{
			get { return _startDate; }
			set
			{
				if (_startDate == value.Date)
					return;
				// Only the date part is kept, so setting another time on the same day does
				// nothing.
				_startDate = value.Date;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the method by which the recurrence ends.
		/// </summary>
		public RecurrenceEnd RecurrenceEnd
		{
			get { return _end; }
			set
			{
				if (_end == value)
					return;
				_end = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the number of times the appointment is to recur.
		/// </summary>
		public int NumOccurrences
		{
			get { return _numOccurrences; }
			set
			{
				// Counts from 1 to 999 are accepted.
				if (value <= 0 || value > 999)
					Utilities.RaiseArgumentOutOfRangeException("value",
						Resources.GetString("ExOutOfRange", value, "NumOccurrences", 1, 999));

				if (_numOccurrences == value)
					return;
				_numOccurrences = value;
				OnReset();
			}
		}

		/// <summary>
		/// Gets or sets the end date of the recurring rule.
		/// </summary>
		public DateTime EndDate
		{
			get { return _endDate; }
			set
			{
				if (_endDate == value)
					return;
				// Unlike StartDate, the value keeps its time of day and is compared as is against
				// occurrence dates.
				_endDate = value;
				OnReset();
			}
		}

		/// <summary>
		/// Collection of exceptions to the recurrence (occurrences).
		/// </summary>
		public ICollection Exceptions
		{
			// Exposes the dictionary's live values view of RecurrenceException entries, in no
			// guaranteed order.
			get { return _exceptions.Values; }
		}

		/// <summary>
		/// Gets the master item associated with the recurrence.
		/// </summary>
		public Item Master
		{
			// Set only through AssociateWith.
			get { return _master; }
		}
        #endregion

		#region Fields

		/// <summary>
		/// _pattern selects the rule; only the sub-selector and parameters that match it are read.
		/// </summary>
		private RecurrencePattern _pattern;
		private DailyRecurrence _daily;
		private MonthlyRecurrence _monthly;
		private YearlyRecurrence _yearly;

		/// <summary>
		/// Per-pattern parameters: _days for daily interval, _weeks and _daysOfWeek for weekly,
		/// _months for monthly, _dayOfMonth, _monthOfYear, _occurrence and _day for monthly or
		/// yearly, and _interval for ByTimeInterval.
		/// </summary>
		private int _days;
		private int _dayOfMonth;
		private int _weeks;
		private DaysOfWeek _daysOfWeek;
		private int _months;
		private int _monthOfYear;
		private Occurrence _occurrence;
		private DayOfWeekType _day;
		private TimeSpan _interval;

		/// <summary>
		/// _end decides whether _numOccurrences, _endDate or neither limits the walk.
		/// </summary>
		private DateTime _startDate;
		private RecurrenceEnd _end;
		private int _numOccurrences;
		private DateTime _endDate;

		/// <summary>
		/// Exceptions are keyed by the occurrence index from the walk, so the rule settings must
		/// stay unchanged for the keys to remain valid.
		/// </summary>
		private Dictionary<int, RecurrenceException> _exceptions;
		/// <summary>
		/// Supplies the type, time of day and duration of generated occurrences; it is required by
		/// GetOccurrence, GenerateItems and the interval pattern.
		/// </summary>
		private Item _master;
        #endregion
    }
}
