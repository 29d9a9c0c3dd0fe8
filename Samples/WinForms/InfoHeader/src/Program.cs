using System;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Samples.CS.InfoHeader {
  static class Program {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main() {
        Application.EnableVisualStyles();
        // Must run before any window or control is created.
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm());
    }
  }
}
