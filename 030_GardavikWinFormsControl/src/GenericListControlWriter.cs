/*
 * Generates CodeDom statements and members that lay out an editor for a generic list property: a
 * main panel holding a left panel with a GridListUserControl and a right panel with a control for
 * the element type, with a splitter between them. Write calls the base writer, then
 * DeclareMembers, then AddInitializationForListControl. The six field properties are cleared in
 * InitializeWrite and filled in DeclareMembers, and every later step dereferences them, so that
 * order is required. Statements go into InitializeComponent, InitializeAfterDataItemSet and
 * CurrentItemChangedEventHandler. Three private handler methods for new, copy and delete row
 * requests are also added.
 */
using System;
using System.CodeDom;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;
using Gardavik.ComponentModel.DataAnnotations;

#pragma warning disable IDE0007
namespace Gardavik.WinForms.Control
{
    public class GenericListControlWriter : ControlPropertyWriterBase
    {
        /// <summary>
        /// The {0} slot takes Info.Name, so property "Items" yields
        /// "GridListUserControlItemsOnNewRowRequestedEventHandler". Each format is used both when
        /// the delegate is attached and when the method is declared, and the two only meet by this
        /// name.
        /// </summary>
        private const string OnNewRowRequestedEventHandlerNameFormat = "GridListUserControl{0}OnNewRowRequestedEventHandler";
        private const string OnCopyRowRequestedEventHandlerNameFormat = "GridListUserControl{0}OnCopyRowRequestedEventHandler";
        private const string OnDeleteRowRequestedEventHandlerNameFormat = "GridListUserControl{0}OnDeleteRowRequestedEventHandler";

        /// <summary>
        /// Takes the first generic argument of the property type, so List&lt;Order&gt; gives Order.
        /// It assumes the property type has at least one generic argument.
        /// </summary>
        private Type ListType => Info.PropertyType.GetGenericArguments()[0];

        /// <summary>
        /// Element type name plus "Control", so Order gives "OrderControl". The generated code
        /// refers to this type only by name, so a class with that name must exist wherever the
        /// output is compiled.
        /// </summary>
        private string ListTypeUserControlTypeName => string.Format(CultureInfo.InvariantCulture, "{0}{1}", ListType.Name, "Control");

        /// <summary>
        /// These field declarations stay null from InitializeWrite until DeclareMembers assigns
        /// them.
        /// </summary>
        protected CodeMemberField<Infragistics.Win.Misc.UltraPanel> MainUltraPanelField { get; private set; }

        protected CodeMemberField<Infragistics.Win.Misc.UltraPanel> LeftUltraPanelField { get; private set; }

        protected CodeMemberField<Infragistics.Win.Misc.UltraPanel> RightUltraPanelField { get; private set; }

        protected CodeMemberField<Infragistics.Win.Misc.UltraSplitter> UltraSplitterField { get; private set; }

        protected CodeMemberField<GridListUserControl> GridListUserControlField { get; private set; }

        /// <summary>
        /// Typed as DataItemControlBase so the typed property helpers below can be used on it.
        /// DeclareMembers then replaces its CodeDom Type with the element-specific control name.
        /// </summary>
        protected CodeMemberField<DataItemControlBase> ListTypeControlField { get; private set; }

        /// <summary>
        /// The base writer runs first. DeclareMembers must run before
        /// AddInitializationForListControl, because every initialization step reads the fields it
        /// creates.
        /// </summary>
        public override void Write()
        {
            base.Write();
            DeclareMembers();
            AddInitializationForListControl();
        }

        /// <summary>
        /// Clears all six fields after the base reset, so no declaration from an earlier write
        /// remains before new ones are made.
        /// </summary>
        protected override void InitializeWrite()
        {
            base.InitializeWrite();
            MainUltraPanelField = null;
            LeftUltraPanelField = null;
            RightUltraPanelField = null;
            UltraSplitterField = null;
            GridListUserControlField = null;
            ListTypeControlField = null;
        }

        private void DeclareMembers()
        {
            // Each field name is a fixed prefix plus Info.Name, for example "mainUltraPanelItems".
            // Two list properties with different names therefore get distinct fields.
            MainUltraPanelField = new CodeMemberField<Infragistics.Win.Misc.UltraPanel>("mainUltraPanel" + Info.Name);
            Members.Add(MainUltraPanelField);
            LeftUltraPanelField = new CodeMemberField<Infragistics.Win.Misc.UltraPanel>("leftUltraPanel" + Info.Name);
            Members.Add(LeftUltraPanelField);
            RightUltraPanelField = new CodeMemberField<Infragistics.Win.Misc.UltraPanel>("rightUltraPanel" + Info.Name);
            Members.Add(RightUltraPanelField);
            UltraSplitterField = new CodeMemberField<Infragistics.Win.Misc.UltraSplitter>("ultraSplitter" + Info.Name);
            Members.Add(UltraSplitterField);
            GridListUserControlField = new CodeMemberField<GridListUserControl>("gridListUserControl" + Info.Name);
            Members.Add(GridListUserControlField);
            var codeTypeReference = new CodeTypeReference(ListTypeUserControlTypeName);
            // The name is the camel-cased control type name plus Info.Name. The Type is
            // overwritten with a reference by name, so the emitted field has the element-specific
            // control type, not DataItemControlBase.
            ListTypeControlField = new CodeMemberField<DataItemControlBase>(ListTypeUserControlTypeName.ToCamelCase() + Info.Name) { Type = codeTypeReference };
            Members.Add(ListTypeControlField);
        }

        /// <summary>
        /// The order mirrors designer code: create the objects and suspend layout, configure each
        /// control, then resume layout. After that, the three handler methods are declared whose
        /// names were referenced when the events were attached.
        /// </summary>
        protected virtual void AddInitializationForListControl()
        {
            Control.InitializeComponent.AddComment("List control for " + Info.Name);
            AddDefaultInitializationForListControl();
            AddInitializationForListTypeControl();
            AddInitializationForMainUltraPanel();
            AddInitializationForRightUltraPanel();
            AddInitializationForUltraSplitter();
            AddInitializationForLeftUltraPanel();
            InitializeGridListUserControl();
            AddEndInitializationForListControl();
            AddOnNewRowRequestedEventHandlerMethod();
            AddOnCopyRowRequestedEventHandlerMethod();
            AddOnDeleteRowRequestedEventHandlerMethod();
        }

        private void AddDefaultInitializationForListControl()
        {
            Control.InitializeComponent.AddComment("Initialization for " + Info.Name);
            Control.InitializeComponent.Add(MainUltraPanelField.ToReference().AssignWith(() => new Infragistics.Win.Misc.UltraPanel()));
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().AssignWith(() => new Infragistics.Win.Misc.UltraPanel()));
            Control.InitializeComponent.Add(RightUltraPanelField.ToReference().AssignWith(() => new Infragistics.Win.Misc.UltraPanel()));
            Control.InitializeComponent.Add(UltraSplitterField.ToReference().AssignWith(() => new Infragistics.Win.Misc.UltraSplitter()));
            Control.InitializeComponent.Add(GridListUserControlField.ToReference().AssignWith(() => new GridListUserControl()));
            // A plain CodeObjectCreateExpression over the by-name type reference is used, because
            // the element control type is only known by name here, not as a CLR type.
            var codeObjectCreateExpression = new CodeObjectCreateExpression(ListTypeControlField.Type, Array.Empty<CodeExpression>());
            Control.InitializeComponent.Add(new CodeAssignStatement(
                ListTypeControlField.ToReference(),
                codeObjectCreateExpression
                ));
            // For each of the three panels, both the ClientArea and the panel itself are
            // suspended. AddEndInitializationForListControl resumes exactly these six. The
            // splitter and grid are not suspended.
            Control.InitializeComponent.Add(MainUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToInvoke(x => x.SuspendLayout()));
            Control.InitializeComponent.Add(MainUltraPanelField.ToReference().ToInvoke(x => x.SuspendLayout()));
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToInvoke(x => x.SuspendLayout()));
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().ToInvoke(x => x.SuspendLayout()));
            Control.InitializeComponent.Add(RightUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToInvoke(x => x.SuspendLayout()));
            Control.InitializeComponent.Add(RightUltraPanelField.ToReference().ToInvoke(x => x.SuspendLayout()));
        }

        private void AddInitializationForListTypeControl()
        {
            // The element editor sits at (3, 3) and auto-sizes. It is later added to the right
            // panel's client area.
            Control.InitializeComponent.AddComment("Initialization for " + ListTypeControlField.Name);
            Control.InitializeComponent.Add(ListTypeControlField.ToReference().ToProperty(x => x.AutoSize).AssignWith(() => true));
            Control.InitializeComponent.Add(ListTypeControlField.ToReference().ToProperty(x => x.Location).AssignWith(() => new System.Drawing.Point(3, 3)));
        }

        /// <summary>
        /// Builds the expression "this.PrimaryScreenSize.Width / factor". With a 1920-pixel width,
        /// factor 2 gives 960 (main panel) and factor 6 gives 320 (left panel).
        /// </summary>
        private System.CodeDom.CodeBinaryOperatorExpression GetWidthWithDivisionFactor(int factor)
        {
            return new CodeBinaryOperatorExpression<double>(
                Members.This.ToProperty(x => x.PrimaryScreenSize).ToProperty(x => x.Width),
                CodeBinaryOperatorType.Divide,
                new CodePrimitiveExpression(factor));
        }

        private void AddInitializationForMainUltraPanel()
        {
            Control.InitializeComponent.AddComment(MainUltraPanelField.Name);
            // Add order matters for WinForms docking: controls added later are docked first. The
            // left panel, added last, takes its Left strip first, and the Fill right panel, added
            // first, receives whatever space remains.
            Control.InitializeComponent.Add(MainUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToProperty(x => x.Controls).ToInvokeWithParameters(x => x.Add(null), RightUltraPanelField.ToReference()));
            Control.InitializeComponent.Add(MainUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToProperty(x => x.Controls).ToInvokeWithParameters(x => x.Add(null), UltraSplitterField.ToReference()));
            Control.InitializeComponent.Add(MainUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToProperty(x => x.Controls).ToInvokeWithParameters(x => x.Add(null), LeftUltraPanelField.ToReference()));
            // Places the main panel in the containing layout through the base helper, passing 0
            // and 2.
            AddTableLayoutPanelControlsAddControl(MainUltraPanelField.ToReference(), 0, 2);
            Control.InitializeComponent.Add(MainUltraPanelField.ToReference().ToProperty(x => x.Name).AssignWith(MainUltraPanelField.Name.ToCode()));
            // Width is half the primary screen width and height is a fixed 250.
            Control.InitializeComponent.Add(MainUltraPanelField.ToReference().ToProperty(x => x.Size).AssignWithCreate(GetWidthWithDivisionFactor(2), new CodePrimitiveExpression(250)));
            // Each RequestNewTabIndex call hands out the next index. The tab order therefore
            // follows call order: main panel, right panel, splitter, left panel.
            Control.InitializeComponent.Add(MainUltraPanelField.ToReference().ToProperty(x => x.TabIndex).AssignWith(Control.RequestNewTabIndex()));

            // Only when the base provides a visibility method name: on every current item change,
            // the panel's Visible is set from that method invoked on the data item.
            if (!string.IsNullOrEmpty(VisibleMethodName))
            {
                Control.CurrentItemChangedEventHandler.Add(MainUltraPanelField.ToReference().ToProperty(x => x.Visible).AssignWith(Members.DataItemField.ToInvoke<bool>(VisibleMethodName)));
            }
        }

        private void AddInitializationForRightUltraPanel()
        {
            Control.InitializeComponent.AddComment(RightUltraPanelField.Name);
            // The right panel fills what the left panel and splitter leave free, and scrolls if
            // the element editor grows larger than that space.
            Control.InitializeComponent.Add(RightUltraPanelField.ToReference().ToProperty(x => x.AutoScroll).AssignWith(() => true));
            Control.InitializeComponent.Add(RightUltraPanelField.ToReference().ToProperty(x => x.Dock).AssignWith(DockStyle.Fill.ToCode()));
            Control.InitializeComponent.Add(RightUltraPanelField.ToReference().ToProperty(x => x.Name).AssignWith(RightUltraPanelField.Name.ToCode()));
            Control.InitializeComponent.Add(RightUltraPanelField.ToReference().ToProperty(x => x.TabIndex).AssignWith(Control.RequestNewTabIndex()));
            // The element editor is the only control placed in the right panel's client area.
            Control.InitializeComponent.Add(RightUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToProperty(x => x.Controls).ToInvokeWithParameters(x => x.Add(null), ListTypeControlField.ToReference()));
        }

        private void AddInitializationForUltraSplitter()
        {
            Control.InitializeComponent.AddComment(UltraSplitterField.Name);
            Control.InitializeComponent.Add(UltraSplitterField.ToReference().ToProperty(x => x.Name).AssignWith(UltraSplitterField.Name.ToCode()));
            // RestoreExtent is set to 0 on the splitter.
            Control.InitializeComponent.Add(UltraSplitterField.ToReference().ToProperty(x => x.RestoreExtent).AssignWith(() => 0));
            Control.InitializeComponent.Add(UltraSplitterField.ToReference().ToProperty(x => x.TabIndex).AssignWith(Control.RequestNewTabIndex()));
        }

        private void AddInitializationForLeftUltraPanel()
        {
            Control.InitializeComponent.AddComment(LeftUltraPanelField.Name);
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().ToProperty(x => x.AutoScroll).AssignWith(() => true));
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().ToProperty(x => x.Dock).AssignWith(DockStyle.Left.ToCode()));
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().ToProperty(x => x.Name).AssignWith(LeftUltraPanelField.Name.ToCode()));
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().ToProperty(x => x.Location).AssignWith(() => new System.Drawing.Point(0, 0)));
            // Width is one sixth of the primary screen width, height 250. It is docked Left, so
            // only the width has an effect along the main panel's width.
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().ToProperty(x => x.Size).AssignWithCreate(GetWidthWithDivisionFactor(6), new CodePrimitiveExpression(250)));
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().ToProperty(x => x.TabIndex).AssignWith(Control.RequestNewTabIndex()));
            // The grid is the left panel's only child, and InitializeGridListUserControl docks it
            // Fill.
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToProperty(x => x.Controls).ToInvokeWithParameters(x => x.Add(null), GridListUserControlField.ToReference()));
        }

        /// <summary>
        /// Produces "editor.Visible = grid.BindingSource.Current != null". The editor is hidden
        /// whenever the grid has no current row, such as an empty or null list. The
        /// after-data-item-set step and the new and delete handlers each emit this statement.
        /// </summary>
        private CodeStatement CreateListTypeUserControlVisibilityExpression()
        {
            return ListTypeControlField.ToReference().ToProperty(x => x.Visible).
                AssignWith(new CodeBinaryOperatorExpression<bool>(GridListUserControlField.ToReference().ToProperty(x => x.BindingSource).ToProperty(x => x.Current), CodeBinaryOperatorType.IdentityInequality, new CodePrimitiveExpression(null)));
        }

        private void AddUnboundColumns()
        {
            // Reads the DisplayColumn values from DisplayColumnMultipleAttribute on the element
            // type. When this returns null, no columns are added here.
            string[] attributeValues = ListType.GetAttributeValues((DisplayColumnMultipleAttribute x) => x.DisplayColumn);
            if (attributeValues != null)
            {
                // Every public property of the element type not named in the attribute gets one
                // AddUnboundColumn call. For Order with Id, Name and Total, where the attribute
                // lists Name, Id and Total are added. The call passes the property name twice,
                // typeof the element type, and null.
                foreach (string item in ListType.GetProperties().Select(x => x.Name).Where(x => !attributeValues.Contains(x)).ToArray())
                {
                    Control.InitializeComponent.Add(GridListUserControlField.ToReference().ToInvokeWithParameters(x => x.AddUnboundColumn(null, null, null, null), item.ToCode(), item.ToCode(), ListType.ToCodeTypeOf(), new CodePrimitiveExpression(null)));
                }
            }
        }

        private void InitializeGridListUserControl()
        {
            Control.InitializeComponent.Add(GridListUserControlField.ToReference().ToProperty(x => x.ExtendedLastColumn).AssignWith(() => true));
            Control.InitializeComponent.Add(GridListUserControlField.ToReference().ToProperty(x => x.OnlyRowSelection).AssignWith(() => true));
            Control.InitializeComponent.Add(GridListUserControlField.ToReference().ToProperty(x => x.AutoResizeColumnsOnCurrentItemChanged).AssignWith(() => true));
            Control.InitializeComponent.Add(GridListUserControlField.ToReference().ToProperty(x => x.Dock).AssignWith(DockStyle.Fill.ToCode()));
            AddUnboundColumns();
            // The argument is a ReadOnlyCollection wrapping a new, empty List<string>.
            Control.InitializeComponent.Add(GridListUserControlField.ToReference().ToInvokeWithParameters(x => x.SetColumnsVisible(null),
                new CodeObjectCreateExpression<System.Collections.ObjectModel.ReadOnlyCollection<string>>(new CodeObjectCreateExpression<System.Collections.Generic.List<string>>())
                ));
            // Binds the editor's "DataItem" property to the grid's BindingSource with an empty
            // data member, updating on property change. The editor thus follows the grid's current
            // row.
            var binding = CreatePropertyBindingExpression("DataItem".ToCode(), DataSourceUpdateMode.OnPropertyChanged, string.Empty, GridListUserControlField.ToReference().ToProperty(x => x.BindingSource));
            Control.InitializeComponent.Add(ListTypeControlField.ToReference().ToProperty(x => x.DataBindings).ToInvokeWithParameters(x => x.Add(null), binding));
            // Event hookups and the after-data-item-set statements come after the grid setup and
            // binding, inside the same initialization.
            AddStatementsForAttachingEventHandlersToGridListUserControl();
            AddStatementsToInitializeAfterDataItemSet();
        }

        private void AddStatementsToInitializeAfterDataItemSet()
        {
            Control.InitializeAfterDataItemSet.AddComment("Initialization for " + Info.Name);
            // Refers to the list property on the data item. The member is emitted as a field
            // reference named Info.Name.
            var dataItemAccess = new CodeFieldReferenceExpression(Members.DataItemField, Info.Name);

            var conditionStatement = new CodeConditionStatement();
            Control.InitializeAfterDataItemSet.Add(conditionStatement);
            // If the list on the data item is null, the grid's DataSource gets typeof the element
            // type. Otherwise it gets the list itself.
            conditionStatement.Condition = new System.CodeDom.CodeBinaryOperatorExpression(dataItemAccess, CodeBinaryOperatorType.IdentityEquality, new CodePrimitiveExpression(null));
            conditionStatement.TrueStatements.Add(new CodeAssignStatement(GridListUserControlField.ToReference().ToProperty(x => x.DataSource), ListType.ToCodeTypeOf()));
            conditionStatement.FalseStatements.Add(new CodeAssignStatement(GridListUserControlField.ToReference().ToProperty(x => x.DataSource), dataItemAccess));
            // Column sizing and editor visibility are refreshed each time a data item is set,
            // because the new list may have different rows or none.
            Control.InitializeAfterDataItemSet.Add(GridListUserControlField.ToReference().ToInvoke(x => x.SetPerformAutoResizeColumns()));
            Control.InitializeAfterDataItemSet.Add(CreateListTypeUserControlVisibilityExpression());
            Control.InitializeAfterDataItemSet.AddEmptyLine();
        }

        private void AddStatementsForAttachingEventHandlersToGridListUserControl()
        {
            // The delegate points to a throwaway CodeMemberMethod carrying only the name. The real
            // method with matching parameters is declared later by AddOn...EventHandlerMethod.
            // NewRowRequested uses EventHandler; delete and copy use
            // EventHandler<ObjectsEventArgs>, matching the parameter types declared there.
            var newRowRequestedHandler = new CodeDelegateCreateExpression<EventHandler>(new CodeMemberMethod { Name = string.Format(CultureInfo.InvariantCulture, OnNewRowRequestedEventHandlerNameFormat, Info.Name), Attributes = MemberAttributes.Private }.ToReference());
            Control.InitializeComponent.Add(GridListUserControlField.ToReference().AttachWithEvent("NewRowRequested", newRowRequestedHandler));

            var deleteRowRequestedHandler = new CodeDelegateCreateExpression<EventHandler<ObjectsEventArgs>>(new CodeMemberMethod { Name = string.Format(CultureInfo.InvariantCulture, OnDeleteRowRequestedEventHandlerNameFormat, Info.Name), Attributes = MemberAttributes.Private }.ToReference());
            Control.InitializeComponent.Add(GridListUserControlField.ToReference().AttachWithEvent("DeleteRowRequested", deleteRowRequestedHandler));

            var copyRowRequestedHandler = new CodeDelegateCreateExpression<EventHandler<ObjectsEventArgs>>(new CodeMemberMethod
            {
                Name = string.Format(CultureInfo.InvariantCulture, OnCopyRowRequestedEventHandlerNameFormat, Info.Name),
                Attributes = MemberAttributes.Private
            }.ToReference());
            Control.InitializeComponent.Add(GridListUserControlField.ToReference().AttachWithEvent("CopyRowRequested", copyRowRequestedHandler));
        }

        /// <summary>
        /// Resumes in the designer pattern, ResumeLayout(false) then PerformLayout. It covers the
        /// ClientArea and then the panel, for main, right and left, matching the six suspends.
        /// </summary>
        private void AddEndInitializationForListControl()
        {
            Control.InitializeComponent.AddComment("End of initialization of " + Info.Name);
            Control.InitializeComponent.Add(MainUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToInvoke(x => x.ResumeLayout(false)));
            Control.InitializeComponent.Add(MainUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToInvoke(x => x.PerformLayout()));
            Control.InitializeComponent.Add(MainUltraPanelField.ToReference().ToInvoke(x => x.ResumeLayout(false)));
            Control.InitializeComponent.Add(MainUltraPanelField.ToReference().ToInvoke(x => x.PerformLayout()));
            Control.InitializeComponent.Add(RightUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToInvoke(x => x.ResumeLayout(false)));
            Control.InitializeComponent.Add(RightUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToInvoke(x => x.PerformLayout()));
            Control.InitializeComponent.Add(RightUltraPanelField.ToReference().ToInvoke(x => x.ResumeLayout(false)));
            Control.InitializeComponent.Add(RightUltraPanelField.ToReference().ToInvoke(x => x.PerformLayout()));
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToInvoke(x => x.ResumeLayout(false)));
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().ToProperty(x => x.ClientArea).ToInvoke(x => x.PerformLayout()));
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().ToInvoke(x => x.ResumeLayout(false)));
            Control.InitializeComponent.Add(LeftUltraPanelField.ToReference().ToInvoke(x => x.PerformLayout()));
        }

        /// <summary>
        /// The generated handler does nothing when the list is null. Otherwise it creates an
        /// element with a parameterless constructor (so the element type needs one), adds it to the
        /// list, reloads the grid, selects the new element, resizes columns and re-evaluates editor
        /// visibility.
        /// </summary>
        private void AddOnNewRowRequestedEventHandlerMethod()
        {
            var codeMemberMethod = new CodeMemberMethod
            {
                Name = string.Format(CultureInfo.InvariantCulture, OnNewRowRequestedEventHandlerNameFormat, Info.Name),
                Attributes = MemberAttributes.Private
            };
            var parameterDeclarationExpression = new CodeParameterDeclarationExpression(typeof(object), "sender");
            codeMemberMethod.Parameters.Add(parameterDeclarationExpression);
            var parameterDeclarationExpression2 = new CodeParameterDeclarationExpression(typeof(EventArgs), "e");
            codeMemberMethod.Parameters.Add(parameterDeclarationExpression2);
            Members.Add(codeMemberMethod);
            var dataItemAccess = new CodeFieldReferenceExpression(Members.DataItemField, Info.Name);

            var conditionStatement = new CodeConditionStatement();
            codeMemberMethod.Statements.Add(conditionStatement);
            conditionStatement.Condition = new System.CodeDom.CodeBinaryOperatorExpression(dataItemAccess, CodeBinaryOperatorType.IdentityInequality, new CodePrimitiveExpression(null));
            var codeObjectCreateExpression = new CodeObjectCreateExpression(ListType, Array.Empty<CodeExpression>());
            // The local variable is named after the camel-cased element type name, and the
            // following statements refer back to it by that name.
            conditionStatement.TrueStatements.Add(new CodeVariableDeclarationStatement(ListType, ListType.Name.ToCamelCase(), codeObjectCreateExpression));
            conditionStatement.TrueStatements.Add(dataItemAccess.ToInvoke("Add", new CodeVariableReferenceExpression(ListType.Name.ToCamelCase())));
            conditionStatement.TrueStatements.Add(GridListUserControlField.ToReference().ToInvoke(x => x.ReloadData()));
            conditionStatement.TrueStatements.Add(GridListUserControlField.ToReference().ToInvokeWithParameters(x => x.SetSelectedObject(null), new CodeVariableReferenceExpression(ListType.Name.ToCamelCase())));
            conditionStatement.TrueStatements.Add(GridListUserControlField.ToReference().ToInvoke(x => x.SetPerformAutoResizeColumns()));
            conditionStatement.TrueStatements.Add(CreateListTypeUserControlVisibilityExpression());
        }

        /// <summary>
        /// The generated copy handler also does nothing when the list is null. It casts the grid's
        /// current row to the element type and deep-copies it through this.Copier.DeepCopy. It then
        /// adds the copy to the list, reloads the grid and selects the copy, so the editor moves to
        /// the new row.
        /// </summary>
        private void AddOnCopyRowRequestedEventHandlerMethod()
        {
            var codeMemberMethod = new CodeMemberMethod
            {
                Name = string.Format(CultureInfo.InvariantCulture, OnCopyRowRequestedEventHandlerNameFormat, Info.Name),
                Attributes = MemberAttributes.Private
            };
            var parameterDeclarationExpression = new CodeParameterDeclarationExpression(typeof(object), "sender");
            codeMemberMethod.Parameters.Add(parameterDeclarationExpression);
            var parameterDeclarationExpression2 = new CodeParameterDeclarationExpression(typeof(ObjectsEventArgs), "e");
            codeMemberMethod.Parameters.Add(parameterDeclarationExpression2);
            Members.Add(codeMemberMethod);
            var dataItemAccess = new CodeFieldReferenceExpression(Members.DataItemField, Info.Name);

            var conditionStatement = new CodeConditionStatement();
            codeMemberMethod.Statements.Add(conditionStatement);
            conditionStatement.Condition = new System.CodeDom.CodeBinaryOperatorExpression(dataItemAccess, CodeBinaryOperatorType.IdentityInequality, new CodePrimitiveExpression(null));
            conditionStatement.TrueStatements.Add(new CodeVariableDeclarationStatement(ListType, ListType.Name.ToCamelCase(),
                GridListUserControlField.ToReference().ToProperty(x => x.BindingSource).ToProperty(x => x.Current).ToCast(ListType)));
            // The copy's local is the original's name plus "Copy", so both variables can exist in
            // the same generated block.
            conditionStatement.TrueStatements.Add(new CodeVariableDeclarationStatement(ListType, ListType.Name.ToCamelCase() + "Copy",
                Members.This.ToProperty(x => x.Copier).ToInvoke("DeepCopy", new CodeVariableReferenceExpression(ListType.Name.ToCamelCase())).ToCast(ListType)));
            conditionStatement.TrueStatements.Add(dataItemAccess.ToInvoke("Add", new CodeVariableReferenceExpression(ListType.Name.ToCamelCase() + "Copy")));
            conditionStatement.TrueStatements.Add(GridListUserControlField.ToReference().ToInvoke(x => x.ReloadData()));
            conditionStatement.TrueStatements.Add(GridListUserControlField.ToReference().ToInvokeWithParameters(x => x.SetSelectedObject(null), new CodeVariableReferenceExpression(ListType.Name.ToCamelCase() + "Copy")));
            conditionStatement.TrueStatements.Add(GridListUserControlField.ToReference().ToInvoke(x => x.SetPerformAutoResizeColumns()));
        }

        /// <summary>
        /// The generated delete handler removes the grid's current row, cast to the element type,
        /// from the list and reloads the grid. It then re-evaluates editor visibility, because
        /// removing the last row leaves no current item.
        /// </summary>
        private void AddOnDeleteRowRequestedEventHandlerMethod()
        {
            var codeMemberMethod = new CodeMemberMethod
            {
                Name = string.Format(CultureInfo.InvariantCulture, OnDeleteRowRequestedEventHandlerNameFormat, Info.Name),
                Attributes = MemberAttributes.Private
            };
            var parameterDeclarationExpression = new CodeParameterDeclarationExpression(typeof(object), "sender");
            codeMemberMethod.Parameters.Add(parameterDeclarationExpression);
            var parameterDeclarationExpression2 = new CodeParameterDeclarationExpression(typeof(ObjectsEventArgs), "e");
            codeMemberMethod.Parameters.Add(parameterDeclarationExpression2);
            Members.Add(codeMemberMethod);
            var dataItemAccess = new CodeFieldReferenceExpression(Members.DataItemField, Info.Name);

            var conditionStatement = new CodeConditionStatement();
            codeMemberMethod.Statements.Add(conditionStatement);
            conditionStatement.Condition = new System.CodeDom.CodeBinaryOperatorExpression(dataItemAccess, CodeBinaryOperatorType.IdentityInequality, new CodePrimitiveExpression(null));
            conditionStatement.TrueStatements.Add(dataItemAccess.ToInvoke("Remove", GridListUserControlField.ToReference().ToProperty(x => x.BindingSource).ToProperty(x => x.Current).ToCast(ListType)));
            conditionStatement.TrueStatements.Add(GridListUserControlField.ToReference().ToInvoke(x => x.ReloadData()));
            conditionStatement.TrueStatements.Add(GridListUserControlField.ToReference().ToInvoke(x => x.SetPerformAutoResizeColumns()));
            conditionStatement.TrueStatements.Add(CreateListTypeUserControlVisibilityExpression());
        }

        /// <summary>
        /// Throws ArgumentNullException for a null wrapper. Otherwise it returns true only when the
        /// property type passes IsGenericIList, which is the case that ListType's generic argument
        /// lookup relies on.
        /// </summary>
        public override bool CanWrite(PropertyInfoWrapper infoReader)
        {
            if (infoReader == null)
            {
                throw new ArgumentNullException(nameof(infoReader));
            }

            return infoReader.PropertyType.IsGenericIList();
        }
    }
}
#pragma warning restore IDE0007
