namespace Gardavik.NuoGui.Views.GuiComponents.DistributionView
{
  using System.ComponentModel;
  using System.Windows.Forms;
  using Infragistics.Shared;
  using Infragistics.UltraChart.Resources;
  using Infragistics.UltraChart.Resources.Appearance;
  using Infragistics.UltraChart.Shared.Styles;
  using Infragistics.Win;
  using Infragistics.Win.Misc;
  using Infragistics.Win.UltraWinChart;
  using Infragistics.Win.UltraWinEditors;
  using Gardavik.NuoGui.Views.GuiComponents.Link;
  using Gardavik.NuoGui.Views.Library.InheritedControls;

  public partial class DistributionUserControl
  {
    #region private components

    private Infragistics.Win.Misc.UltraPanel pnlTemperaturePointsNight;
    private Infragistics.Win.Misc.UltraPanel pnlTemperaturePointsDay;
    private TableLayoutPanelExtended tableLayoutPanel1;
    private UltraExpandableGroupBox egbDistributionDescription;
    private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
    private TableLayoutPanelExtended tblDescription;
    private UltraTextEditor txtDescription;
    private UltraLabel lblDescription;
    private UltraLabel lblName;
    private UltraTextEditor txtName;
    private UltraLabel lblVisualization;
    private UltraColorPicker colVisualization;
    private UltraExpandableGroupBox egbControl;
    private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
    private TableLayoutPanelExtended doubleBufferedTableLayoutPanel1;
    private UltraLabel lblDistributionType;
    private UltraComboEditor cmbDistributionType;
    private UltraLabel lblGeneration;
    private Link2ViewUserControl lnk2Generation;
    private UltraCheckEditor chkHasRefrigerantAsMedium;
    private UltraCheckEditor chkBufferTankIsInUnheatedSpace;
    private UltraLabel lblControlMode;
    private UltraComboEditor cmbControlMode;
    private UltraExpandableGroupBox egbSupplyTemperature;
    private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
    private TableLayoutPanelExtended tableLayoutPanel2;
    private TableLayoutPanelExtended tblTemperatures;
    protected UltraLabel lblNightOperationGrids;
    protected UltraLabel lblDayOperationGrids;
    private UltraChart chaNight;
    private UltraChart chaDay;
    protected UltraLabel lblNightOperationUnit;
    protected SelectOnTabNumericEditor uneNightOperation;
    protected UltraLabel lblNightOperation;
    protected UltraLabel lblDayOperationUnit;
    protected SelectOnTabNumericEditor uneDayOperation;
    protected UltraLabel lblDayOperation;
    protected UltraComboEditor cmbTemperatures;
    protected UltraLabel lblTemperatures;
    private UltraComboEditor cmbIsLowTemperature;
    private UltraLabel lblIsLowTemperature;
    private UltraExpandableGroupBox egbCirculationSystem;
    private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
    private TableLayoutPanelExtended tblCirculationSystem;
    private UltraCheckEditor chkHasAdditionalPumps;
    private UltraCheckEditor chkMainPumpsAreControlled;
    private UltraExpandableGroupBox egbPipeProperties;
    private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
    private TableLayoutPanelExtended tblPipeProperties;
    private UltraLabel lblStructure;
    private UltraCheckEditor chkIsInsulated;
    private UltraComboEditor cmbStructure;
    private HelpProvider helpProvider1;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Initializes the component.
    /// </summary>
    private void InitializeComponent()
    {
      var valueListItem3 = new ValueListItem();
      var valueListItem4 = new ValueListItem();
      var paintElement1 = new PaintElement();
      var gradientEffect1 = new GradientEffect();
      var scatterChartAppearance1 = new ScatterChartAppearance();
      var paintElement2 = new PaintElement();
      var gradientEffect2 = new GradientEffect();
      var scatterChartAppearance2 = new ScatterChartAppearance();
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(DistributionUserControl));
      this.pnlTemperaturePointsNight = new Infragistics.Win.Misc.UltraPanel();
      this.pnlTemperaturePointsDay = new Infragistics.Win.Misc.UltraPanel();
      this.tableLayoutPanel1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
      this.egbDistributionDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
      this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this.tblDescription = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
      this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
      this.lblName = new Infragistics.Win.Misc.UltraLabel();
      this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.lblVisualization = new Infragistics.Win.Misc.UltraLabel();
      this.colVisualization = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
      this.egbControl = new Infragistics.Win.Misc.UltraExpandableGroupBox();
      this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this.doubleBufferedTableLayoutPanel1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
      this.lblDistributionType = new Infragistics.Win.Misc.UltraLabel();
      this.cmbDistributionType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.lblGeneration = new Infragistics.Win.Misc.UltraLabel();
      this.chkHasRefrigerantAsMedium = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.chkBufferTankIsInUnheatedSpace = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.lblControlMode = new Infragistics.Win.Misc.UltraLabel();
      this.cmbControlMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.lnk2Generation = new Gardavik.NuoGui.Views.GuiComponents.Link.Link2ViewUserControl();
      this.egbSupplyTemperature = new Infragistics.Win.Misc.UltraExpandableGroupBox();
      this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this.tableLayoutPanel2 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
      this.tblTemperatures = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
      this.lblNightOperationGrids = new Infragistics.Win.Misc.UltraLabel();
      this.lblDayOperationGrids = new Infragistics.Win.Misc.UltraLabel();
      this.chaNight = new Infragistics.Win.UltraWinChart.UltraChart();
      this.chaDay = new Infragistics.Win.UltraWinChart.UltraChart();
      this.lblNightOperationUnit = new Infragistics.Win.Misc.UltraLabel();
      this.uneNightOperation = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
      this.lblNightOperation = new Infragistics.Win.Misc.UltraLabel();
      this.lblDayOperationUnit = new Infragistics.Win.Misc.UltraLabel();
      this.uneDayOperation = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
      this.lblDayOperation = new Infragistics.Win.Misc.UltraLabel();
      this.cmbTemperatures = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.lblTemperatures = new Infragistics.Win.Misc.UltraLabel();
      this.cmbIsLowTemperature = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.lblIsLowTemperature = new Infragistics.Win.Misc.UltraLabel();
      this.egbCirculationSystem = new Infragistics.Win.Misc.UltraExpandableGroupBox();
      this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this.tblCirculationSystem = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
      this.chkHasAdditionalPumps = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.chkMainPumpsAreControlled = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.egbPipeProperties = new Infragistics.Win.Misc.UltraExpandableGroupBox();
      this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this.tblPipeProperties = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
      this.chkIsInsulated = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.lblStructure = new Infragistics.Win.Misc.UltraLabel();
      this.cmbStructure = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.pnlTemperaturePointsNight.SuspendLayout();
      this.pnlTemperaturePointsDay.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.egbDistributionDescription)).BeginInit();
      this.egbDistributionDescription.SuspendLayout();
      this.ultraExpandableGroupBoxPanel1.SuspendLayout();
      this.tblDescription.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.colVisualization)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.egbControl)).BeginInit();
      this.egbControl.SuspendLayout();
      this.ultraExpandableGroupBoxPanel4.SuspendLayout();
      this.doubleBufferedTableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cmbDistributionType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkHasRefrigerantAsMedium)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkBufferTankIsInUnheatedSpace)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbControlMode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.egbSupplyTemperature)).BeginInit();
      this.egbSupplyTemperature.SuspendLayout();
      this.ultraExpandableGroupBoxPanel2.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.tblTemperatures.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chaNight)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chaDay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneNightOperation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneDayOperation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbTemperatures)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbIsLowTemperature)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.egbCirculationSystem)).BeginInit();
      this.egbCirculationSystem.SuspendLayout();
      this.ultraExpandableGroupBoxPanel3.SuspendLayout();
      this.tblCirculationSystem.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkHasAdditionalPumps)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkMainPumpsAreControlled)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.egbPipeProperties)).BeginInit();
      this.egbPipeProperties.SuspendLayout();
      this.ultraExpandableGroupBoxPanel5.SuspendLayout();
      this.tblPipeProperties.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkIsInsulated)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbStructure)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlTemperaturePointsNight
      // 
      this.helpProvider1.SetShowHelp(this.pnlTemperaturePointsNight.ClientArea, ((bool)(resources.GetObject("pnlTemperaturePointsNight.ClientArea.ShowHelp"))));
      resources.ApplyResources(this.pnlTemperaturePointsNight, "pnlTemperaturePointsNight");
      this.pnlTemperaturePointsNight.Name = "pnlTemperaturePointsNight";
      this.helpProvider1.SetShowHelp(this.pnlTemperaturePointsNight, ((bool)(resources.GetObject("pnlTemperaturePointsNight.ShowHelp"))));
      // 
      // pnlTemperaturePointsDay
      // 
      this.helpProvider1.SetShowHelp(this.pnlTemperaturePointsDay.ClientArea, ((bool)(resources.GetObject("pnlTemperaturePointsDay.ClientArea.ShowHelp"))));
      resources.ApplyResources(this.pnlTemperaturePointsDay, "pnlTemperaturePointsDay");
      this.pnlTemperaturePointsDay.Name = "pnlTemperaturePointsDay";
      this.helpProvider1.SetShowHelp(this.pnlTemperaturePointsDay, ((bool)(resources.GetObject("pnlTemperaturePointsDay.ShowHelp"))));
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
      this.tableLayoutPanel1.Controls.Add(this.egbDistributionDescription, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.egbControl, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.egbSupplyTemperature, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.egbCirculationSystem, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.egbPipeProperties, 0, 4);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
      // 
      // egbDistributionDescription
      // 
      this.egbDistributionDescription.Controls.Add(this.ultraExpandableGroupBoxPanel1);
      this.egbDistributionDescription.ExpandedSize = new System.Drawing.Size(420, 114);
      this.egbDistributionDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.SelectOnClick;
      this.helpProvider1.SetHelpKeyword(this.egbDistributionDescription, resources.GetString("egbDistributionDescription.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.egbDistributionDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbDistributionDescription.HelpNavigator"))));
      resources.ApplyResources(this.egbDistributionDescription, "egbDistributionDescription");
      this.egbDistributionDescription.Name = "egbDistributionDescription";
      this.egbDistributionDescription.ShowFocus = false;
      this.helpProvider1.SetShowHelp(this.egbDistributionDescription, ((bool)(resources.GetObject("egbDistributionDescription.ShowHelp"))));
      this.egbDistributionDescription.TabStop = false;
      // 
      // ultraExpandableGroupBoxPanel1
      // 
      resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
      this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblDescription);
      this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
      this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
      // 
      // tblDescription
      // 
      resources.ApplyResources(this.tblDescription, "tblDescription");
      this.tblDescription.BackColor = System.Drawing.Color.Transparent;
      this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
      this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
      this.tblDescription.Controls.Add(this.lblName, 0, 0);
      this.tblDescription.Controls.Add(this.txtName, 1, 0);
      this.tblDescription.Controls.Add(this.lblVisualization, 0, 2);
      this.tblDescription.Controls.Add(this.colVisualization, 1, 2);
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
      // lblVisualization
      // 
      resources.ApplyResources(this.lblVisualization, "lblVisualization");
      this.lblVisualization.Name = "lblVisualization";
      this.helpProvider1.SetShowHelp(this.lblVisualization, ((bool)(resources.GetObject("lblVisualization.ShowHelp"))));
      // 
      // colVisualization
      // 
      this.colVisualization.Color = System.Drawing.Color.White;
      this.colVisualization.DefaultColor = System.Drawing.Color.Empty;
      this.helpProvider1.SetHelpKeyword(this.colVisualization, resources.GetString("colVisualization.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.colVisualization, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("colVisualization.HelpNavigator"))));
      resources.ApplyResources(this.colVisualization, "colVisualization");
      this.colVisualization.Name = "colVisualization";
      this.helpProvider1.SetShowHelp(this.colVisualization, ((bool)(resources.GetObject("colVisualization.ShowHelp"))));
      // 
      // egbControl
      // 
      this.egbControl.Controls.Add(this.ultraExpandableGroupBoxPanel4);
      this.egbControl.ExpandedSize = new System.Drawing.Size(420, 160);
      this.egbControl.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.SelectOnClick;
      this.helpProvider1.SetHelpKeyword(this.egbControl, resources.GetString("egbControl.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.egbControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbControl.HelpNavigator"))));
      resources.ApplyResources(this.egbControl, "egbControl");
      this.egbControl.Name = "egbControl";
      this.egbControl.ShowFocus = false;
      this.helpProvider1.SetShowHelp(this.egbControl, ((bool)(resources.GetObject("egbControl.ShowHelp"))));
      this.egbControl.TabStop = false;
      // 
      // ultraExpandableGroupBoxPanel4
      // 
      resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
      this.ultraExpandableGroupBoxPanel4.Controls.Add(this.doubleBufferedTableLayoutPanel1);
      this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
      this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel4, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"))));
      // 
      // doubleBufferedTableLayoutPanel1
      // 
      resources.ApplyResources(this.doubleBufferedTableLayoutPanel1, "doubleBufferedTableLayoutPanel1");
      this.doubleBufferedTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
      this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblDistributionType, 0, 0);
      this.doubleBufferedTableLayoutPanel1.Controls.Add(this.cmbDistributionType, 1, 0);
      this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblGeneration, 0, 1);
      this.doubleBufferedTableLayoutPanel1.Controls.Add(this.chkHasRefrigerantAsMedium, 0, 2);
      this.doubleBufferedTableLayoutPanel1.Controls.Add(this.chkBufferTankIsInUnheatedSpace, 0, 3);
      this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblControlMode, 0, 4);
      this.doubleBufferedTableLayoutPanel1.Controls.Add(this.cmbControlMode, 1, 4);
      this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lnk2Generation, 1, 1);
      this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
      this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel1, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel1.ShowHelp"))));
      // 
      // lblDistributionType
      // 
      resources.ApplyResources(this.lblDistributionType, "lblDistributionType");
      this.lblDistributionType.Name = "lblDistributionType";
      this.helpProvider1.SetShowHelp(this.lblDistributionType, ((bool)(resources.GetObject("lblDistributionType.ShowHelp"))));
      // 
      // cmbDistributionType
      // 
      this.cmbDistributionType.DropDownListWidth = -1;
      this.cmbDistributionType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.helpProvider1.SetHelpKeyword(this.cmbDistributionType, resources.GetString("cmbDistributionType.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.cmbDistributionType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbDistributionType.HelpNavigator"))));
      resources.ApplyResources(this.cmbDistributionType, "cmbDistributionType");
      this.cmbDistributionType.Name = "cmbDistributionType";
      this.helpProvider1.SetShowHelp(this.cmbDistributionType, ((bool)(resources.GetObject("cmbDistributionType.ShowHelp"))));
      // 
      // lblGeneration
      // 
      resources.ApplyResources(this.lblGeneration, "lblGeneration");
      this.lblGeneration.Name = "lblGeneration";
      this.helpProvider1.SetShowHelp(this.lblGeneration, ((bool)(resources.GetObject("lblGeneration.ShowHelp"))));
      // 
      // chkHasRefrigerantAsMedium
      // 
      resources.ApplyResources(this.chkHasRefrigerantAsMedium, "chkHasRefrigerantAsMedium");
      this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.chkHasRefrigerantAsMedium, 2);
      this.helpProvider1.SetHelpKeyword(this.chkHasRefrigerantAsMedium, resources.GetString("chkHasRefrigerantAsMedium.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.chkHasRefrigerantAsMedium, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasRefrigerantAsMedium.HelpNavigator"))));
      this.chkHasRefrigerantAsMedium.Name = "chkHasRefrigerantAsMedium";
      this.helpProvider1.SetShowHelp(this.chkHasRefrigerantAsMedium, ((bool)(resources.GetObject("chkHasRefrigerantAsMedium.ShowHelp"))));
      // 
      // chkBufferTankIsInUnheatedSpace
      // 
      resources.ApplyResources(this.chkBufferTankIsInUnheatedSpace, "chkBufferTankIsInUnheatedSpace");
      this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.chkBufferTankIsInUnheatedSpace, 2);
      this.helpProvider1.SetHelpKeyword(this.chkBufferTankIsInUnheatedSpace, resources.GetString("chkBufferTankIsInUnheatedSpace.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.chkBufferTankIsInUnheatedSpace, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkBufferTankIsInUnheatedSpace.HelpNavigator"))));
      this.chkBufferTankIsInUnheatedSpace.Name = "chkBufferTankIsInUnheatedSpace";
      this.helpProvider1.SetShowHelp(this.chkBufferTankIsInUnheatedSpace, ((bool)(resources.GetObject("chkBufferTankIsInUnheatedSpace.ShowHelp"))));
      // 
      // lblControlMode
      // 
      resources.ApplyResources(this.lblControlMode, "lblControlMode");
      this.lblControlMode.Name = "lblControlMode";
      this.helpProvider1.SetShowHelp(this.lblControlMode, ((bool)(resources.GetObject("lblControlMode.ShowHelp"))));
      // 
      // cmbControlMode
      // 
      this.cmbControlMode.DropDownListWidth = -1;
      this.cmbControlMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.helpProvider1.SetHelpKeyword(this.cmbControlMode, resources.GetString("cmbControlMode.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.cmbControlMode, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbControlMode.HelpNavigator"))));
      resources.ApplyResources(this.cmbControlMode, "cmbControlMode");
      this.cmbControlMode.Name = "cmbControlMode";
      this.helpProvider1.SetShowHelp(this.cmbControlMode, ((bool)(resources.GetObject("cmbControlMode.ShowHelp"))));
      // 
      // lnk2Generation
      // 
      this.lnk2Generation.BackColor = System.Drawing.Color.Transparent;
      this.helpProvider1.SetHelpKeyword(this.lnk2Generation, resources.GetString("lnk2Generation.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.lnk2Generation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2Generation.HelpNavigator"))));
      resources.ApplyResources(this.lnk2Generation, "lnk2Generation");
      this.lnk2Generation.Name = "lnk2Generation";
      this.helpProvider1.SetShowHelp(this.lnk2Generation, ((bool)(resources.GetObject("lnk2Generation.ShowHelp"))));
      // 
      // egbSupplyTemperature
      // 
      this.egbSupplyTemperature.Controls.Add(this.ultraExpandableGroupBoxPanel2);
      this.egbSupplyTemperature.ExpandedSize = new System.Drawing.Size(420, 499);
      this.egbSupplyTemperature.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.SelectOnClick;
      this.helpProvider1.SetHelpKeyword(this.egbSupplyTemperature, resources.GetString("egbSupplyTemperature.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.egbSupplyTemperature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbSupplyTemperature.HelpNavigator"))));
      resources.ApplyResources(this.egbSupplyTemperature, "egbSupplyTemperature");
      this.egbSupplyTemperature.Name = "egbSupplyTemperature";
      this.egbSupplyTemperature.ShowFocus = false;
      this.helpProvider1.SetShowHelp(this.egbSupplyTemperature, ((bool)(resources.GetObject("egbSupplyTemperature.ShowHelp"))));
      this.egbSupplyTemperature.TabStop = false;
      // 
      // ultraExpandableGroupBoxPanel2
      // 
      resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
      this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tableLayoutPanel2);
      this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
      this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
      // 
      // tableLayoutPanel2
      // 
      resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
      this.tableLayoutPanel2.Controls.Add(this.tblTemperatures, 0, 3);
      this.tableLayoutPanel2.Controls.Add(this.lblNightOperationUnit, 5, 2);
      this.tableLayoutPanel2.Controls.Add(this.uneNightOperation, 4, 2);
      this.tableLayoutPanel2.Controls.Add(this.lblNightOperation, 3, 2);
      this.tableLayoutPanel2.Controls.Add(this.lblDayOperationUnit, 2, 2);
      this.tableLayoutPanel2.Controls.Add(this.uneDayOperation, 1, 2);
      this.tableLayoutPanel2.Controls.Add(this.lblDayOperation, 0, 2);
      this.tableLayoutPanel2.Controls.Add(this.cmbTemperatures, 1, 1);
      this.tableLayoutPanel2.Controls.Add(this.lblTemperatures, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this.cmbIsLowTemperature, 1, 0);
      this.tableLayoutPanel2.Controls.Add(this.lblIsLowTemperature, 0, 0);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.helpProvider1.SetShowHelp(this.tableLayoutPanel2, ((bool)(resources.GetObject("tableLayoutPanel2.ShowHelp"))));
      // 
      // tblTemperatures
      // 
      resources.ApplyResources(this.tblTemperatures, "tblTemperatures");
      this.tableLayoutPanel2.SetColumnSpan(this.tblTemperatures, 6);
      this.tblTemperatures.Controls.Add(this.lblNightOperationGrids, 1, 0);
      this.tblTemperatures.Controls.Add(this.lblDayOperationGrids, 0, 0);
      this.tblTemperatures.Controls.Add(this.chaNight, 1, 2);
      this.tblTemperatures.Controls.Add(this.chaDay, 0, 2);
      this.tblTemperatures.Controls.Add(this.pnlTemperaturePointsNight, 1, 1);
      this.tblTemperatures.Controls.Add(this.pnlTemperaturePointsDay, 0, 1);
      this.tblTemperatures.Name = "tblTemperatures";
      this.helpProvider1.SetShowHelp(this.tblTemperatures, ((bool)(resources.GetObject("tblTemperatures.ShowHelp"))));
      // 
      // lblNightOperationGrids
      // 
      resources.ApplyResources(this.lblNightOperationGrids, "lblNightOperationGrids");
      this.lblNightOperationGrids.Name = "lblNightOperationGrids";
      this.helpProvider1.SetShowHelp(this.lblNightOperationGrids, ((bool)(resources.GetObject("lblNightOperationGrids.ShowHelp"))));
      // 
      // lblDayOperationGrids
      // 
      resources.ApplyResources(this.lblDayOperationGrids, "lblDayOperationGrids");
      this.lblDayOperationGrids.Name = "lblDayOperationGrids";
      this.helpProvider1.SetShowHelp(this.lblDayOperationGrids, ((bool)(resources.GetObject("lblDayOperationGrids.ShowHelp"))));
      // 
      // chaNight
      // 
      this.chaNight.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ScatterChart;
      resources.ApplyResources(this.chaNight, "chaNight");
      this.chaNight.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
      paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Color;
      paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
      this.chaNight.Axis.PE = paintElement1;
      this.chaNight.Axis.X.Extent = 20;
      this.chaNight.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
      this.chaNight.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
      this.chaNight.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaNight.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
      this.chaNight.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      this.chaNight.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaNight.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
      this.chaNight.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
      this.chaNight.Axis.X.Labels.SeriesLabels.FormatString = "";
      this.chaNight.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaNight.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      this.chaNight.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
      this.chaNight.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaNight.Axis.X.Labels.SeriesLabels.Visible = true;
      this.chaNight.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaNight.Axis.X.Labels.Visible = true;
      this.chaNight.Axis.X.LineThickness = 1;
      this.chaNight.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
      this.chaNight.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      this.chaNight.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaNight.Axis.X.MajorGridLines.Visible = true;
      this.chaNight.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
      this.chaNight.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
      this.chaNight.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaNight.Axis.X.MinorGridLines.Visible = false;
      this.chaNight.Axis.X.RangeMax = 30D;
      this.chaNight.Axis.X.RangeMin = -10D;
      this.chaNight.Axis.X.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
      this.chaNight.Axis.X.TickmarkInterval = 10D;
      this.chaNight.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
      this.chaNight.Axis.X.Visible = true;
      this.chaNight.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
      this.chaNight.Axis.X2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
      this.chaNight.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
      this.chaNight.Axis.X2.Labels.SeriesLabels.FormatString = "";
      this.chaNight.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
      this.chaNight.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
      this.chaNight.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaNight.Axis.X2.Labels.SeriesLabels.Visible = true;
      this.chaNight.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaNight.Axis.X2.Labels.Visible = false;
      this.chaNight.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
      this.chaNight.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      this.chaNight.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaNight.Axis.X2.MajorGridLines.Visible = true;
      this.chaNight.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
      this.chaNight.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
      this.chaNight.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaNight.Axis.X2.MinorGridLines.Visible = false;
      this.chaNight.Axis.X2.Visible = false;
      this.chaNight.Axis.Y.Extent = 20;
      this.chaNight.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
      this.chaNight.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
      this.chaNight.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
      this.chaNight.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
      this.chaNight.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      this.chaNight.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaNight.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
      this.chaNight.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
      this.chaNight.Axis.Y.Labels.SeriesLabels.FormatString = "";
      this.chaNight.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
      this.chaNight.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      this.chaNight.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaNight.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaNight.Axis.Y.Labels.SeriesLabels.Visible = true;
      this.chaNight.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaNight.Axis.Y.Labels.Visible = true;
      this.chaNight.Axis.Y.LineThickness = 1;
      this.chaNight.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
      this.chaNight.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      this.chaNight.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaNight.Axis.Y.MajorGridLines.Visible = true;
      this.chaNight.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
      this.chaNight.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
      this.chaNight.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaNight.Axis.Y.MinorGridLines.Visible = false;
      this.chaNight.Axis.Y.RangeMax = 40D;
      this.chaNight.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
      this.chaNight.Axis.Y.TickmarkInterval = 10D;
      this.chaNight.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
      this.chaNight.Axis.Y.Visible = true;
      this.chaNight.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaNight.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
      this.chaNight.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaNight.Axis.Y2.Labels.SeriesLabels.FormatString = "";
      this.chaNight.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaNight.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaNight.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaNight.Axis.Y2.Labels.SeriesLabels.Visible = true;
      this.chaNight.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaNight.Axis.Y2.Labels.Visible = false;
      this.chaNight.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
      this.chaNight.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      this.chaNight.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaNight.Axis.Y2.MajorGridLines.Visible = true;
      this.chaNight.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
      this.chaNight.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
      this.chaNight.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaNight.Axis.Y2.MinorGridLines.Visible = false;
      this.chaNight.Axis.Y2.Visible = false;
      this.chaNight.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaNight.Axis.Z.Labels.ItemFormatString = "";
      this.chaNight.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaNight.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaNight.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaNight.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaNight.Axis.Z.Labels.SeriesLabels.Visible = true;
      this.chaNight.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaNight.Axis.Z.Labels.Visible = true;
      this.chaNight.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
      this.chaNight.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      this.chaNight.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaNight.Axis.Z.MajorGridLines.Visible = true;
      this.chaNight.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
      this.chaNight.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
      this.chaNight.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaNight.Axis.Z.MinorGridLines.Visible = false;
      this.chaNight.Axis.Z.Visible = false;
      this.chaNight.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaNight.Axis.Z2.Labels.ItemFormatString = "";
      this.chaNight.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaNight.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaNight.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaNight.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaNight.Axis.Z2.Labels.SeriesLabels.Visible = true;
      this.chaNight.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaNight.Axis.Z2.Labels.Visible = false;
      this.chaNight.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
      this.chaNight.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      this.chaNight.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaNight.Axis.Z2.MajorGridLines.Visible = true;
      this.chaNight.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
      this.chaNight.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
      this.chaNight.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaNight.Axis.Z2.MinorGridLines.Visible = false;
      this.chaNight.Axis.Z2.Visible = false;
      this.chaNight.Border.Thickness = 0;
      this.chaNight.ColorModel.AlphaLevel = ((byte)(150));
      this.chaNight.ColorModel.ColorBegin = System.Drawing.Color.Empty;
      this.chaNight.ColorModel.ColorEnd = System.Drawing.Color.Empty;
      this.chaNight.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
      this.chaNight.Effects.Effects.Add(gradientEffect1);
      this.chaNight.Name = "chaNight";
      scatterChartAppearance1.ColumnX = 0;
      scatterChartAppearance1.ColumnY = 1;
      scatterChartAppearance1.ConnectWithLines = true;
      scatterChartAppearance1.Icon = Infragistics.UltraChart.Shared.Styles.SymbolIcon.Cross;
      scatterChartAppearance1.IconSize = Infragistics.UltraChart.Shared.Styles.SymbolIconSize.SizeLarge;
      scatterChartAppearance1.LineAppearance.SplineTension = 0F;
      this.chaNight.ScatterChart = scatterChartAppearance1;
      this.helpProvider1.SetShowHelp(this.chaNight, ((bool)(resources.GetObject("chaNight.ShowHelp"))));
      this.chaNight.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
      this.chaNight.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
      // 
      // chaDay
      // 
      this.chaDay.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ScatterChart;
      resources.ApplyResources(this.chaDay, "chaDay");
      this.chaDay.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
      paintElement2.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Color;
      paintElement2.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
      this.chaDay.Axis.PE = paintElement2;
      this.chaDay.Axis.X.Extent = 20;
      this.chaDay.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
      this.chaDay.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
      this.chaDay.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaDay.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
      this.chaDay.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      this.chaDay.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaDay.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
      this.chaDay.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
      this.chaDay.Axis.X.Labels.SeriesLabels.FormatString = "";
      this.chaDay.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaDay.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      this.chaDay.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
      this.chaDay.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaDay.Axis.X.Labels.SeriesLabels.Visible = true;
      this.chaDay.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaDay.Axis.X.Labels.Visible = true;
      this.chaDay.Axis.X.LineThickness = 1;
      this.chaDay.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
      this.chaDay.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      this.chaDay.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaDay.Axis.X.MajorGridLines.Visible = true;
      this.chaDay.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
      this.chaDay.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
      this.chaDay.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaDay.Axis.X.MinorGridLines.Visible = false;
      this.chaDay.Axis.X.RangeMax = 30D;
      this.chaDay.Axis.X.RangeMin = -10D;
      this.chaDay.Axis.X.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
      this.chaDay.Axis.X.TickmarkInterval = 10D;
      this.chaDay.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
      this.chaDay.Axis.X.Visible = true;
      this.chaDay.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
      this.chaDay.Axis.X2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
      this.chaDay.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
      this.chaDay.Axis.X2.Labels.SeriesLabels.FormatString = "";
      this.chaDay.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
      this.chaDay.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
      this.chaDay.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaDay.Axis.X2.Labels.SeriesLabels.Visible = true;
      this.chaDay.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaDay.Axis.X2.Labels.Visible = false;
      this.chaDay.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
      this.chaDay.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      this.chaDay.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaDay.Axis.X2.MajorGridLines.Visible = true;
      this.chaDay.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
      this.chaDay.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
      this.chaDay.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaDay.Axis.X2.MinorGridLines.Visible = false;
      this.chaDay.Axis.X2.Visible = false;
      this.chaDay.Axis.Y.Extent = 20;
      this.chaDay.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
      this.chaDay.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
      this.chaDay.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
      this.chaDay.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
      this.chaDay.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      this.chaDay.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaDay.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
      this.chaDay.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
      this.chaDay.Axis.Y.Labels.SeriesLabels.FormatString = "";
      this.chaDay.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
      this.chaDay.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
      this.chaDay.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaDay.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaDay.Axis.Y.Labels.SeriesLabels.Visible = true;
      this.chaDay.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaDay.Axis.Y.Labels.Visible = true;
      this.chaDay.Axis.Y.LineThickness = 1;
      this.chaDay.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
      this.chaDay.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      this.chaDay.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaDay.Axis.Y.MajorGridLines.Visible = true;
      this.chaDay.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
      this.chaDay.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
      this.chaDay.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaDay.Axis.Y.MinorGridLines.Visible = false;
      this.chaDay.Axis.Y.RangeMax = 40D;
      this.chaDay.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
      this.chaDay.Axis.Y.TickmarkInterval = 10D;
      this.chaDay.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
      this.chaDay.Axis.Y.Visible = true;
      this.chaDay.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaDay.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
      this.chaDay.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaDay.Axis.Y2.Labels.SeriesLabels.FormatString = "";
      this.chaDay.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaDay.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaDay.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaDay.Axis.Y2.Labels.SeriesLabels.Visible = true;
      this.chaDay.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaDay.Axis.Y2.Labels.Visible = false;
      this.chaDay.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
      this.chaDay.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      this.chaDay.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaDay.Axis.Y2.MajorGridLines.Visible = true;
      this.chaDay.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
      this.chaDay.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
      this.chaDay.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaDay.Axis.Y2.MinorGridLines.Visible = false;
      this.chaDay.Axis.Y2.Visible = false;
      this.chaDay.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaDay.Axis.Z.Labels.ItemFormatString = "";
      this.chaDay.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaDay.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaDay.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaDay.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaDay.Axis.Z.Labels.SeriesLabels.Visible = true;
      this.chaDay.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaDay.Axis.Z.Labels.Visible = true;
      this.chaDay.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
      this.chaDay.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      this.chaDay.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaDay.Axis.Z.MajorGridLines.Visible = true;
      this.chaDay.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
      this.chaDay.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
      this.chaDay.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaDay.Axis.Z.MinorGridLines.Visible = false;
      this.chaDay.Axis.Z.Visible = false;
      this.chaDay.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaDay.Axis.Z2.Labels.ItemFormatString = "";
      this.chaDay.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaDay.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
      this.chaDay.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
      this.chaDay.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaDay.Axis.Z2.Labels.SeriesLabels.Visible = true;
      this.chaDay.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
      this.chaDay.Axis.Z2.Labels.Visible = false;
      this.chaDay.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
      this.chaDay.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
      this.chaDay.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaDay.Axis.Z2.MajorGridLines.Visible = true;
      this.chaDay.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
      this.chaDay.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
      this.chaDay.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
      this.chaDay.Axis.Z2.MinorGridLines.Visible = false;
      this.chaDay.Axis.Z2.Visible = false;
      this.chaDay.Border.Thickness = 0;
      this.chaDay.ColorModel.AlphaLevel = ((byte)(150));
      this.chaDay.ColorModel.ColorBegin = System.Drawing.Color.Empty;
      this.chaDay.ColorModel.ColorEnd = System.Drawing.Color.Empty;
      this.chaDay.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
      this.chaDay.Effects.Effects.Add(gradientEffect2);
      this.chaDay.Name = "chaDay";
      scatterChartAppearance2.ColumnX = 0;
      scatterChartAppearance2.ColumnY = 1;
      scatterChartAppearance2.ConnectWithLines = true;
      scatterChartAppearance2.Icon = Infragistics.UltraChart.Shared.Styles.SymbolIcon.Cross;
      scatterChartAppearance2.IconSize = Infragistics.UltraChart.Shared.Styles.SymbolIconSize.SizeLarge;
      scatterChartAppearance2.LineAppearance.SplineTension = 0F;
      this.chaDay.ScatterChart = scatterChartAppearance2;
      this.helpProvider1.SetShowHelp(this.chaDay, ((bool)(resources.GetObject("chaDay.ShowHelp"))));
      this.chaDay.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
      this.chaDay.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
      // 
      // lblNightOperationUnit
      // 
      resources.ApplyResources(this.lblNightOperationUnit, "lblNightOperationUnit");
      this.lblNightOperationUnit.Name = "lblNightOperationUnit";
      this.helpProvider1.SetShowHelp(this.lblNightOperationUnit, ((bool)(resources.GetObject("lblNightOperationUnit.ShowHelp"))));
      // 
      // uneNightOperation
      // 
      resources.ApplyResources(this.uneNightOperation, "uneNightOperation");
      this.uneNightOperation.MaskInput = "nn.n";
      this.uneNightOperation.MaxValue = 99.9D;
      this.uneNightOperation.MinValue = 0;
      this.uneNightOperation.Name = "uneNightOperation";
      this.uneNightOperation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.uneNightOperation.PromptChar = ' ';
      this.helpProvider1.SetShowHelp(this.uneNightOperation, ((bool)(resources.GetObject("uneNightOperation.ShowHelp"))));
      // 
      // lblNightOperation
      // 
      resources.ApplyResources(this.lblNightOperation, "lblNightOperation");
      this.lblNightOperation.Name = "lblNightOperation";
      this.helpProvider1.SetShowHelp(this.lblNightOperation, ((bool)(resources.GetObject("lblNightOperation.ShowHelp"))));
      // 
      // lblDayOperationUnit
      // 
      resources.ApplyResources(this.lblDayOperationUnit, "lblDayOperationUnit");
      this.lblDayOperationUnit.Name = "lblDayOperationUnit";
      this.helpProvider1.SetShowHelp(this.lblDayOperationUnit, ((bool)(resources.GetObject("lblDayOperationUnit.ShowHelp"))));
      // 
      // uneDayOperation
      // 
      resources.ApplyResources(this.uneDayOperation, "uneDayOperation");
      this.uneDayOperation.MaskInput = "nn.n";
      this.uneDayOperation.MaxValue = 99.9D;
      this.uneDayOperation.MinValue = 0;
      this.uneDayOperation.Name = "uneDayOperation";
      this.uneDayOperation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.uneDayOperation.PromptChar = ' ';
      this.helpProvider1.SetShowHelp(this.uneDayOperation, ((bool)(resources.GetObject("uneDayOperation.ShowHelp"))));
      // 
      // lblDayOperation
      // 
      resources.ApplyResources(this.lblDayOperation, "lblDayOperation");
      this.lblDayOperation.Name = "lblDayOperation";
      this.helpProvider1.SetShowHelp(this.lblDayOperation, ((bool)(resources.GetObject("lblDayOperation.ShowHelp"))));
      // 
      // cmbTemperatures
      // 
      this.tableLayoutPanel2.SetColumnSpan(this.cmbTemperatures, 5);
      this.cmbTemperatures.DropDownListWidth = -1;
      this.cmbTemperatures.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      resources.ApplyResources(this.cmbTemperatures, "cmbTemperatures");
      this.cmbTemperatures.Name = "cmbTemperatures";
      this.helpProvider1.SetShowHelp(this.cmbTemperatures, ((bool)(resources.GetObject("cmbTemperatures.ShowHelp"))));
      // 
      // lblTemperatures
      // 
      resources.ApplyResources(this.lblTemperatures, "lblTemperatures");
      this.lblTemperatures.Name = "lblTemperatures";
      this.helpProvider1.SetShowHelp(this.lblTemperatures, ((bool)(resources.GetObject("lblTemperatures.ShowHelp"))));
      // 
      // cmbIsLowTemperature
      // 
      this.tableLayoutPanel2.SetColumnSpan(this.cmbIsLowTemperature, 5);
      this.cmbIsLowTemperature.DropDownListWidth = -1;
      this.cmbIsLowTemperature.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.helpProvider1.SetHelpKeyword(this.cmbIsLowTemperature, resources.GetString("cmbIsLowTemperature.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.cmbIsLowTemperature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbIsLowTemperature.HelpNavigator"))));
      valueListItem3.DataValue = true;
      resources.ApplyResources(valueListItem3, "valueListItem3");
      valueListItem3.ForceApplyResources = "";
      valueListItem4.DataValue = false;
      resources.ApplyResources(valueListItem4, "valueListItem4");
      valueListItem4.ForceApplyResources = "";
      this.cmbIsLowTemperature.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
      resources.ApplyResources(this.cmbIsLowTemperature, "cmbIsLowTemperature");
      this.cmbIsLowTemperature.Name = "cmbIsLowTemperature";
      this.helpProvider1.SetShowHelp(this.cmbIsLowTemperature, ((bool)(resources.GetObject("cmbIsLowTemperature.ShowHelp"))));
      // 
      // lblIsLowTemperature
      // 
      resources.ApplyResources(this.lblIsLowTemperature, "lblIsLowTemperature");
      this.lblIsLowTemperature.Name = "lblIsLowTemperature";
      this.helpProvider1.SetShowHelp(this.lblIsLowTemperature, ((bool)(resources.GetObject("lblIsLowTemperature.ShowHelp"))));
      // 
      // egbCirculationSystem
      // 
      this.egbCirculationSystem.Controls.Add(this.ultraExpandableGroupBoxPanel3);
      this.egbCirculationSystem.ExpandedSize = new System.Drawing.Size(420, 75);
      this.helpProvider1.SetHelpKeyword(this.egbCirculationSystem, resources.GetString("egbCirculationSystem.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.egbCirculationSystem, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbCirculationSystem.HelpNavigator"))));
      resources.ApplyResources(this.egbCirculationSystem, "egbCirculationSystem");
      this.egbCirculationSystem.Name = "egbCirculationSystem";
      this.helpProvider1.SetShowHelp(this.egbCirculationSystem, ((bool)(resources.GetObject("egbCirculationSystem.ShowHelp"))));
      this.egbCirculationSystem.TabStop = false;
      // 
      // ultraExpandableGroupBoxPanel3
      // 
      this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tblCirculationSystem);
      resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
      this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
      this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
      // 
      // tblCirculationSystem
      // 
      resources.ApplyResources(this.tblCirculationSystem, "tblCirculationSystem");
      this.tblCirculationSystem.Controls.Add(this.chkHasAdditionalPumps, 0, 0);
      this.tblCirculationSystem.Controls.Add(this.chkMainPumpsAreControlled, 0, 1);
      this.tblCirculationSystem.Name = "tblCirculationSystem";
      this.helpProvider1.SetShowHelp(this.tblCirculationSystem, ((bool)(resources.GetObject("tblCirculationSystem.ShowHelp"))));
      // 
      // chkHasAdditionalPumps
      // 
      resources.ApplyResources(this.chkHasAdditionalPumps, "chkHasAdditionalPumps");
      this.helpProvider1.SetHelpKeyword(this.chkHasAdditionalPumps, resources.GetString("chkHasAdditionalPumps.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.chkHasAdditionalPumps, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasAdditionalPumps.HelpNavigator"))));
      this.chkHasAdditionalPumps.Name = "chkHasAdditionalPumps";
      this.helpProvider1.SetShowHelp(this.chkHasAdditionalPumps, ((bool)(resources.GetObject("chkHasAdditionalPumps.ShowHelp"))));
      // 
      // chkMainPumpsAreControlled
      // 
      resources.ApplyResources(this.chkMainPumpsAreControlled, "chkMainPumpsAreControlled");
      this.helpProvider1.SetHelpKeyword(this.chkMainPumpsAreControlled, resources.GetString("chkMainPumpsAreControlled.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.chkMainPumpsAreControlled, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkMainPumpsAreControlled.HelpNavigator"))));
      this.chkMainPumpsAreControlled.Name = "chkMainPumpsAreControlled";
      this.helpProvider1.SetShowHelp(this.chkMainPumpsAreControlled, ((bool)(resources.GetObject("chkMainPumpsAreControlled.ShowHelp"))));
      // 
      // egbPipeProperties
      // 
      this.egbPipeProperties.Controls.Add(this.ultraExpandableGroupBoxPanel5);
      this.egbPipeProperties.ExpandedSize = new System.Drawing.Size(420, 83);
      this.helpProvider1.SetHelpKeyword(this.egbPipeProperties, resources.GetString("egbPipeProperties.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.egbPipeProperties, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbPipeProperties.HelpNavigator"))));
      resources.ApplyResources(this.egbPipeProperties, "egbPipeProperties");
      this.egbPipeProperties.Name = "egbPipeProperties";
      this.helpProvider1.SetShowHelp(this.egbPipeProperties, ((bool)(resources.GetObject("egbPipeProperties.ShowHelp"))));
      this.egbPipeProperties.TabStop = false;
      // 
      // ultraExpandableGroupBoxPanel5
      // 
      this.ultraExpandableGroupBoxPanel5.Controls.Add(this.tblPipeProperties);
      resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
      this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
      this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel5, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel5.ShowHelp"))));
      // 
      // tblPipeProperties
      // 
      resources.ApplyResources(this.tblPipeProperties, "tblPipeProperties");
      this.tblPipeProperties.Controls.Add(this.chkIsInsulated, 0, 0);
      this.tblPipeProperties.Controls.Add(this.lblStructure, 0, 1);
      this.tblPipeProperties.Controls.Add(this.cmbStructure, 1, 1);
      this.tblPipeProperties.Name = "tblPipeProperties";
      this.helpProvider1.SetShowHelp(this.tblPipeProperties, ((bool)(resources.GetObject("tblPipeProperties.ShowHelp"))));
      // 
      // chkIsInsulated
      // 
      resources.ApplyResources(this.chkIsInsulated, "chkIsInsulated");
      this.tblPipeProperties.SetColumnSpan(this.chkIsInsulated, 2);
      this.helpProvider1.SetHelpKeyword(this.chkIsInsulated, resources.GetString("chkIsInsulated.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.chkIsInsulated, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkIsInsulated.HelpNavigator"))));
      this.chkIsInsulated.Name = "chkIsInsulated";
      this.helpProvider1.SetShowHelp(this.chkIsInsulated, ((bool)(resources.GetObject("chkIsInsulated.ShowHelp"))));
      // 
      // lblStructure
      // 
      resources.ApplyResources(this.lblStructure, "lblStructure");
      this.lblStructure.Name = "lblStructure";
      this.helpProvider1.SetShowHelp(this.lblStructure, ((bool)(resources.GetObject("lblStructure.ShowHelp"))));
      // 
      // cmbStructure
      // 
      this.cmbStructure.DropDownListWidth = -1;
      this.cmbStructure.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.helpProvider1.SetHelpKeyword(this.cmbStructure, resources.GetString("cmbStructure.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.cmbStructure, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbStructure.HelpNavigator"))));
      resources.ApplyResources(this.cmbStructure, "cmbStructure");
      this.cmbStructure.Name = "cmbStructure";
      this.helpProvider1.SetShowHelp(this.cmbStructure, ((bool)(resources.GetObject("cmbStructure.ShowHelp"))));
      // 
      // helpProvider1
      // 
      resources.ApplyResources(this.helpProvider1, "helpProvider1");
      // 
      // DistributionUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "DistributionUserControl";
      this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.pnlTemperaturePointsNight.ResumeLayout(false);
      this.pnlTemperaturePointsDay.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.egbDistributionDescription)).EndInit();
      this.egbDistributionDescription.ResumeLayout(false);
      this.egbDistributionDescription.PerformLayout();
      this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel1.PerformLayout();
      this.tblDescription.ResumeLayout(false);
      this.tblDescription.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.colVisualization)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.egbControl)).EndInit();
      this.egbControl.ResumeLayout(false);
      this.egbControl.PerformLayout();
      this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel4.PerformLayout();
      this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
      this.doubleBufferedTableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cmbDistributionType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkHasRefrigerantAsMedium)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkBufferTankIsInUnheatedSpace)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbControlMode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.egbSupplyTemperature)).EndInit();
      this.egbSupplyTemperature.ResumeLayout(false);
      this.egbSupplyTemperature.PerformLayout();
      this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel2.PerformLayout();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.tblTemperatures.ResumeLayout(false);
      this.tblTemperatures.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chaNight)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chaDay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneNightOperation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneDayOperation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbTemperatures)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbIsLowTemperature)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.egbCirculationSystem)).EndInit();
      this.egbCirculationSystem.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel3.PerformLayout();
      this.tblCirculationSystem.ResumeLayout(false);
      this.tblCirculationSystem.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkHasAdditionalPumps)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkMainPumpsAreControlled)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.egbPipeProperties)).EndInit();
      this.egbPipeProperties.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel5.PerformLayout();
      this.tblPipeProperties.ResumeLayout(false);
      this.tblPipeProperties.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkIsInsulated)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbStructure)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
