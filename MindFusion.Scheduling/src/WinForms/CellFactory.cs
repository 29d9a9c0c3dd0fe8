namespace MindFusion.Scheduling.WinForms
{
	using System;
	using System.Drawing;

	using MindFusion.Scheduling.WinForms;

	/// <summary>
	/// Static factory only; the private constructor prevents instances.
	/// </summary>
	internal sealed class CellFactory
	{
		private CellFactory()
		{
		}

		/// <summary>
		/// Create a new cell in a calendar.
		/// </summary>
		/// <param name="view">View to create.</param>
		/// <param name="calendar">Calendar object.</param>
		/// <param name="bounds">Cell's bounds.</param>
		/// <param name="date">Date in the cell.</param>
		public static ICell CreateCell(CalendarView view, Calendar calendar, Rectangle bounds, DateTime date)
		{
			// TimetableCell and ResourceViewCell take no date. An unhandled view returns null.
			switch (view)
			{
				case CalendarView.MonthRange:
					return new MonthRangeCell(calendar, null, bounds, date);

				case CalendarView.SingleMonth:
					return new MonthCell(calendar, null, bounds, date);

				case CalendarView.WeekRange:
					return new WeekRangeCell(calendar, null, bounds, date);

				case CalendarView.List:
					return new ListCell(calendar, null, bounds, date);

				case CalendarView.Timetable:
					return new TimetableCell(calendar, null, bounds);

				case CalendarView.ResourceView:
					return new ResourceViewCell(calendar, null, bounds);
			}
			return null;
		}

	}
}
