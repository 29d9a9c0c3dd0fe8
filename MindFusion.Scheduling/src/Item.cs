using System;
using System.Xml;
using System.Collections.Generic;
#if WINFX
using System.Windows;
#else
using System.Windows.Forms;
#endif

namespace MindFusion.Scheduling
{
    /// <summary>
    /// Serves as a base for calendar items like appointments, tasks and events.
    /// </summary>
    public abstract class Item : ICloneable
    {
        protected Item()
        {
            this.recurrence = null;
            this.recurrenceState = RecurrenceState.None;
            this.occurrenceIndex = -1;
            this.settingRecurrence = false;
            this.priority = 0;
        }

        /// <summary>
        /// Overrides the default implementation in order to return the same hash code for all occurrences
        /// of the same recurring items included in the collection.
        /// </summary>
        /// <returns>System.Int32 containing the hash code of the item.</returns>
        public override int GetHashCode()
        {
            return Id.GetHashCode() ^ OccurrenceIndex;
        }

        /// <summary>
        /// When implemented in a derived class, returns a copy of this Item.
        /// </summary>
        public abstract object Clone();

        /// <summary>
        /// When implemented in a derived class, returns a collection of attendees included in the item.
        /// </summary>
        public abstract ContactCollection Contacts
        {
            get;
        }

        /// <summary>
        /// When implemented in a derived class, returns a collection of resources included in the item.
        /// </summary>
        public abstract ResourceCollection Resources
        {
            get;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets the location of the item.
        /// </summary>
        public abstract Location Location
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets the associated task.
        /// </summary>
        public abstract Task Task
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets the start time of the item.
        /// </summary>
        public abstract DateTime StartTime
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets the end time of the item.
        /// </summary>
        public abstract DateTime EndTime
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets the enabled state of the start time customization.
        /// </summary>
        public abstract bool AllowChangeStart
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets the enabled state of the end time customization.
        /// </summary>
        public abstract bool AllowChangeEnd
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets whether the item can be moved.
        /// </summary>
        public abstract bool AllowMove
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets whether the item is an all-day event.
        /// </summary>
        public abstract bool AllDayEvent
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets the header text of the item.
        /// </summary>
        public abstract string HeaderText
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets the description of the item.
        /// </summary>
        public abstract string DescriptionText
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets the unique identifier of the item.
        /// </summary>
        public abstract string Id
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets whether the item is locked.
        /// </summary>
        public abstract bool Locked
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets the reminder, associated with the item.
        /// </summary>
        public abstract Reminder Reminder
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets the display style of the item.
        /// </summary>
        public abstract Style Style
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets the selected display style of the item.
        /// </summary>
        public abstract Style SelectedStyle
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets whether the item is visible.
        /// </summary>
        public abstract bool Visible
        {
            get;
            set;
        }

        /// <summary>
        /// When implemented in a derived class, sets or gets user-defined data associated with the item.
        /// </summary>
        public abstract object Tag
        {
            get;
            set;
        }

        internal virtual bool AffectsLayout
        {
            get { return true; }
        }

        internal virtual bool IsAffectedByLayout
        {
            get { return true; }
        }

        internal virtual bool AlwaysOnTop
        {
            get { return false; }
        }

        internal virtual bool HideShadow
        {
            get { return false; }
        }

        internal virtual bool HideAdornments
        {
            get { return false; }
        }

        internal event EventHandler<ExceptionCreatedEventArgs> ExceptionCreated;

        internal event EventHandler RecurrenceReset;
        
        internal event EventHandler<ItemTimeEventArgs> StartTimeChanged;

        internal event EventHandler<ItemTimeEventArgs> EndTimeChanged;

        internal event EventHandler VisualsChanged;

        /// <summary>
        /// Creates the object that holds the saved internal state of the <see cref="Item"/>.
        /// </summary>
        protected internal virtual ItemState CreateState()
        {
            return new ItemState();
        }

        /// <summary>
        /// Saves the internal state of the <see cref="Item"/>.
        /// </summary>
        protected internal virtual ItemState SaveState()
        {
            ItemState state = CreateState();

            state.Contacts = new List<Contact>();
            foreach (Contact c in Contacts)
                state.Contacts.Add(c);

            state.Resources = new List<Resource>();
            foreach (Resource r in Resources)
                state.Resources.Add(r);
            
            state.Location = Location;
            state.Task = Task;
            state.StartTime = StartTime;
            state.EndTime = EndTime;
            state.AllowChangeStart = AllowChangeStart;
            state.AllowChangeEnd = AllowChangeEnd;
            state.AllowMove = AllowMove;
            state.AllDayEvent = AllDayEvent;
            state.HeaderText = HeaderText;
            state.DescriptionText = DescriptionText;
            state.Id = Id;
            state.Locked = Locked;

            state.Reminder = Reminder;
            
            state.Recurrence = Recurrence;
            state.RecurrenceState = RecurrenceState;
            state.OccurrenceIndex = OccurrenceIndex;

            state.Priority = Priority;

            state.Style = Style;
            state.SelectedStyle = SelectedStyle;

            state.Visible = Visible;

            state.Tag = Tag;

            return state;
        }

        /// <summary>
        /// Restores the internal state of the repeating <see cref="Item"/> to a previously saved state.
        /// </summary>
        protected internal virtual void RestoreState(ItemState state)
        {
            this.restoringState = true;

            Contacts.Clear();
            foreach (Contact c in state.Contacts)
                Contacts.Add(c);

            Resources.Clear();
            foreach (Resource r in state.Resources)
                Resources.Add(r);
            
            Location = state.Location;
            Task = state.Task;
            StartTime = state.StartTime;
            EndTime = state.EndTime;
            AllowChangeStart = state.AllowChangeStart;
            AllowChangeEnd = state.AllowChangeEnd;
            AllowMove = state.AllowMove;
            AllDayEvent = state.AllDayEvent;
            HeaderText = state.HeaderText;
            DescriptionText = state.DescriptionText;
            Id = state.Id;
            Locked = state.Locked;

            Reminder = state.Reminder;

            Priority = state.Priority;

            Style = state.Style;
            SelectedStyle = state.SelectedStyle;

            Visible = state.Visible;

            Tag = state.Tag;

            if (this.recurrenceState != RecurrenceState.None)
                this.recurrenceState = RecurrenceState.None;

            Recurrence = state.Recurrence;
            this.recurrenceState = state.RecurrenceState;
            occurrenceIndex = state.OccurrenceIndex;

            this.restoringState = false;
        }

        /// <summary>
        /// Saves the item to XML.
        /// </summary>
        public virtual void SaveTo(XmlElement element, XmlSerializationContext context)
        {
            XmlElement recurrenceNode = context.AddChildElement("recurrence", element);
            if (recurrenceState == RecurrenceState.Master)
                recurrence.SaveTo(recurrenceNode, context);

            context.WriteInt(priority, "priority", element);
        }

        /// <summary>
        /// Loads the item from XML.
        /// </summary>
        public virtual void LoadFrom(XmlElement element, XmlSerializationContext context)
        {
#pragma warning disable 612,618
            if (context.FileVersion >= 6)
                priority = context.ReadInt("priority", element);
#pragma warning restore 612,618

            XmlElement recurrenceNode = Utilities.SelectSingleNode(element, "recurrence");
            if (recurrenceNode == null)
                return;

            if (recurrenceNode.IsEmpty)
                return;

            Recurrence r = new Recurrence();
            Recurrence = r;
            r.LoadFrom(recurrenceNode, context);
        }

        /// <summary>
        /// Gets or sets the recurrence that defines repeating occurrences of this item.
        /// </summary>
        public Recurrence Recurrence
        {
            get { return recurrence; }
            set
            {
                if (recurrence == value)
                    return;

                if (recurrenceState == RecurrenceState.Occurrence || recurrenceState == RecurrenceState.Exception)
                {
                    recurrence.Master.Recurrence = value;
                    return;
                }

                if (settingRecurrence)
                    return;

                settingRecurrence = true;

                if (recurrence != null)
                    recurrence.AssociateWith(null);

                if (recurrence != null)
                    recurrence.Reset -= new EventHandler(OnRecurrenceReset);
					   
                recurrence = value;
                if (recurrence != null)
                    recurrence.Reset += new EventHandler(OnRecurrenceReset);

                if (recurrence != null)
                    recurrence.AssociateWith(this);

                if (recurrence != null)
                    recurrenceState = RecurrenceState.Master;
                else
                    recurrenceState = RecurrenceState.None;
            
                OnRecurrenceReset(EventArgs.Empty);
                settingRecurrence = false;
            }
        }

        internal void SetOccurrence(Recurrence recurrence, int index)
        {
            this.recurrence = recurrence;
            this.recurrenceState = RecurrenceState.Occurrence;
            this.occurrenceIndex = index;
        }

        internal void RaiseExceptionCreated(bool isDeleted)
        {
            if (Recurrence.Master.ExceptionCreated != null)
                Recurrence.Master.ExceptionCreated(
                    this, new ExceptionCreatedEventArgs(this, isDeleted));
        }

        internal void SetException()
        {
            if (recurrenceState == RecurrenceState.Exception)
                return;
            
            this.recurrenceState = RecurrenceState.Exception;
        }

        internal void CopyOccurrenceInternal(Item master)
        {
            CopyOccurrence(master);
        }

        /// <summary>
        /// Initializes occurrence properties by copying them from the master task.
        /// </summary>
        /// <param name="master">Master task of the occurrence.</param>
        protected virtual void CopyOccurrence(Item master)
        {
            this.Id = master.Id;
            this.HeaderText = master.HeaderText;
            this.DescriptionText = master.DescriptionText;
            this.Task = master.Task;
            this.Location = master.Location;
            this.Locked = master.Locked;
            this.Visible = master.Visible;
            this.AllDayEvent = master.AllDayEvent;
            this.AllowChangeEnd = master.AllowChangeEnd;
            this.AllowChangeStart = master.AllowChangeStart;
            this.AllowMove = master.AllowMove;
            this.Priority = master.Priority;

            foreach (Contact c in master.Contacts)
                Contacts.Add(c);

            foreach (Resource r in master.Resources)
                Resources.Add(r);
        }

        /// <summary>
        /// Gets the state of the repeating item.
        /// </summary>
        public RecurrenceState RecurrenceState
        {
            get { return recurrenceState; }
        }

        /// <summary>
        /// Gets the index of the occurrence in the scheduler owning the item.
        /// </summary>
        public int OccurrenceIndex
        {
            get { return occurrenceIndex; }
        }

        /// <summary>
        /// Gets or sets the priority of the item.
        /// </summary>
        public int Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        /// <summary>
        /// Gets whether the item is currently restoring a previously saved state.
        /// </summary>
        internal bool RestoringState
        {
            get { return restoringState; }
        }

        /// <summary>
        /// Gets or sets data associated with the item by the views.
        /// </summary>
        internal object ViewData
        {
            get { return viewData; }
            set { viewData = value; }
        }

        private void OnRecurrenceReset(object sender, EventArgs e)
        {
            OnRecurrenceReset(EventArgs.Empty);
        }

        private void OnRecurrenceReset(EventArgs e)
        {
            if (RecurrenceReset != null)
                RecurrenceReset(this, e);
        }

        internal void RaiseStartTimeChanged(ItemTimeEventArgs e)
        {
            if (StartTimeChanged != null)
                StartTimeChanged(this, e);
        }

        internal void RaiseEndTimeChanged(ItemTimeEventArgs e)
        {
            if (EndTimeChanged != null)
                EndTimeChanged(this, e);
        }

        internal void RaiseVisualsChanged(EventArgs e)
        {
            if (Recurrence != null &&
                Recurrence.Master != null)
            {
                if (Recurrence.Master.VisualsChanged != null)
                    Recurrence.Master.VisualsChanged(this, e);
            }
            else if (VisualsChanged != null)
                VisualsChanged(this, e);
        }

        /// <summary>
        /// Marks the visual state of the item as changed.
        /// </summary>
        protected void OnVisualsChanged()
        {
            RaiseVisualsChanged(EventArgs.Empty);
        }

        private Recurrence recurrence;
        private RecurrenceState recurrenceState;
        private int occurrenceIndex;
        private bool settingRecurrence;
        private int priority;
        private bool restoringState;
        private object viewData;
    }
}
