namespace MindFusion.Scheduling.WinForms.Samples.CS.GoogleCalendar
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;
		private Calendar calendar1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.calendar1 = new MindFusion.Scheduling.WinForms.Calendar();
			((System.ComponentModel.ISupportInitialize)(this.calendar1)).BeginInit();
			this.SuspendLayout();
			// 
			// calendar1
			// 
			this.calendar1.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.Timetable;
			this.calendar1.Date = new System.DateTime(2011, 6, 6, 0, 0, 0, 0);
			this.calendar1.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("calendar1.DateTimeFormat")));
			this.calendar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calendar1.EndDate = new System.DateTime(2011, 7, 6, 0, 0, 0, 0);
			this.calendar1.Location = new System.Drawing.Point(0, 0);
			this.calendar1.Name = "calendar1";
			this.calendar1.Size = new System.Drawing.Size(690, 459);
			this.calendar1.TabIndex = 0;
			this.calendar1.TimetableSettings.Dates.Add(new System.DateTime(2011, 6, 25, 0, 0, 0, 0));
			this.calendar1.TimetableSettings.Dates.Add(new System.DateTime(2011, 6, 26, 0, 0, 0, 0));
			this.calendar1.TimetableSettings.Dates.Add(new System.DateTime(2011, 6, 27, 0, 0, 0, 0));
			this.calendar1.TimetableSettings.Dates.Add(new System.DateTime(2011, 6, 28, 0, 0, 0, 0));
			this.calendar1.TimetableSettings.Dates.Add(new System.DateTime(2011, 6, 29, 0, 0, 0, 0));
			this.calendar1.TimetableSettings.VisibleColumns = 5;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(690, 459);
			this._pnlMain.Controls.Add(this.calendar1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Info = "This sample illustrates how to use the visualization settings and custom drawing to" +
				" achieve a specific appearance; in this particular case - a calendar with a them" +
				"e similar to Google\'s calendar.";
			this.Name = "MainForm";
			this.Text = "MindFusion.Scheduling Sample: Google-themed Calendar";
			((System.ComponentModel.ISupportInitialize)(this.calendar1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
