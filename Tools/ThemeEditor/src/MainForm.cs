using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	/// <summary>
	/// The MDI parent: owns the theme pack, shows each of its themes in a ThemeForm and offers
	/// the pack's operations from its menu.
	/// </summary>
	public class MainForm : Form
	{
		private ThemePack _themePack = new ThemePack();

		public MainForm()
		{
			IsMdiContainer = true;
			Text = "Theme Editor";
			ClientSize = new System.Drawing.Size(800, 600);

			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("&File");
			file.DropDownItems.Add("&New Theme", null, delegate { NewTheme(); });
			file.DropDownItems.Add("&Rename Theme...", null, delegate { RenameTheme(); });
			file.DropDownItems.Add(new ToolStripSeparator());
			file.DropDownItems.Add("&Open Pack...", null, delegate { OpenPack(); });
			file.DropDownItems.Add("&Save Pack", null, delegate { SavePack(false); });
			file.DropDownItems.Add("Save Pack &As...", null, delegate { SavePack(true); });
			file.DropDownItems.Add("&Compile Pack", null, delegate { CompilePack(); });
			file.DropDownItems.Add(new ToolStripSeparator());
			file.DropDownItems.Add("S&ettings...", null, delegate { EditSettings(); });
			file.DropDownItems.Add("E&xit", null, delegate { Close(); });
			menu.Items.Add(file);
			menu.MdiWindowListItem = new ToolStripMenuItem("&Window");
			menu.Items.Add(menu.MdiWindowListItem);
			MainMenuStrip = menu;
			Controls.Add(menu);
		}

		public ThemePack ThemePack
		{
			get { return _themePack; }
		}

		public void NewTheme()
		{
			EditableTheme theme = new EditableTheme();
			theme.Name = _themePack.GenerateThemeName();
			_themePack.Themes.Add(theme);
			ShowTheme(theme);
		}

		/// <summary>
		/// Closing a theme's window takes the theme out of the pack.
		/// </summary>
		private void ShowTheme(EditableTheme theme)
		{
			ThemeForm form = new ThemeForm();
			form.MdiParent = this;
			form.FormClosed += delegate { _themePack.Themes.Remove(theme); };
			// Shown first: the long source text is laid out once, at the window's final size.
			form.Show();
			form.Theme = theme;
		}

		private void RenameTheme()
		{
			ThemeForm form = ActiveMdiChild as ThemeForm;
			if (form == null)
				return;
			string name = form.Theme.Name;
			if (!AskName(ref name))
				return;
			if (_themePack.CheckThemeName(name, form.Theme.Name))
				form.Theme.Name = name;
			else
				MessageBox.Show(this, "\"" + name + "\" is not a valid C# identifier, or another theme or a built-in theme has that name.");
			form.UpdateSourceCode();
		}

		private bool AskName(ref string name)
		{
			Form dialog = new Form();
			dialog.Text = "Theme Name";
			dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
			dialog.StartPosition = FormStartPosition.CenterParent;
			dialog.ClientSize = new System.Drawing.Size(260, 60);
			TextBox box = new TextBox();
			box.Text = name;
			box.SetBounds(10, 8, 240, 20);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(175, 32, 75, 23);
			dialog.Controls.Add(box);
			dialog.Controls.Add(ok);
			dialog.AcceptButton = ok;
			bool accepted = dialog.ShowDialog(this) == DialogResult.OK;
			name = box.Text;
			dialog.Dispose();
			return accepted;
		}

		private void OpenPack()
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Theme packs (*.thp)|*.thp|All files (*.*)|*.*";
			if (dialog.ShowDialog(this) != DialogResult.OK)
				return;
			ThemePack pack = new ThemePack();
			pack.Load(dialog.FileName);
			foreach (Form child in MdiChildren)
				child.Close();
			_themePack = pack;
			foreach (EditableTheme theme in pack.Themes)
				ShowTheme(theme);
			Text = "Theme Editor - " + Path.GetFileName(pack.FileName);
		}

		private void SavePack(bool saveAs)
		{
			if (saveAs || !File.Exists(_themePack.FileName))
			{
				SaveFileDialog dialog = new SaveFileDialog();
				dialog.Filter = "Theme packs (*.thp)|*.thp";
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				_themePack.Save(dialog.FileName);
			}
			else
			{
				_themePack.Save();
			}
			Text = "Theme Editor - " + Path.GetFileName(_themePack.FileName);
		}

		/// <summary>
		/// Compiles the code of the pack's themes into the settings' output file, with the
		/// references the settings name (an empty one is left out), and tells the outcome.
		/// </summary>
		private void CompilePack()
		{
			SourceCodeOptions options = _themePack.Options;
			ArrayList references = new ArrayList();
			foreach (string reference in new string[] { options.SystemReference, options.SystemDrawingReference,
				options.PlannerReference, options.CommonReference })
				if (reference != "")
					references.Add(reference);
			string[] sources = new string[_themePack.Themes.Count];
			for (int i = 0; i < sources.Length; i++)
				sources[i] = ((EditableTheme)_themePack.Themes[i]).GenerateSourceCode(options);
			CompilerParameters parameters = new CompilerParameters((string[])references.ToArray(typeof(string)), options.OutputFile);
			CompilerResults results = options.CreateCodeProvider().CompileAssemblyFromSource(parameters, sources);
			string message = "The assembly was written to " + results.PathToAssembly + ".";
			if (results.Errors.HasErrors)
			{
				message = "";
				foreach (CompilerError error in results.Errors)
					message += error.ToString() + "\n";
			}
			MessageBox.Show(this, message);
		}

		private void EditSettings()
		{
			SettingsForm dialog = new SettingsForm(_themePack.Options);
			dialog.ShowDialog(this);
			dialog.Dispose();
			foreach (Form child in MdiChildren)
				((ThemeForm)child).UpdateSourceCode();
		}
	}
}
