using System;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Provides data for the item mouse events.
	/// </summary>
	public class ItemMouseEventArgs : ItemEventArgs
	{
		/// <summary>
		/// The values are fixed at construction and exposed read-only. Instances can be created
		/// only inside the library.
		/// </summary>
		MouseButtons _button;
		int _x;
		int _y;
		bool _resizeStart;
		bool _resizeEnd;

		internal ItemMouseEventArgs(
			Item item,
			MouseButtons button,
			int x, int y,
			bool resizeStart,
			bool resizeEnd)
			: base(item)
		{
			_button = button;
			_x = x;
			_y = y;
			// The resize flags are set by the code that creates these arguments. They tell whether
			// the pointer was near the item's start edge or its end edge.
			_resizeStart = resizeStart;
			_resizeEnd = resizeEnd;
		}

		/// <summary>
		/// Gets a value indicating which mouse button was pressed.
		/// </summary>
		public MouseButtons Button { get { return _button; } }

		/// <summary>
		/// Gets the x-coordinate of the mouse.
		/// </summary>
		public int X { get { return _x; } }

		/// <summary>
		/// Gets the y-coordinate of the mouse.
		/// </summary>
		public int Y { get { return _y; } }

		/// <summary>
		/// Gets a <see cref="T:System.Boolean"/> value indicating
		/// whether the mouse was pointing close to
		/// the starting boundary of the item.
		/// </summary>
		public bool ResizeStart { get { return _resizeStart; } }

		/// <summary>
		/// Gets a <see cref="T:System.Boolean"/> value indicating
		/// whether the mouse was pointing close to
		/// the ending boundary of the item.
		/// </summary>
		public bool ResizeEnd { get { return _resizeEnd; } }

		/// <summary>
		/// Gets how many times the mouse button was pressed: 2 for a double click.
		/// </summary>
		public int Clicks { get { return _clicks; } internal set { _clicks = value; } }

		int _clicks;
	}
}
