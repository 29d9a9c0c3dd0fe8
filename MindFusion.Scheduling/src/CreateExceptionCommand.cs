/*
 * Wraps marking a recurring item as an exception in an undoable command: Execute and Redo call the
 * recurrence's DoMarkException with the stored deleted flag, and Undo calls RemoveException for
 * the same item.
 */
using XmlDoc = System.Xml.XmlDocument;

namespace MindFusion.Scheduling
{
    internal class CreateExceptionCommand : Command
    {
        private Item item;
        private bool isDeleted;

        public CreateExceptionCommand(Schedule schedule, Item item, bool isDeleted)
            : base(schedule)
        {
            this.item = item;
            this.isDeleted = isDeleted;
        }

        protected internal override bool Execute()
        {
            item.Recurrence.DoMarkException(item, isDeleted);
            // Returns true unconditionally, so execution is never reported as failed.
            return true;
        }

        protected internal override void Undo()
        {
            item.Recurrence.RemoveException(item);
        }

        protected internal override void Redo()
        {
            item.Recurrence.DoMarkException(item, isDeleted);
        }
    }
}
