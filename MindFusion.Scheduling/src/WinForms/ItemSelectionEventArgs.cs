namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Provides data for the ItemSelectedChanged event.
	/// </summary>
	public class ItemSelectionEventArgs : ItemEventArgs
	{
		/// <summary>
		/// Both flags are passed in separately; this constructor does not require them to be
		/// opposites.
		/// </summary>
		internal ItemSelectionEventArgs(Item item, bool selected, bool deselected)
				:base(item)
		{
			_selected = selected;
			_deselected = deselected;
		}

		/// <summary>
		/// Indicates whether the newly selected value of ItemEventArgs.Item is true.
		/// </summary>
		public bool IsSelected
		{
			get
			{
				return _selected;
			}
		}
		private bool _selected;

		/// <summary>
		/// Indicates whether the newly selected value of ItemEventArgs.Item is false.
		/// </summary>
		public bool IsDeselected
		{
			get
			{
				return _deselected;
			}
		}
		private bool _deselected;
	}
}
