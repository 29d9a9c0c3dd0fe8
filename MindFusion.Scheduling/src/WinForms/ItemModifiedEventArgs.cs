/*
 * Records an item's start time, end time and resources as they were before a change, together with
 * which end was resized. All values are set once in the constructor and exposed only through
 * getters.
 */
using System;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Carries the item's times and resources before the change, plus which end, if any, was
	/// resized.
	/// </summary>
	public class ItemModifiedEventArgs : ItemEventArgs
	{
		private DateTime _oldStartTime;
		private DateTime _oldEndTime;
		private ResourceCollection _oldResources;
		private bool _resizeStart;
		private bool _resizeEnd;

		internal ItemModifiedEventArgs(
			Item item, 
			DateTime oldStartTime, 
			DateTime oldEndTime, 
			ResourceCollection oldResources,
			bool resizeStart,
			bool resizeEnd) : 
			base(item)
		{
			_oldStartTime = oldStartTime;
			_oldEndTime = oldEndTime;
			// The reference is kept exactly as the caller passed it; no copy of the collection is
			// made here.
			_oldResources = oldResources;
			_resizeStart = resizeStart;
			_resizeEnd = resizeEnd;
		}

		public DateTime OldStartTime
		{
			get { return _oldStartTime; }
		}

		public DateTime OldEndTime
		{
			get { return _oldEndTime; }
		}

		public ResourceCollection OldResources
		{
			get { return _oldResources; }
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
