using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;

namespace MindFusion.Scheduling.WinForms.Samples.CS.Zones
{
    /// <summary>
    /// Timetable form that keeps zones, which are time ranges tagged with a kind. Events are
    /// created only inside a zone, and they move only within zones of their own kind.
    /// </summary>
    public class MainForm : BaseForm
    {
		private Panel _pnlButtons;
		private Button _btnDefineZoneA;
		private Button _btnDefineZoneB;
		private Button _btnDeleteZone;
		private Calendar _calendar;
		private Label line;

    	/// <summary>
    	/// Holds only Zone objects. AddZone keeps them pairwise non-intersecting.
    	/// </summary>
    	private ArrayList _zones = new ArrayList();

        public MainForm()
        {
			InitializeComponent();

			// Interactively created items are ZoneEvent instances, so the handlers below can cast
			// to it.
			_calendar.InteractiveItemType = typeof(ZoneEvent);
        }

		private void _btnDefineZoneA_Click(object sender, EventArgs e)
		{
			AddZone(true);
		}

		private void _btnDefineZoneB_Click(object sender, EventArgs e)
		{
			AddZone(false);
		}

		/// <summary>
		/// Removes every zone that intersects any selected range, together with every schedule item
		/// that intersects a removed zone.
		/// </summary>
		private void _btnDeleteZone_Click(object sender, EventArgs e)
		{
			int i=0;
			// i advances only when nothing was removed, because RemoveAt shifts the next zone into
			// slot i.
			while(i < _zones.Count)
			{
				Zone zone = _zones[i] as Zone;

				bool match = false;
				// Ranges is a flat list of pairs: index s is a start and s + 1 is its end.
				for(int s=0; s < _calendar.Selection.Ranges.Count; s += 2)
				{
					DateTime start = _calendar.Selection.Ranges[s];
					DateTime end = _calendar.Selection.Ranges[s + 1];
					if (Intersect(zone.Start, zone.End, start, end))
					{
						_zones.RemoveAt(i);
						match = true;

						int itemIndex=0;
						while(itemIndex < _calendar.Schedule.Items.Count)
						{
							Item evt = _calendar.Schedule.Items[itemIndex];
							if (Intersect(zone.Start, zone.End, evt.StartTime, evt.EndTime))
								_calendar.Schedule.Items.RemoveAt(itemIndex);
							else
								itemIndex++;
						}

						// This zone is already removed, so the remaining ranges are not checked
						// against it.
						break;
					}
				}

				if (!match)
					i++;
			}

			_calendar.Selection.Reset();
		}

		private void _calendar_Draw(object sender, MindFusion.Scheduling.WinForms.DrawEventArgs e)
		{
			// custom-draws the day overlay in each timetable cell
			if (e.Element == MindFusion.Scheduling.WinForms.CustomDrawElements.TimetableCell)
			{
				// determine the date and time associated with the current day overlay
				DateTime cellDateTime = e.Date + e.StartTime;
				// The cell covers cellDateTime up to cellDateTimeEnd. For example, 09:00 with a
				// 30-minute CellTime gives 09:00 to 09:30.
				DateTime cellDateTimeEnd = cellDateTime + _calendar.TimetableSettings.CellTime;

				// discover if the current cell-interval is part of some zone, 
				// which cell-interval bounde the zone, and ot which type is the zone
				bool inZone = false, beginsZone = false, endsZone = false, zoneType = false;
				foreach (Zone zone in _zones)
				{
					if (zone.Start == cellDateTime)
					{
						inZone = true;
						zoneType = zone.Type;
						beginsZone = true;
					}

					if (zone.End == cellDateTimeEnd)
					{
						inZone = true;
						zoneType = zone.Type;
						endsZone = true;
					}

					// Catches cells whose start or end lies strictly inside a zone. Exact edge
					// matches are handled above and also set the borders.
					if (zone.Start < cellDateTime && cellDateTime < zone.End || zone.Start < cellDateTimeEnd && cellDateTimeEnd < zone.End)
					{
						inZone = true;
						zoneType = zone.Type;
					}
				}
		
				// discover if the current cell-interval is in a selected range
				bool isSelected = false;
				// Only the cell's start time is tested against the selection.
				if (_calendar.Selection.Contains(cellDateTime)) 
					isSelected = true;

				System.Drawing.Rectangle r = e.Bounds;
				MindFusion.Drawing.GraphicsEx g = e.Graphics;

				Pen pn = new Pen(e.Style.LineColor, 0.0f);

				// draw zone area
				if (inZone)
				{
					Brush br = new SolidBrush(Color.FromArgb(20, 255, 255, 255));
					Brush zoneTypeBrush = null;

					// the zone of type <true> will be drawn in goldenrod
					// the zone of type <false> will be drawn in steelblue
					if (zoneType)
						zoneTypeBrush = new SolidBrush(Color.FromArgb(75, Color.Goldenrod));
					else
						zoneTypeBrush = new SolidBrush(Color.FromArgb(75, Color.LightSteelBlue));

					g.FillRectangle(br, r);

					// the cells that are part of zones will have a wide mark on the left 
					// so that the step to define/delete zone is clearly visible
					g.FillRectangle(zoneTypeBrush, r.Left + 1, r.Top, 30, r.Height);

					// left and rightand border
					g.DrawLine(pn, r.Left + 30, r.Top, r.Left + 30, r.Bottom - 1);
					g.DrawLine(pn, r.Left, r.Top, r.Left, r.Bottom - 1);
					g.DrawLine(pn, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);

					// draw top border if the cell-interval marks the beginning of a zone
					if (beginsZone)
						g.DrawLine(pn, r.Left, r.Top, r.Right - 1, r.Top);

					// draw bottom border if the cell-interval marks the end of a zone
					if (endsZone)
						g.DrawLine(pn, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);

					br.Dispose();
					zoneTypeBrush.Dispose();
				}

				// draw selection
				Brush selCover = new SolidBrush(Color.FromArgb(40, 0, 0, 0));
		
				if (isSelected)
				{
					// discovers whether the cell-interval is at the begining or at the end of any selected range
					bool selbegin = false, selend = false;
					// Same flat start/end pair layout as in Ranges above.
					for (int i = 0; i < _calendar.Selection.Ranges.Count; i = i + 2)
					{
						DateTime selStart = _calendar.Selection.Ranges[i];
						DateTime selEnd = _calendar.Selection.Ranges[i + 1];

						if (cellDateTime == selStart)
							selbegin = true;

						if (cellDateTimeEnd == selEnd)
							selend = true;
					}

					g.FillRectangle(selCover, r);

					// selection border
					g.DrawLine(pn, r.Left, r.Top, r.Left, r.Bottom - 1);
 					g.DrawLine(pn, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);

					if (selbegin)
						g.DrawLine(pn, r.Left, r.Top, r.Right - 1, r.Top);

					if (selend)
						g.DrawLine(pn, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
				}

				selCover.Dispose();
				pn.Dispose();
			}
		}

		// restricts item creating only at zone areas
		private void _calendar_ItemCreating(object sender, MindFusion.Scheduling.WinForms.ItemConfirmEventArgs e)
		{
			// get the date and time of the new item
			DateTime itemStart = e.Item.StartTime;
			DateTime itemEnd = e.Item.EndTime;

			// see if any zone contains the  new item
			bool found = false;
			foreach (Zone zone in _zones)
			{
				// The new item must lie wholly within one zone. Touching the zone's edges is
				// allowed.
				if (zone.Start <= itemStart && itemEnd <= zone.End)
				{
					found = true;
					break;
				}
			}

			// if the new item isn't inside any zone, drop it
			if (!found)
			{
				MessageBox.Show("Events cannot be created outside zones.");
				e.Confirm = false;
			}
		}

		// make sure the item doesn't fall outside of its host zone
		private void _calendar_ItemModifying(object sender, ItemModifyConfirmEventArgs e)
		{
			ZoneEvent item = e.Item as ZoneEvent;

			// get the new place and time for the item
			DateTime itemStart = e.NewStartTime;
			DateTime itemEnd = e.NewEndTime;

			// find the zone that will contain the modified item
			bool found = false;
			foreach (Zone zone in _zones)
			{
				// The changed item must stay wholly inside a zone of its own kind. It may land in
				// a different zone of that kind.
				if (zone.Start <= itemStart && itemEnd <= zone.End && zone.Type == item.ZoneType)
				{
					found = true;
					break;
				}
			}

			// if the modified item doesn't fit into any zone, set the Confirm event argument to false
			if (!found)
			{
				e.Confirm = false;
			}
		}

		// aligns the event to the zone it intersects
		private void _calendar_ItemCreated(object sender, MindFusion.Scheduling.ItemEventArgs e)
		{
			// ItemCreating already required a containing zone. Without a match, ZoneType keeps its
			// false default.
			ZoneEvent item = e.Item as ZoneEvent;

			// go through all zones and find the first one the item intersects
			foreach (Zone zone in _zones)
			{
				// aligns the created item to the zone it intersects
				if (Intersect(zone.Start, zone.End, item.StartTime, item.EndTime))
				{
					item.ZoneType = zone.Type;
					break;
				}
			}
		}

		// shows the zone type of an item on double click
		private void _calendar_ItemClick(object sender, ItemMouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 2)
			{
				// The drag is reset before the modal box so the double click leaves no drag in
				// progress.
				_calendar.ResetDrag();
				MessageBox.Show("This item is aligned to zone of type: " + ((e.Item as ZoneEvent).ZoneType ? "'A'" : "'B'") + ".");
			}
		}	

		// adds a zone to the _zones ArrayList
		private void AddZone(bool type)
		{
			// Only the first selected range becomes a zone, and further ranges are ignored.
			if (_calendar.Selection.Ranges.Count < 2)
				return;

			DateTime start = _calendar.Selection.Ranges[0];
			DateTime end = _calendar.Selection.Ranges[1];

			bool found = false;
			foreach (Zone z in _zones)
			{
				if (Intersect(z.Start, z.End, start, end))
				{
					found = true;
					break;
				}
			}

			if (found)
			{
				MessageBox.Show("Cannot create intersecting zones.");
				return;
			}

			_zones.Add(new Zone(start, end, "hey", type));
			_calendar.Selection.Reset();
		}

		// tests whether two spans are intersecting
		private static bool Intersect(DateTime start1, DateTime end1, DateTime start2, DateTime end2)
		{
			// Spans are half-open, so touching spans such as 9–10 and 10–11 do not intersect.
			if (end2 <= start1 || end1 <= start2)
				return false;

			return true;
		}

	#region Designer Code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this._calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this._btnDefineZoneA = new System.Windows.Forms.Button();
			this._btnDeleteZone = new System.Windows.Forms.Button();
			this._btnDefineZoneB = new System.Windows.Forms.Button();
			this._pnlButtons = new System.Windows.Forms.Panel();
			this.line = new System.Windows.Forms.Label();
			this._pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
			this._pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pnlInfo
			// 
			this._pnlInfo.Size = new System.Drawing.Size(632, 120);
			// 
			// _pnlMain
			// 
			this._pnlMain.Controls.Add(this._calendar);
			this._pnlMain.Controls.Add(this.line);
			this._pnlMain.Controls.Add(this._pnlButtons);
			this._pnlMain.Location = new System.Drawing.Point(0, 124);
			this._pnlMain.Size = new System.Drawing.Size(632, 467);
			// 
			// _pnlSeparator
			// 
			this._pnlSeparator.Location = new System.Drawing.Point(0, 120);
			// 
			// _calendar
			// 
			this._calendar.CurrentTime = new System.DateTime(2008, 3, 4, 15, 38, 42, 571);
			this._calendar.CurrentView = ((MindFusion.Scheduling.WinForms.CalendarView)(4));
			this._calendar.CustomDraw = MindFusion.Scheduling.WinForms.CustomDrawElements.TimetableCell;
			this._calendar.Date = new System.DateTime(2006, 10, 9, 0, 0, 0, 0);
			this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
			this._calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this._calendar.EndDate = new System.DateTime(2006, 11, 8, 0, 0, 0, 0);
			this._calendar.Location = new System.Drawing.Point(0, 0);
			this._calendar.Name = "_calendar";
			this._calendar.Selection.SelectedElementsStyle = ((MindFusion.Scheduling.Style)(resources.GetObject("_calendar.Selection.SelectedElementsStyle")));
			this._calendar.Size = new System.Drawing.Size(628, 432);
			this._calendar.TabIndex = 0;
			this._calendar.Theme = MindFusion.Scheduling.WinForms.ThemeType.Standard;
			this._calendar.TimetableSettings.CellStyle = ((MindFusion.Scheduling.Style)(resources.GetObject("_calendar.TimetableSettings.CellStyle")));
			this._calendar.TimetableSettings.Dates.Add(new System.DateTime(2006, 10, 9, 0, 0, 0, 0));
			this._calendar.TimetableSettings.Dates.Add(new System.DateTime(2006, 10, 10, 0, 0, 0, 0));
			this._calendar.TimetableSettings.ItemOffset = 30;
			this._calendar.TimetableSettings.ShowItemSpans = ((MindFusion.Scheduling.WinForms.State)(0));
			this._calendar.TimetableSettings.SnapInterval = System.TimeSpan.Parse("00:01:00");
			this._calendar.TimetableSettings.VisibleColumns = 2;
			this._calendar.ItemModifying += new System.EventHandler<MindFusion.Scheduling.WinForms.ItemModifyConfirmEventArgs>(this._calendar_ItemModifying);
			this._calendar.Draw += new System.EventHandler<MindFusion.Scheduling.WinForms.DrawEventArgs>(this._calendar_Draw);
			this._calendar.ItemCreating += new System.EventHandler<MindFusion.Scheduling.WinForms.ItemConfirmEventArgs>(this._calendar_ItemCreating);
			this._calendar.ItemCreated += new System.EventHandler<MindFusion.Scheduling.ItemEventArgs>(this._calendar_ItemCreated);
			this._calendar.ItemClick += new System.EventHandler<MindFusion.Scheduling.WinForms.ItemMouseEventArgs>(this._calendar_ItemClick);
			// 
			// _btnDefineZoneA
			// 
			this._btnDefineZoneA.Location = new System.Drawing.Point(3, 3);
			this._btnDefineZoneA.Name = "_btnDefineZoneA";
			this._btnDefineZoneA.Size = new System.Drawing.Size(96, 24);
			this._btnDefineZoneA.TabIndex = 1;
			this._btnDefineZoneA.Text = "Define zone A";
			this._btnDefineZoneA.Click += new System.EventHandler(this._btnDefineZoneA_Click);
			// 
			// _btnDeleteZone
			// 
			this._btnDeleteZone.Location = new System.Drawing.Point(207, 3);
			this._btnDeleteZone.Name = "_btnDeleteZone";
			this._btnDeleteZone.Size = new System.Drawing.Size(96, 24);
			this._btnDeleteZone.TabIndex = 1;
			this._btnDeleteZone.Text = "Delete zone";
			this._btnDeleteZone.Click += new System.EventHandler(this._btnDeleteZone_Click);
			// 
			// _btnDefineZoneB
			// 
			this._btnDefineZoneB.Location = new System.Drawing.Point(105, 3);
			this._btnDefineZoneB.Name = "_btnDefineZoneB";
			this._btnDefineZoneB.Size = new System.Drawing.Size(96, 24);
			this._btnDefineZoneB.TabIndex = 1;
			this._btnDefineZoneB.Text = "Define zone B";
			this._btnDefineZoneB.Click += new System.EventHandler(this._btnDefineZoneB_Click);
			// 
			// _pnlButtons
			// 
			this._pnlButtons.Controls.Add(this._btnDefineZoneA);
			this._pnlButtons.Controls.Add(this._btnDefineZoneB);
			this._pnlButtons.Controls.Add(this._btnDeleteZone);
			this._pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnlButtons.Location = new System.Drawing.Point(0, 433);
			this._pnlButtons.Name = "_pnlButtons";
			this._pnlButtons.Size = new System.Drawing.Size(628, 30);
			this._pnlButtons.TabIndex = 4;
			// 
			// line
			// 
			this.line.BackColor = System.Drawing.SystemColors.ControlDark;
			this.line.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.line.Location = new System.Drawing.Point(0, 432);
			this.line.Name = "line";
			this.line.Size = new System.Drawing.Size(628, 1);
			this.line.TabIndex = 5;
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(632, 613);
			this.Info = resources.GetString("$this.Info");
			this.Name = "MainForm";
			this.Text = "MindFusion.Scheduling Sample: Zones";
			this._pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
			this._pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    #endregion
		private System.ComponentModel.Container components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose( disposing );
		}
	}
	
}
