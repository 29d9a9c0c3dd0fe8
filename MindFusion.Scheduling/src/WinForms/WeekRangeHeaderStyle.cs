using System;

namespace MindFusion.Scheduling.WinForms
{
   /// <summary>
   /// Specifies what information is visible in the headers (<see cref="HeaderControl"/>) of a <see cref="WeekRangeView"/>.
   /// </summary>
   [Flags()]
	public enum WeekRangeHeaderStyle
	{
      /// <summary>
		/// Represents an unspecified header style.
		/// </summary>
		Unspecified = -1,

      /// <summary>
      /// Headers are hidden.
      /// </summary>
      None = 0x0,

		/// <summary>
      /// The headers (<see cref="HeaderControl"/>) of a <see cref="WeekRangeView"/> display their title information.
		/// </summary>
		Title = 0x1,

		/// <summary>
      /// The headers display reference information for <see cref="Cell"/> hits (<see cref="CellHitTest"/>).
      /// The information includes the day of the week, the hours, and the minutes of the cell.
		/// </summary>
		Reference = 0x2
	}
}
