using System.Windows;

namespace MindFusion.DataViews.Wpf.Samples.CS.CustomAppearance
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application
	{
	}
}
