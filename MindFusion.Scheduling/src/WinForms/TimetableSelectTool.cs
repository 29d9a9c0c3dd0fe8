/*
 * Drives selection of a time range in the timetable while the pointer moves. The constructor saves
 * the calendar's current selection; each Update call then turns the hit-test info into a cell
 * range, snapped when snapping is on, and writes it to the selection. The first Update records the
 * starting range, and later ones stretch the selection to cover both it and the current cell when
 * multiple selection is allowed. Cancel puts back the saved selection; Complete keeps the current
 * one and only raises Completed.
 */
using System;

namespace MindFusion.Scheduling.WinForms
{
	internal sealed class TimetableSelectTool : ITool
	{
		Calendar		_calendar;
		/// <summary>
		/// _initialDateStart stays MinValue until the first Update, which is how Update tells its
		/// first call apart.
		/// </summary>
		DateTime		_initialDateStart;
		DateTime		_initialDateEnd;
		DateTime		_dateStart;
		DateTime		_dateEnd;
		SelectionState	_selectionState;

		Contact			_contact;		// initialized in first update
		Resource		_resource;		// same as above
		Location		_location;		// same as above
		Task			_task;			// same as above

		#region Constructor

		public TimetableSelectTool( Calendar calendar, bool isSelecting )
		{
			_calendar = calendar;
			
			_initialDateStart = DateTime.MinValue;
			_initialDateEnd = DateTime.MinValue;
			_dateStart = DateTime.MinValue;
			_dateEnd = DateTime.MinValue;

			_contact = null;
			_resource = null;
			_location = null;
			_task = null;

			// Snapshot taken before any change, so Cancel can undo everything this tool does.
			_selectionState = _calendar.Selection.Save();
		}

		#endregion 

		#region Methods

		/// <summary>
		/// Rounds down to the snap grid, counted from midnight: with a 15-minute SnapInterval,
		/// 10:47 leaves a remainder of 2 minutes and becomes 10:45. SnapInterval must be nonzero,
		/// because a zero interval makes the modulo throw.
		/// </summary>
		private DateTime SnapInTimetable( DateTime date )
		{
			TimetableSettings settings = _calendar.TimetableSettings;
			if ( settings.EnableSnapping != State.Enabled )
				return date;

			TimeSpan time = date.TimeOfDay;
			long here = time.Ticks;
			long interval = settings.SnapInterval.Ticks;

			long rest = here % interval;
			date -= new TimeSpan(rest);

			return date;
		}
		#endregion 

		#region ITool Members

		public void Update(ToolInfo info)
		{
			Selection selection = _calendar.Selection;
			TimetableSettings settings = _calendar.TimetableSettings;
			DateTime date = info.Date;
			// Without snapping the range is the whole hit cell, from info.Date to info.Date plus
			// CellTime.
			DateTime endDate = info.Date + settings.CellTime;

			if ( settings.EnableSnapping == State.Enabled )
			{
				// With snapping on, the exact pointer time is used instead of the cell start, and
				// the range is one snap interval long.
				date = SnapInTimetable(info.ExactDate);
				endDate = date + settings.SnapInterval;
			}

			_dateStart = date;
			_dateEnd = endDate;

			// Each of these is taken from the first update that supplies a non-null value, so
			// dragging over another resource or contact does not change them.
			if ( _contact == null )
				_contact = info.Contact;
			if ( _resource == null )
				_resource = info.Resource;
			if ( _location == null )
				_location = info.Location;
			if ( _task == null )
				_task = info.Task;

			if ( _initialDateStart == DateTime.MinValue )
			{
				_initialDateStart = date;
				_initialDateEnd = endDate;
				selection.Set( date, endDate, _contact, _resource, _location, _task );
			}
			else
			{
				DateTime from = _dateStart;
				// Keeps the earlier of the two starts and the later of the two ends: starting on
				// 10:00–10:30 and dragging to 9:00–9:30 selects 9:00–10:30. With multiple
				// selection off, only the current cell is selected.
				if ( selection.AllowMultiple == State.Enabled && from > _initialDateStart )
					from = _initialDateStart;

				DateTime to = _dateEnd;	// end date of the timetable cell
				if ( selection.AllowMultiple == State.Enabled && to < _initialDateEnd )
					to = _initialDateEnd;

				selection.Set( from, to, _contact, _resource, _location, _task );
			}

            if (_calendar.EnsureVisibleSelection)
                _calendar.EnsureVisible(info.Date);
		}

		public void Cancel()
		{
			// Restores the state saved in the constructor before listeners hear of the cancel.
			_calendar.Selection.Restore( _selectionState );
			if ( Canceled != null )
				Canceled(this, EventArgs.Empty);
		}

		public void Complete(System.Drawing.Point mouse)
		{
			if ( Completed != null )
				Completed(this, EventArgs.Empty);
		}

		public void Draw(MindFusion.Drawing.GraphicsEx graphics)
		{
		}

		public event EventHandler Canceled;
		public event EventHandler Completed;

		public bool RequiresRedraw
		{
			get { return false; }
		}
		#endregion

	}
}
