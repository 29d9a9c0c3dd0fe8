using System;

namespace MindFusion.Scheduling.WinForms
{
	public class DateChangedEventArgs : System.EventArgs
	{
		internal DateChangedEventArgs(DateTime newDate, DateTime previousDate)
		{
			_newDate = newDate;
			_previousDate = previousDate;
		}

		public System.DateTime NewDate { get { return _newDate; } }
		public System.DateTime PreviousDate { get { return _previousDate; } }

		private DateTime _newDate;
		private DateTime _previousDate;
	}
}
