/*
 * Shows a week-range calendar that scrolls past its set range: when an arrow-click scroll cannot
 * move any further, the VScroll handler shifts the whole range by a week.
 */
namespace MindFusion.Scheduling.WinForms.Samples.CS.UnlimitedScrolling
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class MainForm : BaseForm
	{
		private MindFusion.Scheduling.WinForms.Calendar _calendar;
		private System.ComponentModel.Container components;

		public MainForm()
		{
			InitializeComponent();
		}

		private void _calendar_VScroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// A small decrement that leaves the position unchanged means the view is already at
			// the top, so both ends move back seven days together and a 91-day range keeps its
			// length.
			if (e.Type == ScrollEventType.SmallDecrement && 
				e.NewValue == this._calendar.VScrollPos)
			{
				this._calendar.Date -= TimeSpan.FromDays(7);
				this._calendar.EndDate -= TimeSpan.FromDays(7);
			}

			// At the bottom, the same check moves both ends forward a week.
			if (e.Type == ScrollEventType.SmallIncrement &&
				e.NewValue == this._calendar.VScrollPos)
			{
				this._calendar.Date += TimeSpan.FromDays(7);
				this._calendar.EndDate += TimeSpan.FromDays(7);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this._calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this._pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
			this.SuspendLayout();
			// 
			// _pnlMain
			// 
			this._pnlMain.Controls.Add(this._calendar);
			// 
			// _calendar
			// 
			this._calendar.CurrentTime = new System.DateTime(2008, 3, 4, 15, 24, 19, 820);
			this._calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.WeekRange;
			this._calendar.Date = new System.DateTime(2006, 9, 28, 0, 0, 0, 0);
			this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
			this._calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this._calendar.EndDate = new System.DateTime(2006, 12, 28, 0, 0, 0, 0);
			this._calendar.Location = new System.Drawing.Point(0, 0);
			this._calendar.Name = "_calendar";
			this._calendar.Selection.SelectedElementsStyle = ((MindFusion.Scheduling.Style)(resources.GetObject("_calendar.Selection.SelectedElementsStyle")));
			this._calendar.Size = new System.Drawing.Size(628, 519);
			this._calendar.TabIndex = 0;
			this._calendar.Theme = MindFusion.Scheduling.WinForms.ThemeType.LightBrown;
			this._calendar.WeekRangeSettings.DayDistance = 2;
			this._calendar.VScroll += new System.Windows.Forms.ScrollEventHandler(this._calendar_VScroll);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(632, 613);
			this.Info = resources.GetString("$this.Info");
			this.Name = "MainForm";
			this.Text = "MindFusion.Scheduling Sample: Unlimited Scrolling";
			this._pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
