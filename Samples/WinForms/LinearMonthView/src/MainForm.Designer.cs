namespace MindFusion.Scheduling.WinForms.Samples.CS.LinearMonthView
{
	partial class MainForm
	{
		/// <summary>
		/// Releases the unmanaged resources used by the Form and optionally
		/// releases the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// true to release both managed and unmanaged resources;
		/// false to release only unmanaged resources.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Initializes an instance of the form.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this._calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this._pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
			this.SuspendLayout();
			// 
			// _pnlInfo
			// 
			this._pnlInfo.Size = new System.Drawing.Size(944, 64);
			// 
			// _pnlMain
			// 
			this._pnlMain.Controls.Add(this._calendar);
			this._pnlMain.Size = new System.Drawing.Size(944, 379);
			// 
			// _pnlSeparator
			// 
			this._pnlSeparator.Size = new System.Drawing.Size(944, 4);
			// 
			// _calendar
			// 
			this._calendar.CurrentTime = new System.DateTime(2008, 1, 25, 16, 27, 53, 499);
			this._calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.SingleMonth;
			this._calendar.Date = new System.DateTime(2008, 1, 25, 0, 0, 0, 0);
			this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
			this._calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this._calendar.EndDate = new System.DateTime(2008, 2, 24, 0, 0, 0, 0);
			this._calendar.Location = new System.Drawing.Point(0, 0);
			this._calendar.MonthRangeSettings.MonthsPerRow = 1;
			this._calendar.MonthRangeSettings.VisibleRows = 3;
			this._calendar.MonthSettings.CellLayout = MindFusion.Scheduling.WinForms.MonthCellLayout.Linear;
			this._calendar.MonthSettings.DaySettings.HeaderSize = 20;
			this._calendar.MonthSettings.DaySettings.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("_calendar.MonthSettings.DaySettings.Style")));
			this._calendar.MonthSettings.HeaderStyle = ((MindFusion.Scheduling.WinForms.MonthHeaderStyles)(MindFusion.Scheduling.WinForms.MonthHeaderStyles.Title | MindFusion.Scheduling.WinForms.MonthHeaderStyles.SubheaderPerDay));
			this._calendar.MonthSettings.MainHeaderHeight = 100;
			this._calendar.MonthSettings.ShowDayOfWeek = MindFusion.Scheduling.WinForms.State.Enabled;
			this._calendar.Name = "_calendar";
			this._calendar.Size = new System.Drawing.Size(940, 375);
			this._calendar.TabIndex = 0;
			this._calendar.Theme = MindFusion.Scheduling.WinForms.ThemeType.LightBlue;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(944, 469);
			this.Info = resources.GetString("$this.Info");
			this.Name = "MainForm";
			this.Text = "MindFusion.Scheduling Sample: Linear Month View";
			this._pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private Calendar _calendar;
		private System.ComponentModel.Container components;
	}
}
