#pragma warning disable 1591

namespace MindFusion.Scheduling.WinForms.Samples.CS.DataBinding {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PlannerDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ItemRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Reads the AllowChangeEnd cell through the column object held by tableItem and
            /// unboxes it to bool. An empty cell cannot become a bool, so the getter raises an
            /// exception instead of returning a default of false. Call IsAllowChangeEndNull first
            /// when the cell may be empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowChangeEnd {
                get {
                    // The try guards only the cast. The indexer returns DBNull.Value for an empty
                    // cell, and unboxing DBNull.Value to bool throws InvalidCastException.
                    try {
                        return ((bool)(this[this.tableItem.AllowChangeEndColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Rethrows as StrongTypingException and keeps the cast failure as the
                        // inner exception, so callers catch one exception type for any empty typed
                        // column. For example, calling SetAllowChangeEndNull and then reading
                        // AllowChangeEnd ends here.
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowChangeEnd\' in table \'Item\' is DBNull.", e);
                    }
                }
                // The write goes through the DataRow indexer. Column change events fire and the
                // table's constraints are checked, as for any other cell write, and the boxed bool
                // replaces any DBNull stored before.
                set {
                    this[this.tableItem.AllowChangeEndColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the same read pattern as AllowChangeEnd, for the AllowMove column. A stored
            /// true or false comes back unboxed; an empty cell ends in the StrongTypingException
            /// below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowMove {
                get {
                    try {
                        return ((bool)(this[this.tableItem.AllowMoveColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names both the column and the table, so the empty cell can
                        // be located from the exception text alone.
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowMove\' in table \'Item\' is DBNull.", e);
                    }
                }
                // Assigning either true or false here ends the null state, so IsAllowMoveNull then
                // returns false.
                set {
                    this[this.tableItem.AllowMoveColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the LocationItem relation from this item up to its parent location.
            /// GetParentRow matches this row's child key values against the parent key and returns
            /// the matching row. It returns null when no location row matches, so a null result is
            /// a normal outcome and not an error.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LocationRow LocationRow {
                get {
                    // The relation is fetched by name from the table's ParentRelations on every
                    // access, so this property relies on a relation named LocationItem being
                    // present in the set.
                    return ((LocationRow)(this.GetParentRow(this.Table.ParentRelations["LocationItem"])));
                }
                set {
                    // SetParentRow copies the given location's key values into this item's child
                    // key columns. Passing null sets those columns to DBNull, which leaves the
                    // item with no location.
                    this.SetParentRow(value, this.Table.ParentRelations["LocationItem"]);
                }
            }
            
            /// <summary>
            /// Performs the same parent lookup over the RecurrenceItem relation. The result is null
            /// when this item's key values match no recurrence row, including when those key cells
            /// hold DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RecurrenceRow RecurrenceRow {
                get {
                    return ((RecurrenceRow)(this.GetParentRow(this.Table.ParentRelations["RecurrenceItem"])));
                }
                set {
                    // The assigned row must belong to the relation's parent table, or SetParentRow
                    // throws. A valid row has its key written into this item's child columns of
                    // the RecurrenceItem relation.
                    this.SetParentRow(value, this.Table.ParentRelations["RecurrenceItem"]);
                }
            }
            
            /// <summary>
            /// Resolves the parent reached through the ReminderItem relation. Like the other parent
            /// properties, it returns null instead of throwing when no row matches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReminderRow ReminderRow {
                get {
                    return ((ReminderRow)(this.GetParentRow(this.Table.ParentRelations["ReminderItem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ReminderItem"]);
                }
            }
            
            /// <summary>
            /// Performs a parent lookup over the StyleItem relation. The setter, like the others,
            /// rewrites this item's child key columns from the assigned row's key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StyleRow StyleRow {
                get {
                    return ((StyleRow)(this.GetParentRow(this.Table.ParentRelations["StyleItem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["StyleItem"]);
                }
            }
            
            /// <summary>
            /// Performs a parent lookup over the TaskItem relation and returns null when no task
            /// row matches this item's key values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TaskRow TaskRow {
                get {
                    return ((TaskRow)(this.GetParentRow(this.Table.ParentRelations["TaskItem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["TaskItem"]);
                }
            }
            
            /// <summary>
            /// Tests the Location cell for DBNull without reading its value, so no cast is
            /// attempted and an empty cell cannot cause an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationNull() {
                return this.IsNull(this.tableItem.LocationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationNull() {
                // Convert.DBNull is the same object as DBNull.Value. Writing it empties the cell;
                // if the column does not allow nulls, the write throws NoNullAllowedException
                // instead.
                this[this.tableItem.LocationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaskNull() {
                // This check looks only at the Task cell itself. Whether TaskRow finds a parent
                // depends on the TaskItem relation's key values.
                return this.IsNull(this.tableItem.TaskColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaskNull() {
                this[this.tableItem.TaskColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checking this before reading the start time avoids the exception that typed getters
            /// raise on an empty cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartTimeNull() {
                return this.IsNull(this.tableItem.StartTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartTimeNull() {
                // After this write, IsStartTimeNull returns true until a new value is stored in
                // the StartTime column.
                this[this.tableItem.StartTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndTimeNull() {
                return this.IsNull(this.tableItem.EndTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndTimeNull() {
                this[this.tableItem.EndTimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// An empty AllDayEvent cell is not the same as false. This returns true only for
            /// DBNull; a stored false makes it return false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllDayEventNull() {
                return this.IsNull(this.tableItem.AllDayEventColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllDayEventNull() {
                this[this.tableItem.AllDayEventColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// For a string column an empty string is a value, not DBNull. This returns false for
            /// "" and true only when the cell holds DBNull, for example after SetHeaderTextNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeaderTextNull() {
                return this.IsNull(this.tableItem.HeaderTextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeaderTextNull() {
                // Clearing the header text stores DBNull and not an empty string, so later readers
                // must test with IsHeaderTextNull and not compare against "".
                this[this.tableItem.HeaderTextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionTextNull() {
                return this.IsNull(this.tableItem.DescriptionTextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionTextNull() {
                this[this.tableItem.DescriptionTextColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A stored image index of 0 is a value. Only DBNull makes this return true, so callers
            /// can tell an empty cell from index 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImageIndexNull() {
                return this.IsNull(this.tableItem.ImageIndexColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetImageIndexNull() {
                this[this.tableItem.ImageIndexColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the Id column of this item for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdNull() {
                return this.IsNull(this.tableItem.IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdNull() {
                // Stores DBNull in the Id column. Any constraint the table places on that column,
                // such as a uniqueness constraint, is checked against DBNull like any other value.
                this[this.tableItem.IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLockedNull() {
                // Returns true only for DBNull; a stored false in Locked makes this return false.
                return this.IsNull(this.tableItem.LockedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLockedNull() {
                this[this.tableItem.LockedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReminderNull() {
                // This tests the Reminder cell directly. It does not check whether ReminderRow
                // finds a parent row.
                return this.IsNull(this.tableItem.ReminderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReminderNull() {
                this[this.tableItem.ReminderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRecurrenceNull() {
                // Tests the Recurrence cell of this item, which is separate from the RecurrenceRow
                // lookup through the RecurrenceItem relation.
                return this.IsNull(this.tableItem.RecurrenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRecurrenceNull() {
                this[this.tableItem.RecurrenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRecurrenceStateNull() {
                // Tests the RecurrenceState column for DBNull. A stored 0 or any other value
                // counts as present.
                return this.IsNull(this.tableItem.RecurrenceStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRecurrenceStateNull() {
                this[this.tableItem.RecurrenceStateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOccurrenceIndexNull() {
                // Tests whether OccurrenceIndex holds DBNull. A stored 0 counts as a value here.
                return this.IsNull(this.tableItem.OccurrenceIndexColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOccurrenceIndexNull() {
                this[this.tableItem.OccurrenceIndexColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPriorityNull() {
                // Returns true only when the Priority cell holds DBNull, not when it holds a low
                // or zero priority.
                return this.IsNull(this.tableItem.PriorityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPriorityNull() {
                this[this.tableItem.PriorityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStyleNull() {
                // Style, SelectedStyle, PointedStyle and PointedSelectedStyle are four separate
                // columns. Each has its own test and clear pair, and clearing one leaves the other
                // three unchanged.
                return this.IsNull(this.tableItem.StyleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStyleNull() {
                this[this.tableItem.StyleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSelectedStyleNull() {
                return this.IsNull(this.tableItem.SelectedStyleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSelectedStyleNull() {
                this[this.tableItem.SelectedStyleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVisibleNull() {
                // Tests the Visible cell for DBNull. A stored false makes this return false.
                return this.IsNull(this.tableItem.VisibleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVisibleNull() {
                this[this.tableItem.VisibleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTagNull() {
                // Tests only for DBNull; a Tag holding an empty value of its column type is
                // reported as present.
                return this.IsNull(this.tableItem.TagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTagNull() {
                this[this.tableItem.TagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPointedStyleNull() {
                return this.IsNull(this.tableItem.PointedStyleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPointedStyleNull() {
                this[this.tableItem.PointedStyleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPointedSelectedStyleNull() {
                return this.IsNull(this.tableItem.PointedSelectedStyleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPointedSelectedStyleNull() {
                this[this.tableItem.PointedSelectedStyleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests AllowChangeStart for DBNull in the same way the AllowChangeEnd and AllowMove
            /// checks do for their columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowChangeStartNull() {
                return this.IsNull(this.tableItem.AllowChangeStartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowChangeStartNull() {
                this[this.tableItem.AllowChangeStartColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is the way to learn that AllowChangeEnd is empty without catching the
            /// StrongTypingException its getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowChangeEndNull() {
                return this.IsNull(this.tableItem.AllowChangeEndColumn);
            }
            
            /// <summary>
            /// After this call, reading AllowChangeEnd throws until true or false is assigned
            /// again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowChangeEndNull() {
                this[this.tableItem.AllowChangeEndColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards reads of AllowMove. Call it first whenever the cell may hold DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowMoveNull() {
                return this.IsNull(this.tableItem.AllowMoveColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowMoveNull() {
                this[this.tableItem.AllowMoveColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Collects the link rows that point at this item through the ItemItemContacts
            /// relation. GetChildRows returns an empty array, not null, when there are none, so
            /// callers can loop without a null check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemContactsRow[] GetItemContactsRows() {
                // This is an array cast, which succeeds only if the array GetChildRows builds has
                // ItemContactsRow as its element type. A plain DataRow[] would throw
                // InvalidCastException here.
                return ((ItemContactsRow[])(this.GetChildRows(this.Table.ChildRelations["ItemItemContacts"])));
            }
            
            /// <summary>
            /// Performs the same child lookup over ItemItemResources. Each returned link row
            /// carries a Resource value, so reading ResourceRow on each row gives this item's
            /// resources.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemResourcesRow[] GetItemResourcesRows() {
                return ((ItemResourcesRow[])(this.GetChildRows(this.Table.ChildRelations["ItemItemResources"])));
            }
            
            /// <summary>
            /// Returns the rows tied to this item by the ItemRecurrenceException relation. The
            /// array is built on each call, so rows added afterwards do not appear in an array
            /// already returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RecurrenceExceptionRow[] GetRecurrenceExceptionRows() {
                return ((RecurrenceExceptionRow[])(this.GetChildRows(this.Table.ChildRelations["ItemRecurrenceException"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ItemContactsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Holds the owning table, cast once in the constructor so every property reaches its
            /// typed column objects without casting Table again.
            /// </summary>
            private ItemContactsDataTable tableItemContacts;
            
            /// <summary>
            /// Only code in this assembly can call the constructor, and it needs a DataRowBuilder.
            /// The cast below throws InvalidCastException if the row's table is not an
            /// ItemContactsDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ItemContactsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableItemContacts = ((ItemContactsDataTable)(this.Table));
            }
            
            /// <summary>
            /// Key is read without a try block, so an empty Key cell surfaces as a bare
            /// InvalidCastException and not as the StrongTypingException the other columns raise.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Key {
                get {
                    return ((int)(this[this.tableItemContacts.KeyColumn]));
                }
                set {
                    this[this.tableItemContacts.KeyColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the int in the link row's Item column. Reading it while the cell is empty
            /// raises StrongTypingException, so test IsItemNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Item {
                get {
                    try {
                        return ((int)(this[this.tableItemContacts.ItemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Item\' in table \'ItemContacts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItemContacts.ItemColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the int in the Contact column. An empty cell ends in the StrongTypingException
            /// below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Contact {
                get {
                    try {
                        return ((int)(this[this.tableItemContacts.ContactColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Contact\' in table \'ItemContacts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItemContacts.ContactColumn] = value;
                }
            }
            
            /// <summary>
            /// Resolves the contact side of the link through ContactItemContacts. With ItemRow this
            /// joins an item to a contact: for an item with two link rows, GetItemContactsRows
            /// returns both, and each row's ContactRow gives its contact or null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ContactRow ContactRow {
                get {
                    return ((ContactRow)(this.GetParentRow(this.Table.ParentRelations["ContactItemContacts"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ContactItemContacts"]);
                }
            }
            
            /// <summary>
            /// Resolves the item side through ItemItemContacts, the same relation that
            /// ItemRow.GetItemContactsRows follows in the opposite direction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemRow ItemRow {
                get {
                    return ((ItemRow)(this.GetParentRow(this.Table.ParentRelations["ItemItemContacts"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ItemItemContacts"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemNull() {
                return this.IsNull(this.tableItemContacts.ItemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemNull() {
                // Stores DBNull in Item. The typed Item getter throws until a value is written
                // again.
                this[this.tableItemContacts.ItemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContactNull() {
                // Tests the Contact cell for DBNull. A stored 0 counts as a value here.
                return this.IsNull(this.tableItemContacts.ContactColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContactNull() {
                this[this.tableItemContacts.ContactColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ItemResourcesRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Holds the owning table, cast once at construction for the same reason as
            /// tableItemContacts.
            /// </summary>
            private ItemResourcesDataTable tableItemResources;
            
            /// <summary>
            /// Builds the row the same way as ItemContactsRow: the table is cast and cached here,
            /// and a table of any other type makes the cast throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ItemResourcesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableItemResources = ((ItemResourcesDataTable)(this.Table));
            }
            
            /// <summary>
            /// Like the other Key getters, this one has no try block. An empty Key cell raises
            /// InvalidCastException directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Key {
                get {
                    return ((int)(this[this.tableItemResources.KeyColumn]));
                }
                set {
                    this[this.tableItemResources.KeyColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the int in the Item column of this link row. DBNull ends in
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Item {
                get {
                    try {
                        return ((int)(this[this.tableItemResources.ItemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Item\' in table \'ItemResources\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItemResources.ItemColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the int in the Resource column. Call IsResourceNull first if the cell may be
            /// empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Resource {
                get {
                    try {
                        return ((int)(this[this.tableItemResources.ResourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Resource\' in table \'ItemResources\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItemResources.ResourceColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates from this link row back to its item over ItemItemResources, and returns
            /// null when no item row matches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemRow ItemRow {
                get {
                    return ((ItemRow)(this.GetParentRow(this.Table.ParentRelations["ItemItemResources"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ItemItemResources"]);
                }
            }
            
            /// <summary>
            /// Navigates to the resource over ResourceItemResources. Assigning null clears this
            /// row's child key columns of that relation to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResourceRow ResourceRow {
                get {
                    return ((ResourceRow)(this.GetParentRow(this.Table.ParentRelations["ResourceItemResources"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ResourceItemResources"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemNull() {
                return this.IsNull(this.tableItemResources.ItemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemNull() {
                this[this.tableItemResources.ItemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceNull() {
                // Tests the Resource cell for DBNull. The typed Resource getter throws on that
                // state.
                return this.IsNull(this.tableItemResources.ResourceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceNull() {
                this[this.tableItemResources.ResourceColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LocationRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Holds the owning table, cast in the constructor so the column properties below can
            /// reach it.
            /// </summary>
            private LocationDataTable tableLocation;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LocationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast throws InvalidCastException if this row was built for a table that is
                // not a LocationDataTable.
                this.tableLocation = ((LocationDataTable)(this.Table));
            }
            
            /// <summary>
            /// Key is an int read with no try block, so DBNull here raises a bare
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Key {
                get {
                    return ((int)(this[this.tableLocation.KeyColumn]));
                }
                set {
                    this[this.tableLocation.KeyColumn] = value;
                }
            }
            
            /// <summary>
            /// Id is a string and separate from the int Key. A DBNull Id makes the getter throw
            /// StrongTypingException, while an empty string is returned as it is.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id {
                get {
                    try {
                        return ((string)(this[this.tableLocation.IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Id\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the location name as a string. The getter cannot return null: DBNull ends in
            /// the exception below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableLocation.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.NameColumn] = value;
                }
            }
            
            /// <summary>
            /// An int cell read the same way as Key, but wrapped, so an empty cell gives
            /// StrongTypingException and not a bare cast error.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CustomBrushes {
                get {
                    try {
                        return ((int)(this[this.tableLocation.CustomBrushesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomBrushes\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.CustomBrushesColumn] = value;
                }
            }
            
            /// <summary>
            /// Tag on a location is a string column. It is distinct from the Tag column of the item
            /// table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Tag {
                get {
                    try {
                        return ((string)(this[this.tableLocation.TagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Tag\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.TagColumn] = value;
                }
            }
            
            /// <summary>
            /// Address, Country, City, State and ZipCode all follow the same pattern: the value is
            /// cast to string on read, DBNull raises a wrapped exception, and the setter writes
            /// through the plain indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address {
                get {
                    try {
                        return ((string)(this[this.tableLocation.AddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.AddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Country {
                get {
                    try {
                        return ((string)(this[this.tableLocation.CountryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Country\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.CountryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City {
                get {
                    try {
                        return ((string)(this[this.tableLocation.CityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'City\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.CityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string State {
                get {
                    try {
                        return ((string)(this[this.tableLocation.StateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'State\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.StateColumn] = value;
                }
            }
            
            /// <summary>
            /// ZipCode is held as a string, so the value is stored exactly as given, including any
            /// leading zeros.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ZipCode {
                get {
                    try {
                        return ((string)(this[this.tableLocation.ZipCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ZipCode\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.ZipCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Performs a parent lookup over CustomBrushesLocation. Items reach a location through
            /// LocationItem, and this lookup goes from the location one level further up.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomBrushesRow CustomBrushesRow {
                get {
                    return ((CustomBrushesRow)(this.GetParentRow(this.Table.ParentRelations["CustomBrushesLocation"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CustomBrushesLocation"]);
                }
            }
            
            /// <summary>
            /// Tests the location's Id for DBNull. An empty string counts as a value here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdNull() {
                return this.IsNull(this.tableLocation.IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdNull() {
                this[this.tableLocation.IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableLocation.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableLocation.NameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests CustomBrushes for DBNull; a stored 0 counts as a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomBrushesNull() {
                return this.IsNull(this.tableLocation.CustomBrushesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomBrushesNull() {
                this[this.tableLocation.CustomBrushesColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the location's Tag cell for DBNull, separately from the Tag column of any
            /// item.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTagNull() {
                return this.IsNull(this.tableLocation.TagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTagNull() {
                this[this.tableLocation.TagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each of the Address, Country, City, State and ZipCode tests below reports DBNull in
            /// its own column only.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressNull() {
                return this.IsNull(this.tableLocation.AddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddressNull() {
                this[this.tableLocation.AddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCountryNull() {
                return this.IsNull(this.tableLocation.CountryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCountryNull() {
                this[this.tableLocation.CountryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCityNull() {
                return this.IsNull(this.tableLocation.CityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCityNull() {
                this[this.tableLocation.CityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateNull() {
                return this.IsNull(this.tableLocation.StateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateNull() {
                this[this.tableLocation.StateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZipCodeNull() {
                return this.IsNull(this.tableLocation.ZipCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZipCodeNull() {
                this[this.tableLocation.ZipCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Lists every item whose LocationItem key values match this location, which is the
            /// reverse of ItemRow.LocationRow. A location no item uses yields an empty array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemRow[] GetItemRows() {
                return ((ItemRow[])(this.GetChildRows(this.Table.ChildRelations["LocationItem"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class RecurrenceRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Holds the owning table, cast once at construction so the many int properties below
            /// reach their typed columns directly.
            /// </summary>
            private RecurrenceDataTable tableRecurrence;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RecurrenceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast throws InvalidCastException if the row's table is not a
                // RecurrenceDataTable.
                this.tableRecurrence = ((RecurrenceDataTable)(this.Table));
            }
            
            /// <summary>
            /// Key has no try block, unlike every other int property of this class, so DBNull here
            /// raises a bare InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Key {
                get {
                    return ((int)(this[this.tableRecurrence.KeyColumn]));
                }
                set {
                    this[this.tableRecurrence.KeyColumn] = value;
                }
            }
            
            /// <summary>
            /// Pattern is stored as a plain int. This row applies no range check, so any int
            /// written is kept, and what each value means is left to the code that reads it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Pattern {
                get {
                    try {
                        return ((int)(this[this.tableRecurrence.PatternColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Pattern\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRecurrence.PatternColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads DailyRecurrence as an int. An empty cell raises StrongTypingException, so the
            /// getter never returns a default of 0 for a missing value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DailyRecurrence {
                get {
                    try {
                        return ((int)(this[this.tableRecurrence.DailyRecurrenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DailyRecurrence\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRecurrence.DailyRecurrenceColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the same unchecked int pattern for MonthlyRecurrence: any int is stored, and
            /// reading DBNull throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MonthlyRecurrence {
                get {
                    try {
                        return ((int)(this[this.tableRecurrence.MonthlyRecurrenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MonthlyRecurrence\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRecurrence.MonthlyRecurrenceColumn] = value;
                }
            }
            
            /// <summary>
            /// YearlyRecurrence is read and written like the other recurrence settings, with no
            /// link between it and Pattern enforced in this row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int YearlyRecurrence {
                get {
                    try {
                        return ((int)(this[this.tableRecurrence.YearlyRecurrenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'YearlyRecurrence\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRecurrence.YearlyRecurrenceColumn] = value;
                }
            }
            
            /// <summary>
            /// Days is a plain int with no bounds checked on write, so 0 and negative numbers are
            /// stored as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Days {
                get {
                    try {
                        return ((int)(this[this.tableRecurrence.DaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Days\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRecurrence.DaysColumn] = value;
                }
            }
            
            /// <summary>
            /// No bounds are checked on write: 0 or 40 are stored as given, so any check against
            /// the length of a month has to happen where the value is read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DayOfMonth {
                get {
                    try {
                        return ((int)(this[this.tableRecurrence.DayOfMonthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DayOfMonth\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRecurrence.DayOfMonthColumn] = value;
                }
            }
            
            /// <summary>
            /// Weeks is stored as given; the row does not tie it to DailyRecurrence or to any other
            /// column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Weeks {
                get {
                    try {
                        return ((int)(this[this.tableRecurrence.WeeksColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Weeks\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRecurrence.WeeksColumn] = value;
                }
            }
            
            /// <summary>
            /// DaysOfWeek is held in one int cell. The row does not interpret it, so every int is
            /// accepted on write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DaysOfWeek {
                get {
                    try {
                        return ((int)(this[this.tableRecurrence.DaysOfWeekColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DaysOfWeek\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRecurrence.DaysOfWeekColumn] = value;
                }
            }
            
            /// <summary>
            /// Months is stored without validation, like Weeks and Days.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Months {
                get {
                    try {
                        return ((int)(this[this.tableRecurrence.MonthsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Months\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRecurrence.MonthsColumn] = value;
                }
            }
            
            /// <summary>
            /// Like DayOfMonth, this has no range check: the setter stores 13 as readily as 12, and
            /// only DBNull makes the getter throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MonthOfYear {
                get {
                    try {
                        return ((int)(this[this.tableRecurrence.MonthOfYearColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MonthOfYear\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRecurrence.MonthOfYearColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
