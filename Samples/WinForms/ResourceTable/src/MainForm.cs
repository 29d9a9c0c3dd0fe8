/*
 * Builds a fixed resource table: a calendar in resource view with one row per contact across the
 * week of 27 to 31 March 2006, filled with day-long appointments and with extra cell labels
 * painted by a draw handler. The constructor must call InitializeComponent first, because that
 * creates _calendar and the ten contacts whose Id strings the appointment code later looks up.
 * InitializeComponent also sets the CustomDraw flags, and the calendar then raises Draw for each
 * item cell and timeline cell. calendar_Draw paints "Office" or "Research" into item cells chosen
 * by day and contact Id. It reuses the brush and font fields on every call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms.Samples.CS.ResourceTable
{
	/// <summary>
	/// Derives from BaseForm, whose _pnlInfo, _pnlMain and _pnlSeparator panels are resized here
	/// and whose _pnlMain hosts the calendar.
	/// </summary>
	public class MainForm : MindFusion.Scheduling.WinForms.Samples.BaseForm
	{
		/// <summary>
		/// Never assigned in the shown code, so Dispose checks it for null before disposing it.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Fill for "Office" cells; _researchBrush below fills "Research" cells.
        /// </summary>
        private Brush _officeBrush = new SolidBrush(Color.FromArgb(254, 249, 207));
        private Brush _researchBrush = new SolidBrush(Color.FromArgb(254, 192, 203));
        /// <summary>
        /// Underlined label font, shared by every "Office" and "Research" cell that calendar_Draw
        /// paints.
        /// </summary>
        private Font _font = new Font("Verdana", 7.5f, FontStyle.Underline);
        /// <summary>
        /// One text colour serves both labels, so only the fill brush tells the two kinds of cell
        /// apart.
        /// </summary>
        private Brush _textBrush = new SolidBrush(Color.FromArgb(22, 88, 92));

		/// <summary>
		/// Created in InitializeComponent; any use before that call dereferences null.
		/// </summary>
		private Calendar _calendar;

		public MainForm()
		{
			// Must come first: the Contacts["Id..."] lookups below dereference _calendar and rely
			// on the Ids that InitializeComponent assigns.
			InitializeComponent();

            // Each appointment runs from midnight to the next midnight, so it covers exactly one
            // day; 27 March 00:00 to 28 March 00:00 fills only the 27 March column. The contacts
            // added to it choose the row it shows in, since the view groups by contacts.
            Appointment app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdAdam"]);
            app.HeaderText = "101 First St (1)";
            // The seven IdAdam appointments on 27 March each get their own priority, falling from
            // 0 to -6 in the order they are added.
            app.Priority = 0;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdAdam"]);
            app.HeaderText = "202 Second St (1)";
            app.Priority = -1;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdAdam"]);
            app.HeaderText = "303 Third Ave (1)";
            app.Priority = -2;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdAdam"]);
            app.HeaderText = "404 Fourth Ln (1)";
            app.Priority = -3;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdAdam"]);
            app.HeaderText = "505 Fifth St (1)";
            app.Priority = -4;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdAdam"]);
            app.HeaderText = "606 Sixth St (1)";
            app.Priority = -5;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdAdam"]);
            app.HeaderText = "707 Seventh Ave (1)";
            app.Priority = -6;
            _calendar.Schedule.Items.Add(app);
            // This IdAdam item falls on 28 March, a different day, so its priority goes back to 0.
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 28);
            app.EndTime = new DateTime(2006, 3, 29);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdAdam"]);
            app.HeaderText = "808 Eighth Way (1)";
            app.Priority = 0;
            _calendar.Schedule.Items.Add(app);
            // Adding two contacts ties one appointment to both IdBrian and IdJason, rather than
            // making two copies.
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdBrian"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdJason"]);
            app.HeaderText = "909 Ninth Blvd (17)";
            app.Priority = 0;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdBrian"]);
            app.HeaderText = "110 Tenth Ter (14)";
            app.Priority = -1;
            _calendar.Schedule.Items.Add(app);
            // An untitled item with priority -100, tied to all nine contacts except IdAdam on 27
            // March.
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdBrian"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdCarl"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdDario"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdErnesto"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdFrank"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdHank"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdIvan"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdJason"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdKevin"]);
            app.HeaderText = "";
            app.Priority = -100;
            _calendar.Schedule.Items.Add(app);
            // A second untitled priority -100 item on 27 March, for six of the contacts that the
            // previous item already covers.
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdCarl"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdErnesto"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdFrank"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdHank"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdIvan"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdKevin"]);
            app.HeaderText = "";
            app.Priority = -100;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 29);
            app.EndTime = new DateTime(2006, 3, 30);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdBrian"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdFrank"]);
            app.HeaderText = "111 Eleventh Blvd. (43)";
            app.Priority = 0;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdCarl"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdJason"]);
            app.HeaderText = "112 Twelfth Rd (?)";
            app.Priority = -1;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 29);
            app.EndTime = new DateTime(2006, 3, 30);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdCarl"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdHank"]);
            app.HeaderText = "113 W Thirteenth Rd (17)";
            app.Priority = 0;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdDario"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdHank"]);
            app.HeaderText = "114 Fourteenth Dr (6)";
            app.Priority = 0;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdDario"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdIvan"]);
            app.HeaderText = "115 Fifteenth Blvd (16)";
            app.Priority = -1;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 29);
            app.EndTime = new DateTime(2006, 3, 30);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdDario"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdJason"]);
            app.HeaderText = "116 Sixteenth Dr (7)";
            app.Priority = 0;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 30);
            app.EndTime = new DateTime(2006, 3, 31);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdDario"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdHank"]);
            app.HeaderText = "117 Seventeenth Dr (16)";
            app.Priority = 0;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 27);
            app.EndTime = new DateTime(2006, 3, 28);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdErnesto"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdFrank"]);
            app.HeaderText = "118 Eighteenth Rd (21)";
            app.Priority = 0;
            _calendar.Schedule.Items.Add(app);
            app = new Appointment();
            app.StartTime = new DateTime(2006, 3, 30);
            app.EndTime = new DateTime(2006, 3, 31);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdFrank"]);
            app.Contacts.Add(_calendar.Schedule.Contacts["IdHank"]);
            app.HeaderText = "119 Nineteenth Dr (41)";
            app.Priority = -1;
            _calendar.Schedule.Items.Add(app);
		}

		/// <summary>
		/// When disposing, frees the components container if there is one. base.Dispose always runs
		/// last, on both the disposing and finalizer paths.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up the form and the calendar between SuspendLayout/BeginInit and
		/// EndInit/ResumeLayout, so the many property changes apply as one batch. It creates ten
		/// contacts with Ids "IdAdam" to "IdKevin" and sets resource view grouped by contacts for
		/// 27 March to 1 April 2006. The calendar is disabled and in-place editing is off, so the
		/// table can't be changed by the user. Styles and the date format come from the form's
		/// resources, and the Draw event is wired to calendar_Draw.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._calendar = new Calendar();
            this._pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._calendar)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnlInfo
            // 
            this._pnlInfo.Size = new System.Drawing.Size(904, 64);
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._calendar);
            this._pnlMain.Size = new System.Drawing.Size(904, 554);
            // 
            // _pnlSeparator
            // 
            this._pnlSeparator.Size = new System.Drawing.Size(904, 4);
            // 
            // _calendar
            // 
            this._calendar.AllowInplaceEdit = false;
            Contact contact1 = new Contact();
            contact1.FirstName = "Adam";
            contact1.Id = "IdAdam";
            contact1.Name = "Adam";
            Contact contact2 = new Contact();
            contact2.FirstName = "Brian";
            contact2.Id = "IdBrian";
            contact2.Name = "Brian";
            Contact contact3 = new Contact();
            contact3.FirstName = "Carl";
            contact3.Id = "IdCarl";
            contact3.Name = "Carl";
            Contact contact4 = new Contact();
            contact4.FirstName = "Dario";
            contact4.Id = "IdDario";
            contact4.Name = "Dario";
            Contact contact5 = new Contact();
            contact5.FirstName = "Ernesto";
            contact5.Id = "IdErnesto";
            contact5.Name = "Ernesto";
            Contact contact6 = new Contact();
            contact6.FirstName = "Frank";
            contact6.Id = "IdFrank";
            contact6.Name = "Frank";
            Contact contact7 = new Contact();
            contact7.FirstName = "Hank";
            contact7.Id = "IdHank";
            contact7.Name = "Hank";
            Contact contact8 = new Contact();
            contact8.FirstName = "Ivan";
            contact8.Id = "IdIvan";
            contact8.Name = "Ivan";
            Contact contact9 = new Contact();
            contact9.FirstName = "Jason";
            contact9.Id = "IdJason";
            contact9.Name = "Jason";
            Contact contact10 = new Contact();
            contact10.FirstName = "Kevin";
            contact10.Id = "IdKevin";
            contact10.Name = "Kevin";
            this._calendar.Contacts.Add(contact1);
            this._calendar.Contacts.Add(contact2);
            this._calendar.Contacts.Add(contact3);
            this._calendar.Contacts.Add(contact4);
            this._calendar.Contacts.Add(contact5);
            this._calendar.Contacts.Add(contact6);
            this._calendar.Contacts.Add(contact7);
            this._calendar.Contacts.Add(contact8);
            this._calendar.Contacts.Add(contact9);
            this._calendar.Contacts.Add(contact10);
            this._calendar.CurrentTime = new System.DateTime(2008, 3, 4, 14, 53, 30, 932);
            this._calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.ResourceView;
            this._calendar.CustomDraw = ((MindFusion.Scheduling.WinForms.CustomDrawElements)((MindFusion.Scheduling.WinForms.CustomDrawElements.ResourceViewItems 
            | MindFusion.Scheduling.WinForms.CustomDrawElements.ResourceViewTimelineCell)));
            this._calendar.Date = new System.DateTime(2006, 3, 27, 0, 0, 0, 0);
            this._calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("_calendar.DateTimeFormat")));
            this._calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this._calendar.Enabled = false;
            this._calendar.EndDate = new System.DateTime(2006, 4, 1, 0, 0, 0, 0);
            this._calendar.GroupType = MindFusion.Scheduling.WinForms.GroupType.GroupByContacts;
            this._calendar.ItemSettings.SelectedItemStyle = ((MindFusion.Scheduling.Style)(resources.GetObject("_calendar.ItemSettings.SelectedItemStyle")));
            this._calendar.ItemSettings.ShowMoreItemsCue = MindFusion.Scheduling.WinForms.State.Disabled;
            this._calendar.ItemSettings.Spacing = 0;
            this._calendar.ItemSettings.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("_calendar.ItemSettings.Style")));
            this._calendar.Location = new System.Drawing.Point(0, 0);
            this._calendar.Name = "_calendar";
            this._calendar.ResourceViewSettings.BottomTimelineSettings.Format = "ddd (MM/d)";
            this._calendar.ResourceViewSettings.BottomTimelineSettings.Size = 15;
            this._calendar.ResourceViewSettings.BottomTimelineSettings.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("_calendar.ResourceViewSettings.BottomTimelineSettings.Style")));
            this._calendar.ResourceViewSettings.BottomTimelineSettings.TickSize = 15;
            this._calendar.ResourceViewSettings.ExpandableRows = MindFusion.Scheduling.WinForms.State.Disabled;
            this._calendar.ResourceViewSettings.GridStyle = MindFusion.Drawing.LineStyle.Solid;
            this._calendar.ResourceViewSettings.InnerGridStyle = MindFusion.Drawing.LineStyle.None;
            this._calendar.ResourceViewSettings.LaneSize = 16;
            this._calendar.ResourceViewSettings.ScrollStep = System.TimeSpan.Parse("01:00:00");
            this._calendar.ResourceViewSettings.ShowPaddingDates = MindFusion.Scheduling.WinForms.State.Disabled;
            this._calendar.ResourceViewSettings.ShowResourceDuration = MindFusion.Scheduling.WinForms.State.Disabled;
            this._calendar.ResourceViewSettings.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("_calendar.ResourceViewSettings.Style")));
            this._calendar.ResourceViewSettings.Timelines = 1;
            this._calendar.ResourceViewSettings.TimelineScale = 180;
            this._calendar.ResourceViewSettings.ViewStyle = MindFusion.Scheduling.WinForms.ResourceViewStyle.Lanes;
            this._calendar.Size = new System.Drawing.Size(900, 550);
            this._calendar.TabIndex = 0;
            this._calendar.TextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this._calendar.Draw += new System.EventHandler<MindFusion.Scheduling.WinForms.DrawEventArgs>(this.calendar_Draw);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(904, 644);
            this.Info = "This sample demonstrates a static <a href=\"help:Resource_View.htm\">Resource</a>" +
    " view, which shows the distribution of resources over a period of time.";
            this.Name = "MainForm";
            this.Text = "MindFusion.Scheduling Sample: Resource Table";
            this._pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._calendar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

        /// <summary>
        /// Handles only the two element kinds that CustomDraw enables; any other element value
        /// passes through with no drawing.
        /// </summary>
        void calendar_Draw(object sender, MindFusion.Scheduling.WinForms.DrawEventArgs e)
        {
            // Item cells: one call per contact row and day column. The label is chosen by matching
            // the day and the resource Id.
            if (e.Element == CustomDrawElements.ResourceViewItems)
            {
                // Moving the left edge right by one pixel and narrowing by one keeps the right
                // edge in place; bounds X=100, Width=50 become X=101, Width=49, still ending at
                // 150.
                Rectangle rc = e.Bounds;
                rc.X += 1;
                rc.Width -= 1;
                // DrawString's layout-rectangle overload needs a RectangleF, so the adjusted
                // integer rectangle is copied here.
                RectangleF rcf = new RectangleF(rc.X, rc.Y, rc.Width, rc.Height);
                // Centres the label both across and down the cell.
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                // Cells with no resource get no label, and the Id tests below can't dereference
                // null.
                if (null != e.Resource)
                {
                    // e.Date.Date drops the time of day, so the test matches the whole day
                    // whatever time the cell's date carries. On 27 March only the IdKevin row is
                    // labelled.
                    if (e.Date.Date == new System.DateTime(2006, 3, 27) &&
                        e.Resource.Id == "IdKevin")
                    {
                        e.Graphics.FillRectangle(_officeBrush, rc);
                        e.Graphics.DrawString("Office", _font, _textBrush, rcf, sf);
                    }

                    // The Office and Research Id sets don't overlap, so a cell on 28 March gets at
                    // most one label. IdFrank gets the pink Research fill, and IdAdam is left
                    // blank.
                    if (e.Date.Date == new System.DateTime(2006, 3, 28))
                    {
                        if(e.Resource.Id == "IdBrian" ||
                            e.Resource.Id == "IdCarl" ||
                            e.Resource.Id == "IdDario" ||
                            e.Resource.Id == "IdErnesto" ||
                            e.Resource.Id == "IdHank" ||
                            e.Resource.Id == "IdIvan" ||
                            e.Resource.Id == "IdJason" ||
                            e.Resource.Id == "IdKevin")
                        {
                            e.Graphics.FillRectangle(_officeBrush, rc);
                            e.Graphics.DrawString("Office", _font, _textBrush, rcf, sf);
                        }
                        if(e.Resource.Id == "IdFrank")
                        {
                            e.Graphics.FillRectangle(_researchBrush, rc);
                            e.Graphics.DrawString("Research", _font, _textBrush, rcf, sf);
                        }
                    }

                    // The day blocks test distinct dates, so at most one of them matches a given
                    // cell. On 29 March four contacts get Office.
                    if (e.Date.Date == new System.DateTime(2006, 3, 29))
                    {
                        if (e.Resource.Id == "IdAdam" ||
                            e.Resource.Id == "IdErnesto" ||
                            e.Resource.Id == "IdIvan" ||
                            e.Resource.Id == "IdKevin")
                        {
                            e.Graphics.FillRectangle(_officeBrush, rc);
                            e.Graphics.DrawString("Office", _font, _textBrush, rcf, sf);
                        }
                    }

                    // On 30 March every contact except IdDario, IdFrank and IdHank gets Office.
                    if (e.Date.Date == new System.DateTime(2006, 3, 30))
                    {
                        if (e.Resource.Id == "IdAdam" ||
                            e.Resource.Id == "IdBrian" ||
                            e.Resource.Id == "IdCarl" ||
                            e.Resource.Id == "IdErnesto" ||
                            e.Resource.Id == "IdIvan" ||
                            e.Resource.Id == "IdJason" ||
                            e.Resource.Id == "IdKevin")
                        {
                            e.Graphics.FillRectangle(_officeBrush, rc);
                            e.Graphics.DrawString("Office", _font, _textBrush, rcf, sf);
                        }
                    }

                    // No Id test, so on 31 March every contact row is labelled Office.
                    if (e.Date.Date == new DateTime(2006, 3, 31))
                    {
                        e.Graphics.FillRectangle(_officeBrush, rc);
                        e.Graphics.DrawString("Office", _font, _textBrush, rcf, sf);
                    }
                }
            }
            else if (e.Element == CustomDrawElements.ResourceViewTimelineCell)
            {
                // Right is exclusive, so Right - 1 is the cell's last pixel column; for X=0,
                // Width=180 the white line is drawn at x=179, from Top down to Bottom - 2.
                e.Graphics.DrawLine(Pens.White, e.Bounds.Right - 1, e.Bounds.Top,
                    e.Bounds.Right - 1, e.Bounds.Bottom - 2);
            }
        }
	}
}
