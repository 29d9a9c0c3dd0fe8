/*
 * Produces source code, in the language chosen by SourceCodeOptions, for a class derived from the
 * WinForms Theme that rebuilds this edited theme's settings in its constructor. GenerateSourceCode
 * first applies the theme to a throwaway Calendar and, for the length of the call, swaps fourteen
 * of the theme's own fields for the objects that Calendar then reports. It builds a CodeDOM graph
 * from those values, with one namespace, one class, a public constructor, fourteen read-only
 * override properties and fourteen backing fields. The provider writes that graph into a
 * StringBuilder, and the original fields are put back before the text is returned.
 * GenerateValueExpression and AddInitializationCode read the swapped fields while the graph is
 * built, so they must run inside that window.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	/// <summary>
	/// Represents a custom Planner.NET theme.
	/// </summary>
    public partial class EditableTheme
    {
        #region SourceCode generation

        /// <summary>
        /// Generates source code for the Theme object in specified programming language.
        /// </summary>
        /// <param name="codeOptions">Specifies settings for the source code generator.</param>
        /// <returns>A string containing the generated source code.</returns>
        public string GenerateSourceCode(SourceCodeOptions codeOptions)
        {
            // WORKAROUND:
            Calendar calendar = new Calendar();
            // The theme is pushed into a brand-new Calendar so that the values read back below are
            // the ones a Calendar holds after Apply. The generated code then describes the
            // calendar-side settings, not the editor's own objects.
            this.Apply(calendar);

            // These fourteen locals keep the editor's current field values. The same fourteen
            // fields are overwritten below and restored near the end, so the theme is unchanged
            // once the method returns. Any field added to this swap needs a matching save,
            // assignment and restore.
            ControlAppearance savedControlAppearance = this._controlAppearance;
            ControlStyle savedControlStyle = this._controlStyle;
            ListViewSettings savedListViewSettings = this._listViewSettings;
            ItemSettings savedItemSettings = this._itemSettings;
            MonthRangeSettings savedMonthRangeSettings = this._monthRangeSettings;
            MonthSettings savedMonthSettings = this._monthSettings;
            ResourceViewSettings savedResourceViewSettings = this._resourceViewSettings;
            State savedSelectionAllowMultiple = this._selectionAllowMultiple;
            State savedSelectionEnabled = this._selectionEnabled;
            State savedSelectionContinuous = this._selectionContinuous;
            MindFusion.Scheduling.Style savedSelectionSelectedElementsStyle = this._selectionSelectedElementsStyle;
            SelectionStyle savedSelectionStyle = this._selectionStyle;
            TimetableSettings savedTimetableSettings = this._timetableSettings;
            WeekRangeSettings savedWeekRangeSettings = this._weekRangeSettings;

            // From here until the restore, every field that GenerateValueExpression or
            // AddInitializationCode reads holds the Calendar's object or value. The emitted code
            // is therefore built from what Apply produced.
            this._controlAppearance = calendar.ControlAppearance;
            this._controlStyle = calendar.ControlStyle;
            this._listViewSettings = calendar.ListViewSettings;
            this._itemSettings = calendar.ItemSettings;
            this._monthRangeSettings = calendar.MonthRangeSettings;
            this._monthSettings = calendar.MonthSettings;
            this._resourceViewSettings = calendar.ResourceViewSettings;
            // The four selection fields have no single settings object on the Calendar. Each one
            // is taken from a separate member of calendar.Selection, which is why the theme stores
            // them as flat fields.
            this._selectionAllowMultiple = calendar.Selection.AllowMultiple;
            this._selectionEnabled = calendar.Selection.Enabled;
            this._selectionContinuous = calendar.Selection.Continuous;
            this._selectionSelectedElementsStyle = calendar.Selection.SelectedElementsStyle;
            this._selectionStyle = calendar.Selection.Style;
            this._timetableSettings = calendar.TimetableSettings;
            this._weekRangeSettings = calendar.WeekRangeSettings;

            // initialize the source code generator
            CodeDomProvider generator = codeOptions.CreateCodeProvider();
            // All generated text accumulates in this builder. It is read only after the writer is
            // closed, so the result always includes everything the provider wrote.
            StringBuilder builder = new StringBuilder();
            // IndentedTextWriter wraps a StringWriter over the builder. The provider uses it to
            // track indentation for nested namespace, class and member blocks.
            IndentedTextWriter writer = new IndentedTextWriter(new StringWriter(builder));
            CodeGeneratorOptions generatorOptions = new CodeGeneratorOptions();
            // Blank lines separate members, each indent level is one tab, and "C" bracing puts
            // opening braces on their own lines. These settings shape only the layout of the text,
            // not its meaning.
            generatorOptions.BlankLinesBetweenMembers = true;
            generatorOptions.IndentString = "\t";
            generatorOptions.BracingStyle = "C";

            // create a compilation unit corresponding to the generated source file
            CodeCompileUnit compileUnit = new CodeCompileUnit();

            // add code namespace object
            CodeNamespace codeNamespace = new CodeNamespace(codeOptions.Namespace);
            // Only System and System.Drawing are imported. Every library type in the graph is
            // referenced through typeof, which gives the provider a full type name, so no other
            // imports are needed.
            codeNamespace.Imports.Add(new CodeNamespaceImport("System"));
            codeNamespace.Imports.Add(new CodeNamespaceImport("System.Drawing"));

            // create a class with specified name that extends Theme
            CodeTypeDeclaration typeDeclaration = new CodeTypeDeclaration(this._name);
            // The class name is taken directly from the theme's _name field. The same string also
            // appears in the constructor's summary comment.
            typeDeclaration.IsClass = true;
            // Adding the base type through typeof makes the provider write the fully qualified
            // Theme name, so the generated class compiles whatever namespace codeOptions supplies.
            typeDeclaration.BaseTypes.Add(typeof(MindFusion.Scheduling.WinForms.Theme));
            // The true argument marks each line as a documentation comment. The three lines
            // together form a summary block on the generated class.
            typeDeclaration.Comments.Add(new CodeCommentStatement("<summary>", true));
            typeDeclaration.Comments.Add(new CodeCommentStatement("Represents a custom Planner.NET theme.", true));
            typeDeclaration.Comments.Add(new CodeCommentStatement("</summary>", true));

            // create a default constructor
            CodeConstructor constructor = new CodeConstructor();
            // Only Public is set on the generated constructor. It takes no parameters, so the
            // generated theme can be created with new and no arguments.
            constructor.Attributes = MemberAttributes.Public;
            constructor.Comments.Add(new CodeCommentStatement("<summary>", true));
            // The constructor's summary repeats the class name, so a rename of _name changes both
            // the class declaration and this text.
            constructor.Comments.Add(new CodeCommentStatement("Initializes a new instance of the " + this._name + " class.", true));
            constructor.Comments.Add(new CodeCommentStatement("</summary>", true));
            // Empty comment lines around a label form a banner. The same three-line pattern
            // precedes every field block in the constructor, and the labels are the field names.
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("Create internal data objects"));
            constructor.Statements.Add(new CodeCommentStatement(""));

            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_controlAppearance"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            // _controlAppearance is not created through a base factory method.
            // GenerateValueExpression turns the current value, which is the Calendar's during this
            // call, into a single expression that is assigned directly.
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_controlAppearance"),
                GenerateValueExpression(this._controlAppearance)));
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_controlStyle"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            // In the generated constructor, the field is first filled by calling the base class's
            // CreateControlStyle. The statements added by the next call then adjust that object to
            // match the edited theme.
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_controlStyle"),
                new CodeMethodInvokeExpression(new CodeBaseReferenceExpression(), "CreateControlStyle")));
            // AddInitializationCode receives the field name, this theme as the source of values, a
            // this-reference for the emitted code, and the constructor being built. It is called
            // after the assignment, so any statements it adds run once the field already holds an
            // object.
            AddInitializationCode("_controlStyle", this, new CodeThisReferenceExpression(), constructor);
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_listViewSettings"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_listViewSettings"),
                new CodeMethodInvokeExpression(new CodeBaseReferenceExpression(), "CreateListViewSettings")));
            // The list view settings follow the same two-step pattern: the base factory creates
            // the object, then initialization code is appended for it.
            AddInitializationCode("_listViewSettings", this, new CodeThisReferenceExpression(), constructor);
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_itemSettings"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_itemSettings"),
                new CodeMethodInvokeExpression(new CodeBaseReferenceExpression(), "CreateItemSettings")));
            // Item settings use the same factory-then-initialize pattern, through
            // CreateItemSettings.
            AddInitializationCode("_itemSettings", this, new CodeThisReferenceExpression(), constructor);
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_monthRangeSettings"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_monthRangeSettings"),
                new CodeMethodInvokeExpression(new CodeBaseReferenceExpression(), "CreateMonthRangeSettings")));
            // Month range settings are created by CreateMonthRangeSettings and then initialized in
            // the same way as the blocks above.
            AddInitializationCode("_monthRangeSettings", this, new CodeThisReferenceExpression(), constructor);
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_monthSettings"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_monthSettings"),
                new CodeMethodInvokeExpression(new CodeBaseReferenceExpression(), "CreateMonthSettings")));
            // Month settings are created and initialized with the same pair of steps, through
            // CreateMonthSettings.
            AddInitializationCode("_monthSettings", this, new CodeThisReferenceExpression(), constructor);
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_resourceViewSettings"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_resourceViewSettings"),
                new CodeMethodInvokeExpression(new CodeBaseReferenceExpression(), "CreateResourceViewSettings")));
            // Resource view settings are created and initialized with the same two steps, through
            // CreateResourceViewSettings.
            AddInitializationCode("_resourceViewSettings", this, new CodeThisReferenceExpression(), constructor);
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_selectionAllowMultiple"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            // The three State fields are each assigned one expression built from the value read
            // off calendar.Selection. No factory call or follow-up initialization code is
            // generated for them.
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_selectionAllowMultiple"),
                GenerateValueExpression(this._selectionAllowMultiple)));
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_selectionEnabled"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            // _selectionEnabled is handled like _selectionAllowMultiple: one assignment from its
            // current value.
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_selectionEnabled"),
                GenerateValueExpression(this._selectionEnabled)));
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_selectionContinuous"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            // _selectionContinuous is also written as a single assignment, with no further
            // statements.
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_selectionContinuous"),
                GenerateValueExpression(this._selectionContinuous)));
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_selectionSelectedElementsStyle"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            // The selected-elements style has no base factory here. The generated code instead
            // creates it with a parameterless constructor of MindFusion.Scheduling.Style, and the
            // following call fills in its values.
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_selectionSelectedElementsStyle"),
                new CodeObjectCreateExpression(typeof(MindFusion.Scheduling.Style))));
            // This call must stay after the object creation above, because its statements target
            // the newly constructed Style.
            AddInitializationCode("_selectionSelectedElementsStyle", this, new CodeThisReferenceExpression(), constructor);
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_selectionStyle"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            // _selectionStyle is assigned from a single expression, like the State fields, and
            // gets no initialization code.
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_selectionStyle"),
                GenerateValueExpression(this._selectionStyle)));
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_timetableSettings"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_timetableSettings"),
                new CodeMethodInvokeExpression(new CodeBaseReferenceExpression(), "CreateTimetableSettings")));
            // Timetable settings return to the factory pattern, through CreateTimetableSettings
            // followed by generated initialization.
            AddInitializationCode("_timetableSettings", this, new CodeThisReferenceExpression(), constructor);
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(new CodeCommentStatement("_weekRangeSettings"));
            constructor.Statements.Add(new CodeCommentStatement(""));
            constructor.Statements.Add(
                new CodeAssignStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_weekRangeSettings"),
                new CodeMethodInvokeExpression(new CodeBaseReferenceExpression(), "CreateWeekRangeSettings")));
            // Week range settings are the last constructor block. The constructor is complete once
            // this call returns and is added to the class just below.
            AddInitializationCode("_weekRangeSettings", this, new CodeThisReferenceExpression(), constructor);

            // add constructor to the type declaration
            typeDeclaration.Members.Add(constructor);

            // This one variable is reused for all fourteen properties. Each block assigns a new
            // CodeMemberProperty before setting it up, so no block edits the previous property.
            CodeMemberProperty property = null;

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.ControlAppearance override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            // Hidden visibility tells the designer serializer to skip this property. Otherwise a
            // form using the theme could have these values written back into its designer code.
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            // Browsable(false) hides the property from the property grid. Like the attribute
            // above, it is passed by its full type name as a string, so no using is needed in the
            // generated file.
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            property.Name = "ControlAppearance";
            // Public plus Override makes the property override the virtual ControlAppearance of
            // the base Theme. The base member is therefore expected to exist with this exact name
            // and type.
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            // The property type must match the overridden base property and the backing field
            // declared later; here all three use ControlAppearance.
            property.Type = new CodeTypeReference(typeof(ControlAppearance));
            // Only a getter is generated and HasSet is never set, so each emitted property is
            // read-only and simply returns its private field.
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_controlAppearance")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.ControlStyle override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            // The name given here must match a virtual member of Theme, since the property is
            // declared as an override.
            property.Name = "ControlStyle";
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            property.Type = new CodeTypeReference(typeof(ControlStyle));
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_controlStyle")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.ListViewSettings override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            // Each property block repeats the same pattern. Only the summary text, name, type and
            // returned field differ from block to block.
            property.Name = "ListViewSettings";
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            property.Type = new CodeTypeReference(typeof(ListViewSettings));
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_listViewSettings")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.ItemSettings override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            // If a settings field is added to the constructor, it also needs a property block like
            // this one and a field declaration at the end of the class.
            property.Name = "ItemSettings";
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            property.Type = new CodeTypeReference(typeof(ItemSettings));
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_itemSettings")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.MonthRangeSettings override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            // MonthRangeSettings is exposed the same way, backed by _monthRangeSettings.
            property.Name = "MonthRangeSettings";
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            property.Type = new CodeTypeReference(typeof(MonthRangeSettings));
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_monthRangeSettings")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.MonthSettings override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            // The MonthSettings override returns the _monthSettings field filled in by the
            // constructor.
            property.Name = "MonthSettings";
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            property.Type = new CodeTypeReference(typeof(MonthSettings));
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_monthSettings")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.ResourceViewSettings override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            // ResourceViewSettings follows the same override pattern, backed by
            // _resourceViewSettings.
            property.Name = "ResourceViewSettings";
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            property.Type = new CodeTypeReference(typeof(ResourceViewSettings));
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_resourceViewSettings")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.SelectionAllowMultiple override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            // Three overrides share the State type. Each returns its own field that was assigned
            // in the constructor.
            property.Name = "SelectionAllowMultiple";
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            // State is used for all three selection flags, both here and in the matching field
            // declarations.
            property.Type = new CodeTypeReference(typeof(State));
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_selectionAllowMultiple")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.SelectionEnabled override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            // SelectionEnabled returns _selectionEnabled, the value written from
            // calendar.Selection.Enabled.
            property.Name = "SelectionEnabled";
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            property.Type = new CodeTypeReference(typeof(State));
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_selectionEnabled")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.SelectionContinuous override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            // SelectionContinuous returns _selectionContinuous, the value written from
            // calendar.Selection.Continuous.
            property.Name = "SelectionContinuous";
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            property.Type = new CodeTypeReference(typeof(State));
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_selectionContinuous")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.SelectionSelectedElementsStyle override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            property.Name = "SelectionSelectedElementsStyle";
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            // The fully qualified MindFusion.Scheduling.Style type is used so that it cannot be
            // confused with any other type named Style.
            property.Type = new CodeTypeReference(typeof(MindFusion.Scheduling.Style));
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_selectionSelectedElementsStyle")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.SelectionStyle override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            // SelectionStyle returns the _selectionStyle value assigned directly in the
            // constructor.
            property.Name = "SelectionStyle";
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            property.Type = new CodeTypeReference(typeof(SelectionStyle));
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_selectionStyle")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.TimetableSettings override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            // TimetableSettings returns the object created by CreateTimetableSettings and then
            // initialized.
            property.Name = "TimetableSettings";
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            property.Type = new CodeTypeReference(typeof(TimetableSettings));
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_timetableSettings")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create property expositing base class's field
            property = new CodeMemberProperty();
            property.Comments.Add(new CodeCommentStatement("<summary>", true));
            property.Comments.Add(new CodeCommentStatement("Theme.WeekRangeSettings override.", true));
            property.Comments.Add(new CodeCommentStatement("</summary>", true));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.DesignerSerializationVisibilityAttribute",
                new CodeAttributeArgument(new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression(typeof(DesignerSerializationVisibility)), "Hidden"))));
            property.CustomAttributes.Add(
                new CodeAttributeDeclaration(
                "System.ComponentModel.BrowsableAttribute",
                new CodeAttributeArgument(new CodePrimitiveExpression(false))));
            // WeekRangeSettings is the last of the fourteen overrides, matching the order of the
            // constructor blocks.
            property.Name = "WeekRangeSettings";
            property.Attributes = MemberAttributes.Public | MemberAttributes.Override;
            property.Type = new CodeTypeReference(typeof(WeekRangeSettings));
            property.GetStatements.Add(
                new CodeMethodReturnStatement(
                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_weekRangeSettings")));

            // add property member to the type declaration
            typeDeclaration.Members.Add(property);

            // create storage field for each base class's property
            typeDeclaration.Members.Add(new CodeMemberField(typeof(ControlAppearance), "_controlAppearance"));
            // These fields carry no attributes, so CodeDOM's default member attributes apply.
            // Their names must exactly match the strings used in the constructor assignments and
            // property getters, or the generated code will not compile.
            typeDeclaration.Members.Add(new CodeMemberField(typeof(ControlStyle), "_controlStyle"));
            typeDeclaration.Members.Add(new CodeMemberField(typeof(ListViewSettings), "_listViewSettings"));
            typeDeclaration.Members.Add(new CodeMemberField(typeof(ItemSettings), "_itemSettings"));
            typeDeclaration.Members.Add(new CodeMemberField(typeof(MonthRangeSettings), "_monthRangeSettings"));
            typeDeclaration.Members.Add(new CodeMemberField(typeof(MonthSettings), "_monthSettings"));
            typeDeclaration.Members.Add(new CodeMemberField(typeof(ResourceViewSettings), "_resourceViewSettings"));
            // The three State fields appear in the same order as their constructor blocks and
            // properties. The order affects only the layout of the output.
            typeDeclaration.Members.Add(new CodeMemberField(typeof(State), "_selectionAllowMultiple"));
            typeDeclaration.Members.Add(new CodeMemberField(typeof(State), "_selectionEnabled"));
            typeDeclaration.Members.Add(new CodeMemberField(typeof(State), "_selectionContinuous"));
            // As in the property and constructor, the full Style type name is used for this field.
            typeDeclaration.Members.Add(new CodeMemberField(typeof(MindFusion.Scheduling.Style), "_selectionSelectedElementsStyle"));
            typeDeclaration.Members.Add(new CodeMemberField(typeof(SelectionStyle), "_selectionStyle"));
            typeDeclaration.Members.Add(new CodeMemberField(typeof(TimetableSettings), "_timetableSettings"));
            // Fourteen fields are declared in all, one for each field swapped at the start of the
            // method.
            typeDeclaration.Members.Add(new CodeMemberField(typeof(WeekRangeSettings), "_weekRangeSettings"));

            // add type declaration to the namespace declaration
            codeNamespace.Types.Add(typeDeclaration);

            // add namespace declaration to the compilation unit
            compileUnit.Namespaces.Add(codeNamespace);

            // generate the source file
            generator.GenerateCodeFromCompileUnit(compileUnit, writer, generatorOptions);
            // Closing the writer flushes the text into the builder before it is read. The
            // StringBuilder stays readable after its StringWriter is closed.
            writer.Close();

            // WORKAROUND:
            this._controlAppearance = savedControlAppearance;
            // The editor's own field values come back only here, after the graph has been built
            // and written. The theme therefore holds the Calendar's objects for the whole time the
            // source is generated.
            this._controlStyle = savedControlStyle;
            this._listViewSettings = savedListViewSettings;
            this._itemSettings = savedItemSettings;
            this._monthRangeSettings = savedMonthRangeSettings;
            this._monthSettings = savedMonthSettings;
            this._resourceViewSettings = savedResourceViewSettings;
            this._selectionAllowMultiple = savedSelectionAllowMultiple;
            this._selectionEnabled = savedSelectionEnabled;
            this._selectionContinuous = savedSelectionContinuous;
            this._selectionSelectedElementsStyle = savedSelectionSelectedElementsStyle;
            this._selectionStyle = savedSelectionStyle;
            this._timetableSettings = savedTimetableSettings;
            // After this line all fourteen fields match the values saved at the start, so calling
            // the method again works from the same editor state.
            this._weekRangeSettings = savedWeekRangeSettings;

            // return the generated source
            return builder.ToString();
        }

        #endregion
    }
}
