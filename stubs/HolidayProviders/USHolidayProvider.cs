// Stand-in for the outside HolidayProviders assembly that the Holidays sample uses (not available here):
// it computes the US federal holidays (5 U.S.C. 6103) for the range asked.
using System;
using System.Collections.Generic;

namespace MindFusion.HolidayProviders
{
	/// <summary>
	/// A holiday lasting from Date to EndDate, both days included.
	/// </summary>
	public class Holiday
	{
		public Holiday(DateTime date, string title)
		{
			Date = date;
			EndDate = date;
			Title = title;
		}

		public DateTime Date { get; private set; }
		public DateTime EndDate { get; private set; }
		public string Title { get; private set; }
	}

	/// <summary>
	/// Gives the US federal holidays on their calendar dates (not the observed weekdays).
	/// </summary>
	public class USHolidayProvider
	{
		/// <summary>
		/// Returns the holidays that touch the days from <paramref name="from"/> to
		/// <paramref name="to"/>, both included, in date order.
		/// </summary>
		public Holiday[] GetHolidays(DateTime from, DateTime to)
		{
			List<Holiday> holidays = new List<Holiday>();
			for (int year = from.Year; year <= to.Year; year++)
			{
				List<Holiday> yearHolidays = new List<Holiday>();
				yearHolidays.Add(new Holiday(new DateTime(year, 1, 1), "New Year's Day"));
				if (year >= 1986)
					yearHolidays.Add(new Holiday(NthWeekday(year, 1, DayOfWeek.Monday, 3), "Birthday of Martin Luther King, Jr."));
				yearHolidays.Add(new Holiday(NthWeekday(year, 2, DayOfWeek.Monday, 3), "Washington's Birthday"));
				yearHolidays.Add(new Holiday(NthWeekday(year, 5, DayOfWeek.Monday, -1), "Memorial Day"));
				if (year >= 2021)
					yearHolidays.Add(new Holiday(new DateTime(year, 6, 19), "Juneteenth National Independence Day"));
				yearHolidays.Add(new Holiday(new DateTime(year, 7, 4), "Independence Day"));
				yearHolidays.Add(new Holiday(NthWeekday(year, 9, DayOfWeek.Monday, 1), "Labor Day"));
				yearHolidays.Add(new Holiday(NthWeekday(year, 10, DayOfWeek.Monday, 2), "Columbus Day"));
				yearHolidays.Add(new Holiday(new DateTime(year, 11, 11), "Veterans Day"));
				yearHolidays.Add(new Holiday(NthWeekday(year, 11, DayOfWeek.Thursday, 4), "Thanksgiving Day"));
				yearHolidays.Add(new Holiday(new DateTime(year, 12, 25), "Christmas Day"));
				foreach (Holiday holiday in yearHolidays)
				{
					if (holiday.Date <= to.Date && holiday.EndDate >= from.Date)
						holidays.Add(holiday);
				}
			}
			return holidays.ToArray();
		}

		/// <summary>
		/// The n-th given weekday of a month, counted from the start; n = -1 is the last one.
		/// </summary>
		static DateTime NthWeekday(int year, int month, DayOfWeek day, int n)
		{
			if (n < 0)
			{
				DateTime last = new DateTime(year, month, DateTime.DaysInMonth(year, month));
				return last.AddDays(-(((int)last.DayOfWeek - (int)day + 7) % 7));
			}
			DateTime first = new DateTime(year, month, 1);
			return first.AddDays(((int)day - (int)first.DayOfWeek + 7) % 7 + 7 * (n - 1));
		}
	}
}
