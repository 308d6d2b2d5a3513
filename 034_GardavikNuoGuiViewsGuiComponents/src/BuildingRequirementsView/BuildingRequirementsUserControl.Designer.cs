namespace Gardavik.NuoGui.Views.GuiComponents.BuildingRequirementsView
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
    using Gardavik.NuoGui.Presenters.GuiComponents.BuildingRequirementsView;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;
    using Gardavik.NuoGui.Views.Library;
    using Gardavik.NuoGui.Views.Library.BaseClasses;
    using Gardavik.NuoGui.Views.Library.ControlBinding;

    partial class BuildingRequirementsUserControl
    {
        private void SetBindings()
        {
            var dataPath = this.ViewInputMode != ComponentInputModeType.Template ? "Data" : "ActualData";
            var conditionsPath = dataPath + ".Conditions";
            var hasOpenableWindowsPath = conditionsPath + ".HasOpenableWindows";
            var facadeDistributionTypePath = conditionsPath + ".FacadeDistributionType";
            var heatGenerationPath = conditionsPath + ".HeatGenerationType";
            var certaintyClassTypePath = conditionsPath + ".CertaintyClass";
            var groundLevelWindBoundaryConditionsModelPath = conditionsPath + ".GroundLevelBoundaryConditions";
            var groundHeatConductionPath = groundLevelWindBoundaryConditionsModelPath + ".GroundHeatConduction";
            var groundHeatConductionTypePath = groundHeatConductionPath + ".Type";
            var groundHeatConductionTemperaturePath = groundHeatConductionPath + ".GroundTemperature";
            var groundHeatConductivityPath = groundHeatConductionPath + ".GroundHeatConductivity";
            var groundWaterLevelPath = groundHeatConductionPath + ".GroundWaterLevel";
            var equivalentUFloorOnGroundPath = groundHeatConductionPath + ".EquivalentUFloorOnGround";
            var meetsBuildingDecreePath = conditionsPath + ".MeetsBuildingDecree";
            var yearOfBuildingDecreePath = conditionsPath + ".YearOfBuildingDecree";
            var checkMinimumRequirementsBuildingDecreePath = conditionsPath + ".CheckMinimumRequirementsBuildingDecree";
            var buildingShapeTypePath = conditionsPath + ".BuildingShapeType";
            var buildingWithHoodTypePath = conditionsPath + ".BuildingWithHoodType";
            var buildingWithoutHoodTypePath = conditionsPath + ".BuildingWithoutHoodType";
            var multiStoreyBuildingTypePath = conditionsPath + ".MultiStoreyBuildingType";
            var facadeTypePath = conditionsPath + ".FacadeType";
            var residentialTypeSingleStoreyPath = conditionsPath + ".ResidentialTypeSingleStorey";
            var numberOfApartmentsPath = conditionsPath + ".NumberOfApartments";
            var numberOfNeighboringApartmentsPath = conditionsPath + ".NumberOfNeighboringApartments";
            var buildTypePath = conditionsPath + ".BuildType";
            var floorConstructionMassTypePath = conditionsPath + ".FloorConstructionMassType";
            var requirementsPath = dataPath + ".Requirements";
            var hasEnergyPerformanceRequirementPath = requirementsPath + ".HasEnergyPerformanceRequirement";
            var energyPerformanceRequirementPath = requirementsPath + ".EnergyPerformanceRequirement";
            var energyPerformanceAssessmentPath = energyPerformanceRequirementPath + ".Type";
            var energyLabelLowerLimitPath = energyPerformanceRequirementPath + ".EnergyLabelLowerLimit";
            var epcMaximumPath = energyPerformanceRequirementPath + ".EpcMaximum";
            var heatContentBuildingBasedOnFlatRatePath = conditionsPath + ".HeatContentBuildingBasedOnFlatRate";
            var thermalMassTypePath = conditionsPath + ".ThermalMassType";
            var buildingKindPath = conditionsPath + ".BuildingKind";
            var qv10TypePath = conditionsPath + ".Qv10Type";
            var measuredQv10Path = conditionsPath + ".MeasuredQv10";
            var specificQv10Path = conditionsPath + ".SpecificQv10";
            var hasHigherDesignIndoorTemperaturesPath = conditionsPath + ".HasHigherDesignIndoorTemperatures";
            var hasBoxShapePath = conditionsPath + ".HasBoxShape";
            var volumeExceedsTenThousandSquareMetersPath = conditionsPath + ".VolumeExceedsTenThousandSquareMeters";
            var hasSkylightsOrFireDampersPath = conditionsPath + ".HasSkylightsOrFireDampers";
            var hasOppositeDoorsPath = conditionsPath + ".HasOppositeDoors";
            var isNotStonyPath = conditionsPath + ".IsNotStony";

            this.ViewControlContainer.Set = new ControlSet(
                // General
                new ControlSet(
                    this.egbDescription, // Filler
                    this.ViewInputMode == ComponentInputModeType.Template,
                    new ControlSet(
                        new ControlInfo(this.lblName),
                        new ControlInfo(this.txtName, "Name")),
                    new ControlSet(
                        new ControlInfo(this.lblDescription),
                        new ControlInfo(this.txtDescription, "Description")),
                    new ControlSet(
                        new ControlInfo(this.lblVisualisation),
                        new ControlInfo(this.colVisualisation, "Colour"))),
                new ControlSet(
                    this.egbGeneral, // Filler
                    new ControlSet(
                        new ControlInfo(this.chkMeetsBuildingDecree, meetsBuildingDecreePath)),
                    new ControlSet(
                        new ControlInfo(this.cmbYearOfBuildingDecreeType, yearOfBuildingDecreePath)),
                    new ControlSet(
                        new ControlInfo(this.chkCheckMinimumRequirementsBuildingDecree, checkMinimumRequirementsBuildingDecreePath)),
                    new ControlSet(
                        new ControlInfo(this.lblBuildingShapeType),
                        new ControlInfo(this.cmbBuildingShapeType, buildingShapeTypePath)),
                    new ControlSet(
                        new ControlInfo(this.lblBuildingWithHoodType),
                        new ControlInfo(this.cmbBuildingWithHoodType, buildingWithHoodTypePath)),
                    new ControlSet(
                        new ControlInfo(this.lblBuildingWithoutHoodType),
                        new ControlInfo(this.cmbBuildingWithoutHoodType, buildingWithoutHoodTypePath)),
                    new ControlSet(
                        new ControlInfo(this.lblMultiStoreyBuildingType),
                        new ControlInfo(this.cmbMultiStoreyBuildingType, multiStoreyBuildingTypePath)),
                    new ControlSet(
                        new ControlInfo(this.lblFacadeType),
                        new ControlInfo(this.cmbFacadeType, facadeTypePath)),
                    new ControlSet(
                        new ControlInfo(this.lblHeatContentBuildingBasedOnFlatRate),
                        new ControlInfo(this.cmbHeatContentBuildingBasedOnFlatRate, heatContentBuildingBasedOnFlatRatePath)),
                     new ControlSet(
                        new ControlInfo(this.lblThermalMassType),
                        new ControlInfo(this.cmbThermalMassType, thermalMassTypePath)),
                     new ControlSet(
                        new ControlInfo(this.lblBuildingKind),
                        new ControlInfo(this.cmbBuildingKind, buildingKindPath)),
                    new ControlSet(
                        new ControlInfo(this.lblQv10Type),
                        new ControlInfo(this.cmbQv10Type, qv10TypePath)),
                    new ControlSet(
                        new ControlInfo(this.uneMeasuredQv10, measuredQv10Path),
                        new ControlInfo(this.lblMeasuredQv10Unit)),
                    new ControlSet(
                        new ControlInfo(this.uneSpecificQv10, specificQv10Path),
                        new ControlInfo(this.lblSpecificQv10Unit)),
                    new ControlSet(
                        this.lblGeneralHouses, // Filler
                        new ControlSet(
                            new ControlInfo(this.lblTransmissionLossClass),
                            new ControlInfo(this.cmbTransmissionLossClass, certaintyClassTypePath)),
                        new ControlSet(
                            new ControlInfo(this.lblFacadeDistributionType),
                            new ControlInfo(this.cmbFacadeDistributionType, facadeDistributionTypePath)),
                        new ControlSet(
                            new ControlInfo(this.lblResidentialTypeSingleStorey),
                            new ControlInfo(this.cmbResidentialTypeSingleStorey, residentialTypeSingleStoreyPath)),
                        new ControlSet(
                            new ControlInfo(this.lblNumberOfApartments),
                            new ControlInfo(this.uneNumberOfApartments, numberOfApartmentsPath),
                            new ControlInfo(this.lblNumberOfApartmentsUnit)),
                        new ControlSet(
                            new ControlInfo(this.lblNumberOfNeighboringApartments),
                            new ControlInfo(this.cmbNumberOfNeighboringApartments, numberOfNeighboringApartmentsPath)),
                        new ControlSet(
                            new ControlInfo(this.lblBuildType),
                            new ControlInfo(this.cmbBuildType, buildTypePath)),
                         new ControlSet(
                            new ControlInfo(this.chkHasHigherDesignIndoorTemperatures, hasHigherDesignIndoorTemperaturesPath))),
                    new ControlSet(
                        this.lblGeneralUtility, // Filler
                        new ControlSet(
                            new ControlInfo(this.chkHasOpenableWindows, hasOpenableWindowsPath)),
                        new ControlSet(
                            new ControlInfo(this.lblHeatGenerationType),
                            new ControlInfo(this.cmbHeatGenerationType, heatGenerationPath)),
                        new ControlSet(
                            new ControlInfo(this.lblFloorConstructionMassType),
                            new ControlInfo(this.cmbFloorConstructionMassType, floorConstructionMassTypePath))),
                    new ControlSet(
                        this.lblIndustry, // Filler
                        new ControlSet(
                            new ControlInfo(this.chkBoxShape, hasBoxShapePath)),
                        new ControlSet(
                            new ControlInfo(this.chkVolumeExceedsThreshold, volumeExceedsTenThousandSquareMetersPath)),
                        new ControlSet(
                            new ControlInfo(this.chkSkylights, hasSkylightsOrFireDampersPath)),
                        new ControlSet(
                            new ControlInfo(this.chkOppositeDoors, hasOppositeDoorsPath)),
                        new ControlSet(
                            new ControlInfo(this.chkIsNotStony, isNotStonyPath)))),
                new ControlSet(
                    this.egbHeatConduction, // Filler
                    new ControlSet(
                        new ControlInfo(this.lblHeatConductionTemperature),
                        new ControlInfo(this.cmbHeatConductionType, groundHeatConductionTypePath),
                        new ControlInfo(this.uneHeatConductionTemperature, groundHeatConductionTemperaturePath),
                        new ControlInfo(this.lblHeatConductionTemperatureUnit)),
                    new ControlSet(
                        RelevancyModeType.Visible,
                        new ControlInfo(this.lblHeatConduction),
                        new ControlInfo(this.uneHeatConduction, groundHeatConductivityPath),
                        new ControlInfo(this.lblHeatConductionUnit)),
                    new ControlSet(
                        new ControlInfo(this.lblGroundWaterLevel),
                        new ControlInfo(this.cmbGroundWaterLevel, groundWaterLevelPath)),
                    new ControlSet(
                        new ControlInfo(this.lblEquivalentUFloorOnGround),
                        new ControlInfo(this.uneEquivalentUFloorOnGround, equivalentUFloorOnGroundPath),
                        new ControlInfo(this.lblEquivalentUFloorOnGroundUnit))),
                new ControlSet(
                    this.egbRequirements, // Filler
                    new ControlSet(
                        new ControlInfo(this.chkEnergyPerformance, hasEnergyPerformanceRequirementPath)),
                    new ControlSet(
                        new ControlInfo(this.cmbEnergyPerformance, energyPerformanceAssessmentPath)),
                    new ControlSet(
                        new ControlInfo(this.uneEnergyPerformance, epcMaximumPath)),
                    new ControlSet(
                        new ControlInfo(this.cmbEnergyPerformanceLabel, energyLabelLowerLimitPath))));


            this.cmbHeatConductionType.DataBindings[0].BindingComplete += this.BuildingRequirementsUserControlBindingComplete;
        }

        private void BuildingRequirementsUserControlBindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // When first loading the view, there is a problem calculation the heat conduction temperature in the view
            // This work around fixes this problem
            if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate &&
                this.uneHeatConduction.DataBindings.Count > 0)
            {
                this.uneHeatConduction.DataBindings[0].ReadValue();
            }
        }

        private BuildingRequirementsViewPresenter ViewPresenter
        {
            get { return (BuildingRequirementsViewPresenter)base.ViewPresenter; }
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();

            this.SuspendLayout();
            ControlsHelper.SuspendLayoutChildren(this.Controls);

            bool isStkModuleAvailable = this.ViewPresenter.ModuleIsLicensedAndUsed(CalculationModuleType.HeatLossCalculation);
            HeatLossCalculationMethod method = ViewPresenter.GetHeatLossCalculationMethod();
            bool isResidentialExposedDataUsed = this.ViewPresenter.ExposedDataIsUsed(ExposedDataType.Building);

            // General
            this.lblGeneralUtility.Visible = isStkModuleAvailable;
            this.lblIndustry.Visible = isStkModuleAvailable;
            if (isStkModuleAvailable)
            {
                if (method != HeatLossCalculationMethod.Method2012)
                {
                    this.cmbYearOfBuildingDecreeType.Visible = false;
                    this.lblEquivalentUFloorOnGround.Visible = false;
                    this.uneEquivalentUFloorOnGround.Visible = false;
                    this.lblEquivalentUFloorOnGroundUnit.Visible = false;
                }

                if (method == HeatLossCalculationMethod.Method2012)
                {
                    this.lblFacadeType.Visible = false;
                    this.cmbFacadeType.Visible = false;
                }

                if (method == HeatLossCalculationMethod.Method2012)
                {
                    this.lblHeatContentBuildingBasedOnFlatRate.Visible = false;
                    this.cmbHeatContentBuildingBasedOnFlatRate.Visible = false;
                    this.lblThermalMassType.Visible = false;
                    this.cmbThermalMassType.Visible = false;
                    this.lblBuildingKind.Visible = false;
                    this.cmbBuildingKind.Visible = false;
                }
                else
                {
                    this.chkHasOpenableWindows.Visible = false;
                }
                if (method != HeatLossCalculationMethod.Method2017)
                {
                    this.chkHasHigherDesignIndoorTemperatures.Visible = false;
                }

                if (method == HeatLossCalculationMethod.Method2012 || method == HeatLossCalculationMethod.Method2017)
                {
                    this.lblQv10Type.Visible = false;
                    this.cmbQv10Type.Visible = false;
                    this.uneMeasuredQv10.Visible = false;
                    this.lblMeasuredQv10Unit.Visible = false;
                    this.uneSpecificQv10.Visible = false;
                    this.lblSpecificQv10Unit.Visible = false;
                    this.lblIndustry.Visible = false;
                    this.chkBoxShape.Visible = false;
                    this.chkVolumeExceedsThreshold.Visible = false;
                    this.chkSkylights.Visible = false;
                    this.chkOppositeDoors.Visible = false;
                    this.chkIsNotStony.Visible = false;
                }
                else
                {
                    this.lblTransmissionLossClass.Visible = false;
                    this.cmbTransmissionLossClass.Visible = false;
                }

                if (method == HeatLossCalculationMethod.Method2023)
                {
                    this.chkCheckMinimumRequirementsBuildingDecree.Visible = true;
                }

                if (method == HeatLossCalculationMethod.Method2023)
                {
                    this.lblNumberOfNeighboringApartments.Visible = false;
                    this.cmbNumberOfNeighboringApartments.Visible = false;
                    this.lblFacadeDistributionType.Visible = false;
                    this.cmbFacadeDistributionType.Visible = false;
                }
            }

            this.lblGeneralHouses.Visible = (
                isStkModuleAvailable && method != HeatLossCalculationMethod.Method2023) || (
                isResidentialExposedDataUsed && this.cmbResidentialTypeSingleStorey.Visible);

            ControlsHelper.ResumeLayoutChildren(this.Controls);
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
