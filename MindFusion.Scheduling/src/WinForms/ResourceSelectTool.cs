/*
 * Drives a drag selection of a time range tied to one contact, resource, location and task. The
 * constructor snapshots the calendar selection. Each Update reads the pointer date from a ToolInfo
 * and either sets the selection or, when multiple selection is on, widens it to include the first
 * point. Cancel restores the snapshot and raises Canceled. Complete only raises Completed, and
 * nothing is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
    internal sealed class ResourceSelectTool : ITool
    {
        private Calendar _calendar;
        private DateTime _initialDateStart;
        private DateTime _initialDateEnd;
        private DateTime _dateStart;
        private DateTime _dateEnd;

        SelectionState _selectionState;

        private Contact _contact;
        private Resource _resource;
        private Location _location;
        private Task _task;

        public ResourceSelectTool(Calendar calendar, bool isSelecting)
        {
            _calendar = calendar;

            // MinValue marks that no Update has happened yet.
            _initialDateStart = DateTime.MinValue;
            _initialDateEnd = DateTime.MinValue;

            _dateStart = DateTime.MinValue;
            _dateEnd = DateTime.MinValue;

            // Taken before any change so that Cancel and Control-drags can go back to the original
            // selection.
            _selectionState = _calendar.Selection.Save();
        }

        public void Update(ToolInfo info)
        {
            Selection selection = _calendar.Selection;
            DateTime start = info.ExactDate;
            DateTime end = info.ExactDate;

            _dateStart = start;
            _dateEnd = end;

            // The first non-null value sticks for the whole drag, so crossing into other rows
            // keeps the original resource.
            if (_contact == null)
                _contact = info.Contact;

            if (_resource == null)
                _resource = info.Resource;

            if (_location == null)
                _location = info.Location;

            if (_task == null)
                _task = info.Task;

            if (_initialDateStart == DateTime.MinValue)
            {
                _initialDateStart = start;
                _initialDateEnd = end;

                selection.Set(start, end, _contact, _resource, _location, _task);
            }
            else
            {
                // The range is widened to include the initial point only with multiple selection
                // on. Initial 10:00 and pointer 9:00 give 9:00 to 10:00; otherwise the selection
                // is just the pointer's instant.
                DateTime startIgnore = _dateStart;
                if (selection.AllowMultiple == State.Enabled && startIgnore > _initialDateStart)
                    startIgnore = _initialDateStart;

                DateTime endIgnore = _dateEnd;
                if (selection.AllowMultiple == State.Enabled && endIgnore < _initialDateEnd)
                    endIgnore = _initialDateEnd;

                if (selection.AllowMultiple == State.Enabled)
                {
                    // With Control held, the snapshot is restored before adding, so earlier
                    // selections stay while the dragged range is replaced on each update rather
                    // than piling up.
                    if (Calendar.IsControlDown)
                    {
                        selection.Restore(_selectionState);
                        selection.Add(startIgnore, endIgnore, _contact, _resource, _location, _task);
                    }
                    else
                        selection.Set(startIgnore, endIgnore, _contact, _resource, _location, _task);
                }
                else
                    selection.Set(startIgnore, endIgnore, _contact, _resource, _location, _task);
            }

            // Scrolls to the snapped Date, not ExactDate.
            if (_calendar.EnsureVisibleSelection)
                _calendar.EnsureVisible(info.Date);
        }

        public event EventHandler Canceled;

        public void Cancel()
        {
            _calendar.Selection.Restore(_selectionState);

            if (Canceled != null)
                Canceled(this, EventArgs.Empty);
        }

        public event EventHandler Completed;

        public void Complete(Point mouse)
        {
            if (Completed != null)
                Completed(this, EventArgs.Empty);
        }

        public void Draw(GraphicsEx graphics)
        {
        }

        public bool RequiresRedraw
        {
            get { return false; }
        }
    }
}
