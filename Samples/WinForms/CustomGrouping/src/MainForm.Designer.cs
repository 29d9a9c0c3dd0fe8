namespace MindFusion.Scheduling.WinForms.Samples.CS.CustomGrouping
{
	public partial class MainForm
	{

	#region Component Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	void InitializeComponent()
	{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            calendar = new Calendar();
            _pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calendar)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnlMain
            // 
            _pnlMain.Controls.Add(calendar);
            // 
            // calendar
            // 
            this.calendar.CurrentTime = new System.DateTime(2008, 3, 4, 14, 26, 2, 942);
            this.calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.ResourceView;
            this.calendar.Date = new System.DateTime(2012, 3, 1, 0, 0, 0, 0);
            this.calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("calendar.DateTimeFormat")));
            this.calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calendar.EndDate = new System.DateTime(2012, 4, 1, 0, 0, 0, 0);
            this.calendar.Location = new System.Drawing.Point(0, 0);
            this.calendar.Name = "calendar";
            this.calendar.ResourceViewSettings.AllowResizeRowHeaders = MindFusion.Scheduling.WinForms.State.Enabled;
            this.calendar.ResourceViewSettings.RowHeaderSize = 200;
            this.calendar.ResourceViewSettings.SnapUnit = MindFusion.Scheduling.WinForms.TimeUnit.Hour;
            this.calendar.ResourceViewSettings.SnapUnitCount = 1;
            this.calendar.ResourceViewSettings.ViewStyle = MindFusion.Scheduling.WinForms.ResourceViewStyle.Lanes;
            this.calendar.Size = new System.Drawing.Size(628, 519);
            this.calendar.TabIndex = 0;
            this.calendar.Theme = MindFusion.Scheduling.WinForms.ThemeType.Standard;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(632, 613);
            this.Info = "This sample illustrates how to use custom grouping in a <a href=\"help:Resource_Vi" +
                "ew.htm\">Resource</a> view. Custom grouping represents the ability to specify the" +
                " secondary resources individually for each primary resource.<p/>In this particul" +
                "ar case the view displays a list of machines with different workers assigned to " +
                "each machine. The same worker can be assigned to more than one machine. In addit" +
                "ion, if a worker has more than one assigned task at a time, the conflicting task" +
                "s will be marked off with red.";
            this.Name = "MainForm";
            this.Text = "MindFusion.Scheduling Sample: Custom Grouping";
            _pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.calendar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private System.ComponentModel.IContainer components;
        private Calendar calendar;
	}
}
