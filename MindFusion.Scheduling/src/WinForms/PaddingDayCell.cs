using System;
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Represents a day cell, displayed outside of Calendar view month.
	/// </summary>
	internal class PaddingDayCell : UnitCell
	{
		/// <summary>
		/// Passes a null second-to-last argument to the base constructor and fixes the unit at one
		/// day, so each padding cell covers exactly one date.
		/// </summary>
		public PaddingDayCell(Calendar calendar, ICell parent, Rectangle bounds, DateTime date)
			:base(calendar, parent, bounds, date, null, TimeUnit.Day)
		{
		}

		/// <summary>
		/// Gets or sets additional appearance settings that apply to this cell.
		/// </summary>
		/// <remarks>
		/// Overlay style elements add to/replace visible elements of current style.
		/// Use it to paint additional background or foreground on top of current style.
		/// </remarks>
		public override Style OverlayStyle
		{
			get
			{
				return _overlayStyle;
			}
			set
			{
				_overlayStyle = value;
			}
		}
		/// <summary>
		/// Starts as null, so no overlay applies until a style is assigned.
		/// </summary>
		private Style _overlayStyle;
	}
}
