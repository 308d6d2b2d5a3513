namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using Gardavik.Elements.Common;
    using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Views.GuiComponents.Forms;
    using Gardavik.NuoGui.Views.Library.InheritedControls;

    /// <summary>Generation view class</summary>
    public partial class GenerationUserControl : BindingUserControl, IGenerationView
    {
        /// <summary>The minimum height for the generator grid list</summary>
        private const int MinimumGeneratorGridListHeight = 50;

        /// <summary>The binding source generation</summary>
        private readonly BindingSource _bsGeneration;

        /// <summary>Binding source for Generation Data</summary>
        private BindingSource _bsGenerationData;

        /// <summary>Binding source for all Generators</summary>
        private BindingSource _bsGenerators;

        /// <summary>Binding source for Generator Power</summary>
        private BindingSource _bsGeneratorPower;

        /// <summary>Binding source for Heat Generator Data</summary>
        private BindingSource _bsHeatGeneratorData;

        /// <summary>Binding source for Boiler Heat</summary>
        private BindingSource _bsBoilerHeat;

        /// <summary>Binding source for Auxiliary Energy Heat</summary>
        private BindingSource _bsAuxiliaryEnergyHeat;

        /// <summary>Binding source for Solar Boiler Heat</summary>
        private BindingSource _bsSolarBoilerHeat;

        /// <summary>Binding source for Auxiliary Energy Solar Boiler Heat</summary>
        private BindingSource _bsAuxiliaryEnergySolarBoilerHeat;

        /// <summary>Binding source for Combined Heat Power Heat</summary>
        private BindingSource _bsCombinedHeatPowerHeat;

        /// <summary>Binding source for Heat Pump Heat</summary>
        private BindingSource _bsHeatPumpHeat;

        /// <summary>Binding source for Storage Tank Heat</summary>
        private BindingSource _bsStorageTankHeat;

        /// <summary>Binding source for CoolGenerator Data</summary>
        private BindingSource _bsColdGeneratorData;

        /// <summary>Binding source for CompressionChiller</summary>
        private BindingSource _bsCompressionChiller;

        /// <summary>Binding source for AbsorptionChiller</summary>
        private BindingSource _bsAbsorptionChiller;

        /// <summary>Binding source for Storage Tank Cold</summary>
        private BindingSource _bsColdStorage;

        /// <summary>Binding source for Dhw Generator Data</summary>
        private BindingSource _bsDhwGeneratorData;

        /// <summary>Binding source for Boiler Dhw</summary>
        private BindingSource _bsBoilerDhw;

        /// <summary>Binding source for Dhw Gas Boiler Dhw</summary>
        private BindingSource _bsDhwGasBoilerDhw;

        /// <summary>Binding source for Solar Boiler Dhw</summary>
        private BindingSource _bsSolarBoilerDhw;

        /// <summary>Binding source for Auxiliary Energy Solar Boiler Dhw</summary>
        private BindingSource _bsAuxiliaryEnergySolarBoilerDhw;

        /// <summary>Binding source for Combined Heat Power Dhw</summary>
        private BindingSource _bsCombinedHeatPowerDhw;

        /// <summary>Binding source for Direct CollectiveDhw Dhw</summary>
        private BindingSource _bsDirectCollectiveDhw;

        /// <summary>Binding source for Heat Pump Dhw</summary>
        private BindingSource _bsHeatPumpDhw;

        /// <summary>Binding source for Indirect CollectiveDhw Dhw</summary>
        private BindingSource _bsIndirectCollectiveDhw;

        /// <summary>Binding source for Storage Tank BiomassDhw</summary>
        private BindingSource _bsStorageTankBiomassDhw;

        /// <summary>Binding source for Storage Tank Dhw</summary>
        private BindingSource _bsStorageTankDhw;

        /// <summary>Binding source for Combi Generator Data</summary>
        private BindingSource _bsCombiGeneratorData;

        /// <summary>Binding source for Boiler Combi</summary>
        private BindingSource _bsBoilerCombi;

        /// <summary>Binding source for Dhw Gas Boiler Combi</summary>
        private BindingSource _bsDhwGasBoilerCombi;

        /// <summary>Binding source for Auxiliary Energy Combi</summary>
        private BindingSource _bsAuxiliaryEnergyCombi;

        /// <summary>Binding source for Solar Boiler Combi</summary>
        private BindingSource _bsSolarBoilerCombi;

        /// <summary>Binding source for Auxiliary Energy Solar Boiler Combi</summary>
        private BindingSource _bsAuxiliaryEnergySolarBoilerCombi;

        /// <summary>Binding source for Combined Heat Power Combi</summary>
        private BindingSource _bsCombinedHeatPowerCombi;

        /// <summary>Binding source for Heat Pump Combi</summary>
        private BindingSource _bsHeatPumpCombi;

        /// <summary>Binding source for Boiler Data Combi</summary>
        private BindingSource _bsBoilerDataCombi;

        /// <summary>Binding source for Storage Tank BiomassCombi</summary>
        private BindingSource _bsStorageTankBiomassCombi;

        /// <summary>Binding source for Storage Tank Combi</summary>
        private BindingSource _bsStorageTankCombi;

        /// <summary>Grid list user control for the Generators</summary>
        private GeneratorGridListUserControl _grdGenerators;

        /// <summary>Generator power user control.</summary>
        private GeneratorPowerUserControl _generatorPower;

        /// <summary>Auxiliary energy heat user control.</summary>
        private AuxiliaryEnergyForHeatingUserControl _auxiliaryEnergyHeat;

        /// <summary>Auxiliary energy combi user control.</summary>
        private AuxiliaryEnergyForHeatingUserControl _auxiliaryEnergyCombi;

        /// <summary>Auxiliary energy solar boiler heat user control.</summary>
        private AuxiliaryEnergySolarBoilerUserControl _auxiliaryEnergySolarBoilerHeat;

        /// <summary>Auxiliary energy solar boiler dhw user control.</summary>
        private AuxiliaryEnergySolarBoilerUserControl _auxiliaryEnergySolarBoilerDhw;

        /// <summary>Auxiliary energy solar boiler combi user control.</summary>
        private AuxiliaryEnergySolarBoilerUserControl _auxiliaryEnergySolarBoilerCombi;

        /// <summary>CombinedHeatPowerUserControl for the CHP Heat</summary>
        private CombinedHeatPowerUserControl _combinedHeatPowerHeat;

        /// <summary>CombinedHeatPowerUserControl for the CHP Dhw</summary>
        private CombinedHeatPowerUserControl _combinedHeatPowerDhw;

        /// <summary>CombinedHeatPowerUserControl for the CHP Combi</summary>
        private CombinedHeatPowerUserControl _combinedHeatPowerCombi;

        /// <summary>Direct DHW user controls</summary>
        private DirectCollectiveDhwBoilerUserControl _directCollectiveDhw;

        /// <summary>HeatPump user control for the Heat</summary>
        private HeatPumpUserControl _heatPumpHeat;

        /// <summary>HeatPump user control for the Dhw</summary>
        private HeatPumpUserControl _heatPumpDhw;

        /// <summary>HeatPump user control for the Combi</summary>
        private HeatPumpUserControl _heatPumpCombi;

        /// <summary>Indirect dhw user controls</summary>
        private IndirectCollectiveDhwUserControl _indirectCollectiveDhw;

        /// <summary>Solar boiler user control for the Heat</summary>
        private SolarBoilerUserControl _solarBoilerHeat;

        /// <summary>Solar boiler user control for the Dhw</summary>
        private SolarBoilerUserControl _solarBoilerDhw;

        /// <summary>Solar boiler user control for the Combi</summary>
        private SolarBoilerUserControl _solarBoilerCombi;

        /// <summary>Storage Tank User control for the Biomass Dhw</summary>
        private StorageTankBiomassUserControl _storageTankBiomassDhw;

        /// <summary>Storage Tank User control for the Biomass Combi</summary>
        private StorageTankBiomassUserControl _storageTankBiomassCombi;

        /// <summary>Storage Tank User control for the Heat</summary>
        private StorageTankUserControl _storageTankHeat;

        /// <summary>Storage Tank User control for the Dhw</summary>
        private StorageTankUserControl _storageTankDhw;

        /// <summary>Storage Tank User control for the Combi</summary>
        private StorageTankUserControl _storageTankCombi;

        /// <summary>Required designer variable.</summary>
        private IContainer components = null;

        /// <summary>TableLayoutPanelExtended for the Generation Data</summary>
        private Library.InheritedControls.TableLayoutPanelExtended tblGenerationData;

        /// <summary>A group box for the description controls</summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbDescription;

        /// <summary>A panel where all description controls are contained.</summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpDescription;

        /// <summary>Table layout panel where the description fields are displayed on.</summary>
        private Library.InheritedControls.TableLayoutPanelExtended tblDescription;

        /// <summary>A text box control used to show/edit the description of a generation.</summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;

        /// <summary>A label for the description.</summary>
        private Infragistics.Win.Misc.UltraLabel lblDescription;

        /// <summary>A label for the name.</summary>
        private Infragistics.Win.Misc.UltraLabel lblName;

        /// <summary>A text box control used to show/edit the name of a generation.</summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;

        /// <summary>Label for the visualisation colour</summary>
        private Infragistics.Win.Misc.UltraLabel lblVisualisation;

        /// <summary>Control used to set the visualisation colour of a generation</summary>
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colVisualisation;

        /// <summary>Help provider.</summary>
        private HelpProvider helpProvider1;

        /// <summary>Expandable box for Generators</summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbGenerators;

        /// <summary>Content panel of the Generator expandable box</summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpGenerators;

        /// <summary>Ultra panel containing the splitter and the generators.</summary>
        private Infragistics.Win.Misc.UltraPanel pnlGenerators;

        /// <summary>Panel containing all the generator data</summary>
        private Infragistics.Win.Misc.UltraPanel pnlGeneratorsData;

        /// <summary>Generator Ultra splitter.</summary>
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter;

        /// <summary>Panel for all the Generators.</summary>
        private Infragistics.Win.Misc.UltraPanel pnlGeneratorsGridList;

        /// <summary>TableLayoutPanelExtended for the Generator data</summary>
        private Library.InheritedControls.TableLayoutPanelExtended tblGeneratorData;

        /// <summary>Expandable box for GeneratorTypes</summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbGeneratorType;

        /// <summary>Content panel of the GeneratorType expandable box</summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpGeneratorType;

        /// <summary>TableLayoutPanelExtended for the Generation Type</summary>
        private Library.InheritedControls.TableLayoutPanelExtended tblGenerationType;

        /// <summary>Control for the DhwBoilerType</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBoilerTypeDhw;

        /// <summary>Label for the DhwBoilerType</summary>
        private Infragistics.Win.Misc.UltraLabel lblBoilerTypeDhw;

        /// <summary>Control for the HasPilotFlameDhw</summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasPilotFlameDhw;

        /// <summary>Control for the TypeCombiGeneratorCollective</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTypeCombiGeneratorCollective;

        /// <summary>Label for the TypeCombiGeneratorCollective</summary>
        private Infragistics.Win.Misc.UltraLabel lblTypeCombiGeneratorCollective;

        /// <summary>Control for the Location</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLocation;

        /// <summary>Units for the ThermalConversionNumber</summary>
        private Infragistics.Win.Misc.UltraLabel lblThermalConversionNumberUnit;

        /// <summary>Label for the Location</summary>
        private Infragistics.Win.Misc.UltraLabel lblLocation;

        /// <summary>Control for the ThermalConversionNumber</summary>
        private SelectOnTabNumericEditor uneThermalConversionNumber;

        /// <summary>Control for the HasUserDefinedThermalConversionNumber</summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasUserDefinedThermalConversionNumber;

        /// <summary>Label for the LowerLimitPowerModulationFractionCombi</summary>
        private Infragistics.Win.Misc.UltraLabel lblLowerLimitPowerModulationFractionCombi;

        /// <summary>Label for the LowerLimitPowerModulationFractionHeat</summary>
        private Infragistics.Win.Misc.UltraLabel lblLowerLimitPowerModulationFractionHeat;

        /// <summary>Control for the YearOfBuild</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbYearOfBuild;

        /// <summary>Control for the AbsorptionChillerHasClosedCircuit</summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAbsorptionChillerHasClosedCircuit;

        /// <summary>Control for the AbsorptionChillerDrivingSource</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAbsorptionChillerDrivingSource;

        /// <summary>Control for the CompressionChillerDrivingSource</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCompressionChillerDrivingSource;

        /// <summary>Label for the AbsorptionChillerDrivingSource</summary>
        private Infragistics.Win.Misc.UltraLabel lblAbsorptionChillerDrivingSource;

        /// <summary>Label for the CompressionChillerDrivingSource</summary>
        private Infragistics.Win.Misc.UltraLabel lblCompressionChillerDrivingSource;

        /// <summary>Control for the LowerLimitPowerModulationFractionCombi</summary>
        private SelectOnTabNumericEditor uneLowerLimitPowerModulationFractionCombi;

        /// <summary>Control for the LowerLimitPowerModulationFractionHeat</summary>
        private SelectOnTabNumericEditor uneLowerLimitPowerModulationFractionHeat;

        /// <summary>Control for the GroundWaterFlowRate</summary>
        private SelectOnTabNumericEditor uneGroundWaterFlowRate;

        /// <summary>Label for the GroundWaterFlowRate</summary>
        private Infragistics.Win.Misc.UltraLabel lblGroundWaterFlowRate;

        /// <summary>Control for the ShaftPower</summary>
        private SelectOnTabNumericEditor uneShaftPower;

        /// <summary>Label for the ShaftPower</summary>
        private Infragistics.Win.Misc.UltraLabel lblShaftPower;

        /// <summary>A label for the system name.</summary>
        private Infragistics.Win.Misc.UltraLabel lblSystemGenerator;

        /// <summary>Label for the TypeHeatGenerator</summary>
        private Infragistics.Win.Misc.UltraLabel lblTypeHeatGenerator;

        /// <summary>Control for the TypeHeatGenerator</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTypeHeatGenerator;

        /// <summary>Label for the TypeColdGenerator</summary>
        private Infragistics.Win.Misc.UltraLabel lblTypeColdGenerator;

        /// <summary>Control for the TypeColdGenerator</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTypeColdGenerator;

        /// <summary>Label for the TypeDhwGeneratorIndividual</summary>
        private Infragistics.Win.Misc.UltraLabel lblTypeDhwGeneratorIndividual;

        /// <summary>Control for the TypeDhwGeneratorIndividual</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTypeDhwGeneratorIndividual;

        /// <summary>Label for the TypeCombiGeneratorIndividual</summary>
        private Infragistics.Win.Misc.UltraLabel lblTypeCombiGeneratorIndividual;

        /// <summary>Control for the TypeCombiGeneratorIndividual</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTypeCombiGeneratorIndividual;

        /// <summary>Label for the AbsorptionChillerColdSource</summary>
        private Infragistics.Win.Misc.UltraLabel lblAbsorptionChillerColdSource;

        /// <summary>Control for the AbsorptionChillerColdSource</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAbsorptionChillerColdSource;

        /// <summary>Units for the LowerLimitPowerModulationFractionCombi</summary>
        private Infragistics.Win.Misc.UltraLabel lblLowerLimitPowerModulationFractionCombiUnit;

        /// <summary>Label for the BoilerTypeHeat</summary>
        private Infragistics.Win.Misc.UltraLabel lblBoilerTypeHeat;

        /// <summary>Label for the BoilerTypeCombi</summary>
        private Infragistics.Win.Misc.UltraLabel lblBoilerTypeCombi;

        /// <summary>Label for the DhwBoilerTypeCombi</summary>
        private Infragistics.Win.Misc.UltraLabel lblDhwBoilerTypeCombi;

        /// <summary>Label for the ComfortClassDhw</summary>
        private Infragistics.Win.Misc.UltraLabel lblComfortClassDhw;

        /// <summary>Label for the ComfortClassCombi</summary>
        private Infragistics.Win.Misc.UltraLabel lblComfortClassCombi;

        /// <summary>Control for the ComfortClassCombi</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbComfortClassCombi;

        /// <summary>Control for the BoilerTypeHeat</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBoilerTypeHeat;

        /// <summary>Control for the BoilerTypeCombi</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBoilerTypeCombi;

        /// <summary>Label for the DhwBoilerTypeDhw</summary>
        private Infragistics.Win.Misc.UltraLabel lblDhwBoilerTypeDhw;

        /// <summary>Control for the ComfortClassDhw</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbComfortClassDhw;

        /// <summary>Control for the DhwBoilerTypeDhw</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDhwBoilerTypeDhw;

        /// <summary>Control for the DhwBoilerTypeCombi</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDhwBoilerTypeCombi;

        /// <summary>Control for the HasPilotFlameHeat</summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasPilotFlameHeat;

        /// <summary>Control for the HasPilotFlameCombi</summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasPilotFlameCombi;

        /// <summary>Control for the DistributionHasFrequencyControl</summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDistributionHasFrequencyControl;

        /// <summary>Control for the CompressionChillerHasClosedCircuit</summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCompressionChillerHasClosedCircuit;

        /// <summary>Label for the YearOfBuild</summary>
        private Infragistics.Win.Misc.UltraLabel lblYearOfBuild;

        /// <summary>Units for the ShaftPower</summary>
        private Infragistics.Win.Misc.UltraLabel lblShaftPowerUnit;

        /// <summary>Units for the GroundWaterFlowRate</summary>
        private Infragistics.Win.Misc.UltraLabel lblGroundWaterFlowRateUnit;

        /// <summary>Units for the LowerLimitPowerModulationFractionHeat</summary>
        private Infragistics.Win.Misc.UltraLabel lblLowerLimitPowerModulationFractionHeatUnit;

        /// <summary>Label for the EnergyCarrierBoilerHeat</summary>
        private Infragistics.Win.Misc.UltraLabel lblEnergyCarrierBoilerHeat;

        /// <summary>Control for the EnergyCarrierBoilerHeat</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEnergyCarrierBoilerHeat;

        /// <summary>Control for the HasModulatingPowerControlHeat</summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasModulatingPowerControlHeat;

        /// <summary>Control for the HasModulatingPowerControlCombi</summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasModulatingPowerControlCombi;

        /// <summary>Label for the TypeDhwGeneratorCollective</summary>
        private Infragistics.Win.Misc.UltraLabel lblTypeDhwGeneratorCollective;

        /// <summary>Control for the TypeDhwGeneratorCollective</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTypeDhwGeneratorCollective;

        /// <summary>Label for the CompressionChillerSource</summary>
        private Infragistics.Win.Misc.UltraLabel lblCompressionChillerSource;

        /// <summary>Control for the CompressionChillerSource</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCompressionChillerSource;

        /// <summary>Label for the CompressionChillerColdSource</summary>
        private Infragistics.Win.Misc.UltraLabel lblCompressionChillerColdSource;

        /// <summary>Label for the CompressionChillerCompressorType</summary>
        private Infragistics.Win.Misc.UltraLabel lblCompressionChillerCompressorType;

        /// <summary>Control for the CompressionChillerColdSource</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCompressionChillerColdSource;

        /// <summary>Control for the CompressionChillerCompressorType</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCompressionChillerCompressorType;

        /// <summary>Label for the AbsorptionChillerSource</summary>
        private Infragistics.Win.Misc.UltraLabel lblAbsorptionChillerSource;

        /// <summary>Control for the AbsorptionChillerSource</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAbsorptionChillerSource;

        /// <summary>Label for the BiomassRatingHeatGeneration</summary>
        private Infragistics.Win.Misc.UltraLabel lblBiomassRatingHeat;

        /// <summary>Control for the BiomassRatingHeatGeneration</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBiomassRatingHeat;

        /// <summary>Label for the BiomassRatingCombiGeneration</summary>
        private Infragistics.Win.Misc.UltraLabel lblBiomassRatingCombi;

        /// <summary>Label for the BiomassRatingDhwGenerationCollective</summary>
        private Infragistics.Win.Misc.UltraLabel lblBiomassRatingDhwCollective;

        /// <summary>Control for the BiomassRatingCombiGeneration</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBiomassRatingCombi;

        /// <summary>Control for the BiomassRatingDhwGenerationCollective</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBiomassRatingDhwCollective;

        /// <summary>Label for the BiomassRatingDhwGenerationIndividual</summary>
        private Infragistics.Win.Misc.UltraLabel lblBiomassRatingDhwIndividual;

        /// <summary>Control for the BiomassRatingDhwGenerationIndividual</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBiomassRatingDhwIndividual;

        /// <summary>Expandable group box containing all Generator Power controls.</summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbGeneratorPower;

        /// <summary>Content panel of the Generator Power expandable box.</summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpGeneratorPower;

        /// <summary>TableLayoutPanelExtended for the combi generators</summary>
        private Library.InheritedControls.TableLayoutPanelExtended tblGeneratorCombi;
        /// <summary>
        /// Table layout for the domestic hot water generator controls.
        /// </summary>
        private Library.InheritedControls.TableLayoutPanelExtended tblGeneratorDhw;
        /// <summary>
        /// Table layout for the cold generator controls.
        /// </summary>
        private Library.InheritedControls.TableLayoutPanelExtended tblGeneratorCold;
        /// <summary>
        /// Table layout for the heat generator controls.
        /// </summary>
        private Library.InheritedControls.TableLayoutPanelExtended tblGeneratorHeat;

        /// <summary>
        /// Box containing all configuration controls.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbConfiguration;

        /// <summary>
        /// Content panel of the configuration expandable box.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpConfiguration;

        /// <summary>TableLayoutPanelExtended for the configuration</summary>
        private Library.InheritedControls.TableLayoutPanelExtended tblConfiguration;

        /// <summary>Control for the AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate;

        /// <summary>Label for the IndividualCollective</summary>
        private Infragistics.Win.Misc.UltraLabel lblIndividualCollective;

        /// <summary>Label for the AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate</summary>
        private Infragistics.Win.Misc.UltraLabel lblAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate;

        /// <summary>Control for the IndividualCollective</summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbIndividualCollective;

        /// <summary>Text box control for the generator name</summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uneGeneratorName;

        /// <summary>Label of the Generator name.</summary>
        private Infragistics.Win.Misc.UltraLabel lblGeneratorName;

        /// <summary>Label of the type of a generator.</summary>
        private Infragistics.Win.Misc.UltraLabel lblType;

        /// <summary>Container for disposable controls</summary>
        private readonly List<IDisposable> _disposableControls = new List<IDisposable>();

        /// <summary>Initializes a new instance of the <see cref="GenerationUserControl"/> class.</summary>
        /// <param name="bsGeneration">The binding source generation.</param>
        /// <param name="componentInputModeType">Type of user input mode.</param>
        public GenerationUserControl(BindingSource bsGeneration, ComponentInputModeType componentInputModeType) : base(componentInputModeType)
        {
            // Builds the designer controls first, because every later step reads the control
            // fields it creates.
            this.InitializeComponent();
            // The generation binding source comes from the caller and is stored before the early
            // return, so it is set even in design mode.
            this._bsGeneration = bsGeneration;

            // In the designer the setup stops here. No combo lists, binding sources, generator
            // sub-controls or presenter are created, and no service is resolved.
            if (OperationInfoBase.IsInDesignMode)
            {
                // Returning here leaves the derived binding source fields null, so only the
                // designer surface may use an instance built this way.
                return;
            }

            // Combo box lists are filled before any binding is composed, so a bound value has its
            // list entries ready when it is first shown.
            this.FillComboBoxes();
            // The binding sources must exist before EndInitView runs. They become keys of
            // BindingControlSet, and a null dictionary key throws ArgumentNullException.
            this.CreateBindingSources();

            // Layout is suspended across all generator sub-control creation, so the panel lays out
            // once and not after each added control.
            this.OverallSuspendLayout();

            // The generator grid list is created first. GeneratorGridListView returns it, and
            // EgbGeneratorsResize in EndInitView sizes against it.
            this.CreateGeneratorGridList();
            // Generator power controls are shared by all generator kinds and are created before
            // the kind-specific groups.
            this.CreateGeneratorPower();
            // Builds the heat generator group and its sub-controls.
            this.CreateHeatGroup();
            // Builds the hot water generator group and its sub-controls.
            this.CreateDhwGroup();
            // Builds the combi generator group and its sub-controls.
            this.CreateCombiGroup();

            // Must pair with OverallSuspendLayout above. If a Create call throws, layout stays
            // suspended.
            this.OverallResumeLayout();

            // The presenter is created last, after every control and binding source it may touch
            // exists. It gets the shared undo/redo area from the service locator, so edits made
            // here go through undo.
            this.Presenter = new GenerationPresenter(this, ServiceLocator.Container.Resolve<NuoGui.DomainModel.Library.UndoRedo.UndoRedoArea>());
        }

        /// <summary>Gets the generator grid list view.</summary>
        /// <value>The generator grid list view.</value>
        public IGeneratorGridListView GeneratorGridListView => this._grdGenerators;

        /// <summary>Please end the initialization of the window here with a call of this method after controls initialization.</summary>
        public void EndInitView()
        {
            // Must run before PerformBindingControlContainer, which applies the mapping built
            // here. Calling this earlier than the constructor's CreateBindingSources would put
            // null keys into the dictionary.
            this.ComposeBindingControlContainer();
            // Composes which controls show or hide per component. UpdateAll below relies on these
            // containers being filled.
            this.ComposeVisibilityComponentControlContainer();
            // Composes group box visibility the same way, for whole expandable groups.
            this.ComposeVisibilityGroupBoxControlContainer();
            // Composes the highlight mapping. It is applied only after UpdateAll has set the final
            // values and visibility.
            this.ComposeHighlightComponentControlContainer();

            // Creates the data bindings. Controls show model values only after this call.
            this.PerformBindingControlContainer();

            // Refreshes visibility and state once bindings hold the current model values, so the
            // first display matches the data.
            this.UpdateAll();

            // Highlighting runs after UpdateAll, so it reflects the values and visibility just
            // set.
            this.PerformHighlightComponentControlContainer();

            // Calls the resize handler once by hand with a null sender, so the grid list gets its
            // initial height. The handler must therefore not rely on the sender.
            this.EgbGeneratorsResize(null, EventArgs.Empty);

            // External events are subscribed last, so none fire into a half-initialised view.
            // Dispose undoes this.
            this.SubscribeToExternalEvents();
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit Dispose and not from the finalizer path.
            if (disposing)
            {
                // Unsubscribes first, so no external event reaches controls that are about to be
                // disposed.
                this.UnsubscribeFromExternalEvents();

                // Disposes the dynamically created controls. The designer components container
                // does not own them.
                foreach (var disposableControl in this._disposableControls)
                {
                    // Entries may be null. The null-conditional call skips them instead of
                    // throwing.
                    disposableControl?.Dispose();
                }

                // The designer container is null when no designer components were added, hence the
                // null check.
                this.components?.Dispose();
            }

            // The base class always gets its own Dispose call, whether disposing is true or false.
            base.Dispose(disposing);
        }

        /// <summary>Compose the data binding contained per binding source. Allows more than one binding source per form.</summary>
        protected override void ComposeBindingControlContainer()
        {
            // Maps each binding source to the controls bound to its current item. Each key must be
            // distinct and non-null: a duplicate source throws ArgumentException and a null one
            // throws ArgumentNullException when this initializer runs. The same property name,
            // such as HasPilotFlame or BiomassRating, appears under several sources, so each is
            // resolved against its own source's current object. Most sets bind Value or Checked.
            // lblType binds Text to TypeAsString, so it is display only.
            this.BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
                                            {
                                                {
                                                    this._bsGeneration,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.txtName, PropertyNameValue, "Name"),
                                                        new BindingControlSet(this.txtDescription, PropertyNameValue, "Description"),
                                                        new BindingControlSet(this.colVisualisation, PropertyNameValue, "Colour")
                                                    }
                                                },
                                                {
                                                    this._bsGenerationData,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.cmbIndividualCollective, PropertyNameValue, "SystemUse"),
                                                        new BindingControlSet(this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate, PropertyNameValue, "AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate")
                                                    }
                                                },
                                                {
                                                    this._bsGenerators,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.lblType, PropertyNameText, "TypeAsString"),
                                                        new BindingControlSet(this.uneGeneratorName, PropertyNameValue, "Name"),
                                                        new BindingControlSet(this.cmbLocation, PropertyNameValue, "Location")
                                                    }
                                                },
                                                {
                                                    this._bsHeatGeneratorData,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.cmbTypeHeatGenerator, PropertyNameValue, "Subtype"),
                                                        new BindingControlSet(this.chkHasModulatingPowerControlHeat, PropertyNameChecked, "HasModulatingPowerControl"),
                                                        new BindingControlSet(this.uneLowerLimitPowerModulationFractionHeat, PropertyNameValue, "LowerLimitPowerModulationFraction")
                                                    }
                                                },
                                                {
                                                    this._bsBoilerHeat,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.chkHasPilotFlameHeat, PropertyNameChecked, "HasPilotFlame"),
                                                        new BindingControlSet(this.cmbBoilerTypeHeat, PropertyNameValue, "BoilerType"),
                                                        new BindingControlSet(this.cmbBiomassRatingHeat, PropertyNameValue, "BiomassRating"),
                                                        new BindingControlSet(this.cmbEnergyCarrierBoilerHeat, PropertyNameValue, "EnergyCarrierBoiler")
                                                    }
                                                },
                                                {
                                                    this._bsColdGeneratorData,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.cmbTypeColdGenerator, PropertyNameValue, "Subtype"),
                                                        new BindingControlSet(this.chkDistributionHasFrequencyControl, PropertyNameChecked, "DistributionHasFrequencyControl")
                                                    }
                                                },
                                                {
                                                    this._bsCompressionChiller,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.cmbCompressionChillerDrivingSource, PropertyNameValue, "DrivingSource"),
                                                        new BindingControlSet(this.cmbCompressionChillerSource, PropertyNameValue, "Source"),
                                                        new BindingControlSet(this.cmbCompressionChillerColdSource, PropertyNameValue, "ColdSource"),
                                                        new BindingControlSet(this.cmbCompressionChillerCompressorType, PropertyNameValue, "CompressorType"),
                                                        new BindingControlSet(this.chkCompressionChillerHasClosedCircuit, PropertyNameChecked, "HasClosedCoolingWaterCircuit"),
                                                        new BindingControlSet(this.chkHasUserDefinedThermalConversionNumber, PropertyNameChecked, "HasUserDefinedThermalConversionNumber"),
                                                        new BindingControlSet(this.uneThermalConversionNumber, PropertyNameValue, "ThermalConversionNumber"),
                                                        new BindingControlSet(this.cmbYearOfBuild, PropertyNameValue, "YearOfBuild"),
                                                        new BindingControlSet(this.uneShaftPower, PropertyNameValue, "ShaftPower")
                                                    }
                                                },

                                                {
                                                    this._bsAbsorptionChiller,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.cmbAbsorptionChillerDrivingSource, PropertyNameValue, "DrivingSource"),
                                                        new BindingControlSet(this.cmbAbsorptionChillerSource, PropertyNameValue, "Source"),
                                                        new BindingControlSet(this.cmbAbsorptionChillerColdSource, PropertyNameValue, "ColdSource"),
                                                        new BindingControlSet(this.chkAbsorptionChillerHasClosedCircuit, PropertyNameChecked, "HasClosedCoolingWaterCircuit")
                                                    }
                                                },
                                                {
                                                    this._bsColdStorage,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.uneGroundWaterFlowRate, PropertyNameValue, "GroundWaterFlowRate")
                                                    }
                                                },
                                                {
                                                    this._bsDhwGeneratorData,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.cmbTypeDhwGeneratorIndividual, PropertyNameValue, "SubtypeIndividual"),
                                                        new BindingControlSet(this.cmbTypeDhwGeneratorCollective, PropertyNameValue, "SubtypeCollective"),
                                                        new BindingControlSet(this.cmbBiomassRatingDhwIndividual, PropertyNameValue, "BiomassRating"),
                                                        new BindingControlSet(this.cmbComfortClassDhw, PropertyNameValue, "ComfortClass")
                                                    }
                                                },
                                                {
                                                    this._bsBoilerDhw,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.chkHasPilotFlameDhw, PropertyNameChecked, "HasPilotFlame"),
                                                        new BindingControlSet(this.cmbBoilerTypeDhw, PropertyNameValue, "BoilerType"),
                                                        new BindingControlSet(this.cmbBiomassRatingDhwCollective, PropertyNameValue, "BiomassRating")
                                                    }
                                                },
                                                {
                                                    this._bsDhwGasBoilerDhw,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.cmbDhwBoilerTypeDhw, PropertyNameValue, "DhwBoilerType")
                                                    }
                                                },
                                                {
                                                    this._bsCombiGeneratorData,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.cmbTypeCombiGeneratorIndividual, PropertyNameValue, "SubtypeIndividual"),
                                                        new BindingControlSet(this.cmbTypeCombiGeneratorCollective, PropertyNameValue, "SubtypeCollective"),
                                                        new BindingControlSet(this.chkHasModulatingPowerControlCombi, PropertyNameChecked, "HasModulatingPowerControl"),
                                                        new BindingControlSet(this.uneLowerLimitPowerModulationFractionCombi, PropertyNameValue, "LowerLimitPowerModulationFraction"),
                                                        new BindingControlSet(this.cmbComfortClassCombi, PropertyNameValue, "ComfortClass")
                                                    }
                                                },
                                                {
                                                    this._bsBoilerCombi,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.chkHasPilotFlameCombi, PropertyNameChecked, "HasPilotFlame"),
                                                        new BindingControlSet(this.cmbBoilerTypeCombi, PropertyNameValue, "BoilerType"),
                                                        new BindingControlSet(this.cmbBiomassRatingCombi, PropertyNameValue, "BiomassRating")
                                                    }
                                                },
                                                {
                                                    this._bsDhwGasBoilerCombi,
                                                    new List<BindingControlSet>
                                                    {
                                                        new BindingControlSet(this.cmbDhwBoilerTypeCombi, PropertyNameValue, "DhwBoilerType")
                                                    }
                                                }
                                            };
        }
    }
}
