/*
 * A WinForms sample form hosts a calendar and highlights the date a user right-clicks while a
 * context menu is open. A single right click adds a yellow DayStyle for that date, stores the date
 * and resource in fields, repaints, and shows the menu. The menu opens either at the cursor or
 * under the clicked cell, depending on the Position menu. The Draw handler, enabled for timetable
 * headers, timetable cells and resource view items, fills matching cells yellow while those fields
 * are set. Closing the menu clears the styles and fields and repaints.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.ComponentModel;

using MindFusion.Drawing;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms.Samples.CS.Highlighting
{
	public class MainForm : BaseForm
	{
		private MindFusion.Scheduling.WinForms.Calendar _calendar;
		private System.Windows.Forms.ContextMenuStrip _contextMenu;
		private System.Windows.Forms.ToolStripMenuItem _menuAction1;
		private System.Windows.Forms.ToolStripMenuItem _menuAction2;
		private System.Windows.Forms.ToolStripMenuItem _menuAction3;
		private System.Windows.Forms.ToolStripMenuItem _menuView;
		private System.Windows.Forms.ToolStripMenuItem _menuSingleMonth;
		private System.Windows.Forms.ToolStripMenuItem _menuTimetable;
		private System.Windows.Forms.ToolStripMenuItem _menuResource;
		private System.Windows.Forms.ToolStripMenuItem _menuPosition;
		private System.Windows.Forms.ToolStripMenuItem _menuAtCursor;
		private System.Windows.Forms.ToolStripMenuItem _menuAtCellBorder;
		/// <summary>
		/// DateTime.MinValue means no date is clicked; the Draw handler checks for it before
		/// highlighting.
		/// </summary>
		private DateTime _clickedDate = DateTime.MinValue;
		private System.Windows.Forms.MenuStrip _mainMenu;
		private System.Windows.Forms.ToolStripSeparator _menuSep;
		private System.ComponentModel.IContainer components = null;
        private Resource _clickedResource;

		public MainForm()
		{
			InitializeComponent();
		}

	#region Windows Forms Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Contact contact1 = new Contact();
            Contact contact2 = new Contact();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._calendar = new MindFusion.Scheduling.WinForms.Calendar();
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuAction1 = new System.Windows.Forms.ToolStripMenuItem();
            this._menuAction2 = new System.Windows.Forms.ToolStripMenuItem();
            this._menuAction3 = new System.Windows.Forms.ToolStripMenuItem();
            this._mainMenu = new System.Windows.Forms.MenuStrip();
            this._menuView = new System.Windows.Forms.ToolStripMenuItem();
            this._menuSingleMonth = new System.Windows.Forms.ToolStripMenuItem();
            this._menuTimetable = new System.Windows.Forms.ToolStripMenuItem();
            this._menuResource = new System.Windows.Forms.ToolStripMenuItem();
            this._menuPosition = new System.Windows.Forms.ToolStripMenuItem();
            this._menuAtCursor = new System.Windows.Forms.ToolStripMenuItem();
            this._menuAtCellBorder = new System.Windows.Forms.ToolStripMenuItem();
            this._menuSep = new System.Windows.Forms.ToolStripSeparator();
            this._pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
            this._contextMenu.SuspendLayout();
            this._mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlInfo
            // 
            this._pnlInfo.Location = new System.Drawing.Point(0, 24);
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._calendar);
            this._pnlMain.Location = new System.Drawing.Point(0, 92);
            this._pnlMain.Size = new System.Drawing.Size(632, 499);
            // 
            // _pnlSeparator
            // 
            this._pnlSeparator.Location = new System.Drawing.Point(0, 88);
            // 
            // _calendar
            // 
            contact1.FirstName = "Anna";
            contact1.Id = "CNT12ab1585-c17e-4ec3-bf44-d390d8163176";
            contact1.LastName = "T";
            contact1.MiddleName = "T";
            contact2.FirstName = "Mark";
            contact2.Id = "CNT8e87b8fe-6d1a-4434-83c4-75da72c70acb";
            contact2.MiddleName = "Hollis";
            this._calendar.Contacts.Add(contact1);
            this._calendar.Contacts.Add(contact2);
            this._calendar.CurrentTime = new System.DateTime(2008, 3, 4, 9, 30, 21, 211);
            this._calendar.CustomDraw = ((MindFusion.Scheduling.WinForms.CustomDrawElements)((MindFusion.Scheduling.WinForms.CustomDrawElements.TimetableColumnHeader
            | MindFusion.Scheduling.WinForms.CustomDrawElements.TimetableCell | MindFusion.Scheduling.WinForms.CustomDrawElements.ResourceViewItems)));
            this._calendar.Date = new System.DateTime(2006, 8, 8, 0, 0, 0, 0);
            this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
            this._calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this._calendar.EndDate = new System.DateTime(2006, 9, 7, 0, 0, 0, 0);
            this._calendar.GroupType = MindFusion.Scheduling.WinForms.GroupType.GroupByContacts;
            this._calendar.Location = new System.Drawing.Point(0, 0);
            this._calendar.Name = "_calendar";
            this._calendar.ResourceViewSettings.ViewStyle = MindFusion.Scheduling.WinForms.ResourceViewStyle.General;
            this._calendar.Selection.Enabled = MindFusion.Scheduling.WinForms.State.Disabled;
            this._calendar.Size = new System.Drawing.Size(628, 495);
            this._calendar.TabIndex = 0;
            this._calendar.Draw += new System.EventHandler<MindFusion.Scheduling.WinForms.DrawEventArgs>(this._calendar_Draw);
            this._calendar.DateClick += new System.EventHandler<MindFusion.Scheduling.WinForms.ResourceDateEventArgs>(this._calendar_DateClick);
            // 
            // _contextMenu
            // 
            this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuAction1,
            this._menuAction2,
            this._menuSep,
            this._menuAction3});
            this._contextMenu.Name = "_contextMenu";
            this._contextMenu.Size = new System.Drawing.Size(153, 98);
            this._contextMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.OnContextMenuClosed);
            // 
            // _menuAction1
            // 
            this._menuAction1.Name = "_menuAction1";
            this._menuAction1.Size = new System.Drawing.Size(152, 22);
            this._menuAction1.Text = "Action 1";
            // 
            // _menuAction2
            // 
            this._menuAction2.Name = "_menuAction2";
            this._menuAction2.Size = new System.Drawing.Size(152, 22);
            this._menuAction2.Text = "Action 2";
            // 
            // _menuAction3
            // 
            this._menuAction3.Name = "_menuAction3";
            this._menuAction3.Size = new System.Drawing.Size(152, 22);
            this._menuAction3.Text = "Action 3";
            // 
            // _mainMenu
            // 
            this._mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuView,
            this._menuPosition});
            this._mainMenu.Location = new System.Drawing.Point(0, 0);
            this._mainMenu.Name = "_mainMenu";
            this._mainMenu.Size = new System.Drawing.Size(632, 24);
            this._mainMenu.TabIndex = 13;
            // 
            // _menuView
            // 
            this._menuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuSingleMonth,
            this._menuTimetable,
            this._menuResource});
            this._menuView.Name = "_menuView";
            this._menuView.Size = new System.Drawing.Size(41, 20);
            this._menuView.Text = "&View";
            // 
            // _menuSingleMonth
            // 
            this._menuSingleMonth.Checked = true;
            this._menuSingleMonth.CheckState = System.Windows.Forms.CheckState.Checked;
            this._menuSingleMonth.Name = "_menuSingleMonth";
            this._menuSingleMonth.Size = new System.Drawing.Size(146, 22);
            this._menuSingleMonth.Text = "&Single Month";
            this._menuSingleMonth.Click += new System.EventHandler(this._menuSingleMonth_Click);
            // 
            // _menuTimetable
            // 
            this._menuTimetable.Name = "_menuTimetable";
            this._menuTimetable.Size = new System.Drawing.Size(146, 22);
            this._menuTimetable.Text = "&Timetable";
            this._menuTimetable.Click += new System.EventHandler(this._menuTimetable_Click);
            // 
            // _menuResource
            // 
            this._menuResource.Name = "_menuResource";
            this._menuResource.Size = new System.Drawing.Size(146, 22);
            this._menuResource.Text = "&Resource";
            this._menuResource.Click += new System.EventHandler(this._menuResource_Click);
            // 
            // _menuPosition
            // 
            this._menuPosition.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuAtCursor,
            this._menuAtCellBorder});
            this._menuPosition.Name = "_menuPosition";
            this._menuPosition.Size = new System.Drawing.Size(56, 20);
            this._menuPosition.Text = "&Position";
            // 
            // _menuAtCursor
            // 
            this._menuAtCursor.Name = "_menuAtCursor";
            this._menuAtCursor.Size = new System.Drawing.Size(151, 22);
            this._menuAtCursor.Text = "&At Cursor";
            this._menuAtCursor.Click += new System.EventHandler(this._menuAtCursor_Click);
            // 
            // _menuAtCellBorder
            // 
            this._menuAtCellBorder.Checked = true;
            this._menuAtCellBorder.CheckState = System.Windows.Forms.CheckState.Checked;
            this._menuAtCellBorder.Name = "_menuAtCellBorder";
            this._menuAtCellBorder.Size = new System.Drawing.Size(151, 22);
            this._menuAtCellBorder.Text = "At Cell &Border";
            this._menuAtCellBorder.Click += new System.EventHandler(this._menuAtCellBorder_Click);
            // 
            // _menuSep
            // 
            this._menuSep.Name = "_menuSep";
            this._menuSep.Size = new System.Drawing.Size(149, 6);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(632, 613);
            this.Controls.Add(this._mainMenu);
            this.Info = resources.GetString("$this.Info");
            this.Name = "MainForm";
            this.Text = "MindFusion.Scheduling Sample: Highlighting";
            this.Controls.SetChildIndex(this._mainMenu, 0);
            this.Controls.SetChildIndex(this._pnlInfo, 0);
            this.Controls.SetChildIndex(this._pnlSeparator, 0);
            this.Controls.SetChildIndex(this._pnlMain, 0);
            this._pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
            this._contextMenu.ResumeLayout(false);
            this._mainMenu.ResumeLayout(false);
            this._mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        private void _calendar_DateClick(object sender, ResourceDateEventArgs e)
		{
            // Only single right clicks do anything; other clicks leave the highlight state
            // unchanged.
            if (e.Clicks == 1 && e.Button == MouseButtons.Right)
			{
				DateStyle dateStyle = new DateStyle();
				dateStyle.From = e.Date;
				dateStyle.To = e.Date;
				dateStyle.Style = new Style();
				dateStyle.Style.Brush = new MindFusion.Drawing.SolidBrush(Color.Yellow);
				_calendar.DayStyles.Add(dateStyle);
				_clickedDate = e.Date;
                _clickedResource = e.Resource;
				// Repaints so the day style and the custom-drawn highlight both appear before the
				// menu opens.
				_calendar.Invalidate();
				// The Position menu items act as a radio pair, so exactly one placement is used
				// here.
				if(_menuAtCursor.Checked)
					_contextMenu.Show(_calendar,_calendar.PointToClient(System.Windows.Forms.Cursor.Position));
				else
					_contextMenu.Show(_calendar,new Point(e.Bounds.Left, e.Bounds.Bottom));
			}
		}

		private void OnContextMenuClosed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
		{
			// Clear removes every day style in the calendar, not only the one added on the click.
			_calendar.DayStyles.Clear();
            _clickedResource = null;
			_clickedDate = DateTime.MinValue;
			_calendar.Invalidate();
        }

        /// <summary>
        /// Each View handler switches the calendar view and keeps exactly one View item checked.
        /// </summary>
        private void _menuSingleMonth_Click(object sender, System.EventArgs e)
		{
			_calendar.CurrentView = CalendarView.SingleMonth;
			_menuSingleMonth.Checked = true;
			_menuTimetable.Checked = false;	
			_menuResource.Checked = false;
		}

		private void _menuTimetable_Click(object sender, System.EventArgs e)
		{
			_calendar.CurrentView = CalendarView.Timetable;

			_menuSingleMonth.Checked = false;	
			_menuTimetable.Checked = true;
			_menuResource.Checked = false;
		}

		private void _menuResource_Click(object sender, System.EventArgs e)
		{
			_calendar.CurrentView = CalendarView.ResourceView;

			_menuSingleMonth.Checked = false;	
			_menuTimetable.Checked = false;
			_menuResource.Checked = true;
		}

		private void _menuAtCursor_Click(object sender, System.EventArgs e)
		{
			_menuAtCursor.Checked = true;
			_menuAtCellBorder.Checked = false;
		}

		private void _menuAtCellBorder_Click(object sender, System.EventArgs e)
		{
			_menuAtCursor.Checked = false;
			_menuAtCellBorder.Checked = true;
		}

        private void _calendar_Draw(object sender, DrawEventArgs e)
        {
            // Nothing is custom-drawn when the click carried no resource or the element belongs to
            // another resource.
            if (_clickedDate != DateTime.MinValue && _clickedResource != null && e.Resource == _clickedResource)
			{
                if (e.Element == CustomDrawElements.TimetableColumnHeader)
                {
                    DateTime cellStart = e.Date + e.StartTime;
                    DateTime cellEnd = e.Date + e.EndTime;

                    // Header ranges include their end, so a header spanning 9:00 to 9:30 still
                    // matches a click at 9:30.
                    if (cellStart <= _clickedDate &&
                        cellEnd >= _clickedDate)
                    {
                        Rectangle r = e.Bounds;
                        // Shrinks the rectangle by one pixel on each side so the fill does not
                        // cover the cell borders.
                        r.Inflate(-1, -1);
                        e.Graphics.FillRectangle(System.Drawing.Brushes.Yellow, r);
                    }
                }
                else if (e.Element == CustomDrawElements.TimetableCell || e.Element == CustomDrawElements.ResourceViewItems)
                {
                    DateTime cellStart = e.Date + e.StartTime;
                    DateTime cellEnd = e.Date + e.EndTime;

                    // Cell ranges exclude their end, so a click at 9:30 lights the 9:30 to 10:00
                    // cell and not the 9:00 to 9:30 cell.
                    if (cellStart <= _clickedDate &&
                        cellEnd > _clickedDate)
                    {
                        Rectangle r = e.Bounds;
                        r.Inflate(-1, -1);
                        e.Graphics.FillRectangle(System.Drawing.Brushes.Yellow, r);
                    }
                }
			}
		}
	}
}
