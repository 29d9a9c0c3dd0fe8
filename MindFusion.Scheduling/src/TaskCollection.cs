using System;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Represents a collection of Task objects that belong to a common Schedule.
	/// </summary>
	/// <remarks>An instance of this class is returned by the
	/// <b>Tasks</b> property of the Schedule class.
	/// <seealso cref="Task"><b>Task</b></seealso>
	/// </remarks>
	public sealed class TaskCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Adds a specified task to the collection.
		/// </summary>
		/// <param name="task">Task to add.</param>
		public void Add(Task task)
		{
			// List.Add calls OnInsertComplete, which raises TaskAdded and Changed.
			this.List.Add(task);
		}

		/// <summary>
		/// Inserts a task into the collection at a specified position.
		/// </summary>
		/// <param name="index">Zero-based position in the collection where the task is to
		/// be inserted.</param>
		/// <param name="task">The task to insert.</param>
		public void Insert(int index, Task task)
		{
			this.List.Insert(index, task);
		}

		/// <summary>
		/// Removes a specified task from the collection.
		/// </summary>
		/// <param name="task">Task to remove.</param>
		public void Remove(Task task)
		{
			// Removing a task does not raise TaskAdded, only Changed, and it raises Changed twice
			// through OnRemoveComplete.
			this.List.Remove(task);
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Removes all tasks from the collection.
		/// </summary>
		public void Clear()
		{
			this.List.Clear();
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Checks if the collection contains the specified task.
		/// </summary>
		/// <param name="task">The task to check for.</param>
		/// <returns>Returns true if the specified task is found in the collection.</returns>
		public bool Contains(Task task)
		{
			return this.List.Contains(task);
		}

		/// <summary>
		/// Checks if the collection contains a task with the specified identifier.
		/// </summary>
		/// <param name="taskId">Task identifier.</param>
		/// <returns>Returns true if the specified identifier is found in the collection.</returns>
		public bool Contains(string taskId)
		{
			foreach(Task task in this.List)
			{
				// Returns on the first match, so if ids are duplicated only the earliest task
				// counts.
				if(task.Id == taskId) return true;
			}
			return false;
		}

		/// <summary>
		/// Occurs when the collection has been changed.
		/// </summary>
		public event EventHandler Changed;
		/// <summary>
		/// Raises the <see cref="Changed">Changed</see> event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		private void OnChanged(EventArgs e)
		{
			if (Changed != null)
				Changed(this, e);
		}

		internal event System.EventHandler<ResourceEventArgs> TaskAdded;
		private void OnTaskAdded(ResourceEventArgs e)
		{
			if (TaskAdded != null)
				TaskAdded(this, e);
		}

		/// <summary>
		/// Overrides the <see cref="System.Collections.CollectionBase.OnClearComplete">OnClearComplete</see> method.
		/// </summary>
		protected override void OnClearComplete()
		{
			base.OnClearComplete ();
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Overrides the CollectionBase.OnInsertComplete method.
		/// </summary>
		/// <param name="index">Zero-based position in the collection where the item was inserted.</param>
		/// <param name="value">The item that has been inserted in the collection.</param>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);
			// Passes the value as a Resource, so if it is not one the event argument carries null.
			this.OnTaskAdded(new ResourceEventArgs(value as Resource));
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Overrides the CollectionBase.OnRemoveComplete method.
		/// </summary>
		/// <param name="index">Zero-based position in the collection where the item has been removed.</param>
		/// <param name="value">The item that was removed from the collection.</param>
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Gets or sets the task at the specified position in the collection.
		/// </summary>
		public Task this[int index]
		{
			get { return this.List[index] as Task; }
			set
			{
				this.List[index] = value;
				OnTaskAdded(new ResourceEventArgs(value));
				OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets the task with the specified identifier.
		/// </summary>
		public Task this[string id]
		{
			get
			{
				foreach (Task task in this.List)
				{
					// Returns null when no task has the given id.
					if (task.Id == id) return task;
				}
				return null;
			}
		}
	}
}
