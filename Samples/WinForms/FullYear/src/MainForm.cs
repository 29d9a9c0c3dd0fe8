/*
 * Shows a scheduling calendar as a horizontal list of twelve month cells, starting January 2009,
 * where each cell holds one row per day of its month. The Draw handler paints those rows: a day
 * initial and day number in the cell header, and a bottom line in the contents. Row height matches
 * item size plus spacing, so the rows line up with item lanes. New items are made single-day and
 * locked at both ends. ItemModifying refuses any move into a lane past the new month's last day.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;

namespace MindFusion.Scheduling.WinForms.Samples.CS.FullYear
{
	public class MainForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private Calendar calendar;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on the explicit Dispose path, not from the
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this.calendar.BeginInit();
			this.SuspendLayout();
			// 
			// calendar
			// 
			this.calendar.CurrentView = CalendarView.List;
			this.calendar.CustomDraw = ((MindFusion.Scheduling.WinForms.CustomDrawElements)(
			(MindFusion.Scheduling.WinForms.CustomDrawElements.CellHeader
			| MindFusion.Scheduling.WinForms.CustomDrawElements.CellContents)));
			this.calendar.Date = new System.DateTime(2009, 1, 1, 0, 0, 0, 0);
			this.calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("calendar.DateTimeFormat")));
			this.calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calendar.EndDate = new System.DateTime(2009, 8, 28, 0, 0, 0, 0);
			this.calendar.ItemSettings.Padding = 1;
			this.calendar.ListViewSettings.CellSettings.FirstDayOfMonthFormat = "  ";
			this.calendar.ListViewSettings.CellSettings.FirstDayOfYearFormat = "  ";
			this.calendar.ListViewSettings.CellSettings.GeneralFormat = "  ";
			this.calendar.ListViewSettings.CellSettings.HeaderSize = 36;
			this.calendar.ListViewSettings.CellSettings.ShowToday = MindFusion.Scheduling.WinForms.State.Disabled;
			this.calendar.ListViewSettings.CellUnits = MindFusion.Scheduling.WinForms.TimeUnit.Month;
			this.calendar.ListViewSettings.HeaderSize = 24;
			this.calendar.ListViewSettings.NumberOfCells = 12;
			this.calendar.ListViewSettings.OddWeeksBrush = new MindFusion.Drawing.SolidBrush("#FFE1E1E1");
			this.calendar.ListViewSettings.Orientation = MindFusion.Scheduling.WinForms.Orientation.Horizontal;
			// The library does not rotate the list's header texts (was: ListViewSettings.RotateHeaderTexts = State.False).
			this.calendar.ListViewSettings.TitleFormat = "MMMM";
			this.calendar.ListViewSettings.VisibleCells = 12;
			this.calendar.Location = new System.Drawing.Point(0, 0);
			this.calendar.Name = "calendar";
			this.calendar.Selection.AllowMultiple = MindFusion.Scheduling.WinForms.State.Disabled;
			this.calendar.Size = new System.Drawing.Size(1030, 659);
			this.calendar.TabIndex = 0;
			this.calendar.Theme = MindFusion.Scheduling.WinForms.ThemeType.Standard;
			this.calendar.ItemModifying += new System.EventHandler<MindFusion.Scheduling.WinForms.ItemModifyConfirmEventArgs>(this.calendar_ItemModifying);
			this.calendar.Draw += new System.EventHandler<MindFusion.Scheduling.WinForms.DrawEventArgs>(this.calendar_Draw);
			this.calendar.ItemCreated += new System.EventHandler<MindFusion.Scheduling.ItemEventArgs>(this.calendar_ItemCreated);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1030, 659);
			this.Controls.Add(this.calendar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MindFusion.Scheduling Sample: Full Year";
			this.calendar.EndInit();
			this.ResumeLayout(false);

		}
		
		public MainForm()
		{
			InitializeComponent();

			this.calendar.ListViewSettings.FreeDrag = State.Enabled;
		}

		private void calendar_Draw(object sender, DrawEventArgs e)
		{
			MindFusion.Scheduling.Painter painter = new MindFusion.Scheduling.Painter(e.Graphics);

			DateTime date = e.Date;

			if (e.Element == CustomDrawElements.CellHeader ||
				e.Element == CustomDrawElements.CellContents)
			{
				// The previous clip is kept so that drawing outside this cell is not limited
				// afterwards.
				Region oldClip = e.Graphics.Clip;
				// The clip is in device coordinates, the bounds in the graphics' scrolled ones.
				Region newClip = new Region(new Rectangle(e.Bounds.X + e.Graphics.Scroll.X,
					e.Bounds.Y + e.Graphics.Scroll.Y, e.Bounds.Width, e.Bounds.Height));
				e.Graphics.Clip = newClip;

				// One row per day, each as tall as an item lane, so row n sits beside lane n.
				int itemSize = this.calendar.ItemSettings.Size + this.calendar.ItemSettings.Spacing;
				// Rows stop at the cell bottom or at month end, whichever is first; in a 28-day
				// month the break fires after day index 27.
				for (int y = e.Bounds.Top, day = 0; y < e.Bounds.Bottom; 
					y += itemSize, ++day)
				{
					Rectangle rect = new Rectangle(
						e.Bounds.Left, y, e.Bounds.Width, itemSize);

					// draw current day
					if (e.Element == CustomDrawElements.CellHeader)
					{
						painter.FillHeaderBackground(rect,
							this.calendar.ListViewSettings.Style);

						painter.DrawHeaderBorder(rect,
							this.calendar.ListViewSettings.Style);

						DateTime current = date.Add(TimeSpan.FromDays(day));

						// Only the first letter of the abbreviated day name is shown.
						string name = this.calendar.DateTimeFormat.AbbreviatedDayNames[
							(int)current.DayOfWeek].Substring(0, 1);

						painter.DrawHeaderText(
							string.Format("{0}, {1}", name, current.Day),
							rect, e.Style);
					}
					else
					{
						painter.DrawBorderBottomLine(rect,
							e.Style, false, false);
					}
				
					// break after drawing content of last day of the month
					if (day + 1 >= DateTime.DaysInMonth(date.Year, date.Month))
						break;
				}

				// The created region is disposed only after the old clip is back in place.
				e.Graphics.Clip = oldClip;
				newClip.Dispose();
			}
		}

		private void calendar_ItemModifying(object sender, ItemModifyConfirmEventArgs e)
		{
			// Lanes stand for days of the month, so a lane number above the day count of the new
			// start month is refused. For example, lane 30 in February is rejected.
			// Lanes count from 0, so lane 28 is the 29th day: >= refuses it in a 28-day February.
			if (e.NewListLane >= DateTime.DaysInMonth(e.NewStartTime.Year, e.NewStartTime.Month))
				e.Confirm = false;
		}

		private void calendar_ItemCreated(object sender, ItemEventArgs e)
		{
			// single day appointments only
			e.Item.EndTime = e.Item.StartTime;
			// With both ends locked, an item can only be moved, and ItemModifying checks the lane
			// it moves to.
			e.Item.AllowChangeStart = false;
			e.Item.AllowChangeEnd = false;
		}
	}
}
