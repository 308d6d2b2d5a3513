namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
   partial class GenerationUserControl
   {
      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerationUserControl));
         Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
         this.helpProvider1 = new System.Windows.Forms.HelpProvider();
         this.tblGenerationData = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
         this.egbConfiguration = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.egbpConfiguration = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.tblConfiguration = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
         this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblIndividualCollective = new Infragistics.Win.Misc.UltraLabel();
         this.lblAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate = new Infragistics.Win.Misc.UltraLabel();
         this.cmbIndividualCollective = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.egbGenerators = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.egbpGenerators = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.pnlGenerators = new Infragistics.Win.Misc.UltraPanel();
         this.pnlGeneratorsData = new Infragistics.Win.Misc.UltraPanel();
         this.tblGeneratorData = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
         this.egbGeneratorType = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.egbpGeneratorType = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.tblGenerationType = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
         this.lblType = new Infragistics.Win.Misc.UltraLabel();
         this.uneGeneratorName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.lblGeneratorName = new Infragistics.Win.Misc.UltraLabel();
         this.cmbLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblThermalConversionNumberUnit = new Infragistics.Win.Misc.UltraLabel();
         this.lblLocation = new Infragistics.Win.Misc.UltraLabel();
         this.uneThermalConversionNumber = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
         this.chkHasUserDefinedThermalConversionNumber = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.lblLowerLimitPowerModulationFractionCombi = new Infragistics.Win.Misc.UltraLabel();
         this.lblLowerLimitPowerModulationFractionHeat = new Infragistics.Win.Misc.UltraLabel();
         this.cmbYearOfBuild = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.chkAbsorptionChillerHasClosedCircuit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.cmbAbsorptionChillerDrivingSource = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.cmbCompressionChillerDrivingSource = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblAbsorptionChillerDrivingSource = new Infragistics.Win.Misc.UltraLabel();
         this.lblCompressionChillerDrivingSource = new Infragistics.Win.Misc.UltraLabel();
         this.uneLowerLimitPowerModulationFractionCombi = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
         this.uneLowerLimitPowerModulationFractionHeat = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
         this.uneGroundWaterFlowRate = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
         this.lblGroundWaterFlowRate = new Infragistics.Win.Misc.UltraLabel();
         this.uneShaftPower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
         this.lblShaftPower = new Infragistics.Win.Misc.UltraLabel();
         this.lblSystemGenerator = new Infragistics.Win.Misc.UltraLabel();
         this.lblAbsorptionChillerColdSource = new Infragistics.Win.Misc.UltraLabel();
         this.cmbAbsorptionChillerColdSource = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblLowerLimitPowerModulationFractionCombiUnit = new Infragistics.Win.Misc.UltraLabel();
         this.lblBoilerTypeHeat = new Infragistics.Win.Misc.UltraLabel();
         this.lblDhwBoilerTypeCombi = new Infragistics.Win.Misc.UltraLabel();
         this.lblComfortClassDhw = new Infragistics.Win.Misc.UltraLabel();
         this.lblComfortClassCombi = new Infragistics.Win.Misc.UltraLabel();
         this.cmbComfortClassCombi = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.cmbBoilerTypeHeat = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblDhwBoilerTypeDhw = new Infragistics.Win.Misc.UltraLabel();
         this.cmbComfortClassDhw = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.cmbDhwBoilerTypeDhw = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.cmbDhwBoilerTypeCombi = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.chkDistributionHasFrequencyControl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.chkCompressionChillerHasClosedCircuit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.lblYearOfBuild = new Infragistics.Win.Misc.UltraLabel();
         this.lblShaftPowerUnit = new Infragistics.Win.Misc.UltraLabel();
         this.lblGroundWaterFlowRateUnit = new Infragistics.Win.Misc.UltraLabel();
         this.lblLowerLimitPowerModulationFractionHeatUnit = new Infragistics.Win.Misc.UltraLabel();
         this.lblEnergyCarrierBoilerHeat = new Infragistics.Win.Misc.UltraLabel();
         this.cmbEnergyCarrierBoilerHeat = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.chkHasModulatingPowerControlHeat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.chkHasModulatingPowerControlCombi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.lblCompressionChillerSource = new Infragistics.Win.Misc.UltraLabel();
         this.cmbCompressionChillerSource = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblCompressionChillerColdSource = new Infragistics.Win.Misc.UltraLabel();
         this.lblCompressionChillerCompressorType = new Infragistics.Win.Misc.UltraLabel();
         this.cmbCompressionChillerColdSource = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.cmbCompressionChillerCompressorType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblAbsorptionChillerSource = new Infragistics.Win.Misc.UltraLabel();
         this.cmbAbsorptionChillerSource = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblBiomassRatingHeat = new Infragistics.Win.Misc.UltraLabel();
         this.cmbBiomassRatingHeat = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.cmbTypeHeatGenerator = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblTypeHeatGenerator = new Infragistics.Win.Misc.UltraLabel();
         this.cmbTypeColdGenerator = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblTypeColdGenerator = new Infragistics.Win.Misc.UltraLabel();
         this.cmbTypeDhwGeneratorIndividual = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblTypeDhwGeneratorIndividual = new Infragistics.Win.Misc.UltraLabel();
         this.cmbTypeDhwGeneratorCollective = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblTypeDhwGeneratorCollective = new Infragistics.Win.Misc.UltraLabel();
         this.cmbTypeCombiGeneratorCollective = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblTypeCombiGeneratorCollective = new Infragistics.Win.Misc.UltraLabel();
         this.lblBiomassRatingDhwIndividual = new Infragistics.Win.Misc.UltraLabel();
         this.cmbBiomassRatingDhwIndividual = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.cmbTypeCombiGeneratorIndividual = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblTypeCombiGeneratorIndividual = new Infragistics.Win.Misc.UltraLabel();
         this.chkHasPilotFlameHeat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.chkHasPilotFlameDhw = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.chkHasPilotFlameCombi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.lblBoilerTypeDhw = new Infragistics.Win.Misc.UltraLabel();
         this.cmbBoilerTypeDhw = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.cmbBoilerTypeCombi = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblBoilerTypeCombi = new Infragistics.Win.Misc.UltraLabel();
         this.cmbBiomassRatingCombi = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.lblBiomassRatingCombi = new Infragistics.Win.Misc.UltraLabel();
         this.lblBiomassRatingDhwCollective = new Infragistics.Win.Misc.UltraLabel();
         this.cmbBiomassRatingDhwCollective = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
         this.egbGeneratorPower = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.egbpGeneratorPower = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.tblGeneratorHeat = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
         this.tblGeneratorCold = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
         this.tblGeneratorDhw = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
         this.tblGeneratorCombi = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
         this.ultraSplitter = new Infragistics.Win.Misc.UltraSplitter();
         this.pnlGeneratorsGridList = new Infragistics.Win.Misc.UltraPanel();
         this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.egbpDescription = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.tblDescription = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
         this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
         this.lblName = new Infragistics.Win.Misc.UltraLabel();
         this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.lblVisualisation = new Infragistics.Win.Misc.UltraLabel();
         this.colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
         this.tblGenerationData.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.egbConfiguration)).BeginInit();
         this.egbConfiguration.SuspendLayout();
         this.egbpConfiguration.SuspendLayout();
         this.tblConfiguration.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbIndividualCollective)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.egbGenerators)).BeginInit();
         this.egbGenerators.SuspendLayout();
         this.egbpGenerators.SuspendLayout();
         this.pnlGenerators.ClientArea.SuspendLayout();
         this.pnlGenerators.SuspendLayout();
         this.pnlGeneratorsData.ClientArea.SuspendLayout();
         this.pnlGeneratorsData.SuspendLayout();
         this.tblGeneratorData.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.egbGeneratorType)).BeginInit();
         this.egbGeneratorType.SuspendLayout();
         this.egbpGeneratorType.SuspendLayout();
         this.tblGenerationType.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.uneGeneratorName)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbLocation)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uneThermalConversionNumber)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedThermalConversionNumber)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbYearOfBuild)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkAbsorptionChillerHasClosedCircuit)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbAbsorptionChillerDrivingSource)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbCompressionChillerDrivingSource)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uneLowerLimitPowerModulationFractionCombi)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uneLowerLimitPowerModulationFractionHeat)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uneGroundWaterFlowRate)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uneShaftPower)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbAbsorptionChillerColdSource)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbComfortClassCombi)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBoilerTypeHeat)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbComfortClassDhw)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbDhwBoilerTypeDhw)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbDhwBoilerTypeCombi)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkDistributionHasFrequencyControl)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkCompressionChillerHasClosedCircuit)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbEnergyCarrierBoilerHeat)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkHasModulatingPowerControlHeat)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkHasModulatingPowerControlCombi)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbCompressionChillerSource)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbCompressionChillerColdSource)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbCompressionChillerCompressorType)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbAbsorptionChillerSource)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassRatingHeat)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTypeHeatGenerator)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTypeColdGenerator)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTypeDhwGeneratorIndividual)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTypeDhwGeneratorCollective)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTypeCombiGeneratorCollective)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassRatingDhwIndividual)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTypeCombiGeneratorIndividual)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkHasPilotFlameHeat)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkHasPilotFlameDhw)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkHasPilotFlameCombi)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBoilerTypeDhw)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBoilerTypeCombi)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassRatingCombi)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassRatingDhwCollective)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.egbGeneratorPower)).BeginInit();
         this.egbGeneratorPower.SuspendLayout();
         this.pnlGeneratorsGridList.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
         this.egbDescription.SuspendLayout();
         this.egbpDescription.SuspendLayout();
         this.tblDescription.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).BeginInit();
         this.SuspendLayout();
         // 
         // helpProvider1
         // 
         resources.ApplyResources(this.helpProvider1, "helpProvider1");
         // 
         // tblGenerationData
         // 
         resources.ApplyResources(this.tblGenerationData, "tblGenerationData");
         this.tblGenerationData.BackColor = System.Drawing.Color.Transparent;
         this.tblGenerationData.Controls.Add(this.egbConfiguration, 0, 1);
         this.tblGenerationData.Controls.Add(this.egbGenerators, 0, 2);
         this.tblGenerationData.Controls.Add(this.egbDescription, 0, 0);
         this.tblGenerationData.Name = "tblGenerationData";
         this.helpProvider1.SetShowHelp(this.tblGenerationData, ((bool)(resources.GetObject("tblGenerationData.ShowHelp"))));
         // 
         // egbConfiguration
         // 
         this.egbConfiguration.Controls.Add(this.egbpConfiguration);
         this.egbConfiguration.ExpandedSize = new System.Drawing.Size(845, 87);
         resources.ApplyResources(this.egbConfiguration, "egbConfiguration");
         this.egbConfiguration.Name = "egbConfiguration";
         this.helpProvider1.SetShowHelp(this.egbConfiguration, ((bool)(resources.GetObject("egbConfiguration.ShowHelp"))));
         // 
         // egbpConfiguration
         // 
         this.egbpConfiguration.Controls.Add(this.tblConfiguration);
         resources.ApplyResources(this.egbpConfiguration, "egbpConfiguration");
         this.egbpConfiguration.Name = "egbpConfiguration";
         this.helpProvider1.SetShowHelp(this.egbpConfiguration, ((bool)(resources.GetObject("egbpConfiguration.ShowHelp"))));
         // 
         // tblConfiguration
         // 
         resources.ApplyResources(this.tblConfiguration, "tblConfiguration");
         this.tblConfiguration.BackColor = System.Drawing.Color.Transparent;
         this.tblConfiguration.Controls.Add(this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate, 1, 1);
         this.tblConfiguration.Controls.Add(this.lblIndividualCollective, 0, 0);
         this.tblConfiguration.Controls.Add(this.lblAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate, 0, 1);
         this.tblConfiguration.Controls.Add(this.cmbIndividualCollective, 1, 0);
         this.tblConfiguration.Name = "tblConfiguration";
         this.helpProvider1.SetShowHelp(this.tblConfiguration, ((bool)(resources.GetObject("tblConfiguration.ShowHelp"))));
         // 
         // cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate
         // 
         this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate.DropDownListWidth = -1;
         this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate, resources.GetString("cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate.HelpNavigator"))));
         valueListItem5.DataValue = true;
         resources.ApplyResources(valueListItem5, "valueListItem5");
         valueListItem5.ForceApplyResources = "";
         valueListItem6.DataValue = false;
         resources.ApplyResources(valueListItem6, "valueListItem6");
         valueListItem6.ForceApplyResources = "";
         this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
         resources.ApplyResources(this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate, "cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate");
         this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate.MaxDropDownItems = 12;
         this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate.Name = "cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate";
         this.helpProvider1.SetShowHelp(this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate, ((bool)(resources.GetObject("cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate.ShowHelp"))));
         // 
         // lblIndividualCollective
         // 
         resources.ApplyResources(this.lblIndividualCollective, "lblIndividualCollective");
         this.lblIndividualCollective.Name = "lblIndividualCollective";
         this.helpProvider1.SetShowHelp(this.lblIndividualCollective, ((bool)(resources.GetObject("lblIndividualCollective.ShowHelp"))));
         // 
         // lblAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate
         // 
         resources.ApplyResources(this.lblAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate, "lblAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate");
         this.lblAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate.Name = "lblAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate";
         this.helpProvider1.SetShowHelp(this.lblAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate, ((bool)(resources.GetObject("lblAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate.ShowHelp"))));
         // 
         // cmbIndividualCollective
         // 
         this.cmbIndividualCollective.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbIndividualCollective, resources.GetString("cmbIndividualCollective.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbIndividualCollective, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbIndividualCollective.HelpNavigator"))));
         resources.ApplyResources(this.cmbIndividualCollective, "cmbIndividualCollective");
         this.cmbIndividualCollective.MaxDropDownItems = 12;
         this.cmbIndividualCollective.Name = "cmbIndividualCollective";
         this.helpProvider1.SetShowHelp(this.cmbIndividualCollective, ((bool)(resources.GetObject("cmbIndividualCollective.ShowHelp"))));
         // 
         // egbGenerators
         // 
         this.egbGenerators.Controls.Add(this.egbpGenerators);
         this.egbGenerators.ExpandedSize = new System.Drawing.Size(845, 1201);
         this.egbGenerators.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Expansion;
         resources.ApplyResources(this.egbGenerators, "egbGenerators");
         this.egbGenerators.Name = "egbGenerators";
         this.egbGenerators.ShowFocus = false;
         this.helpProvider1.SetShowHelp(this.egbGenerators, ((bool)(resources.GetObject("egbGenerators.ShowHelp"))));
         this.egbGenerators.TabStop = false;
         // 
         // egbpGenerators
         // 
         resources.ApplyResources(this.egbpGenerators, "egbpGenerators");
         this.egbpGenerators.Controls.Add(this.pnlGenerators);
         this.egbpGenerators.Name = "egbpGenerators";
         this.helpProvider1.SetShowHelp(this.egbpGenerators, ((bool)(resources.GetObject("egbpGenerators.ShowHelp"))));
         // 
         // pnlGenerators
         // 
         resources.ApplyResources(this.pnlGenerators, "pnlGenerators");
         this.pnlGenerators.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         // 
         // pnlGenerators.ClientArea
         // 
         this.pnlGenerators.ClientArea.Controls.Add(this.pnlGeneratorsData);
         this.pnlGenerators.ClientArea.Controls.Add(this.ultraSplitter);
         this.pnlGenerators.ClientArea.Controls.Add(this.pnlGeneratorsGridList);
         this.helpProvider1.SetShowHelp(this.pnlGenerators.ClientArea, ((bool)(resources.GetObject("pnlGenerators.ClientArea.ShowHelp"))));
         this.pnlGenerators.Name = "pnlGenerators";
         this.helpProvider1.SetShowHelp(this.pnlGenerators, ((bool)(resources.GetObject("pnlGenerators.ShowHelp"))));
         // 
         // pnlGeneratorsData.ClientArea
         // 
         this.pnlGeneratorsData.ClientArea.Controls.Add(this.tblGeneratorData);
         this.helpProvider1.SetShowHelp(this.pnlGeneratorsData.ClientArea, ((bool)(resources.GetObject("pnlGeneratorsData.ClientArea.ShowHelp"))));
         resources.ApplyResources(this.pnlGeneratorsData, "pnlGeneratorsData");
         this.pnlGeneratorsData.Name = "pnlGeneratorsData";
         this.helpProvider1.SetShowHelp(this.pnlGeneratorsData, ((bool)(resources.GetObject("pnlGeneratorsData.ShowHelp"))));
         // 
         // tblGeneratorData
         // 
         resources.ApplyResources(this.tblGeneratorData, "tblGeneratorData");
         this.tblGeneratorData.Controls.Add(this.egbGeneratorType, 0, 0);
         this.tblGeneratorData.Controls.Add(this.egbGeneratorPower, 0, 1);
         this.tblGeneratorData.Controls.Add(this.tblGeneratorHeat, 0, 2);
         this.tblGeneratorData.Controls.Add(this.tblGeneratorCold, 0, 3);
         this.tblGeneratorData.Controls.Add(this.tblGeneratorDhw, 0, 4);
         this.tblGeneratorData.Controls.Add(this.tblGeneratorCombi, 0, 5);
         this.tblGeneratorData.Name = "tblGeneratorData";
         this.helpProvider1.SetShowHelp(this.tblGeneratorData, ((bool)(resources.GetObject("tblGeneratorData.ShowHelp"))));
         // 
         // egbGeneratorType
         // 
         this.egbGeneratorType.Controls.Add(this.egbpGeneratorType);
         this.egbGeneratorType.ExpandedSize = new System.Drawing.Size(525, 1131);
         this.egbGeneratorType.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Expansion;
         resources.ApplyResources(this.egbGeneratorType, "egbGeneratorType");
         this.egbGeneratorType.Name = "egbGeneratorType";
         this.egbGeneratorType.ShowFocus = false;
         this.helpProvider1.SetShowHelp(this.egbGeneratorType, ((bool)(resources.GetObject("egbGeneratorType.ShowHelp"))));
         this.egbGeneratorType.TabStop = false;
         // 
         // egbpGeneratorType
         // 
         resources.ApplyResources(this.egbpGeneratorType, "egbpGeneratorType");
         this.egbpGeneratorType.Controls.Add(this.tblGenerationType);
         this.egbpGeneratorType.Name = "egbpGeneratorType";
         this.helpProvider1.SetShowHelp(this.egbpGeneratorType, ((bool)(resources.GetObject("egbpGeneratorType.ShowHelp"))));
         // 
         // tblGenerationType
         // 
         resources.ApplyResources(this.tblGenerationType, "tblGenerationType");
         this.tblGenerationType.BackColor = System.Drawing.Color.Transparent;
         this.tblGenerationType.Controls.Add(this.lblType, 1, 0);
         this.tblGenerationType.Controls.Add(this.uneGeneratorName, 1, 8);
         this.tblGenerationType.Controls.Add(this.lblGeneratorName, 0, 8);
         this.tblGenerationType.Controls.Add(this.cmbLocation, 1, 1);
         this.tblGenerationType.Controls.Add(this.lblThermalConversionNumberUnit, 2, 38);
         this.tblGenerationType.Controls.Add(this.lblLocation, 0, 1);
         this.tblGenerationType.Controls.Add(this.uneThermalConversionNumber, 1, 38);
         this.tblGenerationType.Controls.Add(this.chkHasUserDefinedThermalConversionNumber, 0, 38);
         this.tblGenerationType.Controls.Add(this.lblLowerLimitPowerModulationFractionCombi, 0, 20);
         this.tblGenerationType.Controls.Add(this.lblLowerLimitPowerModulationFractionHeat, 0, 18);
         this.tblGenerationType.Controls.Add(this.cmbYearOfBuild, 1, 39);
         this.tblGenerationType.Controls.Add(this.chkAbsorptionChillerHasClosedCircuit, 0, 37);
         this.tblGenerationType.Controls.Add(this.cmbAbsorptionChillerDrivingSource, 1, 14);
         this.tblGenerationType.Controls.Add(this.cmbCompressionChillerDrivingSource, 1, 10);
         this.tblGenerationType.Controls.Add(this.lblAbsorptionChillerDrivingSource, 0, 14);
         this.tblGenerationType.Controls.Add(this.lblCompressionChillerDrivingSource, 0, 10);
         this.tblGenerationType.Controls.Add(this.uneLowerLimitPowerModulationFractionCombi, 1, 20);
         this.tblGenerationType.Controls.Add(this.uneLowerLimitPowerModulationFractionHeat, 1, 18);
         this.tblGenerationType.Controls.Add(this.uneGroundWaterFlowRate, 1, 41);
         this.tblGenerationType.Controls.Add(this.lblGroundWaterFlowRate, 0, 41);
         this.tblGenerationType.Controls.Add(this.uneShaftPower, 1, 40);
         this.tblGenerationType.Controls.Add(this.lblShaftPower, 0, 40);
         this.tblGenerationType.Controls.Add(this.lblSystemGenerator, 0, 0);
         this.tblGenerationType.Controls.Add(this.lblAbsorptionChillerColdSource, 0, 16);
         this.tblGenerationType.Controls.Add(this.cmbAbsorptionChillerColdSource, 1, 16);
         this.tblGenerationType.Controls.Add(this.lblLowerLimitPowerModulationFractionCombiUnit, 2, 20);
         this.tblGenerationType.Controls.Add(this.lblBoilerTypeHeat, 0, 24);
         this.tblGenerationType.Controls.Add(this.lblDhwBoilerTypeCombi, 0, 31);
         this.tblGenerationType.Controls.Add(this.lblComfortClassDhw, 0, 33);
         this.tblGenerationType.Controls.Add(this.lblComfortClassCombi, 0, 34);
         this.tblGenerationType.Controls.Add(this.cmbComfortClassCombi, 1, 34);
         this.tblGenerationType.Controls.Add(this.cmbBoilerTypeHeat, 1, 24);
         this.tblGenerationType.Controls.Add(this.lblDhwBoilerTypeDhw, 0, 30);
         this.tblGenerationType.Controls.Add(this.cmbComfortClassDhw, 1, 33);
         this.tblGenerationType.Controls.Add(this.cmbDhwBoilerTypeDhw, 1, 30);
         this.tblGenerationType.Controls.Add(this.cmbDhwBoilerTypeCombi, 1, 31);
         this.tblGenerationType.Controls.Add(this.chkDistributionHasFrequencyControl, 0, 35);
         this.tblGenerationType.Controls.Add(this.chkCompressionChillerHasClosedCircuit, 0, 36);
         this.tblGenerationType.Controls.Add(this.lblYearOfBuild, 0, 39);
         this.tblGenerationType.Controls.Add(this.lblShaftPowerUnit, 2, 40);
         this.tblGenerationType.Controls.Add(this.lblGroundWaterFlowRateUnit, 2, 41);
         this.tblGenerationType.Controls.Add(this.lblLowerLimitPowerModulationFractionHeatUnit, 2, 18);
         this.tblGenerationType.Controls.Add(this.lblEnergyCarrierBoilerHeat, 0, 32);
         this.tblGenerationType.Controls.Add(this.cmbEnergyCarrierBoilerHeat, 1, 32);
         this.tblGenerationType.Controls.Add(this.chkHasModulatingPowerControlHeat, 0, 17);
         this.tblGenerationType.Controls.Add(this.chkHasModulatingPowerControlCombi, 0, 19);
         this.tblGenerationType.Controls.Add(this.lblCompressionChillerSource, 0, 11);
         this.tblGenerationType.Controls.Add(this.cmbCompressionChillerSource, 1, 11);
         this.tblGenerationType.Controls.Add(this.lblCompressionChillerColdSource, 0, 12);
         this.tblGenerationType.Controls.Add(this.lblCompressionChillerCompressorType, 0, 13);
         this.tblGenerationType.Controls.Add(this.cmbCompressionChillerColdSource, 1, 12);
         this.tblGenerationType.Controls.Add(this.cmbCompressionChillerCompressorType, 1, 13);
         this.tblGenerationType.Controls.Add(this.lblAbsorptionChillerSource, 0, 15);
         this.tblGenerationType.Controls.Add(this.cmbAbsorptionChillerSource, 1, 15);
         this.tblGenerationType.Controls.Add(this.lblBiomassRatingHeat, 0, 27);
         this.tblGenerationType.Controls.Add(this.cmbBiomassRatingHeat, 1, 27);
         this.tblGenerationType.Controls.Add(this.cmbTypeHeatGenerator, 1, 2);
         this.tblGenerationType.Controls.Add(this.lblTypeHeatGenerator, 0, 2);
         this.tblGenerationType.Controls.Add(this.cmbTypeColdGenerator, 1, 3);
         this.tblGenerationType.Controls.Add(this.lblTypeColdGenerator, 0, 3);
         this.tblGenerationType.Controls.Add(this.cmbTypeDhwGeneratorIndividual, 1, 4);
         this.tblGenerationType.Controls.Add(this.lblTypeDhwGeneratorIndividual, 0, 4);
         this.tblGenerationType.Controls.Add(this.cmbTypeDhwGeneratorCollective, 1, 5);
         this.tblGenerationType.Controls.Add(this.lblTypeDhwGeneratorCollective, 0, 5);
         this.tblGenerationType.Controls.Add(this.cmbTypeCombiGeneratorCollective, 1, 7);
         this.tblGenerationType.Controls.Add(this.lblTypeCombiGeneratorCollective, 0, 7);
         this.tblGenerationType.Controls.Add(this.lblBiomassRatingDhwIndividual, 0, 9);
         this.tblGenerationType.Controls.Add(this.cmbBiomassRatingDhwIndividual, 1, 9);
         this.tblGenerationType.Controls.Add(this.cmbTypeCombiGeneratorIndividual, 1, 6);
         this.tblGenerationType.Controls.Add(this.lblTypeCombiGeneratorIndividual, 0, 6);
         this.tblGenerationType.Controls.Add(this.chkHasPilotFlameHeat, 0, 21);
         this.tblGenerationType.Controls.Add(this.chkHasPilotFlameDhw, 0, 22);
         this.tblGenerationType.Controls.Add(this.chkHasPilotFlameCombi, 0, 23);
         this.tblGenerationType.Controls.Add(this.lblBoilerTypeDhw, 0, 25);
         this.tblGenerationType.Controls.Add(this.cmbBoilerTypeDhw, 1, 25);
         this.tblGenerationType.Controls.Add(this.cmbBoilerTypeCombi, 1, 26);
         this.tblGenerationType.Controls.Add(this.lblBoilerTypeCombi, 0, 26);
         this.tblGenerationType.Controls.Add(this.cmbBiomassRatingCombi, 1, 29);
         this.tblGenerationType.Controls.Add(this.lblBiomassRatingCombi, 0, 29);
         this.tblGenerationType.Controls.Add(this.lblBiomassRatingDhwCollective, 0, 28);
         this.tblGenerationType.Controls.Add(this.cmbBiomassRatingDhwCollective, 1, 28);
         this.tblGenerationType.Name = "tblGenerationType";
         this.helpProvider1.SetShowHelp(this.tblGenerationType, ((bool)(resources.GetObject("tblGenerationType.ShowHelp"))));
         // 
         // lblType
         // 
         resources.ApplyResources(this.lblType, "lblType");
         this.lblType.Name = "lblType";
         this.helpProvider1.SetShowHelp(this.lblType, ((bool)(resources.GetObject("lblType.ShowHelp"))));
         this.lblType.UseMnemonic = false;
         // 
         // uneGeneratorName
         // 
         this.tblGenerationType.SetColumnSpan(this.uneGeneratorName, 2);
         this.helpProvider1.SetHelpKeyword(this.uneGeneratorName, resources.GetString("uneGeneratorName.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.uneGeneratorName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneGeneratorName.HelpNavigator"))));
         resources.ApplyResources(this.uneGeneratorName, "uneGeneratorName");
         this.uneGeneratorName.Name = "uneGeneratorName";
         this.helpProvider1.SetShowHelp(this.uneGeneratorName, ((bool)(resources.GetObject("uneGeneratorName.ShowHelp"))));
         // 
         // lblGeneratorName
         // 
         resources.ApplyResources(this.lblGeneratorName, "lblGeneratorName");
         this.lblGeneratorName.Name = "lblGeneratorName";
         this.helpProvider1.SetShowHelp(this.lblGeneratorName, ((bool)(resources.GetObject("lblGeneratorName.ShowHelp"))));
         // 
         // cmbLocation
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbLocation, 2);
         this.cmbLocation.DropDownListWidth = -1;
         this.cmbLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbLocation, resources.GetString("cmbLocation.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbLocation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbLocation.HelpNavigator"))));
         valueListItem1.DataValue = true;
         resources.ApplyResources(valueListItem1, "valueListItem1");
         valueListItem1.ForceApplyResources = "";
         valueListItem2.DataValue = false;
         resources.ApplyResources(valueListItem2, "valueListItem2");
         valueListItem2.ForceApplyResources = "";
         this.cmbLocation.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
         resources.ApplyResources(this.cmbLocation, "cmbLocation");
         this.cmbLocation.MaxDropDownItems = 12;
         this.cmbLocation.Name = "cmbLocation";
         this.helpProvider1.SetShowHelp(this.cmbLocation, ((bool)(resources.GetObject("cmbLocation.ShowHelp"))));
         // 
         // lblThermalConversionNumberUnit
         // 
         resources.ApplyResources(this.lblThermalConversionNumberUnit, "lblThermalConversionNumberUnit");
         this.lblThermalConversionNumberUnit.Name = "lblThermalConversionNumberUnit";
         this.helpProvider1.SetShowHelp(this.lblThermalConversionNumberUnit, ((bool)(resources.GetObject("lblThermalConversionNumberUnit.ShowHelp"))));
         // 
         // lblLocation
         // 
         resources.ApplyResources(this.lblLocation, "lblLocation");
         this.lblLocation.Name = "lblLocation";
         this.helpProvider1.SetShowHelp(this.lblLocation, ((bool)(resources.GetObject("lblLocation.ShowHelp"))));
         // 
         // uneThermalConversionNumber
         // 
         this.helpProvider1.SetHelpKeyword(this.uneThermalConversionNumber, resources.GetString("uneThermalConversionNumber.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.uneThermalConversionNumber, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneThermalConversionNumber.HelpNavigator"))));
         resources.ApplyResources(this.uneThermalConversionNumber, "uneThermalConversionNumber");
         this.uneThermalConversionNumber.MaskInput = "n.nnn";
         this.uneThermalConversionNumber.MaxValue = 1;
         this.uneThermalConversionNumber.MinValue = 0;
         this.uneThermalConversionNumber.Name = "uneThermalConversionNumber";
         this.uneThermalConversionNumber.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
         this.uneThermalConversionNumber.PromptChar = ' ';
         this.helpProvider1.SetShowHelp(this.uneThermalConversionNumber, ((bool)(resources.GetObject("uneThermalConversionNumber.ShowHelp"))));
         // 
         // chkHasUserDefinedThermalConversionNumber
         // 
         resources.ApplyResources(this.chkHasUserDefinedThermalConversionNumber, "chkHasUserDefinedThermalConversionNumber");
         this.helpProvider1.SetHelpKeyword(this.chkHasUserDefinedThermalConversionNumber, resources.GetString("chkHasUserDefinedThermalConversionNumber.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.chkHasUserDefinedThermalConversionNumber, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasUserDefinedThermalConversionNumber.HelpNavigator"))));
         this.chkHasUserDefinedThermalConversionNumber.Name = "chkHasUserDefinedThermalConversionNumber";
         this.helpProvider1.SetShowHelp(this.chkHasUserDefinedThermalConversionNumber, ((bool)(resources.GetObject("chkHasUserDefinedThermalConversionNumber.ShowHelp"))));
         // 
         // lblLowerLimitPowerModulationFractionCombi
         // 
         resources.ApplyResources(this.lblLowerLimitPowerModulationFractionCombi, "lblLowerLimitPowerModulationFractionCombi");
         this.lblLowerLimitPowerModulationFractionCombi.Name = "lblLowerLimitPowerModulationFractionCombi";
         this.helpProvider1.SetShowHelp(this.lblLowerLimitPowerModulationFractionCombi, ((bool)(resources.GetObject("lblLowerLimitPowerModulationFractionCombi.ShowHelp"))));
         // 
         // lblLowerLimitPowerModulationFractionHeat
         // 
         resources.ApplyResources(this.lblLowerLimitPowerModulationFractionHeat, "lblLowerLimitPowerModulationFractionHeat");
         this.lblLowerLimitPowerModulationFractionHeat.Name = "lblLowerLimitPowerModulationFractionHeat";
         this.helpProvider1.SetShowHelp(this.lblLowerLimitPowerModulationFractionHeat, ((bool)(resources.GetObject("lblLowerLimitPowerModulationFractionHeat.ShowHelp"))));
         // 
         // cmbYearOfBuild
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbYearOfBuild, 2);
         this.cmbYearOfBuild.DropDownListWidth = -1;
         this.cmbYearOfBuild.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpNavigator(this.cmbYearOfBuild, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbYearOfBuild.HelpNavigator"))));
         valueListItem3.DataValue = 2006;
         resources.ApplyResources(valueListItem3, "valueListItem3");
         valueListItem3.ForceApplyResources = "";
         valueListItem4.DataValue = 2007;
         resources.ApplyResources(valueListItem4, "valueListItem4");
         valueListItem4.ForceApplyResources = "";
         this.cmbYearOfBuild.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
         resources.ApplyResources(this.cmbYearOfBuild, "cmbYearOfBuild");
         this.cmbYearOfBuild.MaxDropDownItems = 12;
         this.cmbYearOfBuild.Name = "cmbYearOfBuild";
         this.helpProvider1.SetShowHelp(this.cmbYearOfBuild, ((bool)(resources.GetObject("cmbYearOfBuild.ShowHelp"))));
         // 
         // chkAbsorptionChillerHasClosedCircuit
         // 
         resources.ApplyResources(this.chkAbsorptionChillerHasClosedCircuit, "chkAbsorptionChillerHasClosedCircuit");
         this.tblGenerationType.SetColumnSpan(this.chkAbsorptionChillerHasClosedCircuit, 3);
         this.helpProvider1.SetHelpKeyword(this.chkAbsorptionChillerHasClosedCircuit, resources.GetString("chkAbsorptionChillerHasClosedCircuit.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.chkAbsorptionChillerHasClosedCircuit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkAbsorptionChillerHasClosedCircuit.HelpNavigator"))));
         this.chkAbsorptionChillerHasClosedCircuit.Name = "chkAbsorptionChillerHasClosedCircuit";
         this.helpProvider1.SetShowHelp(this.chkAbsorptionChillerHasClosedCircuit, ((bool)(resources.GetObject("chkAbsorptionChillerHasClosedCircuit.ShowHelp"))));
         // 
         // cmbAbsorptionChillerDrivingSource
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbAbsorptionChillerDrivingSource, 2);
         this.cmbAbsorptionChillerDrivingSource.DropDownListWidth = -1;
         this.cmbAbsorptionChillerDrivingSource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbAbsorptionChillerDrivingSource, resources.GetString("cmbAbsorptionChillerDrivingSource.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbAbsorptionChillerDrivingSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAbsorptionChillerDrivingSource.HelpNavigator"))));
         resources.ApplyResources(this.cmbAbsorptionChillerDrivingSource, "cmbAbsorptionChillerDrivingSource");
         this.cmbAbsorptionChillerDrivingSource.MaxDropDownItems = 12;
         this.cmbAbsorptionChillerDrivingSource.Name = "cmbAbsorptionChillerDrivingSource";
         this.helpProvider1.SetShowHelp(this.cmbAbsorptionChillerDrivingSource, ((bool)(resources.GetObject("cmbAbsorptionChillerDrivingSource.ShowHelp"))));
         // 
         // cmbCompressionChillerDrivingSource
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbCompressionChillerDrivingSource, 2);
         this.cmbCompressionChillerDrivingSource.DropDownListWidth = -1;
         this.cmbCompressionChillerDrivingSource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbCompressionChillerDrivingSource, resources.GetString("cmbCompressionChillerDrivingSource.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbCompressionChillerDrivingSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCompressionChillerDrivingSource.HelpNavigator"))));
         resources.ApplyResources(this.cmbCompressionChillerDrivingSource, "cmbCompressionChillerDrivingSource");
         this.cmbCompressionChillerDrivingSource.MaxDropDownItems = 12;
         this.cmbCompressionChillerDrivingSource.Name = "cmbCompressionChillerDrivingSource";
         this.helpProvider1.SetShowHelp(this.cmbCompressionChillerDrivingSource, ((bool)(resources.GetObject("cmbCompressionChillerDrivingSource.ShowHelp"))));
         // 
         // lblAbsorptionChillerDrivingSource
         // 
         resources.ApplyResources(this.lblAbsorptionChillerDrivingSource, "lblAbsorptionChillerDrivingSource");
         this.lblAbsorptionChillerDrivingSource.Name = "lblAbsorptionChillerDrivingSource";
         this.helpProvider1.SetShowHelp(this.lblAbsorptionChillerDrivingSource, ((bool)(resources.GetObject("lblAbsorptionChillerDrivingSource.ShowHelp"))));
         // 
         // lblCompressionChillerDrivingSource
         // 
         resources.ApplyResources(this.lblCompressionChillerDrivingSource, "lblCompressionChillerDrivingSource");
         this.lblCompressionChillerDrivingSource.Name = "lblCompressionChillerDrivingSource";
         this.helpProvider1.SetShowHelp(this.lblCompressionChillerDrivingSource, ((bool)(resources.GetObject("lblCompressionChillerDrivingSource.ShowHelp"))));
         // 
         // uneLowerLimitPowerModulationFractionCombi
         // 
         this.helpProvider1.SetHelpKeyword(this.uneLowerLimitPowerModulationFractionCombi, resources.GetString("uneLowerLimitPowerModulationFractionCombi.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.uneLowerLimitPowerModulationFractionCombi, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLowerLimitPowerModulationFractionCombi.HelpNavigator"))));
         resources.ApplyResources(this.uneLowerLimitPowerModulationFractionCombi, "uneLowerLimitPowerModulationFractionCombi");
         this.uneLowerLimitPowerModulationFractionCombi.MaskInput = "n.nn";
         this.uneLowerLimitPowerModulationFractionCombi.MaxValue = 1;
         this.uneLowerLimitPowerModulationFractionCombi.MinValue = 0;
         this.uneLowerLimitPowerModulationFractionCombi.Name = "uneLowerLimitPowerModulationFractionCombi";
         this.uneLowerLimitPowerModulationFractionCombi.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
         this.uneLowerLimitPowerModulationFractionCombi.PromptChar = ' ';
         this.helpProvider1.SetShowHelp(this.uneLowerLimitPowerModulationFractionCombi, ((bool)(resources.GetObject("uneLowerLimitPowerModulationFractionCombi.ShowHelp"))));
         // 
         // uneLowerLimitPowerModulationFractionHeat
         // 
         this.helpProvider1.SetHelpKeyword(this.uneLowerLimitPowerModulationFractionHeat, resources.GetString("uneLowerLimitPowerModulationFractionHeat.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.uneLowerLimitPowerModulationFractionHeat, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLowerLimitPowerModulationFractionHeat.HelpNavigator"))));
         resources.ApplyResources(this.uneLowerLimitPowerModulationFractionHeat, "uneLowerLimitPowerModulationFractionHeat");
         this.uneLowerLimitPowerModulationFractionHeat.MaskInput = "n.nn";
         this.uneLowerLimitPowerModulationFractionHeat.MaxValue = 1;
         this.uneLowerLimitPowerModulationFractionHeat.MinValue = 0;
         this.uneLowerLimitPowerModulationFractionHeat.Name = "uneLowerLimitPowerModulationFractionHeat";
         this.uneLowerLimitPowerModulationFractionHeat.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
         this.uneLowerLimitPowerModulationFractionHeat.PromptChar = ' ';
         this.helpProvider1.SetShowHelp(this.uneLowerLimitPowerModulationFractionHeat, ((bool)(resources.GetObject("uneLowerLimitPowerModulationFractionHeat.ShowHelp"))));
         // 
         // uneGroundWaterFlowRate
         // 
         this.helpProvider1.SetHelpKeyword(this.uneGroundWaterFlowRate, resources.GetString("uneGroundWaterFlowRate.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.uneGroundWaterFlowRate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneGroundWaterFlowRate.HelpNavigator"))));
         resources.ApplyResources(this.uneGroundWaterFlowRate, "uneGroundWaterFlowRate");
         this.uneGroundWaterFlowRate.MaskInput = "nnn.nnnnn";
         this.uneGroundWaterFlowRate.MaxValue = 999.99999;
         this.uneGroundWaterFlowRate.MinValue = 0;
         this.uneGroundWaterFlowRate.Name = "uneGroundWaterFlowRate";
         this.uneGroundWaterFlowRate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
         this.uneGroundWaterFlowRate.PromptChar = ' ';
         this.helpProvider1.SetShowHelp(this.uneGroundWaterFlowRate, ((bool)(resources.GetObject("uneGroundWaterFlowRate.ShowHelp"))));
         // 
         // lblGroundWaterFlowRate
         // 
         resources.ApplyResources(this.lblGroundWaterFlowRate, "lblGroundWaterFlowRate");
         this.lblGroundWaterFlowRate.Name = "lblGroundWaterFlowRate";
         this.helpProvider1.SetShowHelp(this.lblGroundWaterFlowRate, ((bool)(resources.GetObject("lblGroundWaterFlowRate.ShowHelp"))));
         // 
         // uneShaftPower
         // 
         this.helpProvider1.SetHelpKeyword(this.uneShaftPower, resources.GetString("uneShaftPower.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.uneShaftPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneShaftPower.HelpNavigator"))));
         resources.ApplyResources(this.uneShaftPower, "uneShaftPower");
         this.uneShaftPower.MaskInput = "nnn.nnn";
         this.uneShaftPower.MaxValue = 999.999;
         this.uneShaftPower.MinValue = 0;
         this.uneShaftPower.Name = "uneShaftPower";
         this.uneShaftPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
         this.uneShaftPower.PromptChar = ' ';
         this.helpProvider1.SetShowHelp(this.uneShaftPower, ((bool)(resources.GetObject("uneShaftPower.ShowHelp"))));
         // 
         // lblShaftPower
         // 
         resources.ApplyResources(this.lblShaftPower, "lblShaftPower");
         this.lblShaftPower.Name = "lblShaftPower";
         this.helpProvider1.SetShowHelp(this.lblShaftPower, ((bool)(resources.GetObject("lblShaftPower.ShowHelp"))));
         // 
         // lblSystemGenerator
         // 
         resources.ApplyResources(this.lblSystemGenerator, "lblSystemGenerator");
         this.lblSystemGenerator.Name = "lblSystemGenerator";
         this.helpProvider1.SetShowHelp(this.lblSystemGenerator, ((bool)(resources.GetObject("lblSystemGenerator.ShowHelp"))));
         // 
         // lblAbsorptionChillerColdSource
         // 
         resources.ApplyResources(this.lblAbsorptionChillerColdSource, "lblAbsorptionChillerColdSource");
         this.lblAbsorptionChillerColdSource.Name = "lblAbsorptionChillerColdSource";
         this.helpProvider1.SetShowHelp(this.lblAbsorptionChillerColdSource, ((bool)(resources.GetObject("lblAbsorptionChillerColdSource.ShowHelp"))));
         // 
         // cmbAbsorptionChillerColdSource
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbAbsorptionChillerColdSource, 2);
         this.cmbAbsorptionChillerColdSource.DropDownListWidth = -1;
         this.cmbAbsorptionChillerColdSource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbAbsorptionChillerColdSource, resources.GetString("cmbAbsorptionChillerColdSource.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbAbsorptionChillerColdSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAbsorptionChillerColdSource.HelpNavigator"))));
         resources.ApplyResources(this.cmbAbsorptionChillerColdSource, "cmbAbsorptionChillerColdSource");
         this.cmbAbsorptionChillerColdSource.MaxDropDownItems = 12;
         this.cmbAbsorptionChillerColdSource.Name = "cmbAbsorptionChillerColdSource";
         this.helpProvider1.SetShowHelp(this.cmbAbsorptionChillerColdSource, ((bool)(resources.GetObject("cmbAbsorptionChillerColdSource.ShowHelp"))));
         // 
         // lblLowerLimitPowerModulationFractionCombiUnit
         // 
         resources.ApplyResources(this.lblLowerLimitPowerModulationFractionCombiUnit, "lblLowerLimitPowerModulationFractionCombiUnit");
         this.lblLowerLimitPowerModulationFractionCombiUnit.Name = "lblLowerLimitPowerModulationFractionCombiUnit";
         this.helpProvider1.SetShowHelp(this.lblLowerLimitPowerModulationFractionCombiUnit, ((bool)(resources.GetObject("lblLowerLimitPowerModulationFractionCombiUnit.ShowHelp"))));
         // 
         // lblBoilerTypeHeat
         // 
         resources.ApplyResources(this.lblBoilerTypeHeat, "lblBoilerTypeHeat");
         this.lblBoilerTypeHeat.Name = "lblBoilerTypeHeat";
         this.helpProvider1.SetShowHelp(this.lblBoilerTypeHeat, ((bool)(resources.GetObject("lblBoilerTypeHeat.ShowHelp"))));
         // 
         // lblDhwBoilerTypeCombi
         // 
         resources.ApplyResources(this.lblDhwBoilerTypeCombi, "lblDhwBoilerTypeCombi");
         this.lblDhwBoilerTypeCombi.Name = "lblDhwBoilerTypeCombi";
         this.helpProvider1.SetShowHelp(this.lblDhwBoilerTypeCombi, ((bool)(resources.GetObject("lblDhwBoilerTypeCombi.ShowHelp"))));
         // 
         // lblComfortClassDhw
         // 
         resources.ApplyResources(this.lblComfortClassDhw, "lblComfortClassDhw");
         this.lblComfortClassDhw.Name = "lblComfortClassDhw";
         this.helpProvider1.SetShowHelp(this.lblComfortClassDhw, ((bool)(resources.GetObject("lblComfortClassDhw.ShowHelp"))));
         // 
         // lblComfortClassCombi
         // 
         resources.ApplyResources(this.lblComfortClassCombi, "lblComfortClassCombi");
         this.lblComfortClassCombi.Name = "lblComfortClassCombi";
         this.helpProvider1.SetShowHelp(this.lblComfortClassCombi, ((bool)(resources.GetObject("lblComfortClassCombi.ShowHelp"))));
         // 
         // cmbComfortClassCombi
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbComfortClassCombi, 2);
         this.cmbComfortClassCombi.DropDownListWidth = -1;
         this.cmbComfortClassCombi.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbComfortClassCombi, resources.GetString("cmbComfortClassCombi.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbComfortClassCombi, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbComfortClassCombi.HelpNavigator"))));
         resources.ApplyResources(this.cmbComfortClassCombi, "cmbComfortClassCombi");
         this.cmbComfortClassCombi.MaxDropDownItems = 12;
         this.cmbComfortClassCombi.Name = "cmbComfortClassCombi";
         this.helpProvider1.SetShowHelp(this.cmbComfortClassCombi, ((bool)(resources.GetObject("cmbComfortClassCombi.ShowHelp"))));
         // 
         // cmbBoilerTypeHeat
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbBoilerTypeHeat, 2);
         this.cmbBoilerTypeHeat.DropDownListWidth = -1;
         this.cmbBoilerTypeHeat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbBoilerTypeHeat, resources.GetString("cmbBoilerTypeHeat.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbBoilerTypeHeat, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBoilerTypeHeat.HelpNavigator"))));
         resources.ApplyResources(this.cmbBoilerTypeHeat, "cmbBoilerTypeHeat");
         this.cmbBoilerTypeHeat.MaxDropDownItems = 12;
         this.cmbBoilerTypeHeat.Name = "cmbBoilerTypeHeat";
         this.helpProvider1.SetShowHelp(this.cmbBoilerTypeHeat, ((bool)(resources.GetObject("cmbBoilerTypeHeat.ShowHelp"))));
         // 
         // lblDhwBoilerTypeDhw
         // 
         resources.ApplyResources(this.lblDhwBoilerTypeDhw, "lblDhwBoilerTypeDhw");
         this.lblDhwBoilerTypeDhw.Name = "lblDhwBoilerTypeDhw";
         this.helpProvider1.SetShowHelp(this.lblDhwBoilerTypeDhw, ((bool)(resources.GetObject("lblDhwBoilerTypeDhw.ShowHelp"))));
         // 
         // cmbComfortClassDhw
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbComfortClassDhw, 2);
         this.cmbComfortClassDhw.DropDownListWidth = -1;
         this.cmbComfortClassDhw.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbComfortClassDhw, resources.GetString("cmbComfortClassDhw.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbComfortClassDhw, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbComfortClassDhw.HelpNavigator"))));
         resources.ApplyResources(this.cmbComfortClassDhw, "cmbComfortClassDhw");
         this.cmbComfortClassDhw.MaxDropDownItems = 12;
         this.cmbComfortClassDhw.Name = "cmbComfortClassDhw";
         this.helpProvider1.SetShowHelp(this.cmbComfortClassDhw, ((bool)(resources.GetObject("cmbComfortClassDhw.ShowHelp"))));
         // 
         // cmbDhwBoilerTypeDhw
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbDhwBoilerTypeDhw, 2);
         this.cmbDhwBoilerTypeDhw.DropDownListWidth = -1;
         this.cmbDhwBoilerTypeDhw.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbDhwBoilerTypeDhw, resources.GetString("cmbDhwBoilerTypeDhw.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbDhwBoilerTypeDhw, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbDhwBoilerTypeDhw.HelpNavigator"))));
         resources.ApplyResources(this.cmbDhwBoilerTypeDhw, "cmbDhwBoilerTypeDhw");
         this.cmbDhwBoilerTypeDhw.MaxDropDownItems = 12;
         this.cmbDhwBoilerTypeDhw.Name = "cmbDhwBoilerTypeDhw";
         this.helpProvider1.SetShowHelp(this.cmbDhwBoilerTypeDhw, ((bool)(resources.GetObject("cmbDhwBoilerTypeDhw.ShowHelp"))));
         // 
         // cmbDhwBoilerTypeCombi
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbDhwBoilerTypeCombi, 2);
         this.cmbDhwBoilerTypeCombi.DropDownListWidth = -1;
         this.cmbDhwBoilerTypeCombi.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbDhwBoilerTypeCombi, resources.GetString("cmbDhwBoilerTypeCombi.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbDhwBoilerTypeCombi, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbDhwBoilerTypeCombi.HelpNavigator"))));
         resources.ApplyResources(this.cmbDhwBoilerTypeCombi, "cmbDhwBoilerTypeCombi");
         this.cmbDhwBoilerTypeCombi.MaxDropDownItems = 12;
         this.cmbDhwBoilerTypeCombi.Name = "cmbDhwBoilerTypeCombi";
         this.helpProvider1.SetShowHelp(this.cmbDhwBoilerTypeCombi, ((bool)(resources.GetObject("cmbDhwBoilerTypeCombi.ShowHelp"))));
         // 
         // chkDistributionHasFrequencyControl
         // 
         resources.ApplyResources(this.chkDistributionHasFrequencyControl, "chkDistributionHasFrequencyControl");
         this.tblGenerationType.SetColumnSpan(this.chkDistributionHasFrequencyControl, 3);
         this.helpProvider1.SetHelpKeyword(this.chkDistributionHasFrequencyControl, resources.GetString("chkDistributionHasFrequencyControl.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.chkDistributionHasFrequencyControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDistributionHasFrequencyControl.HelpNavigator"))));
         this.chkDistributionHasFrequencyControl.Name = "chkDistributionHasFrequencyControl";
         this.helpProvider1.SetShowHelp(this.chkDistributionHasFrequencyControl, ((bool)(resources.GetObject("chkDistributionHasFrequencyControl.ShowHelp"))));
         // 
         // chkCompressionChillerHasClosedCircuit
         // 
         resources.ApplyResources(this.chkCompressionChillerHasClosedCircuit, "chkCompressionChillerHasClosedCircuit");
         this.tblGenerationType.SetColumnSpan(this.chkCompressionChillerHasClosedCircuit, 3);
         this.helpProvider1.SetHelpKeyword(this.chkCompressionChillerHasClosedCircuit, resources.GetString("chkCompressionChillerHasClosedCircuit.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.chkCompressionChillerHasClosedCircuit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkCompressionChillerHasClosedCircuit.HelpNavigator"))));
         this.chkCompressionChillerHasClosedCircuit.Name = "chkCompressionChillerHasClosedCircuit";
         this.helpProvider1.SetShowHelp(this.chkCompressionChillerHasClosedCircuit, ((bool)(resources.GetObject("chkCompressionChillerHasClosedCircuit.ShowHelp"))));
         // 
         // lblYearOfBuild
         // 
         resources.ApplyResources(this.lblYearOfBuild, "lblYearOfBuild");
         this.lblYearOfBuild.Name = "lblYearOfBuild";
         this.helpProvider1.SetShowHelp(this.lblYearOfBuild, ((bool)(resources.GetObject("lblYearOfBuild.ShowHelp"))));
         // 
         // lblShaftPowerUnit
         // 
         resources.ApplyResources(this.lblShaftPowerUnit, "lblShaftPowerUnit");
         this.lblShaftPowerUnit.Name = "lblShaftPowerUnit";
         this.helpProvider1.SetShowHelp(this.lblShaftPowerUnit, ((bool)(resources.GetObject("lblShaftPowerUnit.ShowHelp"))));
         // 
         // lblGroundWaterFlowRateUnit
         // 
         resources.ApplyResources(this.lblGroundWaterFlowRateUnit, "lblGroundWaterFlowRateUnit");
         this.lblGroundWaterFlowRateUnit.Name = "lblGroundWaterFlowRateUnit";
         this.helpProvider1.SetShowHelp(this.lblGroundWaterFlowRateUnit, ((bool)(resources.GetObject("lblGroundWaterFlowRateUnit.ShowHelp"))));
         // 
         // lblLowerLimitPowerModulationFractionHeatUnit
         // 
         resources.ApplyResources(this.lblLowerLimitPowerModulationFractionHeatUnit, "lblLowerLimitPowerModulationFractionHeatUnit");
         this.lblLowerLimitPowerModulationFractionHeatUnit.Name = "lblLowerLimitPowerModulationFractionHeatUnit";
         this.helpProvider1.SetShowHelp(this.lblLowerLimitPowerModulationFractionHeatUnit, ((bool)(resources.GetObject("lblLowerLimitPowerModulationFractionHeatUnit.ShowHelp"))));
         // 
         // lblEnergyCarrierBoilerHeat
         // 
         resources.ApplyResources(this.lblEnergyCarrierBoilerHeat, "lblEnergyCarrierBoilerHeat");
         this.lblEnergyCarrierBoilerHeat.Name = "lblEnergyCarrierBoilerHeat";
         this.helpProvider1.SetShowHelp(this.lblEnergyCarrierBoilerHeat, ((bool)(resources.GetObject("lblEnergyCarrierBoilerHeat.ShowHelp"))));
         // 
         // cmbEnergyCarrierBoilerHeat
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbEnergyCarrierBoilerHeat, 2);
         this.cmbEnergyCarrierBoilerHeat.DropDownListWidth = -1;
         this.cmbEnergyCarrierBoilerHeat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbEnergyCarrierBoilerHeat, resources.GetString("cmbEnergyCarrierBoilerHeat.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbEnergyCarrierBoilerHeat, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbEnergyCarrierBoilerHeat.HelpNavigator"))));
         resources.ApplyResources(this.cmbEnergyCarrierBoilerHeat, "cmbEnergyCarrierBoilerHeat");
         this.cmbEnergyCarrierBoilerHeat.MaxDropDownItems = 12;
         this.cmbEnergyCarrierBoilerHeat.Name = "cmbEnergyCarrierBoilerHeat";
         this.helpProvider1.SetShowHelp(this.cmbEnergyCarrierBoilerHeat, ((bool)(resources.GetObject("cmbEnergyCarrierBoilerHeat.ShowHelp"))));
         // 
         // chkHasModulatingPowerControlHeat
         // 
         resources.ApplyResources(this.chkHasModulatingPowerControlHeat, "chkHasModulatingPowerControlHeat");
         this.tblGenerationType.SetColumnSpan(this.chkHasModulatingPowerControlHeat, 3);
         this.helpProvider1.SetHelpKeyword(this.chkHasModulatingPowerControlHeat, resources.GetString("chkHasModulatingPowerControlHeat.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.chkHasModulatingPowerControlHeat, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasModulatingPowerControlHeat.HelpNavigator"))));
         this.chkHasModulatingPowerControlHeat.Name = "chkHasModulatingPowerControlHeat";
         this.helpProvider1.SetShowHelp(this.chkHasModulatingPowerControlHeat, ((bool)(resources.GetObject("chkHasModulatingPowerControlHeat.ShowHelp"))));
         // 
         // chkHasModulatingPowerControlCombi
         // 
         resources.ApplyResources(this.chkHasModulatingPowerControlCombi, "chkHasModulatingPowerControlCombi");
         this.tblGenerationType.SetColumnSpan(this.chkHasModulatingPowerControlCombi, 2);
         this.helpProvider1.SetHelpKeyword(this.chkHasModulatingPowerControlCombi, resources.GetString("chkHasModulatingPowerControlCombi.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.chkHasModulatingPowerControlCombi, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasModulatingPowerControlCombi.HelpNavigator"))));
         this.chkHasModulatingPowerControlCombi.Name = "chkHasModulatingPowerControlCombi";
         this.helpProvider1.SetShowHelp(this.chkHasModulatingPowerControlCombi, ((bool)(resources.GetObject("chkHasModulatingPowerControlCombi.ShowHelp"))));
         // 
         // lblCompressionChillerSource
         // 
         resources.ApplyResources(this.lblCompressionChillerSource, "lblCompressionChillerSource");
         this.lblCompressionChillerSource.Name = "lblCompressionChillerSource";
         this.helpProvider1.SetShowHelp(this.lblCompressionChillerSource, ((bool)(resources.GetObject("lblCompressionChillerSource.ShowHelp"))));
         // 
         // cmbCompressionChillerSource
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbCompressionChillerSource, 2);
         this.cmbCompressionChillerSource.DropDownListWidth = -1;
         this.cmbCompressionChillerSource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbCompressionChillerSource, resources.GetString("cmbCompressionChillerSource.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbCompressionChillerSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCompressionChillerSource.HelpNavigator"))));
         resources.ApplyResources(this.cmbCompressionChillerSource, "cmbCompressionChillerSource");
         this.cmbCompressionChillerSource.MaxDropDownItems = 12;
         this.cmbCompressionChillerSource.Name = "cmbCompressionChillerSource";
         this.helpProvider1.SetShowHelp(this.cmbCompressionChillerSource, ((bool)(resources.GetObject("cmbCompressionChillerSource.ShowHelp"))));
         // 
         // lblCompressionChillerColdSource
         // 
         resources.ApplyResources(this.lblCompressionChillerColdSource, "lblCompressionChillerColdSource");
         this.lblCompressionChillerColdSource.Name = "lblCompressionChillerColdSource";
         this.helpProvider1.SetShowHelp(this.lblCompressionChillerColdSource, ((bool)(resources.GetObject("lblCompressionChillerColdSource.ShowHelp"))));
         // 
         // lblCompressionChillerCompressorType
         // 
         resources.ApplyResources(this.lblCompressionChillerCompressorType, "lblCompressionChillerCompressorType");
         this.lblCompressionChillerCompressorType.Name = "lblCompressionChillerCompressorType";
         this.helpProvider1.SetShowHelp(this.lblCompressionChillerCompressorType, ((bool)(resources.GetObject("lblCompressionChillerCompressorType.ShowHelp"))));
         // 
         // cmbCompressionChillerColdSource
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbCompressionChillerColdSource, 2);
         this.cmbCompressionChillerColdSource.DropDownListWidth = -1;
         this.cmbCompressionChillerColdSource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbCompressionChillerColdSource, resources.GetString("cmbCompressionChillerColdSource.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbCompressionChillerColdSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCompressionChillerColdSource.HelpNavigator"))));
         resources.ApplyResources(this.cmbCompressionChillerColdSource, "cmbCompressionChillerColdSource");
         this.cmbCompressionChillerColdSource.MaxDropDownItems = 12;
         this.cmbCompressionChillerColdSource.Name = "cmbCompressionChillerColdSource";
         this.helpProvider1.SetShowHelp(this.cmbCompressionChillerColdSource, ((bool)(resources.GetObject("cmbCompressionChillerColdSource.ShowHelp"))));
         // 
         // cmbCompressionChillerCompressorType
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbCompressionChillerCompressorType, 2);
         this.cmbCompressionChillerCompressorType.DropDownListWidth = -1;
         this.cmbCompressionChillerCompressorType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbCompressionChillerCompressorType, resources.GetString("cmbCompressionChillerCompressorType.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbCompressionChillerCompressorType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCompressionChillerCompressorType.HelpNavigator"))));
         resources.ApplyResources(this.cmbCompressionChillerCompressorType, "cmbCompressionChillerCompressorType");
         this.cmbCompressionChillerCompressorType.MaxDropDownItems = 12;
         this.cmbCompressionChillerCompressorType.Name = "cmbCompressionChillerCompressorType";
         this.helpProvider1.SetShowHelp(this.cmbCompressionChillerCompressorType, ((bool)(resources.GetObject("cmbCompressionChillerCompressorType.ShowHelp"))));
         // 
         // lblAbsorptionChillerSource
         // 
         resources.ApplyResources(this.lblAbsorptionChillerSource, "lblAbsorptionChillerSource");
         this.lblAbsorptionChillerSource.Name = "lblAbsorptionChillerSource";
         this.helpProvider1.SetShowHelp(this.lblAbsorptionChillerSource, ((bool)(resources.GetObject("lblAbsorptionChillerSource.ShowHelp"))));
         // 
         // cmbAbsorptionChillerSource
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbAbsorptionChillerSource, 2);
         this.cmbAbsorptionChillerSource.DropDownListWidth = -1;
         this.cmbAbsorptionChillerSource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbAbsorptionChillerSource, resources.GetString("cmbAbsorptionChillerSource.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbAbsorptionChillerSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAbsorptionChillerSource.HelpNavigator"))));
         resources.ApplyResources(this.cmbAbsorptionChillerSource, "cmbAbsorptionChillerSource");
         this.cmbAbsorptionChillerSource.MaxDropDownItems = 12;
         this.cmbAbsorptionChillerSource.Name = "cmbAbsorptionChillerSource";
         this.helpProvider1.SetShowHelp(this.cmbAbsorptionChillerSource, ((bool)(resources.GetObject("cmbAbsorptionChillerSource.ShowHelp"))));
         // 
         // lblBiomassRatingHeat
         // 
         resources.ApplyResources(this.lblBiomassRatingHeat, "lblBiomassRatingHeat");
         this.lblBiomassRatingHeat.Name = "lblBiomassRatingHeat";
         this.helpProvider1.SetShowHelp(this.lblBiomassRatingHeat, ((bool)(resources.GetObject("lblBiomassRatingHeat.ShowHelp"))));
         // 
         // cmbBiomassRatingHeat
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbBiomassRatingHeat, 2);
         this.cmbBiomassRatingHeat.DropDownListWidth = -1;
         this.cmbBiomassRatingHeat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbBiomassRatingHeat, resources.GetString("cmbBiomassRatingHeat.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbBiomassRatingHeat, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBiomassRatingHeat.HelpNavigator"))));
         resources.ApplyResources(this.cmbBiomassRatingHeat, "cmbBiomassRatingHeat");
         this.cmbBiomassRatingHeat.MaxDropDownItems = 12;
         this.cmbBiomassRatingHeat.Name = "cmbBiomassRatingHeat";
         this.helpProvider1.SetShowHelp(this.cmbBiomassRatingHeat, ((bool)(resources.GetObject("cmbBiomassRatingHeat.ShowHelp"))));
         // 
         // cmbTypeHeatGenerator
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbTypeHeatGenerator, 2);
         this.cmbTypeHeatGenerator.DropDownListWidth = -1;
         this.cmbTypeHeatGenerator.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbTypeHeatGenerator, resources.GetString("cmbTypeHeatGenerator.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbTypeHeatGenerator, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbTypeHeatGenerator.HelpNavigator"))));
         resources.ApplyResources(this.cmbTypeHeatGenerator, "cmbTypeHeatGenerator");
         this.cmbTypeHeatGenerator.MaxDropDownItems = 12;
         this.cmbTypeHeatGenerator.Name = "cmbTypeHeatGenerator";
         this.helpProvider1.SetShowHelp(this.cmbTypeHeatGenerator, ((bool)(resources.GetObject("cmbTypeHeatGenerator.ShowHelp"))));
         // 
         // lblTypeHeatGenerator
         // 
         resources.ApplyResources(this.lblTypeHeatGenerator, "lblTypeHeatGenerator");
         this.lblTypeHeatGenerator.Name = "lblTypeHeatGenerator";
         this.helpProvider1.SetShowHelp(this.lblTypeHeatGenerator, ((bool)(resources.GetObject("lblTypeHeatGenerator.ShowHelp"))));
         // 
         // cmbTypeColdGenerator
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbTypeColdGenerator, 2);
         this.cmbTypeColdGenerator.DropDownListWidth = -1;
         this.cmbTypeColdGenerator.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbTypeColdGenerator, resources.GetString("cmbTypeColdGenerator.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbTypeColdGenerator, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbTypeColdGenerator.HelpNavigator"))));
         resources.ApplyResources(this.cmbTypeColdGenerator, "cmbTypeColdGenerator");
         this.cmbTypeColdGenerator.MaxDropDownItems = 12;
         this.cmbTypeColdGenerator.Name = "cmbTypeColdGenerator";
         this.helpProvider1.SetShowHelp(this.cmbTypeColdGenerator, ((bool)(resources.GetObject("cmbTypeColdGenerator.ShowHelp"))));
         // 
         // lblTypeColdGenerator
         // 
         resources.ApplyResources(this.lblTypeColdGenerator, "lblTypeColdGenerator");
         this.lblTypeColdGenerator.Name = "lblTypeColdGenerator";
         this.helpProvider1.SetShowHelp(this.lblTypeColdGenerator, ((bool)(resources.GetObject("lblTypeColdGenerator.ShowHelp"))));
         // 
         // cmbTypeDhwGeneratorIndividual
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbTypeDhwGeneratorIndividual, 2);
         this.cmbTypeDhwGeneratorIndividual.DropDownListWidth = -1;
         this.cmbTypeDhwGeneratorIndividual.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbTypeDhwGeneratorIndividual, resources.GetString("cmbTypeDhwGeneratorIndividual.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbTypeDhwGeneratorIndividual, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbTypeDhwGeneratorIndividual.HelpNavigator"))));
         resources.ApplyResources(this.cmbTypeDhwGeneratorIndividual, "cmbTypeDhwGeneratorIndividual");
         this.cmbTypeDhwGeneratorIndividual.MaxDropDownItems = 12;
         this.cmbTypeDhwGeneratorIndividual.Name = "cmbTypeDhwGeneratorIndividual";
         this.helpProvider1.SetShowHelp(this.cmbTypeDhwGeneratorIndividual, ((bool)(resources.GetObject("cmbTypeDhwGeneratorIndividual.ShowHelp"))));
         // 
         // lblTypeDhwGeneratorIndividual
         // 
         resources.ApplyResources(this.lblTypeDhwGeneratorIndividual, "lblTypeDhwGeneratorIndividual");
         this.lblTypeDhwGeneratorIndividual.Name = "lblTypeDhwGeneratorIndividual";
         this.helpProvider1.SetShowHelp(this.lblTypeDhwGeneratorIndividual, ((bool)(resources.GetObject("lblTypeDhwGeneratorIndividual.ShowHelp"))));
         // 
         // cmbTypeDhwGeneratorCollective
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbTypeDhwGeneratorCollective, 2);
         this.cmbTypeDhwGeneratorCollective.DropDownListWidth = -1;
         this.cmbTypeDhwGeneratorCollective.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbTypeDhwGeneratorCollective, resources.GetString("cmbTypeDhwGeneratorCollective.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbTypeDhwGeneratorCollective, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbTypeDhwGeneratorCollective.HelpNavigator"))));
         resources.ApplyResources(this.cmbTypeDhwGeneratorCollective, "cmbTypeDhwGeneratorCollective");
         this.cmbTypeDhwGeneratorCollective.MaxDropDownItems = 12;
         this.cmbTypeDhwGeneratorCollective.Name = "cmbTypeDhwGeneratorCollective";
         this.helpProvider1.SetShowHelp(this.cmbTypeDhwGeneratorCollective, ((bool)(resources.GetObject("cmbTypeDhwGeneratorCollective.ShowHelp"))));
         // 
         // lblTypeDhwGeneratorCollective
         // 
         resources.ApplyResources(this.lblTypeDhwGeneratorCollective, "lblTypeDhwGeneratorCollective");
         this.lblTypeDhwGeneratorCollective.Name = "lblTypeDhwGeneratorCollective";
         this.helpProvider1.SetShowHelp(this.lblTypeDhwGeneratorCollective, ((bool)(resources.GetObject("lblTypeDhwGeneratorCollective.ShowHelp"))));
         // 
         // cmbTypeCombiGeneratorCollective
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbTypeCombiGeneratorCollective, 2);
         this.cmbTypeCombiGeneratorCollective.DropDownListWidth = -1;
         this.cmbTypeCombiGeneratorCollective.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbTypeCombiGeneratorCollective, resources.GetString("cmbTypeCombiGeneratorCollective.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbTypeCombiGeneratorCollective, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbTypeCombiGeneratorCollective.HelpNavigator"))));
         resources.ApplyResources(this.cmbTypeCombiGeneratorCollective, "cmbTypeCombiGeneratorCollective");
         this.cmbTypeCombiGeneratorCollective.MaxDropDownItems = 12;
         this.cmbTypeCombiGeneratorCollective.Name = "cmbTypeCombiGeneratorCollective";
         this.helpProvider1.SetShowHelp(this.cmbTypeCombiGeneratorCollective, ((bool)(resources.GetObject("cmbTypeCombiGeneratorCollective.ShowHelp"))));
         // 
         // lblTypeCombiGeneratorCollective
         // 
         resources.ApplyResources(this.lblTypeCombiGeneratorCollective, "lblTypeCombiGeneratorCollective");
         this.lblTypeCombiGeneratorCollective.Name = "lblTypeCombiGeneratorCollective";
         this.helpProvider1.SetShowHelp(this.lblTypeCombiGeneratorCollective, ((bool)(resources.GetObject("lblTypeCombiGeneratorCollective.ShowHelp"))));
         // 
         // lblBiomassRatingDhwIndividual
         // 
         resources.ApplyResources(this.lblBiomassRatingDhwIndividual, "lblBiomassRatingDhwIndividual");
         this.lblBiomassRatingDhwIndividual.Name = "lblBiomassRatingDhwIndividual";
         this.helpProvider1.SetShowHelp(this.lblBiomassRatingDhwIndividual, ((bool)(resources.GetObject("lblBiomassRatingDhwIndividual.ShowHelp"))));
         // 
         // cmbBiomassRatingDhwIndividual
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbBiomassRatingDhwIndividual, 2);
         this.cmbBiomassRatingDhwIndividual.DropDownListWidth = -1;
         this.cmbBiomassRatingDhwIndividual.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbBiomassRatingDhwIndividual, resources.GetString("cmbBiomassRatingDhwIndividual.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbBiomassRatingDhwIndividual, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBiomassRatingDhwIndividual.HelpNavigator"))));
         resources.ApplyResources(this.cmbBiomassRatingDhwIndividual, "cmbBiomassRatingDhwIndividual");
         this.cmbBiomassRatingDhwIndividual.MaxDropDownItems = 12;
         this.cmbBiomassRatingDhwIndividual.Name = "cmbBiomassRatingDhwIndividual";
         this.helpProvider1.SetShowHelp(this.cmbBiomassRatingDhwIndividual, ((bool)(resources.GetObject("cmbBiomassRatingDhwIndividual.ShowHelp"))));
         // 
         // cmbTypeCombiGeneratorIndividual
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbTypeCombiGeneratorIndividual, 2);
         this.cmbTypeCombiGeneratorIndividual.DropDownListWidth = -1;
         this.cmbTypeCombiGeneratorIndividual.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbTypeCombiGeneratorIndividual, resources.GetString("cmbTypeCombiGeneratorIndividual.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbTypeCombiGeneratorIndividual, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbTypeCombiGeneratorIndividual.HelpNavigator"))));
         resources.ApplyResources(this.cmbTypeCombiGeneratorIndividual, "cmbTypeCombiGeneratorIndividual");
         this.cmbTypeCombiGeneratorIndividual.MaxDropDownItems = 12;
         this.cmbTypeCombiGeneratorIndividual.Name = "cmbTypeCombiGeneratorIndividual";
         this.helpProvider1.SetShowHelp(this.cmbTypeCombiGeneratorIndividual, ((bool)(resources.GetObject("cmbTypeCombiGeneratorIndividual.ShowHelp"))));
         // 
         // lblTypeCombiGeneratorIndividual
         // 
         resources.ApplyResources(this.lblTypeCombiGeneratorIndividual, "lblTypeCombiGeneratorIndividual");
         this.lblTypeCombiGeneratorIndividual.Name = "lblTypeCombiGeneratorIndividual";
         this.helpProvider1.SetShowHelp(this.lblTypeCombiGeneratorIndividual, ((bool)(resources.GetObject("lblTypeCombiGeneratorIndividual.ShowHelp"))));
         // 
         // chkHasPilotFlameHeat
         // 
         resources.ApplyResources(this.chkHasPilotFlameHeat, "chkHasPilotFlameHeat");
         this.tblGenerationType.SetColumnSpan(this.chkHasPilotFlameHeat, 3);
         this.helpProvider1.SetHelpKeyword(this.chkHasPilotFlameHeat, resources.GetString("chkHasPilotFlameHeat.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.chkHasPilotFlameHeat, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasPilotFlameHeat.HelpNavigator"))));
         this.chkHasPilotFlameHeat.Name = "chkHasPilotFlameHeat";
         this.helpProvider1.SetShowHelp(this.chkHasPilotFlameHeat, ((bool)(resources.GetObject("chkHasPilotFlameHeat.ShowHelp"))));
         // 
         // chkHasPilotFlameDhw
         // 
         resources.ApplyResources(this.chkHasPilotFlameDhw, "chkHasPilotFlameDhw");
         this.tblGenerationType.SetColumnSpan(this.chkHasPilotFlameDhw, 3);
         this.helpProvider1.SetHelpKeyword(this.chkHasPilotFlameDhw, resources.GetString("chkHasPilotFlameDhw.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.chkHasPilotFlameDhw, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasPilotFlameDhw.HelpNavigator"))));
         this.chkHasPilotFlameDhw.Name = "chkHasPilotFlameDhw";
         this.helpProvider1.SetShowHelp(this.chkHasPilotFlameDhw, ((bool)(resources.GetObject("chkHasPilotFlameDhw.ShowHelp"))));
         // 
         // chkHasPilotFlameCombi
         // 
         resources.ApplyResources(this.chkHasPilotFlameCombi, "chkHasPilotFlameCombi");
         this.tblGenerationType.SetColumnSpan(this.chkHasPilotFlameCombi, 3);
         this.helpProvider1.SetHelpKeyword(this.chkHasPilotFlameCombi, resources.GetString("chkHasPilotFlameCombi.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.chkHasPilotFlameCombi, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasPilotFlameCombi.HelpNavigator"))));
         this.chkHasPilotFlameCombi.Name = "chkHasPilotFlameCombi";
         this.helpProvider1.SetShowHelp(this.chkHasPilotFlameCombi, ((bool)(resources.GetObject("chkHasPilotFlameCombi.ShowHelp"))));
         // 
         // lblBoilerTypeDhw
         // 
         resources.ApplyResources(this.lblBoilerTypeDhw, "lblBoilerTypeDhw");
         this.lblBoilerTypeDhw.Name = "lblBoilerTypeDhw";
         this.helpProvider1.SetShowHelp(this.lblBoilerTypeDhw, ((bool)(resources.GetObject("lblBoilerTypeDhw.ShowHelp"))));
         // 
         // cmbBoilerTypeDhw
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbBoilerTypeDhw, 2);
         this.cmbBoilerTypeDhw.DropDownListWidth = -1;
         this.cmbBoilerTypeDhw.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbBoilerTypeDhw, resources.GetString("cmbBoilerTypeDhw.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbBoilerTypeDhw, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBoilerTypeDhw.HelpNavigator"))));
         resources.ApplyResources(this.cmbBoilerTypeDhw, "cmbBoilerTypeDhw");
         this.cmbBoilerTypeDhw.MaxDropDownItems = 12;
         this.cmbBoilerTypeDhw.Name = "cmbBoilerTypeDhw";
         this.helpProvider1.SetShowHelp(this.cmbBoilerTypeDhw, ((bool)(resources.GetObject("cmbBoilerTypeDhw.ShowHelp"))));
         // 
         // cmbBoilerTypeCombi
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbBoilerTypeCombi, 2);
         this.cmbBoilerTypeCombi.DropDownListWidth = -1;
         this.cmbBoilerTypeCombi.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbBoilerTypeCombi, resources.GetString("cmbBoilerTypeCombi.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbBoilerTypeCombi, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBoilerTypeCombi.HelpNavigator"))));
         resources.ApplyResources(this.cmbBoilerTypeCombi, "cmbBoilerTypeCombi");
         this.cmbBoilerTypeCombi.MaxDropDownItems = 12;
         this.cmbBoilerTypeCombi.Name = "cmbBoilerTypeCombi";
         this.helpProvider1.SetShowHelp(this.cmbBoilerTypeCombi, ((bool)(resources.GetObject("cmbBoilerTypeCombi.ShowHelp"))));
         // 
         // lblBoilerTypeCombi
         // 
         resources.ApplyResources(this.lblBoilerTypeCombi, "lblBoilerTypeCombi");
         this.lblBoilerTypeCombi.Name = "lblBoilerTypeCombi";
         this.helpProvider1.SetShowHelp(this.lblBoilerTypeCombi, ((bool)(resources.GetObject("lblBoilerTypeCombi.ShowHelp"))));
         // 
         // cmbBiomassRatingCombi
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbBiomassRatingCombi, 2);
         this.cmbBiomassRatingCombi.DropDownListWidth = -1;
         this.cmbBiomassRatingCombi.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbBiomassRatingCombi, resources.GetString("cmbBiomassRatingCombi.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbBiomassRatingCombi, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBiomassRatingCombi.HelpNavigator"))));
         resources.ApplyResources(this.cmbBiomassRatingCombi, "cmbBiomassRatingCombi");
         this.cmbBiomassRatingCombi.MaxDropDownItems = 12;
         this.cmbBiomassRatingCombi.Name = "cmbBiomassRatingCombi";
         this.helpProvider1.SetShowHelp(this.cmbBiomassRatingCombi, ((bool)(resources.GetObject("cmbBiomassRatingCombi.ShowHelp"))));
         // 
         // lblBiomassRatingCombi
         // 
         resources.ApplyResources(this.lblBiomassRatingCombi, "lblBiomassRatingCombi");
         this.lblBiomassRatingCombi.Name = "lblBiomassRatingCombi";
         this.helpProvider1.SetShowHelp(this.lblBiomassRatingCombi, ((bool)(resources.GetObject("lblBiomassRatingCombi.ShowHelp"))));
         // 
         // lblBiomassRatingDhwCollective
         // 
         resources.ApplyResources(this.lblBiomassRatingDhwCollective, "lblBiomassRatingDhwCollective");
         this.lblBiomassRatingDhwCollective.Name = "lblBiomassRatingDhwCollective";
         this.helpProvider1.SetShowHelp(this.lblBiomassRatingDhwCollective, ((bool)(resources.GetObject("lblBiomassRatingDhwCollective.ShowHelp"))));
         // 
         // cmbBiomassRatingDhwCollective
         // 
         this.tblGenerationType.SetColumnSpan(this.cmbBiomassRatingDhwCollective, 2);
         this.cmbBiomassRatingDhwCollective.DropDownListWidth = -1;
         this.cmbBiomassRatingDhwCollective.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
         this.helpProvider1.SetHelpKeyword(this.cmbBiomassRatingDhwCollective, resources.GetString("cmbBiomassRatingDhwCollective.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.cmbBiomassRatingDhwCollective, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBiomassRatingDhwCollective.HelpNavigator"))));
         resources.ApplyResources(this.cmbBiomassRatingDhwCollective, "cmbBiomassRatingDhwCollective");
         this.cmbBiomassRatingDhwCollective.MaxDropDownItems = 12;
         this.cmbBiomassRatingDhwCollective.Name = "cmbBiomassRatingDhwCollective";
         this.helpProvider1.SetShowHelp(this.cmbBiomassRatingDhwCollective, ((bool)(resources.GetObject("cmbBiomassRatingDhwCollective.ShowHelp"))));
         // 
         // egbGeneratorPower
         // 
         this.egbGeneratorPower.Controls.Add(this.egbpGeneratorPower);
         this.egbGeneratorPower.ExpandedSize = new System.Drawing.Size(525, 25);
         this.egbGeneratorPower.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Expansion;
         resources.ApplyResources(this.egbGeneratorPower, "egbGeneratorPower");
         this.egbGeneratorPower.Name = "egbGeneratorPower";
         this.egbGeneratorPower.ShowFocus = false;
         this.helpProvider1.SetShowHelp(this.egbGeneratorPower, ((bool)(resources.GetObject("egbGeneratorPower.ShowHelp"))));
         this.egbGeneratorPower.TabStop = false;
         // 
         // egbpGeneratorPower
         // 
         resources.ApplyResources(this.egbpGeneratorPower, "egbpGeneratorPower");
         this.egbpGeneratorPower.Name = "egbpGeneratorPower";
         this.helpProvider1.SetShowHelp(this.egbpGeneratorPower, ((bool)(resources.GetObject("egbpGeneratorPower.ShowHelp"))));
         // 
         // tblGeneratorHeat
         // 
         resources.ApplyResources(this.tblGeneratorHeat, "tblGeneratorHeat");
         this.tblGeneratorHeat.Name = "tblGeneratorHeat";
         this.helpProvider1.SetShowHelp(this.tblGeneratorHeat, ((bool)(resources.GetObject("tblGeneratorHeat.ShowHelp"))));
         // 
         // tblGeneratorCold
         // 
         resources.ApplyResources(this.tblGeneratorCold, "tblGeneratorCold");
         this.tblGeneratorCold.Name = "tblGeneratorCold";
         this.helpProvider1.SetShowHelp(this.tblGeneratorCold, ((bool)(resources.GetObject("tblGeneratorCold.ShowHelp"))));
         // 
         // tblGeneratorDhw
         // 
         resources.ApplyResources(this.tblGeneratorDhw, "tblGeneratorDhw");
         this.tblGeneratorDhw.Name = "tblGeneratorDhw";
         this.helpProvider1.SetShowHelp(this.tblGeneratorDhw, ((bool)(resources.GetObject("tblGeneratorDhw.ShowHelp"))));
         // 
         // tblGeneratorCombi
         // 
         resources.ApplyResources(this.tblGeneratorCombi, "tblGeneratorCombi");
         this.tblGeneratorCombi.Name = "tblGeneratorCombi";
         this.helpProvider1.SetShowHelp(this.tblGeneratorCombi, ((bool)(resources.GetObject("tblGeneratorCombi.ShowHelp"))));
         // 
         // ultraSplitter
         // 
         this.ultraSplitter.BackColor = System.Drawing.SystemColors.Control;
         resources.ApplyResources(this.ultraSplitter, "ultraSplitter");
         this.ultraSplitter.Name = "ultraSplitter";
         this.ultraSplitter.RestoreExtent = 300;
         this.helpProvider1.SetShowHelp(this.ultraSplitter, ((bool)(resources.GetObject("ultraSplitter.ShowHelp"))));
         // 
         // pnlGeneratorsGridList
         // 
         this.helpProvider1.SetShowHelp(this.pnlGeneratorsGridList.ClientArea, ((bool)(resources.GetObject("pnlGeneratorsGridList.ClientArea.ShowHelp"))));
         resources.ApplyResources(this.pnlGeneratorsGridList, "pnlGeneratorsGridList");
         this.pnlGeneratorsGridList.Name = "pnlGeneratorsGridList";
         this.helpProvider1.SetShowHelp(this.pnlGeneratorsGridList, ((bool)(resources.GetObject("pnlGeneratorsGridList.ShowHelp"))));
         // 
         // egbDescription
         // 
         this.egbDescription.Controls.Add(this.egbpDescription);
         this.egbDescription.ExpandedSize = new System.Drawing.Size(845, 114);
         this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Expansion;
         resources.ApplyResources(this.egbDescription, "egbDescription");
         this.egbDescription.Name = "egbDescription";
         this.egbDescription.ShowFocus = false;
         this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
         this.egbDescription.TabStop = false;
         // 
         // egbpDescription
         // 
         resources.ApplyResources(this.egbpDescription, "egbpDescription");
         this.egbpDescription.Controls.Add(this.tblDescription);
         this.egbpDescription.Name = "egbpDescription";
         this.helpProvider1.SetShowHelp(this.egbpDescription, ((bool)(resources.GetObject("egbpDescription.ShowHelp"))));
         // 
         // tblDescription
         // 
         resources.ApplyResources(this.tblDescription, "tblDescription");
         this.tblDescription.BackColor = System.Drawing.Color.Transparent;
         this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
         this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
         this.tblDescription.Controls.Add(this.lblName, 0, 0);
         this.tblDescription.Controls.Add(this.txtName, 1, 0);
         this.tblDescription.Controls.Add(this.lblVisualisation, 0, 2);
         this.tblDescription.Controls.Add(this.colVisualisation, 1, 2);
         this.tblDescription.Name = "tblDescription";
         this.helpProvider1.SetShowHelp(this.tblDescription, ((bool)(resources.GetObject("tblDescription.ShowHelp"))));
         // 
         // txtDescription
         // 
         this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
         resources.ApplyResources(this.txtDescription, "txtDescription");
         this.txtDescription.Name = "txtDescription";
         this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
         // 
         // lblDescription
         // 
         resources.ApplyResources(this.lblDescription, "lblDescription");
         this.lblDescription.Name = "lblDescription";
         this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
         // 
         // lblName
         // 
         resources.ApplyResources(this.lblName, "lblName");
         this.lblName.Name = "lblName";
         this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
         // 
         // txtName
         // 
         this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
         resources.ApplyResources(this.txtName, "txtName");
         this.txtName.Name = "txtName";
         this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
         // 
         // lblVisualisation
         // 
         resources.ApplyResources(this.lblVisualisation, "lblVisualisation");
         this.lblVisualisation.Name = "lblVisualisation";
         this.helpProvider1.SetShowHelp(this.lblVisualisation, ((bool)(resources.GetObject("lblVisualisation.ShowHelp"))));
         // 
         // colVisualisation
         // 
         this.colVisualisation.Color = System.Drawing.Color.White;
         this.colVisualisation.DefaultColor = System.Drawing.Color.Empty;
         this.helpProvider1.SetHelpKeyword(this.colVisualisation, resources.GetString("colVisualisation.HelpKeyword"));
         this.helpProvider1.SetHelpNavigator(this.colVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("colVisualisation.HelpNavigator"))));
         resources.ApplyResources(this.colVisualisation, "colVisualisation");
         this.colVisualisation.Name = "colVisualisation";
         this.helpProvider1.SetShowHelp(this.colVisualisation, ((bool)(resources.GetObject("colVisualisation.ShowHelp"))));
         // 
         // GenerationUserControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.Transparent;
         this.Controls.Add(this.tblGenerationData);
         this.Name = "GenerationUserControl";
         this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
         this.tblGenerationData.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.egbConfiguration)).EndInit();
         this.egbConfiguration.ResumeLayout(false);
         this.egbpConfiguration.ResumeLayout(false);
         this.egbpConfiguration.PerformLayout();
         this.tblConfiguration.ResumeLayout(false);
         this.tblConfiguration.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbIndividualCollective)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.egbGenerators)).EndInit();
         this.egbGenerators.ResumeLayout(false);
         this.egbGenerators.PerformLayout();
         this.egbpGenerators.ResumeLayout(false);
         this.egbpGenerators.PerformLayout();
         this.pnlGenerators.ClientArea.ResumeLayout(false);
         this.pnlGenerators.ResumeLayout(false);
         this.pnlGenerators.PerformLayout();
         this.pnlGeneratorsData.ClientArea.ResumeLayout(false);
         this.pnlGeneratorsData.ClientArea.PerformLayout();
         this.pnlGeneratorsData.ResumeLayout(false);
         this.tblGeneratorData.ResumeLayout(false);
         this.tblGeneratorData.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.egbGeneratorType)).EndInit();
         this.egbGeneratorType.ResumeLayout(false);
         this.egbGeneratorType.PerformLayout();
         this.egbpGeneratorType.ResumeLayout(false);
         this.egbpGeneratorType.PerformLayout();
         this.tblGenerationType.ResumeLayout(false);
         this.tblGenerationType.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.uneGeneratorName)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbLocation)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uneThermalConversionNumber)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedThermalConversionNumber)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbYearOfBuild)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkAbsorptionChillerHasClosedCircuit)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbAbsorptionChillerDrivingSource)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbCompressionChillerDrivingSource)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uneLowerLimitPowerModulationFractionCombi)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uneLowerLimitPowerModulationFractionHeat)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uneGroundWaterFlowRate)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uneShaftPower)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbAbsorptionChillerColdSource)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbComfortClassCombi)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBoilerTypeHeat)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbComfortClassDhw)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbDhwBoilerTypeDhw)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbDhwBoilerTypeCombi)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkDistributionHasFrequencyControl)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkCompressionChillerHasClosedCircuit)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbEnergyCarrierBoilerHeat)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkHasModulatingPowerControlHeat)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkHasModulatingPowerControlCombi)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbCompressionChillerSource)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbCompressionChillerColdSource)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbCompressionChillerCompressorType)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbAbsorptionChillerSource)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassRatingHeat)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTypeHeatGenerator)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTypeColdGenerator)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTypeDhwGeneratorIndividual)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTypeDhwGeneratorCollective)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTypeCombiGeneratorCollective)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassRatingDhwIndividual)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbTypeCombiGeneratorIndividual)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkHasPilotFlameHeat)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkHasPilotFlameDhw)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkHasPilotFlameCombi)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBoilerTypeDhw)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBoilerTypeCombi)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassRatingCombi)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cmbBiomassRatingDhwCollective)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.egbGeneratorPower)).EndInit();
         this.egbGeneratorPower.ResumeLayout(false);
         this.egbGeneratorPower.PerformLayout();
         this.pnlGeneratorsGridList.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
         this.egbDescription.ResumeLayout(false);
         this.egbDescription.PerformLayout();
         this.egbpDescription.ResumeLayout(false);
         this.egbpDescription.PerformLayout();
         this.tblDescription.ResumeLayout(false);
         this.tblDescription.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
   }
}
