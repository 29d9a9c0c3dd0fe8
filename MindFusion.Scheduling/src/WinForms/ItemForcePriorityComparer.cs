using System;
using System.Collections;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Orders items by the priority with which the calendar draws them on top of others.
	/// </summary>
	internal class ItemForcePriorityComparer : IComparer
	{
		public ItemForcePriorityComparer(Calendar calendar)
		{
			_calendar = calendar;
		}

		public int Compare(object x, object y)
		{
			return _calendar.GetItemData((Item)x).ForcePriority.CompareTo(
				_calendar.GetItemData((Item)y).ForcePriority);
		}

		private Calendar _calendar;
	}
}
