/*
 * Event data that reports a change to a collection: the kind of action and, where given, the lists
 * of items that were added and removed.
 */
using System;
using System.Collections;

namespace MindFusion.Scheduling
{
	internal class CollectionChangedEventArgs : EventArgs
	{
		private CollectionChangedAction action;
		private IList newItems;
		private IList oldItems;

		public CollectionChangedEventArgs(CollectionChangedAction action)
		{
			this.action = action;
		}

		public CollectionChangedEventArgs(CollectionChangedAction action, IList newItems, IList oldItems)
		{
			this.action = action;
			this.newItems = newItems;
			this.oldItems = oldItems;
		}

		/// <summary>
		/// Each non-null item is wrapped in a one-element array, while a null item leaves that list
		/// null rather than empty, so handlers must test NewItems and OldItems for null.
		/// </summary>
		public CollectionChangedEventArgs(CollectionChangedAction action, Object newItem, Object oldItem)
		{
			this.action = action;
			if (newItem != null)
				newItems = new Object[] { newItem };
			if (oldItem != null)
				oldItems = new Object[] { oldItem };
		}

		public CollectionChangedAction Action 
		{ 
			get { return action; } 
		} 

		public IList NewItems 
		{ 
			get { return newItems; } 
		} 

		public IList OldItems 
		{ 
			get { return oldItems; } 
		} 
	}
}
