/*
 * Drives a drag selection in the calendar. Each Update call rewrites the calendar's Selection from
 * the position under the mouse. Cancel restores the selection saved when the tool was created, and
 * Complete only raises Completed. The contact, resource, location and task are taken from the
 * first updates that supply them and then kept for the whole drag.
 */
using System;
using System.Drawing;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	#region SelectTool class

	sealed internal class SelectTool : ITool
	{
		public event EventHandler Canceled;
		public event EventHandler Completed;

		public SelectTool(Calendar calendar, bool isSelecting)
		{
			_calendar = calendar;
			
			// DateTime.MinValue marks that Update has not run yet; the first Update replaces it
			// with the anchor dates.
			_initialDate = DateTime.MinValue;
			_initialEndDate = DateTime.MinValue;
			_date = DateTime.MinValue;
			_endDate = DateTime.MinValue;

			_selectionState = _calendar.Selection.Save();
		}

		#region ITool Members

		public void Update(ToolInfo info)
		{
			Selection selection = _calendar.Selection;

			if (_initialDate == DateTime.MinValue)
			{
				_initialDate = info.Date;
				_initialEndDate = info.EndDate;
			}

			_date = info.Date;
			_endDate = info.EndDate;

			if (_contact == null)
				_contact = info.Contact;

			if (_resource == null)
				_resource = info.Resource;

			if (_location == null)
				_location = info.Location;

			if (_task == null)
				_task = info.Task;

			// While the mouse stays on the anchor date, or multiple selection is off, only the
			// current cell is selected.
			if (_initialDate == info.Date)
				selection.Set(_date, _endDate, _contact, _resource, _location, _task);
			else if (selection.AllowMultiple == State.Enabled)
			{
				// Dragging forward spans from the anchor's start to the current end, and dragging
				// back spans from the current start to the anchor's end.
				if (_date > _initialDate)
					selection.Set(_initialDate, _endDate, _contact, _resource, _location, _task);
				else selection.Set(_date, _initialEndDate, _contact, _resource, _location, _task);
			}
			else selection.Set(_date, _endDate, _contact, _resource, _location, _task);

			if (_calendar.EnsureVisibleSelection)
				_calendar.EnsureVisible(_date);
		}

		public void Cancel()
		{
			Selection selection = _calendar.Selection;
			selection.Restore(_selectionState);

			if (Canceled != null)
				Canceled(this, EventArgs.Empty);
		}

		public void Complete(Point mouse)
		{
			if (Completed != null)
				Completed(this, EventArgs.Empty);
		}

		public void Draw(GraphicsEx graphics)
		{}

		public bool RequiresRedraw
		{
			get { return false; }
		}

		#endregion

		#region Privates

		private Calendar _calendar;
		private DateTime _initialDate;
		private DateTime _initialEndDate;
		private DateTime _date;
		private DateTime _endDate;
		private SelectionState _selectionState;

		private Contact _contact;
		private Resource _resource;
		private Location _location;
		private Task _task;
		#endregion
	}

	#endregion SelectTool class
}
