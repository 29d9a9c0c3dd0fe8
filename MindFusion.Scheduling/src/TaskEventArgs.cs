using System;

namespace MindFusion.Scheduling
{
	/// <summary>
    /// Represents the arguments of an event related a <see cref="Task"/>.
	/// </summary>
    public class TaskEventArgs : EventArgs
	{
		private Task _task;

		/// <summary>
		/// Only this library can create these arguments. The task is fixed for the life of the
		/// event.
		/// </summary>
		internal TaskEventArgs(Task task)
		{
			_task = task;
		}

        /// <summary>
        /// Gets the task associated with this event.
        /// </summary>
		public Task Task
		{
			get { return _task; }
		}
	}
}
