using System.Windows;

namespace MindFusion.Scheduling.Wpf.Samples.CS.UnlimitedScrolling
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
