using MindFusion.Drawing;

namespace MindFusion.Scheduling.Compact
{
  /// <summary>
  /// Contains the visual style settings for the different views of the Calendar control.
  /// </summary>
  public sealed class Theme
  {
    /// <summary>
    /// Returns a Theme object with default style settings for the Compact calendar control.
    /// </summary>
    public static Theme Standard
    {
      // This is a static accessor, so every caller goes through the same property rather than
      // building a Theme.
      get
      {
          return null;
      }
    }

    /// <summary>
    /// Returns a Theme object with style settings for the Compact calendar control in light blue colors.
    /// </summary>
    public static Theme LightBlue
    {
      // This is one of the static theme accessors, next to Standard and LightBrown.
      get 
      {
        return null;
      }     
    }

    /// <summary>
    /// Returns a Theme object with style settings for the Compact calendar control in light brown colors.
    /// </summary>
    public static Theme LightBrown
    {
      // This is one of the static theme accessors, next to Standard and LightBlue.
      get 
      {
        return null;
      }     
    }
  }
}
