namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
   /// Specifies the visual appearance of a <see cref="ResourceView"/> control.
   /// </summary>
	public enum ResourceViewStyle
   {
      /// <summary>
		/// Represents an unspecified resource view style.
		/// </summary>
		Unspecified = -1,

      /// <summary>
      /// The view will appear as one large area, in which items are placed relative to their resources.
      /// </summary>
		General = 0,

		/// <summary>
      /// The view will appear divided by horizontal grid lines that determine separate lanes, one per resource.
      /// All items in a lane belong to the resource that populates the lane.
		/// </summary>
		Lanes = 1,

		/// <summary>
		/// All resources share one row area and group headers are always shown.
		/// </summary>
		Unified = 2
	}
}
