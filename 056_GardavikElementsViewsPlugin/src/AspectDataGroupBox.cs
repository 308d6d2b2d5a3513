using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Gardavik.Elements.Common;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Plugin.Framework;
using Gardavik.WinForms.Control;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Represents a group box containing an <see cref="AppliedAspectDataControl"/>.
    /// </summary>
    public class AspectDataGroupBox : UltraExpandableGroupBox
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AspectDataGroupBox"/> class.
        /// </summary>
        /// <param name="aspectDefinition">The definition of the applied aspect for which to create the group box.</param>
        public AspectDataGroupBox(AspectDefinitionBase aspectDefinition)
        {
            // The definition is kept because PerformAutoSize needs it later, when a data control
            // is added.
            _aspectDefinition = aspectDefinition;

            InitializeComponent();

            // The panel is added before anything else, so Panel.Controls is ready to take the data
            // control and AspectDataControl can read index 0 from it.
            var ueb = new UltraExpandableGroupBoxPanel();
            Controls.Add(ueb);
            ueb.Dock = DockStyle.Fill;

            ControlStyleManager.SetGroupBoxStyle(this);

            Tag = aspectDefinition;
            // A null definition gives a box with an empty name and caption. Tag still holds null
            // in that case.
            Name = aspectDefinition != null ? aspectDefinition.TypeId.ToString() : String.Empty;
            Text = aspectDefinition != null ? aspectDefinition.Caption : String.Empty;
        }

        /// <summary>
        /// Adds the specified <see cref="AppliedAspectDataControl"/> and auto-sizes the group box if <paramref name="autoSize"/> is <c>true</c>.
        /// </summary>
        /// <param name="aspectDataControl">The applied aspect data control to add.</param>
        /// <param name="autoSize"><c>true</c> if the group box should automatically resize to fit the size of the <see cref="AppliedAspectDataControl"/>; otherwise, <c>false</c>.</param>
        /// <exception cref="System.ArgumentNullException">If <paramref name="aspectDataControl"/> is <c>null</c>.</exception>
        public void AddAspectDataControl(AppliedAspectDataControl aspectDataControl, bool autoSize)
        {
            if (aspectDataControl == null)
            {
                throw new ArgumentNullException("aspectDataControl");
            }

            if (autoSize)
            {
                // The size is taken from a freshly created control for the definition, not from
                // the control being added. The data view height counts only when custom data is
                // allowed.
                PerformAutoSize(aspectDataControl.AllowCustomData);
            }

            // AspectDataControl reads Panel.Controls[0], so this must be the first control in the
            // panel. Docking goes through that getter.
            Panel.Controls.Add(aspectDataControl);
            AspectDataControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Adjusts the size of the group box to the size of the data control as defined in its aspect definition.
        /// </summary>
        /// <param name="showAspectDataView">if set to <c>true</c> the aspect data view is visible and its height shall be taken into account while calculating the size of the group box.</param>
        private void PerformAutoSize(bool showAspectDataView)
        {
            if (_aspectDefinition != null)
            {
                // The definition's own control is preferred. The ControlFactory is asked for one
                // only when the definition does not create a UserControl.
                var control = ((DataDefinitionBase)_aspectDefinition).CreateControl() as UserControl;
                if (control == null)
                {
                    var factory = ServiceLocator.Container.Resolve<ControlFactory>();
                    control = factory.Create(((DataDefinitionBase)_aspectDefinition).DataType);
                }

                // If neither source yields a control, the current size stays unchanged.
                if (control != null)
                {
                    var newGroupSize = CalculateGroupBoxSize(control.Size, _aspectDefinition.IsTemplate, showAspectDataView);
                    Size = newGroupSize;
                }
            }
        }

        /// <summary>
        /// Calculates the size of the group box.
        /// </summary>
        /// <param name="aspectDataViewSize">The size of the aspect data view.</param>
        /// <param name="aspectIsTemplate">if set to <c>true</c> [aspect is template].</param>
        /// <param name="showAspectDataView">if set to <c>true</c> the aspect data view is visible and its height shall be taken into account while calculating the size of the group box.</param>
        private static Size CalculateGroupBoxSize(Size aspectDataViewSize, bool aspectIsTemplate, bool showAspectDataView)
        {
            // Example: for a 200x100 view that is a template and is shown, the size is (200+8,
            // 100+33+54) = 208x187. If the view is hidden, the height is 33+54 = 87.
            int templateHeight = aspectIsTemplate ? TemplateDesignerHeight : 0;

            return new Size(
                    aspectDataViewSize.Width + AspectDataViewHorizontalMargin,
                    (showAspectDataView ? aspectDataViewSize.Height : 0) + AspectDataViewTitleHeight + templateHeight);
        }

        /// <summary>
        /// Gets the <see cref="AppliedAspectDataControl"/> of the group box.
        /// </summary>
        public AppliedAspectDataControl AspectDataControl
        {
            // This throws if no data control has been added yet. The cast fails if another control
            // sits first in the panel.
            get { return (AppliedAspectDataControl)Panel.Controls[0]; }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.ComponentModel.Component"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private const int TemplateDesignerHeight = 54;
        private const int AspectDataViewHorizontalMargin = 8;
        private const int AspectDataViewTitleHeight = 33;

        private readonly AspectDefinitionBase _aspectDefinition;
        private System.ComponentModel.IContainer components;
    }
}
