using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MindFusion.Scheduling.WinForms;
using MindFusion.Scheduling.WinForms.Tools.ThemeEditor;
using Xunit;

namespace Scheduling.Tests
{
	public class ThemeEditorTests
	{
		// A theme whose timetable header text is red, taken from a calendar as the editor does.
		private static EditableTheme RedHeaderTheme(string name)
		{
			EditableTheme theme = new EditableTheme();
			theme.Name = name;
			Calendar calendar = new Calendar();
			theme.Apply(calendar);
			calendar.TimetableSettings.Style.HeaderTextColor = Color.Red;
			theme.Obtain(calendar);
			return theme;
		}

		internal static T Find<T>(Control parent) where T : Control
		{
			foreach (Control child in parent.Controls)
			{
				T found = child as T ?? Find<T>(child);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void EditingAValueChangesThePreviewAndTheCode()
		{
			using (MainForm main = new MainForm())
			{
				main.Show();
				main.NewTheme();
				ThemeForm form = (ThemeForm)main.MdiChildren[0];
				Assert.Equal("Theme: theme0", form.Text);
				ThemeCalendar calendar = Find<ThemeCalendar>(form);
				Bitmap before = new Bitmap(calendar.Width, calendar.Height);
				calendar.DrawToBitmap(before, calendar.ClientRectangle);

				calendar.TimetableSettings.Style.HeaderTextColor = Color.Red;
				form.SaveData();
				form.UpdateSourceCode();

				Bitmap after = new Bitmap(calendar.Width, calendar.Height);
				calendar.DrawToBitmap(after, calendar.ClientRectangle);
				bool changed = false;
				for (int x = 0; x < after.Width && !changed; x++)
					for (int y = 0; y < after.Height && !changed; y++)
						changed = before.GetPixel(x, y) != after.GetPixel(x, y);
				Assert.True(changed);
				Assert.Contains("this._timetableSettings.Style.HeaderTextColor = System.Drawing.Color.FromArgb(255, 255, 0, 0);",
					Find<RichTextBox>(form).Text);
			}
		}

		[Fact]
		public void GeneratedThemeCompilesAndAppliesTheEditedValue()
		{
			SourceCodeOptions options = new SourceCodeOptions();
			string source = RedHeaderTheme("redHeader").GenerateSourceCode(options);

			CompilerParameters parameters = new CompilerParameters(new string[] {
				options.SystemReference, options.SystemDrawingReference, typeof(Theme).Assembly.Location });
			parameters.GenerateInMemory = true;
			CompilerResults results = options.CreateCodeProvider().CompileAssemblyFromSource(parameters, source);
			Assert.False(results.Errors.HasErrors);

			Calendar calendar = new Calendar();
			calendar.ApplyTheme((Theme)Activator.CreateInstance(results.CompiledAssembly.GetType("MyNamespace.redHeader")));
			Assert.Equal(Color.Red.ToArgb(), calendar.TimetableSettings.Style.HeaderTextColor.ToArgb());
		}

		[Fact]
		public void Flat3DScrollBarsArePaintedWithTheControlStyle()
		{
			using (Form form = new Form())
			{
				Calendar calendar = new Calendar();
				calendar.CurrentView = CalendarView.Timetable;
				calendar.ControlAppearance = ControlAppearance.Flat3D;
				calendar.ControlStyle.VScrollBarBackBrush = new MindFusion.Drawing.SolidBrush(Color.Magenta);
				form.Controls.Add(calendar);
				form.Show();
				VScrollBar bar = Find<VScrollBar>(calendar);
				Bitmap image = new Bitmap(bar.Width, bar.Height);
				bar.DrawToBitmap(image, bar.ClientRectangle);
				Assert.Equal(Color.Magenta.ToArgb(), image.GetPixel(bar.Width / 2, bar.Height - bar.Width - 3).ToArgb());
			}
		}

		[Fact]
		public void SavedPackOpensWithTheSameThemes()
		{
			ThemePack pack = new ThemePack();
			pack.Options.Namespace = "Themes";
			EditableTheme red = RedHeaderTheme(pack.GenerateThemeName());
			Calendar calendar = new Calendar();
			red.Apply(calendar);
			calendar.TimetableSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(128, Color.Red));
			red.Obtain(calendar);
			pack.Themes.Add(red);
			EditableTheme untouched = new EditableTheme();
			untouched.Name = pack.GenerateThemeName();
			pack.Themes.Add(untouched);
			Assert.Equal("theme1", untouched.Name);
			Assert.False(pack.CheckThemeName("theme1", "theme0"));
			Assert.False(pack.CheckThemeName("Standard", "theme0"));
			Assert.True(pack.CheckThemeName("dark", "theme0"));

			string file = Path.GetTempFileName();
			pack.Save(file);
			ThemePack opened = new ThemePack();
			opened.Load(file);
			File.Delete(file);

			Assert.Equal("Themes", opened.Options.Namespace);
			Assert.Equal(2, opened.Themes.Count);
			for (int i = 0; i < 2; i++)
			{
				EditableTheme saved = (EditableTheme)pack.Themes[i], loaded = (EditableTheme)opened.Themes[i];
				Assert.Equal(saved.Name, loaded.Name);
				Assert.Equal(saved.GenerateSourceCode(pack.Options), loaded.GenerateSourceCode(opened.Options));
			}
		}
	}
}
