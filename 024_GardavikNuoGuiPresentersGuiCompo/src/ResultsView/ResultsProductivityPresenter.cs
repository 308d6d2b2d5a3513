/*
 * Presents the productivity results of a variant. It fills the view's room list, data-type list
 * and calendar range, passes each view control change on to a chart presenter, and rebuilds a
 * check-box tree whose nodes depend on the chart's extended level. The constructor corrects the
 * room in the display settings, then creates or accepts the chart presenter. InitView must then
 * run once: it builds the tree, subscribes to view, license and variant events, and fills the
 * controls only when the chart reports results for the base variant. A current-variant change
 * repeats that filling for the new variant, and Dispose removes the same handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    public class ResultsProductivityPresenter : Presenter<IResultsProductivityView>
    {
        private readonly EventAggregator _eventAggregator;
        private readonly LicenseProvider _licenseProvider;
        /// <summary>
        /// Base variant whose rooms and results are shown; it is replaced when a
        /// CurrentVariantChangedEvent arrives.
        /// </summary>
        private Variant _variant;

        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private readonly ProjectVersionDataFacade _dataFacade;

        /// <summary>
        /// Assigned only in InitView, so it is null before then, which is why Dispose uses a
        /// null-conditional call.
        /// </summary>
        internal CheckBoxTreeViewPresenter CheckBoxTreeViewPresenter;

        private bool _disposed;
        /// <summary>
        /// Set at the end of InitView so that a second call throws instead of subscribing every
        /// handler twice.
        /// </summary>
        private bool _isViewInitialized;

        private readonly ProductivityChartPresenter _productivityChartPresenter;

        /// <summary>
        /// Passes a null chart presenter, so the internal constructor creates one as a child bound
        /// to the view's chart view.
        /// </summary>
        public ResultsProductivityPresenter(IResultsProductivityView view, ProjectVersionDataFacade dataFacade,
            EventAggregator eventAggregator, PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider,
            ProductivityDisplaySettings productivityDisplaySettings, Variant variant)
            : this(view, dataFacade, eventAggregator, moduleInfoContainer, licenseProvider, productivityDisplaySettings,
                variant, null)
        {
        }

        /// <summary>
        /// Takes an optional chart presenter; when one is supplied, it is used as is and the view's
        /// chart view is not given a presenter here.
        /// </summary>
        internal ResultsProductivityPresenter(IResultsProductivityView view, ProjectVersionDataFacade dataFacade,
            EventAggregator eventAggregator, PluginModuleInfoContainer moduleInfoContainer,
            LicenseProvider licenseProvider, ProductivityDisplaySettings productivityDisplaySettings, Variant variant,
            ProductivityChartPresenter productivityChartPresenter)
            : base(view)
        {
            _dataFacade = dataFacade;
            _eventAggregator = eventAggregator;
            _moduleInfoContainer = moduleInfoContainer;
            _licenseProvider = licenseProvider;
            // _variant must be set before CompleteSettings, because GetRooms reads it.
            _variant = variant;

            // Runs before the chart presenter is built, so the settings it receives already name a
            // room that exists in one of the variants.
            CompleteSettings(productivityDisplaySettings);

            _productivityChartPresenter = productivityChartPresenter ?? CreateProductivityChartPresenter(productivityDisplaySettings);
        }

        private void CompleteSettings(ProductivityDisplaySettings productivityDisplaySettings)
        {
            // Room could have been set to something which is not in the list of rooms;
            // in that case the first available room is selected
            var allRooms = GetRooms().ToArray();
            // UiRoom is cast with as, so a value that is not a Room counts as missing; if both
            // variants have no rooms, UiRoom becomes null.
            if (!allRooms.Contains(productivityDisplaySettings.UiRoom as Room))
            {
                productivityDisplaySettings.UiRoom = allRooms.FirstOrDefault();
            }
        }

        private ProductivityChartPresenter CreateProductivityChartPresenter(ProductivityDisplaySettings productivityDisplaySettings)
        {
            // The comparison variant is read from the view once, at creation; later changes reach
            // the chart through ViewComparisonVariantChanged.
            var chartPresenter = CreateChild<ProductivityChartPresenter>(View.ProductivityChartView, _dataFacade,
                _moduleInfoContainer, _licenseProvider, productivityDisplaySettings, _variant, View.ComparisonVariant);
            View.ProductivityChartView.Presenter = chartPresenter;
            return chartPresenter;
        }

        private IEnumerable<Room> GetRooms()
        {
            var comparer = new AlphanumericStringComparer();
            // Rooms from the base and the comparison variant are merged so each room appears once,
            // then sorted by room number and then by name. The query is lazy and is evaluated
            // again by every caller that enumerates it.
            var rooms = _dataFacade.GetRooms<DetailedRoomResults>(_variant)
                .Union(_dataFacade.GetRooms<DetailedRoomResults>(View.ComparisonVariant))
                .Distinct()
                .OrderBy(x => x.RoomNumber, comparer)
                .ThenBy(x => x.Name, comparer);
            return rooms;
        }

        public override void InitView()
        {
            ValidateNonDisposedState();
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }
            // Export flags are set whether or not results exist, and they are set again on license
            // changes.
            SetExportAllowance();

            // The tree presenter must exist before its nodes are filled, and the nodes depend on
            // the chart's current extended level.
            CreateCheckBoxTreeViewPresenter();
            SetCheckBoxTreeViewNodes();

            SubscribeToExternalEvents();
            // Controls are filled only when the base variant has results; otherwise
            // SetViewAppearance(false) below switches the view to its no-data appearance.
            var isResultDataAvailable = _productivityChartPresenter.HasBasicVariantResults();
            if (isResultDataAvailable)
            {
                InitViewControls();
                InitDisplayControlSettings();
            }

            View.EndInitView();
            View.SetViewAppearance(isResultDataAvailable);
            _isViewInitialized = true;
        }

        /// <summary>
        /// Safe to call more than once; cleanup runs only on the first managed dispose, but
        /// base.Dispose is called every time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                    CheckBoxTreeViewPresenter?.Dispose();
                }
                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private void CreateCheckBoxTreeViewPresenter()
        {
            CheckBoxTreeViewPresenter = CreateChild<CheckBoxTreeViewPresenter>(View.CheckBoxTreeView);
            CheckBoxTreeViewPresenter.InitView();
        }

        private void InitViewControls()
        {
            View.RoomList = GetRooms();
            // The data-type list comes from a static method, so it does not depend on the variant.
            View.RoomResultList = ProductivityChartPresenter.GetProductivityDataTypes();

            var calendarMinDate = _productivityChartPresenter.GetMinimumDate();
            // An already chosen date is kept, while the allowed range below is reset to the
            // chart's minimum and maximum dates; the kept date is not moved into that range.
            if (!View.CalendarDate.HasValue)
            {
                View.CalendarDate = calendarMinDate;
            }
            View.CalendarStartDate = calendarMinDate;
            View.CalendarEndDate = _productivityChartPresenter.GetMaximumDate();
        }

        /// <summary>
        /// Copies the chart presenter's settings into the view. The calendar date is the one
        /// exception: if the chart has none, the view's date, which InitViewControls may have set
        /// to the minimum date, is pushed back into the chart.
        /// </summary>
        private void InitDisplayControlSettings()
        {
            (View.Level, View.GraphicsSetting) =
                ProductivityDisplaySettings.DeconstructExtendedLevel(_productivityChartPresenter.ExtendedLevel);

            View.Room = _productivityChartPresenter.Room;
            if (_productivityChartPresenter.CalendarDate.HasValue)
            {
                View.CalendarDate = _productivityChartPresenter.CalendarDate.Value;
            }
            else
            {
                _productivityChartPresenter.CalendarDate = View.CalendarDate;
            }
            View.Period = _productivityChartPresenter.Period;
            // None means nothing was chosen yet; the total productivity is shown in that case.
            View.RoomResultSelected = _productivityChartPresenter.RoomResultSelected !=
                                      ResultsProductivityDataType.None
                ? _productivityChartPresenter.RoomResultSelected
                : ResultsProductivityDataType.ProductivityTotal;
        }

        private void SubscribeToExternalEvents()
        {
            // Each subscription here has a matching removal in UnsubscribeFromExternalEvents; keep
            // the two lists in step.
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(CurrentVariantChangedEventHandler);
            _licenseProvider.LicensedModulesChanged += LicenseProviderOnLicensedModulesChanged;

            View.LevelChanged += ViewLevelChanged;
            View.RoomChanged += ViewRoomChanged;
            View.CalendarChanged += ViewCalendarChanged;
            View.PeriodChanged += ViewPeriodChanged;
            View.GraphicsSettingChanged += ViewGraphicsSettingChanged;
            View.RoomResultSelectedChanged += ViewRoomResultSelectedChanged;
            View.ComparisonVariantChanged += ViewComparisonVariantChanged;
        }

        private void UnsubscribeFromExternalEvents()
        {
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(CurrentVariantChangedEventHandler);
            _licenseProvider.LicensedModulesChanged -= LicenseProviderOnLicensedModulesChanged;

            View.LevelChanged -= ViewLevelChanged;
            View.RoomChanged -= ViewRoomChanged;
            View.CalendarChanged -= ViewCalendarChanged;
            View.PeriodChanged -= ViewPeriodChanged;
            View.GraphicsSettingChanged -= ViewGraphicsSettingChanged;
            View.RoomResultSelectedChanged -= ViewRoomResultSelectedChanged;
            View.ComparisonVariantChanged -= ViewComparisonVariantChanged;
        }

        private void SetCheckBoxTreeViewNodes()
        {
            // The old nodes are cleared first so that rebuilding after a level change does not
            // stack nodes from the previous level.
            CheckBoxTreeViewPresenter.RemoveAllNodes();
            // Data types are listed per room, rooms are listed for the compare view, and the
            // building view gets an empty tree. Any new level must be added here or level
            // changes will throw.
            switch (_productivityChartPresenter.ExtendedLevel)
            {
                case ExtendedProductivityLevel.RoomStandard:
                    FillDataTypeCheckBoxTreeViewNodes();
                    break;
                case ExtendedProductivityLevel.RoomCompare:
                    FillRoomCheckBoxTreeViewNodes();
                    break;
                case ExtendedProductivityLevel.Building:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        Resources.Exception_ValueNotHandledFormat, _productivityChartPresenter.ExtendedLevel));
            }
        }

        private void FillDataTypeCheckBoxTreeViewNodes()
        {
            // The node key is the enum name, which CheckBoxTreeViewProductivityDataTypeAction
            // parses back; the same name looks up the display text in the resources.
            foreach (var productivityDataType in ProductivityChartPresenter.GetProductivityDataTypes())
            {
                var name = productivityDataType.ToString();
                var checkBoxSelected = _productivityChartPresenter.IsProductivityDataTypeEnabled(productivityDataType);
                var color = _productivityChartPresenter.GetProductivityDataTypeColor(productivityDataType);
                CheckBoxTreeViewPresenter.CreateNode(name,
                    ResultsProductivityResources.ResourceManager.GetString(name), checkBoxSelected, color,
                    CheckBoxTreeViewProductivityDataTypeAction);
            }
        }

        private void FillRoomCheckBoxTreeViewNodes()
        {
            foreach (var room in GetRooms())
            {
                // A room counts as checked exactly when the chart already has a color for it.
                var getColorSuccess = _productivityChartPresenter.TryGetRoomColor(room, out var color);
                if (!getColorSuccess)
                {
                    color = Color.Black; // not labeled rooms get the default black color
                }
                // The room's ObjectId string is the node key that CheckBoxTreeViewRoomAction
                // matches against.
                CheckBoxTreeViewPresenter.CreateNode(room.ObjectId.ToString(), room.ToString(),
                    getColorSuccess, color, CheckBoxTreeViewRoomAction);
            }
        }

        /// <summary>
        /// Callback for data-type nodes; the key is the enum name set in
        /// FillDataTypeCheckBoxTreeViewNodes.
        /// </summary>
        internal void CheckBoxTreeViewProductivityDataTypeAction(string key, bool checkBoxSelected)
        {
            // A key that does not parse as a ResultsProductivityDataType throws rather than being
            // ignored.
            if (!Enum.TryParse(key, out ResultsProductivityDataType productivityDataType))
            {
                throw new InvalidOperationException(
                    $"Data type key '{key}' not recognized as {nameof(ResultsProductivityDataType)}");
            }

            _productivityChartPresenter.EnableProductivityDataType(productivityDataType, checkBoxSelected);
        }

        /// <summary>
        /// Callback for room nodes; it searches the current rooms of both variants by ObjectId
        /// string.
        /// </summary>
        internal void CheckBoxTreeViewRoomAction(string key, bool checkBoxSelected)
        {
            var selectedRoom = GetRooms().FirstOrDefault(x => x.ObjectId.ToString() == key);
            // A key with no matching room is ignored without error.
            if (selectedRoom != null)
            {
                // The chart returns the color it now uses for the room, and the node text takes
                // that color so tree and chart stay matched.
                var color = _productivityChartPresenter.SetEnableRoom(selectedRoom, checkBoxSelected);
                CheckBoxTreeViewPresenter.SetTextColor(key, color);
            }
        }

        private void LicenseProviderOnLicensedModulesChanged(object sender, EventArgs e)
        {
            SetExportAllowance();
        }

        private void ViewLevelChanged(object sender, EventArgs e)
        {
            // Level and graphics setting together form one extended level; the tree is rebuilt
            // because its node set depends on that level.
            _productivityChartPresenter.ExtendedLevel =
                ProductivityDisplaySettings.ConstructExtendedLevel(View.Level, View.GraphicsSetting);
            SetCheckBoxTreeViewNodes();
        }

        private void ViewRoomChanged(object sender, EventArgs e)
        {
            _productivityChartPresenter.Room = View.Room;
        }

        private void ViewCalendarChanged(object sender, EventArgs e)
        {
            _productivityChartPresenter.CalendarDate = View.CalendarDate;
        }

        private void ViewPeriodChanged(object sender, EventArgs e)
        {
            _productivityChartPresenter.Period = View.Period;
        }

        /// <summary>
        /// Handled the same way as a level change, since the graphics setting is part of the
        /// extended level.
        /// </summary>
        private void ViewGraphicsSettingChanged(object sender, EventArgs e)
        {
            _productivityChartPresenter.ExtendedLevel =
                ProductivityDisplaySettings.ConstructExtendedLevel(View.Level, View.GraphicsSetting);
            SetCheckBoxTreeViewNodes();
        }

        private void ViewRoomResultSelectedChanged(object sender, EventArgs e)
        {
            _productivityChartPresenter.RoomResultSelected = View.RoomResultSelected;
        }

        private void ViewComparisonVariantChanged(object sender, EventArgs e)
        {
            // Only the chart's comparison data is replaced; the room list and tree are not
            // refreshed here.
            _productivityChartPresenter.ChangeComparisonVariantGraphData(View.ComparisonVariant);
        }

        private void CurrentVariantChangedEventHandler(VariantChange variantChange)
        {
            _variant = variantChange.NewVariant;
            // The room in the settings is corrected against the new variant's rooms before the
            // chart switches its data.
            CompleteSettings(_productivityChartPresenter.DisplaySettings);

            // Returns whether the new variant has results, which decides whether the controls are
            // refilled.
            var isResultDataAvailable = _productivityChartPresenter.ChangeBasicVariantGraphData(_variant);
            if (isResultDataAvailable)
            {
                InitViewControls();
                InitDisplayControlSettings();
            }

            // The tree is rebuilt even without results, so stale nodes from the previous variant
            // do not remain.
            SetCheckBoxTreeViewNodes();
            View.SetViewAppearance(isResultDataAvailable);
        }

        private void SetExportAllowance()
        {
            // The building simulation module id is looked up and passed to the license check; both
            // save options share the single result.
            _moduleInfoContainer.TryGetNativeModuleId(CalculationModuleType.BuildingSimulation, out var bpsNativeModuleId);
            var isExportAllowed = _licenseProvider.CheckExportAllowance(bpsNativeModuleId);
            View.SaveChartIsAllowed = isExportAllowed;
            View.SaveTableIsAllowed = isExportAllowed;
        }
    }
}
