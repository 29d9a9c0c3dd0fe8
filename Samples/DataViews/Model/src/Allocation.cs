/*
 * Records one scheduled span for a Task on an Asset, with start, end and progress values, and
 * notifies listeners through PropertyChanged. Every setter compares the new value with the stored
 * one and returns early when they are equal. Only a real change reaches RaisePropertyChanged,
 * which wraps the property name and passes it to OnPropertyChanged.
 */
using System;
using System.ComponentModel;

namespace MindFusion.DataViews.Wpf.Samples.CS.Model
{
	public class Allocation : INotifyPropertyChanged
	{
		private DateTime start, end;
		private double progress;
		private Task task;
		private Asset asset;
		
		public Allocation()
		{
		}
		
		public DateTime Start
		{
			set
			{
				if (this.start == value)
					return;
				this.start = value;
				this.RaisePropertyChanged("Start");
			}
			get
			{
				return this.start;
			}
		}
		
		public DateTime End
		{
			set
			{
				if (this.end == value)
					return;
				this.end = value;
				this.RaisePropertyChanged("End");
			}
			get
			{
				return this.end;
			}
		}

		public double Progress
		{
			set
			{
				// Plain double equality is used here, so assigning NaN twice raises the event both
				// times, because NaN never equals itself.
				if (this.progress == value)
					return;
				this.progress = value;
				this.RaisePropertyChanged("Progress");
			}
			get
			{
				return this.progress;
			}
		}

        public Task Task
		{
			set
			{
				// This compares references, so a different Task object holding the same data still
				// counts as a change.
				if (this.task == value)
					return;
				this.task = value;
				this.RaisePropertyChanged("Task");
			}
			get
			{
				return this.task;
			}
		}

        public Asset Asset
		{
			set
			{
				if (this.asset == value)
					return;
				this.asset = value;
				this.RaisePropertyChanged("Asset");
			}
			get
			{
				return this.asset;
			}
		}
		
        protected void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, e);
		}
		
        private void RaisePropertyChanged(string propertyName)
		{
			this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}
	
        public event PropertyChangedEventHandler PropertyChanged;
	}
}
