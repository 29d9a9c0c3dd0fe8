namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
   /// Specifies the vertical position of the time extent in a <see cref="ResourceView"/>.
   /// </summary>
	internal enum ResourceViewTimeline
   {
      /// <summary>
      /// The time extent will appear at the top of the control.
      /// </summary>
		Top = 0,

		/// <summary>
      /// The time extent will appear in the middle of the control.
		/// </summary>
		Middle = 1,

		/// <summary>
      /// The time extent will appear at the bottom of the control.
		/// </summary>
		Bottom = 2
	}
}
