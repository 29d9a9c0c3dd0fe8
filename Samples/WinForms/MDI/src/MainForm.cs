/*
 * Shows one shared schedule in two calendar controls side by side: a timetable docked left and a
 * week-range view filling the rest, with a splitter between them. The constructor points the
 * week-range control at the timetable's Schedule object, so items appear in both. Each control's
 * modify and in-place edit handlers invalidate the other control so it repaints.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;

namespace MindFusion.Scheduling.WinForms.Samples.CS.MDI
{
	public class MainForm : BaseForm
    {
		private Calendar _calendar;
		private Splitter _splitter;
		private Calendar _schedule;

        protected override void Dispose(bool disposing)
        {
            base.Dispose (disposing);
        }

        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this._calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this._schedule = new MindFusion.Scheduling.WinForms.Calendar();
			this._splitter = new System.Windows.Forms.Splitter();
			this._pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._schedule)).BeginInit();
			this.SuspendLayout();
			// 
			// _pnlMain
			// 
			this._pnlMain.Controls.Add(this._calendar);
			this._pnlMain.Controls.Add(this._splitter);
			this._pnlMain.Controls.Add(this._schedule);
			// 
			// _calendar
			// 
			this._calendar.CurrentTime = new System.DateTime(2008, 3, 4, 14, 21, 24, 251);
			this._calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.WeekRange;
			this._calendar.Date = new System.DateTime(2005, 9, 1, 0, 0, 0, 0);
			this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
			this._calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this._calendar.EndDate = new System.DateTime(2005, 10, 2, 0, 0, 0, 0);
			this._calendar.Location = new System.Drawing.Point(363, 0);
			this._calendar.Name = "_calendar";
			this._calendar.Size = new System.Drawing.Size(265, 519);
			this._calendar.TabIndex = 2;
			this._calendar.Theme = MindFusion.Scheduling.WinForms.ThemeType.LightBlue;
			this._calendar.WeekRangeSettings.VisibleRows = 8;
			this._calendar.ItemModified += new System.EventHandler<MindFusion.Scheduling.WinForms.ItemModifiedEventArgs>(this._calendar_ItemModified);
			this._calendar.ItemInplaceEdited += new System.EventHandler<MindFusion.Scheduling.ItemEventArgs>(this._calendar_ItemInplaceEdited);
			// 
			// _schedule
			// 
			this._schedule.CurrentTime = new System.DateTime(2008, 3, 4, 14, 21, 24, 402);
			this._schedule.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.Timetable;
			this._schedule.Date = new System.DateTime(2005, 9, 2, 0, 0, 0, 0);
			this._schedule.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_schedule.DateTimeFormat")));
			this._schedule.Dock = System.Windows.Forms.DockStyle.Left;
			this._schedule.EndDate = new System.DateTime(2005, 10, 2, 0, 0, 0, 0);
			this._schedule.Location = new System.Drawing.Point(0, 0);
			this._schedule.Name = "_schedule";
			this._schedule.Size = new System.Drawing.Size(360, 519);
			this._schedule.TabIndex = 0;
			this._schedule.Theme = MindFusion.Scheduling.WinForms.ThemeType.LightBlue;
			this._schedule.ItemModified += new System.EventHandler<MindFusion.Scheduling.WinForms.ItemModifiedEventArgs>(this._schedule_ItemModified);
			this._schedule.ItemInplaceEdited += new System.EventHandler<MindFusion.Scheduling.ItemEventArgs>(this._schedule_ItemInplaceEdited);
			// 
			// _splitter
			// 
			this._splitter.Location = new System.Drawing.Point(360, 0);
			this._splitter.Name = "_splitter";
			this._splitter.Size = new System.Drawing.Size(3, 519);
			this._splitter.TabIndex = 2;
			this._splitter.TabStop = false;
			// 
			// $this
			// 
			this.ClientSize = new System.Drawing.Size(632, 613);
			this.Info = resources.GetString("$this.Info");
			this.Name = "MainForm";
			this.Text = "MindFusion.Scheduling Sample: MDI";
			this._pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._schedule)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

		public MainForm ()
        {
            InitializeComponent ();

			// both views share the same schedule
			_calendar.Schedule = _schedule.Schedule;

			// fill the timetable view with five days starting today
			DateTime start = DateTime.Now.Date;
			DateTime end = start + TimeSpan.FromDays (60);
			// Clearing first leaves the timetable with exactly the five days the loop adds, today
			// through today plus four.
			_schedule.TimetableSettings.Dates.Clear ();
			for (int i = 0; i < 5; i++)
				_schedule.TimetableSettings.Dates.Add (start + TimeSpan.FromDays (i));
			_schedule.TimetableSettings.VisibleColumns = 5;

			// show the following 60 days in the calendar
			_calendar.Date = start;
			// These today-based dates replace the fixed designer dates, because the constructor
			// runs after InitializeComponent.
			_calendar.EndDate = end;
			_calendar.WeekRangeSettings.VisibleRows = 8;
		}

		private void _schedule_ItemModified(object sender, MindFusion.Scheduling.WinForms.ItemModifiedEventArgs e)
		{
			// contents changed in one, update other
			_calendar.Invalidate ();
		}

		private void _calendar_ItemModified(object sender, MindFusion.Scheduling.WinForms.ItemModifiedEventArgs e)
		{
			// contents changed in one, update other
			_schedule.Invalidate ();
		}

		/// <summary>
		/// In-place text edits raise this separate event, so the other view is also repainted here.
		/// </summary>
		private void _schedule_ItemInplaceEdited(object sender, MindFusion.Scheduling.ItemEventArgs e)
		{
			_calendar.Invalidate();
		}

		private void _calendar_ItemInplaceEdited(object sender, MindFusion.Scheduling.ItemEventArgs e)
		{
			_schedule.Invalidate();
		}

	}
}
