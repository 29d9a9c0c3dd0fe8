namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
   /// Specifies a time unit.
   /// </summary>
	public enum TimeUnit
   {
      /// <summary>
      /// Represents an unspecified time unit.
		/// </summary>
		Unspecified = -1,

      /// <summary>
      /// The time unit is a second.
      /// </summary>
      Second = 0,

		/// <summary>
      /// The time unit is a minute.
		/// </summary>
		Minute = 1,

		/// <summary>
      /// The time unit is an hour.
      /// </summary>
      Hour = 2,

      /// <summary>
      /// The time unit is a day.
		/// </summary>
		Day = 3,

		/// <summary>
      /// The time unit is a month.
		/// </summary>
		Month = 5,

		/// <summary>
      /// The time unit is a week.
		/// </summary>
		Week = 4,

		/// <summary>
      /// The time unit is a year.
		/// </summary>
		Year = 6
	}
}
