using System;

namespace MindFusion.Scheduling.Compact
{
	/// <summary>
	/// Provides data for <see cref="ItemModifyConfirmed" /> event.
	/// </summary>
	public partial class ItemModifyConfirmEventArgs : ItemConfirmEventArgs
	{
		/// <summary>
		/// Gets or sets the new start time of the item.
		/// </summary>
		public DateTime NewStartTime
		{
			set 
			{ 
				// Writable, so a handler can change the proposed start before the modification is
				// applied.
				newStartTime = value; 
			}
		}

		/// <summary>
		/// Gets or sets the new end time of the item.
		/// </summary>
		public DateTime NewEndTime
		{
			set 
			{ 
				// Writable like NewStartTime, so a handler can change the proposed end.
				newEndTime = value; 
			}
		}

		/// <summary>
		/// Gets or sets the new lane of the item.
		/// </summary>
		public int NewListLane
		{
			set 
			{ 
				newListLane = value; 
			}
		}

		/// <summary>
		/// Gets the new resource of the item.
		/// </summary>
		public Resource Resource
		{
			get { return resource; }
		}

		/// <summary>
		/// Gets whether this is a start resize operation.
		/// </summary>
		public bool ResizeStart
		{
			// Read-only; tells the handler which edge of the item the user dragged.
			get { return resizingStart; }
		}

		/// <summary>
		/// Gets whether this is an end resize operation.
		/// </summary>
		public bool ResizeEnd
		{
			get { return resizingEnd; }
		}
	}
}
