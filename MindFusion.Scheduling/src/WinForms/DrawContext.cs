using System;
using System.Drawing;
using MindFusion.Drawing;
using Brush = MindFusion.Drawing.Brush;
using SolidBrush = MindFusion.Drawing.SolidBrush;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Stores information about a paint operation: target graphics,
	/// overlay style and brush, fill brush and page bounds.
	/// </summary>
	sealed internal class DrawContext
	{
		public DrawContext(GraphicsEx target)
			: this(target, null, null)
		{ }

		/// <summary>
		/// The derived context fills contents when the original has no fill brush, and uses a white
		/// fill brush when the original has one.
		/// </summary>
		public DrawContext(DrawContext original, Style overlayStyle, Brush overlayBrush)
			: this(original.Target, overlayStyle, overlayBrush)
		{
			SetFillContents(
				original.fillBrush == null);
		}

		/// <summary>
		/// The page rectangle starts empty, so IsPrinting is false for every context built here.
		/// </summary>
		public DrawContext(
			GraphicsEx target,
			Style overlayStyle,
			Brush overlayBrush)
		{
			this.target = target;
			this.pageRect = RectangleF.Empty;
			this.overlayStyle = overlayStyle;
			this.overlayBrush = overlayBrush;
			this.fillBrush = null;
		}

		public GraphicsEx Target
		{
			get { return target; }
		}

		public bool IsPrinting
		{
			// A nonempty page rectangle marks a print operation; screen paints leave it empty.
			get { return !pageRect.IsEmpty; }
		}

		public Style OverlayStyle
		{
			get { return overlayStyle; }
		}

		public Brush OverlayBrush
		{
			get { return overlayBrush; }
		}

		/// <summary>
		/// True clears the fill brush; false sets a white solid brush.
		/// </summary>
		public void SetFillContents(bool value)
		{
			if (value)
				fillBrush = null;
			else
				fillBrush = new SolidBrush(Color.White);
		}

		public Brush FillBrush
		{
			get { return fillBrush; }
		}

		GraphicsEx target;
		Style overlayStyle;
		Brush overlayBrush;
		RectangleF pageRect;
		Brush fillBrush;
	}

	/// <summary>
	/// Defines the possible elements that can be custom drawn
	/// in the calendar view.
	/// </summary>
	[Flags]
	public enum CustomDrawElements
	{
		None = 0,
		CalendarItem = 1 << 0,
		CellHeader = 1 << 1,
		CellContents = 1 << 2,
		MonthMainHeader = 1 << 3,
		MonthSubHeader = 1 << 4,
		MonthSubHeaderCell = 1 << 5,
		MonthWeekNumbersHeader = 1 << 6,
		MonthWeekNumbersHeaderCell = 1 << 7,
		MonthContents = 1 << 8,
		MonthRangeHeader = 1 << 9,
		TimetableColumnHeader = 1 << 10,
		TimetableWholeDayHeader = 1 << 11,
		TimetableInfoHeader = 1 << 12,
		TimetableCell = 1 << 13,
		TimetableItem = 1 << 14,
		ResourceViewTimeline = 1 << 15,
		ResourceViewTimelineCell = 1 << 16,
		ResourceViewItem = 1 << 17,
		// The header of a resource row, and each time cell of a row's item area (under its items).
		ResourceViewRowHeader = 1 << 18,
		ResourceViewItems = 1 << 19,
		TimetableTimelineCell = 1 << 20
	}

	/// <summary>
	/// Provides data fo a custom draw event.
	/// </summary>
	public sealed class DrawEventArgs : EventArgs
	{
		#region Public memebers

		/// <summary>
		/// The graphics object.
		/// </summary>
		public GraphicsEx Graphics
		{
			get { return graphics; }
		}

		/// <summary>
		/// The area to paint on.
		/// </summary>
		public Rectangle Bounds
		{
			get { return bounds; }
		}

		/// <summary>
		/// The style which are associated to the custom drawn
		/// element.
		/// </summary>
		public Style Style
		{
			get { return style; }
		}

		/// <summary>
		/// Gets the element that should be painted.
		/// </summary>
		public CustomDrawElements Element
		{
			get { return this.element; }
		}

		/// <summary>
		/// Gets the text that should be displayed.
		/// </summary>
		public string Text
		{
			get { return text; }
		}

		/// <summary>
		/// Gets the index of the element.
		/// </summary>
		public int Index
		{
			get { return index; }
		}

		/// <summary>
		/// If the element is timeline, this property
		/// gets the date.
		/// </summary>
		public DateTime Date
		{
			get { return date; }
		}

		/// <summary>
		/// Gets the start time, if the event is drawn
		/// in the day or week view, this property
		/// gets the start time of the element.
		/// </summary>
		public TimeSpan StartTime
		{
			get { return startTime; }
		}

		/// <summary>
		/// Gets the end time, if the event is drawn
		/// in the day or week view, this property
		/// gets the end time of the element.
		/// </summary>
		public TimeSpan EndTime
		{
			get { return endTime; }
		}

		/// <summary>
		/// Gets the element item, if any.
		/// </summary>
		public Item Item
		{
			get { return item; }
		}

		/// <summary>
		/// Gets the element resource, if any.
		/// </summary>
		public Resource Resource
		{
			get { return resource; }
		}

		#endregion

		#region Internals

		/// <summary />
		internal DrawEventArgs(
			CustomDrawElements element,
			Style style,
			Rectangle bounds,
			string text,
			GraphicsEx graphics,
			int index,
			DateTime date,
			TimeSpan startTime,
			TimeSpan endTime,
			Item item,
			Resource resource)
		{
			this.element = element;
			this.style = style;
			this.bounds = bounds;
			this.text = text;
			this.graphics = graphics;
			this.index = index;
			this.date = date;
			this.startTime = startTime;
			this.endTime = endTime;
			this.item = item;
			this.resource = resource;
		}

		#endregion

		#region Privates

		private CustomDrawElements element;
		private Style style;
		private Rectangle bounds;
		private string text;
		private GraphicsEx graphics;
		private int index;
		private DateTime date;
		private TimeSpan startTime;
		private TimeSpan endTime;
		private Item item;
		private Resource resource;

		#endregion
	}
}
