namespace MindFusion.Scheduling
{
	/// <summary>
	/// Low-level command to change an item.
	/// </summary>
	public class ChangeItemCommand : Command
	{
		ItemState state;
		Item item;

        /// <summary>
        /// Initializes an instance of the ChangeItemCommand class.
        /// </summary>
        /// <param name="schedule">Schedule object.</param>
        /// <param name="item">Item object.</param>
		public ChangeItemCommand(Schedule schedule, Item item)
			: base(schedule)
		{
			// The state from before the edit is captured at construction, so the command must be
			// created before the item is changed.
			state = item.SaveState();
			this.item = item;
		}

		protected internal override bool Execute()
		{
			ItemState now = item.SaveState();
			// Execute reports whether the item really changed, comparing its current state with
			// the saved one.
			return !now.Equals(state);
		}

		protected internal override void Undo()
		{
			ExchangeStates();
		}

		protected internal override void Redo()
		{
			ExchangeStates();
		}
		/// <summary>
		/// Swaps the current and saved states, so the same exchange serves both Undo and Redo.
		/// </summary>
		private void ExchangeStates()
		{
			ItemState now = item.SaveState();
			item.RestoreState(state);
			state = now;
		}
	}
}
