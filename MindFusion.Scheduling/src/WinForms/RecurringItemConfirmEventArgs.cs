namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Provides data for the <see cref="RecurringItemConfirm" /> event.
	/// </summary>
	public partial class RecurringItemConfirmEventArgs : ItemEventArgs
	{
		/// <summary>
		/// Specifies whether to confirm occurrence of recurring item.
		/// </summary>
		public bool ConfirmOccurrence
		{
			get { return confirmOccurrence; }
			set 
			{ 
				// The handler writes this flag to pass its answer back.
				confirmOccurrence = value;
			}
		}

		/// <summary>
		/// Specifies whether to confirm occurrence of recurring item.
		/// </summary>
		public bool ConfirmAll
		{
			get { return confirmAll; }
			set 
			{ 
				// A separate flag from ConfirmOccurrence, kept in its own field.
				confirmAll = value; 
			}
		}

		internal RecurringItemConfirmEventArgs(Item item) : base(item)
		{
		}

		private bool confirmOccurrence;
		private bool confirmAll;
	}
}
