using System;
using System.Collections.Generic;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Represents the selected items in a calendar.
	/// </summary>
	public sealed class ItemSelection
	{
		internal ItemSelection()
		{
			_items = new List<UniqueItem>();
		}

		/// <summary>
		/// Adds the specified item to the selection.
		/// </summary>
		/// <param name="item">The item to add.</param>
		public void Add(Item item)
		{
			// Adding an item that is already selected is a no-op and raises no Changed event.
			if (this.Contains(item))
				return;

			_items.Add(new UniqueItem(item));
			this.OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Removes the specified item from the selection.
		/// </summary>
		/// <param name="item">The item to remove.</param>
		public void Remove(Item item)
		{
			// Only the first matching entry is removed. The break leaves the loop right after the
			// list changes, so the enumerator is never advanced over a modified list.
			foreach (UniqueItem u in _items)
			{
				if (u.Equals(item))
				{
					_items.Remove(u);
					this.OnChanged(EventArgs.Empty);
					break;
				}
			}
		}

		/// <summary>
		/// Removes the specified recurrence item occurrences from the selection.
		/// </summary>
		internal void RemoveRecurrenceOccurrences(Item item)
		{
			// Removes every entry whose Item is this exact reference. The index advances only when
			// nothing was removed at it, so consecutive matches are not skipped. Changed fires
			// once, and only if something was removed.
			bool selectionChanged = false;
			int index = 0;
			while (index < _items.Count)
			{
				UniqueItem ui = _items[index];
				if (ui.Item == item)
				{
					_items.RemoveAt(index);
					selectionChanged = true;
				}
				else
					index++;
			}

			if (selectionChanged)
				this.OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Determines whether the specified item is among the selected items.
		/// </summary>
		/// <param name="item">The item to search for.</param>
		/// <returns>True if the item is selected, false otherwise.</returns>
		public bool Contains(Item item)
		{
			foreach (UniqueItem u in _items)
			{
				if (u.Equals(item))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Clears the selection.
		/// </summary>
		public void Clear()
		{
			// Changed is raised even when the selection was already empty.
			_items.Clear();
			this.OnChanged(EventArgs.Empty);
		}

		internal event EventHandler Changed;
		private void OnChanged(EventArgs e)
		{
			if (Changed != null)
				Changed(this, e);
		}

		/// <summary>
		/// Gets an array containing the selected items.
		/// </summary>
		public Item[] Items
		{
			get
			{
				// Returns a fresh array of each entry's TrueItem. Changing the array does not
				// change the selection.
				Item[] items = new Item[_items.Count];
				for (int i = 0; i < _items.Count; i++)
					items[i] = _items[i].TrueItem;

				return items;
			}
		}

		/// <summary>
		/// Gets the number of selected items in the calendar.
		/// </summary>
		public int Count
		{
			get { return _items.Count; }
		}

		#region Private members

		private List<UniqueItem> _items;

		#endregion
	}
}
