/*
 * A WinForms sample in which each resource row header of a calendar's resource view shows a drawn
 * checkbox, with tick states kept in a table keyed by resource. The draw handler paints these
 * boxes and, for ticked rows, shades the part of each cell that the current time selection covers.
 * A header click toggles a tick when it lands inside the box, then repaints. When an item is
 * created, each ticked resource it lacks is added to it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms.Samples.CS.MultipleResourceSelection
{
	public class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run( new MainForm() );
		}
	}

	public class MainForm : BaseForm
	{
		private System.ComponentModel.IContainer components;

		Calendar calendar;
		/// <summary>
		/// Maps each Resource to a boxed bool; lookups unbox to bool, so every drawn or clicked
		/// resource needs an entry.
		/// </summary>
		Hashtable checkedResources;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			MindFusion.Scheduling.Resource resource1 = new MindFusion.Scheduling.Resource();
			MindFusion.Scheduling.Resource resource2 = new MindFusion.Scheduling.Resource();
			MindFusion.Scheduling.Resource resource3 = new MindFusion.Scheduling.Resource();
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
			this.calendar.CurrentTime = new System.DateTime(2008, 3, 4, 14, 26, 2, 942);
			this.calendar.CurrentView = MindFusion.Scheduling.WinForms.CalendarView.ResourceView;
			this.calendar.CustomDraw = ((MindFusion.Scheduling.WinForms.CustomDrawElements)((MindFusion.Scheduling.WinForms.CustomDrawElements.ResourceViewItems | MindFusion.Scheduling.WinForms.CustomDrawElements.ResourceViewRowHeader)));
			this.calendar.Date = new System.DateTime(2007, 9, 27, 0, 0, 0, 0);
			this.calendar.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(resources.GetObject("calendar.DateTimeFormat")));
			this.calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calendar.EndDate = new System.DateTime(2007, 10, 27, 0, 0, 0, 0);
			this.calendar.GroupType = MindFusion.Scheduling.WinForms.GroupType.GroupByResources;
			this.calendar.Location = new System.Drawing.Point(0, 0);
			this.calendar.Name = "calendar";
			resource1.Id = "r1";
			resource1.Name = "Resource 1";
			resource2.Id = "r2";
			resource2.Name = "Resource 2";
			resource3.Id = "r3";
			resource3.Name = "Resource 3";
			this.calendar.Resources.Add(resource1);
			this.calendar.Resources.Add(resource2);
			this.calendar.Resources.Add(resource3);
			this.calendar.ResourceViewSettings.Style = ((MindFusion.Scheduling.Style)(resources.GetObject("calendar.ResourceViewSettings.Style")));
			this.calendar.ResourceViewSettings.ViewStyle = MindFusion.Scheduling.WinForms.ResourceViewStyle.Lanes;
			this.calendar.Size = new System.Drawing.Size(628, 519);
			this.calendar.TabIndex = 0;
			this.calendar.Theme = MindFusion.Scheduling.WinForms.ThemeType.LightBlue;
			this.calendar.Draw += new System.EventHandler<MindFusion.Scheduling.WinForms.DrawEventArgs>(this.calendar_Draw);
			this.calendar.ResourceViewRowHeaderClick += new System.EventHandler<MindFusion.Scheduling.WinForms.ResourceDateEventArgs>(this.calendar_ResourceViewRowHeaderClick);
			this.calendar.ItemCreated += new System.EventHandler<MindFusion.Scheduling.ItemEventArgs>(this.calendar_ItemCreated);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(632, 613);
			this.Info = resources.GetString("$this.Info");
			this.Name = "MainForm";
			this.Text = "MindFusion.Scheduling Sample: Multiple Resource Selection";
			this._pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.calendar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public MainForm()
		{
			InitializeComponent();

			// Filled only after InitializeComponent has added the resources, each starting
			// unticked.
			checkedResources = new Hashtable();
			foreach( MindFusion.Scheduling.Resource r in calendar.Schedule.Resources)
			{
				checkedResources.Add( r, false );
			}
		}

		private void calendar_Draw(object sender, MindFusion.Scheduling.WinForms.DrawEventArgs e)
		{
			if (e.Element == CustomDrawElements.ResourceViewItems)
			{
				bool resChecked = (bool)checkedResources[ e.Resource ];
				if( !resChecked )
					return;

				if( calendar.Selection.IsEmpty )
					return;

				// Ranges[0] and Ranges[1] are read below as selection start and end.
				if( calendar.Selection.Ranges.Count > 2 )
					return;

				MindFusion.Drawing.GraphicsEx graph = e.Graphics;
				Rectangle bounds = e.Bounds;

				DateTime start = e.Date + e.StartTime;
				DateTime end = e.Date + e.EndTime;

				Brush shadeBrush = new SolidBrush(Color.FromArgb(100, Color.Blue ));
				DateTime selStart = calendar.Selection.Ranges[ 0 ];
				DateTime selEnd = calendar.Selection.Ranges[ 1 ];

				// Cases in order: cell inside selection, selection inside cell, selection covering
				// cell start, selection covering cell end. Example: cell 9:00–10:00, 100 px wide,
				// selection 9:15–9:45 gives 25 px unshaded at each side and a 50 px shaded band.
				if( selStart <= start && end <= selEnd )
				{
					graph.FillRectangle( shadeBrush, bounds );
				}
				else if( start <= selStart && selEnd <= end )
				{
					int totalWidth = bounds.Width;
					// Fractions of the cell's duration are truncated to whole pixels.
					double unshadedLeft = (int)((double)(selStart - start).Ticks/(double)(end - start).Ticks * totalWidth);
					double unshadedRight = (int)((double)(end - selEnd).Ticks/(double)(end - start).Ticks * totalWidth);

					Rectangle shadedBounds = new Rectangle( bounds.X + (int)unshadedLeft, bounds.Y, bounds.Width - (int)(unshadedLeft + unshadedRight), bounds.Height );
					graph.FillRectangle( shadeBrush, shadedBounds );
				}
				else if( selStart < start && start < selEnd )
				{
					int totalWidth = bounds.Width;
					double unshadedRight = (int)((double)(end - selEnd).Ticks/(double)(end - start).Ticks * totalWidth);

					Rectangle shadedBounds = new Rectangle( bounds.X, bounds.Y, bounds.Width - (int)unshadedRight, bounds.Height );
					graph.FillRectangle( shadeBrush, shadedBounds );
				}
				else if( selStart < end && end < selEnd )
				{
					int totalWidth = bounds.Width;
					double unshadedLeft = (int)((double)(selStart - start).Ticks/(double)(end - start).Ticks * totalWidth);

					Rectangle shadedBounds = new Rectangle( bounds.X + (int)unshadedLeft, bounds.Y, bounds.Width - (int)unshadedLeft, bounds.Height );
					graph.FillRectangle( shadeBrush, shadedBounds );
				}
			}
			else if (e.Element == CustomDrawElements.ResourceViewRowHeader)
			{
				MindFusion.Drawing.GraphicsEx graph = e.Graphics;
				Rectangle bounds = e.Bounds;

				// A 10x10 box offset 20,4 from the header corner; the click handler builds the
				// same rectangle for hit-testing.
				Rectangle checkbox = new Rectangle( bounds.X+20, bounds.Y+4, 10, 10 );
				graph.DrawRectangle( Pens.DimGray, checkbox );

				bool resChecked = (bool)checkedResources[ e.Resource ];
				if( resChecked )
				{
					// Two diagonals inset 2 px draw an X.
					graph.DrawLine( Pens.DimGray, bounds.X+22, bounds.Y+6, bounds.X+22+6, bounds.Y+6+6 );
					graph.DrawLine( Pens.DimGray, bounds.X+22+6, bounds.Y+6, bounds.X+22, bounds.Y+6+6 );
				}
			}
		}

		private void calendar_ItemCreated(object sender, MindFusion.Scheduling.ItemEventArgs e)
		{
			foreach( MindFusion.Scheduling.Resource r in checkedResources.Keys )
			{
				bool isChecked = (bool)checkedResources[ r ];
				// The Contains check keeps a resource from being added twice.
				if( isChecked && !e.Item.Resources.Contains( r ) )
				{
					e.Item.Resources.Add( r );
				}
			}
		}

		private void calendar_ResourceViewRowHeaderClick(object sender, MindFusion.Scheduling.WinForms.ResourceDateEventArgs e)
		{
			Rectangle bounds = e.Bounds;
			Rectangle checkbox = new Rectangle( bounds.X+20, bounds.Y+4, 10, 10 );

			// Converts the mouse position to calendar client coordinates to test it against the
			// box.
			Point pt = this.calendar.PointToClient( Control.MousePosition );
			if( checkbox.Contains( pt ) )
			{
				checkedResources[ e.Resource ] = !(bool)checkedResources[ e.Resource ];
				// Repaints so the X and the shading reflect the new state.
				this.calendar.Invalidate();
			}
		}
	}
}
