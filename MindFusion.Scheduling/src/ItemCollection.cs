using System;
using System.Collections;
using System.Collections.Generic;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Represents a collection of items. The schedule's own collection hands additions and
	/// removals to the schedule (through AddingItem, RemovingItem and Clearing) so that they can
	/// be undone; other collections change directly.
	/// </summary>
	public class ItemCollection : ICollection, IEnumerable<Item>
	{
		/// <summary>
		/// Initializes a new collection that follows the changes of its items.
		/// </summary>
		public ItemCollection() : this(false, false)
		{
		}

		/// <param name="result">True for a collection that only lists items, such as the
		/// result of a search, and does not follow their changes.</param>
		public ItemCollection(bool result) : this(result, false)
		{
		}

		/// <param name="result">True for a collection that only lists items.</param>
		/// <param name="confirm">True when additions and removals are handed to the
		/// AddingItem, RemovingItem and Clearing handlers, which carry them out.</param>
		internal ItemCollection(bool result, bool confirm)
		{
			_items = new List<Item>();
			_result = result;
			_confirm = confirm;
		}

		/// <summary>
		/// Adds an item to the end of the collection.
		/// </summary>
		public void Add(Item item)
		{
			if (_confirm && AddingItem != null)
				AddingItem(this, new ItemIndexEventArgs(item, _items.Count));
			else
				DoAdd(item, _items.Count);
		}

		/// <summary>
		/// Adds the items of another collection.
		/// </summary>
		public void AddRange(ItemCollection items)
		{
			foreach (Item item in items)
				Add(item);
		}

		/// <summary>
		/// Removes an item from the collection.
		/// </summary>
		public void Remove(Item item)
		{
			int index = _items.IndexOf(item);
			if (index == -1)
				return;

			if (_confirm && RemovingItem != null)
				RemovingItem(this, new ItemIndexEventArgs(item, index));
			else
				DoRemove(item, index);
		}

		/// <summary>
		/// Removes the item at the specified position.
		/// </summary>
		public void RemoveAt(int index)
		{
			Remove(_items[index]);
		}

		/// <summary>
		/// Removes all items from the collection.
		/// </summary>
		public void Clear()
		{
			if (_confirm && Clearing != null)
				Clearing(this, EventArgs.Empty);
			else
				DoClear();
		}

		internal void DoAdd(Item item, int index)
		{
			_items.Insert(Math.Min(index, _items.Count), item);
			if (!_result)
				Hook(item, true);
			OnCollectionChanged(new CollectionChangedEventArgs(CollectionChangedAction.Add, item, null));
		}

		internal void DoRemove(Item item, int index)
		{
			if (index < 0 || index >= _items.Count || _items[index] != item)
				index = _items.IndexOf(item);
			if (index == -1)
				return;

			_items.RemoveAt(index);
			if (!_result)
				Hook(item, false);
			OnCollectionChanged(new CollectionChangedEventArgs(CollectionChangedAction.Remove, null, item));
		}

		internal void DoClear()
		{
			Item[] old = _items.ToArray();
			if (!_result)
				foreach (Item item in old)
					Hook(item, false);
			_items.Clear();
			OnCollectionChanged(new CollectionChangedEventArgs(CollectionChangedAction.Reset, null, old));
		}

		private void Hook(Item item, bool attach)
		{
			if (attach)
			{
				item.ExceptionCreated += OnExceptionCreated;
				item.RecurrenceReset += OnRecurrenceReset;
				item.StartTimeChanged += OnStartTimeChanged;
				item.EndTimeChanged += OnEndTimeChanged;
				item.VisualsChanged += OnVisualsChanged;
			}
			else
			{
				item.ExceptionCreated -= OnExceptionCreated;
				item.RecurrenceReset -= OnRecurrenceReset;
				item.StartTimeChanged -= OnStartTimeChanged;
				item.EndTimeChanged -= OnEndTimeChanged;
				item.VisualsChanged -= OnVisualsChanged;
			}
		}

		private void OnExceptionCreated(object sender, ExceptionCreatedEventArgs e)
		{
			if (ExceptionCreated != null)
				ExceptionCreated(this, e);
		}

		private void OnRecurrenceReset(object sender, EventArgs e)
		{
			if (RecurrenceReset != null)
				RecurrenceReset(this, new ItemEventArgs((Item)sender));
		}

		private void OnStartTimeChanged(object sender, ItemTimeEventArgs e)
		{
			if (ItemStartTimeChanged != null)
				ItemStartTimeChanged(this, e);
		}

		private void OnEndTimeChanged(object sender, ItemTimeEventArgs e)
		{
			if (ItemEndTimeChanged != null)
				ItemEndTimeChanged(this, e);
		}

		private void OnVisualsChanged(object sender, EventArgs e)
		{
			if (ItemVisualsChanged != null)
				ItemVisualsChanged(this, new ItemEventArgs((Item)sender));
		}

		private void OnCollectionChanged(CollectionChangedEventArgs e)
		{
			if (CollectionChanged != null)
				CollectionChanged(this, e);
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Checks whether the collection contains the specified item.
		/// </summary>
		public bool Contains(Item item)
		{
			return _items.Contains(item);
		}

		/// <summary>
		/// Gets the position of the specified item, or -1.
		/// </summary>
		public int IndexOf(Item item)
		{
			return _items.IndexOf(item);
		}

		/// <summary>
		/// Gets the item at the specified position.
		/// </summary>
		public Item this[int index]
		{
			get { return _items[index]; }
			set { _items[index] = value; }
		}

		/// <summary>
		/// Gets the item with the specified identifier, or null.
		/// </summary>
		public Item this[string id]
		{
			get
			{
				foreach (Item item in _items)
					if (item.Id == id) return item;
				return null;
			}
		}

		/// <summary>
		/// Gets the number of items in the collection.
		/// </summary>
		public int Count
		{
			get { return _items.Count; }
		}

		/// <summary>
		/// Returns an enumerator over a snapshot of the items, so the collection may change while
		/// it is enumerated.
		/// </summary>
		public IEnumerator<Item> GetEnumerator()
		{
			return ((IEnumerable<Item>)_items.ToArray()).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		void ICollection.CopyTo(Array array, int index)
		{
			((ICollection)_items).CopyTo(array, index);
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return this; }
		}

		/// <summary>
		/// Occurs when the collection has changed.
		/// </summary>
		public event EventHandler Changed;
		internal event EventHandler<CollectionChangedEventArgs> CollectionChanged;
		internal event EventHandler<ExceptionCreatedEventArgs> ExceptionCreated;
		internal event EventHandler<ItemEventArgs> RecurrenceReset;
		internal event EventHandler<ItemTimeEventArgs> ItemStartTimeChanged;
		internal event EventHandler<ItemTimeEventArgs> ItemEndTimeChanged;
		internal event EventHandler<ItemEventArgs> ItemVisualsChanged;
		internal event EventHandler<ItemIndexEventArgs> AddingItem;
		internal event EventHandler<ItemIndexEventArgs> RemovingItem;
		internal event EventHandler Clearing;

		private List<Item> _items;
		private bool _result;
		private bool _confirm;
	}
}
