/*
 * Edits the persons data of the view's current object: power with its unit, summer and winter
 * clothing, activity, and the sensible and convective fractions. SetBindings binds the power,
 * clothing and activity editors to a child binding source taken from the view's source, and binds
 * the fraction editors straight to the view's source. UpdateControls shows or hides each row,
 * picks between the editable and the derived editor of each type-and-value pair, and colours the
 * labels, all by property name against module sets the presenter reports. It ends by fitting the
 * power editor to the selected unit. SetBindings must run before UpdateControls, because
 * UpdateControls reads the child source and the power editor's first binding.
 */
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;

using Gardavik.NuoGui.Presenters.GuiComponents.IhgView;
using Gardavik.NuoGui.Presenters.Library;

using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;

using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.ModelViewPresenter;

namespace Gardavik.NuoGui.Views.GuiComponents.IhgView
{
    public partial class IhgPersonsDataUserControl : BaseView, IIhgPersonsDataView
    {
        private readonly IhgPersonsDataPresenter _presenter;

        /// <summary>
        /// Created in SetBindings, not in the constructor, so it is null until SetBindings has run.
        /// </summary>
        private BindingSource _bsIhgPowerPersons;

        public IhgPersonsDataUserControl(ComponentInputModeType viewInputMode, BindingSource bindingSource)
            : base(viewInputMode, bindingSource)
        {
            // Builds the controls first, so every control already exists when the presenter is
            // handed this view.
            InitializeComponent();

            _presenter = new IhgPersonsDataPresenter(this);
        }

        /// <summary>
        /// Sets the input mask and range of the power editor from the unit the presenter reports.
        /// For example, persons per m² allow 0.001 to 9.999, while watts allow whole numbers from 0 to
        /// 999.
        /// </summary>
        private void PowerUnitFormats()
        {
            switch (_presenter.IhgPowerPersonsUnit)
            {
                case IhgPowerPersonsUnit.Watt:
                    unePower.MaskInput = "nnn";
                    unePower.MaxValue = 999;
                    unePower.MinValue = 0;
                    break;
                case IhgPowerPersonsUnit.PersonsPerMeter2:
                    unePower.MaskInput = "n.nnn";
                    unePower.MaxValue = 9.999;
                    unePower.MinValue = 0.001;
                    break;
                case IhgPowerPersonsUnit.Meter2PerPerson:
                    unePower.MaskInput = "nnn.n";
                    unePower.MaxValue = 999.9;
                    unePower.MinValue = 0.1;
                    break;

                default:
                    unePower.MaskInput = "nnnnn.n";
                    unePower.MaxValue = 99999.9;
                    unePower.MinValue = 0d;
                    break;
            }

            // Re-reads the bound Power value so the editor shows it under the new mask and range.
            // Index 0 is the Power binding, the only one SetBindings adds to this editor, so
            // calling this before SetBindings throws.
            unePower.DataBindings[0].ReadValue();
        }

        protected sealed override void SetBindings()
        {
            // Power, clothing and activity bind through this child source on the "Ihg" member. The
            // fraction editors below bind to ViewBindingSource directly, so the two groups follow
            // different current objects.
            _bsIhgPowerPersons = new ChildBindingSource(ViewBindingSource, "Ihg");

            // ComboBoxes
            ControlsHelper.BindLocalizedEnum(cmbUnit, typeof(IhgPowerPersonsUnit));
            // Summer and winter combos get the same enum list.
            ControlsHelper.BindLocalizedEnum(cmbCloTypeSummer, typeof(ClothingType));
            ControlsHelper.BindLocalizedEnum(cmbCloTypeWinter, typeof(ClothingType));
            ControlsHelper.BindLocalizedEnum(cmbActivityType, typeof(ActivityType));
            
            // PowerPersons
            unePower.DataBindings.Add("Value", _bsIhgPowerPersons, "Power", true, DataSourceUpdateMode.OnPropertyChanged);
            
            // Every binding uses OnPropertyChanged, so each edit is written to the data object at
            // once rather than on validation.
            cmbUnit.DataBindings.Add("Value", _bsIhgPowerPersons, "Unit", true, DataSourceUpdateMode.OnPropertyChanged);

            cmbCloTypeSummer.DataBindings.Add("Value", _bsIhgPowerPersons, "CloTypeSummer", true, DataSourceUpdateMode.OnPropertyChanged);
            uneCloValueSummer.DataBindings.Add("Value", _bsIhgPowerPersons, "CloValueSummer", true, DataSourceUpdateMode.OnPropertyChanged);
            // The derived clothing value gets its own binding, so it refreshes whenever the data
            // object raises a change for that property.
            uneCloValueSummerBasedOnType.DataBindings.Add("Value", _bsIhgPowerPersons, "CloValueSummerBasedOnType", true, DataSourceUpdateMode.OnPropertyChanged);
            cmbCloTypeWinter.DataBindings.Add("Value", _bsIhgPowerPersons, "CloTypeWinter", true, DataSourceUpdateMode.OnPropertyChanged);
            uneCloValueWinter.DataBindings.Add("Value", _bsIhgPowerPersons, "CloValueWinter", true, DataSourceUpdateMode.OnPropertyChanged);
            uneCloValueWinterBasedOnType.DataBindings.Add("Value", _bsIhgPowerPersons, "CloValueWinterBasedOnType", true, DataSourceUpdateMode.OnPropertyChanged);
            
            cmbActivityType.DataBindings.Add("Value", _bsIhgPowerPersons, "ActivityType", true, DataSourceUpdateMode.OnPropertyChanged);
            uneActivityValue.DataBindings.Add("Value", _bsIhgPowerPersons, "ActivityValue", true, DataSourceUpdateMode.OnPropertyChanged);
            // The metabolism value derived from the activity shares the activity row with the
            // editable value; UpdateControls keeps only one of them visible.
            uneMetabolismBasedOnActivity.DataBindings.Add("Value", _bsIhgPowerPersons, "MetabolismBasedOnActivity", true, DataSourceUpdateMode.OnPropertyChanged);

            // SensibleFraction
            cmbHasDefaultSensibleFraction.DataBindings.Add("Value", ViewBindingSource, "HasDefaultSensibleFraction", true, DataSourceUpdateMode.OnPropertyChanged);
            // A per-property visibility check in UpdateControls can leave this editor shown but
            // disabled.
            uneSensibleFraction.DataBindings.Add("Value", ViewBindingSource, "SensibleFraction", true, DataSourceUpdateMode.OnPropertyChanged);
            
            // ConvectiveFraction
            cmbHasDefaultConvectiveFraction.DataBindings.Add("Value", ViewBindingSource, "HasDefaultConvectiveFraction", true, DataSourceUpdateMode.OnPropertyChanged);
            uneConvectiveFraction.DataBindings.Add("Value", ViewBindingSource, "ConvectiveFraction", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public override void UpdateControls()
        {
            IhgPersonsData ihgPowerPersonsData = IhgPeronsData;

            // A null current item hides the whole table and skips every later step, including the
            // power-unit formatting.
            var powerPersons = (IhgPowerPersons)_bsIhgPowerPersons.Current;
            if (powerPersons == null)
            {
                tblPowerPersons.Visible = false;

                return;
            }

            tblPowerPersons.Visible = true;

            // Get the module information.
            CalculationModuleType highlightedAndLicensedModules = _presenter.HighlightedAndLicensedModules;
            // Used modules decide visibility below; highlighted modules decide label colours.
            CalculationModuleType usedAndLicensedModules = _presenter.UsedAndLicensedModules;

            SuspendLayout();

            // PowerPersons
            bool isVisible = IsVisible(powerPersons, "Power", usedAndLicensedModules);
            lblPower.Visible = isVisible;
            unePower.Visible = isVisible;
            // The unit combo shares the power row's visibility.
            cmbUnit.Visible = isVisible;

            // Clo - Summer
            isVisible = IsVisible(powerPersons, "CloTypeSummer", usedAndLicensedModules);
            lblCloSummer.Visible = isVisible;
            cmbCloTypeSummer.Visible = isVisible;
            // The whole clothing row hangs on the type property; the value property is checked
            // separately next.
            lblCloSummerUnit.Visible = isVisible;

            isVisible = IsVisible(powerPersons, "CloValueSummer", usedAndLicensedModules);
            // When the clothing type is UserDefined, the editable value field is shown. For any other
            // type, only the value derived from the type is shown, so exactly one of the pair is
            // visible.
            var isBasedOnType = _presenter.CloTypeSummer == ClothingType.UserDefined;
            uneCloValueSummer.Visible = isVisible && isBasedOnType;
            // If the value property is hidden, both editors are hidden whatever the type. For
            // example, UserDefined with the value visible shows only uneCloValueSummer.
            uneCloValueSummerBasedOnType.Visible = isVisible && !isBasedOnType;
           
            // Clo - Winter
            isVisible = IsVisible(powerPersons, "CloTypeWinter", usedAndLicensedModules);
            lblCloWinter.Visible = isVisible;
            cmbCloTypeWinter.Visible = isVisible;
            lblCloWinterUnit.Visible = isVisible;

            isVisible = IsVisible(powerPersons, "CloValueWinter", usedAndLicensedModules);
            isBasedOnType = _presenter.CloTypeWinter == ClothingType.UserDefined;
            uneCloValueWinter.Visible = isVisible && isBasedOnType;
            // Same rule as summer: UserDefined with a visible value shows only uneCloValueWinter,
            // any other type shows only the derived editor.
            uneCloValueWinterBasedOnType.Visible = isVisible && !isBasedOnType;
            

            // Activity
            isVisible = IsVisible(powerPersons, "ActivityType", usedAndLicensedModules);
            lblActivity.Visible = isVisible;
            cmbActivityType.Visible = isVisible;
            // This is overwritten a few lines below, where the activity value visibility also
            // takes the activity type into account.
            uneActivityValue.Visible = isVisible; 
            lblActivityUnit.Visible = isVisible;

            isVisible = IsVisible(powerPersons, "ActivityValue", usedAndLicensedModules);
            // The same rule applies to activity: UserDefined shows the editable activity value, and any
            // other type shows the metabolism derived from the activity.
            isBasedOnType = _presenter.ActivityType == ActivityType.UserDefined;
            uneActivityValue.Visible = isVisible && isBasedOnType;
            // The unit label stays tied to the type row, so it can show while both value editors
            // are hidden.
            uneMetabolismBasedOnActivity.Visible = isVisible && !isBasedOnType; 
            
            // SensibleFraction
            isVisible = IsVisible(ihgPowerPersonsData, "HasDefaultSensibleFraction", usedAndLicensedModules);
            lblSensibleFraction.Visible = isVisible;
            cmbHasDefaultSensibleFraction.Visible = isVisible;
            uneSensibleFraction.Visible = isVisible;
            // Visibility follows the default-choice property, but enabling follows the fraction
            // property itself, so the value can stay visible yet read-only.
            uneSensibleFraction.Enabled = IsVisible(ihgPowerPersonsData, "SensibleFraction", usedAndLicensedModules);
            lblSensibleFractionUnit.Visible = isVisible;
            
            // ConvectiveFraction
            isVisible = IsVisible(ihgPowerPersonsData, "HasDefaultConvectiveFraction", usedAndLicensedModules);
            lblConvectiveFraction.Visible = isVisible;
            cmbHasDefaultConvectiveFraction.Visible = isVisible;
            uneConvectiveFraction.Visible = isVisible;
            // Same split as the sensible fraction: shown with the row, enabled by its own
            // property.
            uneConvectiveFraction.Enabled = IsVisible(ihgPowerPersonsData, "ConvectiveFraction", usedAndLicensedModules);
            lblConvectiveFractionUnit.Visible = isVisible;

           
            // Highlighting
            lblPower.Appearance.ForeColor = TextColor(powerPersons, "Power", highlightedAndLicensedModules);

            var foreColor = TextColor(powerPersons, "CloTypeSummer", highlightedAndLicensedModules);
            lblCloSummer.Appearance.ForeColor = foreColor;
            lblCloSummerUnit.Appearance.ForeColor = foreColor;

            foreColor = TextColor(powerPersons, "CloTypeWinter", highlightedAndLicensedModules);
            lblCloWinter.Appearance.ForeColor = foreColor;
            lblCloWinterUnit.Appearance.ForeColor = foreColor;

            foreColor = TextColor(powerPersons, "ActivityType", highlightedAndLicensedModules);
            lblActivity.Appearance.ForeColor = foreColor;
            lblActivityUnit.Appearance.ForeColor = foreColor;

            foreColor = TextColor(ihgPowerPersonsData, "HasDefaultSensibleFraction", highlightedAndLicensedModules);
            lblSensibleFraction.Appearance.ForeColor = foreColor;
            lblSensibleFractionUnit.Appearance.ForeColor = foreColor;

            foreColor = TextColor(ihgPowerPersonsData, "HasDefaultConvectiveFraction", highlightedAndLicensedModules);
            lblConvectiveFraction.Appearance.ForeColor = foreColor;
            lblConvectiveFractionUnit.Appearance.ForeColor = foreColor;

            AutoSize = false;
            // Switching AutoSize off and on makes the control size itself again after rows were
            // shown or hidden above.
            AutoSize = true;

            // Runs after visibility is set and while layout is still suspended, so mask and range
            // changes join the same layout pass.
            PowerUnitFormats();

            ResumeLayout();
        }

        public IhgPersonsData IhgPeronsData
        {
            // Null when the source has no current item. An object of another type makes the cast
            // throw.
            get { return (IhgPersonsData)ViewBindingSource.Current; }
        }
    }
}
