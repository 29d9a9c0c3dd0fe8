/*
 * Shows a scheduling calendar in its list view, fills it with sample appointments, and lets a
 * Tools menu change how items are dragged, headed and snapped. The constructor builds the controls
 * through InitializeComponent and then adds three rows of week-long appointments to the calendar's
 * schedule. Click handlers write straight into the calendar's list-view settings. The drop-down
 * handler reads those same settings back to set the check marks, so the calendar is the only place
 * this state is kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms.Samples.CS.ListView
{
	/// <summary>
	/// Inherits the info panel, separator and main panel it lays out, since this class declares
	/// none of them.
	/// </summary>
	public class MainForm : MindFusion.Scheduling.WinForms.Samples.BaseForm
	{
		/// <summary>
		/// The null check is needed because components is only disposed when something has assigned
		/// it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Panels are suspended before changes and resumed after, and the calendar's
		/// BeginInit/EndInit pair brackets its settings. Without these, layout and property updates
		/// would run once per change. The list view is set to 52 week-long cells, with 4 cells and
		/// 3 columns visible at a time.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MindFusion.Scheduling.WinForms.Samples.CS.ListView.MainForm));
			this.calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this._mainMenu = new System.Windows.Forms.MenuStrip();
			this._menuItemTools = new System.Windows.Forms.ToolStripMenuItem();
			this._menuItemToggleFreeDrag = new System.Windows.Forms.ToolStripMenuItem();
			this._menuItemToggleSubHeaders = new System.Windows.Forms.ToolStripMenuItem();
			this._menuItemSep = new System.Windows.Forms.ToolStripSeparator();
			this._menuItemSnapToCell = new System.Windows.Forms.ToolStripMenuItem();
			this._menuItemSnapToSecond = new System.Windows.Forms.ToolStripMenuItem();
			this._menuItemSnapToHour = new System.Windows.Forms.ToolStripMenuItem();
			this._menuItemSnapToDay = new System.Windows.Forms.ToolStripMenuItem();
			this._pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.calendar)).BeginInit();
			this._mainMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pnlInfo
			// 
			this._pnlInfo.Location = new System.Drawing.Point(0, 24);
			// 
			// _pnlMain
			// 
			this._pnlMain.Controls.Add(this.calendar);
			this._pnlMain.Location = new System.Drawing.Point(0, 92);
			this._pnlMain.Size = new System.Drawing.Size(632, 499);
			// 
			// _pnlSeparator
			// 
			this._pnlSeparator.Location = new System.Drawing.Point(0, 88);
			// 
			// calendar
			// 
			this.calendar.AllowInplaceEdit = false;
			this.calendar.CurrentTime = new System.DateTime(2008, 3, 4, 14, 13, 43, 960);
			this.calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.List;
			this.calendar.Date = new System.DateTime(2008, 10, 27, 0, 0, 0, 0);
			this.calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("calendar.DateTimeFormat")));
			this.calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calendar.EndDate = new System.DateTime(2008, 11, 27, 0, 0, 0, 0);
			this.calendar.ItemSettings.SelectedItemStyle = ((MindFusion.Scheduling.Style)(resources.GetObject("calendar.ItemSettings.SelectedItemStyle")));
			this.calendar.ItemSettings.Size = 32;
			this.calendar.ItemSettings.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("calendar.ItemSettings.Style")));
			this.calendar.ListViewSettings.CellSettings.HeaderPosition = MindFusion.Scheduling.WinForms.Position.Top;
			this.calendar.ListViewSettings.CellSettings.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("calendar.ListViewSettings.CellSettings.Style")));
			this.calendar.ListViewSettings.CellUnits = MindFusion.Scheduling.WinForms.TimeUnit.Week;
			this.calendar.ListViewSettings.Style.HeaderTextShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.calendar.ListViewSettings.Style.HeaderTextShadowOffset = 2;
			this.calendar.ListViewSettings.Style.HeaderTextShadowStyle = MindFusion.Scheduling.ShadowStyle.Solid;
			this.calendar.ListViewSettings.HeaderSize = 20;
			this.calendar.ListViewSettings.NumberOfCells = 52;
			this.calendar.ListViewSettings.Orientation = MindFusion.Scheduling.WinForms.Orientation.Horizontal;
			this.calendar.ListViewSettings.TitleFormat = "ddd MM/dd/yyyy";
			this.calendar.ListViewSettings.VisibleCells = 4;
			this.calendar.ListViewSettings.VisibleColumns = 3;
			this.calendar.Location = new System.Drawing.Point(0, 0);
			this.calendar.Name = "calendar";
			this.calendar.Size = new System.Drawing.Size(628, 495);
			this.calendar.TabIndex = 0;
			this.calendar.Theme = MindFusion.Scheduling.WinForms.ThemeType.Standard;
			// 
			// _mainMenu
			// 
			this._mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemTools});
			this._mainMenu.Location = new System.Drawing.Point(0, 0);
			this._mainMenu.Name = "_mainMenu";
			this._mainMenu.Size = new System.Drawing.Size(632, 24);
			this._mainMenu.TabIndex = 13;
			// 
			// _menuItemTools
			// 
			this._menuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemToggleFreeDrag,
            this._menuItemToggleSubHeaders,
            this._menuItemSep,
            this._menuItemSnapToCell,
            this._menuItemSnapToSecond,
            this._menuItemSnapToHour,
            this._menuItemSnapToDay});
			this._menuItemTools.Name = "_menuItemTools";
			this._menuItemTools.Size = new System.Drawing.Size(44, 20);
			this._menuItemTools.Text = "&Tools";
			this._menuItemTools.DropDownOpening += new System.EventHandler(this._menuItemTools_DropDownOpening);
			// 
			// _menuItemToggleFreeDrag
			// 
			this._menuItemToggleFreeDrag.Name = "_menuItemToggleFreeDrag";
			this._menuItemToggleFreeDrag.Size = new System.Drawing.Size(188, 22);
			this._menuItemToggleFreeDrag.Text = "Toggle &Free Dragging";
			this._menuItemToggleFreeDrag.Click += new System.EventHandler(this._menuItemToggleFreeDrag_Click);
			// 
			// _menuItemToggleSubHeaders
			// 
			this._menuItemToggleSubHeaders.Name = "_menuItemToggleSubHeaders";
			this._menuItemToggleSubHeaders.Size = new System.Drawing.Size(188, 22);
			this._menuItemToggleSubHeaders.Text = "Toggle &Sub-Headers";
			this._menuItemToggleSubHeaders.Click += new System.EventHandler(this._menuItemToggleSubHeaders_Click);
			// 
			// _menuItemSep
			// 
			this._menuItemSep.Name = "_menuItemSep";
			this._menuItemSep.Size = new System.Drawing.Size(185, 6);
			// 
			// _menuItemSnapToCell
			// 
			this._menuItemSnapToCell.Name = "_menuItemSnapToCell";
			this._menuItemSnapToCell.Size = new System.Drawing.Size(188, 22);
			this._menuItemSnapToCell.Text = "Snap to &Cell";
			this._menuItemSnapToCell.Click += new System.EventHandler(this._menuItemSnapToCell_Click);
			// 
			// _menuItemSnapToSecond
			// 
			this._menuItemSnapToSecond.Name = "_menuItemSnapToSecond";
			this._menuItemSnapToSecond.Size = new System.Drawing.Size(188, 22);
			this._menuItemSnapToSecond.Text = "Snap to S&econd";
			this._menuItemSnapToSecond.Click += new System.EventHandler(this._menuItemSnapToSecond_Click);
			// 
			// _menuItemSnapToHour
			// 
			this._menuItemSnapToHour.Name = "_menuItemSnapToHour";
			this._menuItemSnapToHour.Size = new System.Drawing.Size(188, 22);
			this._menuItemSnapToHour.Text = "Snap to &Hour";
			this._menuItemSnapToHour.Click += new System.EventHandler(this._menuItemSnapToHour_Click);
			// 
			// _menuItemSnapToDay
			// 
			this._menuItemSnapToDay.Name = "_menuItemSnapToDay";
			this._menuItemSnapToDay.Size = new System.Drawing.Size(188, 22);
			this._menuItemSnapToDay.Text = "Snap to &Day";
			this._menuItemSnapToDay.Click += new System.EventHandler(this._menuItemSnapToDay_Click);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(632, 613);
			this.Controls.Add(this._mainMenu);
			this.Info = resources.GetString("$this.Info");
			this.Name = "MainForm";
			this.Text = "MindFusion.Scheduling Sample: List View";
			this.Controls.SetChildIndex(this._mainMenu, 0);
			this.Controls.SetChildIndex(this._pnlInfo, 0);
			this.Controls.SetChildIndex(this._pnlSeparator, 0);
			this.Controls.SetChildIndex(this._pnlMain, 0);
			this._pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.calendar)).EndInit();
			this._mainMenu.ResumeLayout(false);
			this._mainMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region Data

		/// <summary>
		/// May stay null, which is why Dispose tests it.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Created in InitializeComponent; every handler and the constructor read or change its
		/// list-view settings.
		/// </summary>
		private Calendar calendar;
		private MenuStrip _mainMenu;
		private ToolStripMenuItem _menuItemTools;
		private ToolStripMenuItem _menuItemToggleFreeDrag;
		private ToolStripMenuItem _menuItemToggleSubHeaders;
		private ToolStripSeparator _menuItemSep;
		private ToolStripMenuItem _menuItemSnapToCell;
		private ToolStripMenuItem _menuItemSnapToSecond;
		private ToolStripMenuItem _menuItemSnapToHour;
		private ToolStripMenuItem _menuItemSnapToDay;

		#endregion

		/// <summary>
		/// InitializeComponent must run first, because calendar is null until it does and the
		/// appointment code below would throw.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// One variable is reused: each new Appointment is added to the schedule before the
			// next replaces the reference.
			Appointment apt;

			// -------------- Sample Row 1 ---------------

			apt = new Appointment();
			// Each appointment spans one whole week, so it fills exactly one week-sized cell.
			apt.StartTime = new DateTime(2008, 10, 27);
			apt.EndTime = new DateTime(2008, 11, 3);
			apt.HeaderText = "Naruto #35\nM 10/27 - F 11/10";
			// Priorities fall by one per item in a group, so items sharing the same week never
			// share a value.
			apt.Priority = 0;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 10, 27);
			apt.EndTime = new DateTime(2008, 11, 3);
			apt.HeaderText = "Dragon Ball #10\nM 10/27 - F 11/10";
			apt.Priority = -1;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 10, 27);
			apt.EndTime = new DateTime(2008, 11, 3);
			apt.HeaderText = "Hikaru No Go #38\nM 10/27 - F 11/10";
			apt.Priority = -2;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 10, 27);
			apt.EndTime = new DateTime(2008, 11, 3);
			apt.HeaderText = "MAR #5\nM 10/27 - F 11/10";
			apt.Priority = -3;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 10, 27);
			apt.EndTime = new DateTime(2008, 11, 3);
			apt.HeaderText = "Pokemnon: Johto...\nM 10/27 - F 11/10";
			apt.Priority = -4;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 10, 27);
			apt.EndTime = new DateTime(2008, 11, 3);
			apt.HeaderText = "One Piece\nM 10/27 - F 11/10";
			apt.Priority = -5;

			this.calendar.Schedule.Items.Add(apt);

			// -------------- Sample Row 2 ---------------

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Naruto #36\nM 11/6 - F 11/17";
			apt.Priority = 0;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Dragon Ball #11\nM 11/6 - F 11/17";
			apt.Priority = -1;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Hikaru No Go\nM 11/6 - F 11/17";
			apt.Priority = -2;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "MAR #39\nM 11/6 - F 11/17";
			apt.Priority = -3;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Pokemon: Johto...\nM 11/6 - F 11/17";
			apt.Priority = -4;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "One Piece\nM 11/6 - F 11/17";
			apt.Priority = -5;

			this.calendar.Schedule.Items.Add(apt);

			// -------------- Sample Row 3 ---------------

			apt = new Appointment();
			// This group covers the same week as row 2, so it keeps counting down from -6 instead
			// of restarting at 0.
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Dragon Ball\nM 11/6 - F 11/17";
			apt.Priority = -6;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Hikaru No Go\nM 11/6 - F 11/17";
			apt.Priority = -7;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "MAR\nM 11/6 - F 11/17";
			apt.Priority = -8;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "Pokemon: Johto...\nM 11/6 - F 11/17";
			apt.Priority = -9;

			this.calendar.Schedule.Items.Add(apt);

			apt = new Appointment();
			apt.StartTime = new DateTime(2008, 11, 3);
			apt.EndTime = new DateTime(2008, 11, 10);
			apt.HeaderText = "One Piece\nM 11/6 - F 11/17";
			apt.Priority = -10;

			this.calendar.Schedule.Items.Add(apt);
		}

		/// <summary>
		/// Flips between the two states; any value other than Enabled is treated as off and becomes
		/// Enabled.
		/// </summary>
		private void _menuItemToggleFreeDrag_Click(object sender, EventArgs e)
		{
			if (this.calendar.ListViewSettings.FreeDrag == State.Enabled)
			{
				this.calendar.ListViewSettings.FreeDrag = State.Disabled;
			}
			else
			{
				this.calendar.ListViewSettings.FreeDrag = State.Enabled;
			}
		}

		private void _menuItemToggleSubHeaders_Click(object sender, EventArgs e)
		{
			ListViewHeaderStyles current = this.calendar.ListViewSettings.HeaderStyle;
			// Tests only the sub-header flag and leaves other header style bits as they were. For
			// example, with only that flag set, the test is nonzero, so the else branch clears it
			// and yields no flags.
			if ((ListViewHeaderStyles.SubheaderPerDivision & current) == 0)
			{
				current |= ListViewHeaderStyles.SubheaderPerDivision;
			}
			else
			{
				current &= ~ListViewHeaderStyles.SubheaderPerDivision;
			}

			this.calendar.ListViewSettings.HeaderStyle = current;
		}

		/// <summary>
		/// Cell snapping is shown as snapping being disabled, and SnapUnit is left unchanged, so it
		/// comes back if snapping is enabled again.
		/// </summary>
		private void _menuItemSnapToCell_Click(object sender, EventArgs e)
		{
			this.calendar.ListViewSettings.EnableSnapping = State.Disabled;
		}

		/// <summary>
		/// Both settings are written, so the unit takes effect whatever the earlier snapping state
		/// was.
		/// </summary>
		private void _menuItemSnapToSecond_Click(object sender, EventArgs e)
		{
			this.calendar.ListViewSettings.EnableSnapping = State.Enabled;
			this.calendar.ListViewSettings.SnapUnit = TimeUnit.Second;
		}

		private void _menuItemSnapToHour_Click(object sender, EventArgs e)
		{
			this.calendar.ListViewSettings.EnableSnapping = State.Enabled;
			this.calendar.ListViewSettings.SnapUnit = TimeUnit.Hour;
		}

		private void _menuItemSnapToDay_Click(object sender, EventArgs e)
		{
			this.calendar.ListViewSettings.EnableSnapping = State.Enabled;
			this.calendar.ListViewSettings.SnapUnit = TimeUnit.Day;
		}

		/// <summary>
		/// Runs on every opening, so the marks always match the calendar, including changes made
		/// elsewhere.
		/// </summary>
		private void _menuItemTools_DropDownOpening(object sender, EventArgs e)
		{
			this._menuItemToggleFreeDrag.Checked = (this.calendar.ListViewSettings.FreeDrag == State.Enabled);
			this._menuItemToggleSubHeaders.Checked = ((ListViewHeaderStyles.SubheaderPerDivision & this.calendar.ListViewSettings.HeaderStyle) != 0);
			this._menuItemSnapToCell.Checked = (this.calendar.ListViewSettings.EnableSnapping == State.Disabled);
			// At most one snap item is checked; if snapping is on with a unit other than second,
			// hour or day, none is.
			this._menuItemSnapToSecond.Checked = (this.calendar.ListViewSettings.EnableSnapping == State.Enabled &&
				this.calendar.ListViewSettings.SnapUnit == TimeUnit.Second);
			this._menuItemSnapToHour.Checked = (this.calendar.ListViewSettings.EnableSnapping == State.Enabled &&
				this.calendar.ListViewSettings.SnapUnit == TimeUnit.Hour);
			this._menuItemSnapToDay.Checked = (this.calendar.ListViewSettings.EnableSnapping == State.Enabled &&
				this.calendar.ListViewSettings.SnapUnit == TimeUnit.Day);
		}
	}
}
