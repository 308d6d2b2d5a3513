/*
 * Edits domestic hot water emission settings by binding checkboxes, drop-downs and numeric editors
 * to data members of the current binding-source item. In Real mode every member path starts with
 * "ActualData" and the item is an Aspect; in other modes it starts with "Data" and the item is an
 * EmissionDhwTemplate. The constructors create the presenter and set the source, Init then fills
 * the drop-downs and attaches the bindings, and UpdateControls later reads
 * ViewBindingSource.Current to show or hide the distribution link. SetDistributionDhw supplies the
 * list that link chooses from.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;

using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.EmissionDhwView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.ControlBinding;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.EmissionDhwView
{
    public partial class EmissionDhwUserControl : ViewComponentBase, IEmissionDhwView
    {
        #region Constructor and Setup
        /// <summary>
        /// CreatePresenter has to run before SetSource here, because the non-Real branch reads
        /// TemplateList from the presenter it creates.
        /// </summary>
        public EmissionDhwUserControl(ComponentInputModeType inputMode) :
            base(inputMode, null)
        {
            InitializeComponent();

            CreatePresenter();
            SetTitle();

            if (ViewInputMode == ComponentInputModeType.Real)
            {
                SetSource(typeof(Aspect<EmissionDhwData, EmissionDhwTemplate>));
            }
            else
            {
                SetSource(((EmissionDhwPresenter)ViewPresenter).TemplateList);
            }
        }

        /// <summary>
        /// Author mode always applies here, and the caller's binding source is passed to the base
        /// class, so SetSource is not called.
        /// </summary>
        public EmissionDhwUserControl(BindingSource bindingSource) :
            base(ComponentInputModeType.Author, bindingSource)
        {
            InitializeComponent();

            CreatePresenter();
            SetTitle();
        }

        /// <summary>
        /// The components container holds the flow layout manager created in InitializeComponent,
        /// so disposing it also releases that manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the member path from the input mode, so Real gives "ActualData.Distribution" and
        /// other modes give "Data.Distribution". The link's key and mode are assigned before the
        /// call that sets its items and binding.
        /// </summary>
        public void SetDistributionDhw(IEnumerable<DistributionDhw> distributionDhwLibraryItems)
        {
            var path = (ViewInputMode == ComponentInputModeType.Real ? "ActualData" : "Data") + ".Distribution";
            lnk2DistributionDhw.Key = "DistributionDhw";
            lnk2DistributionDhw.ComponentInputModeType = ViewInputMode;
            lnk2DistributionDhw.SetListItemsAndBinding(distributionDhwLibraryItems, ViewBindingSource, path);
        }

        /// <summary>
        /// The drop-downs get their enum lists before SetBindings attaches the data members, so the
        /// lists are in place when binding starts.
        /// </summary>
        public override void Init()
        {
            base.Init();

            InitializeControls();
            SetBindings();
        }

        /// <summary>
        /// Layout is suspended on this control and its children while visibility and colour change,
        /// and ResumeLayout(true) then runs a single layout pass.
        /// </summary>
        protected override void UpdateControls()
        {
            base.UpdateControls();

            SuspendLayout();
            ControlsHelper.SuspendLayoutChildren(Controls);

            // The cast depends on the mode: in Real mode Current must be an Aspect and ActualData
            // is read; otherwise it must be a template and Data is read. An item of any other type
            // throws InvalidCastException.
            var data = ViewInputMode == ComponentInputModeType.Real
                    ? ((Aspect<EmissionDhwData, EmissionDhwTemplate>)ViewBindingSource.Current).ActualData
                    : ((EmissionDhwTemplate)ViewBindingSource.Current).Data;

            // The label and the link share one visibility result for the "Distribution" member, so
            // they always appear or vanish together. The label colour is worked out separately
            // from the highlighted module set.
            var isVisible = IsVisible(data, "Distribution", ViewPresenter.LicensedAndUsedNativeModules);
            lnk2DistributionDhw.Visible = isVisible;
            lblDistribution.Visible = isVisible;
            lblDistribution.Appearance.ForeColor = TextColor(data, "Distribution", ViewPresenter.LicensedAndUsedAndHighlightedNativeModules);

            ControlsHelper.ResumeLayoutChildren(Controls);
            ResumeLayout(true);
        }

        private void SetTitle()
        {
            Title = EmissionDhwUserControlResources.Title;
        }

        #region Helpers

        /// <summary>
        /// In design mode no services are resolved and ViewPresenter stays unset, which lets the
        /// designer open the control without a service container.
        /// </summary>
        private void CreatePresenter()
        {
            if (!OperationInfoBase.IsInDesignMode)
            {
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                var licenseProvider = Gardavik.Elements.Common.ServiceLocator.Container.Resolve<NuoGui.DomainModel.Interfaces.LicenseProvider>();
                ViewPresenter = new EmissionDhwPresenter(this, projectManager, pluginModuleInfoContainer, licenseProvider);
            }
        }

        /// <summary>
        /// Each drop-down is filled from one enum type, and all three were set to DropDownList
        /// style in the designer, so only listed values can be chosen.
        /// </summary>
        private void InitializeControls()
        {
            ControlsHelper.BindLocalizedEnum(cmbEmissionEfficiencyMethodResidential, typeof(DhwEmissionEfficiencyMethodResidential));
            ControlsHelper.BindLocalizedEnum(cmbEmissionPipesInternalDiameter, typeof(DhwEmissionPipesInternalDiameter));
            ControlsHelper.BindLocalizedEnum(cmbConnectionType, typeof(ShowerHeatRecoveryConnectionType));
        }

        /// <summary>
        /// Shower-heat-recovery paths are nested one level deeper. In Real mode, for example,
        /// connectionType becomes "ActualData.ShowerHeatRecovery.ConnectionType".
        /// </summary>
        private void SetBindings()
        {
            var prefix = ViewInputMode == ComponentInputModeType.Real ? "ActualData" : "Data";
            var usedForBathroom = prefix + ".UsedForBathroom";
            var usedForKitchen = prefix + ".UsedForKitchen";
            var emissionEfficiencyMethodResidential = prefix + ".EmissionEfficiencyMethodResidential";
            var emissionPipesInternalDiameter = prefix + ".EmissionPipesInternalDiameter";
            var emissionPipesLengthKitchen = prefix + ".EmissionPipesLengthKitchen";
            var emissionPipesLengthBathroom = prefix + ".EmissionPipesLengthBathroom";
            var maxEmissionPipesLengthIsSmallNonResidential = prefix + ".MaxEmissionPipesLengthIsSmallNonResidential";
            var hasShowerHeatRecovery = prefix + ".HasShowerHeatRecovery";
            var showerHeatRecovery = prefix + ".ShowerHeatRecovery";
            var connectionType = showerHeatRecovery + ".ConnectionType";
            var hasUserDefinedEfficiency = showerHeatRecovery + ".HasUserDefinedEfficiency";
            var userDefinedEfficiency = showerHeatRecovery + ".UserDefinedEfficiency";

            // The tree mirrors the three group boxes, and each inner set groups a label with its
            // editor and, where present, its unit label. The description fields bind to unprefixed
            // members ("Name", "Description", "Colour"), and the description group also receives
            // whether the mode is Real.
            ViewControlContainer.Set =
                new ControlSet(

                    new ControlSet(egbDescription, ViewInputMode == ComponentInputModeType.Real,

                        new ControlSet(new ControlInfo(lblName),
                                       new ControlInfo(txtName, "Name")),

                        new ControlSet(new ControlInfo(lblDescription),
                                       new ControlInfo(txtDescription, "Description")),

                        new ControlSet(new ControlInfo(lblVisualisation),
                                       new ControlInfo(colVisualisation, "Colour"))),

                    new ControlSet(egbOutTapPipes,

                        new ControlSet(lblHousing,

                            new ControlSet(new ControlInfo(lblApplication),
                                            new ControlInfo(chkUsedForBathroom, usedForBathroom)),

                            new ControlSet(new ControlInfo(chkUsedForKitchen, usedForKitchen)),

                            new ControlSet(new ControlInfo(lblEmissionEfficiencyMethodResidential),
                                            new ControlInfo(cmbEmissionEfficiencyMethodResidential, emissionEfficiencyMethodResidential)),

                            new ControlSet(new ControlInfo(lblEmissionPipesInternalDiameter),
                                            new ControlInfo(cmbEmissionPipesInternalDiameter, emissionPipesInternalDiameter)),

                            new ControlSet(new ControlInfo(lblEmissionPipesLengthBathroom),
                                            new ControlInfo(uneEmissionPipesLengthBathroom, emissionPipesLengthBathroom),
                                            new ControlInfo(lblEmissionPipesLengthBathroomUnit)),

                            new ControlSet(new ControlInfo(lblEmissionPipesLengthKitchen),
                                            new ControlInfo(uneEmissionPipesLengthKitchen, emissionPipesLengthKitchen),
                                            new ControlInfo(lblEmissionPipesLengthKitchenUnit))),

                        new ControlSet(lblUtility,

                            new ControlSet(new ControlInfo(chkMaxEmissionPipesLengthIsSmallNonResidential, maxEmissionPipesLengthIsSmallNonResidential)))),

                    new ControlSet(egbDoucheWTW,

                        new ControlSet(new ControlInfo(chkHasShowerHeatRecovery, hasShowerHeatRecovery)),

                        new ControlSet(new ControlInfo(chkHasUserDefinedEfficiency, hasUserDefinedEfficiency)),
                        new ControlSet(new ControlInfo(uneUserDefinedEfficiency, userDefinedEfficiency),
                                       new ControlInfo(lblUserDefinedEfficiency)),

                        new ControlSet(new ControlInfo(lblConnectionType),
                                       new ControlInfo(cmbConnectionType, connectionType)))
                );
        }

        #endregion Helpers
        #endregion Constructor and Setup
    }
}
