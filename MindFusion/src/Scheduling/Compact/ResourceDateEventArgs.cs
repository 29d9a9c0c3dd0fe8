/*
 * Extends DateEventArgs with a Resource, whose getter always returns null.
 */
using System.Windows.Forms;

namespace MindFusion.Scheduling.Compact
{
  public class ResourceDateEventArgs : DateEventArgs
  {
    public Resource Resource { get{ return null; } }
  }
}
