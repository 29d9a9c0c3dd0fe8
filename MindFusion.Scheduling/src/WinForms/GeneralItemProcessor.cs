/*
 * Lays out schedule items over a row or column of time cells and returns each item's cells, lane
 * and pixel bounds. Process first aligns the cell edges across the time axis. It then maps each
 * item's times to a start and end cell, snapping them to cell edges if enabled and stretching the
 * end if a QueryItemLength handler asks for more pixels. Next it assigns lanes by collision, sizes
 * the lanes and counts how many fit in each cell, then builds bounds and flags cells that hide
 * items. All settings live in fields set through the properties before Process runs; Offset and
 * Time convert between a time and a pixel offset inside one cell.
 */
using MindFusion.Scheduling;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization.Formatters;

namespace MindFusion.Scheduling.WinForms
{
    /// <summary>Reusable component for building common layout algorithms based on multiple criteria.</summary>
    /// <exclude/>
    internal class GeneralItemProcessor : IItemProcessor
    {
        #region Fields

        /// <summary>
        /// Backing delegate for QueryItemLength; GetItemLength raises it once per processed item,
        /// and a non-zero Length (in pixels) can push the item's end into later cells.
        /// </summary>
        EventHandler<ItemLengthEventArgs> queryItemLength;
        /// <summary>
        /// Vertical measures time along cell heights and stacks lanes across cell widths; any other
        /// value except Unspecified swaps the two axes, and Unspecified makes Process return null.
        /// </summary>
        Orientation orientation;

        /// <summary>
        /// Zero means no cap; otherwise each cell's VisibleItemCount is clipped to this value.
        /// </summary>
        int maxItems;           // maximum visible items per row/column
        /// <summary>
        /// When true, lane thickness comes from itemSize clamped by the min and max sizes; when
        /// false it is the narrowest visible cell divided by the number of lanes.
        /// </summary>
        bool fixedItemSize;

        int minItemSize;        // minimum size of each item
        int maxItemSize;        // maximum size allowed, or 0 to ignore

        /// <summary>
        /// An item counts as all-day if it is flagged so or spans one day or more, so a 09:00 to
        /// 09:00 next-day item is filtered by this flag too.
        /// </summary>
        bool processAllDayItems;

        /// <summary>
        /// With both this and processAllDayItems false, as after construction, every item is
        /// skipped and Process returns null.
        /// </summary>
        bool processNonAllDayItems;

        /// <summary>
        /// When set, layout start and end times move out to the edges of the cells they fall in,
        /// while paddings keep the item's real times.
        /// </summary>
        bool enableSnapping;    // snap item edges to cell boundaries

        /// <summary>
        /// When false, no lanes are recorded, every item stays in its own Position lane (or 0) and
        /// the whole cell thickness forms one lane.
        /// </summary>
        bool enableCollisions;  // rearrange items in case of collisions
        /// <summary>
        /// In vertical layout lanes are counted from the right edge of the cells and
        /// StartsHere/EndsHere are swapped; in horizontal layout the item's left edge is taken from
        /// the last cell.
        /// </summary>
        bool rightToLeft;

        /// <summary>
        /// Cut from each item's thickness so neighbouring lanes show a gap; in fixed-size mode it
        /// is also added to the lane pitch.
        /// </summary>
        int itemSpacing;
        int itemSize;           // width or height of each item
        /// <summary>
        /// Passed to SelectedItemComparer, which decides the order of the returned list.
        /// </summary>
        bool? selectedLast;
        /// <summary>
        /// Subtracted from each item's lane index; items whose lane falls below it get a negative
        /// position and mark their cells as hiding items above.
        /// </summary>
        int itemScroll;

        /// <summary>
        /// Keeps items that lie outside the span of the cells, and items without bounds, in the
        /// returned list.
        /// </summary>
        bool considerOutsiders;
        /// <summary>
        /// Keeps items none of whose cells can show their lane, collapsing their start cell onto
        /// the end cell instead of skipping them.
        /// </summary>
        bool processInvisibleItems;

        #endregion

        #region Create

        /// <summary>
        /// Only the orientation is set here; all other settings start at zero or false and must be
        /// set through the properties before Process is useful.
        /// </summary>
        public GeneralItemProcessor(Orientation orientation)
        {
            this.orientation = orientation;
        }

        #endregion

        #region Methods

        // Generic processing, unlimited by data structures

        public IList<ItemInfo<ItemType>> Process<ItemType>(IList<ItemType> items, IList<ITimeCell> cells)
            where ItemType : IProcessableItem
        {
            // unspecified scrolling direction
            if (orientation == Orientation.Unspecified)
                return null;

            // An empty cell list gives null, which also keeps the later cells[...] lookups and the
            // first and last cell range from failing.
            if (cells.Count == 0)
                return null;

            // Normalize bounds of visible cells

            // The edge across the time axis is aligned (left edges of a vertical column, top
            // edges of a horizontal row), so the lanes of all cells line up.
            if (orientation == Orientation.Vertical && !rightToLeft) // ltr vertical row
            {
                // Visible cells are aligned to the furthest-right left edge among them. If no cell
                // is visible, start stays at int.MinValue and the subtraction below overflows.
                int start = int.MinValue;
                // The shared edge is taken from visible cells only, but the shift below is applied
                // to every cell, hidden ones included.
                foreach (ITimeCell cell in cells)
                    if (cell.IsVisible)
                        start = Math.Max(start, cell.Bounds.Left);

                foreach (ITimeCell cell in cells)
                {
                    Rectangle bounds = cell.Bounds;

                    // A cell whose left lies before the shared start is clipped, and its width
                    // shrinks by the same amount, so the right edge does not move.
                    int diff = start - bounds.X;
                    // Example: visible lefts 10 and 12 give start 12, so a cell at X 10 with width
                    // 100 becomes X 12 with width 98.
                    bounds.X += diff;
                    bounds.Width -= diff;

                    // Rectangle is a struct, so the changed copy has to be written back for the
                    // cell to see it.
                    cell.Bounds = bounds;
                }
            }
            else if (orientation == Orientation.Vertical)
            {
                // Right-to-left vertical layout aligns on the leftmost right edge among visible
                // cells, trimming only the width: right edges 200 and 190 give start 190, and a
                // cell at X 100 with width 100 shrinks to width 90.
                int start = int.MaxValue;
                foreach (ITimeCell cell in cells)
                    if (cell.IsVisible)
                        start = Math.Min(start, cell.Bounds.Right);

                foreach (ITimeCell cell in cells)
                {
                    Rectangle bounds = cell.Bounds;

                    int diff = bounds.Right - start;
                    bounds.Width -= diff;

                    cell.Bounds = bounds;
                }
            }
            else
            {
                // Horizontal layout aligns top edges to the lowest top among visible cells,
                // shrinking heights the same way the left-to-right vertical case shrinks widths.
                int start = int.MinValue;
                foreach (ITimeCell cell in cells)
                    if (cell.IsVisible)
                        start = Math.Max(start, cell.Bounds.Top);

                foreach (ITimeCell cell in cells)
                {
                    Rectangle bounds = cell.Bounds;

                    int diff = start - bounds.Top;
                    bounds.Y += diff;
                    bounds.Height -= diff;

                    cell.Bounds = bounds;
                }
            }

            // This runs after normalization, so cell bounds have already changed even when null is
            // returned here.
            if (fixedItemSize && itemSize <= 0)
                return null;

            // Compute time ranges

            // all cell ranges
            TimeRanges cellRanges = new TimeRanges();
            // visible cell ranges
            TimeRanges visRanges = new TimeRanges();

            // cellRanges covers every cell and gives the overall span for IsVisible, while
            // visRanges covers visible cells only and decides StartsHere and EndsHere.
            foreach (ITimeCell cell in cells)
            {
                cellRanges.Add(cell.StartTime, cell.EndTime);
                if (cell.IsVisible)
                    visRanges.Add(cell.StartTime, cell.EndTime);
            }

            // Erase cell affection info

            foreach (ITimeCell cell in cells)
            {
                // Both flags are cleared for this run and set again only while items are placed
                // below.
                cell.ContainsHiddenItemsAbove = false;
                cell.ContainsHiddenItemsBelow = false;
            }

            // Collect information for item layout

            SortedList<ItemType, ItemInfo<ItemType>> info =
                new SortedList<ItemType, ItemInfo<ItemType>>(new ProcessableItemComparer<ItemType>());

            // Items are inserted into a list sorted by ProcessableItemComparer, and that order
            // decides which item takes a lane first.
            foreach (ItemType item in items)
            {
                if (item.IsVisible == false)
                    continue;

                bool allDay = item.IsAllDayEvent;
                if (allDay == false)
                {
                    // Example: 09:00 today to 09:00 tomorrow is exactly 1.0 days and so is handled
                    // as all-day.
                    if ((item.EndTime - item.StartTime).TotalDays >= 1.0)
                        allDay = true;
                }

                if (processAllDayItems == false && allDay)
                    continue;

                if (processNonAllDayItems == false && allDay == false)
                    continue;

                // If no cell matches, the item is taken to span from the first cell to the last.
                int startCell = 0;
                int endCell = cells.Count - 1;
                bool startingCell = false;
                bool endingCell = false;
                int actualCell = -1;

                DateTime exactStart = item.StartTime;
                DateTime exactEnd = item.EndTime;

                // Find visible cells that this item is associated with

                for (int i = 0; i < cells.Count; i++)
                {
                    ITimeCell cell = cells[i];

                    if (cell.StartTime <= item.StartTime && item.StartTime < cell.EndTime)
                    {
                        startCell = i;
                        if (enableSnapping)
                            exactStart = cell.StartTime;
                        startingCell = true;
                    }

                    // Fallback for a start lying before the first cell or in a gap: the first cell
                    // ending after the start is used, and the first cell is not snapped so an
                    // earlier start keeps its real time.
                    if (item.StartTime < cell.EndTime && startingCell == false)
                    {
                        startCell = i;
                        if (i != 0 && enableSnapping)
                            exactStart = cell.StartTime;
                        startingCell = true;
                    }

                    // A zero-length item is matched with the same half-open test as its start,
                    // while other items use a start-exclusive, end-inclusive test. With cells 9-10
                    // and 10-11, an item 9:00-10:00 ends in the first cell, but a point item at
                    // 10:00 lands in the second.
                    if (item.StartTime == item.EndTime)
                    {
                        if (cell.StartTime <= item.EndTime && item.EndTime < cell.EndTime)
                        {
                            endCell = i;
                            if (enableSnapping)
                                exactEnd = cell.EndTime;
                            endingCell = true;
                        }
                    }
                    else
                    {
                        if (cell.StartTime < item.EndTime && item.EndTime <= cell.EndTime)
                        {
                            endCell = i;
                            if (enableSnapping)
                                exactEnd = cell.EndTime;
                            endingCell = true;
                        }
                    }

                    // Fallback when the end lies before this cell: in a gap it takes the previous
                    // cell, but never one before the start cell.
                    if (item.EndTime < cell.EndTime && endingCell == false)
                    {
                        if (item.EndTime < cell.StartTime && i > 0)
                            endCell = Math.Max(startCell, i - 1);
                        else
                            endCell = i;

                        if (enableSnapping)
                            exactEnd = cell.EndTime;
                        endingCell = true;
                    }
                }

                // Size end cell according to the item's custom length

                int customLength = GetItemLength(item);
                // Zero keeps the time-based end. Otherwise the length is measured from the item's
                // start offset in its start cell, whole cells are added until it reaches the
                // requested pixels, and the surplus is turned back into a time in the last cell.
                if (customLength != 0)
                {
                    int offset = 0;
                    if (!enableSnapping)
                        offset = Offset(cells[startCell], exactStart, true);

                    int lastCell = startCell;
                    int length = 0;
                    if (orientation == Orientation.Vertical)
                        length = cells[lastCell].Bounds.Height - offset;
                    else
                        length = cells[lastCell].Bounds.Width - offset;

                    // Example: vertical cells 20 px tall, start offset 10 and custom length 45
                    // give 10, 30, then 50, so the end lands two cells on with a surplus of 5 px.
                    while (length < customLength)
                    {
                        lastCell++;
                        if (lastCell >= cells.Count)
                            break;

                        int size = orientation == Orientation.Vertical ?
                            cells[lastCell].Bounds.Height : cells[lastCell].Bounds.Width;

                        length += size;
                    }

                    // Running out of cells leaves the index one past the end, so it is pulled back
                    // to the last cell.
                    if (lastCell > (cells.Count - 1))
                        lastCell = cells.Count - 1;

                    if (lastCell < cells.Count)
                    {
                        int diff = length - customLength;
                        if (enableSnapping)
                            diff = 0;

                        // With a 5 px surplus in a 20 px cell, Time measures 15 px from the cell
                        // start, three quarters of the way through.
                        DateTime newEndTime = Time(cells[lastCell], diff, false);
                        // A custom length can only lengthen an item; actualCell remembers the
                        // time-based end cell so the end padding can still be measured there.
                        if (newEndTime > exactEnd)
                        {
                            actualCell = endCell;
                            endCell = lastCell;
                            exactEnd = newEndTime;
                        }
                    }
                }

                // Don't start layout in an invisible cell

                int startCellVisible = startCell;
                int endCellVisible = endCell;

                // The start moves forward past hidden cells and the end backward; if the end then
                // crosses the start, both become -1.
                while (!cells[startCellVisible].IsVisible)
                {
                    startCellVisible++;
                    if (startCellVisible > endCellVisible)
                        break;
                }

                if (startCellVisible <= endCellVisible)
                {
                    while (!cells[endCellVisible].IsVisible)
                    {
                        endCellVisible--;
                        if (endCellVisible < startCellVisible)
                            break;
                    }

                    if ((startCellVisible > endCellVisible))
                    {
                        startCellVisible = -1;
                        endCellVisible = -1;
                    }
                }

                startCell = startCellVisible;
                if (startCell >= cells.Count) startCell = -1;

                endCell = endCellVisible;
                if (endCell >= cells.Count) endCell = -1;

                // Keeps the time-based end cell inside the visible start and end cells.
                if (actualCell != -1)
                {
                    int newValue = actualCell;

                    if (newValue < startCell)
                        newValue = startCell;

                    if (newValue > endCell)
                        newValue = endCell;

                    actualCell = newValue;
                }

                ItemInfo<ItemType> itemInfo = new ItemInfo<ItemType>(item);
                itemInfo.StartTime = exactStart;
                itemInfo.EndTime = exactEnd;
                itemInfo.StartCell = startCell;
                itemInfo.EndCell = endCell;

                // Without a custom extension the real end cell is the layout end cell.
                if (actualCell != -1)
                    itemInfo.ActualEndCell = actualCell;
                else
                    itemInfo.ActualEndCell = endCell;

                TimeRanges ranges = new TimeRanges();
                // IsVisible tests the item's own times against a range built from the first and
                // last entries of cellRanges, not against the visible cells only.
                ranges.Add(cellRanges.Ranges[0], cellRanges.Ranges[cellRanges.Ranges.Count - 1]);

                itemInfo.StartsHere = visRanges.Contains(exactStart);
                itemInfo.EndsHere = visRanges.Contains(exactEnd, true);
                itemInfo.IsVisible = ranges.Intersects(item.StartTime, item.EndTime);

                // SortedList.Add throws ArgumentException if the comparer treats two items as
                // equal.
                if (itemInfo.IsVisible || considerOutsiders)
                    info.Add(item, itemInfo);
            }

            // Null means no item passed the filters.
            if (info.Count == 0)
                return null;

            // Each entry holds the time ranges already taken in one lane; its count drives lane
            // thickness in non-fixed mode.
            List<TimeRanges> lanes = new List<TimeRanges>();

            foreach (ItemType item in info.Keys)
            {
                ItemInfo<ItemType> itemInfo = info[item];

                DateTime start = itemInfo.StartTime;
                DateTime end = itemInfo.EndTime;

                if (rightToLeft && orientation == Orientation.Vertical)
                {
                    bool starts = itemInfo.StartsHere;
                    itemInfo.StartsHere = itemInfo.EndsHere;
                    itemInfo.EndsHere = starts;
                }

                // 0 is the default item position

                int pos = item.Position;
                // A Position of -1 means no preferred lane and starts the search at lane 0.
                if (pos == -1)
                    pos = 0;

                // The search starts at the item's own Position and moves up to the first lane free
                // over its layout times. Example: A 9:00-10:00 takes lane 0, so B 9:30-11:00 moves
                // to lane 1. Items that do not affect layout take a lane without reserving it, so
                // later items may overlap them.
                if (enableCollisions && item.IsAffectedByLayout)
                {
                    // Lanes below a requested Position are created empty so indexing works, and
                    // they still count toward the lane total.
                    while (pos >= lanes.Count)
                        lanes.Add(new TimeRanges());

                    while (true)
                    {
                        if (pos >= lanes.Count)
                            lanes.Add(new TimeRanges());

                        // Find position (lane) in which this item is to be placed

                        if (!lanes[pos].Intersects(start, end))
                        {
                            // As long as an item does not affect the layout, all alternate items will be placed on the same lane
                            if( item.AffectsLayout)
                                lanes[pos].Add(start, end);

                            break;
                        }

                        pos++;
                    }
                }

                // the first item shows here, starting after the scroll position
                itemInfo.Position = pos - itemScroll;
            }

            // Determine layout width (height)

            double w = itemSize;
            // Fixed-size pitch: itemSize clamped to the min and max sizes, plus spacing. For
            // example, itemSize 20 with spacing 2 gives w 22.
            if (w < minItemSize)
                w = minItemSize;

            if (maxItemSize != 0 && w > MaxItemSize)
                w = MaxItemSize;

            w += itemSpacing;

            // Layout the items

            bool constrained = false;

            // find maximum number of visible items for each cell

            if (fixedItemSize == false)
            {
                // In non-fixed mode w is recomputed without spacing: the narrowest visible cell
                // split evenly among lanes. Width 100 with 3 lanes gives 33.3, and a min size of
                // 40 raises it to 40 and marks the layout constrained.
                int width = int.MaxValue;
                foreach (ITimeCell cell in cells)
                    if (cell.IsVisible)
                    {
                        if (orientation == Orientation.Vertical)
                            width = Math.Min(width, cell.Bounds.Width);
                        else
                            width = Math.Min(width, cell.Bounds.Height);
                    }

                // compute width (height) of the item
                // so that columns fit exactly into max visible items

                int lanesCount = lanes.Count;
                // No lanes, as when collisions are off, means one lane filling the whole
                // thickness.
                if (lanesCount == 0)
                    lanesCount = 1;

                w = (double)width / (double)lanesCount;

                if (minItemSize != 0 && w < minItemSize)
                {
                    w = minItemSize;
                    constrained = true;
                }

                if (MaxItemSize != 0 && w > MaxItemSize)
                {
                    w = MaxItemSize;
                    constrained = true;
                }
            }

            // Example: fixed w 22, spacing 2 and cell width 100 give (100 + 2) / 22 = 4 lanes.
            // Unconstrained w 25 with cell width 90 gives ceiling of 3.6 = 4, counting a partly
            // shown lane.
            foreach (ITimeCell cell in cells)
            {
                int width = int.MinValue;
                if (orientation == Orientation.Vertical)
                    width = cell.Bounds.Width;
                else
                    width = cell.Bounds.Height;

                int visibleItemCount = 0;

                if (fixedItemSize || constrained)
                    visibleItemCount = (int)((width + itemSpacing) / w);
                else
                    visibleItemCount = (int)Math.Ceiling(width / w);

                if (maxItems != 0)
                    if (visibleItemCount > maxItems)
                        visibleItemCount = maxItems;

                // Read back below to limit each item's lane span and to decide which cells hide
                // items.
                cell.VisibleItemCount = visibleItemCount;
            }

            // Compute item information

            foreach (ItemType item in info.Keys)
            {
                ItemInfo<ItemType> itemInfo = info[item];
                // Items kept only by considerOutsiders get no bounds.
                if (itemInfo.IsVisible == false)
                    continue;

                // Number of lanes this item stretches across, starting at its own lane.
                int lanesCount = 1;

                if (item.IsAffectedByLayout)
                {
                    if (fixedItemSize == false && enableCollisions)
                    {
                        // The item widens into following lanes until one is taken during its
                        // times; adding itemScroll back gives the absolute lane index. Lanes 1
                        // free and 2 busy, for an item in lane 0, give 2 lanes.
                        for (int i = itemInfo.Position + this.itemScroll + 1; i < lanes.Count; i++)
                        {
                            if (lanes[i].Intersects(itemInfo.StartTime, itemInfo.EndTime))
                                break;

                            lanesCount++;
                        }
                    }
                }
                else if (fixedItemSize == false)            // Occupy every lane -> set size to its maximum
                {
                    // Items that are not affected by layout span all lanes in non-fixed mode.
                    lanesCount = lanes.Count;
                    if (lanesCount == 0)
                        lanesCount = 1;
                }

                // Any maximum size limits every item to a single lane.
                if (MaxItemSize != 0)
                    lanesCount = 1;

                // Items without a visible start and end cell keep empty bounds.
                if (itemInfo.StartCell != -1 && itemInfo.EndCell != -1)
                {
                    // item visibility

                    int maxCellRows = int.MaxValue;
                    // An item can only use lanes that every cell it covers can show.
                    for (int i = itemInfo.StartCell; i <= itemInfo.EndCell; i++)
                        maxCellRows = Math.Min(maxCellRows, cells[i].VisibleItemCount);

                    int visibleLane = itemInfo.Position;

                    // layout item
                    if (!fixedItemSize)
                    {
                        // Example: cells show 3 lanes and the item sits in lane 2 with a span of
                        // 2, so the span is cut to 1.
                        if (lanesCount + visibleLane > maxCellRows)
                            lanesCount = maxCellRows - visibleLane;
                        itemInfo.LaneCount = lanesCount;
                    }

                    // A negative lane is scrolled out above the view; its cells are flagged and
                    // the item gets no bounds.
                    if (visibleLane < 0)
                    {
                        // item does not start here
                        for (int i = itemInfo.StartCell; i <= itemInfo.EndCell; i++)
                            cells[i].ContainsHiddenItemsAbove = true;
                    }
                    else
                    {
                        // check for visibility

                        int firstShown = itemInfo.StartCell;
                        int lastShown = itemInfo.EndCell;
                        // Cells at the start that are too thin for this lane are dropped and
                        // flagged as hiding items below; the loop after it does the same from the
                        // end, leaving middle cells alone.
                        for (; firstShown <= lastShown; firstShown++)
                        {
                            if (visibleLane >= cells[firstShown].VisibleItemCount)
                                cells[firstShown].ContainsHiddenItemsBelow = true;
                            else
                                break;
                        }

                        while (lastShown >= firstShown)
                        {
                            if (visibleLane >= cells[lastShown].VisibleItemCount)
                            {
                                cells[lastShown].ContainsHiddenItemsBelow = true;
                                lastShown--;
                            }
                            else
                                break;
                        }

                        // Trimming a side means the item goes on in a hidden part, so that side no
                        // longer counts as its start or end.
                        if (firstShown > itemInfo.StartCell)
                        {
                            itemInfo.StartCell = firstShown;
                            itemInfo.StartsHere = false;
                        }

                        if (lastShown < itemInfo.EndCell)
                        {
                            itemInfo.EndCell = lastShown;
                            itemInfo.EndsHere = false;
                        }

                        // No cell shows the lane: the item is either collapsed to its end cell or
                        // skipped without bounds.
                        if (lastShown < firstShown)
                        {
                            if (processInvisibleItems)
                                itemInfo.StartCell = itemInfo.EndCell;
                            else
                                continue;
                        }

                        // startOffset and endOffset use the layout times, which may be snapped,
                        // and the inner offsets use the item's real times; the difference is
                        // padding inside the drawn bounds. A 60 px one-hour cell, a snapped start
                        // of 9:00 and a real start of 9:15 give StartPadding 15.
                        int startOffset = Offset(cells[itemInfo.StartCell], itemInfo.StartTime, true);
                        int endOffset = Offset(cells[itemInfo.EndCell], itemInfo.EndTime, false);

                        // Don't truncate paddings from sides

                        int inStartOffset = Offset(cells[itemInfo.StartCell], item.StartTime, true);
                        // The real end is measured in the time-based end cell, not in the cell
                        // reached by a custom length.
                        int inEndOffset = Offset(cells[itemInfo.ActualEndCell], item.EndTime, false);

                        // these are exact layout paddings
                        itemInfo.StartPadding = inStartOffset - startOffset;
                        itemInfo.EndPadding = inEndOffset - endOffset;

                        // Whole cells between the real end and an extended end are added to the
                        // end padding.
                        for (int i = itemInfo.ActualEndCell + 1; i <= itemInfo.EndCell; i++)
                        {
                            //include empty cells
                            if (orientation == Orientation.Vertical)
                                itemInfo.EndPadding += cells[i].Bounds.Height;
                            else
                                itemInfo.EndPadding += cells[i].Bounds.Width;
                        }

                        // item size and position

                        Rectangle bounds = new Rectangle();

                        ITimeCell first = cells[itemInfo.StartCell];
                        ITimeCell last = cells[itemInfo.EndCell];

                        if (orientation == Orientation.Vertical)
                        {
                            int length = last.Bounds.Bottom - first.Bounds.Top;

                            bounds.Y = first.Bounds.Top + startOffset;
                            bounds.Height = length - (startOffset + endOffset);

                            if (rightToLeft)
                            {
                                // Both lane edges are computed from the cell edge and then
                                // subtracted, so truncation never leaves gaps between lanes. Right
                                // 200, w 25, lane 1 and 2 lanes give X 125 and width 50.
                                bounds.X = first.Bounds.Right - (int)((visibleLane + lanesCount) * w);
                                bounds.Width = first.Bounds.Right - (int)(visibleLane * w) - bounds.X;

                                // Add margin space
                                if (fixedItemSize)
                                    bounds.X += itemSpacing;
                            }
                            else
                            {
                                bounds.X = first.Bounds.Left + (int)(visibleLane * w);
                                bounds.Width = first.Bounds.Left + (int)((visibleLane + lanesCount) * w) - bounds.X;
                            }

                            if (MaxItemSize != 0 && bounds.Width > MaxItemSize)
                                bounds.Width = MaxItemSize;

                            // A zero-length item still gets 3 px so it stays visible.
                            if (bounds.Height == 0)
                                bounds.Height = 3;
                        }
                        else
                        {
                            // Right-to-left horizontal layout measures from the last cell's left
                            // edge to the first cell's right edge, applying the end offset on the
                            // left.
                            int length = first.Bounds.Right - last.Bounds.Left;
                            if (rightToLeft)
                            {
                                length = first.Bounds.Right - last.Bounds.Left;

                                bounds.X = last.Bounds.Left + endOffset;
                                bounds.Width = length - (startOffset + endOffset);

                                bounds.Y = first.Bounds.Top + (int)(visibleLane * w);
                                bounds.Height = first.Bounds.Top + (int)((visibleLane + lanesCount) * w) - bounds.Y;
                            }
                            else
                            {
                                length = last.Bounds.Right - first.Bounds.Left;

                                bounds.X = first.Bounds.Left + startOffset;
                                bounds.Width = length - (startOffset + endOffset);

                                bounds.Y = first.Bounds.Top + (int)(visibleLane * w);
                                bounds.Height = first.Bounds.Top + (int)((visibleLane + lanesCount) * w) - bounds.Y;
                            }

                            if (MaxItemSize != 0 && bounds.Height > MaxItemSize)
                                bounds.Height = MaxItemSize;

                            if (bounds.Width == 0)
                                bounds.Width = 3;
                        }

                        // Spacing is cut from each item's thickness after the min and max clamps.
                        if (orientation == Orientation.Vertical)
                            bounds.Width -= itemSpacing;
                        else
                            bounds.Height -= itemSpacing;

                        itemInfo.Bounds = bounds;
                    }
                }
            }

            // Sort items

            SortedList<ItemType, ItemInfo<ItemType>> infoSorted =
                new SortedList<ItemType, ItemInfo<ItemType>>(new SelectedItemComparer<ItemType>(selectedLast));
            foreach (KeyValuePair<ItemType, ItemInfo<ItemType>> pair in info)
            {
                // && binds tighter than ||, so a visible item needs non-empty bounds, while either
                // flag admits any item.
                if (pair.Value.IsVisible && !pair.Value.Bounds.IsEmpty || considerOutsiders || processInvisibleItems)
                    infoSorted.Add(pair.Key, pair.Value);
            }

            // Return infos matching the input items

            return infoSorted.Values;
        }


        // -----------------------
        // reverse lerping helpers

        int Offset(ITimeCell cell, DateTime date, bool fromStart)
        {
            // Dates outside the cell give 0. Otherwise the time fraction is scaled to the cell
            // length: a 9:00-10:00 cell 60 px tall puts 9:15 at 15 px from the start, or 45 px
            // from the end.
            if (cell.StartTime > date || date > cell.EndTime)
                return 0;

            double fraction = (double)(date.Ticks - cell.StartTime.Ticks) / (double)(cell.EndTime.Ticks - cell.StartTime.Ticks);

            if (orientation == Orientation.Vertical)
            {
                int offset = (int)Math.Round(fraction * cell.Bounds.Height);
                if (!fromStart)
                    offset = cell.Bounds.Height - offset;

                return offset;
            }
            else
            {
                int offset = (int)Math.Round(fraction * cell.Bounds.Width);
                if (!fromStart)
                    offset = cell.Bounds.Width - offset;

                return offset;
            }
        }

        /// <summary>
        /// Inverse of Offset: a padding in pixels becomes a time, for example 15 px from the end of
        /// a 9:00-10:00 cell 60 px tall gives 9:45. Hidden cells return their start or end edge
        /// whatever the padding.
        /// </summary>
        DateTime Time(ITimeCell cell, int padding, bool fromStart)
        {
            if (!cell.IsVisible)
                if (fromStart)
                    return cell.StartTime;
                else
                    return cell.EndTime;

            int fieldLength = 0;
            if (orientation == Orientation.Vertical)
                fieldLength = cell.Bounds.Height;
            else
                fieldLength = cell.Bounds.Width;

            int offset = padding;
            if (!fromStart)
                offset = fieldLength - padding;

            double time = (cell.EndTime.Ticks - cell.StartTime.Ticks) * ((double)offset / (double)fieldLength);
            return cell.StartTime.AddTicks((long)time);
        }

        /// <summary>
        /// Returns whatever Length holds after any QueryItemLength handlers have run.
        /// </summary>
        int GetItemLength(IProcessableItem item)
        {
            // Ask user for custom item length

            ItemLengthEventArgs e = new ItemLengthEventArgs(item);
            OnQueryItemLength(e);
            return e.Length;
        }

        /// <summary>
        /// Raises QueryItemLength only when a handler is attached.
        /// </summary>
        protected virtual void OnQueryItemLength(ItemLengthEventArgs e)
        {
            if (queryItemLength != null)
                queryItemLength(this, e);
        }

        /// <summary>Raised when the processor determines the length this item will have.</summary>
        public event EventHandler<ItemLengthEventArgs> QueryItemLength
        {
            add { queryItemLength += value; }
            remove { queryItemLength -= value; }
        }

        // Layout management

        public int MaxItems
        {
            get { return maxItems; }
            set { maxItems = value; }
        }

        public bool FixedItemSize
        {
            get { return fixedItemSize; }
            set { fixedItemSize = value; }
        }

        /// <summary>
        /// Zero means no minimum in non-fixed mode.
        /// </summary>
        public int MinItemSize
        {
            get { return minItemSize; }
            set { minItemSize = value; }
        }

        /// <summary>
        /// Zero means no limit; otherwise the value never drops below the minimum, so min 30 and
        /// max 20 read back as 30.
        /// </summary>
        public int MaxItemSize
        {
            get
            {
                if (maxItemSize == 0)
                    return 0;
                return Math.Max(minItemSize, maxItemSize);
            }
            set { maxItemSize = value; }
        }       
        /// <summary>
        /// Process all day events
        /// </summary>
        public bool ProcessAllDayItems
        {
            get { return processAllDayItems; }
            set { processAllDayItems = value; }
        }      
        /// <summary>
        /// Process events that are not all day events
        /// </summary>
        public bool ProcessNonAllDayItems
        {
            get { return processNonAllDayItems; }
            set { processNonAllDayItems = value; }
        }

        // Item management

        public bool EnableSnapping
        {
            get { return enableSnapping; }
            set { enableSnapping = value; }
        }

        public bool EnableCollisions
        {
            get { return enableCollisions; }
            set { enableCollisions = value; }
        }

        public bool RightToLeft
        {
            get { return rightToLeft; }
            set { rightToLeft = value; }
        }

        public int ItemSpacing
        {
            get { return itemSpacing; }
            set { itemSpacing = value; }
        }

        public int ItemSize
        {
            get { return itemSize; }
            set { itemSize = value; }
        }

        public bool? SelectedLast
        {
            get { return this.selectedLast; }
            set { this.selectedLast = value; }
        }

        /// <summary>
        /// Lanes scrolled past; changing it shifts every item's Position and the hidden-above
        /// flags.
        /// </summary>
        public int ItemScroll
        {
            get { return this.itemScroll; }
            set { this.itemScroll = value; }
        }
      

        public bool ConsiderOutsiders
        {
            get { return this.considerOutsiders; }
            set { this.considerOutsiders = value; }
        }

        public bool ProcessInvisibleItems
        {
            get { return this.processInvisibleItems; }
            set { this.processInvisibleItems = value; }
        }

        #endregion
    }
}
