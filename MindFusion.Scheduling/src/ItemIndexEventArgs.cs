namespace MindFusion.Scheduling
{
    /// <summary>
    /// Provides data for the events ItemClick, ItemDblClick, ItemModified, ContactClick,
    /// ContactDblClick, ResourceClick, ResourceDblClick, TaskClick and TaskDblClick of the Calendar control.
    /// </summary>
    internal class ItemIndexEventArgs : ItemEventArgs
    {
        /// <summary>
        /// Carries an item together with an integer index for item-related events.
        /// </summary>
        private int index;

        public ItemIndexEventArgs(Item item, int index) : base(item)
        {
            this.index = index;
        }

        public int Index { get { return index; } }
    }
}
