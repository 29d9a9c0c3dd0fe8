using System;
using System.Collections;
using System.Collections.Generic;

namespace MindFusion.Scheduling.WinForms
{
	// comparer class, used to compare if item l is before item r and vice versa
	internal class ProcessableItemComparer<ItemType> : IComparer<ItemType> where ItemType : IProcessableItem
	{
		#region IComparer Members

		/// <summary>
		/// Ordering is delegated entirely to the items' own CompareTo.
		/// </summary>
		public virtual int Compare(ItemType x, ItemType y)
		{
			return x.CompareTo(y);
		}

		#endregion
	}
}
