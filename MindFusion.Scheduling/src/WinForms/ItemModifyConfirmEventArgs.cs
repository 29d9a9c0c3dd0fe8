using System;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Represents arguments for modify events, when one or more items or events are dragged
	/// </summary>
	public class ItemModifyConfirmEventArgs : ItemConfirmEventArgs
	{
		private DateTime _newStartTime;
		private DateTime _newEndTime;
		private int _newListLane;
        private Resource _resource;

        /// <summary>
        /// These flags record which edge is being resized. Both false indicates a move.
        /// </summary>
        private bool _resizeStart;
        private bool _resizeEnd;
		
		/// <summary>
		/// Initializes a new instance of the ItemModifyConfirmEventArgs class
		/// </summary>
		/// <param name="item">The event or item that is being dragged</param>
		/// <param name="newStartTime">New start time of the event or item</param>
		/// <param name="newEndTime">New end time of the event or item</param>
		/// <param name="newListLane">The list number of the event or item - for WeekView or ListView</param>
        internal ItemModifyConfirmEventArgs(Item item, DateTime newStartTime, DateTime newEndTime, int newListLane,
            Resource resource, bool resizeStart, bool resizeEnd)
			: base(item)
		{
			_newStartTime = newStartTime;
			_newEndTime = newEndTime;
			_newListLane = newListLane;
            _resource = resource;

            _resizeStart = resizeStart;
            _resizeEnd = resizeEnd;
		}

		/// <summary>
		/// The new start time of the event or item
		/// </summary>
		public DateTime NewStartTime 
		{ 
			get	{ return _newStartTime; }
			set { _newStartTime = value; }
		}

		/// <summary>
		/// The new end time of the event or item
		/// </summary>
		public DateTime NewEndTime 
		{ 
			get { return _newEndTime; }
			set { _newEndTime = value; }
		}

		/// <summary>
		/// The new list lane of the event or item - for WeekView or ListView
		/// </summary>
		public int NewListLane
		{
			get { return _newListLane; }
			set { _newListLane = value; }
		}

        /// <summary>
        /// This is the resource supplied when the event was raised, and it may be null.
        /// </summary>
        public Resource Resource
        {
            get { return _resource; }
        }

        public bool ResizeStart
        {
            get { return _resizeStart; }
        }

        public bool ResizeEnd
        {
            get { return _resizeEnd; }
        }
	}
}
