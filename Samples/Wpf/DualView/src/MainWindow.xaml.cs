/*
 * Connects a calendar control and a timetable view to one shared schedule. Changing the calendar
 * selection sets the dates the timetable shows. Calendar days that hold any item get the "myStyle"
 * resource. Creating an item in the timetable re-initializes the calendar, and so does deleting
 * one that leaves its days empty.
 */
using System;
using System.Windows;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.Wpf.Samples.CS.DualView
{
    // The XAML styles, not the library's MindFusion.Scheduling.Style of the enclosing namespace.
    using Style = System.Windows.Style;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : System.Windows.Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Sharing one schedule lets items created in the timetable count toward the calendar's
            // day styling.
            this._schedule.Schedule = this._calendar.Schedule;
            this._calendar.Selection.Set(DateTime.Today);
        }

        private void _calendar_CellPresenterCreated(object sender, CellPresenterEventArgs e)
        {
            Style busyDayStyle = this.FindResource("myStyle") as Style;
            DateTime dayStart = e.CellPresenter.StartTime;
            DateTime dayEnd = e.CellPresenter.StartTime;
            // The day ends at 23:59:59, so the query covers the whole cell day. For example, a
            // cell starting 5 Mar 00:00 queries 00:00 to 23:59:59.
            dayEnd = new DateTime(dayEnd.Year, dayEnd.Month, dayEnd.Day, 23, 59, 59);
                    
            int itemCount = _schedule.Schedule.GetAllItems(dayStart, dayEnd).Count;
                    
            if (itemCount > 0)
                e.CellPresenter.Style = busyDayStyle;
        }
        
        private void _schedule_ItemDeleted(object sender, ItemEventArgs e)
        {
            DateTime start = e.Item.StartTime.Date;
            DateTime end = e.Item.EndTime;
            end = new DateTime(end.Year, end.Month, end.Day, 23, 59, 59);

            // The calendar is re-initialized only when no items remain from the deleted item's
            // start day through the end of its last day.
            if (_schedule.Schedule.GetAllItems(start, end).Count == 0)
            {
                _calendar.BeginInit();
                _calendar.EndInit();
            }
        }

        private void _schedule_ItemCreated(object sender, ItemEventArgs e)
        {
            _calendar.BeginInit();
            _calendar.EndInit();
        }

        private void Selection_Changed(object sender, EventArgs e)
        {
            if (this._calendar.Selection.IsEmpty)
            {
                // When the selection is empty, the dates are cleared without a BeginInit/EndInit
                // pair.
                this._schedule.TimetableSettings.Dates.Clear();

                return;
            }

            this._schedule.BeginInit();
            this._schedule.TimetableSettings.Dates.Clear();
            // Only the first selected range is shown.
            this._schedule.TimetableSettings.Dates.Add(this._calendar.Selection.Ranges[0]);
            this._schedule.EndInit();

        }
    }
}
