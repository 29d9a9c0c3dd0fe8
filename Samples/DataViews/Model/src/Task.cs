/*
 * Represents a task with a title, start, finish, progress and a nested collection of child Task
 * objects, so tasks form a tree through SubTasks. Each setter returns early when the value is
 * unchanged. Otherwise it stores the value and raises PropertyChanged by name through
 * RaisePropertyChanged and OnPropertyChanged. OnPropertyChanged is protected, so derived classes
 * can also raise the event.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;


namespace MindFusion.DataViews.Wpf.Samples.CS.Model
{
    public class Task : INotifyPropertyChanged
    {
        private string title;

        /// <summary>
        /// Unless these are set, a task spans the full DateTime range, from MinValue to MaxValue.
        /// </summary>
        private DateTime start = DateTime.MinValue;

        private DateTime finish = DateTime.MaxValue;

        private double progress;

        private ObservableCollection<Task> subTasks;

        public Task()
        {
            // The child list starts empty, so a new task is a leaf that can receive subtasks
            // immediately.
            this.subTasks = new ObservableCollection<Task>();
        }
        
        public string Title
        {
            set
            {
                if (this.title == value)
                    return;
                this.title = value;
                this.RaisePropertyChanged("Title");
            }
            get
            {
                return this.title;
            }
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

        public DateTime Finish
        {
            set
            {
                if (this.finish == value)
                    return;
                this.finish = value;
                this.RaisePropertyChanged("Finish");
            }
            get
            {
                return this.finish;
            }
        }

        public double Progress
        {
            set
            {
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

        public ObservableCollection<Task> SubTasks
        {
            set
            {
                // Replacing SubTasks raises the event here. Changes inside the collection come
                // through its CollectionChanged, not through this class's PropertyChanged.
                if (this.subTasks == value)
                    return;
                this.subTasks = value;
                this.RaisePropertyChanged("SubTasks");
            }
            get
            {
                return this.subTasks;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // When no handler is attached, PropertyChanged is null and the call is skipped.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        private void RaisePropertyChanged(string name)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(name));
        }
    }
}
