/*
 * Wizard page where the user picks the outline shape from every UtilityShape value and sets an
 * orientation angle, both stored into the wizard's UtilityData. LoadData copies the data into the
 * controls with PreventPropertiesSet raised, so the change events this fires do not write back.
 * After that, every change to either control, and every SaveData, stores both values together.
 */
using System;
using System.Windows.Forms;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.Utility.WizardPages
{
    /// <summary>
    /// First page: the outline of the building and its orientation; the measurements of the
    /// outline's parts follow on the next page.
    /// </summary>
    public class UctrlWizardStep1BasicShape : UctrlWizardStepBase
    {
        private readonly ComboBox _cmbShape = new ComboBox { Name = "cmbShape", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly UctrlAngleSelector _angleSelector = new UctrlAngleSelector { Dock = DockStyle.Top, Height = 120 };

        public UctrlWizardStep1BasicShape()
        {
            // Every enum value is offered, boxed to object, in Enum.GetValues order.
            _cmbShape.Items.AddRange(Array.ConvertAll(Enum.GetValues(typeof(UtilityShape)) as UtilityShape[], shape => (object)shape));
            // Top-docked controls are added bottom-up, because the last one added is laid out
            // first and ends up at the top. On screen the order is: shape label, shape list,
            // orientation label, angle selector.
            Controls.Add(_angleSelector);
            Controls.Add(new Label { Text = GeometryWizardUtilityFormResources.Orientation, Dock = DockStyle.Top });
            Controls.Add(_cmbShape);
            Controls.Add(new Label { Text = GeometryWizardUtilityFormResources.Shape, Dock = DockStyle.Top });
            _cmbShape.SelectedIndexChanged += (sender, e) => SetUtilityProperties();
            _angleSelector.AngleChanged += (sender, e) => SetUtilityProperties();
            FormOk = true;
        }

        /// <summary>
        /// This is an explicit cast, so a WizardDataObject of another type throws
        /// InvalidCastException here, while null passes through as null.
        /// </summary>
        private UtilityData UtilityObject => (UtilityData)WizardDataObject;

        private void SetUtilityProperties()
        {
            if (PreventPropertiesSet || UtilityObject == null)
                return;
            UtilityObject.Shape = (UtilityShape)_cmbShape.SelectedItem;
            UtilityObject.OrientationAngle = _angleSelector.Angle;
        }

        /// <summary>
        /// The previous flag is ignored, so the data is stored whether the user moves forward or
        /// back.
        /// </summary>
        public override void SaveData(bool previous)
        {
            SetUtilityProperties();
        }

        public override void LoadData()
        {
            PreventPropertiesSet = true;
            _cmbShape.SelectedItem = UtilityObject.Shape;
            _angleSelector.Angle = UtilityObject.OrientationAngle;
            PreventPropertiesSet = false;
        }
    }
}
