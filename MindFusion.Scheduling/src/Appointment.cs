using System;
using System.Xml;
using System.Resources;
#if WINFX
using System.Windows;
#else
using System.Windows.Forms;
#endif

namespace MindFusion.Scheduling
{
    /// <summary>
    /// Represents an appointment to be included in an Schedule component. Appointments are
    /// shown by calendar view controls like AppointmentView or WeekView.
    /// </summary>
    public class Appointment : Item
    {
        public Appointment()
        {
            this.startTime = DateTime.MinValue;
            this.endTime = DateTime.MinValue;
            
            this.allowChangeStart = true;
            this.allowChangeEnd = true;
            this.allowMove = true;
            this.allDayEvent = false;
            this.subject = "";
            
            this.location = null;
            this.details = "";
            this.imageIndex = 0;
            this.task = null;
            this.locked = false;

            this.attendees = new ContactCollection();
            this.attendees.Changed += new EventHandler(OnAttendeesChanged);
            
            this.resources = new ResourceCollection();
            this.resources.Changed += new EventHandler(OnResourcesChanged);

            this.reminder = null;

            this.id = IdGenerator.Generate("APP");
            
            this.style = new Style();
            this.style.Changed += new EventHandler(OnStyleChanged);

            this.selectedStyle = new Style();
            this.selectedStyle.Changed += new EventHandler(OnSelectedStyleChanged);
            
            this.visible = true;
        }
        
        /// <summary>
        /// Returns a copy of this appointment.
        /// </summary>
        public override object Clone()
        {
            Appointment result = new Appointment();

            result.AllDayEvent = AllDayEvent;
            result.AllowChangeEnd = AllowChangeEnd;
            result.AllowChangeStart = AllowChangeStart;
            result.AllowMove = AllowMove;
            result.DescriptionText = DescriptionText;
            result.EndTime = EndTime;
            result.HeaderText = HeaderText;

            result.Location = Location;
            result.Locked = Locked;
            result.Priority = Priority;
            result.Reminder = Reminder;

            result.SelectedStyle = SelectedStyle.Clone() as Style;
            result.StartTime = StartTime;
            result.Style = Style.Clone() as Style;
            result.Tag = Tag;

            result.Task = Task;
            result.Visible = Visible;

            foreach (Resource r in Resources)
                result.Resources.Add(r);

            foreach (Contact c in Contacts)
                result.Contacts.Add(c);

            return result;
        }

        /// <summary>
        /// Saves the appointment to XML.
        /// </summary>
        public override void SaveTo(XmlElement element, XmlSerializationContext context)
        {
            context.AddChildElement("id", element, id);
            context.WriteDateTime(startTime, "startTime", element);
            context.WriteDateTime(endTime, "endTime", element);
            context.WriteBool(allowChangeStart, "allowChangeStart", element);
            context.WriteBool(allowChangeEnd, "allowChangeEnd", element);
            context.WriteBool(allowMove, "allowMove", element);
            context.WriteBool(allDayEvent, "allDayEvent", element);
            context.WriteString(subject, "subject", element);
            context.WriteString(location != null ? location.Id : "", "location", element);
            context.WriteString(details, "details", element); 
            context.WriteInt(imageIndex, "imageIndex", element); 
            context.WriteString(task != null ? task.Id : "", "task", element); 
            context.WriteBool(locked, "locked", element);

            XmlElement attendeesNode = context.AddChildElement("attendees", element);
            foreach (Contact attendee in attendees)
                context.WriteString(attendee.Id, "item", attendeesNode);

            XmlElement resourcesNode = context.AddChildElement("resources", element);
            foreach (Resource resource in resources)
                context.WriteString(resource.Id, "item", resourcesNode);

            context.WriteReminder(reminder, "reminder", element);
            
            context.WriteStyle(style, "style", element);
            context.WriteStyle(selectedStyle, "selectedStyle", element);
            
            context.WriteBool(visible, "visible", element);
            context.WriteTag(this, tag, "tag", element);

            base.SaveTo(element, context);
        }

        /// <summary>
        /// Loads the appointment from XML.
        /// </summary>
        public override void LoadFrom(XmlElement element, XmlSerializationContext context)
        {
            Schedule schedule = context.Schedule;
            
            id = context.ReadString("id", element);
            startTime = context.ReadDateTime("startTime", element);
            endTime = context.ReadDateTime("endTime", element);
            allowChangeStart = context.ReadBool("allowChangeStart", element, true);
            allowChangeEnd = context.ReadBool("allowChangeEnd", element, true);
            allowMove = context.ReadBool("allowMove", element, true);
            allDayEvent = context.ReadBool("allDayEvent", element);
            subject = context.ReadString("subject", element);
            location = schedule.Locations[context.ReadString("location", element)];
            details = context.ReadString("details", element);
            imageIndex = context.ReadInt("imageIndex", element);
            task = schedule.Tasks[context.ReadString("task", element)];
            locked = context.ReadBool("locked", element);

            attendees.Clear();
            XmlElement attendeesNode = Utilities.SelectSingleNode(element, "attendees");
            foreach (XmlElement attendeeNode in Utilities.SelectNodes(attendeesNode, "item"))
            {
                Contact attendee = schedule.Contacts[attendeeNode.InnerText];
                if (attendee != null)
                    attendees.Add(attendee);
            }

            resources.Clear();
            XmlElement resourcesNode = Utilities.SelectSingleNode(element, "resources");
            if (resourcesNode != null)
            {
                foreach (XmlElement resourceNode in Utilities.SelectNodes(resourcesNode, "item"))
                {
                    Resource resource = schedule.Resources[resourceNode.InnerText];
                    if (resource != null)
                        resources.Add(resource);
                }
            }

            Reminder = context.ReadReminder("reminder", element);

            Style loadedStyle = null;

            loadedStyle = context.ReadStyle("style", element);
            if (loadedStyle != null)
                Style = loadedStyle;

            loadedStyle = context.ReadStyle("selectedStyle", element);
            if (loadedStyle != null)
                SelectedStyle = loadedStyle;

            visible = context.ReadBool("visible", element);
            tag = context.ReadTag(this, "tag", element);

            base.LoadFrom(element, context);
        }

        #region Properties

        /// <summary>
        /// Gets a collection of attendees included the item.
        /// </summary>
        public override ContactCollection Contacts
        {
            get { return attendees; }
        }

        /// <summary>
        /// Gets a collection of resourcess included the item.
        /// </summary>
        public override ResourceCollection Resources
        {
            get { return resources; }
        }

        /// <summary>
        /// Gets or sets the location of the appointment.
        /// </summary>
        public override Location Location
        {
            get { return location; }
            set
            {
                if (location == value)
                    return;

                location = value;
                MarkAsException();
            }
        }

        /// <summary>
        /// Gets or sets the task associated with the appointment.
        /// </summary>
        public override Task Task
        {
            get { return task; }
            set
            {
                if (task == value)
                    return;

                task = value;
                MarkAsException();
            }
        }

        /// <summary>
        /// Gets or sets the unique identifier of the item.
        /// </summary>
        public override string Id
        {
            get { return id; }
            set 
            {
                if (id == value)
                    return;

                id = value;
                MarkAsException();
            }
        }

        /// <summary>
        /// Gets or sets whether the item is locked.
        /// </summary>
        public override bool Locked
        {
            get { return locked; }
            set 
            {
                if (locked == value)
                    return;

                locked = value;
                MarkAsException();
            }
        }

        /// <summary>
        /// Gets or sets the start time of the scheduled event.
        /// </summary>
        public override DateTime StartTime
        {
            get { return startTime; }
            set
            {
                if (startTime == value)
                    return;

                DateTime oldStart = startTime;
                startTime = value;

                RaiseStartTimeChanged(new ItemTimeEventArgs(this, oldStart));
                MarkAsException();
            }
        }

        private bool ShouldSerializeStartTime()
        {
            return startTime != DateTime.MinValue;
        }

        private void ResetStartTime()
        {
            StartTime = DateTime.MinValue;
        }

        /// <summary>
        /// Gets or sets the end time of the scheduled event.
        /// </summary>
        public override DateTime EndTime
        {
            get { return endTime; }
            set
            {
                if (endTime == value)
                    return;

                DateTime oldEnd = endTime;
                endTime = value;

                RaiseEndTimeChanged(new ItemTimeEventArgs(this, oldEnd));
                MarkAsException();
            }
        }

        private bool ShouldSerializeEndTime()
        {
            return endTime != DateTime.MinValue;
        }

        private void ResetEndTime()
        {
            EndTime = DateTime.MinValue;
        }

        /// <summary>
        /// Gets or sets whether the user is allowed to change the Start of the appointment by 
        /// dragging it in a view control.
        /// </summary>
        public override bool AllowChangeStart
        {
             get { return allowChangeStart; }
             set 
             {
                if (allowChangeStart == value)
                    return;

                allowChangeStart = value;
                MarkAsException();
             }
        }

        /// <summary>
        /// Gets or sets whether the user is allowed to change the End of the appointment by 
        /// dragging it in a view control.
        /// </summary>
        public override bool AllowChangeEnd
        {
             get { return allowChangeEnd; }
             set 
             {
                if (allowChangeEnd == value)
                    return;

                allowChangeEnd = value;
                MarkAsException();
             }
        }

        /// <summary>
        /// Gets or sets whether the item can be moved.
        /// </summary>
        public override bool AllowMove
        {
             get { return allowMove; }
             set 
             {
                if (allowMove == value)
                    return;

                allowMove = value;
                MarkAsException();
             }
        }

        /// <summary>
        /// Gets or sets whether the appointment is an event that lasts a whole day.
        /// </summary>
        public override bool AllDayEvent
        {
             get { return allDayEvent; }
             set 
             {
                if (allDayEvent == value)
                    return;

                allDayEvent = value;
                RaiseVisualsChanged(EventArgs.Empty);
                MarkAsException();
             }
        }

        /// <summary>
        /// Gets or sets the header text of the item.
        /// </summary>
        public override string HeaderText
        {
            get { return Subject; }
            set { Subject = value; }
        }

        /// <summary>
        /// Gets or sets the description of the item.
        /// </summary>
        public override string DescriptionText
        {
            get { return Details; }
            set { Details = value; }
        }

        /// <summary>
        /// Gets or sets the subject of the appointment.
        /// </summary>
        public string Subject
        {
            get { return subject; }
            set
            {
                if (subject == value)
                    return;

                subject = value;
                RaiseVisualsChanged(EventArgs.Empty);
                MarkAsException();
            }
        }

        /// <summary>
        /// Gets or sets the details of the appointment.
        /// </summary>
        public string Details
        {
            get { return details; }
            set
            {
                if (details == value)
                    return;

                details = value;
                RaiseVisualsChanged(EventArgs.Empty);
                MarkAsException();
            }
        }

        /// <summary>
        /// Gets a collection of attendees of the meeting.
        /// </summary>
        public ContactCollection Attendees
        {
            get { return attendees; }
        }

        /// <summary>
        /// Gets or sets the reminder component that will notify the user about this appointment.
        /// </summary>
        public override MindFusion.Scheduling.Reminder Reminder
        {
            get 
            { 
                if (RecurrenceState == RecurrenceState.Occurrence &&
                    Recurrence.Master != null)
                    return Recurrence.Master.Reminder;

                return reminder; 
            }
            set
            {
                if (Reminder == value)
                    return;

                MarkAsException();
                
                if (reminder != null)
                    reminder.Changed -= new EventHandler(OnReminderChanged);

                reminder = value;
                
                if (reminder != null)
                	reminder.Changed += new EventHandler(OnReminderChanged);
                
                RaiseVisualsChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the display style of the item.
        /// </summary>
        public override Style Style
        {
            get 
            { 
                if (RecurrenceState == RecurrenceState.Occurrence &&
                    Recurrence.Master != null)
                    return Recurrence.Master.Style;

                return style; 
            }
            set 
            { 
                if (value == null)
                    throw new ArgumentNullException(
                        "value", MindFusion.Scheduling.Resources.GetString("ExNullArgument", new object[] { "Style" }));
                
                if (ReferenceEquals(Style, value))
                    return;

                MarkAsException();
                style.Changed -= new EventHandler(OnStyleChanged);
                style = value;
                style.Changed += new EventHandler(OnStyleChanged);

                RaiseVisualsChanged(EventArgs.Empty);
            }
        }

        private bool ShouldSerializeStyle()
        {
            return style.ShouldSerialize();
        }

        private void ResetStyle()
        {
            style.Reset();
        }

        /// <summary>
        /// Gets or sets the selected display style of the item.
        /// </summary>
        public override Style SelectedStyle
        {
            get 
            {
                if (RecurrenceState == RecurrenceState.Occurrence &&
                    Recurrence.Master != null)
                    return Recurrence.Master.SelectedStyle;

                return selectedStyle; 
            }
            set 
            { 
                if (value == null)
                    throw new ArgumentNullException(
                        "value", MindFusion.Scheduling.Resources.GetString("ExNullArgument", new object[] { "SelectedStyle" }));

                if (ReferenceEquals(SelectedStyle, value))
                    return;

                MarkAsException();
                selectedStyle.Changed -= new EventHandler(OnSelectedStyleChanged);
                selectedStyle = value;
                selectedStyle.Changed += new EventHandler(OnSelectedStyleChanged);

                RaiseVisualsChanged(EventArgs.Empty);
            }
        }

        private bool ShouldSerializeSelectedStyle()
        {
            return selectedStyle.ShouldSerialize();
        }

        private void ResetSelectedStyle()
        {
            selectedStyle.Reset();
        }

        /// <summary>
        /// Gets or sets whether the item is visible.
        /// </summary>
        public override bool Visible
        {
            get { return visible; }
            set 
            {
                if (visible == value)
                    return;

                visible = value;
                MarkAsException();
            }
        }

        /// <summary>
        /// Gets or sets user-defined data associated with the appointment.
        /// </summary>
        public override object Tag
        {
            get { return tag; }
            set
            {
                if (tag == value)
                    return;

                tag = value;
                MarkAsException();
            }
        }
        #endregion

        private void MarkAsException()
        {
            if (RestoringState)
                return;

            if (Recurrence != null)
                Recurrence.MarkException(this, false);
        }

        #region Event Handlers

        private void OnAttendeesChanged(object sender, EventArgs e)
        {
            MarkAsException();
        }

        private void OnResourcesChanged(object sender, EventArgs e)
        {
            MarkAsException();
        }

        private void OnReminderChanged(object sender, EventArgs e)
        {
            MarkAsException();
        }

        private void OnStyleChanged(object sender, EventArgs e)
        {
            RaiseVisualsChanged(EventArgs.Empty);
        }

        private void OnSelectedStyleChanged(object sender, EventArgs e)
        {
            RaiseVisualsChanged(EventArgs.Empty);
        }
        #endregion

        private DateTime startTime, endTime;
        private bool allowChangeStart, allowChangeEnd, allowMove;
        private bool allDayEvent; 
        private string subject;
        private Location location;
        private string details;
        private ContactCollection attendees;
        private ResourceCollection resources;
        private Reminder reminder;
        private int imageIndex;
        private Task task;
        private string id;
        private bool locked;
        private Style style;
        private Style selectedStyle;
        private bool visible;
        private object tag;
    }
}
