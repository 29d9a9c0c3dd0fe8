using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace Scheduling.Tests
{
	public class WpfBuildTests
	{
		/// <summary>
		/// WPF opens App.xaml's StartupUri as that path's .baml in the exe's &lt;Name&gt;.g.resources.
		/// </summary>
		[Theory]
		[InlineData("Samples/Wpf/Tutorial6", "Tutorial6")]
		[InlineData("Samples/DataViews/CustomAppearance", "CustomAppearance")]
		[InlineData("Samples/Wpf/Report", "Report")]
		public void TheStartupWindowIsWhereAppXamlPoints(string folder, string name)
		{
			string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../..", folder);
			string startup = Regex.Match(File.ReadAllText(Path.Combine(root, "src/App.xaml")), "StartupUri=\"(.*)\\.xaml\"").Groups[1].Value;
			Assembly exe = Assembly.LoadFrom(Path.Combine(root, "bin/Debug/net48", name + ".exe"));
			using (ResourceReader reader = new ResourceReader(exe.GetManifestResourceStream(name + ".g.resources")))
				Assert.Contains(startup.ToLowerInvariant() + ".baml", reader.Cast<DictionaryEntry>().Select(e => (string)e.Key));
		}
	}
}
