using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms
{
	public partial class Calendar
	{
		/// <summary>
		/// Gets or sets whether a tooltip is shown for the item or cell under the mouse; the
		/// TooltipDisplaying and ItemTooltipDisplaying handlers give its text.
		/// </summary>
		[Category("Behavior"), DefaultValue(false),
		 Description("Whether tooltips are shown for items and cells.")]
		public bool ShowToolTips
		{
			get { return _toolTip != null; }
			set
			{
				if (value == ShowToolTips)
					return;
				if (value)
					_toolTip = new ToolTip();
				else
				{
					_toolTip.Dispose();
					_toolTip = null;
				}
			}
		}

		/// <summary>
		/// Sets the tooltip for the part of the calendar that a mouse move has hit.
		/// </summary>
		private void UpdateToolTip(HitTestInfo info)
		{
			if (_toolTip == null)
				return;

			string text = "";
			if (info.Item != null)
			{
				ItemTooltipEventArgs e = new ItemTooltipEventArgs(info.Item);
				OnItemTooltipDisplaying(e);
				text = e.Tooltip;
			}
			else if (info.Date != DateTime.MinValue)
			{
				CalendarElement element = CalendarElement.Cell;
				if ((info.Result & HitTestResults.TimetableInfoHeader) != 0)
					element = CalendarElement.TimetableInfoHeader;
				else if ((info.Result & HitTestResults.TimetableHeader) != 0)
					element = CalendarElement.TimetableHeader;
				TooltipEventArgs e = new TooltipEventArgs(element, info.Date, GetResourceFromHitTestInfo(info));
				OnTooltipDisplaying(e);
				text = e.Tooltip;
			}

			if (_toolTip.GetToolTip(this) != (text ?? ""))
				_toolTip.SetToolTip(this, text);
		}

		/// <summary>
		/// Occurs before the tooltip of a cell is shown; the handler sets its text.
		/// </summary>
		public event EventHandler<TooltipEventArgs> TooltipDisplaying;

		/// <summary>
		/// Occurs before the tooltip of an item is shown; the handler sets its text.
		/// </summary>
		public event EventHandler<ItemTooltipEventArgs> ItemTooltipDisplaying;

		protected virtual void OnTooltipDisplaying(TooltipEventArgs e)
		{
			if (TooltipDisplaying != null)
				TooltipDisplaying(this, e);
		}

		protected virtual void OnItemTooltipDisplaying(ItemTooltipEventArgs e)
		{
			if (ItemTooltipDisplaying != null)
				ItemTooltipDisplaying(this, e);
		}

		private ToolTip _toolTip;
	}

	/// <summary>
	/// Contains the data of the TooltipDisplaying event.
	/// </summary>
	public class TooltipEventArgs : EventArgs
	{
		internal TooltipEventArgs(CalendarElement element, DateTime time, Resource resource)
		{
			_element = element;
			_time = time;
			_resource = resource;
			_tooltip = "";
		}

		/// <summary>
		/// Gets the part of the calendar under the mouse.
		/// </summary>
		public CalendarElement Element { get { return _element; } }

		/// <summary>
		/// Gets the time of the cell under the mouse.
		/// </summary>
		public DateTime Time { get { return _time; } }

		/// <summary>
		/// Gets the resource of the cell under the mouse, or null.
		/// </summary>
		public Resource Resource { get { return _resource; } }

		/// <summary>
		/// Gets or sets the text of the tooltip; an empty text shows none.
		/// </summary>
		public string Tooltip
		{
			get { return _tooltip; }
			set { _tooltip = value; }
		}

		private CalendarElement _element;
		private DateTime _time;
		private Resource _resource;
		private string _tooltip;
	}

	/// <summary>
	/// Contains the data of the ItemTooltipDisplaying event.
	/// </summary>
	public class ItemTooltipEventArgs : ItemEventArgs
	{
		internal ItemTooltipEventArgs(Item item) : base(item)
		{
			_tooltip = "";
		}

		/// <summary>
		/// Gets or sets the text of the tooltip; an empty text shows none.
		/// </summary>
		public string Tooltip
		{
			get { return _tooltip; }
			set { _tooltip = value; }
		}

		private string _tooltip;
	}
}
