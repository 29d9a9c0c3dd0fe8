using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// A dialog showing the product, version and copyright that the library's assembly declares;
	/// OK closes it. The samples' Help › About finds it by name.
	/// </summary>
	public class AboutForm : Form
	{
		public AboutForm()
		{
			Assembly assembly = typeof(AboutForm).Assembly;

			Text = "About";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 110);

			Controls.Add(new Label
			{
				Location = new Point(10, 10),
				Size = new Size(340, 60),
				Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product +
					"\nVersion " + assembly.GetName().Version +
					"\nCopyright © " + ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright
			});

			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(275, 75) };
			Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = ok;
		}
	}
}
