namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Provides information about the ListLaneChanged event
	/// </summary>
	public class ItemListLaneChangedEventArgs : ItemEventArgs
	{
		/// <summary>
		/// -1 stands for no former lane until the constructor sets it.
		/// </summary>
		private int _oldListLane = -1;

		internal ItemListLaneChangedEventArgs(Item item, int oldListLane)
			: base(item)
		{
			_oldListLane = oldListLane;
		}

		/// <summary>
		/// Gets the former list lane.
		/// </summary>
		public int OldListLane
		{
			get { return _oldListLane; }
		}
	}
}
