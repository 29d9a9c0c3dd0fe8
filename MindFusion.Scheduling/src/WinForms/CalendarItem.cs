using System;
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
    /// <summary>
    /// Item in Calendar.DisplayedItems array.
    /// </summary>
    class CalendarItem : IProcessableItem, IComparable<IProcessableItem>
    {
        public CalendarItem(Calendar calendar, Item item,
            Resource resource, int index)
        {
            this.calendar = calendar;
            this.item = item;
            this.resource = resource;
            this.index = index;
        }

        /// <summary>
        /// Comparer of Calendar items. Implements forced ordering.
        /// </summary>
        /// <param name="other">
        /// CalendarItem object to compare with.
        /// </param>
        /// <returns>
        /// -1 if this item must precede the other item,
        ///  0 if the order is undefined,
        ///  1 if this item must follow the other item.
        /// </returns>
        public int CompareTo(IProcessableItem other)
        {
            CalendarItem a = this;
            // Any other IProcessableItem is treated as equal (0), so sorting mixed item types
            // gives no defined order between them.
            CalendarItem b = other as CalendarItem;
            if (b == null)
                return 0;

            // ListView FreeDrag
            if (calendar.CurrentView == CalendarView.List &&
                calendar.ListViewSettings.FreeDrag == State.Enabled)
            {
                // Data is fetched lazily from the calendar, so ListLane and ForcePriority only
                // cost a lookup when free-drag ordering is active in List view.
                ItemAttachedData dataA = a.Data;
                ItemAttachedData dataB = b.Data;

                // sort Lane ascending
                int laneA = dataA.ListLane;
                int laneB = dataB.ListLane;
                if (laneA != laneB)
                    return laneA.CompareTo(laneB);
                else
                {
                    // forcePriority descending
                    int forcePriorityA = dataA.ForcePriority;
                    int forcePriorityB = dataB.ForcePriority;
                    if (forcePriorityA != forcePriorityB)
                        return -forcePriorityA.CompareTo(forcePriorityB);
                }
            }

            Item ai = a.Item;
            Item bi = b.Item;

            // priority descending
            int ai_p = ai.Priority;
            int bi_p = bi.Priority;
            if (ai_p != bi_p)
                return -ai_p.CompareTo(bi_p);

            System.DateTime ai_st = ai.StartTime;
            System.DateTime bi_st = bi.StartTime;
            System.DateTime ai_et = ai.EndTime;
            System.DateTime bi_et = bi.EndTime;

            // start sooner first
            if (ai_st > bi_st)
                return 1;
            else if (bi_st > ai_st)
                return -1;

            // start time are same, end sooner last
            if (ai_et > bi_et)
                return -1;
            else if (bi_et > ai_et)
                return 1;

            // for determinism
            int id = ai.Id.CompareTo(bi.Id);
            if (id != 0)
                return id;

            // for determinism
            int oi = ai.OccurrenceIndex.CompareTo(bi.OccurrenceIndex);
            if (oi != 0)
                return oi;

            // equivalent of id for temporary items
            int hash_a = ai.GetHashCode();
            int hash_b = bi.GetHashCode();
            int hash = hash_a.CompareTo(hash_b);
            if (hash != 0)
                return hash;

            // equivalent of id for temporary items
            int ai_i = a.Index;
            int bi_i = b.Index;
            return ai_i.CompareTo(bi_i);
        }

        /// <summary>
        /// The start time of the Calendar item.
        /// </summary>
        public virtual System.DateTime StartTime
        {
            get { return this.item.StartTime; }
        }

        /// <summary>
        /// The end time of the Calendar item.
        /// </summary>
        public virtual System.DateTime EndTime
        {
            get { return this.item.EndTime; }
        }

        /// <summary>
        /// Gets value indicating whether the Calendar item will
        /// be displayed (is visible in the calendar).
        /// </summary>
        public virtual bool IsVisible
        {
            get
            {
                if (!this.item.Visible)
                    return false;

                // A null resource means the item is not placed in a group column, so the per-group
                // membership checks are skipped.
                if (resource != null)
                {
                    switch (calendar.RealGroupType)
                    {
                        case GroupType.GroupByContacts:
                            // The resource is cast to the type that matches the group type. If it
                            // is not a Contact, the cast gives null and the item is hidden unless
                            // Contacts contains null.
                            if (!this.item.Contacts.Contains(
                                resource as Contact))
                                return false;
                            break;

                        case GroupType.GroupByResources:
                            if (!this.item.Resources.Contains(resource))
                                return false;
                            break;

                        case GroupType.GroupByLocations:
                            if (this.item.Location != (resource as Location))
                                return false;
                            break;

                        case GroupType.GroupByTasks:
                            if (this.item.Task != (resource as Task))
                                return false;
                            break;
                    }
                }

                // Filtering works separately from grouping. It checks the item against the
                // calendar's own collections, not against this wrapper's resource.
                switch (calendar.RealGroupType)
                {
                    case GroupType.FilterByContacts:
                    {
                        // The item stays visible if at least one of its contacts is in the
                        // calendar's Contacts. An item with no contacts is hidden.
                        bool hit = false;
                        foreach (Contact c in this.item.Contacts)
                        {
                            if (this.calendar.Contacts.Contains(c))
                            {
                                hit = true;
                                break;
                            }
                        }

                        if (!hit)
                            return false;
                        break;
                    }

                    case GroupType.FilterByResources:
                    {
                        bool hit = false;
                        foreach (Resource r in this.item.Resources)
                        {
                            if (this.calendar.Resources.Contains(r))
                            {
                                hit = true;
                                break;
                            }
                        }

                        if (!hit)
                            return false;
                        break;
                    }

                    case GroupType.FilterByLocations:
                        // An item with no Location passes only if the calendar's Locations
                        // contains null. FilterByTasks works the same way.
                        if (!this.calendar.Locations.Contains(item.Location))
                            return false;
                        break;

                    case GroupType.FilterByTasks:
                        if (!this.calendar.Tasks.Contains(item.Task))
                            return false;
                        break;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets value indicating whether the Calendar item is and all-day event.
        /// </summary>
        public virtual bool IsAllDayEvent
        {
            get { return this.item.AllDayEvent; }
        }

        /// <summary>
        /// Gets value indicating whether the Calendar item
        /// will be affected by layout.
        /// Used by algorithm that arranges the item.
        /// </summary>
        public virtual bool IsAffectedByLayout
        {
            get
            {
                // item is auto-expanded => unaffected
                if (calendar.CurrentView == CalendarView.Timetable &&
                    calendar.CheckItemToolAction(calendar.TimetableSettings.ExpandActiveItemOn) &&
                    calendar.ItemSelection.Contains(item))
                    return false;
                if (calendar.CurrentView == CalendarView.ResourceView &&
                    calendar.CheckItemToolAction(calendar.ResourceViewSettings.ExpandActiveItemOn) &&
                    calendar.ItemSelection.Contains(item))
                    return false;

                return this.item.IsAffectedByLayout;
            }
        }

        /// <summary>
        /// Gets value indicating whether the Calendar item
        /// will affect layout of other intersecting items.
        /// Used by algorithm that arranges the item.
        /// </summary>
        public virtual bool AffectsLayout
        {
            get { return this.item.AffectsLayout; }
        }

        /// <summary>
        /// Gets value indicating whether the Calendar item is to be
        /// always on top of other items (not intersected). Use with care.
        /// </summary>
        public virtual bool AlwaysOnTop
        {
            get { return this.item.AlwaysOnTop; }
        }

        /// <summary>
        ///Gets value indicating whether the Calendar item is selected.
        /// </summary>
        public virtual bool IsSelected
        {
            get { return this.calendar.ItemSelection.Contains(this.item); }
        }

        /// <summary>
        /// Returns item size used in ListView of Interval type.
        /// </summary>
        public virtual int Size
        {
            get { return calendar.ItemSettings.Size; }
        }

        /// <summary>
        /// Position of the item in list.
        /// </summary>
        public int Position
        {
            get
            {
                // Position means something only in List view with free drag. In every other case,
                // -1 marks that there is no lane.
                if (calendar.CurrentView == CalendarView.List &&
                    calendar.ListViewSettings.FreeDrag == State.Enabled &&
                    Data != null)
                {
                    return Data.ListLane;
                }
                else
                    return -1; // do not use
            }
        }

        /// <summary>
        /// Calendar-related data of the item.
        /// </summary>
        public ItemAttachedData Data
        {
            get
            {
                // The data is cached on first access. Later changes that the calendar makes to the
                // item's data are not picked up by this wrapper.
                if (data == null)
                    data = calendar.GetItemData(item);
                return data;
            }
        }

        /// <summary>
        /// Returns an Item object managed by Calendar.
        /// </summary>
        public Item Item
        {
            get { return item; }
        }

        /// <summary>
        /// Gets the index of the Calendar item.
        /// </summary>
        public int Index
        {
            get { return index; }
        }

        #region Fields
        private Calendar calendar;
        private Item item;
        private Resource resource;
        private ItemAttachedData data;
        private int index;
        #endregion
    }
}
