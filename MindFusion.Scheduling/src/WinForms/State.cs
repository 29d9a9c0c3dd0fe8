namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
   /// Specifies whether a <see cref="WeekRangeView"/> criterion (<see cref="Criterion"/>) is enabled.
   /// </summary>
	public enum State
   {
      /// <summary>
		/// Represents an unspecified criterion state.
		/// </summary>
		Unspecified = -1,

      /// <summary>
      /// Disabled criterion.
		/// </summary>
		Disabled = 0,

		/// <summary>
      /// Enabled criterion.
		/// </summary>
		Enabled = 1
	}
}
