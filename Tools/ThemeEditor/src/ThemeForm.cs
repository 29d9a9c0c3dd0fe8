/*
 * Shows a theme as a live calendar preview beside a property grid and a read-only view of code
 * generated from that theme. The constructor fills the preview calendar with sample contacts,
 * appointments and selections so that themed parts are visible. Assigning Theme applies the theme
 * to the calendar, refreshes the grid and regenerates the code. After that, each grid edit changes
 * the calendar, copies its appearance back into the theme and regenerates the code. A theme must
 * be assigned before SaveData, LoadData or UpdateSourceCode run, since each of them uses it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using MindFusion.Scheduling;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	/// <summary>
	/// Represents the form that shows or edits a single theme.
	/// </summary>
	public class ThemeForm : Form
	{
		private TabControl _sourceCodeTab;
		private TabPage _sourceCodePage;
		private RichTextBox _sourceCodeText;
		private TabControl _calendarTab;
		private TabPage _previewPage;
		private ThemeCalendar _calendar;
		private TabControl _propertiesTab;
		private TabPage _propertiesPage;
		private PropertyGrid _properties;
		private Splitter _splitter1;
		/// <summary>
		/// Unlike _splitter1, which sits between the properties tab and the calendar, this splitter
		/// is docked at the top under the preview tab and divides it from the source code panel.
		/// </summary>
		private Splitter splitter1;
		private Button _btnCopyToClipboard;
		private Panel _sourceCodePanel;
		/// <summary>
		/// Shared by SaveData, LoadData and UpdateSourceCode; it is null until the Theme setter
		/// runs.
		/// </summary>
		private EditableTheme _theme;
		/// <summary>
		/// InitializeComponent never assigns this field, so Dispose finds it null and disposes
		/// nothing through it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Creates a new ThemeForm instance.
		/// </summary>
		public ThemeForm()
		{
			// The sample dates below run after the designer values, so they replace its 2007
			// range.
			InitializeComponent();

			// test calendar
			_calendar.Date = new DateTime(2000, 1, 1);
			_calendar.EndDate = new DateTime(2001, 1, 1);

			// One variable is reused for both contacts; each is fully set up and added before the
			// next is created.
			Contact contact = null;
			contact = new Contact();
			contact.Name = "contact 1";
			contact.FirstName = "contact 1";
			_calendar.Schedule.Contacts.Add(contact);
			// Each contact goes into both the schedule and the calendar's contact list; grouping
			// by contacts then shows a column per contact.
			_calendar.Contacts.Add(contact);

			contact = new Contact();
			contact.Name = "contact 2";
			contact.FirstName = "contact 2";
			_calendar.Schedule.Contacts.Add(contact);
			_calendar.Contacts.Add(contact);

			_calendar.GroupType = GroupType.GroupByContacts;

			Item item = null;

			item = new Appointment();
			// Appointment 1 (2:00 to 4:00) and Appointment 2 (3:00 to 6:00) overlap from 3:00 to
			// 4:00, so the preview shows overlapping items side by side.
			item.StartTime = new DateTime(2000, 1, 1, 2, 0, 0);
			item.EndTime = new DateTime(2000, 1, 1, 4, 0, 0);
			item.HeaderText = "Appointment 1";
			item.DescriptionText = "This is an appointment.";
			// Contacts[0] is contact 1; all four appointments are assigned to it, which leaves
			// contact 2's column empty.
			item.Contacts.Add(_calendar.Contacts[0]);
			_calendar.Schedule.Items.Add(item);

			item = new Appointment();
			item.StartTime = new DateTime(2000, 1, 1, 3, 0, 0);
			item.EndTime = new DateTime(2000, 1, 1, 6, 0, 0);
			item.HeaderText = "Appointment 2";
			item.DescriptionText = "This is another appointment.";
			item.Reminder = new Reminder();
			item.Reminder.Type = ReminderType.Leading;
			item.Reminder.TimeInterval = TimeSpan.FromMinutes(5);
			item.Recurrence = new Recurrence();
			item.Recurrence.Pattern = RecurrencePattern.Daily;
			item.Recurrence.StartDate = item.StartTime;
			// Repeats every second day from the start time, so it also shows on later days of the
			// range.
			item.Recurrence.Days = 2;
			item.Contacts.Add(_calendar.Contacts[0]);
			_calendar.Schedule.Items.Add(item);
			// Together with the item added to the selection further down, two items end up
			// selected.
			_calendar.ItemSelection.Add(item);

			item = new Appointment();
			// Running from midnight to the next midnight makes this a full-day item.
			item.StartTime = new DateTime(2000, 1, 1);
			item.EndTime = new DateTime(2000, 1, 2);
			item.HeaderText = "Appointment 3";
			item.DescriptionText = "This is whole day appointment.";
			item.Contacts.Add(_calendar.Contacts[0]);
			_calendar.Schedule.Items.Add(item);

			item = new Appointment();
			// Spans four days, 4 to 8 January, so it shows as a multi-day item.
			item.StartTime = new DateTime(2000, 1, 4);
			item.EndTime = new DateTime(2000, 1, 8);
			item.HeaderText = "Selected Appointment";
			item.DescriptionText = "This is a selected appointment.";
			item.Contacts.Add(_calendar.Contacts[0]);
			_calendar.Schedule.Items.Add(item);
			_calendar.ItemSelection.Add(item);

			// Appointment 2 has a message-box reminder; disabling reminders keeps it from popping
			// up in the preview.
			_calendar.Schedule.DisableReminders = true;

			// A selected time range, 7:00 to 9:00 on the first day, kept separate from the item
			// selection.
			_calendar.Selection.Add(new DateTime(2000, 1, 1, 7, 0, 0), new DateTime(2000, 1, 1, 9, 0, 0));

			_sourceCodeText.Font = new Font("Courier New", 10);

			// Overwritten by generated code once Theme is set.
			_sourceCodeText.Text = "some text";
		}

		/// <summary>
		/// Releases resources used by the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer-built layout; it binds the grid to the calendar through SelectedObject and
		/// wires the grid and button handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ThemeForm));
			this._sourceCodeTab = new System.Windows.Forms.TabControl();
			this._sourceCodePage = new System.Windows.Forms.TabPage();
			this._sourceCodeText = new System.Windows.Forms.RichTextBox();
			this._calendarTab = new System.Windows.Forms.TabControl();
			this._previewPage = new System.Windows.Forms.TabPage();
			this._calendar = new ThemeCalendar();
			this._propertiesTab = new System.Windows.Forms.TabControl();
			this._propertiesPage = new System.Windows.Forms.TabPage();
			this._properties = new System.Windows.Forms.PropertyGrid();
			this._splitter1 = new System.Windows.Forms.Splitter();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this._btnCopyToClipboard = new System.Windows.Forms.Button();
			this._sourceCodePanel = new System.Windows.Forms.Panel();
			this._sourceCodeTab.SuspendLayout();
			this._sourceCodePage.SuspendLayout();
			this._calendarTab.SuspendLayout();
			this._previewPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
			this._propertiesTab.SuspendLayout();
			this._propertiesPage.SuspendLayout();
			this._sourceCodePanel.SuspendLayout();
			this.SuspendLayout();
			// _sourceCodeTab
			// 
			this._sourceCodeTab.Controls.Add(this._sourceCodePage);
			this._sourceCodeTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this._sourceCodeTab.Location = new System.Drawing.Point(0, 0);
			this._sourceCodeTab.Name = "_sourceCodeTab";
			this._sourceCodeTab.SelectedIndex = 0;
			this._sourceCodeTab.Size = new System.Drawing.Size(333, 163);
			this._sourceCodeTab.TabIndex = 9;
			// 
			// _sourceCodePage
			// 
			this._sourceCodePage.Controls.Add(this._sourceCodeText);
			this._sourceCodePage.Location = new System.Drawing.Point(4, 22);
			this._sourceCodePage.Name = "_sourceCodePage";
			this._sourceCodePage.Size = new System.Drawing.Size(325, 137);
			this._sourceCodePage.TabIndex = 0;
			this._sourceCodePage.Text = "Source Code";
			// 
			// _sourceCodeText
			// 
			this._sourceCodeText.Dock = System.Windows.Forms.DockStyle.Fill;
			this._sourceCodeText.Location = new System.Drawing.Point(0, 0);
			this._sourceCodeText.Name = "_sourceCodeText";
			this._sourceCodeText.ReadOnly = true;
			this._sourceCodeText.Size = new System.Drawing.Size(325, 137);
			this._sourceCodeText.TabIndex = 2;
			this._sourceCodeText.Text = "";
			this._sourceCodeText.WordWrap = false;
			// 
			// _calendarTab
			// 
			this._calendarTab.Controls.Add(this._previewPage);
			this._calendarTab.Dock = System.Windows.Forms.DockStyle.Top;
			this._calendarTab.Location = new System.Drawing.Point(251, 0);
			this._calendarTab.Name = "_calendarTab";
			this._calendarTab.SelectedIndex = 0;
			this._calendarTab.Size = new System.Drawing.Size(333, 336);
			this._calendarTab.TabIndex = 10;
			// 
			// _previewPage
			// 
			this._previewPage.Controls.Add(this._calendar);
			this._previewPage.Location = new System.Drawing.Point(4, 22);
			this._previewPage.Name = "_previewPage";
			this._previewPage.Size = new System.Drawing.Size(325, 310);
			this._previewPage.TabIndex = 0;
			this._previewPage.Text = "Preview";
			// 
			// _calendar
			// 
			this._calendar.CurrentTime = new System.DateTime(2008, 10, 28, 16, 10, 40, 864);
			this._calendar.Date = new System.DateTime(2007, 2, 6, 0, 0, 0, 0);
			this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
			this._calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this._calendar.EndDate = new System.DateTime(2007, 3, 8, 0, 0, 0, 0);
			this._calendar.Location = new System.Drawing.Point(0, 0);
			this._calendar.Name = "_calendar";
			this._calendar.Size = new System.Drawing.Size(325, 310);
			this._calendar.TabIndex = 0;
			// 
			// _propertiesTab
			// 
			this._propertiesTab.Controls.Add(this._propertiesPage);
			this._propertiesTab.Dock = System.Windows.Forms.DockStyle.Left;
			this._propertiesTab.Location = new System.Drawing.Point(0, 0);
			this._propertiesTab.Name = "_propertiesTab";
			this._propertiesTab.SelectedIndex = 0;
			this._propertiesTab.Size = new System.Drawing.Size(248, 502);
			this._propertiesTab.TabIndex = 5;
			// 
			// _propertiesPage
			// 
			this._propertiesPage.Controls.Add(this._properties);
			this._propertiesPage.Location = new System.Drawing.Point(4, 22);
			this._propertiesPage.Name = "_propertiesPage";
			this._propertiesPage.Size = new System.Drawing.Size(240, 476);
			this._propertiesPage.TabIndex = 0;
			this._propertiesPage.Text = "Properties";
			// 
			// _properties
			// 
			this._properties.CommandsVisibleIfAvailable = true;
			this._properties.Cursor = System.Windows.Forms.Cursors.HSplit;
			this._properties.Dock = System.Windows.Forms.DockStyle.Fill;
			this._properties.LargeButtons = false;
			this._properties.LineColor = System.Drawing.SystemColors.ScrollBar;
			this._properties.Location = new System.Drawing.Point(0, 0);
			this._properties.Name = "_properties";
			this._properties.SelectedObject = this._calendar;
			this._properties.Size = new System.Drawing.Size(240, 476);
			this._properties.TabIndex = 1;
			this._properties.Text = "PropertyGrid";
			this._properties.ViewBackColor = System.Drawing.SystemColors.Window;
			this._properties.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this._properties.PropertyValueChanged += new PropertyValueChangedEventHandler(this._properties_PropertyValueChanged);
			// 
			// _splitter1
			// 
			this._splitter1.Location = new System.Drawing.Point(248, 0);
			this._splitter1.Name = "_splitter1";
			this._splitter1.Size = new System.Drawing.Size(3, 502);
			this._splitter1.TabIndex = 11;
			this._splitter1.TabStop = false;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(251, 336);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(333, 3);
			this.splitter1.TabIndex = 12;
			this.splitter1.TabStop = false;
			// 
			// _btnCopyToClipboard
			// 
			this._btnCopyToClipboard.Location = new System.Drawing.Point(80, 2);
			this._btnCopyToClipboard.Name = "_btnCopyToClipboard";
			this._btnCopyToClipboard.Size = new System.Drawing.Size(100, 18);
			this._btnCopyToClipboard.TabIndex = 3;
			this._btnCopyToClipboard.Text = "Copy to clipboard";
			this._btnCopyToClipboard.Click += new System.EventHandler(this._btnCopyToClipboard_Click);
			// 
			// _sourceCodePanel
			// 
			this._sourceCodePanel.Controls.Add(this._btnCopyToClipboard);
			this._sourceCodePanel.Controls.Add(this._sourceCodeTab);
			this._sourceCodePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._sourceCodePanel.Location = new System.Drawing.Point(251, 339);
			this._sourceCodePanel.Name = "_sourceCodePanel";
			this._sourceCodePanel.Size = new System.Drawing.Size(333, 163);
			this._sourceCodePanel.TabIndex = 3;
			// 
			// ThemeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(584, 502);
			this.Controls.Add(this._sourceCodePanel);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this._calendarTab);
			this.Controls.Add(this._splitter1);
			this.Controls.Add(this._propertiesTab);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ThemeForm";
			this.ShowInTaskbar = false;
			this.Text = "Theme";
			this._sourceCodeTab.ResumeLayout(false);
			this._sourceCodePage.ResumeLayout(false);
			this._calendarTab.ResumeLayout(false);
			this._previewPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
			this._propertiesTab.ResumeLayout(false);
			this._propertiesPage.ResumeLayout(false);
			this._sourceCodePanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void OnThemeNameChanged(object sender, EventArgs e)
		{
			// Only the NameChanged subscription in the Theme setter calls this, so sender is the
			// edited theme.
			Text = "Theme: " + (sender as EditableTheme).Name;
		}

		/// <summary>
		/// Saves calendar appearance data in the currently edited themes.
		/// </summary>
		public void SaveData()
		{
			_theme.Obtain(_calendar);
		}

		/// <summary>
		/// Loads calendar appearance data from the currently edited themes.
		/// </summary>
		public void LoadData()
		{
			_theme.Apply(_calendar);
			// Refresh makes the grid show the values the theme just applied to the calendar.
			_properties.Refresh();
		}

		/// <summary>
		/// The grid edits the calendar directly, so its appearance is copied back into the theme
		/// before the code is generated from the theme.
		/// </summary>
		private void _properties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			SaveData();
			UpdateSourceCode();
		}

		/// <summary>
		/// Updates the source code view.
		/// </summary>
		public void UpdateSourceCode()
		{
			// Requires this form to be an MDI child of a MainForm; otherwise mainForm is null and this
			// throws.
			MainForm mainForm = MdiParent as MainForm;
			SourceCodeOptions options = mainForm.ThemePack.Options;
			_sourceCodeText.Text = _theme.GenerateSourceCode(options);
		}

		/// <summary>
		/// Gets or sets the theme being edited.
		/// </summary>
		public EditableTheme Theme
		{
			get {return _theme;}
			set
			{
				// A null theme is rejected before the old one is unhooked, so the form keeps its
				// current theme.
				if(value == null)
					throw new Exception("Cannot set null.");

				// Unhooks the previous theme so its renames no longer retitle this form.
				if(_theme != null)
					_theme.NameChanged -= new EventHandler(OnThemeNameChanged);
				_theme = value;
				if(_theme != null)
					_theme.NameChanged += new EventHandler(OnThemeNameChanged);

				Text = "Theme: " + _theme.Name;

				// The theme must be applied to the calendar before the code is generated, so
				// preview and code agree.
				LoadData();
				UpdateSourceCode();
			}
		}

		private void _btnCopyToClipboard_Click(object sender, EventArgs e)
		{
			// Passing true keeps the text on the clipboard after the application exits.
			Clipboard.SetDataObject(_sourceCodeText.Text, true);
		}
	}
}
