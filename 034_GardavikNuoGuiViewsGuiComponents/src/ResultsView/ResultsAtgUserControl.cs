/*
 * A WinForms results screen for ATG data, built on Infragistics editors, that shows a chart, a
 * temperature-classes grid and the settings that drive them. Outside design mode the constructor
 * resolves its dependencies from the service locator and builds a ResultsAtgPresenter around this
 * view and the current variant. The presenter talks to the view through the typed selection
 * properties and a set of events. Those events are raised only after EndInitView attaches the
 * combo and variant-list handlers. On Load, the current variant's name is bound through chained
 * BindingSources. Dispose releases that binding chain and detaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;
using Gardavik.NuoGui.Views.GuiComponents.VariantsView;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.Results;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView 
{
    public class ResultsAtgUserControl : UserControlBase, IResultsAtgView
    {

        #region Fields

        /// <summary>
        /// Data member of the current variant shown in txtCurrentVariant through the binding set up
        /// in InitializeCurrentVariant.
        /// </summary>
        private const string NameKey = "Name";
        /// <summary>
        /// Must match the Name the designer gives btnSaveTable, because BtnSaveTableClick uses it
        /// to tell that button from btnSaveTemperatureClassesData, which shares the handler;
        /// renaming the button silently sends its clicks to the grid export.
        /// </summary>
        private const string SaveTableKey = "btnSaveTable";
         
        /// <summary>
        /// Inner link of the chain ProjectManager → CurrentProjectVersion → CurrentVariant; both
        /// sources stay null until Load, which is why Dispose uses null-conditional calls.
        /// </summary>
        private BindingSource _bsCurrentVariant;
        private BindingSource _bsProjectVersion;

        #endregion

        #region Constructor

        /// <summary>
        /// Binding the enum combos here, before any handler is attached, keeps the initial data
        /// binding from raising view events.
        /// </summary>
        public ResultsAtgUserControl()
        {
            InitializeComponent();

            // init box controls        
            InitializePeriodTypeComboEditor();
            InitializeTemperatureTypeComboEditor();
            InitializeCalculationMethodologyTypeComboEditor();
            InitializeClassTypeComboEditor();

            // The service locator and current project version are not touched in the designer, so
            // no presenter exists there.
            if (!OperationInfoBase.IsInDesignMode)
            {
                // init tooltips
                AddToolTip(btnSaveTable, ResultsAtgUserControlResources.SaveTableTooltip);
                AddToolTip(btnSaveGraph, ResultsAtgUserControlResources.SaveGraphTooltip);

                var filter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
                var projectVersionDataFacade = new ProjectVersionDataFacade(
                    ProjectManager.CurrentProjectVersion, filter);
                var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                var pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                var licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();

                var displaySettings = ServiceLocator.Container.Resolve<DisplayControlSettings>();
                var atgDisplaySettings = displaySettings.ResultsDisplaySettings.AtgDisplaySettings;

                // The variant is captured once at construction and handed to the presenter as a
                // fixed object, unlike txtCurrentVariant, which follows CurrentVariant through its
                // binding.
                var variant = ProjectManager.CurrentProjectVersion.CurrentVariant;

                Presenter = new ResultsAtgPresenter(
                    this, projectVersionDataFacade, eventAggregator,
                    pluginModuleInfoContainer, licenseProvider, atgDisplaySettings, variant);

                Text = ResultsAtgUserControlResources.Title;
            }
        }

        /// <summary>
        /// Resolved again on every access rather than cached, so each use sees whatever instance
        /// the container returns at that moment.
        /// </summary>
        private static IProjectManager ProjectManager
        {
            get { return ServiceLocator.Container.Resolve<IProjectManager>(); }
        }

        #endregion

        #region Properties

        #region IViewPresenter

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "components is disposed below, but Code Analysis does not recognize the new .? concept of C# 6.0.")]
        protected override void Dispose(bool disposing)
        {
            // Binding sources are disposed before the handlers are detached and the designer
            // components are released; detaching is harmless even if EndInitView never ran, since
            // removing an absent delegate does nothing.
            if (disposing)
            {
                _bsProjectVersion?.Dispose();
                _bsCurrentVariant?.Dispose();

                UnsubscribeFromExternalEvents();

                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IResultsATGView

        /// <summary>
        /// The getter reads the chart control's flag while the setter also enables or disables
        /// btnSaveGraph, so the button and the chart stay in step only when changes go through this
        /// property.
        /// </summary>
        public bool SaveChartIsAllowed
        {
            get { return atgChartUserControl.SaveChartIsAllowed; }
            set 
            { 
                atgChartUserControl.SaveChartIsAllowed = value; 
                btnSaveGraph.Enabled = value;
            }
        }

        public ResultsInfo ResultsInfo { get; set; }

        /// <summary>
        /// Same pairing as SaveChartIsAllowed, with btnSaveTable as the button kept in step.
        /// </summary>
        public bool SaveTableIsAllowed
        {
            get { return atgChartUserControl.SaveTableIsAllowed; }
            set 
            { 
                atgChartUserControl.SaveTableIsAllowed = value; 
                btnSaveTable.Enabled = value;
            }
        }

        /// <summary>
        /// The getter casts DataSource back, so it returns the List built by the setter; a null
        /// value makes the setter throw at ToList.
        /// </summary>
        public IEnumerable<Room> RoomList
        {
            get { return (IEnumerable<Room>)cmbRoom.DataSource; }
            set
            {
                var rooms = value.ToList();
                // The previous selection is kept when the new list still contains it by equality;
                // otherwise the first room is chosen, or nothing for an empty list. For example,
                // old selection B with new list [A, C] selects index 0 (A).
                var oldValue = cmbRoom.SelectedItem?.ListObject;

                cmbRoom.DataSource = rooms;
                cmbRoom.ValueMember = "//";
                if (!rooms.Contains(oldValue))
                    cmbRoom.SelectedIndex = rooms.Any() ? 0 : -1;
                else
                    cmbRoom.Value = oldValue;
            }
        }

        public Room Room
        {
            // Null when no room is selected, such as after an empty RoomList.
            get { return (Room) cmbRoom.SelectedItem?.ListObject; }
            set { cmbRoom.Value = value; }
        }

        public AtgPeriodType PeriodType
        {
            // Reads DataValue of the selected item without a null check, so a selection must
            // exist; Load sets indexes only for temperature and class type.
            get { return (AtgPeriodType)cmbPeriodType.SelectedItem.DataValue; }
            set { cmbPeriodType.Value = value; }
        }

        public AtgTemperatureType TemperatureType
        {
            get { return (AtgTemperatureType)cmbTemperatureType.SelectedItem.DataValue; }
            set { cmbTemperatureType.Value = value; }
        }

        public AtgCalculationMethodologyType CalculationMethodologyType
        {
            get { return (AtgCalculationMethodologyType)cmbCalculationMethodologyType.SelectedItem.DataValue; }
            set { cmbCalculationMethodologyType.Value = value; }
        }

        public AtgClassType ClassType
        {
            get { return (AtgClassType)cmbClassType.SelectedItem.DataValue; }
            set { cmbClassType.Value = value; }
        }

        public DataTable SpreadsheetTemperatureClassesData
        {
            set
            {
                // Write-only; the table goes straight to the spreadsheet grid with no copy kept
                // here.
                uCtrSpreadsheetTemperatureClassesData.Grid.DataSource = value;
            }
        }

        /// <summary>
        /// Taken live from the variants list; VariantsListUserControlValueChanged raises
        /// ComparisonVariantChanged when it changes.
        /// </summary>
        public Variant ComparisonVariant => variantsListUserControl.SelectedVariant;

        public IAtgChartView AtgChartView => atgChartUserControl;

        public event EventHandler RoomChanged;
        public event EventHandler PeriodTypeChanged;
        public event EventHandler TemperatureTypeChanged;
        public event EventHandler CalculationMethodologyTypeChanged;
        public event EventHandler ClassTypeChanged;
        public event EventHandler ComparisonVariantChanged;

        /// <summary>
        /// The only place the ValueChanged handlers are attached, so no RoomChanged,
        /// PeriodTypeChanged or other view event fires before this call.
        /// </summary>
        public void EndInitView()
        {
            SubscribeToExternalEvents();
        }

        /// <summary>
        /// Either the chart and settings groups are shown or the error label is shown, never both.
        /// </summary>
        public void SetViewAppearance(bool hasValidData)
        {
                egbChart.Visible = hasValidData;
                egbSettings.Visible = hasValidData;
                lblError.Visible = !hasValidData;
        }

        #endregion IResultsATGView

        #endregion Properties

        #region Event Handlers

        /// <summary>
        /// Variant binding needs ProjectManager, so it runs at Load rather than in the constructor.
        /// </summary>
        private void ResultsAtgUserControlLoad(object sender, EventArgs e)
        {
            // init controls
            InitializeCurrentVariant();
            // Picks the first bound enum entry for temperature and class type.
            cmbTemperatureType.SelectedIndex = 0;
            cmbClassType.SelectedIndex = 0;
        }

        private void InitializePeriodTypeComboEditor()
        {
            cmbPeriodType.BindLocalizedEnum<AtgPeriodType>();
        }

        private void InitializeTemperatureTypeComboEditor()
        {
            cmbTemperatureType.BindLocalizedEnum<AtgTemperatureType>();
        }

        private void InitializeCalculationMethodologyTypeComboEditor()
        {
            cmbCalculationMethodologyType.BindLocalizedEnum<AtgCalculationMethodologyType>();
        }

        private void InitializeClassTypeComboEditor()
        {
            cmbClassType.BindLocalizedEnum<AtgClassType>();
        }

        private void OnRequestComparisonVariantChanged()
        {
            ComparisonVariantChanged?.Invoke(this, EventArgs.Empty);
        }

        private void VariantsListUserControlValueChanged(object sender, EventArgs e)
        {
            OnRequestComparisonVariantChanged();
        }

        private void CmbRoomValueChanged(object sender, EventArgs e)
        {
            RoomChanged?.Invoke(this, e);
        }

        private void CmbPeriodValueChanged(object sender, System.EventArgs e)
        {
            PeriodTypeChanged?.Invoke(this, e);
        }

        private void CmbTemperatureTypeValueChanged(object sender, System.EventArgs e)
        {
            TemperatureTypeChanged?.Invoke(this, e);
        }

        private void CmbCalculationMethodValueChanged(object sender, System.EventArgs e)
        {
            // Class type does not apply to the Netherlands2018 method, so its label and combo are
            // hidden before the event is raised, and listeners see the updated visibility.
            bool nationalMethod = CalculationMethodologyType == AtgCalculationMethodologyType.Netherlands2018;
            lblClassType.Visible = !nationalMethod;
            cmbClassType.Visible = !nationalMethod;

            CalculationMethodologyTypeChanged?.Invoke(this, e);
        }

        private void CmbClassTypeValueChanged(object sender, System.EventArgs e)
        {
            ClassTypeChanged?.Invoke(this, e);
        }

        private void BtnSaveGraphClick(object sender, EventArgs e)
        {
            atgChartUserControl.SaveChart();
        }

        private void BtnSaveTableClick(object sender, EventArgs e)
        {                 
            // Both save-table buttons share this handler. btnSaveTable exports the chart's table,
            // while btnSaveTemperatureClassesData saves the grid. Each uses the displayed
            // methodology text as the name passed to the export.
            if(((UltraButton)sender).Name == SaveTableKey)
            {
                atgChartUserControl.ChartToExcel(cmbCalculationMethodologyType.SelectedItem.DisplayText);
            }
            else
            {
                uCtrSpreadsheetTemperatureClassesData.Grid.SaveToExcelFile(cmbCalculationMethodologyType.SelectedItem.DisplayText);
            }
        }

        #endregion Event Handlers

        #region Methods
       
        /// <summary>
        /// With formatting enabled and OnPropertyChanged update mode, edits in txtCurrentVariant
        /// are pushed back to the current variant's Name as they happen, and changes to
        /// CurrentProjectVersion or CurrentVariant flow through the chain.
        /// </summary>
        private void InitializeCurrentVariant()
        {
            _bsProjectVersion = new BindingSource(ProjectManager, "CurrentProjectVersion");
            _bsCurrentVariant = new BindingSource(_bsProjectVersion, "CurrentVariant");
            txtCurrentVariant.DataBindings.Add("Value", _bsCurrentVariant, NameKey, true, DataSourceUpdateMode.OnPropertyChanged);                                                      
        }

        private void SubscribeToExternalEvents()
        {
            cmbRoom.ValueChanged += CmbRoomValueChanged;
            cmbPeriodType.ValueChanged += CmbPeriodValueChanged;
            cmbTemperatureType.ValueChanged += CmbTemperatureTypeValueChanged;
            cmbCalculationMethodologyType.ValueChanged += CmbCalculationMethodValueChanged;
            cmbClassType.ValueChanged += CmbClassTypeValueChanged;
            variantsListUserControl.ValueChanged += VariantsListUserControlValueChanged;
        }

        private void UnsubscribeFromExternalEvents()
        {
            cmbRoom.ValueChanged -= CmbRoomValueChanged;
            cmbPeriodType.ValueChanged -= CmbPeriodValueChanged;
            cmbTemperatureType.ValueChanged -= CmbTemperatureTypeValueChanged;
            cmbCalculationMethodologyType.ValueChanged -= CmbCalculationMethodValueChanged;
            cmbClassType.ValueChanged -= CmbClassTypeValueChanged;
            variantsListUserControl.ValueChanged -= VariantsListUserControlValueChanged;
        }

        /// <summary>
        /// Configures the shared tooltip manager's entry for the control with the given text, an
        /// info image and an empty title.
        /// </summary>
        private void AddToolTip(Control control, string toolTipText)
        {
            UltraToolTipInfo toolTipInfo = ultraToolTipManager.GetUltraToolTip(control);
            toolTipInfo.ToolTipText = toolTipText;
            toolTipInfo.ToolTipImage = ToolTipImage.Info;
            toolTipInfo.ToolTipTitle = string.Empty;
            toolTipInfo.Enabled = DefaultableBoolean.Default;
        }

        #endregion Methods

        #region Designer code
      
        /// <summary>
        /// Designer-generated layout. Most texts, sizes and help settings come from the resource
        /// file through ApplyResources. Both table buttons are wired to BtnSaveTableClick, and Load
        /// is wired to ResultsAtgUserControlLoad.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsAtgUserControl));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.egbSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpSettings = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblSettings = new System.Windows.Forms.TableLayoutPanel();
            this.variantsListUserControl = new Gardavik.NuoGui.Views.GuiComponents.VariantsView.VariantsListUserControl();
            this.cmbPeriodType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblRoom = new Infragistics.Win.Misc.UltraLabel();
            this.lblAndVariants = new Infragistics.Win.Misc.UltraLabel();
            this.lblPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.lblTemperature = new Infragistics.Win.Misc.UltraLabel();
            this.cmbTemperatureType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbRoom = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveGraph = new Infragistics.Win.Misc.UltraButton();
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.btnSaveTable = new Infragistics.Win.Misc.UltraButton();
            this.lblCalculationMethod = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCalculationMethodologyType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblClassType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbClassType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtCurrentVariant = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.egbChart = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblData = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveTemperatureClassesData = new Infragistics.Win.Misc.UltraButton();
            this.uCtrSpreadsheetTemperatureClassesData = new Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.atgChartUserControl = new Gardavik.NuoGui.Views.GuiComponents.ResultsView.AtgChartUserControl();
            this.lblError = new Infragistics.Win.Misc.UltraLabel();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbSettings)).BeginInit();
            this.egbSettings.SuspendLayout();
            this.egbpSettings.SuspendLayout();
            this.tblSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriodType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTemperatureType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoom)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCalculationMethodologyType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbClassType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentVariant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbChart)).BeginInit();
            this.egbChart.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.tblData.SuspendLayout();
            this.pnlChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.egbSettings, 0, 1);
            this.tblMain.Controls.Add(this.egbChart, 0, 3);
            this.tblMain.Controls.Add(this.lblError, 0, 0);
            this.helpProvider1.SetHelpKeyword(this.tblMain, resources.GetString("tblMain.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblMain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblMain.HelpNavigator"))));
            this.tblMain.Name = "tblMain";
            this.helpProvider1.SetShowHelp(this.tblMain, ((bool)(resources.GetObject("tblMain.ShowHelp"))));
            // 
            // egbSettings
            // 
            this.egbSettings.Controls.Add(this.egbpSettings);
            resources.ApplyResources(this.egbSettings, "egbSettings");
            this.egbSettings.ExpandedSize = new System.Drawing.Size(994, 118);
            this.egbSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbSettings, resources.GetString("egbSettings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbSettings.HelpNavigator"))));
            this.egbSettings.Name = "egbSettings";
            this.egbSettings.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbSettings, ((bool)(resources.GetObject("egbSettings.ShowHelp"))));
            // 
            // egbpSettings
            // 
            this.egbpSettings.Controls.Add(this.tblSettings);
            resources.ApplyResources(this.egbpSettings, "egbpSettings");
            this.helpProvider1.SetHelpKeyword(this.egbpSettings, resources.GetString("egbpSettings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbpSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbpSettings.HelpNavigator"))));
            this.egbpSettings.Name = "egbpSettings";
            this.helpProvider1.SetShowHelp(this.egbpSettings, ((bool)(resources.GetObject("egbpSettings.ShowHelp"))));
            // 
            // tblSettings
            // 
            resources.ApplyResources(this.tblSettings, "tblSettings");
            this.tblSettings.Controls.Add(this.variantsListUserControl, 6, 2);
            this.tblSettings.Controls.Add(this.cmbPeriodType, 1, 0);
            this.tblSettings.Controls.Add(this.lblRoom, 0, 2);
            this.tblSettings.Controls.Add(this.lblAndVariants, 5, 2);
            this.tblSettings.Controls.Add(this.lblPeriod, 0, 0);
            this.tblSettings.Controls.Add(this.lblTemperature, 0, 1);
            this.tblSettings.Controls.Add(this.cmbTemperatureType, 1, 1);
            this.tblSettings.Controls.Add(this.cmbRoom, 1, 2);
            this.tblSettings.Controls.Add(this.tableLayoutPanel2, 8, 0);
            this.tblSettings.Controls.Add(this.lblCalculationMethod, 3, 0);
            this.tblSettings.Controls.Add(this.cmbCalculationMethodologyType, 4, 0);
            this.tblSettings.Controls.Add(this.lblClassType, 3, 1);
            this.tblSettings.Controls.Add(this.cmbClassType, 4, 1);
            this.tblSettings.Controls.Add(this.txtCurrentVariant, 3, 2);
            this.helpProvider1.SetHelpKeyword(this.tblSettings, resources.GetString("tblSettings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblSettings.HelpNavigator"))));
            this.tblSettings.Name = "tblSettings";
            this.helpProvider1.SetShowHelp(this.tblSettings, ((bool)(resources.GetObject("tblSettings.ShowHelp"))));
            // 
            // variantsListUserControl
            // 
            resources.ApplyResources(this.variantsListUserControl, "variantsListUserControl");
            this.tblSettings.SetColumnSpan(this.variantsListUserControl, 2);
            this.helpProvider1.SetHelpKeyword(this.variantsListUserControl, resources.GetString("variantsListUserControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.variantsListUserControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("variantsListUserControl.HelpNavigator"))));
            this.variantsListUserControl.Name = "variantsListUserControl";
            this.helpProvider1.SetShowHelp(this.variantsListUserControl, ((bool)(resources.GetObject("variantsListUserControl.ShowHelp"))));
            // 
            // cmbPeriodType
            // 
            resources.ApplyResources(this.cmbPeriodType, "cmbPeriodType");
            this.cmbPeriodType.DropDownListWidth = -1;
            this.cmbPeriodType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbPeriodType, resources.GetString("cmbPeriodType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbPeriodType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbPeriodType.HelpNavigator"))));
            this.cmbPeriodType.Name = "cmbPeriodType";
            this.helpProvider1.SetShowHelp(this.cmbPeriodType, ((bool)(resources.GetObject("cmbPeriodType.ShowHelp"))));
            // 
            // lblRoom
            // 
            resources.ApplyResources(this.lblRoom, "lblRoom");
            this.helpProvider1.SetHelpKeyword(this.lblRoom, resources.GetString("lblRoom.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRoom.HelpNavigator"))));
            this.lblRoom.Name = "lblRoom";
            this.helpProvider1.SetShowHelp(this.lblRoom, ((bool)(resources.GetObject("lblRoom.ShowHelp"))));
            // 
            // lblAndVariants
            // 
            resources.ApplyResources(this.lblAndVariants, "lblAndVariants");
            this.helpProvider1.SetHelpKeyword(this.lblAndVariants, resources.GetString("lblAndVariants.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblAndVariants, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAndVariants.HelpNavigator"))));
            this.lblAndVariants.Name = "lblAndVariants";
            this.helpProvider1.SetShowHelp(this.lblAndVariants, ((bool)(resources.GetObject("lblAndVariants.ShowHelp"))));
            // 
            // lblPeriod
            // 
            resources.ApplyResources(this.lblPeriod, "lblPeriod");
            this.helpProvider1.SetHelpKeyword(this.lblPeriod, resources.GetString("lblPeriod.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblPeriod, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPeriod.HelpNavigator"))));
            this.lblPeriod.Name = "lblPeriod";
            this.helpProvider1.SetShowHelp(this.lblPeriod, ((bool)(resources.GetObject("lblPeriod.ShowHelp"))));
            // 
            // lblTemperature
            // 
            resources.ApplyResources(this.lblTemperature, "lblTemperature");
            this.helpProvider1.SetHelpKeyword(this.lblTemperature, resources.GetString("lblTemperature.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblTemperature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTemperature.HelpNavigator"))));
            this.lblTemperature.Name = "lblTemperature";
            this.helpProvider1.SetShowHelp(this.lblTemperature, ((bool)(resources.GetObject("lblTemperature.ShowHelp"))));
            // 
            // cmbTemperatureType
            // 
            resources.ApplyResources(this.cmbTemperatureType, "cmbTemperatureType");
            this.cmbTemperatureType.DropDownListWidth = -1;
            this.cmbTemperatureType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbTemperatureType, resources.GetString("cmbTemperatureType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbTemperatureType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbTemperatureType.HelpNavigator"))));
            this.cmbTemperatureType.Name = "cmbTemperatureType";
            this.helpProvider1.SetShowHelp(this.cmbTemperatureType, ((bool)(resources.GetObject("cmbTemperatureType.ShowHelp"))));
            // 
            // cmbRoom
            // 
            resources.ApplyResources(this.cmbRoom, "cmbRoom");
            this.cmbRoom.DropDownListWidth = -1;
            this.cmbRoom.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRoom, resources.GetString("cmbRoom.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoom.HelpNavigator"))));
            this.cmbRoom.Name = "cmbRoom";
            this.helpProvider1.SetShowHelp(this.cmbRoom, ((bool)(resources.GetObject("cmbRoom.ShowHelp"))));
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnSaveGraph, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSaveTable, 1, 0);
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanel2.HelpNavigator"))));
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tblSettings.SetRowSpan(this.tableLayoutPanel2, 3);
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel2, ((bool)(resources.GetObject("tableLayoutPanel2.ShowHelp"))));
            // 
            // btnSaveGraph
            // 
            appearance3.Image = "Results.ico";
            this.btnSaveGraph.Appearance = appearance3;
            resources.ApplyResources(this.btnSaveGraph, "btnSaveGraph");
            this.helpProvider1.SetHelpKeyword(this.btnSaveGraph, resources.GetString("btnSaveGraph.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnSaveGraph, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnSaveGraph.HelpNavigator"))));
            this.btnSaveGraph.ImageList = this.imageListLarge;
            this.btnSaveGraph.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSaveGraph.Name = "btnSaveGraph";
            this.helpProvider1.SetShowHelp(this.btnSaveGraph, ((bool)(resources.GetObject("btnSaveGraph.ShowHelp"))));
            this.btnSaveGraph.Click += new System.EventHandler(this.BtnSaveGraphClick);
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "table.ico");
            this.imageListLarge.Images.SetKeyName(1, "Results.ico");
            // 
            // btnSaveTable
            // 
            appearance1.Image = "table.ico";
            this.btnSaveTable.Appearance = appearance1;
            resources.ApplyResources(this.btnSaveTable, "btnSaveTable");
            this.helpProvider1.SetHelpKeyword(this.btnSaveTable, resources.GetString("btnSaveTable.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnSaveTable, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnSaveTable.HelpNavigator"))));
            this.btnSaveTable.ImageList = this.imageListLarge;
            this.btnSaveTable.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSaveTable.Name = "btnSaveTable";
            this.helpProvider1.SetShowHelp(this.btnSaveTable, ((bool)(resources.GetObject("btnSaveTable.ShowHelp"))));
            this.btnSaveTable.Click += new System.EventHandler(this.BtnSaveTableClick);
            // 
            // lblCalculationMethod
            // 
            resources.ApplyResources(this.lblCalculationMethod, "lblCalculationMethod");
            this.helpProvider1.SetHelpKeyword(this.lblCalculationMethod, resources.GetString("lblCalculationMethod.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblCalculationMethod, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCalculationMethod.HelpNavigator"))));
            this.lblCalculationMethod.Name = "lblCalculationMethod";
            this.helpProvider1.SetShowHelp(this.lblCalculationMethod, ((bool)(resources.GetObject("lblCalculationMethod.ShowHelp"))));
            // 
            // cmbCalculationMethodologyType
            // 
            resources.ApplyResources(this.cmbCalculationMethodologyType, "cmbCalculationMethodologyType");
            this.cmbCalculationMethodologyType.DropDownListWidth = -1;
            this.cmbCalculationMethodologyType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbCalculationMethodologyType, resources.GetString("cmbCalculationMethodologyType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbCalculationMethodologyType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCalculationMethodologyType.HelpNavigator"))));
            this.cmbCalculationMethodologyType.Name = "cmbCalculationMethodologyType";
            this.helpProvider1.SetShowHelp(this.cmbCalculationMethodologyType, ((bool)(resources.GetObject("cmbCalculationMethodologyType.ShowHelp"))));
            // 
            // lblClassType
            // 
            resources.ApplyResources(this.lblClassType, "lblClassType");
            this.helpProvider1.SetHelpKeyword(this.lblClassType, resources.GetString("lblClassType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblClassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblClassType.HelpNavigator"))));
            this.lblClassType.Name = "lblClassType";
            this.helpProvider1.SetShowHelp(this.lblClassType, ((bool)(resources.GetObject("lblClassType.ShowHelp"))));
            // 
            // cmbClassType
            // 
            resources.ApplyResources(this.cmbClassType, "cmbClassType");
            this.cmbClassType.DropDownListWidth = -1;
            this.cmbClassType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbClassType, resources.GetString("cmbClassType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbClassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbClassType.HelpNavigator"))));
            this.cmbClassType.Name = "cmbClassType";
            this.helpProvider1.SetShowHelp(this.cmbClassType, ((bool)(resources.GetObject("cmbClassType.ShowHelp"))));
            // 
            // txtCurrentVariant
            // 
            resources.ApplyResources(this.txtCurrentVariant, "txtCurrentVariant");
            this.tblSettings.SetColumnSpan(this.txtCurrentVariant, 2);
            this.helpProvider1.SetHelpKeyword(this.txtCurrentVariant, resources.GetString("txtCurrentVariant.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtCurrentVariant, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtCurrentVariant.HelpNavigator"))));
            this.txtCurrentVariant.Name = "txtCurrentVariant";
            this.helpProvider1.SetShowHelp(this.txtCurrentVariant, ((bool)(resources.GetObject("txtCurrentVariant.ShowHelp"))));
            // 
            // egbChart
            // 
            this.egbChart.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            resources.ApplyResources(this.egbChart, "egbChart");
            this.egbChart.ExpandedSize = new System.Drawing.Size(994, 363);
            this.egbChart.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbChart, resources.GetString("egbChart.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbChart, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbChart.HelpNavigator"))));
            this.egbChart.Name = "egbChart";
            this.egbChart.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbChart, ((bool)(resources.GetObject("egbChart.ShowHelp"))));
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tblData);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel3, resources.GetString("ultraExpandableGroupBoxPanel3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel3.HelpNavigator"))));
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
            // 
            // tblData
            // 
            resources.ApplyResources(this.tblData, "tblData");
            this.tblData.Controls.Add(this.btnSaveTemperatureClassesData, 2, 1);
            this.tblData.Controls.Add(this.uCtrSpreadsheetTemperatureClassesData, 1, 1);
            this.tblData.Controls.Add(this.pnlChart, 0, 0);
            this.helpProvider1.SetHelpKeyword(this.tblData, resources.GetString("tblData.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblData.HelpNavigator"))));
            this.tblData.Name = "tblData";
            this.helpProvider1.SetShowHelp(this.tblData, ((bool)(resources.GetObject("tblData.ShowHelp"))));
            // 
            // btnSaveTemperatureClassesData
            // 
            appearance5.Image = "table.ico";
            this.btnSaveTemperatureClassesData.Appearance = appearance5;
            resources.ApplyResources(this.btnSaveTemperatureClassesData, "btnSaveTemperatureClassesData");
            this.helpProvider1.SetHelpKeyword(this.btnSaveTemperatureClassesData, resources.GetString("btnSaveTemperatureClassesData.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnSaveTemperatureClassesData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnSaveTemperatureClassesData.HelpNavigator"))));
            this.btnSaveTemperatureClassesData.ImageList = this.imageListLarge;
            this.btnSaveTemperatureClassesData.ImageSize = new System.Drawing.Size(24, 24);
            this.btnSaveTemperatureClassesData.Name = "btnSaveTemperatureClassesData";
            this.helpProvider1.SetShowHelp(this.btnSaveTemperatureClassesData, ((bool)(resources.GetObject("btnSaveTemperatureClassesData.ShowHelp"))));
            this.btnSaveTemperatureClassesData.Click += new System.EventHandler(this.BtnSaveTableClick);
            // 
            // uCtrSpreadsheetTemperatureClassesData
            // 
            resources.ApplyResources(this.uCtrSpreadsheetTemperatureClassesData, "uCtrSpreadsheetTemperatureClassesData");
            this.helpProvider1.SetHelpKeyword(this.uCtrSpreadsheetTemperatureClassesData, resources.GetString("uCtrSpreadsheetTemperatureClassesData.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uCtrSpreadsheetTemperatureClassesData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uCtrSpreadsheetTemperatureClassesData.HelpNavigator"))));
            this.uCtrSpreadsheetTemperatureClassesData.Name = "uCtrSpreadsheetTemperatureClassesData";
            this.helpProvider1.SetShowHelp(this.uCtrSpreadsheetTemperatureClassesData, ((bool)(resources.GetObject("uCtrSpreadsheetTemperatureClassesData.ShowHelp"))));
            // 
            // pnlChart
            // 
            resources.ApplyResources(this.pnlChart, "pnlChart");
            this.tblData.SetColumnSpan(this.pnlChart, 3);
            this.pnlChart.Controls.Add(this.atgChartUserControl);
            this.helpProvider1.SetHelpKeyword(this.pnlChart, resources.GetString("pnlChart.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlChart, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlChart.HelpNavigator"))));
            this.pnlChart.Name = "pnlChart";
            this.helpProvider1.SetShowHelp(this.pnlChart, ((bool)(resources.GetObject("pnlChart.ShowHelp"))));
            // 
            // atgChartUserControl
            // 
            resources.ApplyResources(this.atgChartUserControl, "atgChartUserControl");
            this.atgChartUserControl.Name = "atgChartUserControl";
            this.atgChartUserControl.Presenter = null;
            this.atgChartUserControl.SaveChartIsAllowed = true;
            this.atgChartUserControl.SaveTableIsAllowed = true;
            // 
            // lblError
            // 
            resources.ApplyResources(this.lblError, "lblError");
            this.helpProvider1.SetHelpKeyword(this.lblError, resources.GetString("lblError.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblError, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblError.HelpNavigator"))));
            this.lblError.Name = "lblError";
            this.helpProvider1.SetShowHelp(this.lblError, ((bool)(resources.GetObject("lblError.ShowHelp"))));
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // ResultsATGUserControl
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "ResultsAtgUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ResultsAtgUserControlLoad);
            this.tblMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbSettings)).EndInit();
            this.egbSettings.ResumeLayout(false);
            this.egbpSettings.ResumeLayout(false);
            this.tblSettings.ResumeLayout(false);
            this.tblSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriodType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTemperatureType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoom)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCalculationMethodologyType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbClassType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentVariant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbChart)).EndInit();
            this.egbChart.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.PerformLayout();
            this.tblData.ResumeLayout(false);
            this.tblData.PerformLayout();
            this.pnlChart.ResumeLayout(false);
            this.ResumeLayout(false);

		}
     
        #endregion Designer code
        /// <summary>
        /// Owns the image list and tooltip manager; disposed at the end of Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel lblTemperature;
        private Infragistics.Win.Misc.UltraLabel lblRoom;
        private Infragistics.Win.Misc.UltraLabel lblPeriod;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoom;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPeriodType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTemperatureType;
        private ImageList imageListLarge;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbChart;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private TableLayoutPanel tblMain;
        /// <summary>
        /// Shown by SetViewAppearance only when there is no valid data.
        /// </summary>
        private UltraLabel lblError;
        private TableLayoutPanel tblData;
        private Panel pnlChart;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpSettings;
        private TableLayoutPanel tblSettings;
        private TableLayoutPanel tableLayoutPanel2;
        private UltraButton btnSaveGraph;
        /// <summary>
        /// Its Name is compared with SaveTableKey in BtnSaveTableClick.
        /// </summary>
        private UltraButton btnSaveTable;
        private UltraLabel lblCalculationMethod;
        private UltraComboEditor cmbCalculationMethodologyType;
        private UltraToolTipManager ultraToolTipManager;
        private Views.Library.Spreadsheets.SpreadsheetUserControl uCtrSpreadsheetTemperatureClassesData;
        private UltraLabel lblClassType;
        private UltraComboEditor cmbClassType;
        /// <summary>
        /// Shares BtnSaveTableClick with btnSaveTable and is told apart only by its Name.
        /// </summary>
        private UltraButton btnSaveTemperatureClassesData;
        /// <summary>
        /// Backs AtgChartView and both save-permission properties.
        /// </summary>
        private AtgChartUserControl atgChartUserControl;
        /// <summary>
        /// Source of ComparisonVariant and of the ComparisonVariantChanged event.
        /// </summary>
        private Views.GuiComponents.VariantsView.VariantsListUserControl variantsListUserControl;
        /// <summary>
        /// Shows the current variant's Name through the BindingSource chain built on Load.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCurrentVariant;
        private Infragistics.Win.Misc.UltraLabel lblAndVariants;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
