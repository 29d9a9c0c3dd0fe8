using System;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Helper class for undo operations infrastructure.
	/// It has two handy properties for accessing the last operation.
	/// </summary>
	internal sealed class UniqueItem
	{
		private Item _item;
		private Item _trueItem;
		/// <summary>
		/// Recurrence index of the item.
		/// </summary>
		private int _index;

		/// <summary>
		/// Initializes a new instance of the UniqueItem class.
		/// </summary>
		/// <param name="item"></param>
		public UniqueItem(Item item)
		{
			// Identifies an item for undo: a plain item by itself, an occurrence by its master
			// plus its occurrence index.
			_trueItem = item;
			if(item.RecurrenceState == RecurrenceState.NotRecurring)
			{
				_item = item;
				// -1 marks a non-recurring item, so it never equals an occurrence index.
				_index = -1;
			}
			else
			{
				_item = item.Recurrence.Master;
				_index = item.OccurrenceIndex;
			}
		}

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		/// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
		public override bool Equals(Object obj)
		{
			// Accepts both Item and UniqueItem; any other type, or null, is never equal.
			Item item = null;

			if (obj is Item)
				item = obj as Item;

			if (obj is UniqueItem)
				item = (obj as UniqueItem).TrueItem;

			if (item == null)
				return false;

			if (item.RecurrenceState == RecurrenceState.NotRecurring)
				return _item == item;
			else
			{
				RecurrenceState state1 = _trueItem.RecurrenceState;
				RecurrenceState state2 = item.RecurrenceState;

				// An occurrence and an exception at the same index are kept apart even though they
				// share master and index.
				if ((state1 == RecurrenceState.Occurrence && state2 == RecurrenceState.Exception) ||
					(state2 == RecurrenceState.Occurrence && state1 == RecurrenceState.Exception))
					return false;

				return item.Recurrence.Master == _item && item.OccurrenceIndex == _index;
			}
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
		public override int GetHashCode()
		{
			// Uses the master item and the index, so equal instances built from different
			// occurrence objects hash the same.
			return _item.GetHashCode() ^ _index;
		}

		/// <summary>
		/// Gets the ItemBase of this unique item.
		/// </summary>
		public Item Item
		{
			get 
			{
				return _item;
			}
		}

		/// <summary>
		/// Gets the raw ItemBase of this unique item. Can be an occurrence or an exception.
		/// </summary>
		public Item TrueItem
		{
			get
			{
				return _trueItem;
			}
		}

		/// <summary>
		/// Gets the recurrence index of this unique item.
		/// </summary>
		public int RecurrenceIndex
		{
			get
			{
				return _index;
			}
		}
	}
}
