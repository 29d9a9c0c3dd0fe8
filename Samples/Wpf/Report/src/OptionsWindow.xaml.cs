namespace MindFusion.Scheduling.Wpf.Samples.CS.Report
{
    using System.Windows;

    /// <summary>
    /// The report's options: grouping, custom painting, the duration column and the sort order.
    /// MainWindow fills the controls before showing it and reads them back after it closes.
    /// </summary>
    public partial class OptionsWindow : Window
    {
        public OptionsWindow()
        {
            InitializeComponent();
        }

        private void _buttonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
