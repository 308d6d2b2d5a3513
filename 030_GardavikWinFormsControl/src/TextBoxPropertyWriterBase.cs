/*
 * Generates CodeDOM for a WinForms control that shows one property in a TextBox beside a label.
 * Write runs the base labeled-control writer and declares a TextBox field on the generated
 * control. It then appends statements to InitializeComponent that create the box, add it to
 * Controls, bind its Text, and set its name, size, tab index and location. When the property
 * cannot be written, the box is made read-only, borderless and untabbable, and takes the control's
 * background color.
 */
namespace Gardavik.WinForms.Control
{
    using System.CodeDom;
    using System.ComponentModel.DataAnnotations;
    using System.Drawing;
    using System.Linq.Expressions;
    using System.Windows.Forms;

    using Gardavik.WinForms.Control.Extension;
    using Gardavik.WinForms.Control.Generic;

    using StringExtension = Gardavik.WinForms.Control.Extension.StringExtension;

    public abstract class TextBoxPropertyWriterBase : LabeledControlPropertyWriterBase
    {
        /// <summary>
        /// Null until DeclareControls runs inside Write; every initialization method dereferences
        /// it, so none of them may run before that.
        /// </summary>
        protected CodeMemberField<TextBox> TextBoxField { get; private set; }

        public override void Write()
        {
            base.Write();

            // Must come before the initialization steps, which all build statements from
            // TextBoxField.
            DeclareControls();

            AddInitializationForTextBox();

            if (!this.Info.CanWrite)
            {
                AddInitializationToMakeTextBoxReadOnly();
            }
            
            this.AddInitializationTextBoxMarkup(this.Info.CanWrite);
        }

        private void DeclareControls()
        {
            // The field name is "textBox" plus the property name, so a property Price yields
            // textBoxPrice; the same string is later assigned to the TextBox's Name.
            TextBoxField = new CodeMemberField<TextBox>("textBox" + this.Info.Name);
            this.Control.Members.Add(TextBoxField);
        }

        protected virtual void AddInitializationForTextBox()
        {
            this.Control.InitializeComponent
                .AddComment(TextBoxField.Name);

            this.Control.InitializeComponent
                .Add(TextBoxField.ToReference()
                .AssignWith(() => new TextBox()));

            this.Control.InitializeComponent
                .Add(this.Control.This
                    .To(x => x.Controls)
                    .ToInvokeWithParameters(
                            x => x.Add(null),
                            TextBoxField.ToReference()));

            // The binding's target is the TextBox's Text property; the rest of the binding comes
            // from CreatePropertyBindingExpression in the base writer.
            CodeObjectCreateExpression<Binding> bindingExpression = this.CreatePropertyBindingExpression(StringExtension.ToCode("Text"));
            this.Control.InitializeComponent
                .Add(
                     TextBoxField.ToReference()
                               .ToProperty(x => x.DataBindings)
                               .ToInvokeWithParameters(x => x.Add(null), bindingExpression));

            this.Control.InitializeComponent
                .Add(TextBoxField.ToReference()
                       .ToProperty(x => x.Name)
                       .AssignWith(TextBoxField.Name.ToCode()));

            this.Control.InitializeComponent
                .Add(TextBoxField.ToReference()
                       .ToProperty(x => x.Size)
                       .AssignWith(() => new Size(100, 20)));

            // Each box takes the next tab index from the generated control, so the order in which
            // writers run sets the tab order.
            this.Control.InitializeComponent
                .Add(TextBoxField.ToReference()
                       .ToProperty(x => x.TabIndex)
                       .AssignWith(this.Control.RequestNewTabIndex()));

            // Visibility is not fixed in InitializeComponent; the item-changed handler
            // re-evaluates it each time by calling the named method on the data item field.
            if (!string.IsNullOrEmpty(this.VisibleMethod))
            {
                this.Control.CurrentItemChangedEventHandler
                    .Add(
                        TextBoxField.ToReference()
                            .ToProperty(x => x.Visible)
                            .AssignWith(new CodeMethodInvokeExpression<bool>(this.Control.DataItemField, this.VisibleMethod)));
            }
        }

        protected virtual void AddInitializationToMakeTextBoxReadOnly()
        {
            this.Control.InitializeComponent
                .Add(this.TextBoxField.ToReference()
                      .ToProperty(x => x.ReadOnly)
                      .AssignWith(() => true));
        }

        protected virtual void AddInitializationTextBoxMarkup(bool canWrite)
        {
            // x is always 115; y is 16 for writable properties and 19 for read-only ones, so a
            // read-only box sits 3 pixels lower.
            this.Control.InitializeComponent
                .Add(
                    this.TextBoxField.ToReference()
                        .ToProperty(p => p.Location)
                        .AssignWith(this.GetNewPointExpression(115, (canWrite ? 16 : 19))));

            if (!canWrite)
            {
                this.Control.InitializeComponent
                    .Add(this.TextBoxField.ToReference()
                        .ToProperty(x => x.BorderStyle)
                        .AssignWith(BorderStyle.None.ToCode()));

                this.Control.InitializeComponent
                    .Add(this.TextBoxField.ToReference()
                        .ToProperty(x => x.TabStop)
                        .AssignWith(() => false));

                // The assigned value is the generated control's own BackColor, read at run time,
                // so the read-only box matches its container.
                this.Control.InitializeComponent
                    .Add(this.TextBoxField.ToReference()
                        .ToProperty(x => x.BackColor)
                        .AssignWith(this.Control.This
                            .ToProperty(x => x.BackColor)));
            }
        }
    }
}
