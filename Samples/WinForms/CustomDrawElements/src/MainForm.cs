/*
 * Lists every CustomDrawElements value except None as a checkable item beside a calendar and lets
 * the user pick one element to custom-draw. Checking an item switches the calendar to a view that
 * shows that element, sets it as the calendar's CustomDraw value and repaints. The calendar_Draw
 * handler then paints the rectangle it is given. The constructor builds the list, sets view
 * options, adds two resources with resource grouping and adds sample appointments in September
 * 2005. The processing flag keeps list_ItemCheck from reacting to the check changes it makes
 * itself.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;

using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;

namespace MindFusion.Scheduling.WinForms.Samples.CS.CustomDrawElements
{
	using CustomDrawElements = MindFusion.Scheduling.WinForms.CustomDrawElements;

	public class MainForm : BaseForm
	{
		// This sort class is used to sort the items alphabetically
		class ItemSorter : IComparer
		{
			/// <summary>
			/// Both arguments must be ListViewItems; order follows the culture-sensitive
			/// String.Compare of their Text.
			/// </summary>
			public int Compare(object x, object y)
			{
				ListViewItem xi = x as ListViewItem;
				ListViewItem yi = y as ListViewItem;
				return String.Compare(xi.Text, yi.Text);
			}
		}

		/// <summary>
		/// Set to true while list_ItemCheck unchecks other items, so the ItemCheck events raised by
		/// those changes return at once.
		/// </summary>
		private bool processing;	// indicates if a check state is changing
		private Calendar calendar;
		private SplitContainer splitContainer;
		private GroupBox elementGroup;
		private ListView list;
		private ColumnHeader header;
		private System.ComponentModel.IContainer components;

		public MainForm()
		{
			InitializeComponent();

			// Iterate over the values in CustomDrawElements and
			// add a checkable item for each value to the ListView
			Array values = Enum.GetValues(typeof(CustomDrawElements));
			foreach(CustomDrawElements elements in values)
			{
				// None is left out because an empty selection already maps to None in
				// list_ItemCheck.
				if(elements != CustomDrawElements.None)
				{
					// add checkable item
					ListViewItem item = new ListViewItem(elements.ToString());
					// list_ItemCheck reads the enum value back from Tag; Text is used only for
					// display and sorting.
					item.Tag = elements;
					list.Items.Add(item);
				}
			}

			// sort items alphabetically
			list.ListViewItemSorter = new ItemSorter();
			// Items were added in enum declaration order; this reorders them by name through
			// ItemSorter.
			list.Sort();
			processing = false;

			// set a few calendar properties so that
			// the specified elements appear in the calendar
			calendar.MonthSettings.WeekHeaderStyle = MonthWeekHeaderStyle.Left;
			calendar.ListViewSettings.CellUnits = TimeUnit.Week;
			// The |= keeps the header style flags already set and adds a subheader for each
			// division.
			calendar.ListViewSettings.HeaderStyle |= ListViewHeaderStyles.SubheaderPerDivision;
			calendar.ResourceViewSettings.ViewStyle = ResourceViewStyle.Lanes;
			calendar.ResourceViewSettings.BottomTimelineSettings.Unit = TimeUnit.Hour;
			calendar.ResourceViewSettings.BottomTimelineSettings.Format = "HH:mm";
			calendar.TimetableSettings.ShowInfoHeader = State.Enabled;
			calendar.TimetableSettings.VisibleColumns = 3;

			// set an event handler for the calendar's Draw event
			calendar.Draw += new EventHandler<DrawEventArgs>(calendar_Draw);

			// add two resources to demonstrate grouping
			Resource resource1 = new Resource();
			resource1.Name = "Resource #1";
			calendar.Resources.Add(resource1);
            
			Resource resource2 = new Resource();
			resource2.Name = "Resource #2";
			calendar.Resources.Add(resource2);

			// grouping is performed by the ResourceView
			calendar.GroupType = GroupType.GroupByResources;

			// add some calendar items to display
			Appointment app;

			app = new Appointment();
			// Items #1 and #2 have no resource and overlap on 7 and 8 September.
			app.StartTime = new DateTime(2005, 9, 5);
			app.EndTime = new DateTime(2005, 9, 8);
			app.HeaderText = "Item #1";
			calendar.Schedule.Items.Add(app);

			app = new Appointment();
			app.StartTime = new DateTime(2005, 9, 7);
			app.EndTime = new DateTime(2005, 9, 9);
			app.HeaderText = "Item #2";
			calendar.Schedule.Items.Add(app);
			
			app = new Appointment();
			// Items #3 and #4 share resource1 and overlap from 6:00 to 6:30 on 1 September, within
			// the hourly timeline formatted as HH:mm.
			app.StartTime = new DateTime(2005, 9, 1, 4, 0, 0);
			app.EndTime = new DateTime(2005, 9, 1, 6, 30, 0);
			app.HeaderText = "Item #3";
			app.Resources.Add(resource1);
			calendar.Schedule.Items.Add(app);

			app = new Appointment();
			app.StartTime = new DateTime(2005, 9, 1, 6, 0, 0);
			app.EndTime = new DateTime(2005, 9, 1, 10, 0, 0);
			app.HeaderText = "Item 43";
			app.Resources.Add(resource1);
			calendar.Schedule.Items.Add(app);

			app = new Appointment();
			app.StartTime = new DateTime(2005, 9, 1);
			app.EndTime = new DateTime(2005, 9, 2);
			app.HeaderText = "Item #5";
			app.Resources.Add(resource2);
			calendar.Schedule.Items.Add(app);
		}

		private void calendar_Draw(object sender, DrawEventArgs e)
		{
			// demonstrates custom element painting in the client area of the calendar
			Pen pen = new Pen(Color.DarkGoldenrod);
			// An alpha of 75 out of 255 makes the fill partly transparent.
			Brush brush = new SolidBrush(Color.FromArgb(75, Color.Goldenrod));
			Rectangle rect = e.Bounds;

			// DrawRectangle covers width + 1 pixels, so a 100-pixel-wide bound starting at x = 0
			// gets its outline drawn up to x = 99. Without this step the right and bottom edges
			// fall outside the bounds.
			rect.Width -= 1;
			rect.Height -= 1;

			e.Graphics.FillRectangle(brush, rect);
			e.Graphics.DrawRectangle(pen, rect);

			// The pen and brush are created for each Draw call and released here.
			brush.Dispose();
			pen.Dispose();
		}

		private void list_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// the check state can be changed as a result of a code operation
			// in this case do nothing
			if(processing)
				return;

			// state = processing
			processing = true;

			// The ListView applies the clicked item's own new state after this handler returns, so
			// only the other items are cleared here.
			if(e.NewValue == CheckState.Checked)
			{
				// ensure only one check can be made at a time
				foreach(ListViewItem item in list.Items)
				{
					if(item != list.Items[e.Index])
					{
						item.Checked = false;
					}
				}
			}

			// Any state other than Unchecked, including Indeterminate, selects the element.
			if(e.NewValue != CheckState.Unchecked)
			{
				CustomDrawElements elements =
					(CustomDrawElements)list.Items[e.Index].Tag;

				// configure the current view so that the new
				// calendar element is properly visualized
				switch(elements)
				{
					// A value named in no case keeps the current view; CustomDraw is still set
					// below.
					case CustomDrawElements.MonthMainHeader:
					case CustomDrawElements.MonthSubHeader:
					case CustomDrawElements.MonthSubHeaderCell:
					case CustomDrawElements.MonthContents:
					case CustomDrawElements.CellHeader:
					case CustomDrawElements.MonthWeekNumbersHeader:
					case CustomDrawElements.MonthWeekNumbersHeaderCell:
						calendar.CurrentView = CalendarView.SingleMonth;
						break;
					case CustomDrawElements.MonthRangeHeader:
						calendar.CurrentView = CalendarView.MonthRange;
						break;
					// The month's days show no contents with the library's themes, so their
					// contents and items are shown in the week range.
					case CustomDrawElements.CellContents:
					case CustomDrawElements.CalendarItem:
						calendar.CurrentView = CalendarView.WeekRange;
						break;
					case CustomDrawElements.TimetableCell:
					case CustomDrawElements.TimetableColumnHeader:
					case CustomDrawElements.TimetableWholeDayHeader:
					case CustomDrawElements.TimetableInfoHeader:
					case CustomDrawElements.TimetableItem:
					case CustomDrawElements.TimetableTimelineCell:
						calendar.CurrentView = CalendarView.Timetable;
						break;
					case CustomDrawElements.ResourceViewRowHeader:
					case CustomDrawElements.ResourceViewItems:
					case CustomDrawElements.ResourceViewItem:
					case CustomDrawElements.ResourceViewTimelineCell:
					case CustomDrawElements.ResourceViewTimeline:
						calendar.CurrentView = CalendarView.ResourceView;
						break;
				}

				// change custom draw elements
				calendar.CustomDraw = elements;
			}
			else
			{
				// no item is checked so
				// don't perform custom drawing
				calendar.CustomDraw = CustomDrawElements.None;
			}

			// Repaints the calendar so the new CustomDraw value reaches calendar_Draw.
			calendar.Invalidate();

			// processing complete
			processing = false;
		}

		protected override void Dispose(bool disposing)
		{
			// Components are released only when disposing is true, that is, on an explicit Dispose
			// call.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the element list in the left panel and the calendar in the right one. The
		/// calendar's range is September 2005, so the sample appointments are visible. This must
		/// run before the constructor uses list or calendar, and it is where list_ItemCheck is
		/// hooked up.
		/// </summary>
		private void InitializeComponent()
		{
			this.calendar = new MindFusion.Scheduling.WinForms.Calendar();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.elementGroup = new System.Windows.Forms.GroupBox();
			this.list = new System.Windows.Forms.ListView();
			this.header = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this._pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.calendar)).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.elementGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pnlInfo
			// 
			this._pnlInfo.Size = new System.Drawing.Size(792, 64);
			// 
			// _pnlMain
			// 
			this._pnlMain.Controls.Add(this.splitContainer);
			this._pnlMain.Size = new System.Drawing.Size(792, 483);
			// 
			// _pnlSeparator
			// 
			this._pnlSeparator.Size = new System.Drawing.Size(792, 4);
			// 
			// calendar
			// 
			this.calendar.CurrentTime = new System.DateTime(2008, 2, 29, 15, 15, 55, 687);
			this.calendar.Date = new System.DateTime(2005, 9, 1, 0, 0, 0, 0);
			this.calendar.DateTimeFormat = null;
			this.calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calendar.EndDate = new System.DateTime(2005, 10, 1, 0, 0, 0, 0);
			this.calendar.Location = new System.Drawing.Point(0, 0);
			this.calendar.Name = "calendar";
			this.calendar.Size = new System.Drawing.Size(523, 479);
			this.calendar.TabIndex = 0;
			this.calendar.Theme = MindFusion.Scheduling.WinForms.ThemeType.Standard;
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.elementGroup);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.calendar);
			this.splitContainer.Size = new System.Drawing.Size(788, 479);
			this.splitContainer.SplitterDistance = 261;
			this.splitContainer.TabIndex = 1;
			// 
			// elementGroup
			// 
			this.elementGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.elementGroup.Controls.Add(this.list);
			this.elementGroup.Location = new System.Drawing.Point(3, 4);
			this.elementGroup.Name = "elementGroup";
			this.elementGroup.Size = new System.Drawing.Size(255, 472);
			this.elementGroup.TabIndex = 0;
			this.elementGroup.TabStop = false;
			this.elementGroup.Text = "CustomDrawElements";
			// 
			// list
			// 
			this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.list.CheckBoxes = true;
			this.list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.header});
			this.list.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.list.Location = new System.Drawing.Point(6, 19);
			this.list.Name = "list";
			this.list.Size = new System.Drawing.Size(243, 447);
			this.list.TabIndex = 0;
			this.list.UseCompatibleStateImageBehavior = false;
			this.list.View = System.Windows.Forms.View.Details;
			this.list.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.list_ItemCheck);
			// 
			// header
			// 
			this.header.Width = 168;
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Info = "This sample demonstrates the calendar elements corresponding to the values in " +
                "the <a href=\"help:T_MindFusion_Scheduling_WinForms_CustomDrawElements.htm\">Custo" +
                "mDrawElements</a> enumeration.";
			this.Name = "MainForm";
			this.Text = "MindFusion.Scheduling Sample: CustomDraw Elements";
			this._pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.calendar)).EndInit();
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.elementGroup.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
