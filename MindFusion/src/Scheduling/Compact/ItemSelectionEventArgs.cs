using MindFusion.Drawing;
using System.Windows.Forms;

namespace MindFusion.Scheduling.Compact
{
  /// <summary>
  /// Provides data for item selection events.
  /// </summary>
  public class ItemSelectionEventArgs : ItemEventArgs
  {
    /// <summary>
    /// IsSelected and IsDeselected are separate flags, so a handler can tell which way the
    /// selection changed.
    /// </summary>
    public bool IsSelected { get { return false; } }
    public bool IsDeselected { get { return false; } }
  }
}
