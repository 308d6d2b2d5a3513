/*
 * Generates code that adds a check box for one property to the generated InitializeComponent
 * method. Write runs the base writer and then declares a CheckBox field named after the property.
 * It then emits statements that create the check box, place it, bind it, set its tab index,
 * optionally update its visibility and attach help. It also disables the check box when the
 * property has no setter.
 */
using System.CodeDom;
using System.Windows.Forms;
using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;

namespace Gardavik.WinForms.Control
{
    public abstract class CheckBoxWriterBase : LabeledControlWriterBase
    {
        /// <summary>
        /// Null until DeclareControls runs inside Write; InitializeWrite resets it so a reused
        /// writer does not keep the previous property's field.
        /// </summary>
        protected CodeMemberField<CheckBox> CheckBoxField { get; private set; }

        public override void Write()
        {
            base.Write();

            // Must run before AddInitializationForCheckBox, which dereferences CheckBoxField.
            DeclareControls();
            AddInitializationForCheckBox();
            if (!Info.CanWrite)
                AddInitializationToMakeCheckBoxReadOnly();
        }

        protected override void InitializeWrite()
        {
            base.InitializeWrite();
            CheckBoxField = null;
        }
        private void DeclareControls()
        {
            // For a property named Active the field becomes checkBoxActive, the same string later
            // assigned to the control's Name.
            CheckBoxField = new CodeMemberField<CheckBox>("checkBox" + Info.Name);
            Members.Add(CheckBoxField);
        }

        protected virtual void AddInitializationForCheckBox()
        {
            #region checkbox
            Control.InitializeComponent.AddComment(((CodeTypeMember)CheckBoxField).Name);

            Control.InitializeComponent.Add(CheckBoxField.ToReference().AssignWith(() => new CheckBox()));

            AddTableLayoutPanelControlsAddControl(CheckBoxField.ToReference(), 1);

            AddPropertyControlAnchorSet(CheckBoxField.ToReference(), System.Windows.Forms.AnchorStyles.Left);

            // OnPropertyChanged writes Checked back to the data source on every toggle rather than
            // waiting for validation.
            var bindingExp = CreatePropertyBindingExpression("Checked".ToCode(),
                                                              System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            Control.InitializeComponent.Add(CheckBoxField.ToReference().ToProperty(x => x.DataBindings).ToInvokeWithParameters(x => x.Add(default(System.Windows.Forms.Binding)), bindingExp));
            Control.InitializeComponent.Add(CheckBoxField.ToReference().ToProperty(x => x.Name).AssignWith(((CodeTypeMember)CheckBoxField).Name.ToCode()));
            Control.InitializeComponent.Add(CheckBoxField.ToReference().ToProperty(x => x.Size).AssignWith(() => new System.Drawing.Size(100, 20)));
            Control.InitializeComponent.Add(CheckBoxField.ToReference().ToProperty(x => x.Margin).AssignWith(() => new Padding(23, 0, 0, 0)));
            Control.InitializeComponent.Add(CheckBoxField.ToReference().ToProperty(x => x.TabIndex).AssignWith((ICodeExpression<int>)Control.RequestNewTabIndex()));

            // Visibility is recomputed on each current-item change, by calling the named method on
            // the data item, only when a method name is set.
            if (!string.IsNullOrEmpty(VisibleMethodName))
                Control.CurrentItemChangedEventHandler.Add(CheckBoxField.ToReference().ToProperty(x => x.Visible).AssignWith((ICodeExpression<bool>)((CodeExpression)Members.DataItemField).ToInvoke<bool>(VisibleMethodName)));

            AddInitializationForHelp(CheckBoxField.ToReference());

            #endregion
        }

        protected virtual void AddInitializationToMakeCheckBoxReadOnly()
        {
            // Emitted after the binding, so the generated Enabled = false line comes last.
            Control.InitializeComponent.Add(CheckBoxField.ToReference().ToProperty(x => x.Enabled).AssignWith(() => false));
        }
    }
}
