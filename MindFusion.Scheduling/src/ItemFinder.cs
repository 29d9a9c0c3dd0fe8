/*
 * Collects the scheduled items that overlap a time span, turning each recurrence master into its
 * generated occurrences and testing those in place of the master. Every overload makes the same
 * pass: a master is expanded by its Recurrence starting from a point pulled back by the master's
 * duration. Each occurrence or plain item is then kept when it overlaps the span, or when it is a
 * zero-length item sitting exactly at the span's start. The overloads taking an IComparer return a
 * SortedList and filter by contact, resource, location or task inside the pass. The rest return an
 * ItemCollection, and their filtered forms run the unfiltered pass first and filter its result
 * afterwards.
 */
using System;
using System.Collections;


namespace MindFusion.Scheduling
{
	internal static class ItemFinder
	{
		/// <summary>
		/// Returns a list of all items intersected by a range of time.
		/// </summary>
		/// <param name="source">The set of all scheduled items.</param>
		/// <param name="startTime">The starting date and time of the range.</param>
		/// <param name="endTime">The ending date and time of the range.</param>
		public static SortedList GetAllItems(
			ItemCollection source, DateTime startTime, DateTime endTime,
			IComparer comparer)
		{
			// Items are kept in the order the comparer gives, and each item is both key and value.
			// SortedList.Add throws if the comparer rates a new item equal to one already held.
			SortedList items = new SortedList(comparer);

			// iterate over all scheduled items to find matching instances
			foreach (Item item in source)
			{
				// Masters are never tested themselves; only the occurrences their Recurrence
				// generates can land in the result.
				if (item.RecurrenceState == RecurrenceState.Master)
				{
					// find first possible recurrence
					long firstCandidate = startTime.Ticks -
						(item.EndTime.Ticks - item.StartTime.Ticks);
					// Pulling the generation start back by the master's duration catches
					// occurrences that began before startTime but still run into the span. For
					// example, with a range starting at 10:00 and a two-hour item, generation
					// starts at 8:00, so a 9:00–11:00 occurrence is found. The clamp keeps the
					// tick count from going negative, which the DateTime constructor rejects.
					if (firstCandidate < 0)
						firstCandidate = 0;

					// generate all recurrences in range
					ItemCollection children = item.Recurrence.GenerateItems(
						new DateTime(firstCandidate), endTime);

					// add all intersected items
					foreach (Item child in children)
					{
						// The overlap test is inclusive at endTime and exclusive at startTime. An
						// occurrence beginning exactly at endTime is kept, while one ending
						// exactly at startTime is not.
						if (child.StartTime <= endTime &&
							child.EndTime > startTime)
							items.Add(child, child);
						// A zero-length occurrence at startTime fails the test above because its
						// end is not after startTime, so this test catches it. Both tests can't
						// hold for one child, since one needs EndTime > startTime and the other
						// EndTime == startTime, so nothing is added twice.
						if (child.StartTime == child.EndTime &&
							child.StartTime == startTime)
							items.Add(child, child);
					}
				}
				else
				{
					// Any item that is not a master is tested as it stands, using the same two
					// rules as generated occurrences.
					if (item.StartTime <= endTime && item.EndTime > startTime)
						items.Add(item, item);
					if (item.StartTime == item.EndTime &&
						item.StartTime == startTime)
						items.Add(item, item);
				}
			}

			// An empty source, or one with nothing in range, gives an empty list rather than null.
			return items;
		}

		/// <summary>
		/// Runs the same pass as the first overload, but an item is considered only when its
		/// Contacts contain the contact. For a master, the check is made on each generated child,
		/// not on the master itself.
		/// </summary>
		public static SortedList GetAllItems(
			ItemCollection source, DateTime startTime, DateTime endTime,
			Contact contact, IComparer comparer)
		{
			SortedList items = new SortedList(comparer);

			// iterate over all scheduled items to find matching instances
			foreach (Item item in source)
			{
				if (item.RecurrenceState == RecurrenceState.Master)
				{
					// find first possible recurrence
					long firstCandidate = startTime.Ticks -
						(item.EndTime.Ticks - item.StartTime.Ticks);
					if (firstCandidate < 0)
						firstCandidate = 0;

					// generate all recurrences in range
					ItemCollection children = item.Recurrence.GenerateItems(
						new DateTime(firstCandidate), endTime);

					// add all intersected items
					foreach (Item child in children)
						if (child.Contacts.Contains(contact))
						{
							if (child.StartTime <= endTime &&
								child.EndTime > startTime)
								items.Add(child, child);
							if (child.StartTime == child.EndTime &&
								child.StartTime == startTime)
								items.Add(child, child);
						}
				}
				else
				{
					if (item.Contacts.Contains(contact))
					{
						if (item.StartTime <= endTime &&
							item.EndTime > startTime)
							items.Add(item, item);
						if (item.StartTime == item.EndTime &&
							item.StartTime == startTime)
							items.Add(item, item);
					}
				}
			}

			return items;
		}

		/// <summary>
		/// Runs the same pass, keeping only occurrences and plain items whose Resources contain the
		/// resource, checked per generated child for masters.
		/// </summary>
		public static SortedList GetAllItems(
			ItemCollection source, DateTime startTime, DateTime endTime,
			Resource resource, IComparer comparer)
		{
			SortedList items = new SortedList(comparer);

			// iterate over all scheduled items to find matching instances
			foreach (Item item in source)
			{
				if (item.RecurrenceState == RecurrenceState.Master)
				{
					// find first possible recurrence
					long firstCandidate = startTime.Ticks -
						(item.EndTime.Ticks - item.StartTime.Ticks);
					if (firstCandidate < 0)
						firstCandidate = 0;

					// generate all recurrences in range
					ItemCollection children = item.Recurrence.GenerateItems(
						new DateTime(firstCandidate), endTime);

					// add all intersected items
					foreach (Item child in children)
						if (child.Resources.Contains(resource))
						{
							if (child.StartTime <= endTime &&
								child.EndTime > startTime)
								items.Add(child, child);
							if (child.StartTime == child.EndTime &&
								child.StartTime == startTime)
								items.Add(child, child);
						}
				}
				else
				{
					if (item.Resources.Contains(resource))
					{
						if (item.StartTime <= endTime &&
							item.EndTime > startTime)
							items.Add(item, item);
						if (item.StartTime == item.EndTime &&
							item.StartTime == startTime)
							items.Add(item, item);
					}
				}
			}

			return items;
		}

		/// <summary>
		/// Runs the same pass with a Location match by ==, applied to each generated child of a
		/// master as well as to plain items.
		/// </summary>
		public static SortedList GetAllItems(
			ItemCollection source, DateTime startTime, DateTime endTime,
			Location location, IComparer comparer)
		{
			SortedList items = new SortedList(comparer);

			// iterate over all scheduled items to find matching instances
			foreach (Item item in source)
			{
				if (item.RecurrenceState == RecurrenceState.Master)
				{
					// find first possible recurrence
					long firstCandidate = startTime.Ticks -
						(item.EndTime.Ticks - item.StartTime.Ticks);
					if (firstCandidate < 0)
						firstCandidate = 0;

					// generate all recurrences in range
					ItemCollection children = item.Recurrence.GenerateItems(
						new DateTime(firstCandidate), endTime);

					// add all intersected items
					foreach (Item child in children)
						if (child.Location == location)
						{
							if (child.StartTime <= endTime &&
								child.EndTime > startTime)
								items.Add(child, child);
							if (child.StartTime == child.EndTime &&
								child.StartTime == startTime)
								items.Add(child, child);
						}
				}
				else
				{
					if (item.Location == location)
					{
						if (item.StartTime <= endTime &&
							item.EndTime > startTime)
							items.Add(item, item);
						if (item.StartTime == item.EndTime &&
							item.StartTime == startTime)
							items.Add(item, item);
					}
				}
			}

			return items;
		}

		/// <summary>
		/// Runs the same pass with a Task match by ==, applied to each generated child of a master
		/// as well as to plain items.
		/// </summary>
		public static SortedList GetAllItems(
			ItemCollection source, DateTime startTime, DateTime endTime,
			Task task, IComparer comparer)
		{
			SortedList items = new SortedList(comparer);

			// iterate over all scheduled items to find matching instances
			foreach (Item item in source)
			{
				if (item.RecurrenceState == RecurrenceState.Master)
				{
					// find first possible recurrence
					long firstCandidate = startTime.Ticks -
						(item.EndTime.Ticks - item.StartTime.Ticks);
					if (firstCandidate < 0)
						firstCandidate = 0;

					// generate all recurrences in range
					ItemCollection children = item.Recurrence.GenerateItems(
						new DateTime(firstCandidate), endTime);

					// add all intersected items
					foreach (Item child in children)
						if (child.Task == task)
						{
							if (child.StartTime <= endTime &&
								child.EndTime > startTime)
								items.Add(child, child);
							if (child.StartTime == child.EndTime &&
								child.StartTime == startTime)
								items.Add(child, child);
						}
				}
				else
				{
					if (item.Task == task)
					{
						if (item.StartTime <= endTime &&
							item.EndTime > startTime)
							items.Add(item, item);
						if (item.StartTime == item.EndTime &&
							item.StartTime == startTime)
							items.Add(item, item);
					}
				}
			}

			return items;
		}

		/// <summary>
		/// Runs the same pass as the first overload, but results go into an ItemCollection in the
		/// order they are found, so no comparer is involved and no key clash can arise.
		/// </summary>
		public static ItemCollection GetAllItems(
			ItemCollection source, DateTime startTime, DateTime endTime)
		{
			ItemCollection items = new ItemCollection(true);

			// iterate over all scheduled items to find matching instances
			foreach (Item item in source)
			{
				if (item.RecurrenceState == RecurrenceState.Master)
				{
					// find first possible recurrence
					long firstCandidate = startTime.Ticks -
						(item.EndTime.Ticks - item.StartTime.Ticks);
					if (firstCandidate < 0)
						firstCandidate = 0;

					// generate all recurrences in range
					ItemCollection children = item.Recurrence.GenerateItems(
						new DateTime(firstCandidate), endTime);

					// add all intersected items
					foreach (Item child in children)
					{
						if (child.StartTime <= endTime &&
							child.EndTime > startTime)
							items.Add(child);
						if (child.StartTime == child.EndTime &&
							child.StartTime == startTime)
							items.Add(child);
					}
				}
				else
				{
					if (item.StartTime <= endTime &&
						item.EndTime > startTime)
						items.Add(item);
					if (item.StartTime == item.EndTime &&
						item.StartTime == startTime)
						items.Add(item);
				}
			}

			// An empty source yields an empty collection rather than null.
			return items;
		}

		public static ItemCollection GetAllItems(
			ItemCollection source, DateTime startDate, DateTime endDate,
			Contact contact)
		{
			// Filtering after the unfiltered pass means a master's occurrences are judged by their
			// own Contacts. The kept items follow the order that pass produced.
			ItemCollection all = GetAllItems(source, startDate, endDate);
			ItemCollection selected = new ItemCollection(true);
			foreach (Item item in all)
				if (item.Contacts.Contains(contact))
					selected.Add(item);

			return selected;
		}

		public static ItemCollection GetAllItems(
			ItemCollection source, DateTime startDate, DateTime endDate,
			Resource resource)
		{
			// Filtering after the unfiltered pass checks each generated occurrence's own
			// Resources, keeping the order that pass produced.
			ItemCollection all = GetAllItems(source, startDate, endDate);
			ItemCollection selected = new ItemCollection(true);
			foreach (Item item in all)
				if (item.Resources.Contains(resource))
					selected.Add(item);

			return selected;
		}

		public static ItemCollection GetAllItems(
			ItemCollection source, DateTime startDate, DateTime endDate,
			Location location)
		{
			// Location is compared with == on each item the unfiltered pass returned, occurrences
			// included.
			ItemCollection all = GetAllItems(source, startDate, endDate);
			ItemCollection selected = new ItemCollection(true);
			foreach (Item item in all)
				if (item.Location == location)
					selected.Add(item);

			return selected;
		}

		public static ItemCollection GetAllItems(
			ItemCollection source, DateTime startDate, DateTime endDate,
			Task task)
		{
			// Task is compared with == on each item the unfiltered pass returned, occurrences
			// included.
			ItemCollection all = GetAllItems(source, startDate, endDate);
			ItemCollection selected = new ItemCollection(true);
			foreach (Item item in all)
				if (item.Task == task)
					selected.Add(item);

			return selected;
		}
	}
}
