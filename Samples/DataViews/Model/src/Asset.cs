/*
 * Represents a resource with a title, a description and its own collection of Allocation objects.
 * It raises PropertyChanged when any of these properties is replaced. Setters skip the event when
 * the value is unchanged. OnPropertyChanged is private here, so only this class's setters can
 * raise it.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;


namespace MindFusion.DataViews.Wpf.Samples.CS.Model
{
    public class Asset : INotifyPropertyChanged
    {
        private string title;

        private string description;

        private ObservableCollection<Allocation> allocations;

        public Asset()
        {
            // The collection starts empty rather than null, so callers can add allocations right
            // after construction.
            this.allocations = new ObservableCollection<Allocation>();
        }

        public string Title
        {
            set
            {
                // String equality compares by value, so assigning an equal but distinct string
                // raises nothing.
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

        public string Description
        {
            set
            {
                if (this.description == value)
                    return;
                this.description = value;
                this.RaisePropertyChanged("Description");
            }
            get
            {
                return this.description;
            }
        }

        public ObservableCollection<Allocation> Allocations
        {
            set
            {
                // Only replacing the whole collection raises Allocations here. Adding or removing
                // items is reported by the ObservableCollection's own CollectionChanged, not by
                // this event.
                if (this.allocations == value)
                    return;
                this.allocations = value;
                this.RaisePropertyChanged("Allocations");
            }
            get
            {
                return this.allocations;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        private void RaisePropertyChanged(string name)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(name));
        }
    }
}
