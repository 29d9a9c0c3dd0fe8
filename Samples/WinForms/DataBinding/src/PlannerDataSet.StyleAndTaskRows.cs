/*
 * Exposes rows of the PlannerDataSet tables 'Style' and 'Task' as typed properties laid over the
 * untyped DataRow indexer. A row reaches each column through a column object on the typed table it
 * belongs to. Most getters cast the boxed value to the property's type and turn the failed cast
 * that a DBNull value causes into a StrongTypingException. Setters write straight through the
 * indexer. Style columns also have paired IsXNull and SetXNull methods for testing and clearing a
 * slot. A style row can also return the item rows linked to it through the StyleItem relation.
 */
namespace MindFusion.Scheduling.WinForms.Samples.CS.DataBinding {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("PlannerDataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class PlannerDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class StyleRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Reads and writes the BorderLeftColor slot of this row as a string. The same
            /// get/try/cast/catch and set shape repeats for most properties below, so a change to
            /// how one accessor treats DBNull has to be copied to each of them to keep their
            /// behaviour uniform.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BorderLeftColor {
                get {
                    try {
                        // The indexer returns the boxed object stored for the column. Casting it
                        // to string succeeds for a stored string and throws InvalidCastException
                        // when the slot holds DBNull, so a cleared column never comes back from
                        // this getter as a null reference.
                        return ((string)(this[this.tableStyle.BorderLeftColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Rewraps the cast failure so the caller gets a StrongTypingException that
                        // names the column and the table, with the original InvalidCastException
                        // kept as its InnerException. Callers that expect an unset value should
                        // test IsBorderLeftColorNull first rather than catch this.
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderLeftColor\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    // Writes through the DataRow indexer, so the table raises its column-change
                    // events. Outside an edit opened with BeginEdit, a row that was Unchanged
                    // becomes Modified. The text is stored as given, with no parsing or format
                    // check here.
                    this[this.tableStyle.BorderLeftColorColumn] = value;
                }
            }
            
            /// <summary>
            /// Integer counterpart of the colour accessors. The value sits boxed as an int in the
            /// column slot and is unboxed on every read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BorderLeftWidth {
                get {
                    try {
                        // Unboxing with (int) needs the slot to hold a boxed Int32 exactly, and a
                        // DBNull slot fails here. Example: after BorderLeftWidth = 2 the getter
                        // returns 2. After SetBorderLeftWidthNull() it throws instead of returning
                        // 0.
                        return ((int)(this[this.tableStyle.BorderLeftWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Same wrap as for the string columns. The fixed message names
                        // BorderLeftWidth, which is what a caller sees when reading an unset
                        // width.
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderLeftWidth\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    // No range check is applied here, so zero or a negative width is stored as
                    // given. The only checks are the DataTable's own column rules, such as its
                    // data type.
                    this[this.tableStyle.BorderLeftWidthColumn] = value;
                }
            }
            
            /// <summary>
            /// BorderBottomColor copies the BorderLeftColor pattern, and only the column object
            /// taken from tableStyle differs. Pairing a property with another property's column
            /// would still compile and silently use the other slot, so the column, the property
            /// name and the message text must stay matched.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BorderBottomColor {
                get {
                    try {
                        // Returns the stored string. A DBNull slot throws, so check
                        // IsBorderBottomColorNull() before reading a value that may be unset.
                        return ((string)(this[this.tableStyle.BorderBottomColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderBottomColor\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    // Once a non-null string is assigned here, IsBorderBottomColorNull() returns
                    // false until the slot is cleared again.
                    this[this.tableStyle.BorderBottomColorColumn] = value;
                }
            }
            
            /// <summary>
            /// BorderBottomWidth behaves like BorderLeftWidth. Read it only after
            /// IsBorderBottomWidthNull() returns false, or be ready to catch StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BorderBottomWidth {
                get {
                    try {
                        // Trace: if the slot holds DBNull, the unbox throws and control reaches
                        // the catch below. After BorderBottomWidth = 1 the same unbox yields 1.
                        return ((int)(this[this.tableStyle.BorderBottomWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderBottomWidth\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.BorderBottomWidthColumn] = value;
                }
            }
            
            /// <summary>
            /// BorderRightColor repeats the string pattern. Its null test and reset are
            /// IsBorderRightColorNull and SetBorderRightColorNull further down.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BorderRightColor {
                get {
                    try {
                        return ((string)(this[this.tableStyle.BorderRightColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names 'BorderRightColor' and 'Style', matching this property
                        // and the table that StyleRow rows belong to.
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderRightColor\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.BorderRightColorColumn] = value;
                }
            }
            
            /// <summary>
            /// Like the left and bottom widths, BorderRightWidth is read by unboxing an int and
            /// written without a range check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BorderRightWidth {
                get {
                    try {
                        return ((int)(this[this.tableStyle.BorderRightWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // An unset right width ends here rather than yielding a default of zero,
                        // so callers that want a fallback width must test IsBorderRightWidthNull()
                        // themselves.
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderRightWidth\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.BorderRightWidthColumn] = value;
                }
            }
            
            /// <summary>
            /// LineColor is a plain string slot with the same DBNull-to-exception rule. Nothing in
            /// the row ties it to FillColor or to the border colours.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LineColor {
                get {
                    try {
                        // Any stored string is returned unchanged. Only a DBNull slot makes the
                        // cast fail, and IsLineColorNull() detects that beforehand.
                        return ((string)(this[this.tableStyle.LineColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LineColor\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.LineColorColumn] = value;
                }
            }
            
            /// <summary>
            /// FillColor is a string accessor. To empty the slot, use SetFillColorNull rather than
            /// this setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FillColor {
                get {
                    try {
                        return ((string)(this[this.tableStyle.FillColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FillColor\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.FillColorColumn] = value;
                }
            }
            
            /// <summary>
            /// Brush keeps its value as text. The row does not turn it into a drawing object, so
            /// any such conversion is not done by these accessors.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Brush {
                get {
                    try {
                        return ((string)(this[this.tableStyle.BrushColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Same rewrap as the other string columns. The InnerException keeps the
                        // original cast failure for diagnosis.
                        throw new global::System.Data.StrongTypingException("The value for column \'Brush\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.BrushColumn] = value;
                }
            }
            
            /// <summary>
            /// The Header-prefixed columns are slots separate from their unprefixed counterparts.
            /// Setting HeaderFont therefore leaves the Font column, tested by IsFontNull,
            /// untouched.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HeaderFont {
                get {
                    try {
                        return ((string)(this[this.tableStyle.HeaderFontColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderFont\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderFontColumn] = value;
                }
            }
            
            /// <summary>
            /// HeaderTextColor is a string accessor with the usual rule: reading a DBNull slot
            /// raises StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HeaderTextColor {
                get {
                    try {
                        return ((string)(this[this.tableStyle.HeaderTextColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderTextColor\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderTextColorColumn] = value;
                }
            }
            
            /// <summary>
            /// HeaderBorderColorLight and HeaderBorderColorDark are independent string slots. The
            /// row keeps no link between them, so each must be set and cleared on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HeaderBorderColorLight {
                get {
                    try {
                        return ((string)(this[this.tableStyle.HeaderBorderColorLightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderBorderColorLight\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderBorderColorLightColumn] = value;
                }
            }
            
            /// <summary>
            /// Clearing HeaderBorderColorLight with its SetXNull method does not affect this
            /// column, and the reverse also holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HeaderBorderColorDark {
                get {
                    try {
                        return ((string)(this[this.tableStyle.HeaderBorderColorDarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderBorderColorDark\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderBorderColorDarkColumn] = value;
                }
            }
            
            /// <summary>
            /// HeaderBorderWidth is an int slot separate from the four per-edge header widths that
            /// follow. The row does not derive one from the others, so changing this value leaves
            /// HeaderBorderTopWidth and the rest as they were.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int HeaderBorderWidth {
                get {
                    try {
                        // Unboxing succeeds only for a stored Int32. A DBNull slot goes to the
                        // catch.
                        return ((int)(this[this.tableStyle.HeaderBorderWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderBorderWidth\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderBorderWidthColumn] = value;
                }
            }
            
            /// <summary>
            /// HeaderBorderTopColor begins four colour and width pairs for the header border: top,
            /// left, bottom and right. Each pair is laid out the same way as the BorderLeftColor
            /// and BorderLeftWidth pair above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HeaderBorderTopColor {
                get {
                    try {
                        return ((string)(this[this.tableStyle.HeaderBorderTopColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderBorderTopColor\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderBorderTopColorColumn] = value;
                }
            }
            
            /// <summary>
            /// Example: with 3 stored, the getter unboxes 3. After SetHeaderBorderTopWidthNull()
            /// the same read throws a StrongTypingException whose InnerException is the
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int HeaderBorderTopWidth {
                get {
                    try {
                        return ((int)(this[this.tableStyle.HeaderBorderTopWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderBorderTopWidth\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderBorderTopWidthColumn] = value;
                }
            }
            
            /// <summary>
            /// Left edge of the header border. The read and write rules are the same as for
            /// HeaderBorderTopColor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HeaderBorderLeftColor {
                get {
                    try {
                        return ((string)(this[this.tableStyle.HeaderBorderLeftColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderBorderLeftColor\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderBorderLeftColorColumn] = value;
                }
            }
            
            /// <summary>
            /// Width for the left header edge. Setting it neither reads nor changes
            /// HeaderBorderWidth.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int HeaderBorderLeftWidth {
                get {
                    try {
                        return ((int)(this[this.tableStyle.HeaderBorderLeftWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderBorderLeftWidth\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderBorderLeftWidthColumn] = value;
                }
            }
            
            /// <summary>
            /// Bottom edge colour of the header border, stored and returned as text without
            /// validation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HeaderBorderBottomColor {
                get {
                    try {
                        return ((string)(this[this.tableStyle.HeaderBorderBottomColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderBorderBottomColor\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderBorderBottomColorColumn] = value;
                }
            }
            
            /// <summary>
            /// Bottom edge width. Any int is accepted, including zero or negative values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int HeaderBorderBottomWidth {
                get {
                    try {
                        return ((int)(this[this.tableStyle.HeaderBorderBottomWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderBorderBottomWidth\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderBorderBottomWidthColumn] = value;
                }
            }
            
            /// <summary>
            /// Right edge colour, the last of the four header edge colours.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HeaderBorderRightColor {
                get {
                    try {
                        return ((string)(this[this.tableStyle.HeaderBorderRightColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderBorderRightColor\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderBorderRightColorColumn] = value;
                }
            }
            
            /// <summary>
            /// Right edge width. As with every int accessor here, a DBNull slot throws on read
            /// rather than yielding zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int HeaderBorderRightWidth {
                get {
                    try {
                        return ((int)(this[this.tableStyle.HeaderBorderRightWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderBorderRightWidth\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderBorderRightWidthColumn] = value;
                }
            }
            
            /// <summary>
            /// HeaderTextAlignment is stored as a plain int, not as an enum type. The row does not
            /// map it to named alignments or check that it falls in any range.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int HeaderTextAlignment {
                get {
                    try {
                        return ((int)(this[this.tableStyle.HeaderTextAlignmentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderTextAlignment\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderTextAlignmentColumn] = value;
                }
            }
            
            /// <summary>
            /// HeaderBrush keeps header brush data as text, in a slot separate from Brush.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HeaderBrush {
                get {
                    try {
                        return ((string)(this[this.tableStyle.HeaderBrushColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HeaderBrush\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.HeaderBrushColumn] = value;
                }
            }
            
            /// <summary>
            /// Image is a string slot. The row only stores the text and does not load or decode
            /// anything from it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Image {
                get {
                    try {
                        return ((string)(this[this.tableStyle.ImageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Image\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.ImageColumn] = value;
                }
            }
            
            /// <summary>
            /// ImageIndex, ImageTransparency and ImageAlignment are int slots read by unboxing.
            /// None of them is checked against Image or against a range here, so an index stays
            /// stored even while Image is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ImageIndex {
                get {
                    try {
                        return ((int)(this[this.tableStyle.ImageIndexColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ImageIndex\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.ImageIndexColumn] = value;
                }
            }
            
            /// <summary>
            /// Any int is accepted for ImageTransparency. The setter does not clamp the value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ImageTransparency {
                get {
                    try {
                        return ((int)(this[this.tableStyle.ImageTransparencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ImageTransparency\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.ImageTransparencyColumn] = value;
                }
            }
            
            /// <summary>
            /// ImageAlignment is int-coded like HeaderTextAlignment, and the row provides no
            /// mapping for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ImageAlignment {
                get {
                    try {
                        return ((int)(this[this.tableStyle.ImageAlignmentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ImageAlignment\' in table \'Style\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStyle.ImageAlignmentColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns true while the Font slot holds DBNull. DataRow.IsNull makes this test
            /// without the typed cast, so it does not throw for a cleared slot.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFontNull() {
                return this.IsNull(this.tableStyle.FontColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFontNull() {
                // Convert.DBNull is the same value as DBNull.Value. Assigning it empties the slot,
                // and the DataTable rejects the assignment when the column's AllowDBNull is false.
                this[this.tableStyle.FontColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each IsXNull method below only reads and leaves row state and events alone. Each
            /// SetXNull partner writes through the indexer like a setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTextColorNull() {
                return this.IsNull(this.tableStyle.TextColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTextColorNull() {
                // Because clearing goes through the indexer, column-change events fire, and an
                // Unchanged row outside an edit becomes Modified.
                this[this.tableStyle.TextColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTextAlignmentNull() {
                // Pairing example: after SetTextAlignmentNull(), this returns true. Assigning an
                // int to that column afterwards makes it return false again.
                return this.IsNull(this.tableStyle.TextAlignmentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTextAlignmentNull() {
                this[this.tableStyle.TextAlignmentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderColorLightNull() {
                // Tests only the BorderColorLight slot. Its Dark counterpart has its own test
                // below.
                return this.IsNull(this.tableStyle.BorderColorLightColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderColorLightNull() {
                this[this.tableStyle.BorderColorLightColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderColorDarkNull() {
                return this.IsNull(this.tableStyle.BorderColorDarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderColorDarkNull() {
                this[this.tableStyle.BorderColorDarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderWidthNull() {
                // BorderWidth has its own null state, independent of the per-edge width tests that
                // follow.
                return this.IsNull(this.tableStyle.BorderWidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderWidthNull() {
                this[this.tableStyle.BorderWidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderTopColorNull() {
                // Checks the BorderTopColor slot. A true result is unaffected by the state of
                // BorderTopWidth.
                return this.IsNull(this.tableStyle.BorderTopColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderTopColorNull() {
                this[this.tableStyle.BorderTopColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderTopWidthNull() {
                // Guard for the top width slot, used the same way as the other width guards.
                return this.IsNull(this.tableStyle.BorderTopWidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderTopWidthNull() {
                this[this.tableStyle.BorderTopWidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderLeftColorNull() {
                // True here means the BorderLeftColor getter above would throw
                // StrongTypingException instead of returning a string.
                return this.IsNull(this.tableStyle.BorderLeftColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderLeftColorNull() {
                this[this.tableStyle.BorderLeftColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderLeftWidthNull() {
                // Reading BorderLeftWidth is valid only while this returns false.
                return this.IsNull(this.tableStyle.BorderLeftWidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderLeftWidthNull() {
                // After this call, BorderLeftWidth reads throw until a new int is assigned through
                // that property.
                this[this.tableStyle.BorderLeftWidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderBottomColorNull() {
                // Guards the BorderBottomColor getter above in the same way.
                return this.IsNull(this.tableStyle.BorderBottomColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderBottomColorNull() {
                this[this.tableStyle.BorderBottomColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderBottomWidthNull() {
                // Guards BorderBottomWidth. Checking here first avoids relying on the exception
                // for control flow.
                return this.IsNull(this.tableStyle.BorderBottomWidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderBottomWidthNull() {
                this[this.tableStyle.BorderBottomWidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderRightColorNull() {
                // Guards BorderRightColor.
                return this.IsNull(this.tableStyle.BorderRightColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderRightColorNull() {
                this[this.tableStyle.BorderRightColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBorderRightWidthNull() {
                // Guards BorderRightWidth.
                return this.IsNull(this.tableStyle.BorderRightWidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBorderRightWidthNull() {
                this[this.tableStyle.BorderRightWidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLineColorNull() {
                // Tells an unset LineColor apart from any stored string before LineColor is read.
                return this.IsNull(this.tableStyle.LineColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLineColorNull() {
                this[this.tableStyle.LineColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFillColorNull() {
                // Guards FillColor.
                return this.IsNull(this.tableStyle.FillColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFillColorNull() {
                // Empties the FillColor slot. This is the counterpart to assigning a string
                // through the FillColor setter.
                this[this.tableStyle.FillColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBrushNull() {
                // Guards Brush, so a caller can fall back to another value when the slot is unset.
                return this.IsNull(this.tableStyle.BrushColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBrushNull() {
                this[this.tableStyle.BrushColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderFontNull() {
                // Checks HeaderFont only. Font has its own test, IsFontNull, near the top of this
                // group.
                return this.IsNull(this.tableStyle.HeaderFontColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderFontNull() {
                this[this.tableStyle.HeaderFontColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderTextColorNull() {
                // Guards HeaderTextColor.
                return this.IsNull(this.tableStyle.HeaderTextColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderTextColorNull() {
                this[this.tableStyle.HeaderTextColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderBorderColorLightNull() {
                // Guards HeaderBorderColorLight.
                return this.IsNull(this.tableStyle.HeaderBorderColorLightColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderBorderColorLightNull() {
                this[this.tableStyle.HeaderBorderColorLightColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderBorderColorDarkNull() {
                // Guards HeaderBorderColorDark, independently of its Light partner.
                return this.IsNull(this.tableStyle.HeaderBorderColorDarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderBorderColorDarkNull() {
                this[this.tableStyle.HeaderBorderColorDarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderBorderWidthNull() {
                // Guards HeaderBorderWidth. The per-edge header widths keep their own null state.
                return this.IsNull(this.tableStyle.HeaderBorderWidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderBorderWidthNull() {
                this[this.tableStyle.HeaderBorderWidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderBorderTopColorNull() {
                // Guards the top edge colour of the header border.
                return this.IsNull(this.tableStyle.HeaderBorderTopColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderBorderTopColorNull() {
                this[this.tableStyle.HeaderBorderTopColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderBorderTopWidthNull() {
                // Guards the top edge width of the header border.
                return this.IsNull(this.tableStyle.HeaderBorderTopWidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderBorderTopWidthNull() {
                this[this.tableStyle.HeaderBorderTopWidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderBorderLeftColorNull() {
                // Guards the left edge colour of the header border.
                return this.IsNull(this.tableStyle.HeaderBorderLeftColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderBorderLeftColorNull() {
                this[this.tableStyle.HeaderBorderLeftColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderBorderLeftWidthNull() {
                // Guards the left edge width of the header border.
                return this.IsNull(this.tableStyle.HeaderBorderLeftWidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderBorderLeftWidthNull() {
                this[this.tableStyle.HeaderBorderLeftWidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderBorderBottomColorNull() {
                // Guards the bottom edge colour of the header border.
                return this.IsNull(this.tableStyle.HeaderBorderBottomColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderBorderBottomColorNull() {
                this[this.tableStyle.HeaderBorderBottomColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderBorderBottomWidthNull() {
                // Guards the bottom edge width of the header border.
                return this.IsNull(this.tableStyle.HeaderBorderBottomWidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderBorderBottomWidthNull() {
                this[this.tableStyle.HeaderBorderBottomWidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderBorderRightColorNull() {
                // Guards the right edge colour of the header border.
                return this.IsNull(this.tableStyle.HeaderBorderRightColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderBorderRightColorNull() {
                this[this.tableStyle.HeaderBorderRightColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderBorderRightWidthNull() {
                // Guards the right edge width of the header border.
                return this.IsNull(this.tableStyle.HeaderBorderRightWidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderBorderRightWidthNull() {
                this[this.tableStyle.HeaderBorderRightWidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderTextAlignmentNull() {
                // Guards HeaderTextAlignment. An unset alignment throws on read rather than
                // reading as zero.
                return this.IsNull(this.tableStyle.HeaderTextAlignmentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderTextAlignmentNull() {
                this[this.tableStyle.HeaderTextAlignmentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderBrushNull() {
                // Guards HeaderBrush.
                return this.IsNull(this.tableStyle.HeaderBrushColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderBrushNull() {
                this[this.tableStyle.HeaderBrushColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImageNull() {
                // Looks only at the Image slot. ImageIndex, ImageTransparency and ImageAlignment
                // have their own tests.
                return this.IsNull(this.tableStyle.ImageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetImageNull() {
                this[this.tableStyle.ImageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImageIndexNull() {
                // Guards ImageIndex, whose null state is independent of Image.
                return this.IsNull(this.tableStyle.ImageIndexColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetImageIndexNull() {
                this[this.tableStyle.ImageIndexColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImageTransparencyNull() {
                // Guards ImageTransparency.
                return this.IsNull(this.tableStyle.ImageTransparencyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetImageTransparencyNull() {
                this[this.tableStyle.ImageTransparencyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImageAlignmentNull() {
                // Guards ImageAlignment. It is the last Is/Set pair for the Style columns.
                return this.IsNull(this.tableStyle.ImageAlignmentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetImageAlignmentNull() {
                this[this.tableStyle.ImageAlignmentColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the Item rows whose key links to this style, found through the child
            /// relation named StyleItem on this row's table. With no matching children the array is
            /// empty. With three items that use this style, it has length 3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemRow[] GetItemRows() {
                // The relation is looked up by name on every call, so the name here must match the
                // relation's name in the schema. The cast to ItemRow[] succeeds only when
                // GetChildRows builds an array of ItemRow elements for the child table.
                return ((ItemRow[])(this.GetChildRows(this.Table.ChildRelations["StyleItem"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TaskRow : global::System.Data.DataRow {
            /// <summary>
            /// The typed table that owns this row. It is cast once in the constructor so each
            /// accessor reaches its column objects without casting this.Table again.
            /// </summary>
            private TaskDataTable tableTask;
            
            /// <summary>
            /// Rows are built by their DataTable through a DataRowBuilder, so callers obtain a
            /// TaskRow from the table rather than constructing one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TaskRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The base constructor attaches the row to its table first, which is why
                // this.Table is already set when it is cast here. The cast throws if the owning
                // table is not a TaskDataTable.
                this.tableTask = ((TaskDataTable)(this.Table));
            }
            
            /// <summary>
            /// Key has no try/catch, so a DBNull slot surfaces as a bare InvalidCastException
            /// rather than a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Key {
                get {
                    // Unboxes a stored Int32. Any other stored type, DBNull included, fails this
                    // cast.
                    return ((int)(this[this.tableTask.KeyColumn]));
                }
                set {
                    this[this.tableTask.KeyColumn] = value;
                }
            }
            
            /// <summary>
            /// Id is a string column separate from the int Key, and the row does not keep the two
            /// in step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    try {
                        return ((string)(this[this.tableTask.IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // This message and the ones below name the 'Task' table, so failures from
                        // TaskRow and StyleRow can be told apart.
                        throw new global::System.Data.StrongTypingException("The value for column \'Id\' in table \'Task\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Name is a plain string accessor with the usual DBNull rule on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTask.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Task\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.NameColumn] = value;
                }
            }
            
            /// <summary>
            /// CustomBrushes is an int slot read by unboxing. The row gives it no further meaning
            /// and applies no range check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CustomBrushes {
                get {
                    try {
                        return ((int)(this[this.tableTask.CustomBrushesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomBrushes\' in table \'Task\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.CustomBrushesColumn] = value;
                }
            }
            
            /// <summary>
            /// Tag is kept as text. The row stores it without interpreting it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Tag {
                get {
                    try {
                        return ((string)(this[this.tableTask.TagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Tag\' in table \'Task\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TagColumn] = value;
                }
            }
            
            /// <summary>
            /// Each DateTime column is read by unboxing, so the slot must hold a boxed DateTime. A
            /// DBNull slot reaches the catch and is rewrapped.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DueDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.DueDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DueDate\' in table \'Task\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.DueDateColumn] = value;
                }
            }
            
            /// <summary>
            /// StartDate and DueDate are set independently. Nothing here checks that the start
            /// comes before the due date, so a start later than the due date is stored as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime StartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.StartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Same rewrap as DueDate, naming StartDate in the message.
                        throw new global::System.Data.StrongTypingException("The value for column \'StartDate\' in table \'Task\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.StartDateColumn] = value;
                }
            }
            
            /// <summary>
            /// ActualStart and ActualEnd form a pair separate from StartDate and DueDate. Setting
            /// one pair leaves the other untouched, and no ordering between them is enforced.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ActualEnd {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.ActualEndColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ActualEnd\' in table \'Task\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.ActualEndColumn] = value;
                }
            }
            
            /// <summary>
            /// ActualStart is read and written like ActualEnd. An unset value throws
            /// StrongTypingException rather than yielding DateTime.MinValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ActualStart {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.ActualStartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ActualStart\' in table \'Task\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.ActualStartColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
