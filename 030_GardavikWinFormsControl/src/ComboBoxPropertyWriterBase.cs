namespace Gardavik.WinForms.Control
{
    using Gardavik.WinForms.Control;
    using System;
    using System.CodeDom;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Globalization;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using Gardavik.WinForms.Control.Extension;
    using Gardavik.WinForms.Control.Generic;

    /// <summary>          
    /// Represents a base class for writing statements and expressions based on instances of the 
    /// <see cref="System.ComponentModel.PropertyDescriptor"/> class that describe 
    /// properties of component classes that are associated with a <see cref="ComboBox"/>. 
    /// </summary>
    public abstract class ComboBoxPropertyWriterBase : LabeledControlPropertyWriterBase
    {
        /// <summary>
        /// Shared by the handler declaration and the event attachment so that the generated
        /// delegate always names the declared method; {0} is the property name.
        /// </summary>
        private const string SelectedIndexChangedEventHandlerFormat = "comboBox{0}OnSelectedIndexChanged";

        /// <summary>
        /// Gets the <see cref="CodeMemberField"/> that declares the combo box for the description of 
        /// the component's property information.
        /// </summary>
        protected CodeMemberField<ComboBox> ComboBoxField { get; private set; }

        /// <summary>
        /// Gets the <see cref="CodeMemberField"/> that declares the label for the description of the 
        /// component's read-only property information.
        /// </summary>
        protected CodeMemberField<Label> ComboBoxReadOnlyField { get; private set; }  

        /// <summary>
        /// Gets the <see cref="CodeMemberField"/> that declares the combo box's binding for the description of the 
        /// component's property information.
        /// </summary>
        protected CodeMemberField<Binding> ComboBoxFieldBinding { get; private set; }

        protected CodeMemberMethod SelectedIndexChangedEventHandler { get; private set; }

        /// <summary> 
        /// Writes statements and expressions based on instances of the <see cref="System.ComponentModel.PropertyDescriptor"/> 
        /// class that describe properties of component classes that are associated with a <see cref="ComboBox"/> to the
        /// provider that was passed in the constructor and declares members in the control class based on the information in 
        /// the description of the component's property information.
        /// </summary>
        public override void Write()
        {
            base.Write();

            this.DeclareMembers();

            // DeclareMembers must run first, because the handler method, fields and binding these
            // calls use are created there and are null until then.
            if (this.Info.CanWrite)
            {
                // The handler body refers to ComboBoxFieldBinding, which exists only for writable
                // properties.
                this.AddStatementsToSelectedIndexChangedEventHandler();
                this.AddInitializationForComboBox();
            }
            else
            {
                this.AddInitializationForComboBoxReadOnly();
            }
        }

        /// <summary>
        /// Declares members in the control class based on the information in the description of 
        /// the component's property information.
        /// </summary>
        private void DeclareMembers()
        {
            // Writable and read-only properties get disjoint members: ComboBoxField,
            // ComboBoxFieldBinding and the handler stay null for read-only properties, and
            // ComboBoxReadOnlyField stays null for writable ones.
            if (this.Info.CanWrite)
            {
                this.ComboBoxField = new CodeMemberField<ComboBox>("comboBox" + this.Info.Name);
                this.Control.Members.Add(this.ComboBoxField);
                // The binding field name derives from the combo box field name, so a property
                // "Color" gives "comboBoxColorBinding".
                this.ComboBoxFieldBinding = new CodeMemberField<Binding>(this.ComboBoxField.Name + "Binding");
                this.Control.Members.Add(this.ComboBoxFieldBinding);
                this.DeclareSelectedIndexChangedEventHandler();
            }
            else
            {
                this.ComboBoxReadOnlyField = new CodeMemberField<Label>("comboBoxReadOnly" + this.Info.Name);
                this.Control.Members.Add(this.ComboBoxReadOnlyField);
            }
        }

        /// <summary>
        /// Adds statements for initialiazing the combo box of the control.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The method is still maintainable despite its large number of dependencies on other types.")]
        protected virtual void AddInitializationForComboBox()
        {
            this.Control.InitializeComponent.AddComment(this.ComboBoxField.Name);
            this.Control.InitializeComponent.Add(this.ComboBoxField.ToReference().AssignWith(() => new ComboBox()));
            this.Control.InitializeComponent.Add(this.Control.This.To(x => x.Controls).ToInvokeWithParameters(x => x.Add(null), this.ComboBoxField.ToReference()));

            // The binding uses DataSourceUpdateMode.Never, so the data item is only written when
            // the selected index changed handler calls WriteValue; without that handler a
            // selection never reaches the data item.
            CodeObjectCreateExpression<Binding> propertyBindingExpression = this.CreatePropertyBindingExpression("SelectedItem".ToCode(), DataSourceUpdateMode.Never);
            // The binding is kept in a field rather than added inline so that the generated
            // handler can call WriteValue on it.
            this.Control.InitializeComponent.Add(this.ComboBoxFieldBinding.ToReference().AssignWith(propertyBindingExpression));
            this.Control.InitializeComponent.Add(this.ComboBoxField.ToReference().ToProperty(x => x.DataBindings).ToInvokeWithParameters(x => x.Add(null), this.ComboBoxFieldBinding.ToReference()));
            // The handler name here must match the name built in
            // DeclareSelectedIndexChangedEventHandler, since both use
            // SelectedIndexChangedEventHandlerFormat with the property name; for a property
            // "Color" both give "comboBoxColorOnSelectedIndexChanged".
            this.Control.InitializeComponent.Add(this.ComboBoxField.ToReference().AttachWithEvent("SelectedIndexChanged", new CodeDelegateCreateExpression<EventHandler>(this.Control.This, string.Format(CultureInfo.CurrentCulture, SelectedIndexChangedEventHandlerFormat, this.Info.Name))));
            // Both the combo box and the read-only label sit at x 115, with the label three pixels
            // lower, at y 19 against 16.
            this.Control.InitializeComponent.Add(this.ComboBoxField.ToReference().ToProperty(x => x.Location).AssignWith(this.GetNewPointExpression(115, 16)));
            this.Control.InitializeComponent.Add(this.ComboBoxField.ToReference().ToProperty(x => x.Name).AssignWith(this.ComboBoxField.Name.ToCode()));
            this.Control.InitializeComponent.Add(this.ComboBoxField.ToReference().ToProperty(x => x.Size).AssignWith(() => new Size(100, 20)));
            // Each control requests its own tab index from the control class, so tab order follows
            // the order in which writers run.
            this.Control.InitializeComponent.Add(this.ComboBoxField.ToReference().ToProperty(x => x.TabIndex).AssignWith(this.Control.RequestNewTabIndex()));
            this.Control.InitializeComponent.Add(this.ComboBoxField.ToReference().ToProperty(x => x.FlatStyle).AssignWith(FlatStyle.Flat.ToCode()));
            // DropDownList lets the user only pick existing items, so SelectedItem, not free text,
            // is what gets written back.
            this.Control.InitializeComponent.Add(this.ComboBoxField.ToReference().ToProperty(x => x.DropDownStyle).AssignWith(ComboBoxStyle.DropDownList.ToCode()));
            // With no visibility method, no statement is emitted and the control keeps its default
            // visibility.
            if (!string.IsNullOrEmpty(this.VisibleMethod))
            {
                // Visibility is re-evaluated on each current item change by calling the named
                // method on the data item field, so the method must exist on that item and return
                // bool.
                this.Control.CurrentItemChangedEventHandler.Add(this.ComboBoxField.ToReference().ToProperty(x => x.Visible).AssignWith(new CodeMethodInvokeExpression<bool>(this.Control.DataItemField, this.VisibleMethod)));
            }
        }

        /// <summary>
        /// Adds statements for initialiazing the read-only label of the control.
        /// </summary>
        protected virtual void AddInitializationForComboBoxReadOnly()
        {
            this.Control.InitializeComponent.Add(this.ComboBoxReadOnlyField.ToReference().AssignWith(() => new Label()));
            this.Control.InitializeComponent.Add(this.Control.This.To(x => x.Controls).ToInvokeWithParameters(x => x.Add(null), this.ComboBoxReadOnlyField.ToReference()));
            this.Control.InitializeComponent.Add(this.ComboBoxReadOnlyField.ToReference().ToProperty(x => x.AutoSize).AssignWith(() => true));
            this.Control.InitializeComponent.Add(this.ComboBoxReadOnlyField.ToReference().ToProperty(x => x.Location).AssignWith(this.GetNewPointExpression(115, 19)));
            this.Control.InitializeComponent.Add(this.ComboBoxReadOnlyField.ToReference().ToProperty(x => x.Name).AssignWith(this.ComboBoxReadOnlyField.Name.ToCode()));
            this.Control.InitializeComponent.Add(this.ComboBoxReadOnlyField.ToReference().ToProperty(x => x.Size).AssignWith(() => new Size(100, 20)));
            this.Control.InitializeComponent.Add(this.ComboBoxReadOnlyField.ToReference().ToProperty(x => x.TabIndex).AssignWith(this.Control.RequestNewTabIndex()));

            // The read-only label binds Text with the default update mode, since a label never
            // edits the value.
            CodeObjectCreateExpression<Binding> propertyBindingExpression = this.CreatePropertyBindingExpression("Text".ToCode());
            this.Control.InitializeComponent.Add(this.ComboBoxReadOnlyField.ToReference().ToProperty(x => x.DataBindings).ToInvokeWithParameters(x => x.Add(null), propertyBindingExpression));
            if (!string.IsNullOrEmpty(this.VisibleMethod))
            {
                this.Control.CurrentItemChangedEventHandler.Add(this.ComboBoxReadOnlyField.ToReference().ToProperty(x => x.Visible).AssignWith(new CodeMethodInvokeExpression<bool>(this.Control.DataItemField, this.VisibleMethod)));
            }
        }

        /// <summary>
        /// Declares the combo box's selected index changed-event handler that is required for updating the 
        /// combo box's data source.
        /// </summary>     
        private void DeclareSelectedIndexChangedEventHandler()
        {
            string methodName = string.Format(CultureInfo.CurrentCulture, SelectedIndexChangedEventHandlerFormat, this.Info.Name);

            // The handler has the standard EventHandler signature (object sender, EventArgs e) so
            // it can be attached via the delegate created during initialization.
            this.SelectedIndexChangedEventHandler = new CodeMemberMethod()
            {
                Name = methodName,
                Attributes = MemberAttributes.Private,
            };

            CodeParameterDeclarationExpression senderParameter = new CodeParameterDeclarationExpression(typeof(object), "sender");
            this.SelectedIndexChangedEventHandler.Parameters.Add(senderParameter);

            CodeParameterDeclarationExpression eventArgsParameter = new CodeParameterDeclarationExpression(typeof(EventArgs), "e");
            this.SelectedIndexChangedEventHandler.Parameters.Add(eventArgsParameter);

            this.Control.Members.Add(this.SelectedIndexChangedEventHandler);
        }

        /// <summary>
        /// Adds statements to the combo box's selected index changed-event handler that are required for updating the 
        /// combo box's data source.
        /// </summary> 
        private void AddStatementsToSelectedIndexChangedEventHandler()
        {
            // This is the only place the generated code pushes the combo box's SelectedItem into
            // the data item, because the binding was created with DataSourceUpdateMode.Never.
            this.SelectedIndexChangedEventHandler.Statements.Add(this.ComboBoxFieldBinding.ToReference().ToInvoke("WriteValue"));
        }
    }
}
