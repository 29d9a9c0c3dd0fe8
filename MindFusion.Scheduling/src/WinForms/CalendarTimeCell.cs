/*
 * Holds one time cell's start and end, its pixel bounds, flags for items hidden above or below it,
 * and a count of visible items. Only bounds and those counters can change after construction. A
 * cell counts as visible only when its bounds have a positive width and height, so one made with
 * the two-argument constructor stays invisible until Bounds is given a real size.
 */
using System;
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	internal class CalendarTimeCell : ITimeCell
	{
		private DateTime	startTime;
		private DateTime	endTime;
		private Rectangle	bounds;
		private bool		containsHiddenItemsAbove;
		private bool		containsHiddenItemsBelow;
		private int			visibleItemCount;

		/// <summary>
		/// Chains to the full constructor with Rectangle.Empty, so IsVisible is false until Bounds
		/// is set.
		/// </summary>
		public CalendarTimeCell( DateTime startTime, DateTime endTime ) : 
			this( startTime, endTime, Rectangle.Empty )
		{
		}

		public CalendarTimeCell( DateTime startTime, DateTime endTime, Rectangle bounds )
		{
			this.startTime = startTime;
			this.endTime = endTime;
			this.bounds = bounds;
		}

		public DateTime StartTime
		{
			get { return startTime; }
		}

		public DateTime EndTime
		{
			get { return endTime; }
		}

		public Rectangle Bounds
		{
			get { return bounds; }
			set { bounds = value; }
		}

		public bool IsVisible
		{
			get { return (bounds.Width > 0 && bounds.Height > 0); }
		}

		public bool ContainsHiddenItemsAbove
		{
			get { return containsHiddenItemsAbove; }
			set { containsHiddenItemsAbove = value; }
		}

		public bool ContainsHiddenItemsBelow
		{
			get { return containsHiddenItemsBelow; }
			set { containsHiddenItemsBelow = value; }
		}

		public int VisibleItemCount
		{
			get { return visibleItemCount; }
			set { visibleItemCount = value; }
		}
	}
}
