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
			set 
			{ 
				// Only the setter is shown here; the handler writes this flag to pass its answer
				// back.
				confirmOccurrence = value;
			}
		}

		/// <summary>
		/// Specifies whether to confirm occurrence of recurring item.
		/// </summary>
		public bool ConfirmAll
		{
			set 
			{ 
				// A separate flag from ConfirmOccurrence, kept in its own field.
				confirmAll = value; 
			}
		}
	}
}
