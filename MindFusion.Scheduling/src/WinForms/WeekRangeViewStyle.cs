namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
   /// Specifies the visual appearance of a <see cref="WeekRangeView"/>.
	/// </summary>
	public enum WeekRangeViewStyle
   {
      /// <summary>
		/// Represents an unspecified view style.
		/// </summary>
		Unspecified = -1,

      /// <summary>
      /// The view will display any number of weeks, one under another (in a matrix).
		/// </summary>
		WeekPerRow = 0,

		/// <summary>
      /// The view will display a single week.
		/// </summary>
		SingleWeek = 1
	}
}
