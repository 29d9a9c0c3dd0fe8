/*
 * Supplies a property-grid type editor that reports a modal edit style and no value painting.
 * EditValue looks up the Windows Forms editor service and returns the incoming value unchanged on
 * both paths.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	public class FileEditor: UITypeEditor
	{
        public FileEditor()
        {
		}

		public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context) 
		{
			return false;
		}

		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			// A modal style makes the grid show an ellipsis button that calls EditValue.
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context,
			IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService svc = provider.GetService(
				typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

			if (svc == null)
				return value;

			return value;
		}
	}
}
