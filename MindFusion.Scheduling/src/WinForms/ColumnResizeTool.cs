using System;

namespace MindFusion.Scheduling.WinForms
{
    /// <summary>
    /// Implements the interactive resizing of the visible columns in the timetable control.
    /// </summary>
    internal sealed class ColumnResizeTool : ITool
    {
        ///<summary>
        ///Encapsulates the method that is called when the tool has been canceled.
        ///</summary>
		public event EventHandler Canceled;

        ///<summary>
        ///Encapsulates the method that is called when the tool has been completed.
        ///</summary>
		public event EventHandler Completed;

        /// <summary>
        /// The associated calendar.
        /// </summary>
        private Calendar _calendar;

        /// <summary>
        /// Controls whether the tool still has to be initialized.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// The initial column size.
        /// </summary>
        private int _initialSize;

        /// <summary>
        /// The initial mouse position.
        /// </summary>
        private System.Drawing.Point _initialMouse;

        /// <summary>
        /// The new column size while the user is dragging the mouse.
        /// </summary>
        private float _newSize;

        /// <summary>
        /// How many visible columns the user wants to see.
        /// </summary>
        private int _newCount;

        /// <summary>
        /// Current mouse position.
        /// </summary>
        private System.Drawing.Point _mouse;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnResizeTool"/> class.
        /// </summary>
        /// <param name="calendar">The associated calendar control.</param>
        public ColumnResizeTool(Calendar calendar)
        {
            _calendar = calendar;
            _initialized = false;
        }

        /// <summary>
        /// Performs mouse move processing.
        /// </summary>
        /// <param name="info">Provides information about the mouse event.</param>
        public void Update(ToolInfo info)
        {
            if (!_initialized)
            {
                _initialMouse = info.Mouse;
                // The first move records the anchor mouse position and the column size for the
                // whole drag.
                _initialSize = 0;
                
                if (_calendar.TimetableSettings.IsVertical)
                {
                    // The starting size is the current width of one column: the contents extent
                    // divided by the number of columns actually shown. Integer division drops any
                    // remainder.
                    _initialSize = _calendar.Root.ContentsBounds.Width / _calendar.GetTimetableRealVisibleColumns();
                }
                else
                {
                    _initialSize = _calendar.Root.ContentsBounds.Height / _calendar.GetTimetableRealVisibleColumns();
                }

                _initialized = true;
            }

            _mouse = info.Mouse;
            
            Update(false);
        }

        /// <summary>
        /// Cancels the tool.
        /// </summary>
        public void Cancel()
        {
            if (Canceled != null)
				Canceled(this, EventArgs.Empty);
        }

        /// <summary>
        /// Completes the tool.
        /// </summary>
        /// <param name="mouse">The last mouse position.</param>
        public void Complete(System.Drawing.Point mouse)
        {
            _mouse = mouse;
            Update(true);
            
            if (Completed != null)
				Completed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Draws the tool.
        /// </summary>
        /// <param name="graphics">The graphics surface to draw on.</param>
        public void Draw(MindFusion.Drawing.GraphicsEx graphics)
        {
            System.Drawing.Rectangle contentRect = _calendar.Root.ContentsBounds;

            if (_calendar.TimetableSettings.IsVertical)
            {
                // Lines are drawn only between columns, so the outer edges are left out.
                for (int i = 1; i < _newCount; i++)
                {
                    int x = (int)Math.Round(contentRect.Left + i * _newSize);
                    graphics.DrawLine(Pens.Black, x, contentRect.Top, x, contentRect.Bottom);
                }
            }
            else
            {
                for (int i = 1; i < _newCount; i++)
                {
                    int y = (int)Math.Round(contentRect.Top + i * _newSize);
                    graphics.DrawLine(Pens.Black, contentRect.Left, y, contentRect.Right, y);
                }
            }
        }

        private void Update(bool complete)
        {
            TimetableSettings settings = _calendar.TimetableSettings;

            int size;
            
            if (settings.IsVertical)
            {
                // The drag distance along the timetable axis changes the column size. Dragging 30
                // pixels right on an 80-pixel column gives 110.
                size = _initialSize + (_mouse.X - _initialMouse.X);
            }
            else
            {
                size = _initialSize + (_mouse.Y - _initialMouse.Y);
            }

            if (size < settings.MinColumnSize) size = settings.MinColumnSize;
            // Reached only when MinColumnSize is zero or less. Then all columns are shown.
            if (size <= 0)
            {
                _newCount = _calendar.GetTimetableTotalColumns();
            }
            else
            {
                if (settings.IsVertical)
                {
                    // Rounds to the nearest whole column count. For example, 800 / 110 is 7.27,
                    // giving 7.
                    _newCount = (int)Math.Round((float)_calendar.Root.ContentsBounds.Width / (float)size);
                }
                else
                {
                    _newCount = (int)Math.Round((float)_calendar.Root.ContentsBounds.Height / (float)size);
                }
            }

            int totalColumns = _calendar.GetTimetableTotalColumns();

            if (_newCount > totalColumns) _newCount = totalColumns;
            // The count is clamped to the range 1 through the total column count.
            if (_newCount < 1) _newCount = 1;

            if (settings.IsVertical)
            {
                // Columns are resized to fill the contents exactly, so the preview lines space out
                // evenly.
                _newSize = (float)_calendar.Root.ContentsBounds.Width / (float)_newCount;
            }
            else
            {
                _newSize = (float)_calendar.Root.ContentsBounds.Height / (float)_newCount;
            }

            // Only completion commits the new count. Mouse moves only update the preview that Draw
            // uses.
            if (complete)
                settings.VisibleColumns = _newCount;
        }

        /// <summary>
        /// Gets a value indicating whether the tool requires to be redrawn on mouse moves.
        /// </summary>
        public bool RequiresRedraw
        {
            get { return true; }
        }
    }
}
