using System;
using System.Collections.Generic;

namespace MindFusion.Scheduling.WinForms
{
	internal class ItemEqualityComparer : IEqualityComparer<Item>
	{
		public ItemEqualityComparer()
			: this(true)
		{
		}

		public ItemEqualityComparer(bool exceptionsAreDifferent)
		{
			this.exceptionsAreDifferent = exceptionsAreDifferent;
		}

		private bool exceptionsAreDifferent;

		#region IEqualityComparer<Item> Members

		/// <summary>
		/// Two non-recurring items compare equal only when they are the same item; recurring ones are
		/// equal only when they share the same master and occurrence index.
		/// </summary>
		public bool Equals(Item a, Item b)
		{
			if (a.RecurrenceState == RecurrenceState.None)
				return ReferenceEquals(a, b);

			if (b.RecurrenceState == RecurrenceState.None)
				return false;

			// With this flag, an occurrence and an exception for the same index are treated as
			// different items.
			if (exceptionsAreDifferent)
			{
				if ((a.RecurrenceState == RecurrenceState.Occurrence &&
					 b.RecurrenceState == RecurrenceState.Exception) ||
					(a.RecurrenceState == RecurrenceState.Exception &&
					 b.RecurrenceState == RecurrenceState.Occurrence))
				{
					return false;
				}
			}

			if (!ReferenceEquals(a.Recurrence.Master, b.Recurrence.Master))
				return false;

			return a.OccurrenceIndex == b.OccurrenceIndex;
		}

		public int GetHashCode(Item a)
		{
			if (a == null)
			{
				return 0;
			}
			// Recurring items hash by master so all occurrences of one series fall in the same
			// bucket, matching Equals.
			if (a.RecurrenceState == RecurrenceState.None || a.Recurrence.Master == null)
			{
				return a.GetHashCode();
			}

			return a.Recurrence.Master.GetHashCode();
		}

		#endregion
	}
}
