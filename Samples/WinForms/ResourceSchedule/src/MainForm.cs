/*
 * Builds a scheduling sample whose calendar shows a resource view grouped by resource, with eight
 * resources and a run of all-day appointments on the first one. The constructor creates the
 * resources, stores a ColorData in each Tag, and adds the appointments. calendar_Draw then reads
 * those tags and the two StringFormat fields to custom-draw row headers, timeline cells, weekend
 * separators and a priority marker. Only the elements listed in the CustomDraw flags set in
 * InitializeComponent reach that handler. IsSecondWeekend is shared by the timeline-cell and
 * item-area branches.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

using MindFusion.Drawing;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;

namespace MindFusion.Scheduling.WinForms.Samples.CS.ResourceSchedule
{
	/// <summary>
	/// Places the calendar inside the base form's _pnlMain panel and attaches the Draw and
	/// ItemTooltipDisplaying handlers during InitializeComponent.
	/// </summary>
	public class MainForm : BaseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Calendar calendar;
		/// <summary>
		/// Centres text both ways; used for header bands and for the rotated day labels.
		/// </summary>
		private System.Drawing.StringFormat centered;
		/// <summary>
		/// Left-aligns and vertically centres text; used only for week labels.
		/// </summary>
		private System.Drawing.StringFormat leftAligned;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this._pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.calendar)).BeginInit();
			this.SuspendLayout();
			// 
			// _pnlMain
			// 
			this._pnlMain.Controls.Add(this.calendar);
			// 
			// calendar
			// 
			this.calendar.CurrentTime = new System.DateTime(2009, 3, 4, 14, 47, 2, 133);
			this.calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.ResourceView;
			this.calendar.CustomDraw = MindFusion.Scheduling.WinForms.CustomDrawElements.ResourceViewRowHeader | MindFusion.Scheduling.WinForms.CustomDrawElements.ResourceViewTimelineCell | MindFusion.Scheduling.WinForms.CustomDrawElements.ResourceViewItems | MindFusion.Scheduling.WinForms.CustomDrawElements.ResourceViewItem;
			this.calendar.Date = new System.DateTime(2007, 6, 1, 0, 0, 0, 0);
			this.calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("calendar.DateTimeFormat")));
			this.calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calendar.EndDate = new System.DateTime(2007, 8, 1, 0, 0, 0, 0);
			this.calendar.GroupType = MindFusion.Scheduling.WinForms.GroupType.GroupByResources;
			this.calendar.ItemSettings.MoveBandSize = 0;
			this.calendar.ItemSettings.ResizeBandSize = 0;
			this.calendar.Location = new System.Drawing.Point(0, 0);
			this.calendar.Name = "calendar";
			this.calendar.ResourceViewSettings.BottomTimelineSettings.Format = "d-MMM-yy";
			this.calendar.ResourceViewSettings.BottomTimelineSettings.Size = 75;
			this.calendar.ResourceViewSettings.BottomTimelineSettings.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("calendar.ResourceViewSettings.BottomTimelineSettings.Style")));
			this.calendar.ResourceViewSettings.ExpandableRows = MindFusion.Scheduling.WinForms.State.Enabled;
			this.calendar.ResourceViewSettings.GridStyle = MindFusion.Drawing.LineStyle.Dot;
			this.calendar.ResourceViewSettings.InnerGridStyle = MindFusion.Drawing.LineStyle.Dot;
			this.calendar.ResourceViewSettings.LaneSize = 60;
			this.calendar.ResourceViewSettings.MiddleTimelineSettings.Format = "Week";
			this.calendar.ResourceViewSettings.MiddleTimelineSettings.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("calendar.ResourceViewSettings.MiddleTimelineSettings.Style")));
			this.calendar.ResourceViewSettings.MiddleTimelineSettings.TickSize = 24;
			this.calendar.ResourceViewSettings.MiddleTimelineSettings.Unit = MindFusion.Scheduling.WinForms.TimeUnit.Day;
			this.calendar.ResourceViewSettings.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("calendar.ResourceViewSettings.Style")));
			this.calendar.ResourceViewSettings.TimelineScale = 40;
			this.calendar.ResourceViewSettings.ViewStyle = MindFusion.Scheduling.WinForms.ResourceViewStyle.Lanes;
			this.calendar.Selection.SelectedElementsStyle = ((MindFusion.Scheduling.Style)(resources.GetObject("calendar.Selection.SelectedElementsStyle")));
			this.calendar.ShowToolTips = true;
			this.calendar.Size = new System.Drawing.Size(628, 519);
			this.calendar.TabIndex = 0;
			this.calendar.Draw += new System.EventHandler<DrawEventArgs>(this.calendar_Draw);
			this.calendar.ItemTooltipDisplaying += new System.EventHandler<ItemTooltipEventArgs>(this.calendar_ItemTooltipDisplaying);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(632, 613);
			this.Info = ((string)(resources.GetObject("$this.Info")));
			this.Name = "MainForm";
			this.Text = "MindFusion.Scheduling Sample: Resource Schedule";
			this._pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.calendar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}

		public MainForm()
		{
			// This must run first, because it creates the calendar that the resource and
			// appointment code below uses.
			this.InitializeComponent();

			centered = new StringFormat();
			centered.Alignment = StringAlignment.Center;
			centered.LineAlignment = StringAlignment.Center;

			leftAligned = new StringFormat();
			leftAligned.Alignment = StringAlignment.Near;
			leftAligned.LineAlignment = StringAlignment.Center;

			ColorData cdata = null;

			// Helpdesk
			MindFusion.Scheduling.Resource r = null;

			r = new MindFusion.Scheduling.Resource();
			r.Name = "Helpdesk\nTeam-North\nJODO";
			this.calendar.Resources.Add(r);

			// Each ColorData starts as black text on white, so here only bands 1 and 3 get a
			// background; the middle band stays white.
			cdata = new ColorData();
			cdata.HeaderBack1 = Color.FromArgb(192, 192, 192);
			cdata.HeaderBack3 = Color.Yellow;
			r.Tag = cdata;

			// Installation
			r = new MindFusion.Scheduling.Resource();
			r.Name = "Installation\nTeam-North\nMAMU";
			this.calendar.Resources.Add(r);

			cdata = new ColorData();
			cdata.HeaderBack1 = Color.FromArgb(0, 255, 0);
			cdata.HeaderBack3 = Color.Yellow;
			r.Tag = cdata;

			// Intervention
			r = new MindFusion.Scheduling.Resource();
			r.Name = "Intervention\nTeam-North\nPESM";
			this.calendar.Resources.Add(r);

			cdata = new ColorData();
			cdata.HeaderBack1 = Color.Yellow;
			cdata.HeaderBack3 = Color.Yellow;
			r.Tag = cdata;

			// OFFICE
			r = new MindFusion.Scheduling.Resource();
			r.Name = "OFFICE\nTeam-North\nLIRO";
			this.calendar.Resources.Add(r);

			cdata = new ColorData();
			cdata.HeaderBack1 = Color.Red;
			cdata.HeaderBack3 = Color.Yellow;
			// White text on the first band contrasts with the red background.
			cdata.HeaderFore1 = Color.White;
			r.Tag = cdata;

			// Training
			r = new MindFusion.Scheduling.Resource();
			r.Name = "Training\nTeam-North\nKAGR";
			this.calendar.Resources.Add(r);

			cdata = new ColorData();
			cdata.HeaderBack1 = Color.FromArgb(255, 0, 255);
			cdata.HeaderBack3 = Color.Yellow;
			cdata.HeaderFore1 = Color.White;
			r.Tag = cdata;

			// Exhibition 			
			r = new MindFusion.Scheduling.Resource();
			r.Name = "Exhibition\nTeam-North\nMiller";
			this.calendar.Resources.Add(r);

			cdata = new ColorData();
			cdata.HeaderBack1 = Color.FromArgb(0, 0, 255);
			cdata.HeaderBack3 = Color.FromArgb(0, 255, 255);
			cdata.HeaderFore1 = Color.White;
			r.Tag = cdata;

			// Maintenance
			r = new MindFusion.Scheduling.Resource();
			r.Name = "Maintenance\nTeam-North\nFisher";
			this.calendar.Resources.Add(r);

			cdata = new ColorData();
			cdata.HeaderBack1 = Color.FromArgb(51, 153, 102);
			cdata.HeaderBack3 = Color.FromArgb(0, 255, 255);
			cdata.HeaderFore1 = Color.White;
			r.Tag = cdata;

			// Hotline
			r = new MindFusion.Scheduling.Resource();
			r.Name = "Hotline\nTeam-North\nWalker";
			this.calendar.Resources.Add(r);

			cdata = new ColorData();
			cdata.HeaderBack1 = Color.Black;
			cdata.HeaderBack3 = Color.FromArgb(0, 255, 255);
			cdata.HeaderFore1 = Color.White;
			r.Tag = cdata;

			// The first appointment covers 10 to 15 June on resource 0.
			MindFusion.Scheduling.Appointment  appointment = null;
			appointment = new MindFusion.Scheduling.Appointment();
			appointment.StartTime = new DateTime(2007, 6, 10);
			appointment.EndTime = new DateTime(2007, 6, 15);
			appointment.AllDayEvent = true;
			appointment.HeaderText = "TN014201";
			appointment.Resources.Add(this.calendar.Resources[0]);
			appointment.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(0, 255, 0));
			appointment.SelectedStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(0, 255, 0));
			appointment.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			appointment.SelectedStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			this.calendar.Schedule.Items.Add(appointment);

			// This adds five one-day Holiday items after the first appointment. For i=0 the item
			// runs 15 to 16 June, and for i=4 it runs 19 to 20 June. Style and SelectedStyle get
			// the same values, so selecting an item does not change how it looks.
			for(int i=0; i<5; i++)
			{
				appointment = new MindFusion.Scheduling.Appointment();
				appointment.StartTime = new DateTime(2007, 6, 15+i);
				appointment.EndTime = new DateTime(2007, 6, 16+i);
				appointment.AllDayEvent = true;
				appointment.HeaderText = "Holiday";
				appointment.Resources.Add(this.calendar.Resources[0]);
				appointment.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(255, 0, 0));
				appointment.SelectedStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(255, 0, 0));
				appointment.Style.HeaderTextColor = Color.White;
				appointment.SelectedStyle.HeaderTextColor = Color.White;
				appointment.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
				appointment.SelectedStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
				this.calendar.Schedule.Items.Add(appointment);
			}
		}

		/// <summary>
		/// Branches on e.Element to the row header, timeline cell, item area or single item; other
		/// elements are left untouched.
		/// </summary>
		private void calendar_Draw(object sender, DrawEventArgs e)
		{
			if(e.Element == CustomDrawElements.ResourceViewRowHeader)
			{
				MindFusion.Scheduling.Resource resource = e.Resource;
				ColorData cdata = resource.Tag as ColorData;
							
				Rectangle bounds = e.Bounds;				
				GraphicsEx graphics = e.Graphics;

				// A row with zero height has nothing to paint.
				if(bounds.Height == 0)
					return;

				string[] lines = resource.Name.Split('\n');
				// Splits the header into a top quarter, a second quarter and the remainder. A
				// height of 61 gives 15, 15 and 31, because integer division leaves the spare
				// pixels to the third band.
				Rectangle[] bands = new Rectangle[3];
				bands[0] = bounds;
				bands[0].Height = bounds.Height / 4; ;
				bands[1] = bounds;
				bands[1].Y = bands[0].Y + bands[0].Height;
				bands[1].Height = bounds.Height / 4;
				bands[2] = bounds;
				bands[2].Y = bands[1].Y + bands[1].Height;
				bands[2].Height = bounds.Bottom - bands[2].Y;

				// Index i pairs band i with name line i and colour pair i.
				Color[] backcolors = new Color[] {cdata.HeaderBack1, cdata.HeaderBack2, cdata.HeaderBack3};
				Color[] forecolors = new Color[] {cdata.HeaderFore1, cdata.HeaderFore2, cdata.HeaderFore3};

				for(int i=0; i<3; i++)
				{
					// Skips empty bands. When bounds.Height is below 4, the first two bands have
					// zero height.
					if(bands[i].Height == 0)
						continue;

					System.Drawing.SolidBrush backBrush = new System.Drawing.SolidBrush(backcolors[i]);
					System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush(forecolors[i]);

					graphics.FillRectangle(backBrush, bands[i]);
					graphics.DrawString(lines[i],
										e.Style.HeaderFont,
										foreBrush,
										bands[i],
										centered);

					// Right and bottom borders sit at Right-1 and Bottom-1, so they stay inside
					// the band.
					graphics.DrawLine(Pens.Black, bands[i].Right-1, bands[i].Top, bands[i].Right-1, bands[i].Bottom - 1);
					graphics.DrawLine(Pens.Black, bands[i].Left, bands[i].Bottom-1, bands[i].Right-1, bands[i].Bottom - 1);

					
					// Both brushes are created for each band and disposed before the next
					// iteration.
					foreBrush.Dispose();
					backBrush.Dispose();
				}
			}
			else if(e.Element == CustomDrawElements.ResourceViewTimelineCell)
			{
				Rectangle bounds = e.Bounds;
				string text = e.Text;
				bool week = false;
				CultureInfo info = this.calendar.Culture;
				

				// "Week" is the middle timeline's Format, so its cells arrive with that text,
				// which is replaced by a week number. Every other cell is drawn rotated.
				if(e.Text == "Week")
				{
					week = true;
					// With CalendarWeekRule.FirstDay, week 1 is the week that contains 1 January.
					int weeknumber = info.Calendar.GetWeekOfYear(e.Date, CalendarWeekRule.FirstDay, info.DateTimeFormat.FirstDayOfWeek);
					text = string.Format("week {0}", weeknumber);
				}

				System.Drawing.Brush backBrush = Brushes.White;
				// Today's cell is orange, either weekend day is silver, and all other cells are
				// white.
				if(e.Date == DateTime.Now.Date)
					backBrush = Brushes.Orange;
				else if(e.Date.DayOfWeek == this.calendar.FirstWeekendDay ||
						this.IsSecondWeekend(e.Date))
					backBrush = Brushes.Silver;
				e.Graphics.FillRectangle(backBrush, bounds);

				e.Graphics.DrawLine(Pens.Silver, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);

				System.Drawing.Brush foreBrush = new System.Drawing.SolidBrush(e.Style.HeaderTextColor);
				Rectangle textBounds = bounds;
				GraphicsState oldState = null;
				if(!week)
				{
					// Width and height are swapped so that, after rotation, the text runs along
					// the cell's height.
					textBounds = new Rectangle(bounds.X, bounds.Y, bounds.Height, bounds.Width);

					// Saves the state so the rotation can be undone once the text is drawn.
					oldState = e.Graphics.Save();
					
					// Both branches give half of textBounds.Width, which is bounds.Height. Rotating 270
					// degrees about (Left + h/2, Top + h/2) maps the swapped rectangle exactly
					// onto bounds. For example, a 24x75 cell gives a 75x24 text rectangle, an
					// offset of 37.5, and the text lands back inside the 24x75 cell.
					float rotateOffset = 0f;
					if(textBounds.Width > textBounds.Height)
						rotateOffset = Math.Max(textBounds.Width, textBounds.Height) / 2f;
					else
						rotateOffset = Math.Min(textBounds.Width, textBounds.Height) / 2f;

					// Translating, rotating and translating back turns the drawing about the
					// chosen point instead of the origin.
					e.Graphics.TranslateTransform(textBounds.Left + rotateOffset, textBounds.Top + rotateOffset);
					e.Graphics.RotateTransform(270);
					e.Graphics.TranslateTransform(-textBounds.Left - rotateOffset, -textBounds.Top - rotateOffset);
				}
				// Week labels use leftAligned and day labels use centered.
				e.Graphics.DrawString(text, 
									  e.Style.HeaderFont,
									  foreBrush,
					new RectangleF(textBounds.X,	textBounds.Y, textBounds.Width, textBounds.Height),
									  week ? leftAligned : centered);

				if(!week)
					e.Graphics.Restore(oldState);

				foreBrush.Dispose();
			}
			else if(e.Element == CustomDrawElements.ResourceViewItems)
			{
				// A silver line on the right edge marks the end of the weekend in the item area.
				if(this.IsSecondWeekend(e.Date))
					e.Graphics.DrawLine(Pens.Silver, e.Bounds.Right-1, e.Bounds.Top, e.Bounds.Right-1, e.Bounds.Bottom);
			}
			else if(e.Element == CustomDrawElements.ResourceViewItem && e.Item.Priority > 0)
			{
				// Draws a red right triangle with 7-pixel legs in the item's top-right corner when
				// Priority is above zero.
				Rectangle r = e.Bounds;
				Point[] pts = new Point[]{new Point(r.Right - 8, r.Top + 1),
					new Point(r.Right - 1, r.Top + 1),
					new Point(r.Right - 1, r.Top + 8)};

				e.Graphics.FillPolygon(Brushes.Red, pts);
			}
		}

		private void calendar_ItemTooltipDisplaying(object sender, ItemTooltipEventArgs e)
		{
			// Replaces the default tooltip with text built from the item's header.
			e.Tooltip = "This is a custom tooltip for item " + e.Item.HeaderText;
		}

		private bool IsSecondWeekend(DateTime date)
		{
			// Takes the day after FirstWeekendDay, wrapping modulo the 7 DayOfWeek values. For
			// example, Saturday (6) plus 1 gives 7, and 7 % 7 is 0, which is Sunday.
			return (int)date.DayOfWeek == 
				((int)this.calendar.FirstWeekendDay + 1) % Enum.GetValues(typeof(DayOfWeek)).Length;
		}	
	}

	/// <summary>
	/// Holds foreground and background colours for the three header bands; suffix 1 is the top
	/// band.
	/// </summary>
	class ColorData
	{
		public Color HeaderFore1;
		public Color HeaderBack1;

		public Color HeaderFore2;
		public Color HeaderBack2;

		public Color HeaderFore3;
		public Color HeaderBack3;

		/// <summary>
		/// The defaults give black text on white for every band, so callers set only the colours
		/// that differ.
		/// </summary>
		public ColorData()
		{
			this.HeaderFore1 = Color.Black;
			this.HeaderFore2 = Color.Black;
			this.HeaderFore3 = Color.Black;
			
			HeaderBack1 = Color.White;
			HeaderBack2 = Color.White;
			HeaderBack3 = Color.White;
		}
	}	
}
