// Stand-in for the WPF Selection of the MindFusion.Scheduling.Wpf assembly (not in the repository):
// it hands on the selection of the WinForms calendar that the WPF Calendar hosts.
using System;
using System.Collections.Generic;

namespace MindFusion.Scheduling.Wpf
{
	/// <summary>
	/// The dates selected in a calendar; XAML may create one for the calendar to take.
	/// </summary>
	public class Selection
	{
		/// <summary>
		/// Makes this object hand on the given selection (none for null).
		/// </summary>
		internal void Attach(WinForms.Selection selection)
		{
			if (_selection != null)
				_selection.Changed -= new EventHandler(OnChanged);
			_selection = selection;
			if (_selection != null)
				_selection.Changed += new EventHandler(OnChanged);
		}

		private void OnChanged(object sender, EventArgs e)
		{
			if (Changed != null)
				Changed(this, e);
		}

		/// <summary>
		/// Selects the day that starts at the specified date.
		/// </summary>
		public void Set(DateTime date)
		{
			_selection.Set(date);
		}

		public bool IsEmpty
		{
			get { return _selection.IsEmpty; }
		}

		/// <summary>
		/// Gets the start and end of each selected range, one after the other.
		/// </summary>
		public IList<DateTime> Ranges
		{
			get { return _selection.Ranges; }
		}

		public event EventHandler Changed;

		private WinForms.Selection _selection;
	}
}
