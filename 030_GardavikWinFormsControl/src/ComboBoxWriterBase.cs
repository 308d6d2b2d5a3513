/*
 * Generates the CodeDom members and InitializeComponent statements for one property, as an
 * editable combo box or, when Info.CanWrite is false, as a read-only value label. Write runs the
 * base writer, declares the fields for the chosen path in Members, and then emits their setup
 * statements. On the editable path the combo box gets a Binding with DataSourceUpdateMode.Never
 * and a private SelectionChangeCommitted handler whose only statement calls WriteValue on that
 * binding. The data source is therefore updated only when the user commits a selection. Subclasses
 * can change the bound combo property or override either initialization method.
 */
using System.CodeDom;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows.Forms;

using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;

namespace Gardavik.WinForms.Control
{
    /// <summary>
    /// Combo box writer base.
    /// </summary>
    public abstract class ComboBoxWriterBase : LabeledControlWriterBase
    {
        /// <summary>
        /// Shall serve as format for SelectionChangeCommittedEventHandler :
        /// Can be used with function string.Format().
        /// </summary>
        private const string SelectionChangeCommittedEventHandlerFormat = "comboBox{0}OnSelectionChangeCommitted";

        /// <summary>For controls of mode read and write.</summary>
        protected CodeMemberField<ComboBox> ComboBoxField { get; private set; }

        /// <summary>For controls of mode read only.</summary>
        protected CodeMemberField<Label> LabelValueField { get; private set; }

        /// <summary>Binding for combo box field.</summary>
        protected CodeMemberField<Binding> ComboBoxFieldBinding { get; private set; }

        /// <summary>BindingSource for combo box field.</summary>
        protected CodeMemberField<BindingSource> ComboBoxFieldBindingSource { get; private set; }

        /// <summary>Event Handler for SelectionChangeCommitted.</summary>
        protected CodeMemberMethod SelectionChangeCommittedEventHandler { get; private set; }

        /// <summary>The write method is path of CodeDom agglomeration for windows forms.</summary>
        public override void Write()
        {
            base.Write();

            // Must run before the statement-adding methods below, because they dereference the
            // fields and the handler that it assigns.
            this.DeclareMembers();

            if (this.Info.CanWrite)
            {
                // Fills the handler body that DeclareMembers created; the combo initialization
                // then refers to this handler in a delegate.
                this.AddStatementsToSelectionChangeCommittedEventHandler();
                this.AddInitializationForComboBox();
            }
            else
            {
                this.AddInitializationForLabelValue();
            }
        }

        /// <summary>This method aggregates all initialization of ComboBox.</summary>
        protected override void InitializeWrite()
        {
            // Clears the per-property fields so that no reference left from an earlier Write
            // survives into this one.
            base.InitializeWrite();

            //Members
            LabelValueField = null;

            ComboBoxField = null;
            ComboBoxFieldBinding = null;

            SelectionChangeCommittedEventHandler = null;
        }

        /// <summary>This method manages the declaration of required members.</summary>
        private void DeclareMembers()
        {
            // Uses the same CanWrite test as Write, so the fields declared here are the ones the
            // later initialization code uses.
            if (this.Info.CanWrite)
            {
                // Field names come from Info.Name: for Status this gives comboBoxStatus,
                // comboBoxStatusBinding and comboBoxStatusBindingSource.
                ComboBoxField = new CodeMemberField<ComboBox>("comboBox" + this.Info.Name);
                this.Members.Add(ComboBoxField);

                ComboBoxFieldBinding = new CodeMemberField<Binding>(ComboBoxField.Name + "Binding");
                this.Members.Add(ComboBoxFieldBinding);

                ComboBoxFieldBindingSource = new CodeMemberField<BindingSource>(ComboBoxField.Name + "BindingSource");
                this.Members.Add(ComboBoxFieldBindingSource);

                this.DeclareSelectionChangeCommittedEventHandler();
            }
            else
            {
                // For Status the read-only field is named labelStatusValue.
                LabelValueField = new CodeMemberField<Label>("label" + this.Info.Name + "Value");
                this.Members.Add(LabelValueField);
            }
        }

        /// <summary>The combo box property that is bound to the value.</summary>
        protected virtual string SelectedPropertyNameForComboBox
        {
            // The default binds the value to SelectedValue; a subclass can override this to bind
            // another combo property instead.
            get { return "SelectedValue"; }
        }

        /// <summary>This method manages the initialization of the used ComboBox.</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The method is still maintainable despite its large number of dependencies on other types.")]
        protected virtual void AddInitializationForComboBox()
        {
            this.Control.InitializeComponent.AddComment(ComboBoxField.Name);
            this.Control.InitializeComponent.Add(ComboBoxField.ToReference().AssignWith(() => new ComboBox()));

            this.AddTableLayoutPanelControlsAddControl(ComboBoxField.ToReference(), 1);

            this.AddPropertyControlAnchorSet(ComboBoxField.ToReference(), AnchorStyles.Left);

            // With DataSourceUpdateMode.Never, selection changes do not update the data source on
            // their own; only the WriteValue call in the SelectionChangeCommitted handler pushes
            // them.
            var comboBoxBinding = this.CreatePropertyBindingExpression(this.SelectedPropertyNameForComboBox.ToCode(), DataSourceUpdateMode.Never);

            // The binding is kept in its own field instead of being created inline, so the handler
            // can call WriteValue on this same instance.
            this.Control.InitializeComponent.Add(ComboBoxFieldBinding.ToReference().AssignWith(comboBoxBinding));
            this.Control.InitializeComponent.Add(ComboBoxField.ToReference().ToProperty(x => x.DataBindings).ToInvokeWithParameters(x => x.Add(null as Binding), ComboBoxFieldBinding.ToReference()));

            // SelectionChangeCommitted is raised for user selections, not for programmatic ones,
            // so rebinding to a new item does not write back to the data source.
            this.Control.InitializeComponent.Add(ComboBoxField.ToReference().AttachWithEvent("SelectionChangeCommitted", new CodeDelegateCreateExpression<System.EventHandler>(SelectionChangeCommittedEventHandler.ToReference())));

            this.Control.InitializeComponent.Add(ComboBoxField.ToReference().ToProperty(x => x.Name).AssignWith(ComboBoxField.Name.ToCode()));
            this.Control.InitializeComponent.Add(ComboBoxField.ToReference().ToProperty(x => x.Size).AssignWith(() => new System.Drawing.Size(200, 20)));
            this.Control.InitializeComponent.Add(ComboBoxField.ToReference().ToProperty(x => x.Margin).AssignWith(() => new Padding(24, 0, 0, 0)));
            // Each call requests a new tab index, so the order in which writers emit controls
            // decides the tab order.
            this.Control.InitializeComponent.Add(ComboBoxField.ToReference().ToProperty(x => x.TabIndex).AssignWith(this.Control.RequestNewTabIndex()));
            this.Control.InitializeComponent.Add(ComboBoxField.ToReference().ToProperty(x => x.FlatStyle).AssignWith(FlatStyle.Flat.ToCode()));
            // DropDownList lets the user only pick existing items and prevents typing free text.
            this.Control.InitializeComponent.Add(ComboBoxField.ToReference().ToProperty(x => x.DropDownStyle).AssignWith(ComboBoxStyle.DropDownList.ToCode()));

            // The binding source is created with the components container and then assigned as the
            // DataSource, so the combo's item list comes from it.
            this.Control.InitializeComponent.Add(ComboBoxFieldBindingSource.ToReference().AssignWithCreate(this.Members.Components));
            this.Control.InitializeComponent.Add(ComboBoxField.ToReference().ToProperty(x => x.DataSource).AssignWith(ComboBoxFieldBindingSource.ToReference()));

            // When a visibility method name is set, Visible is recomputed on each current-item
            // change by invoking that method on the data item.
            if (!string.IsNullOrEmpty(VisibleMethodName))
            {
                this.Control.CurrentItemChangedEventHandler.Add(ComboBoxField.ToReference().ToProperty(x => x.Visible).AssignWith(this.Members.DataItemField.ToInvoke<bool>(VisibleMethodName)));
            }

            //Help Button
            this.AddInitializationForHelp(ComboBoxField.ToReference());
        }

        /// <summary>This method manages the initialization of the used Label for the value.</summary>
        protected virtual void AddInitializationForLabelValue()
        {
            // Read-only path: a label shows the value instead of an editable combo box.
            this.Control.InitializeComponent.AddComment(LabelValueField.Name);
            this.Control.InitializeComponent.Add(LabelValueField.ToReference().AssignWith(() => new Label()));

            this.AddTableLayoutPanelControlsAddControl(LabelValueField.ToReference(), 1);

            this.AddPropertyControlAnchorSet(LabelValueField.ToReference(), AnchorStyles.Left);

            this.Control.InitializeComponent.Add(LabelValueField.ToReference().ToProperty(x => x.AutoSize).AssignWith(() => true));
            this.Control.InitializeComponent.Add(LabelValueField.ToReference().ToProperty(x => x.Name).AssignWith(LabelValueField.Name.ToCode()));
            this.Control.InitializeComponent.Add(LabelValueField.ToReference().ToProperty(x => x.Size).AssignWith(() => new System.Drawing.Size(100, 20)));
            this.Control.InitializeComponent.Add(LabelValueField.ToReference().ToProperty(x => x.TabIndex).AssignWith(this.Control.RequestNewTabIndex()));

            // The binding is created without an explicit update mode and targets the label's Text
            // property.
            var valueLabelBinding = this.CreatePropertyBindingExpression("Text".ToCode());
            this.Control.InitializeComponent.Add(LabelValueField.ToReference().ToProperty(x => x.DataBindings).ToInvokeWithParameters(x => x.Add(null as Binding), valueLabelBinding));

            if (!string.IsNullOrEmpty(VisibleMethodName))
            {
                this.Control.CurrentItemChangedEventHandler.Add(LabelValueField.ToReference().ToProperty(x => x.Visible).AssignWith(this.Members.DataItemField.ToInvoke<bool>(VisibleMethodName)));
            }
        }

        /// <summary>This method manages the declaration of required members for the event handler.</summary>
        private void DeclareSelectionChangeCommittedEventHandler()
        {
            // The handler name is built from the format constant, so it is unique for each
            // property name within the generated control.
            var name = string.Format(CultureInfo.CurrentCulture, SelectionChangeCommittedEventHandlerFormat, this.Info.Name);

            // The handler is private and gets the (object sender, EventArgs e) signature below,
            // which matches System.EventHandler as required by the delegate attached in
            // AddInitializationForComboBox.
            SelectionChangeCommittedEventHandler = new CodeMemberMethod
                                                       {
                                                           Name = name,
                                                           Attributes = MemberAttributes.Private
                                                       };
            this.Members.Add(SelectionChangeCommittedEventHandler);

            var senderParameter = new CodeParameterDeclarationExpression(typeof(object), "sender");
            SelectionChangeCommittedEventHandler.Parameters.Add(senderParameter);

            var eventArgsParameter = new CodeParameterDeclarationExpression(typeof(System.EventArgs), "e");
            SelectionChangeCommittedEventHandler.Parameters.Add(eventArgsParameter);
        }

        /// <summary>This method manages the statements for the event handler.</summary>
        private void AddStatementsToSelectionChangeCommittedEventHandler()
        {
            // The generated body calls WriteValue on the combo's Binding to push the committed
            // selection to the data source.
            this.SelectionChangeCommittedEventHandler.Statements.Add(ComboBoxFieldBinding.ToReference().ToInvoke("WriteValue"));
        }
    }
}
