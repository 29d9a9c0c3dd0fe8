/*
 * Lays out the form's main panel with a week-range calendar docked left, a splitter, and a
 * single-month calendar filling the rest, then wires the month calendar's date clicks and the week
 * calendar's scrolling to handlers.
 */
namespace MindFusion.Scheduling.WinForms.Samples.CS.Sync
{

  /// <summary>
  /// Summary description for MainForm.
  /// </summary>
  public partial class MainForm : BaseForm
  {
    /// <summary>
    /// Single-month view that fills the space right of the splitter; clicking a date raises
    /// _year_DateClick.
    /// </summary>
    private MindFusion.Scheduling.WinForms.Calendar _year;
		/// <summary>
		/// Left-docked week-range view, 432 pixels wide; scrolling it raises _calendar_Scroll.
		/// </summary>
		private MindFusion.Scheduling.WinForms.Calendar _calendar;
		/// <summary>
		/// Three-pixel bar at x 432 between the two calendars.
		/// </summary>
		private System.Windows.Forms.Splitter _splitter;

    /// <summary>
    /// Releases the unmanaged and optionally the managed resources used by this System.ComponentModel.Component.
    /// </summary>
    /// <param name="disposing"><b>true</b> to release both managed and unmanaged resources; otherwise, <b>false</b>.</param>
    protected override void Dispose( bool disposing )
    {
      // Call Dispose on your base class.
      base.Dispose( disposing );
    }

    /// <summary>
    /// Method for creating and initializing the controls.
    /// </summary>
    private void InitializeComponent()
    {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MindFusion.Scheduling.WinForms.Samples.CS.Sync.MainForm));
			this._year = new MindFusion.Scheduling.WinForms.Calendar();
			this._calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this._splitter = new System.Windows.Forms.Splitter();
			this._pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._year)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
			this.SuspendLayout();
			// 
			// _pnlInfo
			// 
			this._pnlInfo.Size = new System.Drawing.Size(712, 64);
			// 
			// _pnlMain
			// 
			this._pnlMain.Controls.Add(this._year);
			this._pnlMain.Controls.Add(this._splitter);
			this._pnlMain.Controls.Add(this._calendar);
			this._pnlMain.Size = new System.Drawing.Size(712, 443);
			// 
			// _pnlSeparator
			// 
			this._pnlSeparator.Size = new System.Drawing.Size(712, 4);
			// 
			// _year
			// 
			this._year.CurrentTime = new System.DateTime(2008, 3, 4, 15, 10, 55, 544);
			this._year.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.SingleMonth;
			this._year.Date = new System.DateTime(2005, 9, 1, 0, 0, 0, 0);
			this._year.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_year.DateTimeFormat")));
			this._year.Dock = System.Windows.Forms.DockStyle.Fill;
			this._year.EndDate = new System.DateTime(2005, 10, 2, 0, 0, 0, 0);
			this._year.Location = new System.Drawing.Point(435, 0);
			this._year.MonthSettings.HeaderStyle = MindFusion.Scheduling.WinForms.MonthHeaderStyles.Title;
			this._year.MonthSettings.MainHeaderHeight = 18;
			this._year.Name = "_year";
			this._year.Size = new System.Drawing.Size(273, 439);
			this._year.TabIndex = 0;
			this._year.Theme = MindFusion.Scheduling.WinForms.ThemeType.Standard;
			this._year.TimetableSettings.MinuteFormat = MindFusion.Scheduling.WinForms.MinuteFormat.Normal;
			this._year.WeekRangeSettings.VisibleRows = 8;
			this._year.DateClick += new System.EventHandler<MindFusion.Scheduling.WinForms.ResourceDateEventArgs>(this._year_DateClick);
			// 
			// _calendar
			// 
			this._calendar.CurrentTime = new System.DateTime(2008, 3, 4, 15, 7, 33, 864);
			this._calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.WeekRange;
			this._calendar.Date = new System.DateTime(2005, 9, 2, 0, 0, 0, 0);
			this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
			this._calendar.Dock = System.Windows.Forms.DockStyle.Left;
			this._calendar.EndDate = new System.DateTime(2005, 10, 2, 0, 0, 0, 0);
			this._calendar.Location = new System.Drawing.Point(0, 0);
			this._calendar.Name = "_calendar";
			this._calendar.Size = new System.Drawing.Size(432, 439);
			this._calendar.TabIndex = 2;
			this._calendar.Theme = MindFusion.Scheduling.WinForms.ThemeType.Standard;
			this._calendar.TimetableSettings.MinuteFormat = MindFusion.Scheduling.WinForms.MinuteFormat.Normal;
			this._calendar.Scroll += new System.EventHandler(this._calendar_Scroll);
			// 
			// _splitter
			// 
			this._splitter.Location = new System.Drawing.Point(432, 0);
			this._splitter.Name = "_splitter";
			this._splitter.Size = new System.Drawing.Size(3, 439);
			this._splitter.TabIndex = 4;
			this._splitter.TabStop = false;
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(712, 533);
			this.Info = resources.GetString("$this.Info");
			this.Name = "MainForm";
			this.Text = "MindFusion.Scheduling Sample: Synchronization";
			this._pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._year)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

    }
    #region Fields

		/// <summary>
		/// Day style added to the overview in the constructor; its From and To are rewritten after
		/// each scroll to mark the large calendar's visible dates.
		/// </summary>
		DateStyle _visibleRangeStyle;

		#endregion
  }
}
