namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
   /// Specifies whether text in a <see cref="System.Windows.Forms.Control"/> is displayed from right to left.
   /// </summary>
	internal enum RightToLeft
   {
      /// <summary>
		/// Default text alignment.
		/// </summary>
		WhoCares = 0
	}
}
