/*
 * Keeps a sparse set of visual values for calendar elements, keyed by property name, and resolves
 * unset ones through a chain of other styles. Each typed property reads through Get, which asks
 * Lookup to search this style's own table, then the overlay, then the cascade, recursively. When
 * nothing in the chain has a value, Get substitutes a per-type marker for unset. Writes go through
 * Set, which removes the entry instead of storing that marker, so the style falls back again and
 * ShouldSerialize stays false. Set, Reset and SetCascadeStyle raise Changed; TimelineSettings, for
 * one, turns that event into a repaint request.
 */
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using MindFusion.Drawing;
using System;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// The converter lets the designer and the property grid expand Style's properties.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Serializable]
	public class Style 
	{
		/// <summary>
		/// Initializes a new style with no values set; it falls back to no other style.
		/// </summary>
		public Style()
		{
		}

		public Style(string name)
		{
		}

		/// <summary>
		/// Initializes a new style whose unset values are taken from the specified style.
		/// </summary>
		public Style(Style cascade)
		{
			// A null cascade is allowed and leaves the style with no fallback, just as the
			// parameterless constructor does.
			_cascade = cascade;
		}

		/// <summary>
		/// Initializes a new style that shows the values set in overlay, and the values of basis
		/// where overlay has none.
		/// </summary>
		public Style(Style overlay, Style basis)
		{
			// Lookup checks the overlay before the basis, so a value set in both comes from the
			// overlay; either argument may be null.
			_overlay = overlay;
			_cascade = basis;
		}

		/// <summary>
		/// Gets a value set in this style, its overlay or the styles it falls back to, in that
		/// order; null if none of them sets it.
		/// </summary>
		private object Lookup(string name)
		{
			// The Hashtable indexer yields null for a missing key rather than throwing, and Set
			// never stores null, so null here means only that this style sets nothing for the
			// name.
			object value = _values[name];
			// The overlay resolves through its own overlay and cascade before this style's cascade
			// is tried. Because each step recurses, the chain has to end in a style with neither.
			if (value == null && _overlay != null)
				value = _overlay.Lookup(name);
			if (value == null && _cascade != null)
				value = _cascade.Lookup(name);
			return value;
		}

		/// <summary>
		/// Gets a value, or the value that stands for unset: null, Color.Empty, -1 for numbers
		/// and Unspecified (-1) for enumerations; ImageIndex uses -2, since -1 means no image.
		/// </summary>
		private T Get<T>(string name)
		{
			// Example: if TextShadowOffset is set in no style, Lookup returns null, Unset gives a
			// boxed -1 and the cast yields -1; if the cascade sets it to 3, 3 comes back. The cast
			// unboxes value types, so a stored value must have exactly the property's type, which
			// the typed setters guarantee.
			object value = Lookup(name);
			return (T)(value ?? Unset(name, typeof(T)));
		}

		/// <summary>
		/// Returns the marker that Get reports for a value nobody sets and that Set treats as a
		/// request to unset. The ImageIndex test comes first because that property is also an int
		/// and would otherwise get -1.
		/// </summary>
		private static object Unset(string name, Type type)
		{
			if (name == "ImageIndex")
				return -2;
			if (type == typeof(int))
				return -1;
			// Enum.ToObject builds a boxed value of the enum type itself, so Get's cast to that
			// enum unboxes cleanly and Set's Equals compares like with like.
			if (type.IsEnum)
				return Enum.ToObject(type, -1);
			if (type == typeof(Color))
				return Color.Empty;
			// Reference-typed values such as Font, Brush and Image fall through to null.
			return null;
		}

		/// <summary>
		/// Sets a value; the value that stands for unset unsets it, so that it falls back again.
		/// </summary>
		private void Set(string name, object value)
		{
			// The static Equals copes with null on either side. Assigning the value already
			// stored, or null to an unset name, returns here without an event.
			if (Equals(_values[name], value))
				return;
			// The marker is found from the runtime type of value. Example: setting ImageIndex to
			// -1 compares against -2, so -1 is stored as an explicit value, while -2 removes the
			// entry. Setting an unset int property to -1 passes the first check (null against -1),
			// removes nothing and still raises Changed.
			if (value == null || value.Equals(Unset(name, value.GetType())))
				_values.Remove(name);
			else
				_values[name] = value;
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Sets the style whose values are used where this style sets none; null detaches it.
		/// </summary>
		internal void SetCascadeStyle(Style cascade)
		{
			// Compares references, so handing in the same style again raises no event.
			if (_cascade == cascade)
				return;
			// Only the reference is kept. This style does not subscribe to the cascade's Changed,
			// so edits made later inside the cascade raise nothing here.
			_cascade = cascade;
			// Swapping the fallback can change any inherited value, hence the event even though
			// the style's own values stay the same.
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Creates a copy of the style with the same values and fall-back styles.
		/// </summary>
		public object Clone()
		{
			// The clone shares the same overlay and cascade instances. Table entries are copied by
			// reference, so a Font, Brush or Image is the same object in both, and handlers on
			// Changed are not carried over.
			Style clone = new Style(_overlay, _cascade);
			foreach (System.Collections.DictionaryEntry entry in _values)
				clone._values[entry.Key] = entry.Value;
			return clone;
		}

		/// <summary>
		/// Unsets all values of the style.
		/// </summary>
		public void Reset()
		{
			// Leaves the overlay and cascade in place; an already empty table returns without
			// raising Changed.
			if (_values.Count == 0)
				return;
			_values.Clear();
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Gets whether the style sets any value of its own.
		/// </summary>
		public bool ShouldSerialize()
		{
			// Counts only the style's own entries, so a style that merely inherits everything
			// reports false.
			return _values.Count > 0;
		}

		/// <summary>
		/// Holds only explicitly set values, keyed by the name string each accessor passes; an
		/// absent key means unset.
		/// </summary>
		private System.Collections.Hashtable _values = new System.Collections.Hashtable();
		/// <summary>
		/// Searched after _values but before _cascade; null when the style was built without one.
		/// </summary>
		private Style _overlay;
		/// <summary>
		/// Last step of Lookup. It is replaced through SetCascadeStyle, which is how
		/// TimelineSettings points a style at its theme.
		/// </summary>
		private Style _cascade;

		// text

		[Description("The font used to display text contents.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Font Font
		{
			// Null when no style in the chain sets a font, so the caller gets no font at all
			// rather than a default.
			get { return Get<Font>("Font"); }
			set { Set("Font", value); }
		}
		
        [Description("The color used to paint text.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color TextColor
		{
			// Color.Empty stands for unset here and in every other Color property of this class,
			// since all of them read through Get<Color>.
			get { return Get<Color>("TextColor"); }
			set { Set("TextColor", value); }
		}
		
		public ShadowStyle TextShadowStyle
		{
			// Reads back as ShadowStyle -1 when no style in the chain sets it; assigning that
			// value removes the entry.
			get { return Get<ShadowStyle>("TextShadowStyle"); }
			set { Set("TextShadowStyle", value); }
		}

		public Color TextShadowColor
		{
			get { return Get<Color>("TextShadowColor"); }
			set { Set("TextShadowColor", value); }
		}

		public int TextShadowOffset
		{
			// -1 means no style in the chain sets an offset; assigning -1 unsets it rather than
			// storing a negative offset.
			get { return Get<int>("TextShadowOffset"); }
			set { Set("TextShadowOffset", value); }
		}

		[Description("The alignment of the text contents.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public MindFusion.Drawing.TextAlignment TextAlignment
		{
			get { return Get<MindFusion.Drawing.TextAlignment>("TextAlignment"); }
			set { Set("TextAlignment", value); }
		}
		
		[Description("Left text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int TextLeftMargin
		{
			// All four margins share one rule: -1 reads as unset, so assigning -1 restores the
			// inherited margin instead of keeping a margin of -1.
			get { return Get<int>("TextLeftMargin"); }
			set { Set("TextLeftMargin", value); }
		}
		
		[Description("Top text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int TextTopMargin
		{
			get { return Get<int>("TextTopMargin"); }
			set { Set("TextTopMargin", value); }
		}
		
		[Description("Right text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int TextRightMargin
		{
			get { return Get<int>("TextRightMargin"); }
			set { Set("TextRightMargin", value); }
		}
		
		[Description("Bottom text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int TextBottomMargin
		{
			get { return Get<int>("TextBottomMargin"); }
			set { Set("TextBottomMargin", value); }
		}
		
		// border

		[Description("The color used to paint the top border of "+
			"a calendar element.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BorderTopColor
		{
			get { return Get<Color>("BorderTopColor"); }
			set { Set("BorderTopColor", value); }
		}
		
		[Description("The width of the top border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int BorderTopWidth
		{
			// Border widths use the same -1 marker as the margins, while a width of 0 is stored as
			// an explicit value.
			get { return Get<int>("BorderTopWidth"); }
			set { Set("BorderTopWidth", value); }
		}

		[Description("The color used to paint the left border of "+
			"a calendar element.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BorderLeftColor
		{
			get { return Get<Color>("BorderLeftColor"); }
			set { Set("BorderLeftColor", value); }
		}
		
		[Description("The width of the left border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int BorderLeftWidth
		{
			get { return Get<int>("BorderLeftWidth"); }
			set { Set("BorderLeftWidth", value); }
		}
		
		[Description("The color used to paint the bottom border of "+
			"a calendar element.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BorderBottomColor
		{
			get { return Get<Color>("BorderBottomColor"); }
			set { Set("BorderBottomColor", value); }
		}
		
		[Description("The width of the bottom border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int BorderBottomWidth
		{
			get { return Get<int>("BorderBottomWidth"); }
			set { Set("BorderBottomWidth", value); }
		}
		
		[Description("The color used to paint the right border of "+
			"a calendar element.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color BorderRightColor
		{
			get { return Get<Color>("BorderRightColor"); }
			set { Set("BorderRightColor", value); }
		}
		
		[Description("The width of the right border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int BorderRightWidth
		{
			get { return Get<int>("BorderRightWidth"); }
			set { Set("BorderRightWidth", value); }
		}

		[Description("The color used to paint lines.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color LineColor
		{
			get { return Get<Color>("LineColor"); }
			set { Set("LineColor", value); }
		}

		[Description("The color used to fill spaces.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color FillColor
		{
			get { return Get<Color>("FillColor"); }
			set { Set("FillColor", value); }
		}

		/// <summary>
		/// Browsable(false) keeps this property out of the property grid, and Hidden keeps the
		/// designer from writing it to code. It is still kept in _values and inherited like the
		/// rest.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MindFusion.Drawing.Brush Brush
		{
			get { return Get<MindFusion.Drawing.Brush>("Brush"); }
			set { Set("Brush", value); }
		}

		[Description("The font used to paint header texts.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Font HeaderFont
		{
			// Header values are separate entries, so HeaderFont never falls back to Font; it
			// resolves only through the overlay and cascade chain.
			get { return Get<Font>("HeaderFont"); }
			set { Set("HeaderFont", value); }
		}

		[Description("The color used to paint header texts.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color HeaderTextColor
		{
			get { return Get<Color>("HeaderTextColor"); }
			set { Set("HeaderTextColor", value); }
		}
		
		public ShadowStyle HeaderTextShadowStyle
		{
			get { return Get<ShadowStyle>("HeaderTextShadowStyle"); }
			set { Set("HeaderTextShadowStyle", value); }
		}

		public Color HeaderTextShadowColor
		{
			get { return Get<Color>("HeaderTextShadowColor"); }
			set { Set("HeaderTextShadowColor", value); }
		}

		public int HeaderTextShadowOffset
		{
			get { return Get<int>("HeaderTextShadowOffset"); }
			set { Set("HeaderTextShadowOffset", value); }
		}

		[Description("Left header text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderTextLeftMargin
		{
			get { return Get<int>("HeaderTextLeftMargin"); }
			set { Set("HeaderTextLeftMargin", value); }
		}
		
		[Description("Top header text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderTextTopMargin
		{
			get { return Get<int>("HeaderTextTopMargin"); }
			set { Set("HeaderTextTopMargin", value); }
		}
		
		[Description("Right header text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderTextRightMargin
		{
			get { return Get<int>("HeaderTextRightMargin"); }
			set { Set("HeaderTextRightMargin", value); }
		}
		
		[Description("Bottom header text margin.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderTextBottomMargin
		{
			get { return Get<int>("HeaderTextBottomMargin"); }
			set { Set("HeaderTextBottomMargin", value); }
		}
		
		// border

		[Description("The color used to paint the top border of "+
			"an element's header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color HeaderBorderTopColor
		{
			get { return Get<Color>("HeaderBorderTopColor"); }
			set { Set("HeaderBorderTopColor", value); }
		}
		
		[ Description("The width of the top header border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderBorderTopWidth
		{
			get { return Get<int>("HeaderBorderTopWidth"); }
			set { Set("HeaderBorderTopWidth", value); }
		}

		[Description("The color used to paint the left border of "+
			"an element's header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color HeaderBorderLeftColor
		{
			get { return Get<Color>("HeaderBorderLeftColor"); }
			set { Set("HeaderBorderLeftColor", value); }
		}
		
		[Description("The width of the left header border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderBorderLeftWidth
		{
			get { return Get<int>("HeaderBorderLeftWidth"); }
			set { Set("HeaderBorderLeftWidth", value); }
		}
		
		[Description("The color used to paint the bottom border of "+
			"an element's header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color HeaderBorderBottomColor
		{
			get { return Get<Color>("HeaderBorderBottomColor"); }
			set { Set("HeaderBorderBottomColor", value); }
		}
		
		[Description("The width of the bottom header border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderBorderBottomWidth
		{
			get { return Get<int>("HeaderBorderBottomWidth"); }
			set { Set("HeaderBorderBottomWidth", value); }
		}
		
		[Description("The color used to paint the right border of "+
			"an element's header.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color HeaderBorderRightColor
		{
			get { return Get<Color>("HeaderBorderRightColor"); }
			set { Set("HeaderBorderRightColor", value); }
		}
		
		[Description("The width of the right header border (in pixels).")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int HeaderBorderRightWidth
		{
			get { return Get<int>("HeaderBorderRightWidth"); }
			set { Set("HeaderBorderRightWidth", value); }
		}
	
		[Description("The alignment of the header texts.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public MindFusion.Drawing.TextAlignment HeaderTextAlignment
		{
			get { return Get<MindFusion.Drawing.TextAlignment>("HeaderTextAlignment"); }
			set { Set("HeaderTextAlignment", value); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MindFusion.Drawing.Brush HeaderBrush
		{
			get { return Get<MindFusion.Drawing.Brush>("HeaderBrush"); }
			set { Set("HeaderBrush", value); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Drawing.Image Image
		{
			// Like the brushes, hidden from the grid and from designer code; null when unset.
			get { return Get<System.Drawing.Image>("Image"); }
			set { Set("Image", value); }
		}

		[Description("The index of the associated image.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int ImageIndex
		{
			// Reads -2 when unset. Assigning -1 stores it explicitly, overriding an index set
			// further down the chain, while assigning -2 removes the entry.
			get { return Get<int>("ImageIndex"); }
			set { Set("ImageIndex", value); }
		}

		[Description("The alignment of the image.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public ImageAlignment ImageAlignment
		{
			get { return Get<ImageAlignment>("ImageAlignment"); }
			set { Set("ImageAlignment", value); }
		}

		/// <summary>
		/// Raises the Changed event.
		/// </summary>
		protected void OnChanged(EventArgs args)
		{
			// With no subscribers attached, changes simply go unreported.
			if (Changed != null)
				Changed(this, args);
		}

		/// <summary>
		/// NonSerialized on the backing field keeps subscribers out of the serialized style, so a
		/// deserialized style starts with no listeners.
		/// </summary>
		[Description("Occurs when an aspect of the style has changed.")]
		[field: NonSerialized]
		public event EventHandler Changed;

		public void Restore(string name)
		{
		}
	}
}
