/*
 * A WinForms user control that shows and edits the auxiliary energy for heating values of the
 * current item in a BindingSource that the caller passes in. The constructor builds the designer
 * controls, keeps the binding source, fills the type combo and creates a presenter for this view,
 * skipping the last two in design mode. EndInitView then builds maps from bound property names to
 * editors, visibility groups and highlight labels, and applies them while layout is suspended.
 * UpdateAll shows or hides the expandable group according to the current item's generator data.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    public partial class AuxiliaryEnergyForHeatingUserControl : BindingUserControl, IAuxiliaryEnergyForHeatingView
    {
        #region Private Fields

        /// <summary>
        /// Shared by all three property maps; UpdateAll casts its Current item to
        /// AuxiliaryEnergyForHeating, so it must hold that type, and any other item type throws on
        /// the cast.
        /// </summary>
        private readonly BindingSource _bsAuxiliaryEnergyForHeating;

        #endregion Private Fields

        #region Constructors


        /// <summary>
        /// The caller owns and supplies the binding source; the input mode type is handed to the
        /// base class.
        /// </summary>
        public AuxiliaryEnergyForHeatingUserControl(BindingSource bsAuxiliaryEnergyForHeating, ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            // Must run before anything else, because FillComboBoxes and the Compose methods
            // reference controls that only exist after this call.
            InitializeComponent();

            _bsAuxiliaryEnergyForHeating = bsAuxiliaryEnergyForHeating;

            // In the designer no combo items are loaded and no presenter is created, so the
            // control stays a bare layout.
            if (OperationInfoBase.IsInDesignMode) return;
            FillComboBoxes();
            // Created last, after the combo list has been filled.
            Presenter = new AuxiliaryEnergyForHeatingPresenter(this);
        }

        #endregion Constructors

        #region Implemented Abstract Methods

        /// <summary>
        /// Order matters: every container is composed before any Perform call reads it, and
        /// UpdateAll runs after binding so it sees the bound current item; layout stays suspended
        /// from binding through highlighting and resumes once at the end.
        /// </summary>
        public void EndInitView()
        {
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeHighlightComponentControlContainer();
            OverallSuspendLayout();
            PerformBindingControlContainer();
            UpdateAll();
            PerformHighlightComponentControlContainer();
            OverallResumeLayout();
        }

        protected override void ComposeBindingControlContainer()
        {
            // Each set binds a control's value property (PropertyNameValue) to the named property
            // of the current item; the same property names serve as keys in the visibility and
            // highlight maps below.
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
			{
				{
					_bsAuxiliaryEnergyForHeating, new List<BindingControlSet>
					{
						new BindingControlSet(cmbType, PropertyNameValue, "Type"),
						new BindingControlSet(uneAuxiliaryEnergyUse, PropertyNameValue, "AuxiliaryEnergyUse"),
						new BindingControlSet(uneConstantA, PropertyNameValue, "ConstantA"),
						new BindingControlSet(uneConstantB, PropertyNameValue, "ConstantB"),
						new BindingControlSet(uneConstantC, PropertyNameValue, "ConstantC"),
						new BindingControlSet(uneNominalB, PropertyNameValue, "NominalB")
					}
				},
			};
        }

        protected override void ComposeVisibilityComponentControlContainer()
        {
            // Each set ties one property name to the controls shown or hidden together; the
            // ConstantA set also carries the Appendix C group box, so that box follows ConstantA's
            // visibility.
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
			{
				{
					_bsAuxiliaryEnergyForHeating, new List<ComponentControlSet>
					{
					    new ComponentControlSet(
                            "Type",
                            new List<Control>
                            {
                                lblType,
                                cmbType
                            }),
					    new ComponentControlSet(
                            "AuxiliaryEnergyUse",
                            new List<Control>
                            {
                                lblAuxiliaryEnergyUse,
                                uneAuxiliaryEnergyUse,
                                lblAuxiliaryEnergyUseUnit
                            }),
					    new ComponentControlSet(
                            "ConstantA",
                            new List<Control>
                            {
                                grpAuxiliaryEnergyAppendixC,
                                lblConstantA,
                                uneConstantA,
                                lblConstantAUnit
                            }),
					    new ComponentControlSet(
                            "ConstantB",
                            new List<Control>
                            {
                                lblConstantB,
                                uneConstantB,
                                lblConstantBUnit,
                            }),
					    new ComponentControlSet(
                            "ConstantC",
                            new List<Control>
                            {
                                lblConstantC,
                                uneConstantC,
                                lblConstantCUnit
                            }),
					    new ComponentControlSet(
                            "NominalB",
                            new List<Control>
                            {
                                lblNominalB,
                                uneNominalB,
                                lblNominalBUnit
                            }),
					}
				},
			};
        }

        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            // Only the outer expandable group is listed; UpdateAll also hides it directly when the
            // generator has no auxiliary energy for heating.
            VisibilityGroupBoxControlContainer = new List<Control>
            {
                egbAuxiliaryEnergyCombi
            };
        }

        protected override void ComposeHighlightComponentControlContainer()
        {
            // Highlight sets hold labels and unit labels but not the editors; as with visibility,
            // ConstantA's set also includes the Appendix C group box.
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
			{
				{
					_bsAuxiliaryEnergyForHeating, new List<ComponentControlSet>
					{
                        new ComponentControlSet(
                            "Type",
                            new List<Control>
                            {
                                lblType
                            }),
					    new ComponentControlSet(
                            "AuxiliaryEnergyUse",
                            new List<Control>
                            {
                                lblAuxiliaryEnergyUse,
                                lblAuxiliaryEnergyUseUnit
                            }),
					    new ComponentControlSet(
                            "ConstantA",
                            new List<Control>
                            {
                                grpAuxiliaryEnergyAppendixC,
                                lblConstantA,
                                lblConstantAUnit
                            }),
					    new ComponentControlSet(
                            "ConstantB",
                            new List<Control>
                            {
                                lblConstantB,
                                lblConstantBUnit,
                            }),
					    new ComponentControlSet(
                            "ConstantC",
                            new List<Control>
                            {
                                lblConstantC,
                                lblConstantCUnit
                            }),
					    new ComponentControlSet(
                            "NominalB",
                            new List<Control>
                            {
                                lblNominalB,
                                lblNominalBUnit
                            }),
					}
				},
			};
        }

        #endregion Implemented Abstract Methods

        #region Event Handling

        public override void UpdateAll()
        {
            // Current is null when the binding source has no item, which the check below handles
            // by hiding the group.
            var auxiliaryEnergyForHeating = (AuxiliaryEnergyForHeating)_bsAuxiliaryEnergyForHeating.Current;
            // Example: an item whose GeneratorData.HasAuxiliaryEnergyForHeating is false takes the
            // else branch, so no per-property visibility rule is applied at all.
            if (auxiliaryEnergyForHeating != null && auxiliaryEnergyForHeating.GeneratorData.HasAuxiliaryEnergyForHeating)
            {
                PerformVisibilityComponentControlContainer();
                PerformVisibilityGroupBoxControlContainer();
            }
            else
            {
                // Hiding the outer group hides every nested field at once, whatever their own
                // visibility would otherwise be.
                egbAuxiliaryEnergyCombi.Visible = false;
            }
        }

        #endregion Event Handling

        #region Private Methods

        /// <summary>
        /// Provides combobox and comboeditor filling methods.
        /// </summary>
        private void FillComboBoxes()
        {
            // Loads the type combo from the AuxiliaryEnergyType enum with localized display text;
            // the selected value is bound to the Type property in ComposeBindingControlContainer.
            cmbType.BindLocalizedEnum(typeof(AuxiliaryEnergyType));
        }

        #endregion Private Methods
    }
}
