namespace MindFusion.Scheduling.WinForms.Samples.CS.InfoHeader
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            MindFusion.Scheduling.Contact contact1 = new MindFusion.Scheduling.Contact();
            MindFusion.Scheduling.Contact contact2 = new MindFusion.Scheduling.Contact();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._btnToggle = new System.Windows.Forms.Button();
            this.calendar = new MindFusion.Scheduling.WinForms.Calendar();
            this._panel = new System.Windows.Forms.Panel();
            this.line = new System.Windows.Forms.Label();
            this._pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calendar)).BeginInit();
            this._panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnToggle
            // 
            this._btnToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnToggle.Location = new System.Drawing.Point(553, 3);
            this._btnToggle.Name = "_btnToggle";
            this._btnToggle.Size = new System.Drawing.Size(72, 24);
            this._btnToggle.TabIndex = 3;
            this._btnToggle.Text = "Toggle info";
            this._btnToggle.UseVisualStyleBackColor = true;
            this._btnToggle.Click += new System.EventHandler(this._btnToggle_Click);
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this.calendar);
            this._pnlMain.Controls.Add(this.line);
            this._pnlMain.Controls.Add(this._panel);
            // 
            // calendar
            // 
            contact1.FirstName = "contact1";
            contact1.Id = "idc1";
            contact1.Name = "contact1";
            contact2.FirstName = "contact2";
            contact2.Id = "idc2";
            contact2.Name = "contact2";
            this.calendar.Contacts.Add(contact1);
            this.calendar.Contacts.Add(contact2);
            this.calendar.CurrentTime = new System.DateTime(2008, 3, 4, 13, 1, 30, 178);
            this.calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.Timetable;
            this.calendar.CustomDraw = MindFusion.Scheduling.WinForms.CustomDrawElements.TimetableInfoHeader;
            this.calendar.Date = new System.DateTime(2007, 5, 8, 0, 0, 0, 0);
            this.calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("calendar.DateTimeFormat")));
            this.calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            // The library has no optimization switch (was: this.calendar.EnableOptimization = true;).
            this.calendar.EndDate = new System.DateTime(2007, 8, 4, 0, 0, 0, 0);
            this.calendar.GroupType = MindFusion.Scheduling.WinForms.GroupType.GroupByContacts;
            this.calendar.Location = new System.Drawing.Point(0, 0);
            this.calendar.Name = "calendar";
            this.calendar.ShowToolTips = true;
            this.calendar.Size = new System.Drawing.Size(628, 488);
            this.calendar.TabIndex = 0;
            this.calendar.Theme = MindFusion.Scheduling.WinForms.ThemeType.LightBrown;
            this.calendar.TimetableSettings.Dates.Add(new System.DateTime(2007, 5, 8, 0, 0, 0, 0));
            this.calendar.TimetableSettings.Dates.Add(new System.DateTime(2007, 5, 9, 0, 0, 0, 0));
            this.calendar.TimetableSettings.InfoHeaderBrush = new MindFusion.Drawing.SolidBrush("#FFD3D3C2");
            this.calendar.TimetableSettings.ShowInfoHeader = MindFusion.Scheduling.WinForms.State.Enabled;
            this.calendar.TimetableSettings.SubHeaderSize = 20;
            this.calendar.TimetableSettings.VisibleColumns = 4;
            this.calendar.TooltipDisplaying += new System.EventHandler<MindFusion.Scheduling.WinForms.TooltipEventArgs>(this.Calendar_TooltipDisplaying);
            this.calendar.Draw += new System.EventHandler<MindFusion.Scheduling.WinForms.DrawEventArgs>(this.Calendar_Draw);
            //
            // _panel
            //
            this._panel.Controls.Add(this._btnToggle);
            this._panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panel.Location = new System.Drawing.Point(0, 489);
            this._panel.Name = "_panel";
            this._panel.Size = new System.Drawing.Size(628, 30);
            this._panel.TabIndex = 4;
            // 
            // line
            // 
            this.line.BackColor = System.Drawing.SystemColors.ControlDark;
            this.line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.line.Location = new System.Drawing.Point(0, 488);
            this.line.Name = "line";
            this.line.Size = new System.Drawing.Size(628, 1);
            this.line.TabIndex = 5;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(632, 613);
            this.Info = resources.GetString("$this.Info");
            this.Name = "MainForm";
            this.Text = "MindFusion.Scheduling Sample: Info Header";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this._pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.calendar)).EndInit();
            this._panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Button _btnToggle;
        private System.Windows.Forms.Panel _panel;
        private System.Windows.Forms.Label line;
        private MindFusion.Scheduling.WinForms.Calendar calendar;

    }
}
