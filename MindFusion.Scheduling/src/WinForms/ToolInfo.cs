/*
 * Carries what lies under the pointer to a tool: snapped and exact dates, all-day flag, mouse
 * point, contact, resource, location, task and list lane. All values are fixed by the constructor
 * except ParentResource, which can be set afterwards. ResourceSelectTool.Update reads ExactDate to
 * build the selection range and Date to scroll into view, and it takes contact, resource, location
 * and task only from the first instance that supplies them.
 */
using System;
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
    internal sealed class ToolInfo
    {
        private DateTime date;
        private DateTime endDate;
        private DateTime exactDate;
        private bool allDay;
        private Point mouse;
        private Contact contact;

        public ToolInfo(DateTime date, DateTime endDate, DateTime exactDate, bool allDay, Point mouse, Contact contact , Resource resource, Location location, Task task, int listLane)
        {
            this.date = date;
            this.endDate = endDate;
            this.exactDate = exactDate;
            this.allDay = allDay;
            this.mouse = mouse;
            this.contact = contact;
            this.resource = resource;
            this.location = location;
            this.task = task;
            this.listLane = listLane;
        }

        /// <summary>
        /// The primary resource of the resource view row under the pointer, when the row belongs
        /// to a secondary grouping.
        /// </summary>
        public Resource ParentResource { get; set; }

        public DateTime Date
        {
            get { return this.date; }
        }

        public DateTime EndDate
        {
            get { return this.endDate; }
        }

        /// <summary>
        /// Precise time under the pointer, as opposed to Date.
        /// </summary>
        public DateTime ExactDate
        {
            get { return this.exactDate; }
        }

        public bool AllDay
        {
            get { return this.allDay; }
        }

        public Point Mouse
        {
            get { return this.mouse; }
        }

        public Contact Contact
        {
            get { return this.contact; }
        }

        private Task task;
        private Location location;
        private Resource resource;
        private int listLane;

        public Resource Resource
        {
            get { return resource; }
        }

        public Location Location
        {
            get { return location; }
        }

        public Task Task
        {
            get { return task; }
        }

        /// <summary>
        /// Lane index passed in by the caller; the constructor is the only place it is set.
        /// </summary>
        public int ListLane
        {
            get { return listLane; }
        }
    }
}
