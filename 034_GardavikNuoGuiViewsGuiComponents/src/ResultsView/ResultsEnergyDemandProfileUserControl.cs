/*
 * Hosts the energy demand profile results page: a period option set with a save-chart button, a
 * nested chart control, a total-energy spreadsheet and an error label, all in one table layout.
 * Outside design mode, the constructor resolves services and builds a
 * ResultsEnergyDemandProfilePresenter around this view after InitializeComponent has created the
 * controls. The presenter reads the period choice through PeriodType and hears about changes
 * through PropertyChanged. It pushes results back through TotalEnergyDataTable, SetViewAppearance
 * and the save permissions. Grid captions and description cells are localized here before they are
 * displayed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand;
using Gardavik.NuoGui.Views.Library.Results;
using SpreadsheetUserControl = Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView {

    public class ResultsEnergyDemandProfileUserControl : UserControlBase, IResultsEnergyDemandProfileView, INotifyPropertyChanged, IResultsUserControl {
        private System.ComponentModel.IContainer components;
        private SpreadsheetUserControl sprTotalEnergy;
        private Infragistics.Win.Misc.UltraButton btnSaveGraph;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optPeriod;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbOptions;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.TableLayoutPanel tblOptions;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbChart;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbTotalEnergy;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Infragistics.Win.Misc.UltraLabel lblError;
        private System.Windows.Forms.ImageList imageListLarge;
        private UltraToolTipManager ultraToolTipManager;
        private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// Nested chart control, exposed as EnergyDemandProfileView; it holds the save-chart and
        /// save-table flags that this view forwards.
        /// </summary>
        private EnergyDemandProfileUserControl energyDemandProfileUserControl;

        /// <summary>
        /// The default constructor builds the variant that is connected to the EventAggregator.
        /// </summary>
        public ResultsEnergyDemandProfileUserControl() : this(false) {}

        /// <summary>
        /// When isImageProducer is true, the presenter receives null instead of the
        /// EventAggregator; every other dependency is resolved the same way.
        /// </summary>
        public ResultsEnergyDemandProfileUserControl(bool isImageProducer) {
            InitializeComponent();

            // In design mode no services are resolved, and no presenter or tooltip is set up; only
            // the title below is applied.
            if (!OperationInfoBase.IsInDesignMode) {
                AddTooltip(btnSaveGraph, ResultsEnergyDemandProfileUserControlResources.SaveGraphToolTip);

                var projectManager = ServiceLocator.Container.Resolve<DomainModel.Interfaces.IProjectManager>();
                var dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
                // Wraps the current project version's data, filtered by the resolved
                // DataDefinitionFilter.
                var projectVersionData = new ProjectVersionDataFacade(projectManager.CurrentProjectVersion, dataDefinitionFilter);

                var eventAggregator = isImageProducer ? null : ServiceLocator.Container.Resolve<EventAggregator>();
                var pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                var licenseProvider = ServiceLocator.Container.Resolve<DomainModel.Interfaces.LicenseProvider>();

                var energyDemandDisplaySettings = new EnergyDemandDisplaySettings();
                var currentVariant = projectManager.CurrentProjectVersion.CurrentVariant;
                // Created last, so the view it receives already has every control built by
                // InitializeComponent.
                Presenter = new ResultsEnergyDemandProfilePresenter(this, projectVersionData, eventAggregator, pluginModuleInfoContainer, licenseProvider, energyDemandDisplaySettings, currentVariant);
            }

            Text = ResultsEnergyDemandProfileUserControlResources.Title;
        }

        /// <summary>
        /// Maps the two items of optPeriod, whose first item starts checked: item 0 means
        /// TotalCalculatedPeriod and item 1 means DuringUse.
        /// </summary>
        public EnergyDemandPeriodType PeriodType {
            get {
                // Any checked item other than the first counts as DuringUse; with nothing checked
                // it falls back to TotalCalculatedPeriod, the same result as item 0.
                if (optPeriod.CheckedItem != null && optPeriod.CheckedItem != optPeriod.Items[0]) {
                    return EnergyDemandPeriodType.DuringUse;
                }
                return EnergyDemandPeriodType.TotalCalculatedPeriod;
            }
            set {
                switch (value) {
                    case EnergyDemandPeriodType.DuringUse:
                        optPeriod.CheckedItem = optPeriod.Items[1];
                        break;
                    case EnergyDemandPeriodType.TotalCalculatedPeriod:
                        optPeriod.CheckedItem = optPeriod.Items[0];
                        break;
                    // Any enum value other than the two handled ones throws instead of leaving the
                    // selection unchanged.
                    default:
                        throw new ArgumentOutOfRangeException("value", value, null);
                }
            }
        }

        public IEnergyDemandProfileView EnergyDemandProfileView {
            get { return energyDemandProfileUserControl; }
        }

        /// <summary>
        /// Valid data shows the options, chart and total-energy group boxes and hides lblError;
        /// invalid data shows only the error label.
        /// </summary>
        public void SetViewAppearance(bool hasValidData) {
            egbOptions.Visible = hasValidData;
            egbChart.Visible = hasValidData;
            egbTotalEnergy.Visible = hasValidData;
            lblError.Visible = !hasValidData;
        }

        /// <summary>
        /// Shared ValueChanged handler; only changes from optPeriod are forwarded, as
        /// PropertyChanged for PeriodType, since CallerMemberName would otherwise supply this
        /// handler's name.
        /// </summary>
        private void OnControlValueChanged(object sender, EventArgs e) {
            if (sender == optPeriod) {
                OnPropertyChanged("PeriodType");
            }
        }

        /// <summary>
        /// The nested control keeps the flag; the setter also enables or disables btnSaveGraph so
        /// the button always matches what was set.
        /// </summary>
        public bool SaveChartIsAllowed {
            get { return energyDemandProfileUserControl.SaveChartIsAllowed; }
            set {
                energyDemandProfileUserControl.SaveChartIsAllowed = value;
                btnSaveGraph.Enabled = value;
            }
        }

        public ResultsInfo ResultsInfo { get; set; }

        public bool SaveTableIsAllowed {
            get { return energyDemandProfileUserControl.SaveTableIsAllowed; }
            set { energyDemandProfileUserControl.SaveTableIsAllowed = value; }
        }

        /// <summary>
        /// Write-only; the table's captions and Description cells are translated in place before
        /// the table is bound to the spreadsheet grid.
        /// </summary>
        public DataTable TotalEnergyDataTable {
            set { sprTotalEnergy.Grid.DataSource = TranslateDataTableCaptions(value); }
        }

        /// <summary>
        /// Mutates and returns the same table, which must not be null. Each non-null column caption
        /// is used as a resource key and replaced by the lookup result. When a Description column
        /// exists, each row's value, converted to text, is replaced the same way.
        /// </summary>
        private static DataTable TranslateDataTableCaptions(DataTable table) {
            var resourceManager = ResultsEnergyDemandProfileUserControlResources.ResourceManager;

            foreach (DataColumn column in table.Columns) {
                if (column.Caption != null) {
                    column.Caption = resourceManager.GetString(column.Caption);
                }
            }

            foreach (DataRow row in table.Rows) {
                // The column check runs for every row, so a table without Description only has its
                // captions translated.
                if (table.Columns.Contains("Description")) {
                    row["Description"] = resourceManager.GetString(row["Description"].ToString());
                }
            }
            return table;
        }

        /// <summary>
        /// Sets an info-icon tooltip with no title; its enabled state is left at the Infragistics
        /// default.
        /// </summary>
        private void AddTooltip(System.Windows.Forms.Control control, string toolTipText) {
            var tooltip = ultraToolTipManager.GetUltraToolTip(control);
            tooltip.ToolTipText = toolTipText;
            tooltip.ToolTipImage = ToolTipImage.Info;
            tooltip.ToolTipTitle = string.Empty;
            tooltip.Enabled = DefaultableBoolean.Default;
        }

        /// <summary>
        /// Saving is done by the nested chart control.
        /// </summary>
        private void BtnSaveGraphClick(object sender, EventArgs e) {
            energyDemandProfileUserControl.SaveChart();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Uses the caller's member name unless a name is passed explicitly.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components owns the image list and tooltip manager created with it in
            // InitializeComponent.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            var tblMain = new System.Windows.Forms.TableLayoutPanel();
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ResultsEnergyDemandProfileUserControl));
            var appearance8 = new Infragistics.Win.Appearance();
            var valueListItem1 = new Infragistics.Win.ValueListItem();
            var valueListItem2 = new Infragistics.Win.ValueListItem();
            this.egbOptions = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblOptions = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveGraph = new Infragistics.Win.Misc.UltraButton();
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.optPeriod = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.egbChart = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.energyDemandProfileUserControl = new EnergyDemandProfileUserControl();
            this.egbTotalEnergy = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.sprTotalEnergy = new SpreadsheetUserControl();
            this.lblError = new Infragistics.Win.Misc.UltraLabel();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbOptions)).BeginInit();
            this.egbOptions.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tblOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbChart)).BeginInit();
            this.egbChart.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbTotalEnergy)).BeginInit();
            this.egbTotalEnergy.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            tblMain.Controls.Add(this.egbOptions, 0, 1);
            tblMain.Controls.Add(this.egbChart, 0, 2);
            tblMain.Controls.Add(this.egbTotalEnergy, 0, 3);
            tblMain.Controls.Add(this.lblError, 0, 0);
            componentResourceManager.ApplyResources(tblMain, "tblMain");
            this.helpProvider1.SetHelpKeyword(tblMain, componentResourceManager.GetString("tblMain.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(tblMain, ((System.Windows.Forms.HelpNavigator)(componentResourceManager.GetObject("tblMain.HelpNavigator"))));
            tblMain.Name = "tblMain";
            this.helpProvider1.SetShowHelp(tblMain, ((bool)(componentResourceManager.GetObject("tblMain.ShowHelp"))));
            // 
            // egbOptions
            // 
            this.egbOptions.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            componentResourceManager.ApplyResources(this.egbOptions, "egbOptions");
            this.egbOptions.ExpandedSize = new System.Drawing.Size(438, 74);
            this.egbOptions.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbOptions, componentResourceManager.GetString("egbOptions.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbOptions, ((System.Windows.Forms.HelpNavigator)(componentResourceManager.GetObject("egbOptions.HelpNavigator"))));
            this.egbOptions.Name = "egbOptions";
            this.egbOptions.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbOptions, ((bool)(componentResourceManager.GetObject("egbOptions.ShowHelp"))));
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            componentResourceManager.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblOptions);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel1, componentResourceManager.GetString("ultraExpandableGroupBoxPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel1, ((System.Windows.Forms.HelpNavigator)(componentResourceManager.GetObject("ultraExpandableGroupBoxPanel1.HelpNavigator"))));
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(componentResourceManager.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
            // 
            // tblOptions
            // 
            componentResourceManager.ApplyResources(this.tblOptions, "tblOptions");
            this.tblOptions.Controls.Add(this.btnSaveGraph, 1, 0);
            this.tblOptions.Controls.Add(this.optPeriod, 0, 0);
            this.helpProvider1.SetHelpKeyword(this.tblOptions, componentResourceManager.GetString("tblOptions.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblOptions, ((System.Windows.Forms.HelpNavigator)(componentResourceManager.GetObject("tblOptions.HelpNavigator"))));
            this.tblOptions.Name = "tblOptions";
            this.helpProvider1.SetShowHelp(this.tblOptions, ((bool)(componentResourceManager.GetObject("tblOptions.ShowHelp"))));
            // 
            // btnSaveGraph
            // 
            componentResourceManager.ApplyResources(this.btnSaveGraph, "btnSaveGraph");
            appearance8.Image = "Results.ico";
            this.btnSaveGraph.Appearance = appearance8;
            this.helpProvider1.SetHelpKeyword(this.btnSaveGraph, componentResourceManager.GetString("btnSaveGraph.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnSaveGraph, ((System.Windows.Forms.HelpNavigator)(componentResourceManager.GetObject("btnSaveGraph.HelpNavigator"))));
            this.btnSaveGraph.ImageList = this.imageListLarge;
            this.btnSaveGraph.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSaveGraph.Name = "btnSaveGraph";
            this.helpProvider1.SetShowHelp(this.btnSaveGraph, ((bool)(componentResourceManager.GetObject("btnSaveGraph.ShowHelp"))));
            this.btnSaveGraph.Click += new System.EventHandler(this.BtnSaveGraphClick);
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(componentResourceManager.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "Results.ico");
            // 
            // optPeriod
            // 
            this.optPeriod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optPeriod.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            this.helpProvider1.SetHelpKeyword(this.optPeriod, componentResourceManager.GetString("optPeriod.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.optPeriod, ((System.Windows.Forms.HelpNavigator)(componentResourceManager.GetObject("optPeriod.HelpNavigator"))));
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "TotalPeriod";
            componentResourceManager.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "UtilizationPeriod";
            componentResourceManager.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this.optPeriod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optPeriod.ItemSpacingHorizontal = 35;
            componentResourceManager.ApplyResources(this.optPeriod, "optPeriod");
            this.optPeriod.MaxColumnWidth = 80;
            this.optPeriod.MinColumnWidth = 60;
            this.optPeriod.Name = "optPeriod";
            this.helpProvider1.SetShowHelp(this.optPeriod, ((bool)(componentResourceManager.GetObject("optPeriod.ShowHelp"))));
            this.optPeriod.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.optPeriod.ValueChanged += new System.EventHandler(this.OnControlValueChanged);
            // 
            // egbChart
            // 
            this.egbChart.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            componentResourceManager.ApplyResources(this.egbChart, "egbChart");
            this.egbChart.ExpandedSize = new System.Drawing.Size(438, 150);
            this.egbChart.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbChart, componentResourceManager.GetString("egbChart.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbChart, ((System.Windows.Forms.HelpNavigator)(componentResourceManager.GetObject("egbChart.HelpNavigator"))));
            this.egbChart.Name = "egbChart";
            this.egbChart.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbChart, ((bool)(componentResourceManager.GetObject("egbChart.ShowHelp"))));
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            componentResourceManager.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.energyDemandProfileUserControl);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel2, componentResourceManager.GetString("ultraExpandableGroupBoxPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel2, ((System.Windows.Forms.HelpNavigator)(componentResourceManager.GetObject("ultraExpandableGroupBoxPanel2.HelpNavigator"))));
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(componentResourceManager.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
            // 
            // energyDemandProfileUserControl
            // 
            componentResourceManager.ApplyResources(this.energyDemandProfileUserControl, "energyDemandProfileUserControl");
            this.energyDemandProfileUserControl.Name = "energyDemandProfileUserControl";
            this.energyDemandProfileUserControl.Presenter = null;
            this.energyDemandProfileUserControl.SaveChartIsAllowed = true;
            this.energyDemandProfileUserControl.SaveTableIsAllowed = true;
            // 
            // egbTotalEnergy
            // 
            this.egbTotalEnergy.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            componentResourceManager.ApplyResources(this.egbTotalEnergy, "egbTotalEnergy");
            this.egbTotalEnergy.ExpandedSize = new System.Drawing.Size(438, 109);
            this.egbTotalEnergy.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbTotalEnergy, componentResourceManager.GetString("egbTotalEnergy.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbTotalEnergy, ((System.Windows.Forms.HelpNavigator)(componentResourceManager.GetObject("egbTotalEnergy.HelpNavigator"))));
            this.egbTotalEnergy.Name = "egbTotalEnergy";
            this.egbTotalEnergy.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbTotalEnergy, ((bool)(componentResourceManager.GetObject("egbTotalEnergy.ShowHelp"))));
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            componentResourceManager.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.sprTotalEnergy);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel3, componentResourceManager.GetString("ultraExpandableGroupBoxPanel3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel3, ((System.Windows.Forms.HelpNavigator)(componentResourceManager.GetObject("ultraExpandableGroupBoxPanel3.HelpNavigator"))));
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(componentResourceManager.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
            // 
            // sprTotalEnergy
            // 
            componentResourceManager.ApplyResources(this.sprTotalEnergy, "sprTotalEnergy");
            this.helpProvider1.SetHelpKeyword(this.sprTotalEnergy, componentResourceManager.GetString("sprTotalEnergy.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.sprTotalEnergy, ((System.Windows.Forms.HelpNavigator)(componentResourceManager.GetObject("sprTotalEnergy.HelpNavigator"))));
            this.sprTotalEnergy.Name = "sprTotalEnergy";
            this.helpProvider1.SetShowHelp(this.sprTotalEnergy, ((bool)(componentResourceManager.GetObject("sprTotalEnergy.ShowHelp"))));
            // 
            // lblError
            // 
            this.helpProvider1.SetHelpKeyword(this.lblError, componentResourceManager.GetString("lblError.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblError, ((System.Windows.Forms.HelpNavigator)(componentResourceManager.GetObject("lblError.HelpNavigator"))));
            componentResourceManager.ApplyResources(this.lblError, "lblError");
            this.lblError.Name = "lblError";
            this.helpProvider1.SetShowHelp(this.lblError, ((bool)(componentResourceManager.GetObject("lblError.ShowHelp"))));
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // helpProvider1
            // 
            componentResourceManager.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ResultsEnergyDemandProfileUserControl
            // 
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(tblMain);
            this.helpProvider1.SetHelpKeyword(this, componentResourceManager.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(componentResourceManager.GetObject("$this.HelpNavigator"))));
            this.Name = "ResultsEnergyDemandProfileUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(componentResourceManager.GetObject("$this.ShowHelp"))));
            tblMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbOptions)).EndInit();
            this.egbOptions.ResumeLayout(false);
            this.egbOptions.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.tblOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbChart)).EndInit();
            this.egbChart.ResumeLayout(false);
            this.egbChart.PerformLayout();
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbTotalEnergy)).EndInit();
            this.egbTotalEnergy.ResumeLayout(false);
            this.egbTotalEnergy.PerformLayout();
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
