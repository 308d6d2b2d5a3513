/*
 * Generates the designer code for a check box bound to a boolean property: Write declares a check
 * box field on the generated control, then emits InitializeComponent statements that create, place
 * and data-bind it. A property that cannot be written yields a disabled check box. When a
 * visibility method is set, a statement in the current-item-changed handler re-evaluates the check
 * box's Visible on each item change.
 */
using System;
using System.CodeDom;
using System.Windows.Forms;
using Gardavik.WinForms.Control.Extension;
using System.ComponentModel.DataAnnotations;
using Gardavik.WinForms.Control.Generic;

namespace Gardavik.WinForms.Control
{
    public abstract class CheckBoxPropertyWriterBase : LabeledControlPropertyWriterBase
    {
        protected CodeMemberField<CheckBox> CheckBoxField { get; private set; }

        public override void Write()
        {
            // The base output is written first, so the check box's tab index is requested after
            // any that base.Write requests.
            base.Write();
            // Declaring must precede the initialization step, because AddInitializationForCheckBox
            // reads CheckBoxField; for a property named Active the field is named
            // "checkBoxActive".
            DeclareControls();
            AddInitializationForCheckBox();
            if (!Info.CanWrite)
            {
                AddInitializationToMakeCheckBoxReadOnly();
            }
        }

        private void DeclareControls()
        {
            CheckBoxField = new CodeMemberField<CheckBox>("checkBox" + Info.Name);
            Control.Members.Add(CheckBoxField);
        }

        protected virtual void AddInitializationForCheckBox()
        {
            Control.InitializeComponent.AddComment(CheckBoxField.Name);
            Control.InitializeComponent.Add(CheckBoxField.ToReference().AssignWith(() => new System.Windows.Forms.CheckBox()));
            Control.InitializeComponent.Add(
                Control.This.To(x => x.Controls)
                    .ToInvokeWithParameters(x => x.Add(null), CheckBoxField.ToReference()));
            // The binding ties the check box's Checked property to the data source, and
            // OnPropertyChanged pushes each toggle to the source at once instead of waiting for
            // validation.
            var createPropertyBindingExpression = CreatePropertyBindingExpression("Checked".ToCode(), DataSourceUpdateMode.OnPropertyChanged);
            Control.InitializeComponent.Add(
                CheckBoxField.ToReference()
                    .ToProperty(x => x.DataBindings)
                    .ToInvokeWithParameters(x => x.Add(null), createPropertyBindingExpression));
            Control.InitializeComponent.Add(CheckBoxField.ToReference().ToProperty(x => x.Location).AssignWith(GetNewPointExpression(115, 16)));
            Control.InitializeComponent.Add(CheckBoxField.ToReference().ToProperty(x => x.Name).AssignWith(CheckBoxField.Name.ToCode()));
            Control.InitializeComponent.Add(CheckBoxField.ToReference().ToProperty(x => x.Size).AssignWith(() => new System.Drawing.Size(100, 20)));
            Control.InitializeComponent.Add(CheckBoxField.ToReference().ToProperty(x => x.TabIndex).AssignWith(Control.RequestNewTabIndex()));

            // Visibility is not fixed at design time: each current-item change calls VisibleMethod
            // on the data item and assigns the bool result to Visible.
            if (!String.IsNullOrEmpty(VisibleMethod))
            {
                Control.CurrentItemChangedEventHandler.Add(
                    CheckBoxField.ToReference().ToProperty(x => x.Visible)
                        .AssignWith(new CodeMethodInvokeExpression<bool>(Control.DataItemField, VisibleMethod)));
            }
        }

        /// <summary>
        /// A read-only property keeps its bound, visible check box but disables it, so the value is
        /// shown and cannot be toggled.
        /// </summary>
        protected virtual void AddInitializationToMakeCheckBoxReadOnly()
        {
            Control.InitializeComponent.Add(CheckBoxField.ToReference().ToProperty(x => x.Enabled).AssignWith(() => false));
        }
    }
}
