using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using MindFusion.Drawing;
using System;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// The converter is named by assembly-qualified string so the designer can expand Style's
	/// properties in the property grid without a compile-time type reference.
	/// </summary>
	[TypeConverter(@"
      System.ComponentModel.ExpandableObjectConverter, System,
      Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089
    ")]
	public class Style 
	{
		/// <summary>
		/// Neither constructor sets any state, so a new Style starts with default field values.
		/// </summary>
		public Style()
		{
		}

		/// <summary>
		/// The name argument is accepted but not stored or used.
		/// </summary>
		public Style(string name)
		{
		}

		// text

		[Description("The font used to display text contents.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Font Font
		{
			// All appearance properties here are write-only, so the designer and callers can
			// assign values but cannot read them back.
			set{}
		}
		
        [Description("The color used to paint text.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color TextColor
		{
			set{}
		}
		
		/// <summary>
		/// The three shadow properties carry no Description or RefreshProperties, so changing them
		/// in the designer does not trigger a repaint of the grid.
		/// </summary>
		public ShadowStyle TextShadowStyle
		{
			set{}
		}

		public Color TextShadowColor
		{
			set{}
		}

		/// <summary>
		/// Offset is an int in the same units as the margins, with no range check on negative
		/// values.
		/// </summary>
		public int TextShadowOffset
		{
			set{}
		}

		[Description("The alignment of the text contents.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public MindFusion.Drawing.TextAlignment TextAlignment
		{
			set{}
		}
		
		/// <summary>
		/// The four text margins are independent; nothing here keeps their sum smaller than the
		/// element size.
		/// </summary>
		[Description("Left text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int TextLeftMargin
		{
			set{}
		}
		
		[Description("Top text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int TextTopMargin
		{
			set{}
		}
		
		[Description("Right text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int TextRightMargin
		{
			set{}
		}
		
		[Description("Bottom text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int TextBottomMargin
		{
			set{}
		}
		
		// border

		[Description("The color used to paint the top border of "+
			"a calendar element.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BorderTopColor
		{
			set{}
		}
		
		/// <summary>
		/// Border widths are given in pixels, as the attribute text states; nothing here rejects
		/// zero or negative widths.
		/// </summary>
		[Description("The width of the top border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int BorderTopWidth
		{
			set{}
		}

		[Description("The color used to paint the left border of "+
			"a calendar element.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BorderLeftColor
		{
			set{}
		}
		
		[Description("The width of the left border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int BorderLeftWidth
		{
			set{}
		}
		
		[Description("The color used to paint the bottom border of "+
			"a calendar element.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BorderBottomColor
		{
			set{}
		}
		
		[Description("The width of the bottom border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int BorderBottomWidth
		{
			set{}
		}
		
		[Description("The color used to paint the right border of "+
			"a calendar element.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BorderRightColor
		{
			set{}
		}
		
		[Description("The width of the right border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int BorderRightWidth
		{
			set{}
		}

		[Description("The color used to paint lines.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color LineColor
		{
			set{}
		}

		[Description("The color used to fill spaces.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color FillColor
		{
			set{}
		}

		/// <summary>
		/// Brush is hidden from the property grid and from designer serialization, so a brush
		/// assigned in code is not persisted by the designer.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MindFusion.Drawing.Brush Brush
		{
			set{}
		}

		[Description("The font used to paint header texts.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Font HeaderFont
		{
			set{}
		}

		[Description("The color used to paint header texts.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color HeaderTextColor
		{
			set{}
		}
		
		/// <summary>
		/// Header shadow settings mirror the text shadow settings and likewise lack repaint
		/// attributes.
		/// </summary>
		public ShadowStyle HeaderTextShadowStyle
		{
			set{}
		}

		public Color HeaderTextShadowColor
		{
			set{}
		}

		public int HeaderTextShadowOffset
		{
			set{}
		}

		[Description("Left header text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderTextLeftMargin
		{
			set{}
		}
		
		[Description("Top header text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderTextTopMargin
		{
			set{}
		}
		
		[Description("Right header text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderTextRightMargin
		{
			set{}
		}
		
		[Description("Bottom header text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderTextBottomMargin
		{
			set{}
		}
		
		// border

		[Description("The color used to paint the top border of "+
			"an element's header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color HeaderBorderTopColor
		{
			set{}
		}
		
		[ Description("The width of the top header border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderBorderTopWidth
		{
			set{}
		}

		[Description("The color used to paint the left border of "+
			"an element's header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color HeaderBorderLeftColor
		{
			set{}
		}
		
		[Description("The width of the left header border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderBorderLeftWidth
		{
			set{}
		}
		
		[Description("The color used to paint the bottom border of "+
			"an element's header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color HeaderBorderBottomColor
		{
			set{}
		}
		
		[Description("The width of the bottom header border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderBorderBottomWidth
		{
			set{}
		}
		
		[Description("The color used to paint the right border of "+
			"an element's header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color HeaderBorderRightColor
		{
			set{}
		}
		
		[Description("The width of the right header border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderBorderRightWidth
		{
			set{}
		}
	
		[Description("The alignment of the header texts.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public MindFusion.Drawing.TextAlignment HeaderTextAlignment
		{
			set{}
		}

		/// <summary>
		/// HeaderBrush is hidden and not serialized, in the same way as Brush.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MindFusion.Drawing.Brush HeaderBrush
		{
			set{}
		}

		/// <summary>
		/// Image is hidden and not serialized; only ImageIndex is shown in the designer.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Drawing.Image Image
		{
			set{}
		}

		/// <summary>
		/// There is no bounds check on the index here, so negative or out-of-range values are
		/// accepted.
		/// </summary>
		[Description("The index of the associated image.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int ImageIndex
		{
			set{}
		}

		[Description("The alignment of the image.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public ImageAlignment ImageAlignment
		{
			set{}
		}

		/// <summary>
		/// The Description attribute here has no effect on designer display, because the member is
		/// a method rather than a property or event.
		/// </summary>
		[Description("Occurs when an aspect of the style has changed.")]
		protected void OnChanged(EventArgs args)
		{
		}
	
		[Description("Occurs when an aspect of the style has changed.")]
		public event EventHandler Changed
		{
			// Both accessors are empty, so Changed never holds or notifies subscribers.
			[Description("Occurs when an aspect of the style has changed.")]
			add{}
			[Description("Occurs when an aspect of the style has changed.")]
			remove{}
		}
	
		/// <summary>
		/// The name argument is accepted but not used, and the style is left unchanged.
		/// </summary>
		public void Restore(string name)
		{
		}
	}
}
