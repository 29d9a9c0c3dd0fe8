namespace MindFusion.Scheduling.WinForms.Samples.CS.DataBinding {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class PlannerDataSet : global::System.Data.DataSet
    {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RecurrenceRow : global::System.Data.DataRow
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Occurrence
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableRecurrence.OccurrenceColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Occurrence\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableRecurrence.OccurrenceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Day
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableRecurrence.DayColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Day\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableRecurrence.DayColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Interval
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableRecurrence.IntervalColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Interval\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableRecurrence.IntervalColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime StartDate
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableRecurrence.StartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartDate\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableRecurrence.StartDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RecurrenceEnd
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableRecurrence.RecurrenceEndColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'RecurrenceEnd\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableRecurrence.RecurrenceEndColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NumOccurrences
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableRecurrence.NumOccurrencesColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'NumOccurrences\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableRecurrence.NumOccurrencesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EndDate
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableRecurrence.EndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndDate\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableRecurrence.EndDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Master
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableRecurrence.MasterColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Master\' in table \'Recurrence\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableRecurrence.MasterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPatternNull()
            {
                return this.IsNull(this.tableRecurrence.PatternColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPatternNull()
            {
                this[this.tableRecurrence.PatternColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDailyRecurrenceNull()
            {
                return this.IsNull(this.tableRecurrence.DailyRecurrenceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDailyRecurrenceNull()
            {
                this[this.tableRecurrence.DailyRecurrenceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonthlyRecurrenceNull()
            {
                return this.IsNull(this.tableRecurrence.MonthlyRecurrenceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonthlyRecurrenceNull()
            {
                this[this.tableRecurrence.MonthlyRecurrenceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsYearlyRecurrenceNull()
            {
                return this.IsNull(this.tableRecurrence.YearlyRecurrenceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetYearlyRecurrenceNull()
            {
                this[this.tableRecurrence.YearlyRecurrenceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDaysNull()
            {
                return this.IsNull(this.tableRecurrence.DaysColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDaysNull()
            {
                this[this.tableRecurrence.DaysColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDayOfMonthNull()
            {
                return this.IsNull(this.tableRecurrence.DayOfMonthColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDayOfMonthNull()
            {
                this[this.tableRecurrence.DayOfMonthColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWeeksNull()
            {
                return this.IsNull(this.tableRecurrence.WeeksColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWeeksNull()
            {
                this[this.tableRecurrence.WeeksColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDaysOfWeekNull()
            {
                return this.IsNull(this.tableRecurrence.DaysOfWeekColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDaysOfWeekNull()
            {
                this[this.tableRecurrence.DaysOfWeekColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonthsNull()
            {
                return this.IsNull(this.tableRecurrence.MonthsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonthsNull()
            {
                this[this.tableRecurrence.MonthsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMonthOfYearNull()
            {
                return this.IsNull(this.tableRecurrence.MonthOfYearColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMonthOfYearNull()
            {
                this[this.tableRecurrence.MonthOfYearColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOccurrenceNull()
            {
                return this.IsNull(this.tableRecurrence.OccurrenceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOccurrenceNull()
            {
                this[this.tableRecurrence.OccurrenceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDayNull()
            {
                return this.IsNull(this.tableRecurrence.DayColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDayNull()
            {
                this[this.tableRecurrence.DayColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIntervalNull()
            {
                return this.IsNull(this.tableRecurrence.IntervalColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIntervalNull()
            {
                this[this.tableRecurrence.IntervalColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDateNull()
            {
                return this.IsNull(this.tableRecurrence.StartDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDateNull()
            {
                this[this.tableRecurrence.StartDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRecurrenceEndNull()
            {
                return this.IsNull(this.tableRecurrence.RecurrenceEndColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRecurrenceEndNull()
            {
                this[this.tableRecurrence.RecurrenceEndColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNumOccurrencesNull()
            {
                return this.IsNull(this.tableRecurrence.NumOccurrencesColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNumOccurrencesNull()
            {
                this[this.tableRecurrence.NumOccurrencesColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDateNull()
            {
                return this.IsNull(this.tableRecurrence.EndDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDateNull()
            {
                this[this.tableRecurrence.EndDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMasterNull()
            {
                return this.IsNull(this.tableRecurrence.MasterColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMasterNull()
            {
                this[this.tableRecurrence.MasterColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemRow[] GetItemRows()
            {
                return ((ItemRow[])(this.GetChildRows(this.Table.ChildRelations["RecurrenceItem"])));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RecurrenceExceptionsRow[] GetRecurrenceExceptionsRows()
            {
                return ((RecurrenceExceptionsRow[])(this.GetChildRows(this.Table.ChildRelations["RecurrenceRecurrenceExceptions"])));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RecurrenceExceptionRow : global::System.Data.DataRow
        {
            private RecurrenceExceptionDataTable tableRecurrenceException;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RecurrenceExceptionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableRecurrenceException = ((RecurrenceExceptionDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Key
            {
                get
                {
                    return ((int)(this[this.tableRecurrenceException.KeyColumn]));
                }
                set
                {
                    this[this.tableRecurrenceException.KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Item
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableRecurrenceException.ItemColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Item\' in table \'RecurrenceException\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableRecurrenceException.ItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeleted
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableRecurrenceException.IsDeletedColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsDeleted\' in table \'RecurrenceException\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableRecurrenceException.IsDeletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Index
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableRecurrenceException.IndexColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Index\' in table \'RecurrenceException\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableRecurrenceException.IndexColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemRow ItemRow
            {
                get
                {
                    return ((ItemRow)(this.GetParentRow(this.Table.ParentRelations["ItemRecurrenceException"])));
                }
                set
                {
                    this.SetParentRow(value, this.Table.ParentRelations["ItemRecurrenceException"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemNull()
            {
                return this.IsNull(this.tableRecurrenceException.ItemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemNull()
            {
                this[this.tableRecurrenceException.ItemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsDeletedNull()
            {
                return this.IsNull(this.tableRecurrenceException.IsDeletedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsDeletedNull()
            {
                this[this.tableRecurrenceException.IsDeletedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIndexNull()
            {
                return this.IsNull(this.tableRecurrenceException.IndexColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIndexNull()
            {
                this[this.tableRecurrenceException.IndexColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RecurrenceExceptionsRow[] GetRecurrenceExceptionsRows()
            {
                return ((RecurrenceExceptionsRow[])(this.GetChildRows(this.Table.ChildRelations["RecurrenceExceptionRecurrenceExceptions"])));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RecurrenceExceptionsRow : global::System.Data.DataRow
        {
            private RecurrenceExceptionsDataTable tableRecurrenceExceptions;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RecurrenceExceptionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableRecurrenceExceptions = ((RecurrenceExceptionsDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Key
            {
                get
                {
                    return ((int)(this[this.tableRecurrenceExceptions.KeyColumn]));
                }
                set
                {
                    this[this.tableRecurrenceExceptions.KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Recurrence
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableRecurrenceExceptions.RecurrenceColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Recurrence\' in table \'RecurrenceExceptions\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableRecurrenceExceptions.RecurrenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Exception
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableRecurrenceExceptions.ExceptionColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Exception\' in table \'RecurrenceExceptions\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableRecurrenceExceptions.ExceptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RecurrenceExceptionRow RecurrenceExceptionRow
            {
                get
                {
                    return ((RecurrenceExceptionRow)(this.GetParentRow(this.Table.ParentRelations["RecurrenceExceptionRecurrenceExceptions"])));
                }
                set
                {
                    this.SetParentRow(value, this.Table.ParentRelations["RecurrenceExceptionRecurrenceExceptions"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RecurrenceRow RecurrenceRow
            {
                get
                {
                    return ((RecurrenceRow)(this.GetParentRow(this.Table.ParentRelations["RecurrenceRecurrenceExceptions"])));
                }
                set
                {
                    this.SetParentRow(value, this.Table.ParentRelations["RecurrenceRecurrenceExceptions"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRecurrenceNull()
            {
                return this.IsNull(this.tableRecurrenceExceptions.RecurrenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRecurrenceNull()
            {
                this[this.tableRecurrenceExceptions.RecurrenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExceptionNull()
            {
                return this.IsNull(this.tableRecurrenceExceptions.ExceptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExceptionNull()
            {
                this[this.tableRecurrenceExceptions.ExceptionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReminderRow : global::System.Data.DataRow
        {
            
            private ReminderDataTable tableReminder;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReminderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableReminder = ((ReminderDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Key
            {
                get
                {
                    return ((int)(this[this.tableReminder.KeyColumn]));
                }
                set
                {
                    this[this.tableReminder.KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Type
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableReminder.TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type\' in table \'Reminder\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableReminder.TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TimeInterval
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableReminder.TimeIntervalColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'TimeInterval\' in table \'Reminder\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableReminder.TimeIntervalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Time
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableReminder.TimeColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Time\' in table \'Reminder\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableReminder.TimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Message
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableReminder.MessageColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Message\' in table \'Reminder\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableReminder.MessageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTypeNull()
            {
                return this.IsNull(this.tableReminder.TypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTypeNull()
            {
                this[this.tableReminder.TypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeIntervalNull()
            {
                return this.IsNull(this.tableReminder.TimeIntervalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeIntervalNull()
            {
                this[this.tableReminder.TimeIntervalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeNull()
            {
                return this.IsNull(this.tableReminder.TimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeNull()
            {
                this[this.tableReminder.TimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMessageNull()
            {
                return this.IsNull(this.tableReminder.MessageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMessageNull()
            {
                this[this.tableReminder.MessageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemRow[] GetItemRows()
            {
                return ((ItemRow[])(this.GetChildRows(this.Table.ChildRelations["ReminderItem"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TaskRow[] GetTaskRows()
            {
                return ((TaskRow[])(this.GetChildRows(this.Table.ChildRelations["ReminderTask"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ResourceRow : global::System.Data.DataRow
        {
            
            private ResourceDataTable tableResource;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ResourceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableResource = ((ResourceDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Key
            {
                get
                {
                    return ((int)(this[this.tableResource.KeyColumn]));
                }
                set
                {
                    this[this.tableResource.KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Id
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableResource.IdColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Id\' in table \'Resource\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableResource.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableResource.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Resource\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableResource.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CustomBrushes
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableResource.CustomBrushesColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomBrushes\' in table \'Resource\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableResource.CustomBrushesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Tag
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableResource.TagColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Tag\' in table \'Resource\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableResource.TagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomBrushesRow CustomBrushesRow
            {
                get
                {
                    return ((CustomBrushesRow)(this.GetParentRow(this.Table.ParentRelations["CustomBrushesResource"])));
                }
                set
                {
                    this.SetParentRow(value, this.Table.ParentRelations["CustomBrushesResource"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdNull()
            {
                return this.IsNull(this.tableResource.IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdNull()
            {
                this[this.tableResource.IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull()
            {
                return this.IsNull(this.tableResource.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull()
            {
                this[this.tableResource.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomBrushesNull()
            {
                return this.IsNull(this.tableResource.CustomBrushesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomBrushesNull()
            {
                this[this.tableResource.CustomBrushesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTagNull()
            {
                return this.IsNull(this.tableResource.TagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTagNull()
            {
                this[this.tableResource.TagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemResourcesRow[] GetItemResourcesRows()
            {
                return ((ItemResourcesRow[])(this.GetChildRows(this.Table.ChildRelations["ResourceItemResources"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class StyleRow : global::System.Data.DataRow
        {
            
            private StyleDataTable tableStyle;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StyleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableStyle = ((StyleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Key
            {
                get
                {
                    return ((int)(this[this.tableStyle.KeyColumn]));
                }
                set
                {
                    this[this.tableStyle.KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Font
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableStyle.FontColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'Font\' in table \'Style\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableStyle.FontColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TextColor
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableStyle.TextColorColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'TextColor\' in table \'Style\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableStyle.TextColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TextAlignment
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableStyle.TextAlignmentColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'TextAlignment\' in table \'Style\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableStyle.TextAlignmentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BorderColorLight
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableStyle.BorderColorLightColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderColorLight\' in table \'Style\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableStyle.BorderColorLightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BorderColorDark
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableStyle.BorderColorDarkColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderColorDark\' in table \'Style\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableStyle.BorderColorDarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BorderWidth
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableStyle.BorderWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderWidth\' in table \'Style\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableStyle.BorderWidthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BorderTopColor
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableStyle.BorderTopColorColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderTopColor\' in table \'Style\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableStyle.BorderTopColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BorderTopWidth
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableStyle.BorderTopWidthColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'BorderTopWidth\' in table \'Style\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableStyle.BorderTopWidthColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
