namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Holds information about an item edit validation event.
	/// </summary>
	public class ItemEditConfirmEventArgs : ItemConfirmEventArgs
	{
		private string _newText;

		/// <summary>
		/// The proposed text is kept separate from the item, so a handler can see it before the
		/// edit is applied.
		/// </summary>
		internal ItemEditConfirmEventArgs(Item item, string newText) : base(item)
		{
			this._newText = newText;
		}

		/// <summary>
		/// Gets the new text to apply to the item.
		/// </summary>
		public string NewText
		{
			get { return _newText; }
		}
	}
}
