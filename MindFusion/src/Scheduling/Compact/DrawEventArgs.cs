using System;
using System.Drawing;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.Compact
{
	/// <summary>
	/// Provides data for the <see cref="Timetable.CustomDraw" />
	/// event.
	/// </summary>
	public sealed partial class DrawEventArgs : EventArgs
	{
		/// <summary>
		/// Gets the element that is currently being drawn.
		/// </summary>
		public CustomDrawElements Element
		{
			// The fields below the element-dependent marker are meaningful only for some kinds of
			// element, so check this value before reading them.
			get { return element; }
		}

		/// <summary>
		/// Gets the visual style of the current element.
		/// </summary>
		public Style Style
		{
			get { return style; }
		}

		/// <summary>
		/// Gets the bounding rectangle of the element.
		/// </summary>
		public Rectangle Bounds
		{
			get { return bounds; }
		}

		/// <summary>
		/// Gets the preformatted text associated with the element.
		/// </summary>
		public string Text
		{
			get { return text; }
		}

		/// <summary>
		/// Gets the Graphics object, which is used to draw the element.
		/// </summary>
		public GraphicsEx Graphics
		{
			// Handlers draw through this GraphicsEx, which is not a System.Drawing.Graphics.
			get { return graphics; }
		}

		// element-dependent fields

		/// <summary>
		/// Gets the content of the header cell.
		/// </summary>
		public int Index
		{
			// Element-dependent, so its meaning follows Element.
			get { return index; }
		}

		/// <summary>
		/// Gets the date, represented by the column.
		/// </summary>
		public DateTime Date
		{
			get { return date; }
		}

		/// <summary>
		/// Gets the time, corresponding to the beginning of the cells time segment.
		/// </summary>
		public TimeSpan StartTime
		{
			// A time of day taken from the start of the column's date, not a full DateTime.
			get { return startTime; }
		}

		/// <summary>
		/// Gets the time, corresponding to the end of the cells time segment.
		/// </summary>
		public TimeSpan EndTime
		{
			get { return endTime; }
		}

		/// <summary>
		/// Gets the schedule item whose appearance is being customized.
		/// </summary>
		public Item Item
		{
			// Element-dependent; read it only when an item is the element being drawn.
			get { return item; }
		}

		/// <summary>
		/// Gets the resource for a particular column.
		/// </summary>
		public Resource Resource
		{
			get { return resource; }
		}
	}
}
