using Item = MindFusion.Scheduling.Item;
using System;
using System.Runtime.CompilerServices;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Provides data for the <see cref="Schedule.ValidateOccurrence">ValidateOccurrence</see> event.
	/// </summary>
	public class ValidateOccurrenceEventArgs : System.EventArgs
	{
		private Item item;
		private int recurrenceIndex;
		private bool ignore;

		internal ValidateOccurrenceEventArgs(Item item, int recurrenceIndex)
		{
			this.item = item;
			this.recurrenceIndex = recurrenceIndex;
			// Occurrences are shown by default; a handler sets Ignore to hide the one at
			// RecurrenceIndex.
			ignore = false;
		}

		/// <summary>
		/// Gets the item that requires information about her occurrences.
		/// </summary>
		public Item Item { get	{ return item; } }

		/// <summary>
		/// Gets the index of the occurrence that needs to be validated.
		/// </summary>
		public int RecurrenceIndex { get { return recurrenceIndex; } }

		/// <summary>
		/// Gets or sets a value that indicates whether the occurrence with specified index
		/// should be shown in the calendar.
		/// </summary>
		public bool Ignore { get { return ignore; } set { ignore = value; } }
	}
}
