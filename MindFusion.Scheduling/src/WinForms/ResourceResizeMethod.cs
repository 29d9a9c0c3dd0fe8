using System;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
   /// Specifies the context in which a resource can be resized.
   /// </summary>
	public enum ResourceResizeMethod
   {

      /// <summary>
		/// Represents an unspecified resize method.
		/// </summary>
		Unspecified = -1,

		/// <summary>
      /// Resource can be resized only in the client area occupied by items.
		/// </summary>
      ItemBounds = 0,

		/// <summary>
		/// Resource can be resized only in the time bounds of the timeline (Week-Range View).
		/// </summary>
		DurationBounds = 1
	}
}
