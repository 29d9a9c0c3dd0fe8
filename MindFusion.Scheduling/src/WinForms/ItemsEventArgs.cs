using System;
using System.Collections.Generic;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Provides data for the <see cref="Calendar.ItemsMoved"/> event.
	/// </summary>
	public class ItemsEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the caller's collection without copying it.
		/// </summary>
		private ICollection<ModifiedItemInfo> itemInfo;

		internal ItemsEventArgs(ICollection<ModifiedItemInfo> itemInfo)
		{
			this.itemInfo = itemInfo;
		}

		/// <summary>
		/// A collection with <see cref="ModifiedItemInfo"/> instances for each moved item.
		/// </summary>
		public ICollection<ModifiedItemInfo> ItemInfo
		{
			get { return itemInfo; }
		}
	}
}
