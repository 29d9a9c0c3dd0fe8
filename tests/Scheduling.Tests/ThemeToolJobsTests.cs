using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Scheduling.WinForms;
using MindFusion.Scheduling.WinForms.Tools.ThemeEditor;
using Xunit;
using ResourceTableForm = MindFusion.Scheduling.WinForms.Samples.CS.ResourceTable.MainForm;

namespace Scheduling.Tests
{
	public class ThemeToolJobsTests
	{
		/// <summary>
		/// Clicks the File menu entry of the given text and returns the text of the message box
		/// it shows, closing the box.
		/// </summary>
		static string ClickFile(MainForm main, string text)
		{
			string message = null;
			Sample.OnDialog(box =>
			{
				message = Sample.Field<string>(box, "msgbox_text");
				box.Close();
			}, () =>
			{
				foreach (ToolStripItem item in ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems)
					if (item.Text == text)
						item.PerformClick();
			});
			return message;
		}

		[Fact]
		public void CompilePack_WritesTheThemesOfThePackToTheOutputFile_OrTellsTheErrors()
		{
			using (MainForm main = new MainForm())
			{
				main.Show();
				main.NewTheme();
				main.NewTheme();
				ThemeForm form = (ThemeForm)main.MdiChildren[0];
				ThemeEditorTests.Find<ThemeCalendar>(form).TimetableSettings.Style.HeaderTextColor = Color.Red;
				form.SaveData();
				SourceCodeOptions options = main.ThemePack.Options;
				options.OutputFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dll");

				// Without the library among the references the generated code cannot compile.
				Assert.Contains("CS0246", ClickFile(main, "&Compile Pack"));
				Assert.False(File.Exists(options.OutputFile));

				options.PlannerReference = typeof(Theme).Assembly.Location;
				Assert.Contains(options.OutputFile, ClickFile(main, "&Compile Pack"));
				Assembly themes = Assembly.LoadFrom(options.OutputFile);
				Calendar calendar = new Calendar();
				calendar.ApplyTheme((Theme)Activator.CreateInstance(themes.GetType("MyNamespace." + form.Theme.Name)));
				Assert.Equal(Color.Red.ToArgb(), calendar.TimetableSettings.Style.HeaderTextColor.ToArgb());
				Assert.NotNull(themes.GetType("MyNamespace.theme1"));
			}
		}

		[Fact]
		public void AThemeWindow_ShowsTheBaseThemeOfItsThemeInTheGrid()
		{
			EditableTheme theme = new EditableTheme();
			theme.Name = "brown";
			Calendar calendar = new Calendar();
			theme.Apply(calendar);
			calendar.Theme = ThemeType.LightBrown;
			theme.Obtain(calendar);
			using (MainForm main = new MainForm())
			{
				main.Show();
				main.ThemePack.Themes.Add(theme);
				Sample.Call(main, "ShowTheme", theme);
				Application.DoEvents();
				PropertyGrid grid = ThemeEditorTests.Find<PropertyGrid>(main.MdiChildren[0]);
				Assert.Equal("(BaseTheme)", grid.SelectedGridItem.Label);
				Assert.Equal("LightBrown", ThemeEditorTests.Find<TextBox>(grid).Text);
			}
		}

		[Fact]
		public void ResourceTable_KevinsUntitledItemsOn27March_LetHisOfficeCellShow()
		{
			using (ResourceTableForm form = new ResourceTableForm())
			{
				form.Show();
				Application.DoEvents();
				Calendar calendar = Sample.Field<Calendar>(form, "_calendar");
				Point kevin = ResourceSampleTests.RowsOf(calendar, calendar.Schedule.Contacts["IdKevin"], new DateTime(2006, 3, 27))[0];
				Assert.Equal(Color.FromArgb(254, 249, 207).ToArgb(), ResourceSampleTests.PixelAt(calendar, kevin).ToArgb());
			}
		}
	}
}
