/*
 * Shows a calendar that loads US holidays for the month around its current date and marks them on
 * screen. The holidays array is the shared state: UpdateHolidays refills it when the form is built
 * and each time the visible date changes, and the draw and tooltip handlers only read it. In cell
 * headers, today gets a light wash and a red inset border, holiday dates get a tinted fill, a
 * border and dark red centered text, and tooltips list the titles of every holiday covering the
 * hovered date.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace MindFusion.Scheduling.WinForms.Samples.CS.Holidays
{
	public class MainForm : BaseForm
	{
		MindFusion.HolidayProviders.Holiday[] holidays;

		public MainForm()
		{
			InitializeComponent();
			// Must come before UpdateHolidays, which reads calendar.Date to pick the month;
			// otherwise the designer's fixed date would be used.
			calendar.Date = DateTime.Today;
			UpdateHolidays();
		}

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
		/// This method is required for Windows Forms designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			this.calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this._pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.calendar)).BeginInit();
			this.SuspendLayout();
			// 
			// _pnlInfo
			// 
			this._pnlInfo.Size = new Size(792, 64);
			// 
			// _pnlMain
			// 
			this._pnlMain.Controls.Add(this.calendar);
			this._pnlMain.Size = new Size(792, 483);
			// 
			// _pnlSeparator
			// 
			this._pnlSeparator.Size = new Size(792, 4);
			// 
			// calendar
			// 
			this.calendar.CurrentTime = new System.DateTime(2008, 2, 29, 15, 15, 55, 687);
			this.calendar.CustomDraw = CustomDrawElements.CellHeader;
			this.calendar.Date = new System.DateTime(2010, 11, 1, 0, 0, 0, 0);
			this.calendar.DateTimeFormat = null;
			MindFusion.Scheduling.WinForms.DayOfWeekStyle dayOfWeekStyle1 = new MindFusion.Scheduling.WinForms.DayOfWeekStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			dayOfWeekStyle1.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("dayOfWeekStyle1.Style")));
			MindFusion.Scheduling.WinForms.DayOfWeekStyle dayOfWeekStyle2 = new MindFusion.Scheduling.WinForms.DayOfWeekStyle();
			dayOfWeekStyle2.DayOfWeek = System.DayOfWeek.Saturday;
			dayOfWeekStyle2.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("dayOfWeekStyle2.Style")));
			this.calendar.DayOfWeekStyles.Add(dayOfWeekStyle1);
			this.calendar.DayOfWeekStyles.Add(dayOfWeekStyle2);
			this.calendar.Dock = DockStyle.Fill;
			this.calendar.EndDate = new System.DateTime(2005, 10, 1, 0, 0, 0, 0);
			this.calendar.Location = new Point(0, 0);
			this.calendar.MonthSettings.DaySettings.ShowToday = MindFusion.Scheduling.WinForms.State.Disabled;
			this.calendar.MonthSettings.DaySettings.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("calendar.MonthSettings.DaySettings.Style")));
			this.calendar.MonthSettings.HeaderSpacing = 2;
			this.calendar.MonthSettings.MainHeaderHeight = 48;
			this.calendar.MonthSettings.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("calendar.MonthSettings.Style")));
			this.calendar.MonthSettings.SubHeaderHeight = 32;
			this.calendar.Name = "calendar";
			this.calendar.ShowToolTips = true;
			this.calendar.Size = new Size(788, 479);
			this.calendar.TabIndex = 0;
			this.calendar.Theme = Scheduling.WinForms.ThemeType.LightBrown;
			this.calendar.TooltipDisplaying += new EventHandler<TooltipEventArgs>(this.calendar_TooltipDisplaying);
			this.calendar.Draw += new EventHandler<DrawEventArgs>(this.calendar_Draw);
			this.calendar.VisibleDateChanged += new EventHandler<DateChangedEventArgs>(this.calendar_VisibleDateChanged);
			// 
			// MainForm
			// 
			this.ClientSize = new Size(792, 573);
			this.Info = "This sample demonstrates the use of MindFusion.Scheduling in conjunction with the MindFusion.HolidayProviders.";
			this.Name = "MainForm";
			this.Text = "MindFusion.Scheduling Sample: Holidays";
			this._pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.calendar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private MindFusion.Scheduling.WinForms.Calendar calendar;
		private System.ComponentModel.IContainer components;

		void calendar_Draw(object sender, DrawEventArgs e)
		{
			// Only cell headers reach here because InitializeComponent sets CustomDraw to
			// CellHeader.
			if (e.Element == CustomDrawElements.CellHeader)
			{
				Rectangle r = e.Bounds;
				// Today takes precedence, so a holiday falling today gets only the today
				// highlight.
				if (e.Date.Date == DateTime.Today)
				{
					// highlight today
					using (Brush background = new SolidBrush(Color.FromArgb(100, Color.White)))
					{
						e.Graphics.FillRectangle(background, r);
					}

					using (Pen border = new Pen(Color.Red, 3))
					{
						border.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
						e.Graphics.DrawRectangle(border, r);
					}
				}
				else
				{
					// highlight bank Holidays
					if (holidays != null && holidays.Length > 0)
					{
						bool isHoliday = false;
						foreach (MindFusion.HolidayProviders.Holiday holiday in this.holidays)
						{
							// Both ends are inclusive and compared on the date part, so a one-day
							// holiday with Date equal to EndDate matches that day.
							if (holiday.Date <= e.Date.Date && e.Date.Date <= holiday.EndDate)
							{
								isHoliday = true;
								break;
							}
						}

						if (isHoliday)
						{
							using (Brush background = new SolidBrush(Color.FromArgb(128, Color.LightSteelBlue)))
								e.Graphics.FillRectangle(background, r);

							using (Pen border = new Pen(Color.FromArgb(192, Color.SlateGray)))
							{
								Rectangle borderRect = r;
								// With a one-pixel pen, DrawRectangle covers width+1 by height+1
								// pixels, so shrinking by one keeps the right and bottom edges
								// inside the cell.
								borderRect.Width -= 1;
								borderRect.Height -= 1;
								e.Graphics.DrawRectangle(border, borderRect);
							}

							using (StringFormat format = new StringFormat())
							{
								format.Alignment = StringAlignment.Center;
								format.LineAlignment = StringAlignment.Center;
								using (Brush foreground = new SolidBrush(Color.FromArgb(192, 0, 0)))
									e.Graphics.DrawString(
										e.Text,
										e.Style.HeaderFont,
										foreground,
										new RectangleF(r.X, r.Y, r.Width, r.Height),
										format);
							}
						}
					}
				}
			}
		}

		private void calendar_TooltipDisplaying(object sender, TooltipEventArgs e)
		{
			StringBuilder tip = new StringBuilder();
			if (this.holidays != null && this.holidays.Length > 0)
			{
				foreach (MindFusion.HolidayProviders.Holiday holiday in this.holidays)
				{
					if (holiday.Date <= e.Time.Date && e.Time.Date <= holiday.EndDate)
					{
						// Several holidays on one date go on separate lines; with none the tooltip
						// text is empty.
						if (tip.Length > 0)
							tip.AppendLine();
						tip.Append(holiday.Title);
					}
				}
			}

			e.Tooltip = tip.ToString();
		}

		private void calendar_VisibleDateChanged(object sender, DateChangedEventArgs e)
		{
			UpdateHolidays();
		}

		private void UpdateHolidays()
		{
			DateTime visibleDate = calendar.Date;
			// For a date of 2010-11-17 the range is 2010-11-01 through 2010-11-30.
			DateTime from = new DateTime(visibleDate.Year, visibleDate.Month, 1);
			DateTime to = new DateTime(visibleDate.Year, visibleDate.Month,
				DateTime.DaysInMonth(visibleDate.Year, visibleDate.Month));
			MindFusion.HolidayProviders.USHolidayProvider provider =
				new MindFusion.HolidayProviders.USHolidayProvider();
			this.holidays = provider.GetHolidays(from, to);
		}
	}
}
