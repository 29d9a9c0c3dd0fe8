namespace MindFusion.Scheduling
{
    /// <summary>
    /// Represents a recurrence exception of a recurring item.
    /// </summary>
	public class RecurrenceException
	{
		Item _item;
		bool _deleted;

        /// <summary>
        /// A new exception starts as a replacement occurrence; SetDeleted marks the date as removed
        /// and the item remains referenced.
        /// </summary>
        internal RecurrenceException(Item item)
        {
            _item = item;
            _deleted = false;
        }

        internal void SetDeleted()
        {
            _deleted = true;
        }

        /// <summary>
        /// Gets the replacement item if any.
        /// </summary>
        public Item Item
        {
            get { return _item; }
        }

        /// <summary>
        /// Determines whether an occurrence is deleted.
        /// </summary>
        public bool IsDeleted
        {
            get { return _deleted; }
        }
    }
}
