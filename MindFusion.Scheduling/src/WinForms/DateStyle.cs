using System;
using System.Text;

namespace MindFusion.Scheduling.WinForms
{
	public class DateStyle
	{
		public DateStyle()
		{
			// A new style covers only today, with selection and items allowed.
			DateTime today = DateTime.Now.Date;
			
			_from = today;
			_to = today;
			_style = new Style();
			_allowSelect = true;
			_allowItems = true;
		}

		/// <summary>
		/// Gets or sets the start date of this instance.
		/// </summary>
		public DateTime From
		{
			get { return _from; }
			// The time part is dropped so the range compares by whole days.
			set { _from = value.Date; }
		}
		private DateTime _from;

		/// <summary>
		/// Gets or sets the end date of this instance.
		/// </summary>
		public DateTime To
		{
			get { return _to; }
			set { _to = value.Date; }
		}
		private DateTime _to;

		/// <summary>
		/// Gets or sets the Style object that is used to draw cells with date from
		/// the specified range.
		/// </summary>
		public Style Style
		{
			get { return _style; }
			set 
			{
				// Style is never null, which ShouldSerializeStyle and ResetStyle rely on.
				if (value == null)
				{
					throw new ArgumentNullException("value", 
						Resources.GetString("ExNullArgument", "Style"));
				}

				_style = value; 
			}
		}
		private Style _style;

		private bool ShouldSerializeStyle()
		{
			return _style.ShouldSerialize();
		}

		private void ResetStyle()
		{
			_style.Reset();
		}

		/// <summary>
		/// Gets or sets the precedence of this instance.
		/// </summary>
		/// <remarks>
		/// If multiple date styles overlap, then the one with a highest priority overrides the others.
		/// </remarks>
		public int Priority
		{
			get { return _priority; }
			set { _priority = value; }
		}
		private int _priority;

		/// <summary>
		/// Gets or sets whether users can select dates in the calendar
		/// that are accorded with from and to date of the style.
		/// </summary>
		public bool AllowSelect
		{
			get { return _allowSelect; }
			set { _allowSelect = value; }
		}
		private bool _allowSelect;

		/// <summary>
		/// Gets or sets whether users can add items to dates in the calendar
		/// that are accorded with from and to date of the style.
		/// </summary>
		public bool AllowItems
		{
			get { return _allowItems; }
			set { _allowItems = value; }
		}
		private bool _allowItems;
	}
}
