using System;
using System.ComponentModel;

namespace MindFusion.Scheduling.Compact
{
  /// <summary>
  /// Defines the visual appearance of a single day of the week in a week view.
  /// </summary>
  public class DayOfWeekStyle
  {
    /// <summary>
    /// Gets or sets the day of the week.
    /// </summary>
    [ DefaultValue( DayOfWeek.Sunday ) ]
    [ Category( "Format" ) ]
    [ Description( "The day of the week to which this DayOfWeekStyle object is assigned." ) ]
    public DayOfWeek DayOfWeek
    {
      // The default value is Sunday, so the designer omits this from generated code when it equals
      // Sunday.
      set
      {      
      }
    }

    /// <summary>
    /// Gets or sets the settings of the selected day.
    /// </summary>
    [ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
    [ Category( "Format" ) ]
    [ Description( "The visualization style of the specified day." )]
    public Style Style
    {
      // Content serialization means the designer writes the style's members rather than assigning
      // a new Style object.
      set
      {      
      }
    }
    
    /// <summary>
    /// Gets or sets the priority given to the current DayOfWeekStyle object.
    /// </summary>
    [ DefaultValue( 0 ) ]
    [ Category( "Format" ) ]
    [ Description( "The format priority." )]
    public int Priority
    {
      // The default value is 0, so the designer omits zero priorities from generated code.
      set
      {
      }
    }
    
    /// <summary>
    /// Gets or sets whether the day of the week is selectable.
    /// </summary>
    [ DefaultValue( true ) ]    
    [ Description( "Indicates whether the specified day of the week can be selected." )]
    [ Category( "Format" ) ]
    public bool AllowSelect
    {
      // The default value is true, so the designer writes this only when it is false.
      set
      {
      }
    }

    /// <summary>
    /// Gets or sets whether items can be placed or created in cells for the day of the week.
    /// </summary>
    [ DefaultValue( true ) ]    
    [ Description( "Specifies whether the calendar cell for the specified day allows items to be placed or created in it interactively." )]
    [ Category( "Format" ) ]
    public bool AllowItems
    {
      // The default value is true; this governs interactive placing and creating of items, per the
      // description.
      set
      {
      }
    }    
  }
}
