using System;
using System.Collections.Generic;

using System.Collections.ObjectModel;

namespace MindFusion.Scheduling
{
    /// <exclude />
    internal sealed class TimeRanges
    {
        ///<summary>
        ///Encapsulates the method that is called when some time ranges are added or removed.
        ///</summary>
        internal event EventHandler Changed;

        /// <summary>
        /// Range bounds are stored flat: even indices hold inclusive starts, odd indices hold
        /// exclusive ends, kept sorted and non-overlapping by Add.
        /// </summary>
        private List<DateTime> _bounds;
        /// <summary>
        /// Snapshot handed out by Ranges; OnChanged rebuilds it from a copy, so callers never see a
        /// half-finished edit.
        /// </summary>
        private IList<DateTime> _readOnlyBounds;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeRanges"/> class.
        /// </summary>
        internal TimeRanges()
        {
            _bounds = new System.Collections.Generic.List<DateTime>();
            _readOnlyBounds = new ReadOnlyCollection<DateTime>(_bounds);
        }

        /// <summary>
        /// Adds a time range to the collection.
        /// </summary>
        /// <param name="start">The start of the time range.</param>
        /// <param name="end">The end of the time range.</param>
        public void Add(DateTime start, DateTime end)
        {
            // Add merges the new range with every range it overlaps or touches. For example,
            // adding 10-12 to [9-10, 11-13] gives [9-13].
            DateTime newStart = start, newEnd = end;
            int firstIndex = -1;
            int lastIndex = -1;

            for (int i = 0; i < this._bounds.Count; i += 2)
            {
                DateTime range_start = this._bounds[i];
                DateTime range_end = this._bounds[i + 1];

                // Ranges that only touch also count as overlapping, so adjacent ranges are joined
                // rather than stored side by side.
                if (range_start <= newEnd && range_end >= newStart)
                {
                    if (firstIndex == -1)
                        firstIndex = i;

                    // The overlapping pairs form one run next to each other because the list is
                    // sorted, so only the first and last index need tracking.
                    lastIndex = i + 1;

                    if (range_start < newStart)
                        newStart = range_start;

                    if (range_end > newEnd)
                        newEnd = range_end;
                }
            }

            if (firstIndex != -1)
            {
                for (int i = firstIndex; i <= lastIndex; i++)
                {
                    // Removing at firstIndex over and over shifts each later element down, so the
                    // whole run goes without the index being adjusted.
                    _bounds.RemoveAt(firstIndex);
                }
            }
            
            int insertPos = _bounds.Count;
            // The merged range goes before the first bound that lies after its end, which keeps
            // the list sorted.
            for (int i = 0; i < _bounds.Count; i++)
            {
                if (_bounds[i] > newEnd)
                {
                    insertPos = i;
                    break;
                }
            }
            
            _bounds.Insert(insertPos, newStart);
            _bounds.Insert(insertPos + 1, newEnd);
            OnChanged(EventArgs.Empty);
        }


        /// <summary>
        /// Removes a time range from the collection.
        /// </summary>
        /// <param name="start">The start of the time range.</param>
        /// <param name="end">The end of the time range.</param>
        public void Remove(DateTime start, DateTime end)
        {
            // The index only advances past pairs that stay in the list. A pair that is deleted
            // leaves i in place, because the next pair moves down to it.
            int i = 0;
            while (i < this._bounds.Count)
            {
                DateTime range_start = this._bounds[i];
                DateTime range_end = this._bounds[i + 1];

                if (range_start <= end && range_end >= start)
                {
                    // The range lies wholly inside the removed interval, so both of its bounds are
                    // dropped.
                    if (start <= range_start && range_end <= end)
                    {
                        this._bounds.RemoveAt(i);
                        this._bounds.RemoveAt(i);
                    }
                    else if (range_start < start && end < range_end)
                    {
                        // The removed interval is strictly inside the range, so the range splits
                        // in two. For example, 8-12 minus 9-10 gives 8-9 and 10-12.
                        this._bounds[i + 1] = start;
                        this._bounds.Insert(i + 2, end);
                        this._bounds.Insert(i + 3, range_end);
                        // This skips both halves, since neither can overlap the removed interval
                        // again.
                        i += 4;
                    }
                    else
                    {
                        // This is a partial overlap. Only the side that sticks out beyond the
                        // removed interval is kept.
                        if (range_start < start)
                            this._bounds[i + 1] = start;
                        else if (range_end > end)
                            this._bounds[i] = end;

                        i += 2;
                    }
                }
                else
                {
                    i += 2;
                }
            }
            // Changed is raised even when nothing was removed.
            OnChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Clears the list of time ranges.
        /// </summary>
        public void Clear()
        {
            _bounds.Clear();
            OnChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Returns a new <see cref="TimeRanges"/> structure containing the parts
        /// of the specified interval that are not covered by these ranges.
        /// </summary>
        /// <param name="start">Start of the interval.</param>
        /// <param name="end">End of the interval.</param>
        /// <returns>The complementary time ranges within the interval.</returns>
        public TimeRanges Not(DateTime start, DateTime end)
        {
            TimeRanges newRanges = new TimeRanges();
            
            // This works on a copy so the ranges of this instance stay unchanged.
            List<DateTime> tempRanges = new List<DateTime>(_bounds);
            if (tempRanges.Count == 0)
            {
                newRanges.Add(start, end);
            }
            else
            {
                // Inverting shifts the bounds by one position: the gaps between ranges become
                // ranges. A bound at MinValue or MaxValue is dropped, because no gap lies beyond
                // it.
                if (tempRanges[0] == DateTime.MinValue)
                {
                    tempRanges.RemoveAt(0);
                }
                else
                {
                    tempRanges.Insert(0, DateTime.MinValue);
                }

                if (tempRanges[tempRanges.Count - 1] == DateTime.MaxValue)
                {
                    tempRanges.RemoveAt(tempRanges.Count - 1);
                }
                else
                {
                    tempRanges.Add(DateTime.MaxValue);
                }

                List<DateTime> result = new List<DateTime>();
                for (int i = 0; i < tempRanges.Count; i += 2)
                {
                    DateTime s = tempRanges[i];
                    DateTime e = tempRanges[i + 1];

                    // Gaps outside the requested interval are skipped, and those that cross its
                    // edges are clipped to it.
                    if (e <= start || s >= end)
                        continue;

                    if (s < start) s = start;

                    if (e > end) e = end;

                    result.Add(s);
                    result.Add(e);
                }
                // The result is assigned directly, which bypasses Add. The gaps are already sorted
                // and disjoint.
                newRanges._bounds = result;
            }
            newRanges.OnChanged(EventArgs.Empty);
            return newRanges;
        }

        private void OnChanged(EventArgs e)
        {
            _readOnlyBounds = new ReadOnlyCollection<DateTime>(_bounds.ToArray());
            if (this.Changed != null)
            {
                Changed(this, e);
            }
        }

        /// <summary>
        /// Determines whether the specified date is contained in any of the time ranges.
        /// </summary>
        /// <param name="date">Date and time to test.</param>
        public bool Contains(DateTime date)
        {
            return Contains(date, false);
        }

        /// <summary>
        /// Determines whether the specified date is contained in any of the time ranges.
        /// </summary>
        /// <param name="date">Date and time to test.</param>
        /// <param name="includeEnd">Indicates whether the end of the time ranges is included.</param>
        public bool Contains(DateTime date, bool includeEnd)
        {
            for (int i = 0; i < this._bounds.Count; i += 2)
            {
                DateTime start = this._bounds[i];
                DateTime end = this._bounds[i + 1];
                // The range start always counts as inside; the end only with includeEnd.
                if (start <= date && (includeEnd ? date <= end : date < end))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether the specified interval is contained in any of the time ranges.
        /// </summary>
        /// <param name="start">Start of the tested interval.</param>
        /// <param name="end">End of the tested interval.</param>
        public bool Contains(DateTime start, DateTime end)
        {
            for (int i = 0; i < this._bounds.Count; i += 2)
            {
                DateTime r_start = this._bounds[i];
                DateTime r_end = this._bounds[i + 1];
                if (r_start <= start && end <= r_end)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether the specified interval intersects any of the time ranges.
        /// </summary>
        /// <param name="start">Start of the tested interval.</param>
        /// <param name="end">End of the tested interval.</param>
        public bool Intersects(DateTime start, DateTime end)
        {
            for (int i = 0; i < this._bounds.Count; i += 2)
            {
                DateTime r_start = this._bounds[i];
                DateTime r_end = this._bounds[i + 1];
                // The start != end check stops an empty interval at a range end from counting as
                // an intersection.
                if ((r_start <= start && start < r_end) ||
                    (r_start < end && end <= r_end && start != end) ||
                    (start <= r_start && r_start < end) ||
                    (start < r_end && r_end <= end))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets a collection containing the time range bounds.
        /// </summary>
        /// <remarks>
	    /// Elements at even indices define an inclusive start of a time range, 
	    /// elements at odd indices define an exclusive end.
        /// </remarks>
        public IList<DateTime> Ranges
        {
            get { return _readOnlyBounds; }
        }

        /// <summary>
        /// Gets a value indicating whether the current object is empty.
        /// </summary>
        public bool IsEmpty
        {
            get { return _bounds.Count == 0; }
        }
    }
}
