/*
 * Undoable item removal: Execute and Redo call Schedule.DoRemoveItem with the stored item and
 * index, while Undo calls DoAddItem with that same pair.
 */
namespace MindFusion.Scheduling
{
	public class RemoveItemCommand : Command
	{
		private Item item;
		private int index;

		public RemoveItemCommand(Schedule schedule, Item item, int index)
			: base(schedule)
		{
			this.item = item;
			this.index = index;
		}

		protected internal override bool Execute()
		{
			Schedule.DoRemoveItem(item, index);
			return true;
		}

		protected internal override void Undo()
		{
			Schedule.DoAddItem(item, index);
		}

		protected internal override void Redo()
		{
			Schedule.DoRemoveItem(item, index);
		}
	}
}
