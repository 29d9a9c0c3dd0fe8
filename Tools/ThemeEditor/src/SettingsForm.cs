/*
 * Shows a SourceCodeOptions object in a docked property grid and checks its Namespace when the
 * form closes. If the namespace is empty or fails Utilities.CheckIdentifier, the close is
 * cancelled with a message.
 */
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	public class SettingsForm : Form
	{
		private PropertyGrid _properties;
				
		private System.ComponentModel.Container components = null;

		public SettingsForm(SourceCodeOptions options)
		{
			InitializeComponent();
			// The grid writes edits straight into the caller's options object, so the caller keeps
			// the changes with no copy returned.
			_properties.SelectedObject = options;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SettingsForm));
			this._properties = new System.Windows.Forms.PropertyGrid();
			this.SuspendLayout();
			// 
			// _properties
			// 
			this._properties.CommandsVisibleIfAvailable = true;
			this._properties.Dock = System.Windows.Forms.DockStyle.Fill;
			this._properties.HelpVisible = false;
			this._properties.LargeButtons = false;
			this._properties.LineColor = System.Drawing.SystemColors.ScrollBar;
			this._properties.Location = new System.Drawing.Point(0, 0);
			this._properties.Name = "_properties";
			this._properties.Size = new System.Drawing.Size(304, 326);
			this._properties.TabIndex = 0;
			this._properties.Text = "PropertyGrid";
			this._properties.ToolbarVisible = false;
			this._properties.ViewBackColor = System.Drawing.SystemColors.Window;
			this._properties.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// SettingsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(304, 326);
			this.Controls.Add(this._properties);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SettingsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SettingsForm_Closing);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Setting e.Cancel to true keeps the form open, so the user can correct the namespace
		/// before leaving.
		/// </summary>
		private void SettingsForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SourceCodeOptions options = _properties.SelectedObject as SourceCodeOptions;

			if (options.Namespace == "")
			{
				MessageBox.Show("The namespace cannot be empty.");
				e.Cancel = true;
				return;
			}

			if (!Utilities.CheckIdentifier(options.Namespace))
			{
				MessageBox.Show("The namespace is not a valid C# identifier.");
				e.Cancel = true;
				return;
			}
			
			e.Cancel = false;
		}
	}
}
