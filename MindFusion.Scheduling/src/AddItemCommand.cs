namespace MindFusion.Scheduling
{
	/// <summary>
	/// Encapsulates the action of adding an item to the schedule.
	/// </summary>
	public class AddItemCommand : Command
	{
        private Item item;
		
        /// <summary>
		/// Position at which the item is inserted.
		/// </summary>
		private int index;
		
        /// <summary>
		/// Initializes a new instance of the <see cref="AddItemCommand"/> class.
		/// </summary>
		/// <param name="schedule">The schedule.</param>
		/// <param name="item">The inserted item.</param>
		/// <param name="index">The position of the item.</param>
		public AddItemCommand(Schedule schedule, Item item, int index) : base(schedule)
		{
			this.item = item;
			this.index = index;
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		/// <returns>Always true.</returns>
		protected internal override bool Execute()
		{
			// Execute and Redo add the item at the same index, so redo rebuilds the exact state.
			this.Schedule.DoAddItem(this.item, this.index);
			return true;
		}

        /// <summary>
		/// Undoes the command.
		/// </summary>
		protected internal override void Undo()
		{
			// Undo removes the item at the index it was inserted at.
			this.Schedule.DoRemoveItem(this.item, this.index);
		}
		
        /// <summary>
		/// Redoes the command.
		/// </summary>
		protected internal override void Redo()
		{
			this.Schedule.DoAddItem(this.item, this.index);
		}
	}
}
