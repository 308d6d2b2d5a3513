/*
 * Collects the settings for a daily graph and reports each user change to a
 * ResultsDailyGraphPresenter as a view event. The settings are level, room, distribution net or
 * AHU, date, period, graphics setting, result type and comparison variant, and the presenter is
 * built in the constructor only outside design mode. The presenter pushes lists, selections and
 * calendar bounds back through the view properties; each list setter keeps the previous selection
 * if it is still offered and otherwise selects the first item. The combo ValueChanged handlers are
 * attached only in EndInitView, so no view event is raised before that, and Dispose detaches them.
 * ControlVisibility decides from Level and GraphicsSetting which selectors are shown, while
 * drawing and saving go to the embedded DailyGraphUserControl.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using System.Windows.Forms;

  using Infragistics.Win;

  using Gardavik.Elements.Common;
  using Gardavik.Elements.Operations;
  using Gardavik.Elements.Presenters;
  using Gardavik.Elements.PluginHost;
  using Gardavik.Elements.Views.Mvp;

  using Gardavik.NuoGui.DomainModel.Interfaces;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;
  using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
  using Gardavik.NuoGui.DomainModel.ProjectModel;
  using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
  using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
  using Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView;
  using Gardavik.NuoGui.Presenters.Library.DisplayControl;
  using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
  using Gardavik.NuoGui.Views.GuiComponents.VariantsView;
  using Gardavik.NuoGui.Views.Library;
  using Gardavik.NuoGui.Views.Library.CheckBoxTreeView;
  using Gardavik.NuoGui.Views.Library.Results;

  /// <summary>
  /// This user control provides a view about the daily graphs.
  /// <para>
  /// This user control provides settings for drawing the graphs like, level of the graphs (system, distribution network,...),
  /// start date, period, comparison variants and the individual results to be displayed.
  /// </para>
  /// </summary>
  public class ResultsDailyGraphUserControl : UserControlBase, IResultsDailyGraphView, IResultsUserControl
  {
    /// <summary>
    /// Property path bound on the basic-variant binding source, so txtBasicVariant shows the Name
    /// of the current variant.
    /// </summary>
    private const string NameKey = "Name";
    /// <summary>
    /// Chained on _bsProjectVersion, so it follows CurrentVariant of whichever project version is
    /// current; owned here and disposed in Dispose.
    /// </summary>
    private BindingSource _bsBasicVariant;
    private BindingSource _bsProjectVersion;
    /// <summary>
    /// Created in InitializeCheckBoxTreeView and exposed as CheckBoxTreeView; it stays null in
    /// design mode.
    /// </summary>
    private CheckBoxTreeViewControl _checkBoxTreeViewControl;
    /// <summary>
    /// Cached calendar date, updated both by the CalendarDate setter and by the calendar's
    /// ValueChanged handler, so the getter never reads the control itself.
    /// </summary>
    private DateTime? _calendarDate;

    /// <summary>
    /// Container that owns imageListLarge and ultraToolTipManager; disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tblMain;
    private Infragistics.Win.Misc.UltraExpandableGroupBox egbChart;
    private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
    private Infragistics.Win.Misc.UltraExpandableGroupBox egbSettings;
    private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
    private System.Windows.Forms.TableLayoutPanel tblSettings;
    private Infragistics.Win.Misc.UltraLabel lblDate;
    private Infragistics.Win.Misc.UltraLabel lblError;
    private Infragistics.Win.Misc.UltraLabel lblPeriod;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPeriod;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoom;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private Infragistics.Win.Misc.UltraButton btnSaveGraph;
    private Infragistics.Win.Misc.UltraButton btnSaveTable;
    private System.Windows.Forms.ImageList imageListLarge;
    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
    private Infragistics.Win.Misc.UltraLabel lblAndVariants;
    private VariantsListUserControl lstComparisonVariants;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBasicVariant;
    private Infragistics.Win.Misc.UltraLabel lblRoom;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLevel;
    private Infragistics.Win.Misc.UltraLabel lblLevel;
    private System.Windows.Forms.TableLayoutPanel tblRoomOrAhuLabel;
    private Infragistics.Win.Misc.UltraLabel lblAhu;
    private System.Windows.Forms.TableLayoutPanel tblRoomOrAhuComboEditor;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAhu;
    private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo ccbCalendar;
    private Infragistics.Win.Misc.UltraPanel pnlCheckBoxTreeView;
    private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbGraphicsSetting;
    private Infragistics.Win.Misc.UltraLabel lblGraphicsSetting;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbResultRoom;
    private Infragistics.Win.Misc.UltraLabel lblResults;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbResultAhu;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDistributionNet;
    private Infragistics.Win.Misc.UltraLabel lblDistributionNet;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbResultDistributionNet;
    private System.Windows.Forms.HelpProvider helpProvider1;
    /// <summary>
    /// Chart control; the save flags and both save actions are delegated to it.
    /// </summary>
    private DailyGraphUserControl dailyGraphUserControl;

    /// <summary>
    /// Initializes a new instance of the <see cref="ResultsDailyGraphUserControl"/> class.
    /// </summary>
    public ResultsDailyGraphUserControl()
    {
      this.InitializeComponent();

      // Service resolution and presenter creation need a running container, so in the designer
      // only layout, text and tooltips are set up.
      if (!OperationInfoBase.IsInDesignMode)
      {
        // The combos are filled before the presenter exists. Level starts at Room and graphics
        // setting at Standard; period gets no default here.
        this.InitializeLevelComboEditor();
        this.InitializePeriodComboEditor();
        this.InitializeGraphicsSetting();
        this.InitializeBasicVariant();
        this.InitializeCheckBoxTreeView();

        // object creations
        var ddf = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
        // The data facade wraps the current project version with the data definition filter, and
        // the groups facade does the same with the group definition filter.
        var pvdf = new ProjectVersionDataFacade(ProjectManager.CurrentProjectVersion, ddf);

        var gdf = ServiceLocator.Container.Resolve<IGroupDefinitionFilter>();
        var pvgf = new ProjectVersionGroupsFacade(ProjectManager.CurrentProjectVersion, gdf);

        var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
        var licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
        var pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
        var ddgds = ServiceLocator.Container.Resolve<DisplayControlSettings>().ResultsDisplaySettings.DailyGraphDisplaySettings;
        // The variant is captured once at construction, while txtBasicVariant follows the binding
        // chain and tracks later changes of the current variant.
        var variant = ProjectManager.CurrentProjectVersion.CurrentVariant;

        // presenter
        this.Presenter = new ResultsDailyGraphPresenter(this, pvdf, pvgf, eventAggregator, pluginModuleInfoContainer, licenseProvider, ddgds, variant);
      }

      // Set outside the design-mode check, so the designer also shows the localized title and
      // tooltips.
      this.Text = ResultsDailyGraphUserControlResources.ResultsDailyGraphsUserControl_ResultsDailyGraphs;
      this.AddToolTip(this.btnSaveTable, ResultsDailyGraphUserControlResources.SaveTableToolTip);
      this.AddToolTip(this.btnSaveGraph, ResultsDailyGraphUserControlResources.SaveGraphToolTip);
    }

    /// <summary>
    /// Resolved from the container on every access rather than cached; InitializeBasicVariant binds
    /// to the instance returned at that moment.
    /// </summary>
    private static IProjectManager ProjectManager
    {
      get { return ServiceLocator.Container.Resolve<IProjectManager>(); }
    }

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
      "Microsoft.Usage",
      "CA2213:DisposableFieldsShouldBeDisposed",
      MessageId = "components",
      Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
      "Microsoft.Usage",
      "CA2213:DisposableFieldsShouldBeDisposed",
      MessageId = "_bsBasicVariant",
      Justification = "Check on _bsBasicVariant is not null, but the code analysis doesn't recognized it yet.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
      "Microsoft.Usage",
      "CA2213:DisposableFieldsShouldBeDisposed",
      MessageId = "_bsProjectVersion",
      Justification = "Check on _bsProjectVersion is not null, but the code analysis doesn't recognized it yet.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
      "Microsoft.Usage",
      "CA2213:DisposableFieldsShouldBeDisposed",
      MessageId = "_checkBoxTreeViewControl",
      Justification = "Check on _checkBoxTreeViewControl is not null, but the code analysis doesn't recognized it yet.")]
    protected override void Dispose(bool disposing)
    {
      // Handlers are removed before the owned components are disposed, so teardown raises none of
      // the view events. The null-conditional calls cover design mode, where the tree view and
      // binding sources were never created.
      if (disposing)
      {
        this.UnsubscribeFromExternalEvents();
        this._checkBoxTreeViewControl?.Dispose();
        this._bsBasicVariant?.Dispose();
        this._bsProjectVersion?.Dispose();
        this.components?.Dispose();
      }

      base.Dispose(disposing);
    }

    #region IResultsDailyGraphView

    /// <inheritdoc />
    public bool SaveChartIsAllowed
    {
      // The getter reads the chart's flag, and the setter also enables or disables the matching
      // button so the two stay in step.
      get { return this.dailyGraphUserControl.SaveChartIsAllowed; }
      set
      {
        this.dailyGraphUserControl.SaveChartIsAllowed = value;
        this.btnSaveGraph.Enabled = value;
      }
    }

    public ResultsInfo ResultsInfo { get; set; }

    /// <inheritdoc />
    public bool SaveTableIsAllowed
    {
      get { return this.dailyGraphUserControl.SaveTableIsAllowed; }
      set
      {
        this.dailyGraphUserControl.SaveTableIsAllowed = value;
        this.btnSaveTable.Enabled = value;
      }
    }

    /// <inheritdoc />
    public ICheckBoxTreeView CheckBoxTreeView
    {
      // Returns null in design mode, because the tree view is created only outside it.
      get { return this._checkBoxTreeViewControl; }
    }

    /// <inheritdoc />
    public IEnumerable<Room> RoomList
    {
      // The cast holds because the setter always assigns a List<Room> as DataSource.
      get { return (IEnumerable<Room>)this.cmbRoom.DataSource; }
      set
      {
        // Materialized once, so Contains and Any do not enumerate the incoming sequence again.
        var list = value.ToList();
        // The old selection is read before DataSource is replaced, because afterwards the old item
        // is gone.
        var previousValue = this.cmbRoom.SelectedItem?.ListObject;
        this.cmbRoom.DataSource = list;
        this.cmbRoom.ValueMember = "//";

        // Example: old selection A and new list [B, A] reselects A; new list [B, C] selects index
        // 0, which is B; an empty list sets index -1, so nothing is selected and Room returns
        // null.
        if (!list.Contains(previousValue))
        {
          this.cmbRoom.SelectedIndex = list.Any() ? 0 : -1;
          return;
        }

        this.cmbRoom.Value = previousValue;
      }
    }

    /// <inheritdoc />
    public IEnumerable<Group> DistributionNetList
    {
      // Same selection-keeping rule as RoomList, for distribution-net groups.
      get { return (IEnumerable<Group>)this.cmbDistributionNet.DataSource; }
      set
      {
        var list = value.ToList();
        var previousValue = this.cmbDistributionNet.SelectedItem?.ListObject;
        this.cmbDistributionNet.DataSource = list;
        this.cmbDistributionNet.ValueMember = "//";

        if (!list.Contains(previousValue))
        {
          this.cmbDistributionNet.SelectedIndex = list.Any() ? 0 : -1;
          return;
        }

        this.cmbDistributionNet.Value = previousValue;
      }
    }

    /// <inheritdoc />
    public IEnumerable<Group> AhuList
    {
      // Same selection-keeping rule as RoomList, for AHU groups.
      get { return (IEnumerable<Group>)this.cmbAhu.DataSource; }
      set
      {
        var list = value.ToList();
        var previousValue = this.cmbAhu.SelectedItem?.ListObject;
        this.cmbAhu.DataSource = list;
        this.cmbAhu.ValueMember = "//";

        if (!list.Contains(previousValue))
        {
          this.cmbAhu.SelectedIndex = list.Any() ? 0 : -1;
          return;
        }

        this.cmbAhu.Value = previousValue;
      }
    }

    /// <inheritdoc />
    public IEnumerable<ResultsDailyGraphDataType> RoomResultList
    {
      set
      {
        var list = value.ToList();
        // DataValue is the Key of the bound KeyValuePair, that is the enum value itself, read as
        // nullable so an empty combo gives null.
        var previousValue = (ResultsDailyGraphDataType?)this.cmbResultRoom.SelectedItem?.DataValue;
        // Items are pairs of enum value and display name. nameof on KeyValuePair<int, int> only
        // yields the strings "Value" and "Key", which are the same for any type arguments.
        this.cmbResultRoom.DataSource = this.GetKeyValueListOfListEnumTypes(list);
        this.cmbResultRoom.DisplayMember = nameof(KeyValuePair<int, int>.Value);
        this.cmbResultRoom.ValueMember = nameof(KeyValuePair<int, int>.Key);

        // Falls back to the first entry, or to -1 when the list is empty, if nothing was selected,
        // no value was read, or the old result type is no longer offered.
        if (this.cmbResultRoom.SelectedItem == null || previousValue == null || !list.Contains(previousValue.Value))
        {
          this.cmbResultRoom.SelectedIndex = list.Any() ? 0 : -1;
          return;
        }

        this.cmbResultRoom.Value = previousValue;
      }
    }

    /// <inheritdoc />
    public IEnumerable<ResultsDailyGraphDataType> DistributionNetResultList
    {
      set
      {
        // Same rule as RoomResultList, for distribution-net result types.
        var list = value.ToList();
        var previousValue = (ResultsDailyGraphDataType?)this.cmbResultDistributionNet.SelectedItem?.DataValue;
        this.cmbResultDistributionNet.DataSource = this.GetKeyValueListOfListEnumTypes(list);
        this.cmbResultDistributionNet.DisplayMember = nameof(KeyValuePair<int, int>.Value);
        this.cmbResultDistributionNet.ValueMember = nameof(KeyValuePair<int, int>.Key);

        if (this.cmbResultDistributionNet.SelectedItem == null || previousValue == null || !list.Contains(previousValue.Value))
        {
          this.cmbResultDistributionNet.SelectedIndex = list.Any() ? 0 : -1;
          return;
        }

        this.cmbResultDistributionNet.Value = previousValue;
      }
    }

    /// <inheritdoc />
    public IEnumerable<ResultsDailyGraphDataType> AhuResultList
    {
      set
      {
        // Same rule as RoomResultList, for AHU result types.
        var list = value.ToList();
        var previousValue = (ResultsDailyGraphDataType?)this.cmbResultAhu.SelectedItem?.DataValue;
        this.cmbResultAhu.DataSource = this.GetKeyValueListOfListEnumTypes(list);
        this.cmbResultAhu.DisplayMember = nameof(KeyValuePair<int, int>.Value);
        this.cmbResultAhu.ValueMember = nameof(KeyValuePair<int, int>.Key);

        if (this.cmbResultAhu.SelectedItem == null || previousValue == null || !list.Contains(previousValue.Value))
        {
          this.cmbResultAhu.SelectedIndex = list.Any() ? 0 : -1;
          return;
        }

        this.cmbResultAhu.Value = previousValue;
      }
    }

    /// <inheritdoc />
    public Variant ComparisonVariant
    {
      // Read-only here; the selection is owned by the comparison-variants list control.
      get { return this.lstComparisonVariants.SelectedVariant; }
    }

    /// <inheritdoc />
    public ResultsDailyGraphLevelType Level
    {
      // Reads the selected item without a null check, so it relies on a selection existing;
      // InitializeLevelComboEditor selects Room at construction.
      get { return (ResultsDailyGraphLevelType)this.cmbLevel.SelectedItem.DataValue; }
      set { this.cmbLevel.Value = value; }
    }

    /// <inheritdoc />
    public Room Room
    {
      // Null-safe: returns null when the room list was empty and nothing is selected.
      get { return (Room)this.cmbRoom.SelectedItem?.ListObject; }
      set { this.cmbRoom.Value = value; }
    }

    /// <inheritdoc />
    public Group DistributionNet
    {
      get { return (Group)this.cmbDistributionNet.SelectedItem?.ListObject; }
      set { this.cmbDistributionNet.Value = value; }
    }

    /// <inheritdoc />
    public Group Ahu
    {
      get { return (Group)this.cmbAhu.SelectedItem?.ListObject; }
      set { this.cmbAhu.Value = value; }
    }

    /// <inheritdoc />
    public DateTime? CalendarDate
    {
      get { return this._calendarDate; }
      set
      {
        // The cache is set before the control, so the getter already returns the new value when
        // the calendar's ValueChanged handler runs.
        this._calendarDate = value;
        this.ccbCalendar.Value = this._calendarDate;
      }
    }

    /// <inheritdoc />
    public ResultsPeriodType Period
    {
      get { return (ResultsPeriodType)this.cmbPeriod.SelectedItem.DataValue; }
      set { this.cmbPeriod.Value = value; }
    }

    /// <inheritdoc />
    public GraphicsSettingType GraphicsSetting
    {
      get
      {
        // At Building level the graphics combo is hidden by ControlVisibility, and this reports
        // Standard whatever the combo holds.
        return this.Level != ResultsDailyGraphLevelType.Building
          ? (GraphicsSettingType)this.cmbGraphicsSetting.SelectedItem.DataValue
          : GraphicsSettingType.Standard;
      }

      set { this.cmbGraphicsSetting.Value = value; }
    }

    /// <inheritdoc />
    public ResultsDailyGraphDataType RoomResultSelected
    {
      // Like the other result getters, this needs a selected item; the list setters select index 0
      // whenever any entry exists.
      get { return (ResultsDailyGraphDataType)this.cmbResultRoom.SelectedItem.DataValue; }
      set { this.cmbResultRoom.Value = value; }
    }

    /// <inheritdoc />
    public ResultsDailyGraphDataType DistributionNetResultSelected
    {
      get { return (ResultsDailyGraphDataType)this.cmbResultDistributionNet.SelectedItem.DataValue; }
      set { this.cmbResultDistributionNet.Value = value; }
    }

    /// <inheritdoc />
    public ResultsDailyGraphDataType AhuResultSelected
    {
      get { return (ResultsDailyGraphDataType)this.cmbResultAhu.SelectedItem.DataValue; }
      set { this.cmbResultAhu.Value = value; }
    }

    /// <inheritdoc />
    public DateTime CalendarStartDate
    {
      // Truncated to midnight, so the first day is selectable whatever its time of day.
      set { this.ccbCalendar.CalendarInfo.MinDate = value.Date; }
    }

    /// <inheritdoc />
    public DateTime CalendarEndDate
    {
      // One hour is taken off before truncating, so an end at midnight excludes that day. An end
      // at 00:00 of day N+1 gives day N as the last date, and an end at 12:00 of day N also gives
      // day N.
      set { this.ccbCalendar.CalendarInfo.MaxDate = value.AddHours(-1.0).Date; }
    }

    /// <inheritdoc />
    public IDailyGraphView DailyGraphView
    {
      get { return this.dailyGraphUserControl; }
    }

    /// <inheritdoc />
    public event EventHandler LevelChanged;

    /// <inheritdoc />
    public event EventHandler RoomChanged;

    /// <inheritdoc />
    public event EventHandler DistributionNetChanged;

    /// <inheritdoc />
    public event EventHandler AhuChanged;

    /// <inheritdoc />
    public event EventHandler CalendarChanged;

    /// <inheritdoc />
    public event EventHandler PeriodChanged;

    /// <inheritdoc />
    public event EventHandler GraphicsSettingChanged;

    /// <inheritdoc />
    public event EventHandler RoomResultSelectedChanged;

    /// <inheritdoc />
    public event EventHandler DistributionNetResultSelectedChanged;

    /// <inheritdoc />
    public event EventHandler AhuResultSelectedChanged;

    /// <inheritdoc />
    public event EventHandler ComparisonVariantChanged;

    /// <inheritdoc />
    public void EndInitView()
    {
      // Visibility is applied once before the handlers are attached, so the initial layout is
      // right even though no change event has fired.
      this.ControlVisibility();
      this.SubscribeToExternalEvents();
    }

    /// <inheritdoc/>
    public void SetViewAppearance(bool hasValidData)
    {
      // With invalid data only the error label is shown, and the selectors keep their last
      // visibility; with valid data visibility is recomputed before the groups reappear.
      if (hasValidData)
      {
        this.ControlVisibility();
      }

      this.egbChart.Visible = hasValidData;
      this.egbSettings.Visible = hasValidData;
      this.lblError.Visible = !hasValidData;
    }

    #endregion

    private void InitializeLevelComboEditor()
    {
      // Starting at Room gives the Level getter a selection from the start.
      this.cmbLevel.BindLocalizedEnum<ResultsDailyGraphLevelType>();
      this.cmbLevel.Value = ResultsDailyGraphLevelType.Room;
    }

    private void InitializePeriodComboEditor()
    {
      this.cmbPeriod.BindLocalizedEnum<ResultsPeriodType>();
    }

    private void InitializeGraphicsSetting()
    {
      this.cmbGraphicsSetting.BindLocalizedEnum<GraphicsSettingType>();
      this.cmbGraphicsSetting.Value = GraphicsSettingType.Standard;
    }

    private void InitializeBasicVariant()
    {
      // The chain goes project manager, then CurrentProjectVersion, then CurrentVariant, then
      // Name; formatting is on and updates follow property changes.
      this._bsProjectVersion = new BindingSource(ProjectManager, nameof(ProjectManager.CurrentProjectVersion));
      this._bsBasicVariant = new BindingSource(this._bsProjectVersion, nameof(ProjectVersion.CurrentVariant));
      this.txtBasicVariant.DataBindings.Add(new Binding("Value", this._bsBasicVariant, NameKey, true, DataSourceUpdateMode.OnPropertyChanged));
    }

    private void InitializeCheckBoxTreeView()
    {
      // Docked to fill the panel's ClientArea, beside the chart, with the splitter set up in
      // InitializeComponent between them.
      this._checkBoxTreeViewControl = new CheckBoxTreeViewControl { Dock = DockStyle.Fill };
      this.pnlCheckBoxTreeView.ClientArea.Controls.Add(this._checkBoxTreeViewControl);
    }

    private void SubscribeToExternalEvents()
    {
      // Each control change is forwarded by exactly one handler; UnsubscribeFromExternalEvents
      // removes the same eleven.
      this.cmbLevel.ValueChanged += this.CmbLevelValueChanged;
      this.cmbRoom.ValueChanged += this.CmbRoomValueChanged;
      this.cmbDistributionNet.ValueChanged += this.CmbDistributionNetValueChanged;
      this.cmbAhu.ValueChanged += this.CmbAhuValueChanged;
      this.ccbCalendar.ValueChanged += this.CcbCalendarValueChanged;
      this.cmbPeriod.ValueChanged += this.CmbPeriodValueChanged;
      this.cmbGraphicsSetting.ValueChanged += this.CmbGraphicsSettingValueChanged;
      this.cmbResultRoom.ValueChanged += this.CmbResultRoomValueChanged;
      this.cmbResultDistributionNet.ValueChanged += this.CmbResultDistributionNetValueChanged;
      this.cmbResultAhu.ValueChanged += this.CmbResultAhuValueChanged;
      this.lstComparisonVariants.ValueChanged += this.VariantsListUserControlValueChanged;
    }

    private void UnsubscribeFromExternalEvents()
    {
      this.cmbLevel.ValueChanged -= this.CmbLevelValueChanged;
      this.cmbRoom.ValueChanged -= this.CmbRoomValueChanged;
      this.cmbDistributionNet.ValueChanged -= this.CmbDistributionNetValueChanged;
      this.cmbAhu.ValueChanged -= this.CmbAhuValueChanged;
      this.ccbCalendar.ValueChanged -= this.CcbCalendarValueChanged;
      this.cmbPeriod.ValueChanged -= this.CmbPeriodValueChanged;
      this.cmbGraphicsSetting.ValueChanged -= this.CmbGraphicsSettingValueChanged;
      this.cmbResultRoom.ValueChanged -= this.CmbResultRoomValueChanged;
      this.cmbResultDistributionNet.ValueChanged -= this.CmbResultDistributionNetValueChanged;
      this.cmbResultAhu.ValueChanged -= this.CmbResultAhuValueChanged;
      this.lstComparisonVariants.ValueChanged -= this.VariantsListUserControlValueChanged;
    }

    private void AddToolTip(Control control, string toolTipText)
    {
      // Gives the control an info-icon tooltip with an empty title.
      var toolTipInfo = this.ultraToolTipManager.GetUltraToolTip(control);
      toolTipInfo.ToolTipText = toolTipText;
      toolTipInfo.ToolTipImage = ToolTipImage.Info;
      toolTipInfo.ToolTipTitle = string.Empty;
      toolTipInfo.Enabled = DefaultableBoolean.Default;
    }

    private void CmbLevelValueChanged(object sender, EventArgs e)
    {
      // Visibility is updated before LevelChanged is raised, so listeners see the new selector
      // layout.
      this.ControlVisibility();
      this.LevelChanged?.Invoke(this, e);
    }

    private void CmbRoomValueChanged(object sender, EventArgs e)
    {
      this.RoomChanged?.Invoke(this, e);
    }

    private void CmbDistributionNetValueChanged(object sender, EventArgs e)
    {
      this.DistributionNetChanged?.Invoke(this, e);
    }

    private void CmbAhuValueChanged(object sender, EventArgs e)
    {
      this.AhuChanged?.Invoke(this, e);
    }

    private void CcbCalendarValueChanged(object sender, EventArgs e)
    {
      // The as-cast turns any value that is not a DateTime, such as the empty string set in
      // InitializeComponent, into null.
      this._calendarDate = this.ccbCalendar.Value as DateTime?;
      this.CalendarChanged?.Invoke(this, e);
    }

    private void CmbPeriodValueChanged(object sender, EventArgs e)
    {
      this.PeriodChanged?.Invoke(this, e);
    }

    private void CmbGraphicsSettingValueChanged(object sender, EventArgs e)
    {
      // A graphics change switches between the target selector and the result selector, so the
      // layout is refreshed first.
      this.ControlVisibility();
      this.GraphicsSettingChanged?.Invoke(this, e);
    }

    private void CmbResultRoomValueChanged(object sender, EventArgs e)
    {
      this.RoomResultSelectedChanged?.Invoke(this, e);
    }

    private void CmbResultDistributionNetValueChanged(object sender, EventArgs e)
    {
      this.DistributionNetResultSelectedChanged?.Invoke(this, e);
    }

    private void CmbResultAhuValueChanged(object sender, EventArgs e)
    {
      this.AhuResultSelectedChanged?.Invoke(this, e);
    }

    private void VariantsListUserControlValueChanged(object sender, EventArgs e)
    {
      // Raised with EventArgs.Empty, unlike the other handlers, which pass the original arguments
      // on.
      this.ComparisonVariantChanged?.Invoke(this, EventArgs.Empty);
    }

    private void SaveGraphClick(object sender, EventArgs e)
    {
      // Attached directly in InitializeComponent rather than in SubscribeToExternalEvents, so the
      // save buttons work from construction; only the Enabled state set through SaveChartIsAllowed
      // or SaveTableIsAllowed gates them.
      this.dailyGraphUserControl.SaveChart();
    }

    private void SaveTableClick(object sender, EventArgs e)
    {
      this.dailyGraphUserControl.ChartToExcel();
    }

    private void ControlVisibility()
    {
      // With Standard, the label and combo of the chosen target are shown; otherwise the Results
      // label and that level's result combo are shown. For example, Level Ahu with a non-Standard
      // setting shows lblResults and cmbResultAhu and hides cmbAhu. At Building, GraphicsSetting
      // returns Standard and none of the three levels match, so neither a target nor a result
      // selector nor the graphics combo is shown.
      var roomLevel = this.Level == ResultsDailyGraphLevelType.Room;
      var distributionNetLevel = this.Level == ResultsDailyGraphLevelType.DistributionNet;
      var ahuLevel = this.Level == ResultsDailyGraphLevelType.Ahu;
      var graph = this.GraphicsSetting == GraphicsSettingType.Standard;

      this.lblRoom.Visible = roomLevel && graph;
      this.cmbRoom.Visible = roomLevel && graph;
      this.lblDistributionNet.Visible = distributionNetLevel && graph;
      this.cmbDistributionNet.Visible = distributionNetLevel && graph;
      this.lblAhu.Visible = ahuLevel && graph;
      this.cmbAhu.Visible = ahuLevel && graph;
      this.lblResults.Visible = !graph;
      this.cmbResultRoom.Visible = roomLevel && !graph;
      this.cmbResultDistributionNet.Visible = distributionNetLevel && !graph;
      this.cmbResultAhu.Visible = ahuLevel && !graph;
      this.lblGraphicsSetting.Visible = roomLevel || ahuLevel || distributionNetLevel;
      this.cmbGraphicsSetting.Visible = roomLevel || ahuLevel || distributionNetLevel;
    }

    /// <summary>
    /// Pairs each enum value with its display name, so the combo shows the name and keeps the enum
    /// as its value.
    /// </summary>
    private List<KeyValuePair<TEnum, string>> GetKeyValueListOfListEnumTypes<TEnum>(IEnumerable<TEnum> list)
        where TEnum : struct, IComparable, IFormattable, IConvertible =>
        list.Select(x => new KeyValuePair<TEnum, string>(x, x.GetDisplayName())).ToList();

    /// <summary>
    /// Reads four resource entries named after the control. ShowHelp is unboxed to bool, so that
    /// entry must exist for every name passed in.
    /// </summary>
    private void ApplyHelpResources(ComponentResourceManager resources, Control control, string name)
    {
      this.helpProvider1.SetHelpKeyword(control, resources.GetString(name + ".HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(control, (HelpNavigator)resources.GetObject(name + ".HelpNavigator"));
      this.helpProvider1.SetHelpString(control, resources.GetString(name + ".HelpString"));
      this.helpProvider1.SetShowHelp(control, (bool)resources.GetObject(name + ".ShowHelp"));
    }

    /// <summary>
    /// Builds the control tree: in tblMain the error label is row 0, settings row 1 and chart row
    /// 2. The chart panel holds the graph, the splitter and the tree-view panel, layout is
    /// suspended while properties are set, and both save-button Click handlers are attached here.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsDailyGraphUserControl));
      var dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
      var appearance3 = new Infragistics.Win.Appearance();
      var appearance1 = new Infragistics.Win.Appearance();
      this.pnlCheckBoxTreeView = new Infragistics.Win.Misc.UltraPanel();
      this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
      this.dailyGraphUserControl = new DailyGraphUserControl();
      this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
      this.tblMain = new System.Windows.Forms.TableLayoutPanel();
      this.egbChart = new Infragistics.Win.Misc.UltraExpandableGroupBox();
      this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this.egbSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
      this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this.tblSettings = new System.Windows.Forms.TableLayoutPanel();
      this.ccbCalendar = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
      this.tblRoomOrAhuComboEditor = new System.Windows.Forms.TableLayoutPanel();
      this.cmbResultDistributionNet = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cmbResultAhu = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cmbResultRoom = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cmbAhu = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cmbRoom = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cmbDistributionNet = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cmbLevel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.lblDate = new Infragistics.Win.Misc.UltraLabel();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.btnSaveGraph = new Infragistics.Win.Misc.UltraButton();
      this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
      this.btnSaveTable = new Infragistics.Win.Misc.UltraButton();
      this.lblLevel = new Infragistics.Win.Misc.UltraLabel();
      this.lblPeriod = new Infragistics.Win.Misc.UltraLabel();
      this.cmbPeriod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.txtBasicVariant = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.lblAndVariants = new Infragistics.Win.Misc.UltraLabel();
      this.lstComparisonVariants = new VariantsListUserControl();
      this.tblRoomOrAhuLabel = new System.Windows.Forms.TableLayoutPanel();
      this.lblDistributionNet = new Infragistics.Win.Misc.UltraLabel();
      this.lblResults = new Infragistics.Win.Misc.UltraLabel();
      this.lblAhu = new Infragistics.Win.Misc.UltraLabel();
      this.lblRoom = new Infragistics.Win.Misc.UltraLabel();
      this.lblGraphicsSetting = new Infragistics.Win.Misc.UltraLabel();
      this.cmbGraphicsSetting = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.lblError = new Infragistics.Win.Misc.UltraLabel();
      this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.pnlCheckBoxTreeView.SuspendLayout();
      this.ultraPanel1.ClientArea.SuspendLayout();
      this.ultraPanel1.SuspendLayout();
      this.tblMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.egbChart).BeginInit();
      this.egbChart.SuspendLayout();
      this.ultraExpandableGroupBoxPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.egbSettings).BeginInit();
      this.egbSettings.SuspendLayout();
      this.ultraExpandableGroupBoxPanel2.SuspendLayout();
      this.tblSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.ccbCalendar).BeginInit();
      this.tblRoomOrAhuComboEditor.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.cmbResultDistributionNet).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.cmbResultAhu).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.cmbResultRoom).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.cmbAhu).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.cmbRoom).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.cmbDistributionNet).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.cmbLevel).BeginInit();
      this.tableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.cmbPeriod).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.txtBasicVariant).BeginInit();
      this.tblRoomOrAhuLabel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.cmbGraphicsSetting).BeginInit();
      this.SuspendLayout();

      // pnlCheckBoxTreeView
      resources.ApplyResources(this.pnlCheckBoxTreeView, "pnlCheckBoxTreeView");
      resources.ApplyResources(this.pnlCheckBoxTreeView.ClientArea, "pnlCheckBoxTreeView.ClientArea");
      this.ApplyHelpResources(resources, this.pnlCheckBoxTreeView.ClientArea, "pnlCheckBoxTreeView.ClientArea");
      this.pnlCheckBoxTreeView.Name = "pnlCheckBoxTreeView";
      this.ApplyHelpResources(resources, this.pnlCheckBoxTreeView, "pnlCheckBoxTreeView");

      // ultraPanel1
      resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
      resources.ApplyResources(this.ultraPanel1.ClientArea, "ultraPanel1.ClientArea");
      this.ultraPanel1.ClientArea.Controls.Add(this.dailyGraphUserControl);
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraSplitter1);
      this.ultraPanel1.ClientArea.Controls.Add(this.pnlCheckBoxTreeView);
      this.ApplyHelpResources(resources, this.ultraPanel1.ClientArea, "ultraPanel1.ClientArea");
      this.ultraPanel1.Name = "ultraPanel1";
      this.ApplyHelpResources(resources, this.ultraPanel1, "ultraPanel1");

      // dailyGraphUserControl
      resources.ApplyResources(this.dailyGraphUserControl, "dailyGraphUserControl");
      this.helpProvider1.SetHelpKeyword(this.dailyGraphUserControl, resources.GetString("dailyGraphUserControl.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.dailyGraphUserControl, (HelpNavigator)resources.GetObject("dailyGraphUserControl.HelpNavigator"));
      this.helpProvider1.SetHelpString(this.dailyGraphUserControl, resources.GetString("dailyGraphUserControl.HelpString"));
      this.dailyGraphUserControl.Name = "dailyGraphUserControl";
      this.dailyGraphUserControl.Presenter = null;
      this.dailyGraphUserControl.SaveChartIsAllowed = true;
      this.dailyGraphUserControl.SaveTableIsAllowed = true;

      // ultraSplitter1
      resources.ApplyResources(this.ultraSplitter1, "ultraSplitter1");
      this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
      this.ultraSplitter1.Name = "ultraSplitter1";
      this.ultraSplitter1.RestoreExtent = 0;
      this.ApplyHelpResources(resources, this.ultraSplitter1, "ultraSplitter1");

      // tblMain
      resources.ApplyResources(this.tblMain, "tblMain");
      this.tblMain.Controls.Add(this.egbChart, 0, 2);
      this.tblMain.Controls.Add(this.egbSettings, 0, 1);
      this.tblMain.Controls.Add(this.lblError, 0, 0);
      this.tblMain.Name = "tblMain";
      this.ApplyHelpResources(resources, this.tblMain, "tblMain");

      // egbChart
      resources.ApplyResources(this.egbChart, "egbChart");
      this.egbChart.Controls.Add(this.ultraExpandableGroupBoxPanel1);
      this.egbChart.ExpandedSize = new System.Drawing.Size(2494, 1088);
      this.egbChart.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
      this.egbChart.Name = "egbChart";
      this.egbChart.ShowFocus = false;
      this.ApplyHelpResources(resources, this.egbChart, "egbChart");

      // ultraExpandableGroupBoxPanel1
      resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
      this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraPanel1);
      this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
      this.ApplyHelpResources(resources, this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");

      // egbSettings
      resources.ApplyResources(this.egbSettings, "egbSettings");
      this.egbSettings.Controls.Add(this.ultraExpandableGroupBoxPanel2);
      this.egbSettings.ExpandedSize = new System.Drawing.Size(2494, 80);
      this.egbSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
      this.egbSettings.Name = "egbSettings";
      this.egbSettings.ShowFocus = false;
      this.ApplyHelpResources(resources, this.egbSettings, "egbSettings");

      // ultraExpandableGroupBoxPanel2
      resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
      this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tblSettings);
      this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
      this.ApplyHelpResources(resources, this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");

      // tblSettings
      resources.ApplyResources(this.tblSettings, "tblSettings");
      this.tblSettings.Controls.Add(this.ccbCalendar, 4, 0);
      this.tblSettings.Controls.Add(this.tblRoomOrAhuComboEditor, 1, 1);
      this.tblSettings.Controls.Add(this.cmbLevel, 1, 0);
      this.tblSettings.Controls.Add(this.lblDate, 3, 0);
      this.tblSettings.Controls.Add(this.tableLayoutPanel2, 10, 0);
      this.tblSettings.Controls.Add(this.lblLevel, 0, 0);
      this.tblSettings.Controls.Add(this.lblPeriod, 6, 0);
      this.tblSettings.Controls.Add(this.cmbPeriod, 7, 0);
      this.tblSettings.Controls.Add(this.txtBasicVariant, 3, 1);
      this.tblSettings.Controls.Add(this.lblAndVariants, 5, 1);
      this.tblSettings.Controls.Add(this.lstComparisonVariants, 6, 1);
      this.tblSettings.Controls.Add(this.tblRoomOrAhuLabel, 0, 1);
      this.tblSettings.Controls.Add(this.lblGraphicsSetting, 8, 0);
      this.tblSettings.Controls.Add(this.cmbGraphicsSetting, 9, 0);
      this.tblSettings.Name = "tblSettings";
      this.ApplyHelpResources(resources, this.tblSettings, "tblSettings");

      // ccbCalendar
      resources.ApplyResources(this.ccbCalendar, "ccbCalendar");
      this.ccbCalendar.DateButtons.Add(dateButton1);
      this.ccbCalendar.Name = "ccbCalendar";
      this.ccbCalendar.NonAutoSizeHeight = 21;
      this.ApplyHelpResources(resources, this.ccbCalendar, "ccbCalendar");
      this.ccbCalendar.SpinButtonsVisible = true;
      this.ccbCalendar.Value = string.Empty;

      // tblRoomOrAhuComboEditor
      resources.ApplyResources(this.tblRoomOrAhuComboEditor, "tblRoomOrAhuComboEditor");
      this.tblRoomOrAhuComboEditor.Controls.Add(this.cmbResultDistributionNet, 0, 0);
      this.tblRoomOrAhuComboEditor.Controls.Add(this.cmbResultAhu, 3, 0);
      this.tblRoomOrAhuComboEditor.Controls.Add(this.cmbResultRoom, 2, 0);
      this.tblRoomOrAhuComboEditor.Controls.Add(this.cmbAhu, 1, 0);
      this.tblRoomOrAhuComboEditor.Controls.Add(this.cmbRoom, 0, 0);
      this.tblRoomOrAhuComboEditor.Controls.Add(this.cmbDistributionNet, 4, 0);
      this.tblRoomOrAhuComboEditor.Name = "tblRoomOrAhuComboEditor";
      this.ApplyHelpResources(resources, this.tblRoomOrAhuComboEditor, "tblRoomOrAhuComboEditor");

      // cmbResultDistributionNet
      resources.ApplyResources(this.cmbResultDistributionNet, "cmbResultDistributionNet");
      this.cmbResultDistributionNet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.cmbResultDistributionNet.Name = "cmbResultDistributionNet";
      this.ApplyHelpResources(resources, this.cmbResultDistributionNet, "cmbResultDistributionNet");

      // cmbResultAhu
      resources.ApplyResources(this.cmbResultAhu, "cmbResultAhu");
      this.cmbResultAhu.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.cmbResultAhu.Name = "cmbResultAhu";
      this.ApplyHelpResources(resources, this.cmbResultAhu, "cmbResultAhu");

      // cmbResultRoom
      resources.ApplyResources(this.cmbResultRoom, "cmbResultRoom");
      this.cmbResultRoom.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.cmbResultRoom.Name = "cmbResultRoom";
      this.ApplyHelpResources(resources, this.cmbResultRoom, "cmbResultRoom");

      // cmbAhu
      resources.ApplyResources(this.cmbAhu, "cmbAhu");
      this.cmbAhu.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.cmbAhu.Name = "cmbAhu";
      this.ApplyHelpResources(resources, this.cmbAhu, "cmbAhu");

      // cmbRoom
      resources.ApplyResources(this.cmbRoom, "cmbRoom");
      this.cmbRoom.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.cmbRoom.Name = "cmbRoom";
      this.ApplyHelpResources(resources, this.cmbRoom, "cmbRoom");

      // cmbDistributionNet
      resources.ApplyResources(this.cmbDistributionNet, "cmbDistributionNet");
      this.cmbDistributionNet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.cmbDistributionNet.Name = "cmbDistributionNet";
      this.ApplyHelpResources(resources, this.cmbDistributionNet, "cmbDistributionNet");

      // cmbLevel
      resources.ApplyResources(this.cmbLevel, "cmbLevel");
      this.cmbLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.cmbLevel.Name = "cmbLevel";
      this.ApplyHelpResources(resources, this.cmbLevel, "cmbLevel");

      // lblDate
      resources.ApplyResources(this.lblDate, "lblDate");
      this.lblDate.Name = "lblDate";
      this.ApplyHelpResources(resources, this.lblDate, "lblDate");

      // tableLayoutPanel2
      resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
      this.tableLayoutPanel2.Controls.Add(this.btnSaveGraph, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.btnSaveTable, 1, 0);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tblSettings.SetRowSpan(this.tableLayoutPanel2, 2);
      this.ApplyHelpResources(resources, this.tableLayoutPanel2, "tableLayoutPanel2");

      // btnSaveGraph
      resources.ApplyResources(this.btnSaveGraph, "btnSaveGraph");
      appearance3.Image = "Results.ico";
      resources.ApplyResources(appearance3, "appearance3");
      this.btnSaveGraph.Appearance = appearance3;
      this.btnSaveGraph.ImageList = this.imageListLarge;
      this.btnSaveGraph.ImageSize = new System.Drawing.Size(24, 24);
      this.btnSaveGraph.Name = "btnSaveGraph";
      this.ApplyHelpResources(resources, this.btnSaveGraph, "btnSaveGraph");
      this.btnSaveGraph.Click += this.SaveGraphClick;

      // imageListLarge
      this.imageListLarge.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListLarge.ImageStream");
      this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
      this.imageListLarge.Images.SetKeyName(0, "Results.ico");
      this.imageListLarge.Images.SetKeyName(1, "table.ico");

      // btnSaveTable
      resources.ApplyResources(this.btnSaveTable, "btnSaveTable");
      appearance1.Image = "table.ico";
      resources.ApplyResources(appearance1, "appearance1");
      this.btnSaveTable.Appearance = appearance1;
      this.btnSaveTable.ImageList = this.imageListLarge;
      this.btnSaveTable.ImageSize = new System.Drawing.Size(24, 24);
      this.btnSaveTable.Name = "btnSaveTable";
      this.ApplyHelpResources(resources, this.btnSaveTable, "btnSaveTable");
      this.btnSaveTable.Click += this.SaveTableClick;

      // lblLevel
      resources.ApplyResources(this.lblLevel, "lblLevel");
      this.lblLevel.Name = "lblLevel";
      this.ApplyHelpResources(resources, this.lblLevel, "lblLevel");

      // lblPeriod
      resources.ApplyResources(this.lblPeriod, "lblPeriod");
      this.lblPeriod.Name = "lblPeriod";
      this.ApplyHelpResources(resources, this.lblPeriod, "lblPeriod");

      // cmbPeriod
      resources.ApplyResources(this.cmbPeriod, "cmbPeriod");
      this.cmbPeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.cmbPeriod.Name = "cmbPeriod";
      this.ApplyHelpResources(resources, this.cmbPeriod, "cmbPeriod");

      // txtBasicVariant
      resources.ApplyResources(this.txtBasicVariant, "txtBasicVariant");
      this.tblSettings.SetColumnSpan(this.txtBasicVariant, 2);
      this.txtBasicVariant.Name = "txtBasicVariant";
      this.ApplyHelpResources(resources, this.txtBasicVariant, "txtBasicVariant");

      // lblAndVariants
      resources.ApplyResources(this.lblAndVariants, "lblAndVariants");
      this.lblAndVariants.Name = "lblAndVariants";
      this.ApplyHelpResources(resources, this.lblAndVariants, "lblAndVariants");

      // lstComparisonVariants
      resources.ApplyResources(this.lstComparisonVariants, "lstComparisonVariants");
      this.tblSettings.SetColumnSpan(this.lstComparisonVariants, 2);
      this.lstComparisonVariants.Name = "lstComparisonVariants";
      this.ApplyHelpResources(resources, this.lstComparisonVariants, "lstComparisonVariants");

      // tblRoomOrAhuLabel
      resources.ApplyResources(this.tblRoomOrAhuLabel, "tblRoomOrAhuLabel");
      this.tblRoomOrAhuLabel.Controls.Add(this.lblDistributionNet, 3, 0);
      this.tblRoomOrAhuLabel.Controls.Add(this.lblResults, 2, 0);
      this.tblRoomOrAhuLabel.Controls.Add(this.lblAhu, 1, 0);
      this.tblRoomOrAhuLabel.Controls.Add(this.lblRoom, 0, 0);
      this.tblRoomOrAhuLabel.Name = "tblRoomOrAhuLabel";
      this.ApplyHelpResources(resources, this.tblRoomOrAhuLabel, "tblRoomOrAhuLabel");

      // lblDistributionNet
      resources.ApplyResources(this.lblDistributionNet, "lblDistributionNet");
      this.lblDistributionNet.Name = "lblDistributionNet";
      this.ApplyHelpResources(resources, this.lblDistributionNet, "lblDistributionNet");

      // lblResults
      resources.ApplyResources(this.lblResults, "lblResults");
      this.lblResults.Name = "lblResults";
      this.ApplyHelpResources(resources, this.lblResults, "lblResults");

      // lblAhu
      resources.ApplyResources(this.lblAhu, "lblAhu");
      this.lblAhu.Name = "lblAhu";
      this.ApplyHelpResources(resources, this.lblAhu, "lblAhu");

      // lblRoom
      resources.ApplyResources(this.lblRoom, "lblRoom");
      this.lblRoom.Name = "lblRoom";
      this.ApplyHelpResources(resources, this.lblRoom, "lblRoom");

      // lblGraphicsSetting
      resources.ApplyResources(this.lblGraphicsSetting, "lblGraphicsSetting");
      this.lblGraphicsSetting.Name = "lblGraphicsSetting";
      this.ApplyHelpResources(resources, this.lblGraphicsSetting, "lblGraphicsSetting");

      // cmbGraphicsSetting
      resources.ApplyResources(this.cmbGraphicsSetting, "cmbGraphicsSetting");
      this.cmbGraphicsSetting.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.cmbGraphicsSetting.Name = "cmbGraphicsSetting";
      this.ApplyHelpResources(resources, this.cmbGraphicsSetting, "cmbGraphicsSetting");

      // lblError
      resources.ApplyResources(this.lblError, "lblError");
      this.lblError.Name = "lblError";
      this.ApplyHelpResources(resources, this.lblError, "lblError");

      // ultraToolTipManager
      this.ultraToolTipManager.ContainingControl = this;

      // helpProvider1
      resources.ApplyResources(this.helpProvider1, "helpProvider1");

      // ResultsDailyGraphUserControl
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tblMain);
      this.Name = "ResultsDailyGraphUserControl";
      this.ApplyHelpResources(resources, this, "$this");
      this.pnlCheckBoxTreeView.ResumeLayout(false);
      this.ultraPanel1.ClientArea.ResumeLayout(false);
      this.ultraPanel1.ResumeLayout(false);
      this.tblMain.ResumeLayout(false);
      this.tblMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.egbChart).EndInit();
      this.egbChart.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.egbSettings).EndInit();
      this.egbSettings.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel2.PerformLayout();
      this.tblSettings.ResumeLayout(false);
      this.tblSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.ccbCalendar).EndInit();
      this.tblRoomOrAhuComboEditor.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.cmbResultDistributionNet).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.cmbResultAhu).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.cmbResultRoom).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.cmbAhu).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.cmbRoom).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.cmbDistributionNet).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.cmbLevel).EndInit();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.cmbPeriod).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.txtBasicVariant).EndInit();
      this.tblRoomOrAhuLabel.ResumeLayout(false);
      this.tblRoomOrAhuLabel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.cmbGraphicsSetting).EndInit();
      this.ResumeLayout(false);
    }
  }
}
