/*
 * Event data holding a single Item, set by the internal constructor and read-only afterwards.
 */
using System;

namespace MindFusion.Scheduling
{
	public class ItemEventArgs : EventArgs
	{
		private Item _item;

		internal ItemEventArgs(Item item)
		{
			_item = item;
		}

		public Item Item
		{
			get { return _item; }
		}
	}
}
