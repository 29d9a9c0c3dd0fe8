using System;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Contains the data of the internal events raised when view settings change.
	/// </summary>
	internal class SettingsChangedEventArgs : EventArgs
	{
		public SettingsChangedEventArgs(UpdateType updateType, CellTypes cellTypes)
		{
			_updateType = updateType;
			_cellTypes = cellTypes;
		}

		/// <summary>
		/// Gets how the view has to be updated.
		/// </summary>
		public UpdateType UpdateType
		{
			get { return _updateType; }
		}

		/// <summary>
		/// Gets the kinds of cells that have to be updated.
		/// </summary>
		public CellTypes CellTypes
		{
			get { return _cellTypes; }
		}

		private UpdateType _updateType;
		private CellTypes _cellTypes;
	}

	/// <summary>
	/// Contains the data of events concerning a range of time.
	/// </summary>
	public class TimeRangeEventArgs : EventArgs
	{
		internal TimeRangeEventArgs(DateTime start, DateTime end)
		{
			_start = start;
			_end = end;
		}

		/// <summary>
		/// Gets the start of the range.
		/// </summary>
		public DateTime Start
		{
			get { return _start; }
		}

		/// <summary>
		/// Gets the end of the range.
		/// </summary>
		public DateTime End
		{
			get { return _end; }
		}

		private DateTime _start;
		private DateTime _end;
	}
}
