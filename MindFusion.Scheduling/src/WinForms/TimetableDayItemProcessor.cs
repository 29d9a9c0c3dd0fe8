/*
 * Lays out only the all-day items of a timetable day, reusing the base class's painting and hit
 * testing but replacing the four-argument Process. The layout always forces snapping on and scroll
 * to zero whatever the caller passes. The number of items is capped by the timetable's
 * MaxAllDayItems setting.
 */
using System.Collections.Generic;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Handles layout and paint of calendar items.
	/// </summary>
	internal class TimetableDayItemProcessor : CalendarItemProcessor
	{
		public TimetableDayItemProcessor(
			Calendar calendar, 
			Orientation orientation)
            : base(calendar, orientation, false)
		{
		}

		protected override IList<ItemInfo<CalendarItem>> Process(
			IList<CalendarItem> items,
			IList<ITimeCell> cells,
			bool enableSnapping,
			bool selectedLast)
		{
			// Same null conditions as the base overload, so callers see identical empty behaviour.
			if (cells.Count == 0)
				return null;

			if (Calendar.ItemSettings.ItemsVisible != State.Enabled)
				return null;

			if (Processor is GeneralItemProcessor)
			{
				var generalProcessor = Processor as GeneralItemProcessor;
				generalProcessor.EnableCollisions = true;
				generalProcessor.FixedItemSize = true;
				generalProcessor.ProcessAllDayItems = true;
				// Excluding non-all-day items keeps timed items out of this strip.
				generalProcessor.ProcessNonAllDayItems = false;
				generalProcessor.RightToLeft = Calendar.IsRightToLeft;
				generalProcessor.SelectedLast = selectedLast;
				generalProcessor.EnableSnapping = true;
				// Zero scroll lays out items from the first lane, independent of the calendar's
				// item scroll.
				generalProcessor.ItemScroll = 0;
				generalProcessor.ItemSize = Calendar.ItemSettings.Size;
				generalProcessor.ItemSpacing = Calendar.ItemSettings.Spacing;
				generalProcessor.MinItemSize = 0;
				generalProcessor.MaxItems = Calendar.TimetableSettings.MaxAllDayItems;
			}

			return Processor.Process<CalendarItem>(items, cells);
		}
	}
}
