/*
 * Acts as the view for a productivity results screen. The constructor binds the level, period and
 * graphics-setting combos to localized enums, binds the basic-variant text box to the current
 * variant through two chained binding sources, and docks a check box tree view into its panel. It
 * then creates a ResultsProductivityPresenter from services resolved through the service locator.
 * The view exposes the current selections as properties and raises one event per changed input.
 * Those change handlers are attached only by EndInitView and detached in Dispose.
 * ControlVisibility shows or hides the room, result, graphics-setting and tree view controls from
 * the current level and graphics setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolTip;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;
using Gardavik.NuoGui.Views.Library.CheckBoxTreeView;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    public partial class ResultsProductivityUserControl : UserControlBase, IResultsProductivityView, IResultsUserControl
    {
        /// <summary>
        /// Property name read from the current variant and shown in txtBasicVariant.
        /// </summary>
        private const string NameKey = "Name";
        /// <summary>
        /// Chained to _bsProjectVersion, so it follows the CurrentVariant of whatever project
        /// version that source currently holds.
        /// </summary>
        private BindingSource _bsBasicVariant;
        private BindingSource _bsProjectVersion;
        private CheckBoxTreeViewControl _checkBoxTreeViewControl;
        /// <summary>
        /// Cached calendar value. Both the CalendarDate setter and the calendar's ValueChanged
        /// handler write it, and the getter returns this cache rather than reading the control.
        /// </summary>
        private DateTime? _calendarDate;

        /// <summary>
        /// The getter reads the chart control's flag, while the setter also enables or disables the
        /// matching toolbar button so the two stay in step.
        /// </summary>
        public bool SaveChartIsAllowed
        {
            get => productivityChartUserControl.SaveChartIsAllowed;
            set
            {
                productivityChartUserControl.SaveChartIsAllowed = value;
                btnSaveGraph.Enabled = value;
            }
        }

        public ResultsInfo ResultsInfo { get; set; }

        public bool SaveTableIsAllowed
        {
            get => productivityChartUserControl.SaveTableIsAllowed;
            set
            {
                productivityChartUserControl.SaveTableIsAllowed = value;
                btnSaveTable.Enabled = value;
            }
        }

        /// <summary>
        /// Resolved from the container on every access; it is not cached in a field.
        /// </summary>
        private static IProjectManager ProjectManager => ServiceLocator.Container.Resolve<IProjectManager>();

        public ResultsProductivityUserControl()
        {
            InitializeComponent();

            // In design mode the presenter, bindings and tree view are not created, so those
            // fields stay null.
            if (!OperationInfoBase.IsInDesignMode)
            {
                InitializeLevelComboEditor();
                InitializePeriodComboEditor();
                InitializeGraphicsSetting();
                InitializeBasicVariant();
                InitializeCheckBoxTreeView();

                var dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();

                var projectVersionDataFacade = new ProjectVersionDataFacade(ProjectManager.CurrentProjectVersion, dataDefinitionFilter);
                var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                var pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                var licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
                var productivityDisplaySettings = ServiceLocator.Container.Resolve<DisplayControlSettings>().ResultsDisplaySettings.ProductivityDisplaySettings;
                // The presenter's default comparison variant is the variant that is current when
                // this control is constructed.
                var defaultComparisonVariant = ProjectManager.CurrentProjectVersion.CurrentVariant;

                // The presenter receives this view before any value-changed handler is attached,
                // so values it sets before EndInitView raise no view events.
                Presenter = new ResultsProductivityPresenter(this,
                                                             projectVersionDataFacade,
                                                             eventAggregator,
                                                             pluginModuleInfoContainer,
                                                             licenseProvider,
                                                             productivityDisplaySettings,
                                                             defaultComparisonVariant);
            }

            // Localized captions.
            Text = ResultsProductivityUserControlResources.Title;

            // Tool tip.
            AddToolTip(btnSaveTable, ResultsProductivityUserControlResources.SaveTableToolTip);
            AddToolTip(btnSaveGraph, ResultsProductivityUserControlResources.SaveGraphToolTip);
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "components is disposed below, but Code Analysis does not recognize the new .? concept of C# 6.0.")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_bsBasicVariant", Justification = "Check on _bsBasicVariant is not null, but the code analysis doesn't recognized it yet.")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_bsProjectVersion", Justification = "Check on _bsProjectVersion is not null, but the code analysis doesn't recognized it yet.")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_checkBoxTreeViewControl", Justification = "Check on _checkBoxTreeViewControl is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before owned objects are disposed. The null-conditional calls
            // cover design mode, where the init methods never ran.
            if (disposing)
            {
                UnsubscribeFromExternalEvents();

                _checkBoxTreeViewControl?.Dispose();

                _bsBasicVariant?.Dispose();
                _bsProjectVersion?.Dispose();

                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region IResultsProductivityView Members

        public ICheckBoxTreeView CheckBoxTreeView => _checkBoxTreeViewControl;

        /// <summary>
        /// The setter keeps the previous selection when the new list contains it (by Equals);
        /// otherwise it selects index 0, or -1 for an empty list. For example, with old selection
        /// B, the list [A, B] keeps B, the list [C] selects C, and an empty list selects nothing.
        /// </summary>
        public IEnumerable<Room> RoomList
        {
            get => (IEnumerable<Room>) cmbRoom.DataSource;
            set
            {
                // The list is materialized once, so the Contains and Any checks and the data
                // source all see the same items.
                var roomList = value.ToList();

                var roomSelected = cmbRoom.SelectedItem?.ListObject;

                cmbRoom.DataSource = roomList;
                cmbRoom.ValueMember = "//";

                if (roomList.Contains(roomSelected))
                    cmbRoom.Value = roomSelected;
                else
                    cmbRoom.SelectedIndex = roomList.Any() ? 0 : -1;
            }
        }

        /// <summary>
        /// Items are enum-to-display-name pairs. DisplayMember "Value" shows the name and
        /// ValueMember "Key" holds the enum, so the selection survives the data source being
        /// replaced.
        /// </summary>
        public IEnumerable<ResultsProductivityDataType> RoomResultList
        {
            set
            {
                var list = value.ToList();

                // The as-cast yields null when nothing is selected, and the code then falls
                // through to selecting the first item.
                var roomResultOldSelected = cmbResultRoom.SelectedItem?.DataValue as ResultsProductivityDataType?;

                cmbResultRoom.DataSource = GetKeyValueListOfListEnumTypes(list);
                cmbResultRoom.DisplayMember = "Value";
                cmbResultRoom.ValueMember = "Key";

                if (roomResultOldSelected != null && list.Contains(roomResultOldSelected.Value))
                    cmbResultRoom.Value = roomResultOldSelected;
                else
                    cmbResultRoom.SelectedIndex = list.Any() ? 0 : -1;
            }
        }

        public Variant ComparisonVariant => lstComparisonVariants.SelectedVariant;

        /// <summary>
        /// Requires a selected item, because SelectedItem is dereferenced without a null check;
        /// Period, RoomResultSelected and GraphicsSetting do the same.
        /// </summary>
        public ResultsProductivityLevelType Level
        {
            get => (ResultsProductivityLevelType) cmbLevel.SelectedItem.DataValue;
            set => cmbLevel.Value = value;
        }

        public Room Room
        {
            // Returns null when no room is selected.
            get => (Room) cmbRoom.SelectedItem?.ListObject;
            set => cmbRoom.Value = value;
        }

        public DateTime? CalendarDate
        {
            get => _calendarDate;
            // Writes the cache before the control. Once subscribed, the control's ValueChanged
            // also refreshes the cache and raises CalendarChanged.
            set
            {
                _calendarDate = value;
                ccbCalendar.Value = _calendarDate;
            }
        }

        public ResultsPeriodType Period
        {
            get => (ResultsPeriodType) cmbPeriod.SelectedItem.DataValue;
            set => cmbPeriod.Value = value;
        }

        public GraphicsSettingType GraphicsSetting
        {
            // At Building level this always reports Standard, whatever the combo shows.
            // ControlVisibility relies on this.
            get => Level == ResultsProductivityLevelType.Building ? GraphicsSettingType.Standard : (GraphicsSettingType) cmbGraphicsSetting.SelectedItem.DataValue;

            set => cmbGraphicsSetting.Value = value;
        }

        public ResultsProductivityDataType RoomResultSelected
        {
            get => (ResultsProductivityDataType) cmbResultRoom.SelectedItem.DataValue;
            set => cmbResultRoom.Value = value;
        }

        public DateTime CalendarStartDate
        {
            // Truncated to midnight, so the whole start day can be picked.
            set => ccbCalendar.CalendarInfo.MinDate = value.Date;
        }

        public DateTime CalendarEndDate
        {
            // Going back one hour before taking the date excludes a day the range only touches at
            // midnight. An end at 00:00 makes the previous day the maximum, while an end at 12:00
            // keeps the same day.
            set => ccbCalendar.CalendarInfo.MaxDate = value.AddHours(-1).Date;
        }

        public IProductivityChartView ProductivityChartView => productivityChartUserControl;

        public event EventHandler LevelChanged;

        public event EventHandler RoomChanged;

        public event EventHandler CalendarChanged;

        public event EventHandler PeriodChanged;

        public event EventHandler GraphicsSettingChanged;

        public event EventHandler RoomResultSelectedChanged;

        public event EventHandler ComparisonVariantChanged;

        /// <summary>
        /// Call this once, after the presenter has set up the view. Each extra call adds the
        /// handlers again, so every event would be raised more than once.
        /// </summary>
        public void EndInitView()
        {
            SubscribeToExternalEvents();
        }

        /// <summary>
        /// With valid data, visibility is recomputed before the group boxes are shown. Invalid data
        /// shows only the error label.
        /// </summary>
        public void SetViewAppearance(bool hasValidData)
        {
            if (hasValidData)
                ControlVisibility();

            egbChart.Visible = hasValidData;
            egbSettings.Visible = hasValidData;
            lblError.Visible = !hasValidData;
        }

        #endregion

        #region For Handle Value ChangeEvent

        /// <summary>
        /// Visibility is updated before listeners are notified, so handlers see the new layout.
        /// </summary>
        private void CmbLevelValueChanged(object sender, EventArgs e)
        {
            ControlVisibility();
            LevelChanged?.Invoke(this, e);
        }

        private void CmbRoomValueChanged(object sender, EventArgs e)
        {
            RoomChanged?.Invoke(this, e);
        }

        private void CcbCalendarValueChanged(object sender, EventArgs e)
        {
            // Any non-DateTime control value, such as the empty initial value, is stored as null.
            _calendarDate = ccbCalendar.Value as DateTime?;
            CalendarChanged?.Invoke(this, e);
        }

        private void CmbPeriodValueChanged(object sender, EventArgs e)
        {
            PeriodChanged?.Invoke(this, e);
        }

        private void CmbGraphicsSettingValueChanged(object sender, EventArgs e)
        {
            ControlVisibility();
            GraphicsSettingChanged?.Invoke(this, e);
        }

        private void CmbResultRoomValueChanged(object sender, EventArgs e)
        {
            RoomResultSelectedChanged?.Invoke(this, e);
        }

        private void VariantsListUserControlValueChanged(object sender, EventArgs e)
        {
            // Raises the event with EventArgs.Empty rather than forwarding the list control's
            // arguments.
            ComparisonVariantChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Event Handlers

        private void SaveGraphClick(object sender, EventArgs e)
        {
            // Delegates to the chart control, which holds the chart being shown.
            productivityChartUserControl.SaveChart();
        }

        private void SaveTableClick(object sender, EventArgs e)
        {
            productivityChartUserControl.ChartToExcel();
        }

        #endregion

        #region Initializations

        private void InitializeLevelComboEditor()
        {
            cmbLevel.BindLocalizedEnum<ResultsProductivityLevelType>();
        }

        private void InitializePeriodComboEditor()
        {
            cmbPeriod.BindLocalizedEnum<ResultsPeriodType>();
        }

        private void InitializeGraphicsSetting()
        {
            cmbGraphicsSetting.BindLocalizedEnum<GraphicsSettingType>();
            // Starts in Standard, which keeps the room controls visible once the level is Room.
            cmbGraphicsSetting.Value = GraphicsSettingType.Standard;
        }

        private void InitializeBasicVariant()
        {
            // Binds to the CurrentProjectVersion property, so a change of project version flows
            // through to _bsBasicVariant and the text box.
            _bsProjectVersion = new BindingSource(ProjectManager, nameof(ProjectManager.CurrentProjectVersion));
            _bsBasicVariant = new BindingSource(_bsProjectVersion, nameof(ProjectManager.CurrentProjectVersion.CurrentVariant));

            // Formatting is enabled, and DataSourceUpdateMode.OnPropertyChanged pushes edits back
            // on each change.
            txtBasicVariant.DataBindings.Add(new Binding(nameof(txtBasicVariant.Value), _bsBasicVariant, NameKey, true, DataSourceUpdateMode.OnPropertyChanged));
        }

        private void InitializeCheckBoxTreeView()
        {
            // Created in code rather than in the designer, and filled into the panel's client
            // area. CheckBoxTreeView exposes it to the presenter.
            _checkBoxTreeViewControl = new CheckBoxTreeViewControl
            {
                Dock = DockStyle.Fill
            };

            pnlCheckBoxTreeView.ClientArea.Controls.Add(_checkBoxTreeViewControl);
        }

        /// <summary>
        /// Must stay symmetric with UnsubscribeFromExternalEvents; a control added here also needs
        /// removing there.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            cmbLevel.ValueChanged += CmbLevelValueChanged;
            cmbRoom.ValueChanged += CmbRoomValueChanged;
            cmbPeriod.ValueChanged += CmbPeriodValueChanged;
            cmbGraphicsSetting.ValueChanged += CmbGraphicsSettingValueChanged;
            cmbResultRoom.ValueChanged += CmbResultRoomValueChanged;
            ccbCalendar.ValueChanged += CcbCalendarValueChanged;
            lstComparisonVariants.ValueChanged += VariantsListUserControlValueChanged;
        }

        private void UnsubscribeFromExternalEvents()
        {
            cmbLevel.ValueChanged -= CmbLevelValueChanged;
            cmbRoom.ValueChanged -= CmbRoomValueChanged;
            cmbPeriod.ValueChanged -= CmbPeriodValueChanged;
            cmbGraphicsSetting.ValueChanged -= CmbGraphicsSettingValueChanged;
            cmbResultRoom.ValueChanged -= CmbResultRoomValueChanged;
            ccbCalendar.ValueChanged -= CcbCalendarValueChanged;
            lstComparisonVariants.ValueChanged -= VariantsListUserControlValueChanged;
        }

        #endregion

        #region Private Methods

        private void AddToolTip(Control control, string toolTipText)
        {
            // Fetches the tool tip info the manager keeps for the control, then sets the text, an
            // info icon and an empty title.
            UltraToolTipInfo toolTipInfo = ultraToolTipManager.GetUltraToolTip(control);
            toolTipInfo.ToolTipText = toolTipText;
            toolTipInfo.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            toolTipInfo.ToolTipTitle = string.Empty;
            toolTipInfo.Enabled = Infragistics.Win.DefaultableBoolean.Default;
        }

        private List<KeyValuePair<TEnum, string>> GetKeyValueListOfListEnumTypes<TEnum>(IEnumerable<TEnum> list) where TEnum : struct, IComparable, IFormattable, IConvertible
        {
            // Keeps the input order and pairs each value with its GetDisplayName text for the
            // combo.
            return list.Select(x => new KeyValuePair<TEnum, string>(x, x.GetDisplayName())).ToList();
        }

        /// <summary>
        /// Reads Level and GraphicsSetting, so both combos need a selection. For Room level with
        /// Standard, the room combo, graphics setting and tree are shown and the result combo is
        /// hidden. For Room level with another setting, the room controls hide and the result
        /// controls show. At Building level all of them hide.
        /// </summary>
        private void ControlVisibility()
        {
            var isRoomLevel = Level == ResultsProductivityLevelType.Room;
            var isNormalScale = GraphicsSetting == GraphicsSettingType.Standard;

            // Room.
            lblRoom.Visible = isRoomLevel && isNormalScale;
            cmbRoom.Visible = isRoomLevel && isNormalScale;

            // Result Room.
            lblResults.Visible = !isNormalScale;
            // The result label depends only on the scale, while its combo also requires Room
            // level.
            cmbResultRoom.Visible = isRoomLevel && !isNormalScale;

            // Graphics setting.
            lblGraphicsSetting.Visible = isRoomLevel;
            cmbGraphicsSetting.Visible = isRoomLevel;

            // Checkbox treeview.
            pnlCheckBoxTreeView.Visible = isRoomLevel;
        }

        #endregion
    }
}
