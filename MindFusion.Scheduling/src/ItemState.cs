/*
 * Holds a snapshot of an item's fields so that two moments can be compared. Code fills each field
 * through the internal setters, and Equals then checks every field against another snapshot,
 * returning false at the first mismatch. There is no constructor, so any field never set keeps its
 * default: null for lists and references, DateTime.MinValue for the times, false for flags and 0
 * for integers. The setters store references as given, so the lists and objects are shared with
 * whoever supplied them, not copied.
 */
using System.Collections.Generic;

namespace MindFusion.Scheduling
{
    /// <summary>
    /// Represents the state of an item.
    /// </summary>
    public class ItemState : System.IEquatable<ItemState>
    {
        /// <summary>
        /// Snapshot of an item's properties, used to compare an item's state at two moments.
        /// </summary>
        List<Contact> contacts;
        List<Resource> resources;

        Location location;
        Task task;

        System.DateTime startTime;
        System.DateTime endTime;

        bool allowChangeStart;
        bool allowChangeEnd;

        bool allowMove;
        bool allDayEvent;

        string headerText;
        string descriptionText;
        string id;
        bool locked;

        Reminder reminder;

        Recurrence recurrence;
        RecurrenceState recurrenceState;
        int occurrenceIndex;

        int priority;
        Style style;
        Style selectedStyle;

        bool visible;

        object tag;

        /// <summary>
        /// The contact and resource lists must match element by element in the same order.
        /// Reordered lists count as different.
        /// </summary>
        public virtual bool Equals(ItemState other)
        {
            // The count check comes first so the loop never indexes past the end of the other
            // list. With 2 contacts here and 3 there, the method returns false before any element
            // is read.
            if (Contacts.Count != other.Contacts.Count)
                return false;

            // When both lists are empty the loop does not run, and the contacts count as matching.
            for (int i = 0; i < Contacts.Count; i++)
                if (Contacts[i] != other.Contacts[i])
                    return false;

            // Resources follow the same count-then-elements rule as contacts.
            if (Resources.Count != other.Resources.Count)
                return false;

            for (int i = 0; i < Resources.Count; i++)
                if (Resources[i] != other.Resources[i])
                    return false;

            // Location, Task, Reminder, Recurrence, Style and Tag are compared with != as well, so
            // distinct objects with equal content still differ.
            if (Location != other.Location)
                return false;

            if (Task != other.Task)
                return false;

            // DateTime's != compares ticks only and ignores Kind, so 10:00 Local and 10:00 Utc
            // count as the same start time.
            if (StartTime != other.StartTime)
                return false;

            if (EndTime != other.EndTime)
                return false;

            if (AllowChangeStart != other.AllowChangeStart)
                return false;

            if (AllowChangeEnd != other.AllowChangeEnd)
                return false;

            if (AllowMove != other.AllowMove)
                return false;

            if (AllDayEvent != other.AllDayEvent)
                return false;

            // String fields are compared by value.
            if (HeaderText != other.HeaderText)
                return false;

            if (DescriptionText != other.DescriptionText)
                return false;

            // Two null ids compare equal, while null and an empty string differ.
            if (Id != other.Id)
                return false;

            if (Locked != other.Locked)
                return false;

            if (Reminder != other.Reminder)
                return false;

            if (Recurrence != other.Recurrence)
                return false;

            // RecurrenceState is checked separately from Recurrence, so the same pattern in a
            // different state still counts as a change.
            if (RecurrenceState != other.RecurrenceState)
                return false;

            // OccurrenceIndex is checked for every item, recurring or not, so two otherwise
            // identical snapshots with indexes 0 and 3 are unequal.
            if (OccurrenceIndex != other.OccurrenceIndex)
                return false;

            if (Priority != other.Priority)
                return false;

            if (Style != other.Style)
                return false;

            if (SelectedStyle != other.SelectedStyle)
                return false;

            if (Visible != other.Visible)
                return false;

            // Tag is typed object, so != here is always reference comparison. Two separately boxed
            // integers holding 5 differ, and two equal strings held in different instances differ
            // as well.
            if (Tag != other.Tag)
                return false;

            // The checks are independent of each other, so their order only decides which mismatch
            // ends the method first, not the result.
            return true;
        }

        /// <summary>
        /// The setter keeps the caller's list instance. Adding to or removing from that list later
        /// changes this snapshot too, and with it the result of Equals.
        /// </summary>
        internal List<Contact> Contacts
        {
            get { return contacts; }
            set { contacts = value; }
        }

        /// <summary>
        /// Like Contacts, this holds the supplied list itself, not a copy.
        /// </summary>
        internal List<Resource> Resources
        {
            get { return resources; }
            set { resources = value; }
        }

        internal Location Location
        {
            get { return location; }
            set { location = value; }
        }

        internal Task Task
        {
            get { return task; }
            set { task = value; }
        }

        internal System.DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        internal System.DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        internal bool AllowChangeStart
        {
            get { return allowChangeStart; }
            set { allowChangeStart = value; }
        }

        internal bool AllowChangeEnd
        {
            get { return allowChangeEnd; }
            set { allowChangeEnd = value; }
        }

        internal bool AllowMove
        {
            get { return allowMove; }
            set { allowMove = value; }
        }

        internal bool AllDayEvent
        {
            get { return allDayEvent; }
            set { allDayEvent = value; }
        }

        internal string HeaderText
        {
            get { return headerText; }
            set { headerText = value; }
        }

        internal string DescriptionText
        {
            get { return descriptionText; }
            set { descriptionText = value; }
        }

        internal string Id
        {
            get { return id; }
            set { id = value; }
        }

        internal bool Locked
        {
            get { return locked; }
            set { locked = value; }
        }

        internal Reminder Reminder
        {
            get { return reminder; }
            set { reminder = value; }
        }

        internal Recurrence Recurrence
        {
            get { return recurrence; }
            set { recurrence = value; }
        }

        internal RecurrenceState RecurrenceState
        {
            get { return recurrenceState; }
            set { recurrenceState = value; }
        }

        /// <summary>
        /// The index is stored exactly as set; nothing in this class checks it against Recurrence
        /// or RecurrenceState.
        /// </summary>
        internal int OccurrenceIndex
        {
            get { return occurrenceIndex; }
            set { occurrenceIndex = value; }
        }

        internal int Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        internal Style Style
        {
            get { return style; }
            set { style = value; }
        }

        internal Style SelectedStyle
        {
            get { return selectedStyle; }
            set { selectedStyle = value; }
        }

        internal bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        /// <summary>
        /// Gets or sets the object that contains the data about the scheduled item.
        /// </summary>
        internal object Tag
        {
            get { return tag; }
            set { tag = value; }
        }
    }
}
