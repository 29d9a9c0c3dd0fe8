using System;
using System.Collections.Generic;
using System.Collections;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Entries are not checked for null or duplicates; the same style may be added more than once.
	/// </summary>
	public class DateStyleCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Constructs an instance of the DateStyleCollection class.
		/// </summary>
		public DateStyleCollection()
		{
		}

		#region Manipulation

		public void Add(DateStyle style)
		{
			InnerList.Add(style);
		}

		public void Remove(DateStyle style)
		{
			InnerList.Remove(style);
		}

		public int IndexOf(DateStyle style)
		{
			return InnerList.IndexOf(style);
		}

		public void Insert(int index, DateStyle style)
		{
			InnerList.Insert(index, style);
		}

		public bool Contains(DateStyle style)
		{
			return InnerList.Contains(style);
		}

		/// <summary>
		/// Items are inserted at successive positions starting at index, so the target keeps its
		/// existing items after the inserted block.
		/// </summary>
		public void CopyTo(DateStyleCollection collection, int index)
		{
			foreach (DateStyle style in InnerList)
				collection.Insert(index++, style);
		}

		#endregion

		/// <summary>
		/// Gets or sets the item at the specified position.
		/// </summary>
		/// <param name="index">
		/// The index of the item to return.
		/// </param>
		/// <returns>
		/// The requested item.
		/// </returns>
		public DateStyle this[int index]
		{
			// Returns null when the stored entry is not a DateStyle.
			get { return InnerList[index] as DateStyle; }
			set { InnerList[index] = value; }
		}
	}
}
