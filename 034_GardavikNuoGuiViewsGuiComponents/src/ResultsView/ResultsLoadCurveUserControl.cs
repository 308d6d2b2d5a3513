/*
 * Hosts the settings and chart for a load-curve result and acts as the view for a
 * ResultsLoadCurvePresenter, which the constructor creates. The presenter fills the room and AHU
 * lists, the power-limit bounds and the selections through the properties, and it draws through
 * LoadCurveView. The user's choices come back as the change events. Control events are connected
 * only in EndInitView, so values set during setup raise nothing. Visibility follows the chosen
 * level, the system type and the two limit checkboxes. The two limit editors keep each other's
 * bounds so that the minimum cannot pass the maximum.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
using Gardavik.NuoGui.Views.GuiComponents.VariantsView;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
  public class ResultsLoadCurveUserControl : UserControlBase, IResultsLoadCurveView, IResultsUserControl
  {
    /// <summary>
    /// Property name on the current variant that is shown in txtCurrentVariant.
    /// </summary>
    private const string NameKey = "Name";

    /// <summary>
    /// The two binding sources form a chain: ProjectManager, then CurrentProjectVersion, then
    /// CurrentVariant. Both are disposed in Dispose.
    /// </summary>
    private BindingSource _bsBasicVariant;
    private BindingSource _bsProjectVersion;

    /// <summary>
    /// InitializeComponent must run first because each Initialize call binds to a control it
    /// creates. The enum combos are filled before the presenter is built, so Level, SystemType and
    /// InstallationType can be read or set while the presenter initializes. The current variant is
    /// passed in as the starting comparison variant.
    /// </summary>
    public ResultsLoadCurveUserControl()
    {
      InitializeComponent();
      InitializeLevelComboEditor();
      InitializeSystemTypeComboEditor();
      InitializeInstallationTypeComboEditor();
      InitializeBasicVariant();

      AddToolTip(btnSaveTable, ResultsLoadCurveUserControlResources.SaveTableToolTip);
      AddToolTip(btnSaveGraph, ResultsLoadCurveUserControlResources.SaveGraphToolTip);

      // Each dependency is resolved from the container at construction. The project version is
      // wrapped in a ProjectVersionDataFacade together with the data-definition filter.
      var filter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
      var projectVersion = new ProjectVersionDataFacade(ProjectManager.CurrentProjectVersion, filter);
      var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
      var pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
      var licenseProvider = ServiceLocator.Container.Resolve<Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider>();
      var loadCurveDisplaySettings = ServiceLocator.Container.Resolve<DisplayControlSettings>().ResultsDisplaySettings.LoadCurveDisplaySettings;
      var projectVersionDataProvider = ProjectManager.CurrentProjectVersion;
      var comparisonVariant = projectVersionDataProvider.CurrentVariant;

      Presenter = new ResultsLoadCurvePresenter(this, projectVersion, eventAggregator, pluginModuleInfoContainer, licenseProvider, loadCurveDisplaySettings, comparisonVariant);

      //View Title
      Text = ResultsLoadCurveUserControlResources.Title;
    }

    /// <summary>
    /// The manager is resolved again on every access and never cached.
    /// </summary>
    private static IProjectManager ProjectManager { get { return ServiceLocator.Container.Resolve<IProjectManager>(); } }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_bsProjectVersion", Justification = "_bsProjectVersion is disposed below, but Code Analysis does not recognize the new .? concept of C# 6.0.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_bsBasicVariant", Justification = "_bsBasicVariant is disposed below, but Code Analysis does not recognize the new .? concept of C# 6.0.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
    protected override void Dispose(bool disposing)
    {
      // Control handlers are detached before the binding sources and components are disposed. The
      // ?. form tolerates fields that were never assigned because construction failed partway.
      if (disposing)
      {
        UnsubscribeFromEvents();
        _bsProjectVersion?.Dispose();
        _bsBasicVariant?.Dispose();
        components?.Dispose();
      }
      base.Dispose(disposing);
    }

    #region IResultsLoadCurveView implementation

    public IEnumerable<Room> RoomList
    {
      get { return (IEnumerable<Room>)cmbRoom.DataSource; }
      set
      {
        // The sequence is materialized once so that Contains and Any do not enumerate it again.
        // ToList throws on a null value.
        var list = value.ToList();
        // The selection is captured before DataSource is replaced, so it can be restored
        // afterwards.
        var previousValue = cmbRoom.SelectedItem?.ListObject;

        cmbRoom.DataSource = list;
        cmbRoom.ValueMember = "//";

        // Restore previous value if possible
        if (!list.Contains<object>(previousValue))
        {
          // Example: A was selected and the new list is [B, C], so index 0 selects B. An empty
          // list gives -1 and no selection. Membership is decided by Equals through Contains.
          cmbRoom.SelectedIndex = list.Any() ? 0 : -1; // Select first item if there is one, otherwise select nothing
        }
        else
        {
          cmbRoom.Value = previousValue;
        }
      }
    }

    /// <summary>
    /// Uses the same replace-and-restore pattern as RoomList, applied to the AHU combo.
    /// </summary>
    public IEnumerable<Group> AhuList
    {
      get { return (IEnumerable<Group>)cmbAhu.DataSource; }
      set
      {
        var list = value.ToList();
        var previousValue = cmbAhu.SelectedItem?.ListObject;

        cmbAhu.DataSource = list;
        cmbAhu.ValueMember = "//";

        // Restore previous value if possible
        if (!list.Contains<object>(previousValue))
        {
          cmbAhu.SelectedIndex = list.Any() ? 0 : -1; // Select first item if there is one, otherwise select nothing
        }
        else
        {
          cmbAhu.Value = previousValue;
        }
      }
    }

    public Variant ComparisonVariant
    {
      get { return variantsListUserControl.SelectedVariant; }
    }

    public ResultsLoadCurveLevelType Level
    {
      // These getters need a selected item: they cast SelectedItem.DataValue, so they fail if the
      // combo has no selection.
      get { return (ResultsLoadCurveLevelType)cmbLevel.SelectedItem.DataValue; }
      set { cmbLevel.Value = value; }
    }

    public ResultsLoadCurveSystemType SystemType
    {
      get { return (ResultsLoadCurveSystemType)cmbSystemType.SelectedItem.DataValue; }
      set { cmbSystemType.Value = value; }
    }

    public ResultsLoadCurveInstallationType InstallationType
    {
      get { return (ResultsLoadCurveInstallationType)cmbInstallationType.SelectedItem.DataValue; }
      set { cmbInstallationType.Value = value; }
    }

    public Room Room
    {
      // Returns null when nothing is selected, for example after an empty RoomList.
      get { return (Room)cmbRoom.SelectedItem?.ListObject; }
      set { cmbRoom.Value = value; }
    }

    public Group Ahu
    {
      get { return (Group)cmbAhu.SelectedItem?.ListObject; }
      set { cmbAhu.Value = value; }
    }

    public bool HasMinimumPowerLimit
    {
      get { return chkMinimumPowerLimit.Checked; }
      set
      {
        // The setter refreshes visibility itself because the CheckedChanged handler is not
        // attached before EndInitView.
        chkMinimumPowerLimit.Checked = value;
        PowerLimitVisibility();
      }
    }

    public bool HasMaximumPowerLimit
    {
      get { return chkMaximumPowerLimit.Checked; }
      set
      {
        chkMaximumPowerLimit.Checked = value;
        PowerLimitVisibility();
      }
    }

    /// <summary>
    /// The setter clamps to the editor's current bounds. Example: bounds 0..5000, so 7000 becomes
    /// 5000 and -10 becomes 0. These bounds can be narrowed by MatchingPowerLimitRange.
    /// </summary>
    public int MinimumPowerLimit
    {
      get { return (int)uneMinimumPowerLimit.Value; }
      set
      {
        var min = (int)uneMinimumPowerLimit.MinValue;
        var max = (int)uneMinimumPowerLimit.MaxValue;
        uneMinimumPowerLimit.Value = value < min ? min : value > max ? max : value;
      }
    }

    public int MaximumPowerLimit
    {
      get { return (int)uneMaximumPowerLimit.Value; }
      set
      {
        var min = (int)uneMaximumPowerLimit.MinValue;
        var max = (int)uneMaximumPowerLimit.MaxValue;
        uneMaximumPowerLimit.Value = value < min ? min : value > max ? max : value;
      }
    }

    /// <summary>
    /// Exposes the nested chart control so the presenter can drive it directly.
    /// </summary>
    public ILoadCurveView LoadCurveView => loadCurveUserControl;

    /// <summary>
    /// Keeps the nested control's flag and the Save Graph button's Enabled state in step.
    /// </summary>
    public bool SaveChartIsAllowed
    {
      get { return loadCurveUserControl.SaveChartIsAllowed; }
      set
      {
        loadCurveUserControl.SaveChartIsAllowed = value;
        btnSaveGraph.Enabled = value;
      }
    }

    /// <summary>
    /// A plain auto-property. Nothing in this control reads it.
    /// </summary>
    public ResultsInfo ResultsInfo { get; set; }

    /// <summary>
    /// Keeps the nested control's flag and the Save Table button's Enabled state in step.
    /// </summary>
    public bool SaveTableIsAllowed
    {
      get { return loadCurveUserControl.SaveTableIsAllowed; }
      set
      {
        loadCurveUserControl.SaveTableIsAllowed = value;
        btnSaveTable.Enabled = value;
      }
    }

    /// <summary>
    /// Each event is raised by its matching control handler below with this control as sender. None
    /// fires before EndInitView.
    /// </summary>
    public event EventHandler LevelChanged;
    public event EventHandler SystemTypeChanged;
    public event EventHandler InstallationTypeChanged;
    public event EventHandler RoomChanged;
    public event EventHandler AhuChanged;
    public event EventHandler MinimumPowerLimitCheckedChanged;
    public event EventHandler MaximumPowerLimitCheckedChanged;
    public event EventHandler MinimumPowerLimitValueChanged;
    public event EventHandler MaximumPowerLimitValueChanged;
    public event EventHandler ComparisonVariantChanged;

    #endregion


    /// <summary>
    /// Each call attaches the handlers again, so a second call would make every event fire twice.
    /// </summary>
    public void EndInitView()
    {
      //View visibility
      ControlVisibility();

      //Subscribe the View's events after InitView to avoid unwanted events triggering.
      SubscribeToEvents();
    }

    /// <summary>
    /// Invalid data hides both the chart and the settings groups and shows only the error label.
    /// </summary>
    public void SetViewAppearance(bool hasValidData)
    {
      //Set view visibility
      egbChart.Visible = hasValidData;
      egbSettings.Visible = hasValidData;

      lblError.Visible = !hasValidData;
    }

    /// <summary>
    /// These bounds hold only until the next value change. MatchingPowerLimitRange then replaces
    /// the minimum editor's MaxValue and the maximum editor's MinValue.
    /// </summary>
    public void SetPowerLimitsExtremes(int maximumPowerLimitMinValue, int maximumPowerLimitMaxValue, int minimumPowerLimitMinValue, int minimumPowerLimitMaxValue)
    {
      uneMaximumPowerLimit.MinValue = maximumPowerLimitMinValue;
      uneMaximumPowerLimit.MaxValue = maximumPowerLimitMaxValue;
      uneMinimumPowerLimit.MinValue = minimumPowerLimitMinValue;
      uneMinimumPowerLimit.MaxValue = minimumPowerLimitMaxValue;
    }

    private void InitializeLevelComboEditor()
    {
      // Fills the combo with localized enum items. The Level getter reads the enum back from each
      // item's DataValue.
      ControlsHelper.BindLocalizedEnum<ResultsLoadCurveLevelType>(cmbLevel);
    }

    private void InitializeSystemTypeComboEditor()
    {
      ControlsHelper.BindLocalizedEnum<ResultsLoadCurveSystemType>(cmbSystemType);
    }

    private void InitializeInstallationTypeComboEditor()
    {
      ControlsHelper.BindLocalizedEnum<ResultsLoadCurveInstallationType>(cmbInstallationType);
    }

    private void InitializeBasicVariant()
    {
      // The chained binding sources let txtCurrentVariant follow a change of project version or of
      // current variant. With OnPropertyChanged, edits are written back to the variant's Name.
      _bsProjectVersion = new BindingSource(ProjectManager, "CurrentProjectVersion");
      _bsBasicVariant = new BindingSource(_bsProjectVersion, "CurrentVariant");

      txtCurrentVariant.DataBindings.Add(new Binding("Value", _bsBasicVariant, NameKey, true, DataSourceUpdateMode.OnPropertyChanged));
    }

    /// <summary>
    /// The handlers here must stay in step with UnsubscribeFromEvents, or Dispose leaves a handler
    /// attached.
    /// </summary>
    private void SubscribeToEvents()
    {
      cmbLevel.ValueChanged += CmbLevelValueChanged;
      cmbSystemType.ValueChanged += CmbSystemTypeValueChanged;
      cmbInstallationType.ValueChanged += CmbInstallationTypeValueChanged;
      cmbRoom.ValueChanged += CmbRoomValueChanged;
      cmbAhu.ValueChanged += CmbAhuValueChanged;

      chkMinimumPowerLimit.CheckedChanged += ChkMinimumPowerLimitCheckedChanged;
      chkMaximumPowerLimit.CheckedChanged += ChkMaximumPowerLimitCheckedChanged;
      uneMinimumPowerLimit.ValueChanged += UneMinimumPowerLimitValueChanged;
      uneMaximumPowerLimit.ValueChanged += UneMaximumPowerLimitValueChanged;

      variantsListUserControl.ValueChanged += VariantsListUserControlValueChanged;
    }

    private void UnsubscribeFromEvents()
    {
      cmbLevel.ValueChanged -= CmbLevelValueChanged;
      cmbSystemType.ValueChanged -= CmbSystemTypeValueChanged;
      cmbInstallationType.ValueChanged -= CmbInstallationTypeValueChanged;
      cmbRoom.ValueChanged -= CmbRoomValueChanged;
      cmbAhu.ValueChanged -= CmbAhuValueChanged;

      chkMinimumPowerLimit.CheckedChanged -= ChkMinimumPowerLimitCheckedChanged;
      chkMaximumPowerLimit.CheckedChanged -= ChkMaximumPowerLimitCheckedChanged;
      uneMinimumPowerLimit.ValueChanged -= UneMinimumPowerLimitValueChanged;
      uneMaximumPowerLimit.ValueChanged -= UneMaximumPowerLimitValueChanged;

      variantsListUserControl.ValueChanged -= VariantsListUserControlValueChanged;
    }

    /// <summary>
    /// Sets an info-icon tooltip with an empty title on the given control through the shared
    /// tooltip manager.
    /// </summary>
    private void AddToolTip(Control control, string toolTipText)
    {
      UltraToolTipInfo toolTip = ultraToolTipManager.GetUltraToolTip(control);
      toolTip.ToolTipText = toolTipText;
      toolTip.ToolTipImage = ToolTipImage.Info;
      toolTip.ToolTipTitle = string.Empty;
      toolTip.Enabled = DefaultableBoolean.Default;
    }

    #region View events

    private void CmbLevelValueChanged(object sender, EventArgs e)
    {
      // Visibility is updated before the presenter is notified, so the rows on screen already
      // match the new level.
      ControlVisibility();
      LevelChanged?.Invoke(this, e);
    }

    private void CmbSystemTypeValueChanged(object sender, EventArgs e)
    {
      // The system type decides whether any power-limit controls are shown.
      PowerLimitVisibility();
      SystemTypeChanged?.Invoke(this, e);
    }

    private void CmbInstallationTypeValueChanged(object sender, EventArgs e)
    {
      InstallationTypeChanged?.Invoke(this, e);
    }

    private void CmbRoomValueChanged(object sender, EventArgs e)
    {
      RoomChanged?.Invoke(this, e);
    }

    private void CmbAhuValueChanged(object sender, EventArgs e)
    {
      AhuChanged?.Invoke(this, e);
    }

    private void ChkMinimumPowerLimitCheckedChanged(object sender, EventArgs e)
    {
      // The editor and unit label follow the checkbox before the presenter hears of the change.
      PowerLimitVisibility();
      MinimumPowerLimitCheckedChanged?.Invoke(this, e);
    }

    private void ChkMaximumPowerLimitCheckedChanged(object sender, EventArgs e)
    {
      PowerLimitVisibility();
      MaximumPowerLimitCheckedChanged?.Invoke(this, e);
    }

    private void UneMinimumPowerLimitValueChanged(object sender, EventArgs e)
    {
      // Bounds are re-coupled before the presenter is notified, so later clamping uses the new
      // range.
      MatchingPowerLimitRange();
      MinimumPowerLimitValueChanged?.Invoke(this, e);
    }

    private void UneMaximumPowerLimitValueChanged(object sender, EventArgs e)
    {
      MatchingPowerLimitRange();
      MaximumPowerLimitValueChanged?.Invoke(this, e);
    }

    private void VariantsListUserControlValueChanged(object sender, EventArgs e)
    {
      // Forwards EventArgs.Empty rather than the child control's arguments.
      ComparisonVariantChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// The save buttons are wired in InitializeComponent, not in SubscribeToEvents. They therefore
    /// work before EndInitView and are not detached by Dispose.
    /// </summary>
    private void BtnSaveGraphClick(object sender, EventArgs e)
    {
      loadCurveUserControl.SaveChart();
    }

    private void BtnSaveTableClick(object sender, EventArgs e)
    {
      loadCurveUserControl.ChartToExcel();
    }

    #endregion

    /// <summary>
    /// Each row is visible only for its own level: Room shows the room row, Building the
    /// installation row, Ahu the AHU row. Any other level hides all three.
    /// </summary>
    private void ControlVisibility()
    {
      var level = Level;

      bool roomVisibility = level == ResultsLoadCurveLevelType.Room;
      lblRoom.Visible = roomVisibility;
      cmbRoom.Visible = roomVisibility;

      bool installationVisibility = level == ResultsLoadCurveLevelType.Building;
      lblInstallation.Visible = installationVisibility;
      cmbInstallationType.Visible = installationVisibility;

      bool ahuVisibility = level == ResultsLoadCurveLevelType.Ahu;
      lblAhu.Visible = ahuVisibility;
      cmbAhu.Visible = ahuVisibility;
    }

    private void PowerLimitVisibility()
    {
      // HeatingAndCooling hides every power-limit control. Otherwise both checkboxes show, and
      // each editor and its unit label show only while their checkbox is checked. Example: the
      // minimum is checked and the maximum is not, so only the minimum editor and unit appear. For
      // each editor the second assignment decides its visibility.
      bool isVisible = SystemType != ResultsLoadCurveSystemType.HeatingAndCooling;

      chkMinimumPowerLimit.Visible = isVisible;
      uneMinimumPowerLimit.Visible = isVisible;
      uneMinimumPowerLimit.Visible = isVisible && HasMinimumPowerLimit;
      lblPowerLimitMinimumUnit.Visible = isVisible && HasMinimumPowerLimit;

      chkMaximumPowerLimit.Visible = isVisible;
      uneMaximumPowerLimit.Visible = isVisible;
      uneMaximumPowerLimit.Visible = isVisible && HasMaximumPowerLimit;
      lblPowerLimitMaximumUnit.Visible = isVisible && HasMaximumPowerLimit;
    }

    private void MatchingPowerLimitRange() // Nu hoeven de uiterste waarden niet meer aangegeven te worden. Gelieve de UneMinimumPowerLimit.MaxValue op de Designer NIET TE WIJZIGEN en op 99999999 te laten staan!
    {
      // Example: minimum 200 and maximum 800 give the minimum editor a ceiling of 800 and the
      // maximum editor a floor of 200. The two values can then not cross through these editors.
      uneMinimumPowerLimit.MaxValue = uneMaximumPowerLimit.Value;
      uneMaximumPowerLimit.MinValue = uneMinimumPowerLimit.Value;
    }

    #region Component Designer generated code

    /// <summary>
    /// Owns the image list, tooltip manager and app stylist created with it. Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tblMain;
    private Infragistics.Win.Misc.UltraExpandableGroupBox egbSettings;
    private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
    private System.Windows.Forms.TableLayoutPanel tblSettings;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSystemType;
    private Infragistics.Win.Misc.UltraLabel lblRoom;
    private Infragistics.Win.Misc.UltraLabel lblSystem;
    private Infragistics.Win.Misc.UltraLabel lblInstallation;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbInstallationType;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoom;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMinimumPowerLimit;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMaximumPowerLimit;
    private Infragistics.Win.Misc.UltraLabel lblPowerLimitMinimumUnit;
    private Infragistics.Win.Misc.UltraLabel lblPowerLimitMaximumUnit;
    private Infragistics.Win.Misc.UltraExpandableGroupBox egbChart;
    private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
    private Infragistics.Win.Misc.UltraLabel lblError;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMaximumPowerLimit;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMinimumPowerLimit;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private Infragistics.Win.Misc.UltraButton btnSaveGraph;
    private System.Windows.Forms.ImageList imageListLarge;
    private Infragistics.Win.Misc.UltraButton btnSaveTable;
    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCurrentVariant;
    private Infragistics.Win.Misc.UltraLabel lblAndVariants;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private Gardavik.NuoGui.Views.GuiComponents.VariantsView.VariantsListUserControl variantsListUserControl;
    private Infragistics.Win.Misc.UltraLabel lblLevel;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLevel;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private Infragistics.Win.Misc.UltraLabel lblAhu;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAhu;
    private System.Windows.Forms.HelpProvider helpProvider1;
    private Infragistics.Win.AppStyling.Runtime.AppStylistRuntime appStylistRuntime1;
    /// <summary>
    /// Hosted in the chart group. The designer leaves its Presenter null, and both of its save
    /// flags start as true.
    /// </summary>
    private LoadCurveUserControl loadCurveUserControl;

    /// <summary>
    /// Builds the layout from localized resources. The error label sits in row 0, the settings in
    /// row 1 and the chart in row 2. Both limit editors start with bounds 0..99999999 and SpinWrap
    /// enabled.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsLoadCurveUserControl));
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      this.tblMain = new System.Windows.Forms.TableLayoutPanel();
      this.egbSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
      this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this.tblSettings = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.btnSaveGraph = new Infragistics.Win.Misc.UltraButton();
      this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
      this.btnSaveTable = new Infragistics.Win.Misc.UltraButton();
      this.chkMinimumPowerLimit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.uneMinimumPowerLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.lblPowerLimitMinimumUnit = new Infragistics.Win.Misc.UltraLabel();
      this.chkMaximumPowerLimit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.uneMaximumPowerLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.lblPowerLimitMaximumUnit = new Infragistics.Win.Misc.UltraLabel();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.variantsListUserControl = new Gardavik.NuoGui.Views.GuiComponents.VariantsView.VariantsListUserControl();
      this.txtCurrentVariant = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.lblAndVariants = new Infragistics.Win.Misc.UltraLabel();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.lblAhu = new Infragistics.Win.Misc.UltraLabel();
      this.cmbInstallationType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.lblInstallation = new Infragistics.Win.Misc.UltraLabel();
      this.lblLevel = new Infragistics.Win.Misc.UltraLabel();
      this.cmbLevel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.lblSystem = new Infragistics.Win.Misc.UltraLabel();
      this.cmbSystemType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.lblRoom = new Infragistics.Win.Misc.UltraLabel();
      this.cmbRoom = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cmbAhu = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.egbChart = new Infragistics.Win.Misc.UltraExpandableGroupBox();
      this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this.lblError = new Infragistics.Win.Misc.UltraLabel();
      this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.appStylistRuntime1 = new Infragistics.Win.AppStyling.Runtime.AppStylistRuntime(this.components);
      this.loadCurveUserControl = new LoadCurveUserControl();
      this.tblMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.egbSettings)).BeginInit();
      this.egbSettings.SuspendLayout();
      this.ultraExpandableGroupBoxPanel1.SuspendLayout();
      this.tblSettings.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkMinimumPowerLimit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneMinimumPowerLimit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkMaximumPowerLimit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneMaximumPowerLimit)).BeginInit();
      this.tableLayoutPanel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCurrentVariant)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cmbInstallationType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbLevel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbSystemType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbRoom)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbAhu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.egbChart)).BeginInit();
      this.egbChart.SuspendLayout();
      this.ultraExpandableGroupBoxPanel4.SuspendLayout();
      this.SuspendLayout();
      // 
      // tblMain
      // 
      resources.ApplyResources(this.tblMain, "tblMain");
      this.tblMain.Controls.Add(this.egbSettings, 0, 1);
      this.tblMain.Controls.Add(this.egbChart, 0, 2);
      this.tblMain.Controls.Add(this.lblError, 0, 0);
      this.helpProvider1.SetHelpKeyword(this.tblMain, resources.GetString("tblMain.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.tblMain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblMain.HelpNavigator"))));
      this.tblMain.Name = "tblMain";
      this.helpProvider1.SetShowHelp(this.tblMain, ((bool)(resources.GetObject("tblMain.ShowHelp"))));
      // 
      // egbSettings
      // 
      this.egbSettings.Controls.Add(this.ultraExpandableGroupBoxPanel1);
      resources.ApplyResources(this.egbSettings, "egbSettings");
      this.egbSettings.ExpandedSize = new System.Drawing.Size(1321, 110);
      this.egbSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
      this.helpProvider1.SetHelpKeyword(this.egbSettings, resources.GetString("egbSettings.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.egbSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbSettings.HelpNavigator"))));
      this.egbSettings.Name = "egbSettings";
      this.egbSettings.ShowFocus = false;
      this.helpProvider1.SetShowHelp(this.egbSettings, ((bool)(resources.GetObject("egbSettings.ShowHelp"))));
      // 
      // ultraExpandableGroupBoxPanel1
      // 
      this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblSettings);
      resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
      this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel1, resources.GetString("ultraExpandableGroupBoxPanel1.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel1.HelpNavigator"))));
      this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
      this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
      // 
      // tblSettings
      // 
      resources.ApplyResources(this.tblSettings, "tblSettings");
      this.tblSettings.Controls.Add(this.tableLayoutPanel2, 5, 0);
      this.tblSettings.Controls.Add(this.chkMinimumPowerLimit, 2, 2);
      this.tblSettings.Controls.Add(this.uneMinimumPowerLimit, 3, 2);
      this.tblSettings.Controls.Add(this.lblPowerLimitMinimumUnit, 4, 2);
      this.tblSettings.Controls.Add(this.chkMaximumPowerLimit, 2, 1);
      this.tblSettings.Controls.Add(this.uneMaximumPowerLimit, 3, 1);
      this.tblSettings.Controls.Add(this.lblPowerLimitMaximumUnit, 4, 1);
      this.tblSettings.Controls.Add(this.tableLayoutPanel3, 2, 0);
      this.tblSettings.Controls.Add(this.tableLayoutPanel1, 0, 0);
      this.helpProvider1.SetHelpKeyword(this.tblSettings, resources.GetString("tblSettings.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.tblSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblSettings.HelpNavigator"))));
      this.tblSettings.Name = "tblSettings";
      this.helpProvider1.SetShowHelp(this.tblSettings, ((bool)(resources.GetObject("tblSettings.ShowHelp"))));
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
      appearance1.Image = "Results.ico";
      this.btnSaveGraph.Appearance = appearance1;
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
      this.imageListLarge.Images.SetKeyName(0, "Results.ico");
      this.imageListLarge.Images.SetKeyName(1, "table.ico");
      // 
      // btnSaveTable
      // 
      appearance2.Image = "table.ico";
      this.btnSaveTable.Appearance = appearance2;
      resources.ApplyResources(this.btnSaveTable, "btnSaveTable");
      this.helpProvider1.SetHelpKeyword(this.btnSaveTable, resources.GetString("btnSaveTable.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.btnSaveTable, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnSaveTable.HelpNavigator"))));
      this.btnSaveTable.ImageList = this.imageListLarge;
      this.btnSaveTable.ImageSize = new System.Drawing.Size(24, 24);
      this.btnSaveTable.Name = "btnSaveTable";
      this.helpProvider1.SetShowHelp(this.btnSaveTable, ((bool)(resources.GetObject("btnSaveTable.ShowHelp"))));
      this.btnSaveTable.Click += new System.EventHandler(this.BtnSaveTableClick);
      // 
      // chkMinimumPowerLimit
      // 
      resources.ApplyResources(this.chkMinimumPowerLimit, "chkMinimumPowerLimit");
      this.helpProvider1.SetHelpKeyword(this.chkMinimumPowerLimit, resources.GetString("chkMinimumPowerLimit.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.chkMinimumPowerLimit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkMinimumPowerLimit.HelpNavigator"))));
      this.chkMinimumPowerLimit.Name = "chkMinimumPowerLimit";
      this.helpProvider1.SetShowHelp(this.chkMinimumPowerLimit, ((bool)(resources.GetObject("chkMinimumPowerLimit.ShowHelp"))));
      // 
      // uneMinimumPowerLimit
      // 
      resources.ApplyResources(this.uneMinimumPowerLimit, "uneMinimumPowerLimit");
      this.helpProvider1.SetHelpKeyword(this.uneMinimumPowerLimit, resources.GetString("uneMinimumPowerLimit.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.uneMinimumPowerLimit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneMinimumPowerLimit.HelpNavigator"))));
      this.uneMinimumPowerLimit.MaskInput = "n,nnn,nnn";
      this.uneMinimumPowerLimit.MaxValue = 99999999;
      this.uneMinimumPowerLimit.MinValue = 0;
      this.uneMinimumPowerLimit.Name = "uneMinimumPowerLimit";
      this.uneMinimumPowerLimit.PromptChar = ' ';
      this.helpProvider1.SetShowHelp(this.uneMinimumPowerLimit, ((bool)(resources.GetObject("uneMinimumPowerLimit.ShowHelp"))));
      this.uneMinimumPowerLimit.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
      this.uneMinimumPowerLimit.SpinWrap = true;
      // 
      // lblPowerLimitMinimumUnit
      // 
      resources.ApplyResources(this.lblPowerLimitMinimumUnit, "lblPowerLimitMinimumUnit");
      this.helpProvider1.SetHelpKeyword(this.lblPowerLimitMinimumUnit, resources.GetString("lblPowerLimitMinimumUnit.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.lblPowerLimitMinimumUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPowerLimitMinimumUnit.HelpNavigator"))));
      this.lblPowerLimitMinimumUnit.Name = "lblPowerLimitMinimumUnit";
      this.helpProvider1.SetShowHelp(this.lblPowerLimitMinimumUnit, ((bool)(resources.GetObject("lblPowerLimitMinimumUnit.ShowHelp"))));
      // 
      // chkMaximumPowerLimit
      // 
      resources.ApplyResources(this.chkMaximumPowerLimit, "chkMaximumPowerLimit");
      this.helpProvider1.SetHelpKeyword(this.chkMaximumPowerLimit, resources.GetString("chkMaximumPowerLimit.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.chkMaximumPowerLimit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkMaximumPowerLimit.HelpNavigator"))));
      this.chkMaximumPowerLimit.Name = "chkMaximumPowerLimit";
      this.helpProvider1.SetShowHelp(this.chkMaximumPowerLimit, ((bool)(resources.GetObject("chkMaximumPowerLimit.ShowHelp"))));
      // 
      // uneMaximumPowerLimit
      // 
      resources.ApplyResources(this.uneMaximumPowerLimit, "uneMaximumPowerLimit");
      this.helpProvider1.SetHelpKeyword(this.uneMaximumPowerLimit, resources.GetString("uneMaximumPowerLimit.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.uneMaximumPowerLimit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneMaximumPowerLimit.HelpNavigator"))));
      this.uneMaximumPowerLimit.MaskInput = "n,nnn,nnn";
      this.uneMaximumPowerLimit.MaxValue = 99999999;
      this.uneMaximumPowerLimit.MinValue = 0;
      this.uneMaximumPowerLimit.Name = "uneMaximumPowerLimit";
      this.uneMaximumPowerLimit.PromptChar = ' ';
      this.helpProvider1.SetShowHelp(this.uneMaximumPowerLimit, ((bool)(resources.GetObject("uneMaximumPowerLimit.ShowHelp"))));
      this.uneMaximumPowerLimit.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
      this.uneMaximumPowerLimit.SpinWrap = true;
      // 
      // lblPowerLimitMaximumUnit
      // 
      resources.ApplyResources(this.lblPowerLimitMaximumUnit, "lblPowerLimitMaximumUnit");
      this.helpProvider1.SetHelpKeyword(this.lblPowerLimitMaximumUnit, resources.GetString("lblPowerLimitMaximumUnit.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.lblPowerLimitMaximumUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPowerLimitMaximumUnit.HelpNavigator"))));
      this.lblPowerLimitMaximumUnit.Name = "lblPowerLimitMaximumUnit";
      this.helpProvider1.SetShowHelp(this.lblPowerLimitMaximumUnit, ((bool)(resources.GetObject("lblPowerLimitMaximumUnit.ShowHelp"))));
      // 
      // tableLayoutPanel3
      // 
      resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
      this.tblSettings.SetColumnSpan(this.tableLayoutPanel3, 3);
      this.tableLayoutPanel3.Controls.Add(this.variantsListUserControl, 2, 0);
      this.tableLayoutPanel3.Controls.Add(this.txtCurrentVariant, 0, 0);
      this.tableLayoutPanel3.Controls.Add(this.lblAndVariants, 1, 0);
      this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel3, resources.GetString("tableLayoutPanel3.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanel3.HelpNavigator"))));
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.helpProvider1.SetShowHelp(this.tableLayoutPanel3, ((bool)(resources.GetObject("tableLayoutPanel3.ShowHelp"))));
      // 
      // variantsListUserControl
      // 
      resources.ApplyResources(this.variantsListUserControl, "variantsListUserControl");
      this.helpProvider1.SetHelpKeyword(this.variantsListUserControl, resources.GetString("variantsListUserControl.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.variantsListUserControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("variantsListUserControl.HelpNavigator"))));
      this.variantsListUserControl.Name = "variantsListUserControl";
      this.helpProvider1.SetShowHelp(this.variantsListUserControl, ((bool)(resources.GetObject("variantsListUserControl.ShowHelp"))));
      // 
      // txtCurrentVariant
      // 
      resources.ApplyResources(this.txtCurrentVariant, "txtCurrentVariant");
      this.helpProvider1.SetHelpKeyword(this.txtCurrentVariant, resources.GetString("txtCurrentVariant.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.txtCurrentVariant, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtCurrentVariant.HelpNavigator"))));
      this.txtCurrentVariant.Name = "txtCurrentVariant";
      this.helpProvider1.SetShowHelp(this.txtCurrentVariant, ((bool)(resources.GetObject("txtCurrentVariant.ShowHelp"))));
      // 
      // lblAndVariants
      // 
      resources.ApplyResources(this.lblAndVariants, "lblAndVariants");
      this.helpProvider1.SetHelpKeyword(this.lblAndVariants, resources.GetString("lblAndVariants.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.lblAndVariants, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAndVariants.HelpNavigator"))));
      this.lblAndVariants.Name = "lblAndVariants";
      this.helpProvider1.SetShowHelp(this.lblAndVariants, ((bool)(resources.GetObject("lblAndVariants.ShowHelp"))));
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.lblAhu, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.cmbInstallationType, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.lblInstallation, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.lblLevel, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.cmbLevel, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.lblSystem, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.cmbSystemType, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.lblRoom, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.cmbRoom, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.cmbAhu, 1, 4);
      this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanel1.HelpNavigator"))));
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tblSettings.SetRowSpan(this.tableLayoutPanel1, 3);
      this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
      // 
      // lblAhu
      // 
      resources.ApplyResources(this.lblAhu, "lblAhu");
      this.helpProvider1.SetHelpKeyword(this.lblAhu, resources.GetString("lblAhu.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.lblAhu, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAhu.HelpNavigator"))));
      this.lblAhu.Name = "lblAhu";
      this.helpProvider1.SetShowHelp(this.lblAhu, ((bool)(resources.GetObject("lblAhu.ShowHelp"))));
      // 
      // cmbInstallationType
      // 
      resources.ApplyResources(this.cmbInstallationType, "cmbInstallationType");
      this.cmbInstallationType.DropDownListWidth = -1;
      this.cmbInstallationType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.helpProvider1.SetHelpKeyword(this.cmbInstallationType, resources.GetString("cmbInstallationType.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.cmbInstallationType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbInstallationType.HelpNavigator"))));
      this.cmbInstallationType.Name = "cmbInstallationType";
      this.helpProvider1.SetShowHelp(this.cmbInstallationType, ((bool)(resources.GetObject("cmbInstallationType.ShowHelp"))));
      // 
      // lblInstallation
      // 
      resources.ApplyResources(this.lblInstallation, "lblInstallation");
      this.helpProvider1.SetHelpKeyword(this.lblInstallation, resources.GetString("lblInstallation.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.lblInstallation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblInstallation.HelpNavigator"))));
      this.lblInstallation.Name = "lblInstallation";
      this.helpProvider1.SetShowHelp(this.lblInstallation, ((bool)(resources.GetObject("lblInstallation.ShowHelp"))));
      // 
      // lblLevel
      // 
      resources.ApplyResources(this.lblLevel, "lblLevel");
      this.helpProvider1.SetHelpKeyword(this.lblLevel, resources.GetString("lblLevel.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.lblLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLevel.HelpNavigator"))));
      this.lblLevel.Name = "lblLevel";
      this.helpProvider1.SetShowHelp(this.lblLevel, ((bool)(resources.GetObject("lblLevel.ShowHelp"))));
      // 
      // cmbLevel
      // 
      resources.ApplyResources(this.cmbLevel, "cmbLevel");
      this.cmbLevel.DropDownListWidth = -1;
      this.cmbLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.helpProvider1.SetHelpKeyword(this.cmbLevel, resources.GetString("cmbLevel.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.cmbLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbLevel.HelpNavigator"))));
      this.cmbLevel.Name = "cmbLevel";
      this.helpProvider1.SetShowHelp(this.cmbLevel, ((bool)(resources.GetObject("cmbLevel.ShowHelp"))));
      // 
      // lblSystem
      // 
      resources.ApplyResources(this.lblSystem, "lblSystem");
      this.helpProvider1.SetHelpKeyword(this.lblSystem, resources.GetString("lblSystem.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.lblSystem, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSystem.HelpNavigator"))));
      this.lblSystem.Name = "lblSystem";
      this.helpProvider1.SetShowHelp(this.lblSystem, ((bool)(resources.GetObject("lblSystem.ShowHelp"))));
      // 
      // cmbSystemType
      // 
      resources.ApplyResources(this.cmbSystemType, "cmbSystemType");
      this.cmbSystemType.DropDownListWidth = -1;
      this.cmbSystemType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.helpProvider1.SetHelpKeyword(this.cmbSystemType, resources.GetString("cmbSystemType.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.cmbSystemType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSystemType.HelpNavigator"))));
      this.cmbSystemType.Name = "cmbSystemType";
      this.helpProvider1.SetShowHelp(this.cmbSystemType, ((bool)(resources.GetObject("cmbSystemType.ShowHelp"))));
      // 
      // lblRoom
      // 
      resources.ApplyResources(this.lblRoom, "lblRoom");
      this.helpProvider1.SetHelpKeyword(this.lblRoom, resources.GetString("lblRoom.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.lblRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRoom.HelpNavigator"))));
      this.lblRoom.Name = "lblRoom";
      this.helpProvider1.SetShowHelp(this.lblRoom, ((bool)(resources.GetObject("lblRoom.ShowHelp"))));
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
      // cmbAhu
      // 
      resources.ApplyResources(this.cmbAhu, "cmbAhu");
      this.cmbAhu.DropDownListWidth = -1;
      this.cmbAhu.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.helpProvider1.SetHelpKeyword(this.cmbAhu, resources.GetString("cmbAhu.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.cmbAhu, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAhu.HelpNavigator"))));
      this.cmbAhu.Name = "cmbAhu";
      this.helpProvider1.SetShowHelp(this.cmbAhu, ((bool)(resources.GetObject("cmbAhu.ShowHelp"))));
      // 
      // egbChart
      // 
      this.egbChart.Controls.Add(this.ultraExpandableGroupBoxPanel4);
      resources.ApplyResources(this.egbChart, "egbChart");
      this.egbChart.ExpandedSize = new System.Drawing.Size(1321, 425);
      this.egbChart.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
      this.helpProvider1.SetHelpKeyword(this.egbChart, resources.GetString("egbChart.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.egbChart, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbChart.HelpNavigator"))));
      this.egbChart.Name = "egbChart";
      this.egbChart.ShowFocus = false;
      this.helpProvider1.SetShowHelp(this.egbChart, ((bool)(resources.GetObject("egbChart.ShowHelp"))));
      // 
      // ultraExpandableGroupBoxPanel4
      // 
      this.ultraExpandableGroupBoxPanel4.Controls.Add(this.loadCurveUserControl);
      resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
      this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel4, resources.GetString("ultraExpandableGroupBoxPanel4.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel4.HelpNavigator"))));
      this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
      this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel4, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"))));
      // 
      // lblError
      // 
      this.helpProvider1.SetHelpKeyword(this.lblError, resources.GetString("lblError.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.lblError, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblError.HelpNavigator"))));
      resources.ApplyResources(this.lblError, "lblError");
      this.lblError.Name = "lblError";
      this.helpProvider1.SetShowHelp(this.lblError, ((bool)(resources.GetObject("lblError.ShowHelp"))));
      // 
      // ultraToolTipManager
      // 
      this.ultraToolTipManager.ContainingControl = this;
      // 
      // helpProvider1
      // 
      resources.ApplyResources(this.helpProvider1, "helpProvider1");
      // 
      // loadCurveUserControl
      // 
      resources.ApplyResources(this.loadCurveUserControl, "loadCurveUserControl");
      this.loadCurveUserControl.Name = "loadCurveUserControl";
      this.loadCurveUserControl.Presenter = null;
      this.loadCurveUserControl.SaveChartIsAllowed = true;
      this.loadCurveUserControl.SaveTableIsAllowed = true;
      // 
      // ResultsLoadCurveUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tblMain);
      this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
      this.Name = "ResultsLoadCurveUserControl";
      this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.tblMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.egbSettings)).EndInit();
      this.egbSettings.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
      this.tblSettings.ResumeLayout(false);
      this.tblSettings.PerformLayout();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkMinimumPowerLimit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneMinimumPowerLimit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkMaximumPowerLimit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneMaximumPowerLimit)).EndInit();
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCurrentVariant)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cmbInstallationType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbLevel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbSystemType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbRoom)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbAhu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.egbChart)).EndInit();
      this.egbChart.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
