namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
   /// Specifies the preset color theme of a <see cref="WeekRangeView"/>.
   /// </summary>
	public enum ThemeType
   {
      /// <summary>
      /// Standard.
      /// </summary>
      Standard = 0,

		/// <summary>
      /// Light blue.
		/// </summary>
		LightBlue = 1,

		/// <summary>
      /// Light brown.
		/// </summary>
		LightBrown = 2
	}
}
