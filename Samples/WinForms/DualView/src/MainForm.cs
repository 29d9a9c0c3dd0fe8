/*
 * Pairs a two-month calendar on the left with a timetable filling the rest of the form, and both
 * views share one schedule. Selecting a day on the left sets the timetable's dates to that range.
 * Creating an item bolds the header of its start day on the left, and deleting the last item in
 * that span removes the bold.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms.Samples.CS.DualView
{
	/// <summary>
	/// Sample application for the .NET edition of MindFusion.Scheduling.
	/// </summary>
	public class MainForm : BaseForm
	{
        Calendar _calendar;
        private System.Windows.Forms.Splitter _splitter;
        Calendar _schedule;
        private System.ComponentModel.Container components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            _calendar = new MindFusion.Scheduling.WinForms.Calendar();
            this._splitter = new System.Windows.Forms.Splitter();
            _schedule = new MindFusion.Scheduling.WinForms.Calendar();
            this._pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_calendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_schedule)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(_schedule);
            this._pnlMain.Controls.Add(this._splitter);
            this._pnlMain.Controls.Add(_calendar);
            // 
            // _calendar
            // 
            this._calendar.CurrentTime = new System.DateTime(2008, 3, 4, 9, 16, 36, 445);
            this._calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.MonthRange;
            this._calendar.Date = new System.DateTime(2006, 3, 3, 0, 0, 0, 0);
            this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
            this._calendar.Dock = System.Windows.Forms.DockStyle.Left;
            this._calendar.EndDate = new System.DateTime(2006, 4, 2, 0, 0, 0, 0);
            this._calendar.Location = new System.Drawing.Point(0, 0);
            this._calendar.MonthRangeSettings.MonthsPerRow = 1;
            this._calendar.MonthRangeSettings.NumberOfMonths = 2;
            this._calendar.MonthRangeSettings.ScrollInterval = 1;
            this._calendar.Name = "_calendar";
            this._calendar.Selection.AllowMultiple = MindFusion.Scheduling.WinForms.State.Disabled;
            this._calendar.Size = new System.Drawing.Size(232, 519);
            this._calendar.TabIndex = 0;
            this._calendar.Theme = MindFusion.Scheduling.WinForms.ThemeType.LightBlue;
            // 
            // _splitter
            // 
            this._splitter.Location = new System.Drawing.Point(232, 0);
            this._splitter.Name = "_splitter";
            this._splitter.Size = new System.Drawing.Size(3, 519);
            this._splitter.TabIndex = 1;
            this._splitter.TabStop = false;
            // 
            // _schedule
            // 
            this._schedule.CurrentTime = new System.DateTime(2008, 3, 4, 9, 16, 36, 74);
            this._schedule.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.Timetable;
            this._schedule.Date = new System.DateTime(2006, 3, 3, 0, 0, 0, 0);
            this._schedule.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_schedule.DateTimeFormat")));
            this._schedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this._schedule.EndDate = new System.DateTime(2006, 4, 2, 0, 0, 0, 0);
            this._schedule.Location = new System.Drawing.Point(235, 0);
            this._schedule.Name = "_schedule";
            this._schedule.Size = new System.Drawing.Size(393, 519);
            this._schedule.TabIndex = 2;
            this._schedule.Theme = MindFusion.Scheduling.WinForms.ThemeType.LightBlue;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(632, 613);
            this.Info = resources.GetString("$this.Info");
            this.Name = "MainForm";
            this.Text = "MindFusion.Scheduling Sample: Dual View";
            this._pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_schedule)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public MainForm()
        {
            InitializeComponent();
            // Sharing one Schedule means items created in the timetable are also counted by the
            // deletion check.
            _schedule.Schedule = _calendar.Schedule;
            // This selection is set before Changed is subscribed, so OnSelectionChanged does not
            // run for it.
            _calendar.Selection.Set(DateTime.Today);
            _calendar.Selection.Changed += 
                new EventHandler(OnSelectionChanged);
            _schedule.ItemCreated += 
                new EventHandler<ItemEventArgs>(OnItemCreated);
            _schedule.ItemDeleted += 
                new EventHandler<ItemEventArgs>(OnItemDeleted);
        }


        private void OnItemCreated(object sender, ItemEventArgs e)
        {
            DateStyle boldStyle;
            // This keeps at most one added style per day: if a style already starts on this date,
            // nothing is added.
            foreach(DateStyle dateStyle in _calendar.DayStyles)
            {
                if (dateStyle.From.Date == e.Item.StartTime.Date)
                    return;
            }

            boldStyle = new DateStyle();
            boldStyle.From = boldStyle.To = e.Item.StartTime.Date;
            boldStyle.Style.HeaderFont =
                new Font("Tahoma", 8, FontStyle.Bold);
            _calendar.DayStyles.Add(boldStyle);
            _calendar.Invalidate();
        }


        private void OnItemDeleted(object sender, ItemEventArgs e)
        {
            DateTime start, end;
            start = e.Item.StartTime.Date;
            end = e.Item.EndTime;
            // For example, an item ending at 10:00 on 5 March is checked against the span from its
            // start midnight to 23:59:59 on 5 March.
            end = new DateTime(end.Year, end.Month, end.Day, 23, 59, 59);

            if (_schedule.Schedule.GetAllItems(start, end).Count == 0)
            {
                foreach(DateStyle dateStyle in _calendar.DayStyles)
                {
                    if (dateStyle.From.Date == e.Item.StartTime.Date)
                    {
                        _calendar.DayStyles.Remove(dateStyle);
                        // The loop stops right after the removal because changing the collection
                        // would break the foreach enumeration.
                        break;
                    }
                }
            }
        }


        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (_calendar.Selection.IsEmpty)
            {
                _schedule.TimetableSettings.Dates.Clear();
                return;
            }

            // Only the first selected range is used, since multiple selection is disabled on the
            // left calendar.
            _schedule.BeginInit();
            _schedule.TimetableSettings.Dates.Clear();
            _schedule.TimetableSettings.Dates.Add(_calendar.Selection.Ranges[0]);
            _schedule.EndInit();
        }
	}
}
