/*
 * Event data that pairs a processable item, fixed at construction, with a settable integer Length
 * that starts at zero.
 */
using System;

namespace MindFusion.Scheduling.WinForms
{
	internal class ItemLengthEventArgs : EventArgs
	{
		private IProcessableItem item;
		private int length;

		public ItemLengthEventArgs(IProcessableItem item)
		{
			this.item = item;
		}

		public IProcessableItem Item
		{
			get { return item; }
		}

		public int Length
		{
			get { return length; }
			set { length = value; }
		}
	}
}
