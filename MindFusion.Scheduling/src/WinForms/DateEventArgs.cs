using System;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms
{
    /// <summary>
    /// Provides data for the events DayHeaderClick, DayHeaderDblClick, DayFooterClick, 
    /// DayFooterDblClick, TimeRulerClick and TimeRulerDblClick of the Calendar control.
    /// </summary>
    /// <remarks>
    /// To comply with Windows guidelines, it is advisable to open edit window
    /// only on double-click.
    /// </remarks>
    public class DateEventArgs : EventArgs
    {
        /// <summary>
        /// Immutable click data for a day cell: its date, the mouse button and the cell rectangle.
        /// </summary>
        private DateTime _date;
        private MouseButtons _button;
        private System.Drawing.Rectangle _bounds;
        /// <summary>
        /// For future extensions.
        /// </summary>
        private int _index;

        /// <summary>
        /// Index defaults to -1 when no index is supplied.
        /// </summary>
        internal DateEventArgs(DateTime date, MouseButtons button, System.Drawing.Rectangle bounds)
            : this(date, button, bounds, -1) { }

        internal DateEventArgs(DateTime date, MouseButtons button, System.Drawing.Rectangle bounds, int index)
        {
            _date = date;
            _button = button;
            _bounds = bounds;
            _index = index;
        }

        /// <summary>
        /// Gets the time associated with this event.
        /// </summary>
        public DateTime Date { get { return _date; } }

        /// <summary>
        /// Gets the mouse button that was pressed when the event occurred.
        /// </summary>
        public MouseButtons Button { get { return _button; } }

        /// <summary>
        /// Gets the bounding rectangle of the clicked header cell.
        /// </summary>
        public System.Drawing.Rectangle Bounds { get { return _bounds; } }

        /// <summary>
        /// For future extensions.
        /// </summary>
        public int Index { get { return _index; } }

        /// <summary>
        /// Gets how many times the mouse button was pressed: 2 for a double click.
        /// </summary>
        public int Clicks { get { return _clicks; } internal set { _clicks = value; } }

        int _clicks;
    }
}
