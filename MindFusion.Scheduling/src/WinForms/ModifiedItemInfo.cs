using System;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Stores information about the differences of an item that is being modified.
	/// </summary>
	public class ModifiedItemInfo
	{
		private Item item;

		private DateTime oldStartTime;
		private bool oldStartTimeSet;
		private DateTime oldEndTime;
		private bool oldEndTimeSet;
		private ResourceCollection oldResources;

		private bool resizeStart;
		private bool resizeEnd;

		private int oldListLane;
		private bool oldListLaneSet;

		internal ModifiedItemInfo(Item item)
		{
			this.item = item;
			// -1 is the starting lane; IsOldListLaneSet, not this value, tells whether a lane was
			// recorded.
			this.oldListLane = -1;
		}

		/// <summary>
		/// Gets the item that is being modified.
		/// </summary>
		public Item Item
		{
			get { return item; }
		}

		/// <summary>
		/// Gets the old start time of the item.
		/// </summary>
		public DateTime OldStartTime
		{
			get { return oldStartTime; }
			// Setting the time also raises the set flag, so a default DateTime can be told apart
			// from a recorded one.
			internal set
			{
				oldStartTime = value;
				oldStartTimeSet = true;
			}
		}
		internal bool IsOldStartTimeSet
		{
			get { return oldStartTimeSet; }
		}

		/// <summary>
		/// Gets the old end time of the item.
		/// </summary>
		public DateTime OldEndTime
		{
			get { return oldEndTime; }
			internal set
			{
				oldEndTime = value;
				oldEndTimeSet = true;
			}
		}
		internal bool IsOldEndTimeSet
		{
			get { return oldEndTimeSet; }
		}

		/// <summary>
		/// Gets a collection of resources that where attached to the item before modifications.
		/// </summary>
		public ResourceCollection OldResources
		{
			get { return oldResources; }
			internal set { oldResources = value; }
		}

		/// <summary>
		/// Gets a value indicating whether the item is resized on its start.
		/// </summary>
		public bool ResizeStart
		{
			get { return resizeStart; }
			internal set { resizeStart = value; }
		}

		/// <summary>
		/// Gets a value indicating whether the item is resized on its end.
		/// </summary>
		public bool ResizeEnd
		{
			get { return resizeEnd; }
			internal set { resizeEnd = value; }
		}

		/// <summary>
		/// Gets the old lane of an item in a list cell.
		/// </summary>
		public int OldListLane
		{
			get { return oldListLane; }
			internal set 
			{
				oldListLane = value;
				oldListLaneSet = true;
			}
		}
		internal bool IsOldListLaneSet
		{
			get { return oldListLaneSet; }
		}
	}
}
