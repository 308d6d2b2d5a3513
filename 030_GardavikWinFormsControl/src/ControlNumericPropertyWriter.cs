/*
 * Generates a right-aligned text box for int and double properties and for their nullable forms,
 * plus an optional label showing a unit of measurement taken from a custom attribute. Write runs
 * the text box output first, then declares the label field and emits its InitializeComponent
 * statements only when a non-blank unit exists. Both steps check the same UnitOfMeasurement
 * condition, so the label field is touched only after it has been declared.
 */
using System;
using System.CodeDom;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Gardavik.WinForms.Control.Extension;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.WinForms.Control.Generic;

namespace Gardavik.WinForms.Control
{
    public class ControlNumericPropertyWriter : TextBoxPropertyWriterBase
    {
        /// <summary>
        /// These are the only numeric types accepted; long, float or decimal properties are not
        /// matched by this writer.
        /// </summary>
        private static readonly Type[] NumericTypes = { typeof(int), typeof(double) };

        protected CodeMemberField<System.Windows.Forms.Label> UnitOfMeasurementLabelField { get; private set; }

        protected string UnitOfMeasurement
        {
            get
            {
                var attribute = Info.GetCustomAttribute<UnitOfMeasurementAttribute>();
                // A missing attribute and a whitespace-only unit both count as no unit, but a
                // non-blank unit is returned untrimmed.
                if (attribute == null || string.IsNullOrEmpty(attribute.UnitOfMeasurement.Trim()))
                {
                    return null;
                }
                else
                {
                    return attribute.UnitOfMeasurement;
                }
            }
        }

        public override bool CanWrite(PropertyInfoWrapper infoReader)
        {
            if (infoReader == null)
            {
                throw new ArgumentNullException("infoReader");
            }

            var propertyType = infoReader.PropertyType;

            // For int? the type is generic with definition Nullable<>, and its argument list [int]
            // intersects NumericTypes, giving true; for string neither branch matches, giving
            // false.
            return
                NumericTypes.Any(x => x == propertyType) || 
                propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>) &&
                    propertyType.GetGenericArguments().Intersect(NumericTypes).Any();
        }

        public override void Write()
        {
            // The label is declared and initialized after the base output, so its tab index comes
            // after those the base requested.
            base.Write();
            DeclareControls();
            AddInitializationForUnitOfMeasurementLabel();
        }

        private void DeclareControls()
        {
            // No field is created when the unit is blank, which leaves UnitOfMeasurementLabelField
            // null for such properties.
            if (!String.IsNullOrEmpty(UnitOfMeasurement))
            {
                UnitOfMeasurementLabelField = new CodeMemberField<System.Windows.Forms.Label>("labelUnitOfMeasurement" + Info.Name);
                Control.Members.Add(UnitOfMeasurementLabelField);
            }
        }

        protected override void AddInitializationForTextBox()
        {
            base.AddInitializationForTextBox();
            // Right alignment is appended after the base text box statements, so it applies in
            // addition to the base initialization.
            Control.InitializeComponent.Add(TextBoxField.ToReference().ToProperty(x => x.TextAlign).AssignWith(System.Windows.Forms.HorizontalAlignment.Right.ToCode()));
        }

        protected virtual void AddInitializationForUnitOfMeasurementLabel()
        {
            // This guard matches the one in DeclareControls; without it, a property with no unit
            // would dereference the undeclared, null label field.
            if (string.IsNullOrEmpty(UnitOfMeasurement))
            {
                return;
            }

            Control.InitializeComponent.AddComment(UnitOfMeasurementLabelField.Name);
            Control.InitializeComponent.Add(UnitOfMeasurementLabelField.ToReference().AssignWith(() => new System.Windows.Forms.Label()));
            Control.InitializeComponent.Add(Control.This.To(x => x.Controls).ToInvokeWithParameters(x => x.Add(null), UnitOfMeasurementLabelField.ToReference()));
            Control.InitializeComponent.Add(UnitOfMeasurementLabelField.ToReference().ToProperty(x => x.AutoSize).AssignWith(() => true));
            // The label sits at x 225, to the right of the text box, and AutoSize lets its width
            // follow the unit text.
            Control.InitializeComponent.Add(UnitOfMeasurementLabelField.ToReference().ToProperty(x => x.Location).AssignWith(GetNewPointExpression(225, 19)));
            Control.InitializeComponent.Add(UnitOfMeasurementLabelField.ToReference().ToProperty(x => x.Name).AssignWith(UnitOfMeasurementLabelField.Name.ToCode()));
            Control.InitializeComponent.Add(UnitOfMeasurementLabelField.ToReference().ToProperty(x => x.Size).AssignWith(() => new System.Drawing.Size(35, 15)));
            Control.InitializeComponent.Add(UnitOfMeasurementLabelField.ToReference().ToProperty(x => x.TabIndex).AssignWith(Control.RequestNewTabIndex()));
            Control.InitializeComponent.Add(UnitOfMeasurementLabelField.ToReference().ToProperty(x => x.Text).AssignWith(UnitOfMeasurement.ToCode()));

            // The label's visibility follows VisibleMethod on each current-item change, so it can
            // be hidden together with its value.
            if (!String.IsNullOrEmpty(VisibleMethod))
            {
                Control.CurrentItemChangedEventHandler.Add(
                    UnitOfMeasurementLabelField.ToReference().ToProperty(x => x.Visible)
                        .AssignWith(new CodeMethodInvokeExpression<bool>(Control.DataItemField, VisibleMethod)));
            }
        }
    }
}
