/*
 * Loads hourly productivity-loss results for a basic variant and an optional comparison variant,
 * keeps them per variant key, and turns them into chart lines on the view. What is loaded and
 * drawn depends on the display level: RoomStandard draws one line per enabled data type for the
 * selected room, RoomCompare draws the selected data type for every room that has a color, and
 * Building loads central-system results but draws no lines. InitView must run once before use.
 * After that, the setters write the shared ProductivityDisplaySettings and then reload data,
 * recompute the axis maximum or reset the date window as needed. Each path ends in UpdateData,
 * which clears the chart and redraws it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;
using Gardavik.Elements.PluginHost;
using System.Drawing;

// ReSharper disable VirtualMemberCallInConstructor
namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    // ReSharper restore VirtualMemberCallInConstructor
    /// <summary>
    /// The productivity chart presenter.
    /// </summary>
    public class ProductivityChartPresenter : Gardavik.Elements.Presenters.Presenter<IProductivityChartView>
    {
        /// <summary>
        /// These keys index the three result dictionaries, and GenerateRoomChartLine compares
        /// against BasicVariantKey to mark lines as basic or comparison.
        /// </summary>
        private const string BasicVariantKey = "BasicVariant";
        private const string ComparisonVariantKey = "ComparisonVariant";

        private readonly ProjectVersionDataFacade _dataFacade;
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private readonly LicenseProvider _licenseProvider;
        private Variant _variant;
        private Variant _comparisonVariant;

        /// <summary>
        /// Caps how many rooms can be enabled in RoomCompare. It equals the 15 entries in
        /// _objectChartColors, so each enabled room can get a distinct palette color.
        /// </summary>
        private const int MaxCountObjectChartColors = 15;

        /// <summary>
        /// Set at the end of InitView whether or not data was found, so a second InitView call
        /// throws.
        /// </summary>
        private bool _isViewInitialized;
        /// <summary>
        /// Both bounds come only from the basic variant's results for the current level. They are
        /// null when nothing is loaded.
        /// </summary>
        private DateTime? _minimumDate;
        private DateTime? _maximumDate;

        /// <summary>
        /// Both keys are added up front so the indexer in VariantHasNecessaryData and the Init
        /// methods never throws KeyNotFoundException. A null value means not loaded or nothing
        /// returned.
        /// </summary>
        private readonly IDictionary<string, DetailedRoomResults> _roomResults = new Dictionary<string, DetailedRoomResults>{{BasicVariantKey, null},{ComparisonVariantKey, null}};
        private readonly IDictionary<string, DetailedCentralSystemResults> _centralSystemResults = new Dictionary<string, DetailedCentralSystemResults> { { BasicVariantKey, null }, { ComparisonVariantKey, null } };
        /// <summary>
        /// Each entry holds the (room, results) pairs for one variant. Pairs with null results are
        /// filtered out at load time, so Item2 can be dereferenced without a check.
        /// </summary>
        private readonly IDictionary<string, Tuple<Room, DetailedRoomResults>[]> _allRoomResults = new Dictionary<string, Tuple<Room, DetailedRoomResults>[]> { { BasicVariantKey, null }, { ComparisonVariantKey, null } };
        /// <summary>
        /// Gives a fixed color for each data type, used for RoomStandard lines. None maps to
        /// Color.Empty.
        /// </summary>
        private readonly IDictionary<ResultsProductivityDataType, Color> _chartColors = new Dictionary<ResultsProductivityDataType, Color>
        {
            { ResultsProductivityDataType.None, Color.Empty },
            { ResultsProductivityDataType.ProductivityTemperature, Color.Red },
            { ResultsProductivityDataType.ShortSickLeave, Color.Black },
            { ResultsProductivityDataType.ProductivityVentilation, Color.Blue },
            { ResultsProductivityDataType.ProductivityAir, Color.Green },
            { ResultsProductivityDataType.ProductivityTotal, Color.SeaGreen }
        };
        /// <summary>
        /// SetEnableRoom hands these colors to rooms in list order, always taking the first one not
        /// already in use, so a freed color is reused before later ones.
        /// </summary>
        private readonly IList<Color> _objectChartColors = new List<Color>
            {
                Color.FromArgb(211, 47, 47),
                Color.FromArgb(21, 101, 192),
                Color.FromArgb(39, 174, 96),
                Color.FromArgb(230, 126, 34),
                Color.FromArgb(241, 196, 15),
                Color.FromArgb(126, 87, 194),
                Color.FromArgb(3, 169, 244),
                Color.FromArgb(0, 121, 107),
                Color.FromArgb(211, 84, 0),
                Color.FromArgb(255, 235, 59),
                Color.FromArgb(44, 62, 80),
                Color.FromArgb(69, 90, 100),
                Color.FromArgb(93, 64, 55),
                Color.FromArgb(127, 140, 141),
                Color.FromArgb(189, 195, 199)
            };

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductivityChartPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="facade">The facade.</param>
        /// <param name="moduleInfoContainer">The module info container.</param>
        /// <param name="licenseProvider">The license provider.</param>
        /// <param name="productivityDisplaySettings">The productivity display settings.</param>
        /// <param name="variant">The variant.</param>
        /// <param name="comparisonVariant">The comparison variant.</param>
        public ProductivityChartPresenter(IProductivityChartView view, ProjectVersionDataFacade facade, PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider, ProductivityDisplaySettings productivityDisplaySettings, Variant variant, Variant comparisonVariant)
            : base(view)
        {
            // The constructor only stores its dependencies. No results are loaded until InitView
            // or a setter triggers the Init methods.
            _dataFacade = facade;
            _moduleInfoContainer = moduleInfoContainer;
            _licenseProvider = licenseProvider;
            DisplaySettings = productivityDisplaySettings;
            _variant = variant;
            _comparisonVariant = comparisonVariant;
        }

        /// <summary>
        /// Falls back to DateTime.MinValue when no basic results were loaded, and GetStartDate then
        /// adds one hour to that.
        /// </summary>
        internal virtual DateTime GetMinimumDate()
        {
            return _minimumDate ?? DateTime.MinValue;
        }

        internal virtual DateTime GetMaximumDate()
        {
            return _maximumDate ?? DateTime.MinValue;
        }

        /// <summary>
        /// Gets the maximum productivity value.
        /// </summary>
        /// <returns>The maximum productivity value.</returns>
        internal virtual int GetMaximumProductivityValue()
        {
            double value;
            // Each level computes a raw maximum in its own way before the value is rounded for the
            // view's axis.
            switch (ExtendedLevel)
            {
                case ExtendedProductivityLevel.RoomStandard:
                    value = GetMaximumProductivityValueStandard();
                    break;
                case ExtendedProductivityLevel.RoomCompare:
                    value = GetMaximumProductivityValueCompare();
                    break;
                case ExtendedProductivityLevel.Building:
                    value = GetMaximumProductivityValueStandard();
                    break;
                default:
                    throw new InvalidOperationException(string.Format(
                        CultureInfo.CurrentCulture,
                    Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
            }

            // Traced: a raw value of 37.4 gives Round(3.74)=4, then 40+10=50. A value of 34 gives
            // 30+10=40, and 0 gives 10. Math.Round rounds halves to even by default, so 25 gives
            // Round(2.5)=2 and therefore 30.
            return ((int)Math.Round(value / 10.0)) * 10 + 10; // Description: Round it to a higher multiple of ten.
        }

        private double GetMaximumProductivityValueStandard()
        {
            // The comparison variant counts only when it is set and has data for the current
            // level. Otherwise the result is just the basic maximum, or 0.
            var maxValue = VariantHasNecessaryData(BasicVariantKey) ? GetMaximumProductivityValue(_roomResults[BasicVariantKey]) : 0.0;
            if (_comparisonVariant != null && VariantHasNecessaryData(ComparisonVariantKey))
            {
                maxValue = Math.Max(maxValue, GetMaximumProductivityValue(_roomResults[ComparisonVariantKey]));
            }
            return maxValue;
        }

        /// <summary>
        /// Returns 0 for null or empty results. Otherwise it takes the largest of the five loss
        /// components in each hour, then the largest of those across all hours.
        /// </summary>
        private static double GetMaximumProductivityValue(DetailedRoomResults result)
        {
            if (result == null || !result.HourlyResults.Any())
            {
                return 0.0;
            }
            return (double)result.HourlyResults.Max(x => new[]
                {
                    x.Value.ProductivityLossDueToShortSickLeave,
                    x.Value.ProductivityLossDueToVentilation,
                    x.Value.ProductivityLossDueToTemperature,
                    x.Value.ProductivityLossDueToAirQuality,
                    x.Value.ProductivityLoss
                }.Max());
        }

        private double GetMaximumProductivityValueCompare()
        {
            // VariantHasNecessaryData guarantees the array is non-null and has at least one entry,
            // so Max here does not throw on an empty sequence. Rooms with empty hourly results
            // contribute 0.
            var maxValue = VariantHasNecessaryData(BasicVariantKey) ? _allRoomResults[BasicVariantKey].Max(x => GetMaximumProductivityValue(x.Item2)) : 0.0;
            if (_comparisonVariant != null && VariantHasNecessaryData(ComparisonVariantKey))
            {
                maxValue = Math.Max(maxValue, _allRoomResults[ComparisonVariantKey].Max(x => GetMaximumProductivityValue(x.Item2)));
            }
            return maxValue;
        }

        /// <summary>
        /// Initializes the view.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown when this object is already initialized.</exception>
        public override void InitView()
        {
            // Export permission is pushed to the view before any data is loaded, so it applies
            // even when no chart is drawn.
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            SetExportAllowance();

            // If the basic variant has no data, the view gets no EndInitView, date range or
            // maximum, and the chart stays empty.
            if (InitGraphData())
            {
                View.EndInitView();
                View.SetDateRange(GetStartDate(), GetEndDate(), Period);
                View.ProductivityMaxValue = GetMaximumProductivityValue();
                UpdateData();
            }

            _isViewInitialized = true;
        }

        /// <summary>
        /// Comparison results are loaded only when the basic variant has data. The return value
        /// reflects the basic variant alone.
        /// </summary>
        private bool InitGraphData()
        {
            InitBasicVariantGraphData();
            if (VariantHasNecessaryData(BasicVariantKey))
            {
                InitComparisonVariantGraphData();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Loads the basic results for the current level into that level's dictionary and resets
        /// both date bounds from them. Entries stored for other levels are left as they were.
        /// </summary>
        private void InitBasicVariantGraphData()
        {
            switch (ExtendedLevel)
            {
                case ExtendedProductivityLevel.RoomStandard:
                    // With no room selected, the results are null, so both date bounds become null
                    // too.
                    _roomResults[BasicVariantKey] = Room != null ? _dataFacade.GetPluginData<DetailedRoomResults>(Room, _variant) : null;
                    _minimumDate = _roomResults[BasicVariantKey]?.GetStartDate();
                    _maximumDate = _roomResults[BasicVariantKey]?.GetEndDate();
                    break;
                case ExtendedProductivityLevel.RoomCompare:
                    _allRoomResults[BasicVariantKey] = _dataFacade.GetPluginRoomData<DetailedRoomResults>(_variant).Where(result => result.Item2 != null).ToArray();
                    // In RoomCompare the date bounds come from the first room that has results
                    // only. When no room has results, both bounds are null.
                    _minimumDate = _allRoomResults[BasicVariantKey].FirstOrDefault()?.Item2.GetStartDate();
                    _maximumDate = _allRoomResults[BasicVariantKey].FirstOrDefault()?.Item2.GetEndDate();
                    break;
                case ExtendedProductivityLevel.Building:
                    _centralSystemResults[BasicVariantKey] = _dataFacade.GetPluginProjectData<DetailedCentralSystemResults>(_variant);
                    // Without central-system results, both date bounds become null.
                    _minimumDate = _centralSystemResults[BasicVariantKey]?.GetStartDate();
                    _maximumDate = _centralSystemResults[BasicVariantKey]?.GetEndDate();
                    break;
                default:
                    throw new InvalidOperationException(string.Format(
                    CultureInfo.CurrentCulture,
                    Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
            }
        }

        /// <summary>
        /// Comparison results never touch _minimumDate or _maximumDate, so the date window always
        /// follows the basic variant.
        /// </summary>
        private void InitComparisonVariantGraphData()
        {
            switch (ExtendedLevel)
            {
                case ExtendedProductivityLevel.RoomStandard:
                    _roomResults[ComparisonVariantKey] = _comparisonVariant != null && Room != null ? _dataFacade.GetPluginData<DetailedRoomResults>(Room, _comparisonVariant) : null;
                    break;
                case ExtendedProductivityLevel.RoomCompare:
                    _allRoomResults[ComparisonVariantKey] = _dataFacade.GetPluginRoomData<DetailedRoomResults>(_comparisonVariant).Where(result => result.Item2 != null).ToArray();
                    break;
                case ExtendedProductivityLevel.Building:
                    _centralSystemResults[ComparisonVariantKey] = _comparisonVariant != null ? _dataFacade.GetPluginProjectData<DetailedCentralSystemResults>(_comparisonVariant) : null;
                    break;
                default:
                    throw new InvalidOperationException(string.Format(
                    CultureInfo.CurrentCulture,
                    Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
            }
        }

        /// <summary>
        /// Checks whether basic variant has results.
        /// </summary>
        /// <returns>True is has results, false otherwise.</returns>
        /// <exception cref="InvalidOperationException">Thrown when the value is not handled.</exception>
        public virtual bool HasBasicVariantResults()
        {
            // Answers for the current ExtendedLevel only. Switching the level can change the
            // result without any new load.
            return VariantHasNecessaryData(BasicVariantKey);
        }

        /// <summary>
        /// Gets the display settings.
        /// </summary>
        /// <value>The display settings.</value>
        internal virtual ProductivityDisplaySettings DisplaySettings { get; }

        /// <summary>
        /// Whether the specified productivity data type is enabled.
        /// </summary>
        /// <param name="productivityDataType">The productivity data type.</param>
        /// <returns>Whether the productivity data type is enabled.</returns>
        public virtual bool IsProductivityDataTypeEnabled(ResultsProductivityDataType productivityDataType)
        {
            // Read on every redraw in GenerateRoomChartLines, so the setting in DisplaySettings is
            // the single source for which lines appear.
            return DisplaySettings.GetProductivitySetting(productivityDataType);
        }

        /// <summary>
        /// Wether to enable the specified productivity data type to the specified room.
        /// </summary>
        /// <param name="productivityDataType">The productivity data type.</param>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        public virtual void EnableProductivityDataType(ResultsProductivityDataType productivityDataType, bool enable)
        {
            // Only RoomStandard draws one line per enabled data type. RoomCompare uses
            // RoomResultSelected instead, so no redraw is needed there.
            DisplaySettings.SetProductivitySetting(productivityDataType, enable);

            if (ExtendedLevel == ExtendedProductivityLevel.RoomStandard)
            {
                UpdateData();
            }
        }

        /// <summary>
        /// The room-to-color map lives on DisplaySettings, so assignments persist with that
        /// settings object rather than with the presenter.
        /// </summary>
        private Dictionary<Room, Color> RoomColorDictionary => DisplaySettings.RoomColorDictionary;

        /// <summary>
        /// Sets a value indicating whether the room is enabled.
        /// </summary>
        /// <param name="room">The room.</param>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        /// <returns>The set color.</returns>
        /// <exception cref="InvalidOperationException">Thrown when the value is not handled.</exception>
        public virtual Color SetEnableRoom([NotNull] Room room, bool enable)
        {
            if (room == null)
            {
                throw new ArgumentNullException(nameof(room));
            }

            Color color;
            bool shouldUpdate;
            if (enable)
            {
                // Once 15 rooms hold colors, enabling another returns Color.Black without adding
                // the room or redrawing. The caller can tell from this that the room was not
                // enabled.
                if (RoomColorDictionary.Count < MaxCountObjectChartColors)
                {
                    // Traced: rooms A and B get palette entries 0 and 1. After A is disabled,
                    // enabling C gives C entry 0 again. Dictionary.Add throws if the room is
                    // already in the map.
                    color = _objectChartColors.FirstOrDefault(x => !RoomColorDictionary.ContainsValue(x));
                    RoomColorDictionary.Add(room, color);
                    shouldUpdate = true;
                }
                else
                {
                    color = Color.Black;
                    shouldUpdate = false;
                }
            }
            else
            {
                // Removing a room that is not in the map changes nothing, but the chart is still
                // redrawn in RoomCompare.
                RoomColorDictionary.Remove(room);
                color = Color.Black;
                shouldUpdate = true;
            }

            // Room colors only affect RoomCompare lines, so other levels skip the redraw.
            if (shouldUpdate && ExtendedLevel == ExtendedProductivityLevel.RoomCompare)
            {
                UpdateData();
            }

            return color;
        }

        /// <summary>
        /// The room.
        /// </summary>
        public virtual Room Room
        {
            // Any UiRoom value that is not a Room reads as null here.
            get => DisplaySettings.UiRoom as Room;

            set
            {
                // Only a real change triggers a reload, so setting the same room again costs
                // nothing.
                if (DisplaySettings.UiRoom as Room != value)
                {
                    DisplaySettings.UiRoom = value;

                    // Only RoomStandard loads per-room results keyed by Room. The other levels
                    // ignore the selection, so they only store the new value.
                    if (ExtendedLevel == ExtendedProductivityLevel.RoomStandard)
                    {
                        InitBasicVariantGraphData();
                        InitComparisonVariantGraphData();
                        View.ProductivityMaxValue = GetMaximumProductivityValue();
                        UpdateData();
                    }
                }
            }
        }

        /// <summary>
        /// The extended level.
        /// </summary>
        internal virtual ExtendedProductivityLevel ExtendedLevel
        {
            get => DisplaySettings.ExtendedLevel;

            set
            {
                // Each level stores its results in its own dictionary, so a level change reloads
                // both variants. It then recomputes the axis maximum before redrawing.
                if (DisplaySettings.ExtendedLevel != value)
                {
                    DisplaySettings.ExtendedLevel = value;
                    InitBasicVariantGraphData();
                    InitComparisonVariantGraphData();
                    View.ProductivityMaxValue = GetMaximumProductivityValue();
                    UpdateData();
                }
            }
        }

        /// <summary>
        /// The chart title.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown when the value is not handled.</exception>
        public virtual string ChartTitle
        {
            get
            {
                // The room name appears only in the single-room title. The other two levels share
                // one generic label.
                switch (ExtendedLevel)
                {
                    case ExtendedProductivityLevel.RoomStandard:
                        return string.Format(
                            CultureInfo.CurrentCulture,
                            Resources.ProductivityRoomLabelFormat, Room);
                    case ExtendedProductivityLevel.RoomCompare:
                        return Resources.ProductivityDataLabel;
                    case ExtendedProductivityLevel.Building:
                        return Resources.ProductivityDataLabel;
                    default:
                        throw new InvalidOperationException(string.Format(
                            CultureInfo.CurrentCulture,
                            Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
                }
            }
        }

        /// <summary>
        /// Gets or sets the calendar date.
        /// </summary>
        /// <value>The calendar date.</value>
        internal virtual DateTime? CalendarDate
        {
            get => DisplaySettings.CalendarDate;

            set
            {
                // A new calendar date moves both ends of the window, so the view's range is reset
                // before the lines are rebuilt.
                if (DisplaySettings.CalendarDate != value)
                {
                    DisplaySettings.CalendarDate = value;
                    View.SetDateRange(GetStartDate(), GetEndDate(), Period);
                    UpdateData();
                }
            }
        }

        /// <summary>
        /// The results period (week, month ...).
        /// </summary>
        internal virtual ResultsPeriodType Period
        {
            get => DisplaySettings.PeriodType;

            set
            {
                if (DisplaySettings.PeriodType != value)
                {
                    DisplaySettings.PeriodType = value;
                    // Receives the new value directly. Period would return the same value now that
                    // DisplaySettings has been updated.
                    View.SetDateRange(GetStartDate(), GetEndDate(), value);
                    UpdateData();
                }
            }
        }

        internal virtual ResultsProductivityDataType RoomResultSelected
        {
            get => DisplaySettings.RoomResultSelected;

            set
            {
                if (DisplaySettings.RoomResultSelected != value)
                {
                    DisplaySettings.RoomResultSelected = value;

                    // The selected data type drives only RoomCompare lines, so the other levels
                    // store it without redrawing.
                    if (ExtendedLevel == ExtendedProductivityLevel.RoomCompare)
                    {
                        UpdateData();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the basic variant results.
        /// </summary>
        /// <returns>Has basic result or not.</returns>
        internal virtual bool ChangeBasicVariantGraphData(Variant variant)
        {
            // If the same variant is passed again, nothing is reloaded and the method just reports
            // whether the current data is usable.
            if (_variant != variant)
            {
                _variant = variant;
                InitBasicVariantGraphData();
                var validResult = HasBasicVariantResults();
                if (validResult)
                {
                    // When the new basic variant has no data, the view keeps its previous date
                    // range, maximum and lines, and only false is returned.
                    View.SetDateRange(GetStartDate(), GetEndDate(), Period);
                    View.ProductivityMaxValue = GetMaximumProductivityValue();
                    UpdateData();
                }
                return validResult;
            }
            return HasBasicVariantResults();
        }

        /// <summary>
        /// Updates the comparison variant results.
        /// </summary>
        internal virtual void ChangeComparisonVariantGraphData(Variant comparisonVariant)
        {
            // The chart is redrawn even if the new comparison variant has no data. UpdateData then
            // draws only the basic lines.
            if (_comparisonVariant != comparisonVariant)
            {
                _comparisonVariant = comparisonVariant;
                InitComparisonVariantGraphData();
                View.ProductivityMaxValue = GetMaximumProductivityValue();
                UpdateData();
            }
        }

        private void SetExportAllowance()
        {
            Guid id;
            _moduleInfoContainer.TryGetNativeModuleId(CalculationModuleType.BuildingSimulation, out id);
            // The same permission governs both saving the chart and saving the table.
            bool allowed = _licenseProvider.CheckExportAllowance(id);
            View.SaveChartIsAllowed = allowed;
            View.SaveTableIsAllowed = allowed;
        }

        /// <summary>
        /// Decides per level whether a variant has anything to plot. RoomCompare needs at least one
        /// room with hourly results, and the other levels need a non-null result with at least one
        /// hour.
        /// </summary>
        private bool VariantHasNecessaryData(string variantKey)
        {
            switch (ExtendedLevel)
            {
                case ExtendedProductivityLevel.RoomStandard:
                    return _roomResults[variantKey] != null && _roomResults[variantKey].HourlyResults.Any();
                case ExtendedProductivityLevel.RoomCompare:
                    return _allRoomResults[variantKey] != null && _allRoomResults[variantKey].Any(x => x.Item2.HourlyResults.Any());
                case ExtendedProductivityLevel.Building:
                    return _centralSystemResults[variantKey] != null && _centralSystemResults[variantKey].HourlyResults.Any();
                default:
                    throw new InvalidOperationException(string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
            }
        }

        /// <summary>
        /// Returns false for rooms that are not enabled, and GenerateRoomResultChartLines skips
        /// those rooms.
        /// </summary>
        internal virtual bool TryGetRoomColor(Room room, out Color color)
        {
            return RoomColorDictionary.TryGetValue(room, out color);
        }

        internal virtual Color GetProductivityDataTypeColor(ResultsProductivityDataType productivityDataType)
        {
            // The dictionary indexer throws KeyNotFoundException for a data type that has no entry
            // in _chartColors.
            return _chartColors[productivityDataType];
        }

        /// <summary>
        /// Building loads results, but this switch draws nothing for it, so the chart stays empty
        /// at that level.
        /// </summary>
        private void GenerateVariantGraphData(string variantKey)
        {
            switch (ExtendedLevel)
            {
                case ExtendedProductivityLevel.RoomStandard:
                    GenerateRoomChartLines(variantKey);
                    break;
                case ExtendedProductivityLevel.RoomCompare:
                    GenerateRoomResultChartLines(variantKey);
                    break;
                case ExtendedProductivityLevel.Building:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(ExtendedLevel));
            }
        }

        internal static IEnumerable<ResultsProductivityDataType> GetProductivityDataTypes()
        {
            // Enum.GetValues returns values in order of their underlying numbers, which fixes the
            // order in which lines are created. None is excluded because it is not a real series.
            return Enum.GetValues(typeof(ResultsProductivityDataType)).OfType<ResultsProductivityDataType>().Where(x => x != ResultsProductivityDataType.None);
        }

        /// <summary>
        /// Draws one line per enabled data type for the single selected room. Each line gets the
        /// fixed color for its type.
        /// </summary>
        private void GenerateRoomChartLines(string variantKey)
        {            
            foreach (var productivityDataType in GetProductivityDataTypes())
            {
                if (IsProductivityDataTypeEnabled(productivityDataType))
                {
                    string label = GenerateChartLineLabel(productivityDataType, variantKey);
                    Color color = GetProductivityDataTypeColor(productivityDataType);
                    GenerateRoomChartLine(_roomResults[variantKey], productivityDataType, variantKey, label, color);
                }
            }
        }

        /// <summary>
        /// Only rooms that hold a palette color are drawn, and each is drawn with the one data type
        /// in RoomResultSelected.
        /// </summary>
        private void GenerateRoomResultChartLines(string variantKey)
        {            
            foreach (var roomResult in _allRoomResults[variantKey])
            {                
                Room room = roomResult.Item1;
                Color color;

                if (TryGetRoomColor(room, out color))
                {
                    DetailedRoomResults results = roomResult.Item2;
                    string label = GenerateChartLineLabel(room.ToString(), variantKey);

                    GenerateRoomChartLine(results, RoomResultSelected, variantKey, label, color);
                }
            }
        }

        private void GenerateRoomChartLine(DetailedRoomResults results, ResultsProductivityDataType productivityDataType, string variantKey, string label, Color color)
        {
            IDictionary<DateTime, double> dataPoints = new Dictionary<DateTime, double>();

            // The upper bound passed in is one hour past GetEndDate.
            var hourlyResultsEnum = results.GetHourlyResultsByTimeRange(GetStartDate(), GetEndDate().AddHours(1.0));
            foreach (var hourlyResult in hourlyResultsEnum)
            {
                DateTime date = hourlyResult.Key;
                HourlyRoomResults hourlyRoomResult = hourlyResult.Value;
                switch (productivityDataType)
                {
                    case ResultsProductivityDataType.None:
                        // None yields a flat zero line rather than an error.
                        dataPoints.Add(date, 0D);
                        break;
                    case ResultsProductivityDataType.ShortSickLeave:
                        dataPoints.Add(date, (double)hourlyRoomResult.ProductivityLossDueToShortSickLeave);
                        break;
                    case ResultsProductivityDataType.ProductivityVentilation:
                        dataPoints.Add(date, (double)hourlyRoomResult.ProductivityLossDueToVentilation);
                        break;
                    case ResultsProductivityDataType.ProductivityTemperature:
                        dataPoints.Add(date, (double)hourlyRoomResult.ProductivityLossDueToTemperature);
                        break;
                    case ResultsProductivityDataType.ProductivityAir:
                        dataPoints.Add(date, (double)hourlyRoomResult.ProductivityLossDueToAirQuality);
                        break;
                    case ResultsProductivityDataType.ProductivityTotal:
                        dataPoints.Add(date, (double)hourlyRoomResult.ProductivityLoss);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Lets the view style basic and comparison lines differently.
            bool isBasicVariant = variantKey == BasicVariantKey;

            View.CreateChartLine(dataPoints, productivityDataType, label, color, isBasicVariant);
        }

        private DateTime GetStartDate()
        {
            // Traced: a CalendarDate at midnight gives a start of 01:00 on that day. With no
            // CalendarDate, the start is one hour after the minimum date.
            return (CalendarDate ?? GetMinimumDate()).AddHours(1.0);
        }

        private DateTime GetEndDate()
        {
            var result = GetStartDate();

            // Traced for Day: a start at 01:00 plus one day minus one hour ends at 00:00 the next
            // day. For Week, it ends at 00:00 seven days after the start day.
            switch (Period)
            {
                case ResultsPeriodType.Day:
                    result = result.AddDays(1).AddHours(-1.0);
                    break;
                case ResultsPeriodType.Week:
                    result = result.AddDays(7).AddHours(-1.0);
                    break;
                case ResultsPeriodType.Month:
                    result = result.AddMonths(1).AddHours(-1.0);
                    break;
                case ResultsPeriodType.Year:
                    result = result.AddYears(1).AddHours(-1.0);
                    break;
                default:
                    throw new InvalidOperationException(string.Format(
                    CultureInfo.CurrentCulture,
                    Resources.Exception_ValueNotHandledFormat, Period));
            }

            // A Month or Year window that would run past the results is cut back to the
            // calculation period.
            return LimitToCalculationPeriod(result);
        }

        private DateTime LimitToCalculationPeriod(DateTime date)
        {
            // The limit is one day after the last result date. With no maximum date,
            // DateTime.MaxValue leaves the end date unchanged.
            var maximum = _maximumDate?.AddDays(1.0) ?? DateTime.MaxValue;
            return date <= maximum ? date : maximum;
        }

        private string GenerateChartLineLabel(ResultsProductivityDataType productivityDataType, string variantKey)
        {
            // Looks up the display name by the enum member's name in ResultsProductivityResources.
            var name = ResultsProductivityResources.ResourceManager.GetString(productivityDataType.ToString());

            return GenerateChartLineLabel(name, variantKey);
        }

        private string GenerateChartLineLabel(string name, string variantKey)
        {
            string label = name;

            // The variant name is added only when a comparison variant exists, so the basic and
            // comparison lines can be told apart in the legend.
            if (_comparisonVariant != null)
            {
                label += " (" + (variantKey == BasicVariantKey ? _dataFacade.CurrentVariant.Name : _comparisonVariant.Name) + ")";
            }

            return label;
        }

        /// <summary>
        /// Updates the data points for given calendar date and period, when possible.
        /// </summary>
        internal virtual void UpdateData()
        {
            // Every call rebuilds all lines from scratch. Comparison lines are drawn only when the
            // basic variant also has data.
            View.ClearChartLines();
            if (VariantHasNecessaryData(BasicVariantKey))
            {
                GenerateVariantGraphData(BasicVariantKey);

                if (VariantHasNecessaryData(ComparisonVariantKey))
                {
                    GenerateVariantGraphData(ComparisonVariantKey);
                }
            }
        }
    }
}
