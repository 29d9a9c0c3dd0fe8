using System;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Specifies how a recurrence repeats.
	/// </summary>
	public enum RecurrencePattern
	{
		Daily,
		Weekly,
		Monthly,
		Yearly,
		ByTimeInterval
	}

	/// <summary>
	/// Specifies which days a daily recurrence takes.
	/// </summary>
	public enum DailyRecurrence
	{
		ByDayInterval,
		EveryWorkday,
		EveryWeekend
	}

	/// <summary>
	/// Specifies how a monthly recurrence picks its day.
	/// </summary>
	public enum MonthlyRecurrence
	{
		ByDayNumber,
		ByDayType
	}

	/// <summary>
	/// Specifies how a yearly recurrence picks its day.
	/// </summary>
	public enum YearlyRecurrence
	{
		SpecificDate,
		ByDayType
	}

	/// <summary>
	/// Specifies when a recurrence ends.
	/// </summary>
	public enum RecurrenceEnd
	{
		Never,
		EndDate,
		NumOccurrences
	}

	/// <summary>
	/// Specifies which occurrence of a day type in a month is meant.
	/// </summary>
	public enum Occurrence
	{
		First = 0,
		Second = 1,
		Third = 2,
		Fourth = 3,
		Last = 4
	}

	/// <summary>
	/// Specifies a kind of day; the values after Weekend follow System.DayOfWeek, offset by 3.
	/// </summary>
	public enum DayOfWeekType
	{
		AnyDay = 0,
		Workday = 1,
		Weekend = 2,
		Sunday = 3,
		Monday = 4,
		Tuesday = 5,
		Wednesday = 6,
		Thursday = 7,
		Friday = 8,
		Saturday = 9
	}

	/// <summary>
	/// A set of days of the week.
	/// </summary>
	[Flags]
	public enum DaysOfWeek
	{
		None = 0,
		Sunday = 1,
		Monday = 2,
		Tuesday = 4,
		Wednesday = 8,
		Thursday = 16,
		Friday = 32,
		Saturday = 64,
		All = Sunday | Monday | Tuesday | Wednesday | Thursday | Friday | Saturday
	}

	/// <summary>
	/// Specifies the part an item plays in a recurrence; None and NotRecurring are the same state.
	/// </summary>
	public enum RecurrenceState
	{
		None,
		NotRecurring = None,
		Master,
		Occurrence,
		Exception
	}
}
