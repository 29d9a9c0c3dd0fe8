using System.Windows;

namespace MindFusion.Scheduling.Wpf.Samples.CS.DualView
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>

    public partial class App : System.Windows.Application
    {
    }
}
