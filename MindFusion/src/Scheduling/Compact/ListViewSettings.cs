using System;
using System.Drawing;
using System.ComponentModel;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.Compact
{
  /// <summary>
  /// Represents the settings of a horizontally scrolling compact calendar.
  /// </summary>
  [ TypeConverter( "\r\n      System.ComponentModel.ExpandableObjectConverter, System,\r\n      Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\r\n    " ) ]
  public sealed class ListViewSettings : ViewSettings
  {
    /// <summary>
    /// Settings for the cells in a Compact calendar control's list view.
    /// </summary>
    [ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
    [ Description( "Settings used to visualize cells in the List view." ) ]
    [ TypeConverter( "\r\n        System.ComponentModel.ExpandableObjectConverter, System,\r\n        Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\r\n      " ) ]
    public CellSettings CellSettings
    {
        // Content serialization makes the designer write out the members of the returned object
        // rather than assigning a new object, so callers edit this instance in place.
        get{ return null;}
    }

    /// <summary>
    /// The default visual style for cells in the Compact calendar's list view.
    /// </summary>
    [ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
    [ Description( "The default visual appearance of calendar elements." ) ]
    public override Style Style
    {
      // Content serialization applies here too: designer code sets the style's members one by one
      // instead of replacing the style reference.
      set 
      {
      }
    }
    
    /// <summary>
    /// The style of all group headers in a Compact calendar control's list view.
    /// </summary>
    [ Description( "The group header style." ) ]
    [ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
    public Style GroupHeaderStyle
    {
      // The designer serializes this style member by member, like Style, so the group header style
      // is edited in place.
      set 
      {
      }
    }

    /// <summary>
    /// The unit of time of the cells in a Compact calendar control's list view.
    /// </summary>
    [ Description( "The resolution of the list view." ) ]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    public TimeUnit CellUnits
    {
      // Repaint makes the property grid redraw after a change, so values shown elsewhere in the
      // grid are refreshed.
      set 
      {
      }
    }

    /// <summary>
    /// The number of cells in a Compact calendar control's list view.
    /// </summary>
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Description( "The total number of cells to be displayed in the list view." ) ]
    public int NumberOfCells
    {
      // The grid is repainted after a change, so other settings it shows reflect the new count.
      set 
      {
      }
    }

    /// <summary>
    /// The number of visible cells in a Compact calendar control's list view.
    /// </summary>
    [ Description( "The number of cells to be visible at once." ) ]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    public int VisibleCells
    {
      // The grid is repainted after a change, like NumberOfCells, so related values it shows are
      // refreshed.
      set 
      {
      }
    }

    /// <summary>
    /// Header style of a Compact calendar control's list view.
    /// </summary>
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Description( "The style of the list view header." ) ]
    public ListViewHeaderStyles HeaderStyle
    {
      // The grid is repainted after a change, so settings shown alongside the header style are
      // refreshed.
      set 
      {
      }
    }

    /// <summary>
    /// The size of the header bar of a Compact calendar control's list view.
    /// </summary>
    [ Description( "The size of the header (in pixels)." ) ]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    public int HeaderSize
    {
      // The size is in pixels, as the description states.
      set 
      {

      }
    }

    /// <summary>
    /// The size of the sub-header bar of a Compact calendar control's list view.
    /// </summary>
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Description( "The size of the subheader (in pixels)." ) ]
    public int SubHeaderSize
    {
      // The size is in pixels, as the description states, like HeaderSize.
      set 
      {
      }
    }    

    /// <summary>
    /// The spacing between the margin and the contents of a Compact calendar control's list view.
    /// </summary>
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Description( "The spacing between the contents border and the actual contents of the view." )]
    public int ContentsMargin
    {
      // The grid is repainted after a change so layout values it shows are refreshed.
      set 
      {
      }
    }    
	
    /// <summary>
    /// Whether a Compact calendar control's list view is vertically or horizontally oriented.
    /// </summary>
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Description( "The orientation of the view." )]
    public Orientation Orientation
    {
      // This is the orientation of the whole view; ItemOrientation sets the cells separately.
      set 
      {
      }
    }    

    /// <summary>
    /// Whether the cells in a Compact calendar control's list view are vertically or horizontally oriented.
    /// </summary>
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Description( "The orientation of the items in the view." )]
    public Orientation ItemOrientation
    {
      // This is independent of Orientation and applies to the cells within the view.
      set 
      {
      }
    }       
      
    /// <summary>
    /// Gets or sets the brush to fill cells with odd number week belonging to the current month in a Compact calendar control's list view.
    /// </summary>
    [ Browsable( false ) ]
    [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
    public MindFusion.Drawing.Brush OddWeeksBrush
    {
      // Browsable(false) hides this from the property grid, and Hidden keeps the designer from
      // writing it out, so it can only be set in code at run time.
      set 
      {
      }
    }    

    /// <summary>
    /// Gets or sets the brush to fill cells with even number week belonging to the current month in a Compact calendar control's list view.
    /// </summary>
    [ Browsable( false ) ]
    [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
    public MindFusion.Drawing.Brush EvenWeeksBrush
    {
      // Like OddWeeksBrush, this is hidden from the grid and never serialized by the designer, so
      // it is set in code only.
      set 
      {
      }
    }    

    /// <summary>
    /// Gets or sets the spacing between adjacent cells in a Compact calendar control's list view.
    /// </summary>
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Description( "The spacing between adjacent cells." )]
    public int CellSpacing
    {
      set 
      {
      }
    }

    /// <summary>
    /// Gets or sets the format of the cell title in a Compact calendar control's list view.
    /// </summary>
    [ Description( "The string used to format the cell titles." )]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    public string TitleFormat
    {
      // The designer treats this as a plain string; the text is not checked at design time.
      set 
      {
      }
    }

    /// <summary>
    /// Gets or sets the format of the cell sub-title in a Compact calendar control's list view.
    /// </summary>
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Description( "The string used to format the cell subtitles." )]
    public string SubTitleFormat
    {
      set 
      {
      }
    }
    
    /// <summary>
    /// Gets or sets the number of visible columns in the list view.
    /// </summary>
    [ Description( "The number of visible group columns in a list view." )]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    public int VisibleColumns
    { 
      // This counts group columns, not cells; VisibleCells sets the cell count.
      set
      { 
      }
    }

    /// <summary>
    /// Gets or sets whether the reference grouping header is visible.
    /// </summary>
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Description( "Specifies whether to display the reference grouping header.")]
    public State ShowGroupHeader
    {
      // State is used rather than bool, so the setting can hold values other than on and off.
      set 
      {
      }
    }

    /// <summary>
    /// Gets or sets the height of the group header.
    /// </summary>
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Description( "The size of the group header." )]
    public int GroupHeaderSize
    {
      set 
      {
      }
    }
    
    /// <summary>
    /// Gets or sets whether snapping to predefined dates is enabled.
    /// </summary>
    [ Description( "Specifies whether whether custom snapping is enabled." )]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    public State EnableSnapping
    {
      // This uses State, like the other switches in this class; SnapUnit gives the unit for
      // snapping.
      set 
      {
      }
    }

    /// <summary>
    /// Gets or sets whether users are allowed to drag items freely around in the list.
    /// </summary>
    [ Description( "Specifies whether users can drag items anywhere in the view, not only in the first unoccupied row." )]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    public State FreeDrag
    {
      set 
      {
      }
    }
    
    /// <summary>
    /// Gets or sets whether the list can be scrolled when EnableVirtualItemSpace is enabled.
    /// </summary>
    [ Description( "Specifies whether items in the list view can be scrolled through." )]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    public State EnableVirtualItemSpace
    {
      // Scrolling through items depends on this switch; TotalLaneCount applies only while it is
      // enabled.
      set 
      {
      }
    }

    /// <summary>
    /// Gets or sets the total number of lanes in a Compact control showing a list view with the
    /// EnableVirtualItemSpace set to enabled.
    /// </summary>
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Description( "The number of lanes in a List view whose EnableVirtualItemSpace is set to Enabled." )]
    public int TotalLaneCount
    {
      // This is the lane count used when EnableVirtualItemSpace is Enabled.
      set 
      {
      }
    }   

    /// <summary>
    /// Gets or sets whether the buttons used for scrolling are visible.
    /// </summary>
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Description( "Specifies whether the List view displays navigation buttons." )]
    public State ShowNavigationButtons
    {
      set 
      {
      }
    }

    /// <summary>
    /// Gets or sets the scroll step.
    /// </summary>
    [ Description( "The number of units to scroll when the user clicks the navigation buttons." )]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    public int ScrollStep
    {
      // The step is counted in units, not pixels, per the description.
      set 
      {
      }
    }

    /// <summary>
    /// Gets or sets the number of divisions in the sub-header.
    /// </summary>
    [ Description( "The number of divisions in the sub-header." )]
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    public int SubHeaderDivisions
    {
      set 
      {
      }
    }    

    /// <summary>
    /// Gets or sets the snap value unit.
    /// </summary>
    [ RefreshProperties( RefreshProperties.Repaint ) ]
    [ Description( "The time unit of the snap value." )]
    public TimeUnit SnapUnit
    {
      // The unit this sets is the time unit of the snap value used when EnableSnapping is on.
      set 
      {
      }
    }

    /// <summary>
    /// Gets or sets whether milestone mode is enabled.
    /// </summary>        
    public State EnableMilestoneMode
    {
      // There is no Description or RefreshProperties attribute here, so the grid shows no help
      // text and is not repainted when this changes.
      set 
      {
      }
    }
  }
}
