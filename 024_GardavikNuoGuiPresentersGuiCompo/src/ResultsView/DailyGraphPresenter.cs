/*
 * Drives a daily graph view that plots hourly simulation results for rooms, distribution nets, air
 * handling units and the whole building, and can overlay a second, comparison variant. Results for
 * each variant are loaded from the data facade into dictionaries keyed by BasicVariantKey and
 * ComparisonVariantKey. An AggregatedResults object per variant supplies the minimum and maximum
 * values that set the y-axis ranges. The current ExtendedLevel, held in the shared
 * DailyGraphDisplaySettings, decides which axes are shown and which chart lines are built.
 * InitView must run once before anything else. After that, each settings setter stores its value
 * and then refreshes the view only when the active level uses that value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView {
    public partial class DailyGraphPresenter : Presenter<IDailyGraphView> {

        #region Singleton Members
        /// <summary>
        /// Names the two variant slots. Every per-variant dictionary below is seeded with both
        /// keys, so indexing never raises KeyNotFoundException. VariantHasNecessaryData throws
        /// ArgumentException for any other key.
        /// </summary>
        private const string BasicVariantKey = "BasicVariant";
        private const string ComparisonVariantKey = "ComparisonVariant";
        /// <summary>
        /// Rounding steps for axis limits. Each range getter divides by one of these, rounds,
        /// multiplies back and then moves one step outward.
        /// </summary>
        private const int Three = 3;
        private const int Ten = 10;
        private const int Hundred = 100;
        private const int Thousand = 1000;
        /// <summary>
        /// Fallback axis ranges. They are returned when the basic variant lacks data, or when the
        /// combined aggregate is null.
        /// </summary>
        private const int MinimumTemperatureDefault = -5;
        private const int MaximumTemperatureDefault = 50;
        private const int MinimumEnergyDefault = 0;
        private const int MaximumEnergyDefault = 3 * Thousand;
        /// <summary>
        /// Internal rather than private. SetViewMinimumAndMaximum uses them for the fixed Humidity
        /// range and for the lower bound of the OnOff range.
        /// </summary>
        internal const int MinimumPercentageDefault = 0;
        internal const int MaximumPercentageDefault = 100;
        private const int MinimumConcentrationDefault = 0;
        private const int MaximumConcentrationDefault = 500;
        private const int MinimumFlowRateDefault = 0;
        private const int MaximumFlowRateDefault = Thousand;
        private const int MinimumHumidityDefault = 0;
        private const int MaximumHumidityDefault = 100;
        /// <summary>
        /// Equals the number of entries in _objectChartColors (15). As long as a color dictionary
        /// holds only palette colors, a free palette color exists whenever its count is below this
        /// limit.
        /// </summary>
        private const int MaxCountObjectChartColors = 15;
        private const int MinimumPmvDefault = -3;
        private const int MaximumPmvDefault = 3;

        /// <summary>
        /// Used only to find the group whose tag matches a room's air handling unit (GetAhuGroup).
        /// </summary>
        private readonly ProjectVersionGroupsFacade _groupsFacade;
        /// <summary>
        /// Source of all result data and of CurrentVariant, whose name labels the basic lines when
        /// a comparison is shown.
        /// </summary>
        private readonly ProjectVersionDataFacade _dataFacade;
        /// <summary>
        /// Together with _licenseProvider, read only by SetExportAllowance to decide whether chart
        /// and table saving are allowed.
        /// </summary>
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private readonly LicenseProvider _licenseProvider;
        /// <summary>
        /// Replaced by ChangeBasicVariantGraphData. GetAhu uses it to look up a room's actual
        /// emission.
        /// </summary>
        private Variant _variant;
        /// <summary>
        /// May be null. When it is null the comparison slots are not drawn and line labels carry no
        /// variant suffix.
        /// </summary>
        private Variant _comparisonVariant;
        /// <summary>
        /// May be null; UpdateDistributionNetData and UpdateAhuData call it through the
        /// null-conditional operator.
        /// </summary>
        private readonly ResultsDailyGraphPresenter _resultsDailyGraphPresenter;
        /// <summary>
        /// Set at the end of InitView whether or not data was found, so a second InitView call
        /// always throws.
        /// </summary>
        private bool _isViewInitialized;
        /// <summary>
        /// Both dates come from the basic variant's central system results only. They stay null
        /// until that data is loaded, or when no central system results exist.
        /// </summary>
        private DateTime? _minimumDate;
        private DateTime? _maximumDate;
        /// <summary>
        /// Each array pairs a room with its detailed results. Pairs with null results are filtered
        /// out on load, so lookups in the chart-line generators only see rooms that have data.
        /// </summary>
        private readonly Dictionary<string, Tuple<Room, DetailedRoomResults>[]> _allRoomResults = new Dictionary<string, Tuple<Room, DetailedRoomResults>[]>
        {
            { BasicVariantKey, null },
            { ComparisonVariantKey, null }
        };
        /// <summary>
        /// Distribution net groups with their detailed results. As with rooms, entries with null
        /// results are dropped when loaded.
        /// </summary>
        private readonly Dictionary<string, Tuple<Group, DetailedDistributionNetResults>[]> _allDistributionNetResults = new Dictionary<string, Tuple<Group, DetailedDistributionNetResults>[]>
        {
            { BasicVariantKey, null },
            { ComparisonVariantKey, null }
        };
        /// <summary>
        /// AHU groups with their detailed results, filtered the same way. SingleOrDefault lookups
        /// in GenerateAhuDataTypeChartLine expect at most one entry per group.
        /// </summary>
        private readonly Dictionary<string, Tuple<Group, DetailedAhuResults>[]> _allAhuResults = new Dictionary<string, Tuple<Group, DetailedAhuResults>[]>
        {
            { BasicVariantKey, null },
            { ComparisonVariantKey, null }
        };
        /// <summary>
        /// Project-level results per variant. They feed the building lines and the outside
        /// temperature line at every level.
        /// </summary>
        private readonly Dictionary<string, DetailedCentralSystemResults> _centralSystemResults = new Dictionary<string, DetailedCentralSystemResults>
        {
            { BasicVariantKey, null },
            { ComparisonVariantKey, null }
        };
        /// <summary>
        /// A null entry means that variant has no usable data. VariantHasNecessaryData checks this
        /// before any range getter or line generator reads a slot.
        /// </summary>
        private readonly Dictionary<string, AggregatedResults> _aggregatedResults = new Dictionary<string, AggregatedResults>
        {
            { BasicVariantKey, null },
            { ComparisonVariantKey, null }
        };

        /// <summary>
        /// Fixed color per data type, used for lines at the standard levels. At compare levels
        /// lines take per-object colors instead. GetDailyGraphDataTypeColor indexes this map
        /// directly, so a type missing here raises KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<ResultsDailyGraphDataType, Color> _chartColors = new Dictionary<ResultsDailyGraphDataType, Color>
        {
            { ResultsDailyGraphDataType.OutsideTemperature, Color.Black },
            { ResultsDailyGraphDataType.AirTemperature, Color.Blue },
            { ResultsDailyGraphDataType.ComfortTemperature, Color.Red },
            { ResultsDailyGraphDataType.SupplyAirTemperature, Color.Green },
            { ResultsDailyGraphDataType.FloorTemperature, Color.FromArgb(100, 0, 200) },
            { ResultsDailyGraphDataType.SupplyAirTemperatureCurve, Color.FromArgb(46, 139, 87) },
            { ResultsDailyGraphDataType.ReturnAirTemperature, Color.Blue },
            { ResultsDailyGraphDataType.WaterTemperature, Color.Blue },
            { ResultsDailyGraphDataType.DesiredWaterTemperature, Color.FromArgb(173, 216, 230) },
            { ResultsDailyGraphDataType.ReturnWaterTemperature, Color.Navy },
            { ResultsDailyGraphDataType.LocalCoolingDevices, Color.FromArgb(0, 212, 255) },
            { ResultsDailyGraphDataType.LocalCoolingDevice1, Color.FromArgb(0, 212, 255) },
            { ResultsDailyGraphDataType.LocalCoolingDevice2, Color.FromArgb(0, 212, 255) },
            { ResultsDailyGraphDataType.LocalCooling, Color.Navy },
            { ResultsDailyGraphDataType.CentralCoolingSupply, Color.Navy },
            { ResultsDailyGraphDataType.CentralCooling, Color.Navy },
            { ResultsDailyGraphDataType.TotalCooling, Color.Navy },
            { ResultsDailyGraphDataType.LocalHeatingDevices, Color.BurlyWood },
            { ResultsDailyGraphDataType.LocalHeatingDevice1, Color.BurlyWood },
            { ResultsDailyGraphDataType.LocalHeatingDevice2, Color.BurlyWood },
            { ResultsDailyGraphDataType.LocalHeating, Color.Brown },
            { ResultsDailyGraphDataType.CentralHeatingSupply, Color.Brown },
            { ResultsDailyGraphDataType.CentralHeating, Color.Brown },
            { ResultsDailyGraphDataType.TotalHeating, Color.Brown },
            { ResultsDailyGraphDataType.SolarEnergyGenerated, Color.Purple },
            { ResultsDailyGraphDataType.SolarGain, Color.Purple },
            { ResultsDailyGraphDataType.InternalHeatingLoad, Color.Orange },
            { ResultsDailyGraphDataType.InternalHeatingLoadPersons, Color.Orange },
            { ResultsDailyGraphDataType.InternalHeatingLoadDevices, Color.Orange },
            { ResultsDailyGraphDataType.InternalHeatingLoadLighting, Color.Orange },
            { ResultsDailyGraphDataType.TotalEnergyHeating, Color.Brown },
            { ResultsDailyGraphDataType.HeatingCoilHeatSupply, Color.Brown },
            { ResultsDailyGraphDataType.HumidifierHeatSupply, Color.Brown },
            { ResultsDailyGraphDataType.DehumidifierHeatSupply, Color.Brown },
            { ResultsDailyGraphDataType.TotalEnergyCooling, Color.Navy },
            { ResultsDailyGraphDataType.CoolingCoilColdSupplySensible, Color.Navy },
            { ResultsDailyGraphDataType.CoolingCoilColdSupplyLatent, Color.Navy },
            { ResultsDailyGraphDataType.DehumidifierColdSupplySensible, Color.Navy },
            { ResultsDailyGraphDataType.DehumidifierColdSupplyLatent, Color.Navy },
            { ResultsDailyGraphDataType.TotalFanEnergy, Color.Orange },
            { ResultsDailyGraphDataType.FanEnergySupply, Color.Orange },
            { ResultsDailyGraphDataType.FanEnergyDrain, Color.Orange },
            { ResultsDailyGraphDataType.Pmv, Color.FromArgb(100, 45, 45) },
            { ResultsDailyGraphDataType.RelativeAirHumidity, Color.FromArgb(105, 105, 105) },
            { ResultsDailyGraphDataType.Co2Concentration, Color.FromArgb(45, 45, 45) },
            { ResultsDailyGraphDataType.Blinds, Color.FromArgb(255, 0, 255) },
            { ResultsDailyGraphDataType.MechanicalSupplyVentilation, Color.FromArgb(0, 100, 0) },
            { ResultsDailyGraphDataType.MechanicalExhaustVentilation, Color.FromArgb(5, 185, 5) },
            { ResultsDailyGraphDataType.NaturalVentilationSupplyFlowRate, Color.FromArgb(50, 100, 0) },
            { ResultsDailyGraphDataType.AbsoluteHumidityBeforeAhu, Color.FromArgb(105, 105, 105) },
            { ResultsDailyGraphDataType.AbsoluteHumidityAfterAhu, Color.FromArgb(45, 45, 45) },
            { ResultsDailyGraphDataType.HeatEmissionByPcm, Color.IndianRed },
            { ResultsDailyGraphDataType.HeatAbsorptionByPcm, Color.DodgerBlue },
            { ResultsDailyGraphDataType.MoltenPcmPercentage, Color.DarkOrange }
        };

        /// <summary>
        /// Palette handed out in order to rooms, distribution nets and AHUs enabled at the compare
        /// levels. The SetEnable methods always pick the first entry not already used by the same
        /// dictionary.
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
            Color.FromArgb(189, 195, 199),
        };

        /// <summary>
        /// Assigns each data type to the y-axis layer it is drawn against. MoltenPcmPercentage
        /// shares the Humidity layer, whose range is fixed at 0 to 100. The two absolute humidity
        /// types use the Percentage layer, whose range comes from the AHU humidity aggregates.
        /// Blinds use OnOff, which ResearchYAxesDisplayed never shows as an axis.
        /// </summary>
        private readonly Dictionary<ResultsDailyGraphDataType, ResultsDailyGraphLayerType> _chartLayerTypes = new Dictionary<ResultsDailyGraphDataType, ResultsDailyGraphLayerType>
        {
            { ResultsDailyGraphDataType.OutsideTemperature, ResultsDailyGraphLayerType.Temperature },
            { ResultsDailyGraphDataType.AirTemperature, ResultsDailyGraphLayerType.Temperature },
            { ResultsDailyGraphDataType.ComfortTemperature, ResultsDailyGraphLayerType.Temperature },
            { ResultsDailyGraphDataType.SupplyAirTemperature, ResultsDailyGraphLayerType.Temperature },
            { ResultsDailyGraphDataType.FloorTemperature, ResultsDailyGraphLayerType.Temperature },
            { ResultsDailyGraphDataType.SupplyAirTemperatureCurve, ResultsDailyGraphLayerType.Temperature },
            { ResultsDailyGraphDataType.ReturnAirTemperature, ResultsDailyGraphLayerType.Temperature },
            { ResultsDailyGraphDataType.WaterTemperature, ResultsDailyGraphLayerType.Temperature },
            { ResultsDailyGraphDataType.DesiredWaterTemperature, ResultsDailyGraphLayerType.Temperature },
            { ResultsDailyGraphDataType.ReturnWaterTemperature, ResultsDailyGraphLayerType.Temperature },
            { ResultsDailyGraphDataType.LocalCoolingDevices, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.LocalCoolingDevice1, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.LocalCoolingDevice2, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.LocalCooling, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.CentralCoolingSupply, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.CentralCooling, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.TotalCooling, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.LocalHeatingDevices, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.LocalHeatingDevice1, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.LocalHeatingDevice2, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.LocalHeating, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.CentralHeatingSupply, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.CentralHeating, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.TotalHeating, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.SolarEnergyGenerated, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.SolarGain, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.InternalHeatingLoad, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.InternalHeatingLoadPersons, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.InternalHeatingLoadDevices, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.InternalHeatingLoadLighting, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.TotalEnergyHeating, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.HeatingCoilHeatSupply, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.HumidifierHeatSupply, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.DehumidifierHeatSupply, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.TotalEnergyCooling, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.CoolingCoilColdSupplySensible, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.CoolingCoilColdSupplyLatent, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.DehumidifierColdSupplySensible, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.DehumidifierColdSupplyLatent, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.TotalFanEnergy, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.FanEnergySupply, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.FanEnergyDrain, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.RelativeAirHumidity, ResultsDailyGraphLayerType.Humidity },
            { ResultsDailyGraphDataType.Co2Concentration, ResultsDailyGraphLayerType.Concentration },
            { ResultsDailyGraphDataType.Blinds, ResultsDailyGraphLayerType.OnOff },
            { ResultsDailyGraphDataType.Pmv, ResultsDailyGraphLayerType.Pmv },
            { ResultsDailyGraphDataType.NaturalVentilationSupplyFlowRate, ResultsDailyGraphLayerType.FlowRate },
            { ResultsDailyGraphDataType.MechanicalSupplyVentilation, ResultsDailyGraphLayerType.FlowRate },
            { ResultsDailyGraphDataType.MechanicalExhaustVentilation, ResultsDailyGraphLayerType.FlowRate },
            { ResultsDailyGraphDataType.AbsoluteHumidityBeforeAhu, ResultsDailyGraphLayerType.Percentage },
            { ResultsDailyGraphDataType.AbsoluteHumidityAfterAhu, ResultsDailyGraphLayerType.Percentage },
            { ResultsDailyGraphDataType.HeatEmissionByPcm, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.HeatAbsorptionByPcm, ResultsDailyGraphLayerType.Energy },
            { ResultsDailyGraphDataType.MoltenPcmPercentage, ResultsDailyGraphLayerType.Humidity }
        };

        /// <summary>
        /// Data types offered at room level. The keys also set the order in which room lines are
        /// generated. Each value names the entry the key is grouped under, or None for a top-level
        /// entry: for example, both local cooling devices sit under LocalCoolingDevices, and the
        /// two PCM heat flows under MoltenPcmPercentage.
        /// </summary>
        private readonly Dictionary<ResultsDailyGraphDataType, ResultsDailyGraphDataType> _roomCheckBoxDictionary = new Dictionary<ResultsDailyGraphDataType, ResultsDailyGraphDataType>
        {
            { ResultsDailyGraphDataType.OutsideTemperature, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.AirTemperature, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.ComfortTemperature, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.SupplyAirTemperature, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.FloorTemperature, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.LocalCoolingDevices, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.LocalCoolingDevice1, ResultsDailyGraphDataType.LocalCoolingDevices },
            { ResultsDailyGraphDataType.LocalCoolingDevice2, ResultsDailyGraphDataType.LocalCoolingDevices },
            { ResultsDailyGraphDataType.CentralCoolingSupply, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.LocalHeatingDevices, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.LocalHeatingDevice1, ResultsDailyGraphDataType.LocalHeatingDevices },
            { ResultsDailyGraphDataType.LocalHeatingDevice2, ResultsDailyGraphDataType.LocalHeatingDevices },
            { ResultsDailyGraphDataType.CentralHeatingSupply, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.SolarGain, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.InternalHeatingLoad, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.InternalHeatingLoadPersons, ResultsDailyGraphDataType.InternalHeatingLoad },
            { ResultsDailyGraphDataType.InternalHeatingLoadDevices, ResultsDailyGraphDataType.InternalHeatingLoad },
            { ResultsDailyGraphDataType.InternalHeatingLoadLighting, ResultsDailyGraphDataType.InternalHeatingLoad },
            { ResultsDailyGraphDataType.Pmv, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.RelativeAirHumidity, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.Co2Concentration, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.Blinds, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.MechanicalSupplyVentilation, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.MechanicalExhaustVentilation, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.NaturalVentilationSupplyFlowRate, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.MoltenPcmPercentage, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.HeatEmissionByPcm, ResultsDailyGraphDataType.MoltenPcmPercentage },
            { ResultsDailyGraphDataType.HeatAbsorptionByPcm, ResultsDailyGraphDataType.MoltenPcmPercentage }
        };

        /// <summary>
        /// The four distribution net types, all top-level. All of them map to the Temperature layer
        /// in _chartLayerTypes.
        /// </summary>
        private readonly Dictionary<ResultsDailyGraphDataType, ResultsDailyGraphDataType> _distributionCheckBoxDictionary = new Dictionary<ResultsDailyGraphDataType, ResultsDailyGraphDataType>
        {
            { ResultsDailyGraphDataType.OutsideTemperature, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.WaterTemperature, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.DesiredWaterTemperature, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.ReturnWaterTemperature, ResultsDailyGraphDataType.None }
        };

        /// <summary>
        /// AHU-level types. Heating, cooling and fan parts are grouped under their totals, and the
        /// remaining entries are top-level.
        /// </summary>
        private readonly Dictionary<ResultsDailyGraphDataType, ResultsDailyGraphDataType> _ahuCheckBoxDictionary = new Dictionary<ResultsDailyGraphDataType, ResultsDailyGraphDataType>
        {
            { ResultsDailyGraphDataType.OutsideTemperature, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.SupplyAirTemperature, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.SupplyAirTemperatureCurve, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.ReturnAirTemperature, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.TotalEnergyHeating, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.HeatingCoilHeatSupply, ResultsDailyGraphDataType.TotalEnergyHeating },
            { ResultsDailyGraphDataType.HumidifierHeatSupply, ResultsDailyGraphDataType.TotalEnergyHeating },
            { ResultsDailyGraphDataType.DehumidifierHeatSupply, ResultsDailyGraphDataType.TotalEnergyHeating },
            { ResultsDailyGraphDataType.TotalEnergyCooling, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.CoolingCoilColdSupplySensible, ResultsDailyGraphDataType.TotalEnergyCooling },
            { ResultsDailyGraphDataType.CoolingCoilColdSupplyLatent, ResultsDailyGraphDataType.TotalEnergyCooling },
            { ResultsDailyGraphDataType.DehumidifierColdSupplySensible, ResultsDailyGraphDataType.TotalEnergyCooling },
            { ResultsDailyGraphDataType.DehumidifierColdSupplyLatent, ResultsDailyGraphDataType.TotalEnergyCooling },
            { ResultsDailyGraphDataType.TotalFanEnergy, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.FanEnergySupply, ResultsDailyGraphDataType.TotalFanEnergy },
            { ResultsDailyGraphDataType.FanEnergyDrain, ResultsDailyGraphDataType.TotalFanEnergy },
            { ResultsDailyGraphDataType.AbsoluteHumidityBeforeAhu, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.AbsoluteHumidityAfterAhu, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.MechanicalSupplyVentilation, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.MechanicalExhaustVentilation, ResultsDailyGraphDataType.None }
        };

        /// <summary>
        /// Building-level types. The central and local parts are grouped under TotalCooling and
        /// TotalHeating.
        /// </summary>
        private readonly Dictionary<ResultsDailyGraphDataType, ResultsDailyGraphDataType> _buildingCheckBoxDictionary = new Dictionary<ResultsDailyGraphDataType, ResultsDailyGraphDataType>
        {
            { ResultsDailyGraphDataType.OutsideTemperature, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.TotalCooling, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.CentralCooling, ResultsDailyGraphDataType.TotalCooling },
            { ResultsDailyGraphDataType.LocalCooling, ResultsDailyGraphDataType.TotalCooling },
            { ResultsDailyGraphDataType.TotalHeating, ResultsDailyGraphDataType.None },
            { ResultsDailyGraphDataType.CentralHeating, ResultsDailyGraphDataType.TotalHeating },
            { ResultsDailyGraphDataType.LocalHeating, ResultsDailyGraphDataType.TotalHeating },
            { ResultsDailyGraphDataType.SolarEnergyGenerated, ResultsDailyGraphDataType.None }
        };
        
        #endregion

        /// <summary>
        /// Only stores its arguments; no data is loaded until InitView. comparisonVariant and
        /// resultsDailyGraphPresenter may be null.
        /// </summary>
        public DailyGraphPresenter(IDailyGraphView view, ProjectVersionDataFacade facade, ProjectVersionGroupsFacade groupsFacade, PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider, DailyGraphDisplaySettings dailyGraphDisplaySettings, Variant variant, Variant comparisonVariant, ResultsDailyGraphPresenter resultsDailyGraphPresenter) : base(view) {
            _dataFacade = facade;
            _groupsFacade = groupsFacade;
            _moduleInfoContainer = moduleInfoContainer;
            _licenseProvider = licenseProvider;

            DisplaySettings = dailyGraphDisplaySettings;
            _variant = variant;
            _resultsDailyGraphPresenter = resultsDailyGraphPresenter;
            _comparisonVariant = comparisonVariant;
        }

        /// <summary>
        /// When no basic data has been loaded, the result is DateTime.MinValue. GetStartDate then
        /// falls back to this when no calendar date is set.
        /// </summary>
        internal virtual DateTime GetMinimumDate() => _minimumDate ?? DateTime.MinValue;

        /// <summary>
        /// Also returns DateTime.MinValue when no maximum date is known. LimitToCalculationPeriod
        /// reads _maximumDate directly instead of calling this.
        /// </summary>
        internal virtual DateTime GetMaximumDate() => _maximumDate ?? DateTime.MinValue;

        #region View values calculation

        /// <summary>
        /// Lowest temperature across both variants, rounded to tens and widened by one step below.
        /// A positive minimum pins the axis at 0. The comparison variant is included only if it
        /// also has the necessary data.
        /// </summary>
        internal int MinimumTemperatureValue {
            get {
                if (VariantHasNecessaryData(BasicVariantKey)) {
                    double? minimumValue = MinimumTemperatureAggregatedResults(BasicVariantKey);
                    if (VariantHasNecessaryData(ComparisonVariantKey)) {
                        double? comparisonValue = MinimumTemperatureAggregatedResults(ComparisonVariantKey);
                        minimumValue = MinimumValue(minimumValue, comparisonValue);
                    }
                    if (minimumValue != null) {
                        // Math.Round uses banker's rounding here. For example, -7.3 gives -0.73,
                        // which rounds to -1, so the result is -10 - 10 = -20; a minimum of 12
                        // returns 0.
                        return minimumValue.Value <= 0 ? (int)Math.Round(minimumValue.Value / Ten) * Ten - Ten : 0;
                    }
                }
                return MinimumTemperatureDefault;
            }
        }

        /// <summary>
        /// Highest temperature across both variants, rounded to the nearest ten plus one extra
        /// step. With banker's rounding, 25 gives 2.5, which rounds to 2, so the result is 30; 35
        /// gives 3.5, which rounds to 4, so the result is 50.
        /// </summary>
        internal int MaximumTemperatureValue {
            get {
                if (VariantHasNecessaryData(BasicVariantKey)) {
                    double? maximumValue = MaximumTemperatureAggregatedResults(BasicVariantKey);
                    if (VariantHasNecessaryData(ComparisonVariantKey)) {
                        double? comparisonValue = MaximumTemperatureAggregatedResults(ComparisonVariantKey);
                        maximumValue = MaximumValue(maximumValue, comparisonValue);
                    }
                    if (maximumValue != null) {
                        return (int)Math.Round(maximumValue.Value / Ten) * Ten + Ten; // To avoid the chart device to make the line continue till the maximumValue.Value, we add an extra Ten. 
                    }
                }
                return MaximumTemperatureDefault;
            }
        }

        /// <summary>
        /// Energy minimum, chosen by sign. A negative minimum is rounded toward zero in thousands
        /// and then lowered by a thousand: -1500 gives ceiling(-1.5) = -1, so -2000. A minimum
        /// above 1000 is rounded away from zero and lowered by a thousand: 2600 gives 3000 - 1000 =
        /// 2000. Values from 0 to 1000, and a null aggregate, fall through to 0.
        /// </summary>
        internal int MinimumEnergyValue {
            get {
                if (VariantHasNecessaryData(BasicVariantKey)) {
                    double? minimumValue = MinimumEnergyAggregatedResults(BasicVariantKey);
                    if (VariantHasNecessaryData(ComparisonVariantKey)) {
                        double? comparisonValue = MinimumEnergyAggregatedResults(ComparisonVariantKey);
                        minimumValue = MinimumValue(minimumValue, comparisonValue);
                    }
                    if (minimumValue != null) {
                        if (minimumValue.Value < 0) {
                            return (int)Math.Ceiling(minimumValue.Value / Thousand) * Thousand - Thousand;
                        }
                        if (minimumValue.Value > Thousand) {
                            int defaultValue = (int)Math.Round(minimumValue.Value / Thousand, MidpointRounding.AwayFromZero) * Thousand - Thousand;
                            return defaultValue <= 0 ? 0 : defaultValue;
                        }
                    }
                }
                return MinimumEnergyDefault;
            }
        }

        /// <summary>
        /// Rounded to thousands plus one extra thousand: 4300 gives 5000. At the distribution net
        /// levels the aggregate is the constant 3000, so the axis ends at 4000.
        /// </summary>
        internal int MaximumEnergyValue {
            get {
                if (VariantHasNecessaryData(BasicVariantKey)) {
                    double? maximumValue = MaximumEnergyAggregatedResults(BasicVariantKey);
                    if (VariantHasNecessaryData(ComparisonVariantKey)) {
                        double? comparisonValue = MaximumEnergyAggregatedResults(ComparisonVariantKey);
                        maximumValue = MaximumValue(maximumValue, comparisonValue);
                    }
                    if (maximumValue != null) {
                        return (int)Math.Round(maximumValue.Value / Thousand) * Thousand + Thousand;
                    }
                }
                return MaximumEnergyDefault;
            }
        }

        /// <summary>
        /// Rounded to hundreds and lowered by a hundred, with no floor at zero: 420 gives 300 and
        /// 30 gives -100. At non-room levels the aggregate is 0, so the result is -100.
        /// </summary>
        internal int MinimumConcentrationValue {
            get {
                if (VariantHasNecessaryData(BasicVariantKey)) {
                    double? minimumValue = MinimumConcentrationAggregatedResults(BasicVariantKey);
                    if (VariantHasNecessaryData(ComparisonVariantKey)) {
                        double? comparisonValue = MinimumConcentrationAggregatedResults(ComparisonVariantKey);
                        minimumValue = MinimumValue(minimumValue, comparisonValue);
                    }
                    if (minimumValue != null) {
                        return (int)Math.Round(minimumValue.Value / Hundred) * Hundred - Hundred;
                    }
                }
                return MinimumConcentrationDefault;
            }
        }

        /// <summary>
        /// Rounded to hundreds plus one hundred: 1234 gives 1300. At non-room levels the constant
        /// 500 gives 600.
        /// </summary>
        internal int MaximumConcentrationValue {
            get {
                if (VariantHasNecessaryData(BasicVariantKey)) {
                    double? maximumValue = MaximumConcentrationAggregatedResults(BasicVariantKey);
                    if (VariantHasNecessaryData(ComparisonVariantKey)) {
                        double? comparisonValue = MaximumConcentrationAggregatedResults(ComparisonVariantKey);
                        maximumValue = MaximumValue(maximumValue, comparisonValue);
                    }
                    if (maximumValue != null) {
                        return (int)Math.Round(maximumValue.Value / Hundred) * Hundred + Hundred;
                    }
                }
                return MaximumConcentrationDefault;
            }
        }

        /// <summary>
        /// Rounded away from zero to hundreds, lowered by a hundred and clamped at 0: 250 gives
        /// 2.5, which rounds to 3, so 200. At distribution net and building levels the constant 0
        /// clamps to 0.
        /// </summary>
        internal int MinimumFlowRateValue {
            get {
                if (VariantHasNecessaryData(BasicVariantKey)) {
                    double? minimumValue = MinimumFlowRateAggregatedResults(BasicVariantKey);
                    if (VariantHasNecessaryData(ComparisonVariantKey)) {
                        double? comparisonValue = MinimumFlowRateAggregatedResults(ComparisonVariantKey);
                        minimumValue = MinimumValue(minimumValue, comparisonValue);
                    }
                    if (minimumValue != null) {
                        int defaultValue = (int)Math.Round(minimumValue.Value / Hundred, MidpointRounding.AwayFromZero) * Hundred - Hundred;
                        return defaultValue <= 0 ? 0 : defaultValue;
                    }
                }
                return MinimumFlowRateDefault;
            }
        }

        /// <summary>
        /// Rounded to hundreds plus one hundred. At distribution net and building levels the
        /// constant 1000 gives 1100.
        /// </summary>
        internal int MaximumFlowRateValue {
            get {
                if (VariantHasNecessaryData(BasicVariantKey)) {
                    double? maximumValue = MaximumFlowRateAggregatedResults(BasicVariantKey);
                    if (VariantHasNecessaryData(ComparisonVariantKey)) {
                        double? comparisonValue = MaximumFlowRateAggregatedResults(ComparisonVariantKey);
                        maximumValue = MaximumValue(maximumValue, comparisonValue);
                    }
                    if (maximumValue != null) {
                        return (int)Math.Round(maximumValue.Value / Hundred) * Hundred + Hundred;
                    }
                }
                return MaximumFlowRateDefault;
            }
        }

        /// <summary>
        /// Drives the Percentage layer (AHU absolute humidity), not the Humidity layer. It is
        /// rounded away from zero to tens, lowered by ten and clamped at 0: 37 gives 30.
        /// </summary>
        internal int MinimumHumidityValue {
            get {
                if (VariantHasNecessaryData(BasicVariantKey)) {
                    double? minimumValue = MinimumHumidityAggregatedResults(BasicVariantKey);
                    if (VariantHasNecessaryData(ComparisonVariantKey)) {
                        double? comparisonValue = MinimumHumidityAggregatedResults(ComparisonVariantKey);
                        minimumValue = MinimumValue(minimumValue, comparisonValue);
                    }
                    if (minimumValue != null) {
                        int defaultValue = (int)Math.Round(minimumValue.Value / Ten, MidpointRounding.AwayFromZero) * Ten - Ten;
                        return defaultValue <= 0 ? 0 : defaultValue;
                    }
                }
                return MinimumHumidityDefault;
            }
        }

        /// <summary>
        /// Rounded to tens plus ten. Outside the AHU levels the constant 100 gives 110.
        /// </summary>
        internal int MaximumHumidityValue {
            get {
                if (VariantHasNecessaryData(BasicVariantKey)) {
                    double? maximumValue = MaximumHumidityAggregatedResults(BasicVariantKey);
                    if (VariantHasNecessaryData(ComparisonVariantKey)) {
                        double? comparisonValue = MaximumHumidityAggregatedResults(ComparisonVariantKey);
                        maximumValue = MaximumValue(maximumValue, comparisonValue);
                    }
                    if (maximumValue != null) {
                        return (int)Math.Round(maximumValue.Value / Ten) * Ten + Ten;
                    }
                }
                return MaximumHumidityDefault;
            }
        }

        /// <summary>
        /// Only widens the axis below -3. A null minimum compares as false, so the default is kept.
        /// For example, -4.2 gives -1.4, which rounds to -1, so the result is -3 - 3 = -6.
        /// </summary>
        internal int MinimumPmvValue {
            get {
                if (VariantHasNecessaryData(BasicVariantKey)) {
                    double? minimumValue = MinimumPmvAggregatedResults(BasicVariantKey);
                    if (VariantHasNecessaryData(ComparisonVariantKey)) {
                        double? comparisonValue = MinimumPmvAggregatedResults(ComparisonVariantKey);
                        minimumValue = MinimumValue(minimumValue, comparisonValue);
                    }
                    if (minimumValue < -Three) {
                        return (int)Math.Round(minimumValue.Value / Three, MidpointRounding.AwayFromZero) * Three - Three;
                    }
                }
                return MinimumPmvDefault;
            }
        }

        /// <summary>
        /// Only widens the axis above 3. For example, 4.5 gives 1.5, which banker's rounding sends
        /// to 2, so the result is 6 + 3 = 9; a maximum of exactly 3 keeps the default.
        /// </summary>
        internal int MaximumPmvValue {
            get {
                if (VariantHasNecessaryData(BasicVariantKey)) {
                    double? maximumValue = MaximumPmvAggregatedResults(BasicVariantKey);
                    if (VariantHasNecessaryData(ComparisonVariantKey)) {
                        double? comparisonValue = MaximumPmvAggregatedResults(ComparisonVariantKey);
                        maximumValue = MaximumValue(maximumValue, comparisonValue);
                    }
                    if (maximumValue > Three) {
                        return (int)Math.Round(maximumValue.Value / Three) * Three + Three;
                    }
                }
                return MaximumPmvDefault;
            }
        }


        /// <summary>
        /// Returns the lowest temperature from the aggregated results for the current level. Room
        /// and RoomCompare share one source, as do DistributionNet with DistributionNetCompare and
        /// Ahu with AhuCompare. The caller must first check VariantHasNecessaryData, because
        /// _aggregatedResults[variantKey] is null until that variant is loaded.
        /// </summary>
        private double? MinimumTemperatureAggregatedResults(string variantKey) {
            switch (ExtendedLevel) {
                case ExtendedDailyGraphLevel.RoomStandard:
                case ExtendedDailyGraphLevel.RoomCompare:
                    return (double?)_aggregatedResults[variantKey].MinimumTemperatureRoomResults;
                case ExtendedDailyGraphLevel.DistributionNetStandard:
                case ExtendedDailyGraphLevel.DistributionNetCompare:
                    return _aggregatedResults[variantKey].MinimumTemperatureDistributionNetResults;
                case ExtendedDailyGraphLevel.AhuStandard:
                case ExtendedDailyGraphLevel.AhuCompare:
                    return (double?)_aggregatedResults[variantKey].MinimumTemperatureAhuResults;
                case ExtendedDailyGraphLevel.Building:
                    return (double?)_aggregatedResults[variantKey].MinimumTemperatureCentralSystemResults;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
            }
        }

        /// <summary>
        /// Same level mapping and same precondition as the minimum lookup above; only the maximum
        /// fields are read.
        /// </summary>
        private double? MaximumTemperatureAggregatedResults(string variantKey) {
            switch (ExtendedLevel) {
                case ExtendedDailyGraphLevel.RoomStandard:
                case ExtendedDailyGraphLevel.RoomCompare:
                    return (double?)_aggregatedResults[variantKey].MaximumTemperatureRoomResults;
                case ExtendedDailyGraphLevel.DistributionNetStandard:
                case ExtendedDailyGraphLevel.DistributionNetCompare:
                    return _aggregatedResults[variantKey].MaximumTemperatureDistributionResults;
                case ExtendedDailyGraphLevel.AhuStandard:
                case ExtendedDailyGraphLevel.AhuCompare:
                    return (double?)_aggregatedResults[variantKey].MaximumTemperatureAhuResults;
                case ExtendedDailyGraphLevel.Building:
                    return (double?)_aggregatedResults[variantKey].MaximumTemperatureCentralSystemResults;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
            }
        }

        /// <summary>
        /// The distribution net levels return the constant 0, so the energy minimum there is always
        /// 0, whatever the results.
        /// </summary>
        private double? MinimumEnergyAggregatedResults(string variantKey) {
            switch (ExtendedLevel) {
                case ExtendedDailyGraphLevel.RoomStandard:
                case ExtendedDailyGraphLevel.RoomCompare:
                    return (double?)_aggregatedResults[variantKey].MinimumEnergyRoomResults;
                case ExtendedDailyGraphLevel.DistributionNetStandard:
                case ExtendedDailyGraphLevel.DistributionNetCompare:
                    return 0;
                case ExtendedDailyGraphLevel.AhuStandard:
                case ExtendedDailyGraphLevel.AhuCompare:
                    return (double?)_aggregatedResults[variantKey].MinimumEnergyAhuResults;
                case ExtendedDailyGraphLevel.Building:
                    return (double?)_aggregatedResults[variantKey].MinimumEnergyCentralSystemResults;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
            }
        }

        /// <summary>
        /// The distribution net levels return the default 3000 instead of a computed value, which
        /// MaximumEnergyValue turns into 4000.
        /// </summary>
        private double? MaximumEnergyAggregatedResults(string variantKey) {
            switch (ExtendedLevel) {
                case ExtendedDailyGraphLevel.RoomStandard:
                case ExtendedDailyGraphLevel.RoomCompare:
                    return (double?)_aggregatedResults[variantKey].MaximumEnergyRoomResults;
                case ExtendedDailyGraphLevel.DistributionNetStandard:
                case ExtendedDailyGraphLevel.DistributionNetCompare:
                    return MaximumEnergyDefault;
                case ExtendedDailyGraphLevel.AhuStandard:
                case ExtendedDailyGraphLevel.AhuCompare:
                    return (double?)_aggregatedResults[variantKey].MaximumEnergyAhuResults;
                case ExtendedDailyGraphLevel.Building:
                    return (double?)_aggregatedResults[variantKey].MaximumEnergyCentralSystemResults;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
            }
        }

        /// <summary>
        /// Only room results carry CO2 data. Other levels return 0 without touching
        /// _aggregatedResults.
        /// </summary>
        private double? MinimumConcentrationAggregatedResults(string variantKey) {
            return ExtendedLevel != ExtendedDailyGraphLevel.RoomStandard && ExtendedLevel != ExtendedDailyGraphLevel.RoomCompare ? 0 : (double?)_aggregatedResults[variantKey].MinimumConcentrationRoomResults;
        }

        /// <summary>
        /// Outside the room levels the constant 500 is returned, so the Concentration axis still
        /// gets a range there.
        /// </summary>
        private double? MaximumConcentrationAggregatedResults(string variantKey) {
            return ExtendedLevel != ExtendedDailyGraphLevel.RoomStandard && ExtendedLevel != ExtendedDailyGraphLevel.RoomCompare ? MaximumConcentrationDefault : (double?)_aggregatedResults[variantKey].MaximumConcentrationRoomResults;
        }

        /// <summary>
        /// Room and AHU levels read their own flow aggregates. Distribution net and building levels
        /// use the constant default.
        /// </summary>
        private double? MinimumFlowRateAggregatedResults(string variantKey) {
            switch (ExtendedLevel) {
                case ExtendedDailyGraphLevel.RoomStandard:
                case ExtendedDailyGraphLevel.RoomCompare:
                    return (double?)_aggregatedResults[variantKey].MinimumFlowRateRoomResults;
                case ExtendedDailyGraphLevel.AhuStandard:
                case ExtendedDailyGraphLevel.AhuCompare:
                    return (double?)_aggregatedResults[variantKey].MinimumFlowRateAhuResults;
                case ExtendedDailyGraphLevel.DistributionNetStandard:
                case ExtendedDailyGraphLevel.DistributionNetCompare:
                case ExtendedDailyGraphLevel.Building:
                    return MinimumFlowRateDefault;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
            }
        }

        /// <summary>
        /// Mirrors the minimum flow lookup. The constant 1000 applies at distribution net and
        /// building levels.
        /// </summary>
        private double? MaximumFlowRateAggregatedResults(string variantKey) {
            switch (ExtendedLevel) {
                case ExtendedDailyGraphLevel.RoomStandard:
                case ExtendedDailyGraphLevel.RoomCompare:
                    return (double?)_aggregatedResults[variantKey].MaximumFlowRateRoomResults;
                case ExtendedDailyGraphLevel.AhuStandard:
                case ExtendedDailyGraphLevel.AhuCompare:
                    return (double?)_aggregatedResults[variantKey].MaximumFlowRateAhuResults;
                case ExtendedDailyGraphLevel.DistributionNetStandard:
                case ExtendedDailyGraphLevel.DistributionNetCompare:
                case ExtendedDailyGraphLevel.Building:
                    return MaximumFlowRateDefault;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
            }
        }

        /// <summary>
        /// Absolute humidity exists only for AHUs. Other levels return 0, which
        /// MinimumHumidityValue clamps to 0.
        /// </summary>
        private double? MinimumHumidityAggregatedResults(string variantKey) {
            return ExtendedLevel != ExtendedDailyGraphLevel.AhuStandard && ExtendedLevel != ExtendedDailyGraphLevel.AhuCompare ? 0 : (double?)_aggregatedResults[variantKey].MinimumHumidityAhuResults;
        }

        /// <summary>
        /// Outside the AHU levels the constant 100 is returned.
        /// </summary>
        private double? MaximumHumidityAggregatedResults(string variantKey) {
            return ExtendedLevel != ExtendedDailyGraphLevel.AhuStandard && ExtendedLevel != ExtendedDailyGraphLevel.AhuCompare ? MaximumHumidityDefault : (double?)_aggregatedResults[variantKey].MaximumHumidityAhuResults;
        }

        /// <summary>
        /// Outside the room levels the default -3 is returned. It fails the strict less-than test
        /// in MinimumPmvValue, so that getter returns its default.
        /// </summary>
        private double? MinimumPmvAggregatedResults(string variantKey) {
            return ExtendedLevel != ExtendedDailyGraphLevel.RoomStandard && ExtendedLevel != ExtendedDailyGraphLevel.RoomCompare ? MinimumPmvDefault : (double?)_aggregatedResults[variantKey].MinimumPmvRoomResults;
        }

        /// <summary>
        /// Outside the room levels the default 3 is returned. It fails the strict greater-than test
        /// in MaximumPmvValue.
        /// </summary>
        private double? MaximumPmvAggregatedResults(string variantKey) {
            return ExtendedLevel != ExtendedDailyGraphLevel.RoomStandard && ExtendedLevel != ExtendedDailyGraphLevel.RoomCompare ? MaximumPmvDefault : (double?)_aggregatedResults[variantKey].MaximumPmvRoomResults;
        }
        
        /// <summary>
        /// Null-tolerant minimum. If one side is null the other is returned, and the result is null
        /// only when both are null: (5, null) gives 5 and (5, 2) gives 2.
        /// </summary>
        internal static double? MinimumValue(double? value1, double? value2) {
            return value1 != null ? (value2 != null ? Math.Min(value1.Value, value2.Value) : value1) : value2;
        }

        /// <summary>
        /// Null-tolerant maximum with the same null handling: (null, 7) gives 7 and (4, 7) gives 7.
        /// </summary>
        internal static double? MaximumValue(double? value1, double? value2) {
            return value1 != null ? (value2 != null ? Math.Max(value1.Value, value2.Value) : value1) : value2;
        }

        /// <summary>
        /// Standard levels show one axis per distinct layer among the enabled types of that level.
        /// Compare levels show only the layer of the selected result type and ignore the enabled
        /// flags. An unmapped selected type raises KeyNotFoundException from the _chartLayerTypes
        /// lookup.
        /// </summary>
        internal virtual void ResearchYAxesDisplayed() {
            IList<ResultsDailyGraphLayerType> layerTypes;
            switch (ExtendedLevel) {
                case ExtendedDailyGraphLevel.RoomStandard:
                    layerTypes = GetLayerTypes(_roomCheckBoxDictionary.Keys);
                    break;
                case ExtendedDailyGraphLevel.DistributionNetStandard:
                    layerTypes = GetLayerTypes(_distributionCheckBoxDictionary.Keys);
                    break;
                case ExtendedDailyGraphLevel.AhuStandard:
                    layerTypes = GetLayerTypes(_ahuCheckBoxDictionary.Keys);
                    break;
                case ExtendedDailyGraphLevel.Building:
                    layerTypes = GetLayerTypes(_buildingCheckBoxDictionary.Keys);
                    break;
                case ExtendedDailyGraphLevel.RoomCompare:
                    layerTypes = new List<ResultsDailyGraphLayerType> { _chartLayerTypes[RoomResultSelected] };
                    break;
                case ExtendedDailyGraphLevel.DistributionNetCompare:
                    layerTypes = new List<ResultsDailyGraphLayerType> { _chartLayerTypes[DistributionNetResultSelected] };
                    break;
                case ExtendedDailyGraphLevel.AhuCompare:
                    layerTypes = new List<ResultsDailyGraphLayerType> { _chartLayerTypes[AhuResultSelected] };
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
            }

            if (layerTypes.Contains(ResultsDailyGraphLayerType.OnOff)) { // The user does not need to know these are for Blinds OR Ventilation.
                // One Remove is enough: standard-level lists are made distinct, and compare lists
                // hold a single item. When Blinds is the compared type, the list becomes empty.
                layerTypes.Remove(ResultsDailyGraphLayerType.OnOff);
            }

            // The view replaces its axes from this list. Every caller runs this before UpdateData,
            // so new lines find their axis.
            View.ReorganizeYAxes(layerTypes);
        }

        /// <summary>
        /// Keeps only enabled types, maps each to its layer and removes duplicates. For example,
        /// enabled AirTemperature and FloorTemperature both give a single Temperature entry.
        /// </summary>
        private IList<ResultsDailyGraphLayerType> GetLayerTypes(IEnumerable<ResultsDailyGraphDataType> dataTypes) {
            return dataTypes.Where(IsDailyGraphDataTypeEnabled).Select(x => _chartLayerTypes[x]).Distinct().ToList();
        }

        /// <summary>
        /// Pushes the axis range of every layer to the view, even for layers that are hidden at the
        /// current level. Humidity is always fixed at 0 to 100. OnOff runs 0 to 1
        /// because blinds are plotted as 0 or 1.
        /// </summary>
        internal virtual void SetViewMinimumAndMaximum() {
            // Every range getter reads ExtendedLevel and the aggregated results, so this must run
            // after the data is loaded and whenever the level or the comparison variant changes.
            View.SetMinValue(ResultsDailyGraphLayerType.Temperature, MinimumTemperatureValue);
            View.SetMaxValue(ResultsDailyGraphLayerType.Temperature, MaximumTemperatureValue);
            View.SetMinValue(ResultsDailyGraphLayerType.Energy, MinimumEnergyValue);
            View.SetMaxValue(ResultsDailyGraphLayerType.Energy, MaximumEnergyValue);
            View.SetMinValue(ResultsDailyGraphLayerType.Humidity, MinimumPercentageDefault);
            View.SetMaxValue(ResultsDailyGraphLayerType.Humidity, MaximumPercentageDefault);
            View.SetMinValue(ResultsDailyGraphLayerType.Concentration, MinimumConcentrationValue);
            View.SetMaxValue(ResultsDailyGraphLayerType.Concentration, MaximumConcentrationValue);
            View.SetMinValue(ResultsDailyGraphLayerType.OnOff, MinimumPercentageDefault);
            View.SetMaxValue(ResultsDailyGraphLayerType.OnOff, 1);
            View.SetMinValue(ResultsDailyGraphLayerType.FlowRate, MinimumFlowRateValue);
            View.SetMaxValue(ResultsDailyGraphLayerType.FlowRate, MaximumFlowRateValue);
            // The Percentage layer gets the computed humidity range, unlike the fixed Humidity
            // layer above.
            View.SetMinValue(ResultsDailyGraphLayerType.Percentage, MinimumHumidityValue);
            View.SetMaxValue(ResultsDailyGraphLayerType.Percentage, MaximumHumidityValue);
            View.SetMinValue(ResultsDailyGraphLayerType.Pmv, MinimumPmvValue);
            View.SetMaxValue(ResultsDailyGraphLayerType.Pmv, MaximumPmvValue);
        }

        #endregion

        /// <summary>
        /// Runs once. When the basic variant lacks data, EndInitView, the date range and all
        /// drawing are skipped, yet the presenter is still marked initialized. When data exists,
        /// the date range and axis ranges are set before UpdateData draws lines for the same
        /// window.
        /// </summary>
        public override void InitView() {
            // Checks the disposed state before anything else is touched.
            ValidateNonDisposedState();

            if (_isViewInitialized) {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // Export permission is set even when no results are found.
            SetExportAllowance();
            if (InitGraphData()) {
                View.EndInitView();
                View.SetDateRange(GetStartDate(), GetEndDate(), Period);
                SetViewMinimumAndMaximum();
                ResearchYAxesDisplayed();
                UpdateData();
            }
            
            _isViewInitialized = true;
        }

        /// <summary>
        /// The comparison variant is loaded only if the basic variant has central, room and AHU
        /// data. The return value tells InitView whether to draw anything.
        /// </summary>
        private bool InitGraphData() {
            InitBasicVariantGraphData();
            if (VariantHasNecessaryData(BasicVariantKey)) {
                InitComparisonVariantGraphData();
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Reloads every basic slot from _variant and recomputes the date bounds from its central
        /// system results. If those results are null, both dates become null. The aggregate is
        /// rebuilt from the freshly filtered arrays, so VariantHasNecessaryData reflects the new
        /// variant.
        /// </summary>
        private void InitBasicVariantGraphData() {
            _allRoomResults[BasicVariantKey] = _dataFacade.GetPluginRoomData<DetailedRoomResults>(_variant).Where(result => result.Item2 != null).ToArray();
            _allDistributionNetResults[BasicVariantKey] = _dataFacade.GetPluginGroupData<DetailedDistributionNetResults>(_variant).Where(result => result.Item2 != null).ToArray();
            _allAhuResults[BasicVariantKey] = _dataFacade.GetPluginGroupData<DetailedAhuResults>(_variant).Where(result => result.Item2 != null).ToArray();
            _centralSystemResults[BasicVariantKey] = _dataFacade.GetPluginProjectData<DetailedCentralSystemResults>(_variant);
            _minimumDate = _centralSystemResults[BasicVariantKey]?.GetStartDate();
            _maximumDate = _centralSystemResults[BasicVariantKey]?.GetEndDate();
            _aggregatedResults[BasicVariantKey] = new AggregatedResults(_centralSystemResults[BasicVariantKey], _allRoomResults[BasicVariantKey].Select(x => x.Item2), _allAhuResults[BasicVariantKey].Select(x => x.Item2), _allDistributionNetResults[BasicVariantKey].Select(x => x.Item2));
        }

        /// <summary>
        /// Replaces the comparison entries only when a comparison variant is given. Setting it to
        /// null clears the comparison's aggregated results, so its lines and axis ranges are dropped.
        /// </summary>
        private void InitComparisonVariantGraphData() {
            if (_comparisonVariant != null) {
                // Only the basic variant's central system results set _minimumDate and
                // _maximumDate. The comparison's own dates are not read, so its lines are cut to
                // the basic window.
                _centralSystemResults[ComparisonVariantKey] = _dataFacade.GetPluginProjectData<DetailedCentralSystemResults>(_comparisonVariant);
                _allDistributionNetResults[ComparisonVariantKey] = _dataFacade.GetPluginGroupData<DetailedDistributionNetResults>(_comparisonVariant).Where(result => result.Item2 != null).ToArray();
                _allAhuResults[ComparisonVariantKey] = _dataFacade.GetPluginGroupData<DetailedAhuResults>(_comparisonVariant).Where(result => result.Item2 != null).ToArray();
                _allRoomResults[ComparisonVariantKey] = _dataFacade.GetPluginRoomData<DetailedRoomResults>(_comparisonVariant).Where(result => result.Item2 != null).ToArray();
                _aggregatedResults[ComparisonVariantKey] = new AggregatedResults(_centralSystemResults[ComparisonVariantKey], _allRoomResults[ComparisonVariantKey].Select(x => x.Item2), _allAhuResults[ComparisonVariantKey].Select(x => x.Item2), _allDistributionNetResults[ComparisonVariantKey].Select(x => x.Item2));
            }
            else {
                // Only the aggregate slot is cleared; the comparison arrays keep their old
                // contents. Nothing reads them while the aggregate is null, because UpdateData and
                // the range getters check it first.
                _aggregatedResults[ComparisonVariantKey] = null;
            }
        }

        /// <summary>
        /// Public form of the basic-variant data check, which ChangeBasicVariantGraphData also uses
        /// for its return value.
        /// </summary>
        public virtual bool HasBasicVariantResults() {
            return VariantHasNecessaryData(BasicVariantKey);
        }
        
        #region Display settings

        #region Global display settings

        /// <summary>
        /// Every selection, level, period and color assignment below reads and writes through this
        /// object. The presenter itself keeps no copies of these values.
        /// </summary>
        internal virtual DailyGraphDisplaySettings DisplaySettings { get; }

        /// <summary>
        /// A type counts as enabled when its stored setting is true. Standard-level generators and
        /// GetLayerTypes consult this; compare levels do not.
        /// </summary>
        public virtual bool IsDailyGraphDataTypeEnabled(ResultsDailyGraphDataType dailyGraphDataType) => DisplaySettings.GetDailyGraphSetting(dailyGraphDataType);

        /// <summary>
        /// The setting is always stored. Axes and lines are rebuilt only at the standard levels,
        /// because the compare levels draw a single selected type and never read the enabled flags.
        /// </summary>
        public virtual void EnableDailyGraphDataType(ResultsDailyGraphDataType dailyGraphDataType, bool enable) {
            DisplaySettings.SetDailyGraphSetting(dailyGraphDataType, enable);
            switch (ExtendedLevel) {
                case ExtendedDailyGraphLevel.RoomStandard:
                case ExtendedDailyGraphLevel.DistributionNetStandard:
                case ExtendedDailyGraphLevel.AhuStandard:
                case ExtendedDailyGraphLevel.Building:
                    ResearchYAxesDisplayed();
                    UpdateData();
                    break;
            }
        }

        #endregion

        #region Room Results

        /// <summary>
        /// A room's presence in this map is what makes it drawn at RoomCompare, and its value is
        /// the color of that room's line.
        /// </summary>
        private Dictionary<Room, Color> RoomColorDictionary => DisplaySettings.RoomColorDictionary;

        /// <summary>
        /// Enabling gives the room the first palette color not yet in use. For example, if the
        /// first and third colors are taken, it gets the second. At 15 rooms nothing is added and
        /// Black is returned. Enabling a room that is already present makes Dictionary.Add throw
        /// ArgumentException. Disabling always returns Black, even for a room that was absent.
        /// Lines are redrawn only at RoomCompare.
        /// </summary>
        public virtual Color SetEnableRoom([NotNull] Room room, bool enable) {
            if (room == null) {
                throw new ArgumentNullException("room");
            }
            Color color;
            bool settingValueChanged;
            if (enable) {
                if (RoomColorDictionary.Count < MaxCountObjectChartColors) {
                    color = _objectChartColors.FirstOrDefault(x => !RoomColorDictionary.ContainsValue(x));
                    RoomColorDictionary.Add(room, color);
                    settingValueChanged = true;
                }
                else {
                    color = Color.Black;
                    settingValueChanged = false;
                }
            }
            else {
                RoomColorDictionary.Remove(room);
                color = Color.Black;
                settingValueChanged = true;
            }

            if (settingValueChanged && ExtendedLevel == ExtendedDailyGraphLevel.RoomCompare) {
                UpdateData();
            }

            return color;
        }

        /// <summary>
        /// The single room drawn at RoomStandard. Assigning the same room does nothing. At other
        /// levels the new room is only stored, and it is used once the level switches back.
        /// </summary>
        public virtual Room Room {
            get => DisplaySettings.Room;
            set {
                if (DisplaySettings.Room != value) {
                    DisplaySettings.Room = value;
                    if (ExtendedLevel == ExtendedDailyGraphLevel.RoomStandard) {
                        UpdateData();
                    }
                }
            }
        }
        #endregion

        #region Distribution Net Results

        /// <summary>
        /// Drawn distribution nets and their line colors for DistributionNetCompare.
        /// </summary>
        private Dictionary<Group, Color> DistributionNetColorDictionary => DisplaySettings.DistributionNetColorDictionary;

        /// <summary>
        /// Same rules as SetEnableRoom: the first free palette color is assigned, Black is returned
        /// when the dictionary is full or on removal, Add throws for a duplicate, and lines are
        /// redrawn only at DistributionNetCompare.
        /// </summary>
        public virtual Color SetEnableDistributionNet([NotNull] Group distributionNet, bool enable) {
            if (distributionNet == null) {
                throw new ArgumentNullException("distributionNet");
            }
            Color color;
            bool settingValueChanged;
            if (enable) {
                if (DistributionNetColorDictionary.Count < MaxCountObjectChartColors) {
                    color = _objectChartColors.FirstOrDefault(x => !DistributionNetColorDictionary.ContainsValue(x));
                    DistributionNetColorDictionary.Add(distributionNet, color);
                    settingValueChanged = true;
                }
                else {
                    color = Color.Black;
                    settingValueChanged = false;
                }
            }
            else {
                DistributionNetColorDictionary.Remove(distributionNet);
                color = Color.Black;
                settingValueChanged = true;
            }

            if (settingValueChanged && ExtendedLevel == ExtendedDailyGraphLevel.DistributionNetCompare) {
                UpdateData();
            }

            return color;
        }

        /// <summary>
        /// The single distribution net drawn at DistributionNetStandard. Lines are redrawn only
        /// when the value changes at that level.
        /// </summary>
        internal virtual Group DistributionNet {
            get => DisplaySettings.DistributionNet;
            set {
                if (DisplaySettings.DistributionNet != value) {
                    DisplaySettings.DistributionNet = value;
                    if (ExtendedLevel == ExtendedDailyGraphLevel.DistributionNetStandard) {
                        UpdateData();
                    }
                }
            }
        }
        #endregion

        #region Ahu Results

        /// <summary>
        /// The single AHU group drawn at AhuStandard. As with Room, other levels only store the
        /// value.
        /// </summary>
        internal virtual Group Ahu {
            get => DisplaySettings.Ahu;
            set {
                if (DisplaySettings.Ahu != value) {
                    DisplaySettings.Ahu = value;
                    if (ExtendedLevel == ExtendedDailyGraphLevel.AhuStandard) {
                        UpdateData();
                    }
                }
            }
        }

        /// <summary>
        /// Drawn AHU groups and their line colors for AhuCompare.
        /// </summary>
        private Dictionary<Group, Color> AhuColorDictionary => DisplaySettings.AhuColorDictionary;

        /// <summary>
        /// Same rules as SetEnableRoom and SetEnableDistributionNet. Lines are redrawn only at
        /// AhuCompare.
        /// </summary>
        public virtual Color SetEnableAhu([NotNull] Group ahu, bool enable) {
            if (ahu == null) {
                throw new ArgumentNullException("ahu");
            }
            Color color;
            bool settingValueChanged;
            if (enable) {
                if (AhuColorDictionary.Count < MaxCountObjectChartColors) {
                    color = _objectChartColors.FirstOrDefault(x => !AhuColorDictionary.ContainsValue(x));
                    AhuColorDictionary.Add(ahu, color);
                    settingValueChanged = true;
                }
                else {
                    color = Color.Black;
                    settingValueChanged = false;
                }
            }
            else {
                AhuColorDictionary.Remove(ahu);
                color = Color.Black;
                settingValueChanged = true;
            }

            if (settingValueChanged && ExtendedLevel == ExtendedDailyGraphLevel.AhuCompare) {
                UpdateData();
            }

            return color;
        }
        #endregion

        #region Common Display Settings

        /// <summary>
        /// A level change needs all three steps in this order: the axes for the new level, their
        /// ranges, then the lines. No data is reloaded.
        /// </summary>
        internal virtual ExtendedDailyGraphLevel ExtendedLevel {
            get => DisplaySettings.ExtendedLevel;
            set {
                if (DisplaySettings.ExtendedLevel != value) {
                    DisplaySettings.ExtendedLevel = value;
                    ResearchYAxesDisplayed();
                    SetViewMinimumAndMaximum();
                    UpdateData();
                }
            }
        }

        /// <summary>
        /// Standard levels put the selected object into the format string, through its ToString.
        /// Compare levels show the selected result type's display string. Building uses a fixed
        /// label. Any other level throws InvalidOperationException.
        /// </summary>
        public virtual string ChartTitle {
            get {
                switch (ExtendedLevel) {
                    case ExtendedDailyGraphLevel.RoomStandard:
                        return string.Format(CultureInfo.CurrentCulture, Resources.DailyGraphRoomLabelFormat, Room);
                    case ExtendedDailyGraphLevel.RoomCompare:
                        return string.Format(CultureInfo.CurrentCulture, Resources.DailyGraphResultLabelFormat, ResourceEnumConverter.ConvertToString(DisplaySettings.RoomResultSelected));
                    case ExtendedDailyGraphLevel.DistributionNetStandard:
                        return string.Format(CultureInfo.CurrentCulture, Resources.DailyGraphDistributionLabelFormat, DistributionNet);
                    case ExtendedDailyGraphLevel.DistributionNetCompare:
                        return string.Format(CultureInfo.CurrentCulture, Resources.DailyGraphResultLabelFormat, ResourceEnumConverter.ConvertToString(DisplaySettings.DistributionNetResultSelected));
                    case ExtendedDailyGraphLevel.AhuStandard:
                        return string.Format(CultureInfo.CurrentCulture, Resources.DailyGraphAhuLabelFormat, Ahu);
                    case ExtendedDailyGraphLevel.AhuCompare:
                        return string.Format(CultureInfo.CurrentCulture, Resources.DailyGraphResultLabelFormat, ResourceEnumConverter.ConvertToString(DisplaySettings.AhuResultSelected));
                    case ExtendedDailyGraphLevel.Building:
                        return Resources.DataLabel;
                    default:
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
                }
            }
        }

        /// <summary>
        /// A null date means the window starts from the minimum date of the basic results. The
        /// view's date range is updated before the lines, so both use the same GetStartDate and
        /// GetEndDate.
        /// </summary>
        internal virtual DateTime? CalendarDate {
            get => DisplaySettings.CalendarDate;
            set {
                if (DisplaySettings.CalendarDate != value) {
                    DisplaySettings.CalendarDate = value;
                    View.SetDateRange(GetStartDate(), GetEndDate(), Period);
                    UpdateData();
                }
            }
        }

        /// <summary>
        /// The new value is already stored when the view is told about it. So value and Period
        /// agree, and GetEndDate uses the new period length.
        /// </summary>
        internal virtual ResultsPeriodType Period {
            get => DisplaySettings.Period;
            set {
                if (DisplaySettings.Period != value) {
                    DisplaySettings.Period = value;
                    View.SetDateRange(GetStartDate(), GetEndDate(), value);
                    UpdateData();
                }
            }
        }

        /// <summary>
        /// At RoomCompare the axis list depends on the selected type, for example Temperature for
        /// AirTemperature or Energy for SolarGain. So the axes are rebuilt before the lines.
        /// </summary>
        internal virtual ResultsDailyGraphDataType RoomResultSelected {
            get => DisplaySettings.RoomResultSelected;
            set {
                if (DisplaySettings.RoomResultSelected != value) {
                    DisplaySettings.RoomResultSelected = value;
                    if (ExtendedLevel == ExtendedDailyGraphLevel.RoomCompare) {
                        ResearchYAxesDisplayed();
                        UpdateData();
                    }
                }
            }
        }

        /// <summary>
        /// Only the lines are regenerated. The distribution net types all share the Temperature
        /// layer, so the axis list cannot change here.
        /// </summary>
        internal virtual ResultsDailyGraphDataType DistributionNetResultSelected {
            get => DisplaySettings.DistributionNetResultSelected;
            set {
                if (DisplaySettings.DistributionNetResultSelected != value) {
                    DisplaySettings.DistributionNetResultSelected = value;
                    if (ExtendedLevel == ExtendedDailyGraphLevel.DistributionNetCompare) {
                        UpdateData();
                    }
                }
            }
        }

        /// <summary>
        /// As with the room selector, the AHU types span several layers, so the axes are rebuilt at
        /// AhuCompare.
        /// </summary>
        internal virtual ResultsDailyGraphDataType AhuResultSelected {
            get => DisplaySettings.AhuResultSelected;
            set {
                if (DisplaySettings.AhuResultSelected != value) {
                    DisplaySettings.AhuResultSelected = value;
                    if (ExtendedLevel == ExtendedDailyGraphLevel.AhuCompare) {
                        ResearchYAxesDisplayed();
                        UpdateData();
                    }
                }
            }
        }

        /// <summary>
        /// Reloads only when the variant differs. On success the date range, axis ranges and axes
        /// are reset, and UpdateData also asks the owning results presenter to refresh its
        /// distribution net and AHU data. If the new variant lacks data, the view keeps what it was
        /// showing. The comparison slots are left untouched.
        /// </summary>
        internal virtual bool ChangeBasicVariantGraphData(Variant variant) {
            if (_variant != variant) {
                _variant = variant;
                InitBasicVariantGraphData();
                bool hasBasicResults = HasBasicVariantResults();
                if (hasBasicResults) {
                    View.SetDateRange(GetStartDate(), GetEndDate(), Period);
                    SetViewMinimumAndMaximum();
                    ResearchYAxesDisplayed();
                    UpdateData(true, true);
                }

                return hasBasicResults;
            }

            return HasBasicVariantResults();
        }

        /// <summary>
        /// A comparison change can widen or narrow every axis, so the ranges are recomputed before
        /// redrawing. The date range is not touched, because it comes only from the basic variant.
        /// </summary>
        internal virtual void ChangeComparisonVariantGraphData(Variant comparisonVariant) {
            if (_comparisonVariant != comparisonVariant) {
                _comparisonVariant = comparisonVariant;
                InitComparisonVariantGraphData();
                SetViewMinimumAndMaximum();
                UpdateData(true, true);
            }
        }

        /// <summary>
        /// Chart saving and table saving share one license decision for the thermal comfort results
        /// module. The casts require the view to also implement IResultsUserControl, or
        /// InvalidCastException is thrown.
        /// </summary>
        private void SetExportAllowance() {
            _moduleInfoContainer.TryGetNativeModuleId(CalculationModuleType.ThermalComfortResults, out var moduleId);
            bool isAllowed = _licenseProvider.CheckExportAllowance(moduleId);
            ((IResultsUserControl)View).SaveChartIsAllowed = isAllowed;
            ((IResultsUserControl)View).SaveTableIsAllowed = isAllowed;
        }

        /// <summary>
        /// Distribution net results are not part of this check, so a variant without them still
        /// counts as having data. Any key that is not one of the two slots throws
        /// ArgumentException.
        /// </summary>
        private bool VariantHasNecessaryData(string variantKey) {
            return _aggregatedResults.ContainsKey(variantKey) ? _aggregatedResults[variantKey] != null && _aggregatedResults[variantKey].HasCentralSystemResults && _aggregatedResults[variantKey].HasRoomResults && _aggregatedResults[variantKey].HasAhuResults : throw new ArgumentException("variantKey");
        }

        #endregion

        #endregion

        #region Chart Values Calculation

        /// <summary>
        /// Doubles as the membership test at RoomCompare. Rooms without an entry get no line.
        /// </summary>
        internal virtual bool TryGetRoomColor(Room room, out Color color) {
            return RoomColorDictionary.TryGetValue(room, out color);
        }

        /// <summary>
        /// Membership test and color source for DistributionNetCompare.
        /// </summary>
        internal virtual bool TryGetDistributionNetColor(Group distribution, out Color color) {
            return DistributionNetColorDictionary.TryGetValue(distribution, out color);
        }

        /// <summary>
        /// Membership test and color source for AhuCompare.
        /// </summary>
        internal virtual bool TryGetAhuColor(Group ahu, out Color color) {
            return AhuColorDictionary.TryGetValue(ahu, out color);
        }

        /// <summary>
        /// Indexes _chartColors directly. A type without a color entry throws KeyNotFoundException.
        /// </summary>
        internal virtual Color GetDailyGraphDataTypeColor(ResultsDailyGraphDataType dailyGraphDataType) => _chartColors[dailyGraphDataType];

        /// <summary>
        /// Called once per variant slot by UpdateData. The caller has already checked that the slot
        /// has data.
        /// </summary>
        private void GenerateVariantGraphData(string variantKey) {
            switch (ExtendedLevel) {
                case ExtendedDailyGraphLevel.RoomStandard:
                    GenerateRoomChartLines(variantKey);
                    break;
                case ExtendedDailyGraphLevel.RoomCompare:
                    GenerateRoomResultChartLines(variantKey);
                    break;
                case ExtendedDailyGraphLevel.DistributionNetStandard:
                    GenerateDistributionChartLines(variantKey);
                    break;
                case ExtendedDailyGraphLevel.DistributionNetCompare:
                    GenerateDistributionResultChartLines(variantKey);
                    break;
                case ExtendedDailyGraphLevel.AhuStandard:
                    GenerateAhuChartLines(variantKey);
                    break;
                case ExtendedDailyGraphLevel.AhuCompare:
                    GenerateAhuResultChartLines(variantKey);
                    break;
                case ExtendedDailyGraphLevel.Building:
                    GenerateBuildingChartLines(variantKey);
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, ExtendedLevel));
            }
        }
        
        /// <summary>
        /// These four return the field dictionaries themselves, not copies. Any change a caller
        /// makes alters which types this presenter generates.
        /// </summary>
        internal IDictionary<ResultsDailyGraphDataType, ResultsDailyGraphDataType> GetDailyGraphDataTypesForRoom() => _roomCheckBoxDictionary;
        
        internal IDictionary<ResultsDailyGraphDataType, ResultsDailyGraphDataType> GetDailyGraphDataTypesForDistributionNet() => _distributionCheckBoxDictionary;
        
        internal IDictionary<ResultsDailyGraphDataType, ResultsDailyGraphDataType> GetDailyGraphDataTypesForAhu() => _ahuCheckBoxDictionary;

        internal IDictionary<ResultsDailyGraphDataType, ResultsDailyGraphDataType> GetDailyGraphDataTypesForBuilding() => _buildingCheckBoxDictionary;

        #region Chart Lines For Room

        /// <summary>
        /// One line per enabled room type, all for the single selected Room, each in its fixed type
        /// color.
        /// </summary>
        private void GenerateRoomChartLines(string variantKey) {
            foreach (ResultsDailyGraphDataType dailyGraphDataType in _roomCheckBoxDictionary.Keys) { // We generate the chart lines only for the room values the user wants to see.
                if (IsDailyGraphDataTypeEnabled(dailyGraphDataType)) {
                    string label = GenerateChartLineLabel(dailyGraphDataType, variantKey);
                    Color color = GetDailyGraphDataTypeColor(dailyGraphDataType);
                    GenerateRoomChartLine(Room, dailyGraphDataType, variantKey, label, color);
                }
            }
        }

        /// <summary>
        /// One line per room that has an assigned color, all showing RoomResultSelected. The label
        /// is the room's name plus the variant suffix.
        /// </summary>
        private void GenerateRoomResultChartLines(string variantKey) {
            foreach (Room room in _allRoomResults[variantKey].Select(x => x.Item1)) { // We generate the chart lines for all rooms that have enabled checkboxes in the Room List.
                if (TryGetRoomColor(room, out var color)) {
                    string label = GenerateChartLineLabel(room.ToString(), variantKey);
                    GenerateRoomChartLine(room, RoomResultSelected, variantKey, label, color);
                }
            }
        }

        /// <summary>
        /// Outside temperature is read from the building results. Supply air temperature is read
        /// from the AHU that serves the room in that variant. All other types come from the room's
        /// own results. When the room has no air handling unit, the group passed on is null.
        /// </summary>
        private void GenerateRoomChartLine(Room room, ResultsDailyGraphDataType dataType, string variantKey, string label, Color color) {
            switch (dataType) {
                case ResultsDailyGraphDataType.OutsideTemperature:
                    GenerateBuildingChartLine(dataType, variantKey, label, color);
                    break;
                case ResultsDailyGraphDataType.SupplyAirTemperature:
                    Group ahu = GetAhuGroup(room, variantKey);
                    GenerateAhuDataTypeChartLine(ahu, dataType, variantKey, label, color);
                    break;
                default:
                    GenerateRoomDataTypeChartLine(room, dataType, variantKey, label, color);
                    break;
            }
        }

        #endregion

        #region Chart Lines For Distribution Net

        /// <summary>
        /// One line per enabled distribution type for the selected DistributionNet, each in its
        /// fixed type color.
        /// </summary>
        private void GenerateDistributionChartLines(string variantKey) {
            foreach (ResultsDailyGraphDataType dailyGraphDataType in _distributionCheckBoxDictionary.Keys) {
                if (IsDailyGraphDataTypeEnabled(dailyGraphDataType)) {
                    string label = GenerateChartLineLabel(dailyGraphDataType, variantKey);
                    Color color = _chartColors[dailyGraphDataType];
                    GenerateDistributionChartLine(DistributionNet, dailyGraphDataType, variantKey, label, color);
                }
            }
        }

        /// <summary>
        /// Outside temperature always comes from the central system results, whichever net is
        /// selected.
        /// </summary>
        private void GenerateDistributionChartLine(Group distribution, ResultsDailyGraphDataType dataType, string variantKey, string label, Color color) {
            if (dataType == ResultsDailyGraphDataType.OutsideTemperature) {
                GenerateBuildingChartLine(dataType, variantKey, label, color);
            }
            else {
                GenerateDistributionDataTypeChartLine(distribution, dataType, variantKey, label, color);
            }
        }

        /// <summary>
        /// SingleOrDefault throws InvalidOperationException if two entries share the group. No line
        /// is drawn when the group has no results. The switch sits inside the loop, so an
        /// unsupported type throws only when the time range yields at least one hour. The end
        /// passed is GetEndDate plus one hour.
        /// </summary>
        private void GenerateDistributionDataTypeChartLine(Group group, ResultsDailyGraphDataType dataType, string variantKey, string label, Color color) {
            DetailedDistributionNetResults detailedDistributionNetResults = _allDistributionNetResults[variantKey].SingleOrDefault(x => x.Item1 == group)?.Item2;
            if (detailedDistributionNetResults != null) {
                IDictionary<DateTime, double> hourValues = new Dictionary<DateTime, double>();
                
                foreach (KeyValuePair<DateTime, HourlyDistributionNetResults> keyValuePair in detailedDistributionNetResults.GetHourlyResultsByTimeRange(GetStartDate(), GetEndDate().AddHours(1))) {
                    switch (dataType) {
                        case ResultsDailyGraphDataType.WaterTemperature:
                            hourValues.Add(keyValuePair.Key, keyValuePair.Value.SupplyWaterTemperature.Value);
                            break;
                        case ResultsDailyGraphDataType.DesiredWaterTemperature:
                            hourValues.Add(keyValuePair.Key, keyValuePair.Value.SupplyWaterTemperatureCurve.Value);
                            break;
                        case ResultsDailyGraphDataType.ReturnWaterTemperature:
                            hourValues.Add(keyValuePair.Key, keyValuePair.Value.ReturnWaterTemperature.Value);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("dataType");
                    }
                }

                // The final flag tells the view whether the line belongs to the basic variant or
                // the comparison.
                View.CreateChartLine(hourValues, label, color, _chartLayerTypes[dataType], variantKey == BasicVariantKey);
            }
        }

        /// <summary>
        /// One line per distribution net with an assigned color, all showing
        /// DistributionNetResultSelected and labelled with the net's Name.
        /// </summary>
        private void GenerateDistributionResultChartLines(string variantKey) {
            foreach (Group distributionNet in _allDistributionNetResults[variantKey].Select(x => x.Item1)) {
                if (TryGetDistributionNetColor(distributionNet, out var color)) {
                    string label = GenerateChartLineLabel(distributionNet.Name, variantKey);
                    GenerateDistributionChartLine(distributionNet, DistributionNetResultSelected, variantKey, label, color);
                }
            }
        }

        #endregion

        #region Chart Lines For Ahu

        /// <summary>
        /// One line per enabled AHU type for the selected Ahu group, each in its fixed type color.
        /// </summary>
        private void GenerateAhuChartLines(string variantKey) {
            foreach (ResultsDailyGraphDataType dailyGraphDataType in _ahuCheckBoxDictionary.Keys) {
                if (IsDailyGraphDataTypeEnabled(dailyGraphDataType)) {
                    string label = GenerateChartLineLabel(dailyGraphDataType, variantKey);
                    Color color = _chartColors[dailyGraphDataType];
                    GenerateAhuChartLine(Ahu, dailyGraphDataType, variantKey, label, color);
                }
            }
        }

        /// <summary>
        /// One line per AHU group with an assigned color, all showing AhuResultSelected and
        /// labelled with the group's Name.
        /// </summary>
        private void GenerateAhuResultChartLines(string variantKey) {
            foreach (Group ahu in _allAhuResults[variantKey].Select(x => x.Item1)) {
                if (TryGetAhuColor(ahu, out var color)) {
                    string label = GenerateChartLineLabel(ahu.Name, variantKey);
                    GenerateAhuChartLine(ahu, AhuResultSelected, variantKey, label, color);
                }
            }
        }

        /// <summary>
        /// Outside temperature is routed to the building results. Every other type is read from the
        /// given AHU group.
        /// </summary>
        private void GenerateAhuChartLine(Group ahu, ResultsDailyGraphDataType dataType, string variantKey, string label, Color color) {
            if (dataType == ResultsDailyGraphDataType.OutsideTemperature) {
                GenerateBuildingChartLine(dataType, variantKey, label, color);
            }
            else {
                GenerateAhuDataTypeChartLine(ahu, dataType, variantKey, label, color);
            }
        }

        #endregion

        #region Chart Lines For Building

        /// <summary>
        /// One line per enabled building type, all read from the central system results.
        /// </summary>
        private void GenerateBuildingChartLines(string variantKey) {
            foreach (ResultsDailyGraphDataType dailyGraphDataType in _buildingCheckBoxDictionary.Keys) {
                if (IsDailyGraphDataTypeEnabled(dailyGraphDataType)) {
                    string label = GenerateChartLineLabel(dailyGraphDataType, variantKey);
                    Color color = _chartColors[dailyGraphDataType];
                    GenerateBuildingChartLine(dailyGraphDataType, variantKey, label, color);
                }
            }
        }

        /// <summary>
        /// Has no null check on _centralSystemResults[variantKey]. It is reached only from paths
        /// that UpdateData enters after VariantHasNecessaryData passed for that key. Total cooling
        /// and total heating come from computed getters instead of stored fields. Unsupported types
        /// throw ArgumentOutOfRangeException inside the loop.
        /// </summary>
        private void GenerateBuildingChartLine(ResultsDailyGraphDataType dataType, string variantKey, string label, Color color) {
            IDictionary<DateTime, double> hourValues = new Dictionary<DateTime, double>();

            foreach (KeyValuePair<DateTime, HourlyCentralSystemResults> vkp in _centralSystemResults[variantKey].GetHourlyResultsByTimeRange(GetStartDate(), GetEndDate().AddHours(1))) {
                switch (dataType) {
                    case ResultsDailyGraphDataType.OutsideTemperature:
                        hourValues.Add(vkp.Key, vkp.Value.OutsideAirTemperature.Value);
                        break;
                    case ResultsDailyGraphDataType.CentralCooling:
                        hourValues.Add(vkp.Key, vkp.Value.ColdSupplyCentral.Value);
                        break;
                    case ResultsDailyGraphDataType.LocalCooling:
                        hourValues.Add(vkp.Key, vkp.Value.ColdSupplyLocal.Value);
                        break;
                    case ResultsDailyGraphDataType.TotalCooling:
                        hourValues.Add(vkp.Key, vkp.Value.GetColdSupplyTotal().Value);
                        break;
                    case ResultsDailyGraphDataType.CentralHeating:
                        hourValues.Add(vkp.Key, vkp.Value.HeatSupplyCentral.Value);
                        break;
                    case ResultsDailyGraphDataType.LocalHeating:
                        hourValues.Add(vkp.Key, vkp.Value.HeatSupplyLocal.Value);
                        break;
                    case ResultsDailyGraphDataType.TotalHeating:
                        hourValues.Add(vkp.Key, vkp.Value.GetHeatSupplyTotal().Value);
                        break;
                    case ResultsDailyGraphDataType.SolarEnergyGenerated:
                        hourValues.Add(vkp.Key, vkp.Value.SolarEnergyGenerated.Value);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("dataType");
                }
            }

            bool isResultsBasicValue = variantKey == BasicVariantKey;
            View.CreateChartLine(hourValues, label, color, _chartLayerTypes[dataType], isResultsBasicValue);
        }

        #endregion

        #region Chart Lines For Ahu

        /// <summary>
        /// Two-step lookup: from the room to the air handling unit of its actual emission in that
        /// variant, then from that unit to its group.
        /// </summary>
        private Group GetAhuGroup(Room room, string variantKey) {
            Ahu ahu = GetAhu(room, variantKey);
            return GetAhuGroup(ahu);
        }

        /// <summary>
        /// Matches the group whose TagGuid equals the unit's ObjectId. Groups are taken from the
        /// groups facade for all variants alike. Returns null when there is no unit or no matching
        /// group.
        /// </summary>
        private Group GetAhuGroup(Ahu ahu) {
            return ahu != null ? _groupsFacade.GetGroups<Gardavik.Elements.PluginHost.HostPluginModule.AhuGroupDefinition>().FirstOrDefault(x => x.TagGuid == ahu.ObjectId) : null;
        }

        /// <summary>
        /// For the comparison slot with no comparison variant set, null is returned instead of
        /// calling GetActualEmission.
        /// </summary>
        private Ahu GetAhu(Room room, string variantKey) {
            switch (variantKey) {
                case BasicVariantKey:
                    return room.GetActualEmission(_variant).AirHandlingUnit;
                case ComparisonVariantKey:
                    return _comparisonVariant != null ? room.GetActualEmission(_comparisonVariant).AirHandlingUnit : (Ahu)null;
                default:
                    throw new ArgumentOutOfRangeException("variantKey");
            }
        }

        /// <summary>
        /// Covers every AHU checkbox type, plus the supply air temperature requested from the room
        /// level. The totals come from GetHeatSupply and GetColdSupply. As with the other
        /// generators, an unknown type throws only once an hour is read, and a group without
        /// results draws nothing.
        /// </summary>
        private void GenerateAhuDataTypeChartLine(Group group, ResultsDailyGraphDataType dataType, string variantKey, string label, Color color) {
            DetailedAhuResults detailedAhuResults = _allAhuResults[variantKey].SingleOrDefault(x => x.Item1 == group)?.Item2;

            if (detailedAhuResults != null) {
                IDictionary<DateTime, double> hourValues = new Dictionary<DateTime, double>();
                foreach (KeyValuePair<DateTime, HourlyAhuResults> vkp in detailedAhuResults.GetHourlyResultsByTimeRange(GetStartDate(), GetEndDate().AddHours(1))) {
                    switch (dataType) {
                        case ResultsDailyGraphDataType.SupplyAirTemperature:
                            hourValues.Add(vkp.Key, vkp.Value.SupplyAirTemperature.Value);
                            break;
                        case ResultsDailyGraphDataType.SupplyAirTemperatureCurve:
                            hourValues.Add(vkp.Key, vkp.Value.SupplyAirTemperatureCurve.Value);
                            break;
                        case ResultsDailyGraphDataType.ReturnAirTemperature:
                            hourValues.Add(vkp.Key, vkp.Value.ReturnAirTemperature.Value);
                            break;
                        case ResultsDailyGraphDataType.TotalEnergyHeating:
                            hourValues.Add(vkp.Key, vkp.Value.GetHeatSupply().Value);
                            break;
                        case ResultsDailyGraphDataType.HeatingCoilHeatSupply:
                            hourValues.Add(vkp.Key, vkp.Value.HeatingCoilHeatSupply.Value);
                            break;
                        case ResultsDailyGraphDataType.HumidifierHeatSupply:
                            hourValues.Add(vkp.Key, vkp.Value.HumidifierHeatSupply.Value);
                            break;
                        case ResultsDailyGraphDataType.DehumidifierHeatSupply:
                            hourValues.Add(vkp.Key, vkp.Value.DehumidifierHeatSupply.Value);
                            break;
                        case ResultsDailyGraphDataType.TotalEnergyCooling:
                            hourValues.Add(vkp.Key, vkp.Value.GetColdSupply().Value);
                            break;
                        case ResultsDailyGraphDataType.CoolingCoilColdSupplySensible:
                            hourValues.Add(vkp.Key, vkp.Value.CoolingCoilColdSupplySensible.Value);
                            break;
                        case ResultsDailyGraphDataType.CoolingCoilColdSupplyLatent:
                            hourValues.Add(vkp.Key, vkp.Value.CoolingCoilColdSupplyLatent.Value);
                            break;
                        case ResultsDailyGraphDataType.DehumidifierColdSupplySensible:
                            hourValues.Add(vkp.Key, vkp.Value.DehumidifierColdSupplySensible.Value);
                            break;
                        case ResultsDailyGraphDataType.DehumidifierColdSupplyLatent:
                            hourValues.Add(vkp.Key, vkp.Value.DehumidifierColdSupplyLatent.Value);
                            break;
                        case ResultsDailyGraphDataType.TotalFanEnergy:
                            hourValues.Add(vkp.Key, vkp.Value.FanEnergy.Value);
                            break;
                        case ResultsDailyGraphDataType.FanEnergySupply:
                            hourValues.Add(vkp.Key, vkp.Value.FanEnergySupply.Value);
                            break;
                        case ResultsDailyGraphDataType.FanEnergyDrain:
                            hourValues.Add(vkp.Key, vkp.Value.FanEnergyDrain.Value);
                            break;
                        case ResultsDailyGraphDataType.AbsoluteHumidityBeforeAhu:
                            hourValues.Add(vkp.Key, vkp.Value.AbsoluteHumidityBeforeAhu.Value);
                            break;
                        case ResultsDailyGraphDataType.AbsoluteHumidityAfterAhu:
                            hourValues.Add(vkp.Key, vkp.Value.AbsoluteHumidityAfterAhu.Value);
                            break;
                        case ResultsDailyGraphDataType.MechanicalSupplyVentilation:
                            hourValues.Add(vkp.Key, vkp.Value.MechanicalSupplyFlowRate.Value);
                            break;
                        case ResultsDailyGraphDataType.MechanicalExhaustVentilation:
                            hourValues.Add(vkp.Key, vkp.Value.MechanicalExhaustFlowRate.Value);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("dataType");
                    }
                }

                View.CreateChartLine(hourValues, label, color, _chartLayerTypes[dataType], variantKey == BasicVariantKey);
            }
        }

        #endregion

        #region Chart Lines For Room

        /// <summary>
        /// Covers every room checkbox type except outside and supply air temperature, which
        /// GenerateRoomChartLine routes elsewhere. The PCM values are added as they are, without
        /// .Value. SingleOrDefault throws if a room appears twice in the slot's array.
        /// </summary>
        private void GenerateRoomDataTypeChartLine(Room room, ResultsDailyGraphDataType dataType, string variantKey, string label, Color color) {
            DetailedRoomResults detailedRoomResults = _allRoomResults[variantKey].SingleOrDefault(x => x.Item1 == room)?.Item2;
            if (detailedRoomResults != null) {
                IDictionary<DateTime, double> hourValues = new Dictionary<DateTime, double>();
                foreach (KeyValuePair<DateTime, HourlyRoomResults> vkp in detailedRoomResults.GetHourlyResultsByTimeRange(GetStartDate(), GetEndDate().AddHours(1))) {
                    switch (dataType) {
                        case ResultsDailyGraphDataType.AirTemperature:
                            hourValues.Add(vkp.Key, vkp.Value.IndoorAirTemperature.Value);
                            break;
                        case ResultsDailyGraphDataType.ComfortTemperature:
                            hourValues.Add(vkp.Key, vkp.Value.ComfortTemperature.Value);
                            break;
                        case ResultsDailyGraphDataType.FloorTemperature:
                            hourValues.Add(vkp.Key, vkp.Value.FloorTemperature.Value);
                            break;
                        case ResultsDailyGraphDataType.LocalCoolingDevices:
                            hourValues.Add(vkp.Key, vkp.Value.GetLocalDevicesColdSupply().Value);
                            break;
                        case ResultsDailyGraphDataType.LocalCoolingDevice1:
                            hourValues.Add(vkp.Key, vkp.Value.LocalDevice1ColdSupply.Value);
                            break;
                        case ResultsDailyGraphDataType.LocalCoolingDevice2:
                            hourValues.Add(vkp.Key, vkp.Value.LocalDevice2ColdSupply.Value);
                            break;
                        case ResultsDailyGraphDataType.LocalHeatingDevices:
                            hourValues.Add(vkp.Key, vkp.Value.GetLocalDevicesHeatSupply().Value);
                            break;
                        case ResultsDailyGraphDataType.LocalHeatingDevice1:
                            hourValues.Add(vkp.Key, vkp.Value.LocalDevice1HeatSupply.Value);
                            break;
                        case ResultsDailyGraphDataType.LocalHeatingDevice2:
                            hourValues.Add(vkp.Key, vkp.Value.LocalDevice2HeatSupply.Value);
                            break;
                        case ResultsDailyGraphDataType.SolarGain:
                            hourValues.Add(vkp.Key, vkp.Value.SolarGain.Value);
                            break;
                        case ResultsDailyGraphDataType.InternalHeatingLoad:
                            hourValues.Add(vkp.Key, vkp.Value.InternalHeatGain.Value);
                            break;
                        case ResultsDailyGraphDataType.InternalHeatingLoadPersons:
                            hourValues.Add(vkp.Key, vkp.Value.InternalHeatGainPersons.Value);
                            break;
                        case ResultsDailyGraphDataType.InternalHeatingLoadDevices:
                            hourValues.Add(vkp.Key, vkp.Value.InternalHeatGainDevices.Value);
                            break;
                        case ResultsDailyGraphDataType.InternalHeatingLoadLighting:
                            hourValues.Add(vkp.Key, vkp.Value.InternalHeatGainLighting.Value);
                            break;
                        case ResultsDailyGraphDataType.CentralHeatingSupply:
                            hourValues.Add(vkp.Key, vkp.Value.SupplyAirHeatSupply.Value);
                            break;
                        case ResultsDailyGraphDataType.CentralCoolingSupply:
                            hourValues.Add(vkp.Key, vkp.Value.SupplyAirColdSupply.Value);
                            break;
                        case ResultsDailyGraphDataType.RelativeAirHumidity:
                            hourValues.Add(vkp.Key, vkp.Value.RelativeAirHumidity.Value);
                            break;
                        case ResultsDailyGraphDataType.Co2Concentration:
                            hourValues.Add(vkp.Key, vkp.Value.Co2Concentration.Value);
                            break;
                        case ResultsDailyGraphDataType.Blinds:
                            // Blinds are boolean and plotted as 1 or 0, matching the 0 to 1
                            // OnOff axis.
                            hourValues.Add(vkp.Key, vkp.Value.Blinds ? 1 : 0);
                            break;
                        case ResultsDailyGraphDataType.Pmv:
                            hourValues.Add(vkp.Key, vkp.Value.Pmv.Value);
                            break;
                        case ResultsDailyGraphDataType.NaturalVentilationSupplyFlowRate:
                            hourValues.Add(vkp.Key, vkp.Value.NaturalVentilationSupplyFlowRate.Value);
                            break;
                        case ResultsDailyGraphDataType.MechanicalSupplyVentilation:
                            hourValues.Add(vkp.Key, vkp.Value.MechanicalSupplyVentilation.Value);
                            break;
                        case ResultsDailyGraphDataType.MechanicalExhaustVentilation:
                            hourValues.Add(vkp.Key, vkp.Value.MechanicalExhaustVentilation.Value);
                            break;
                        case ResultsDailyGraphDataType.HeatEmissionByPcm:
                            hourValues.Add(vkp.Key, vkp.Value.HeatEmissionByPcm);
                            break;
                        case ResultsDailyGraphDataType.HeatAbsorptionByPcm:
                            hourValues.Add(vkp.Key, vkp.Value.HeatAbsorptionByPcm);
                            break;
                        case ResultsDailyGraphDataType.MoltenPcmPercentage:
                            hourValues.Add(vkp.Key, vkp.Value.MoltenPcmPercentage);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("dataType");
                    }
                }

                View.CreateChartLine(hourValues, label, color, _chartLayerTypes[dataType], variantKey == BasicVariantKey);
            }
        }

        #endregion

        #region Chart Lines Generic Methods

        /// <summary>
        /// The window starts one hour after the calendar date, or after the minimum date when none
        /// is set. For example, a date at midnight gives a first hour of 01:00. With no data and no
        /// date, this is DateTime.MinValue plus one hour.
        /// </summary>
        private DateTime GetStartDate() {
            DateTime startDate = CalendarDate ?? GetMinimumDate();
            return startDate.AddHours(1);
        }

        /// <summary>
        /// The window length follows Period and ends one hour before the next period would begin.
        /// For example, a Day starting at 01:00 ends at 00:00 the next day, which is 24 hourly
        /// points. Week, Month and Year add 7 days, one month or one year in the same way. The
        /// result is then capped by LimitToCalculationPeriod, and an unknown Period throws.
        /// </summary>
        private DateTime GetEndDate() {
            DateTime endDate = GetStartDate();
            switch (Period) {
                case ResultsPeriodType.Day:
                    endDate = endDate.AddDays(1).AddHours(-1);
                    break;
                case ResultsPeriodType.Week:
                    endDate = endDate.AddDays(7).AddHours(-1);
                    break;
                case ResultsPeriodType.Month:
                    endDate = endDate.AddMonths(1).AddHours(-1);
                    break;
                case ResultsPeriodType.Year:
                    endDate = endDate.AddYears(1).AddHours(-1);
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, Period));
            }
            return LimitToCalculationPeriod(endDate);
        }

        /// <summary>
        /// The cap is one day after the maximum date of the basic results. If no maximum date is
        /// known, DateTime.MaxValue is used, so no cap applies.
        /// </summary>
        private DateTime LimitToCalculationPeriod(DateTime date) {
            DateTime limitDate = _maximumDate?.AddDays(1) ?? DateTime.MaxValue;
            return date > limitDate ? limitDate : date;
        }

        /// <summary>
        /// Uses the enum's display name as the base of the label before the variant suffix is
        /// added.
        /// </summary>
        private string GenerateChartLineLabel(ResultsDailyGraphDataType dailyGraphDataType, string variantKey) {
            return GenerateChartLineLabel(dailyGraphDataType.GetDisplayName(), variantKey);
        }

        /// <summary>
        /// The suffix is added whenever a comparison variant is set, even to lines of the basic
        /// slot. The basic name is read from _dataFacade.CurrentVariant rather than _variant. For
        /// example, "Air temperature" becomes "Air temperature (name of variant)".
        /// </summary>
        private string GenerateChartLineLabel(string name, string variantKey) {
            string label = name;
            if (_comparisonVariant != null) { // si hay comparacion, la leyenda serĂˇ "<Tipo de grafico> (Nombre de variante)"
                string variantName = variantKey == BasicVariantKey ? _dataFacade.CurrentVariant.Name : _comparisonVariant.Name;
                label += " (" + variantName + ")";
            }
            return label;
        }

        #endregion

        /// <summary>
        /// Always clears the chart first, so the view ends up empty when the basic variant lacks
        /// data. The two flags ask the owning results presenter to refresh its distribution net and
        /// AHU data before drawing. Basic lines are generated before comparison lines, and the
        /// comparison is drawn only when both slots pass the data check.
        /// </summary>
        internal virtual void UpdateData(bool reloadDistributionNetData = false, bool reloadAhuData = false) {
            View.ClearChartLines();
            if (reloadDistributionNetData) {
                UpdateDistributionNetData();
            }

            if (reloadAhuData) {
                UpdateAhuData();
            }

            if (VariantHasNecessaryData(BasicVariantKey)) {
                GenerateVariantGraphData(BasicVariantKey);
                if (VariantHasNecessaryData(ComparisonVariantKey)) {
                    GenerateVariantGraphData(ComparisonVariantKey);
                }       
            }
        }
        
        /// <summary>
        /// Does nothing when no results presenter was passed to the constructor.
        /// </summary>
        private void UpdateDistributionNetData() {
            _resultsDailyGraphPresenter?.UpdateDistributionNetData();
        }

        /// <summary>
        /// Like UpdateDistributionNetData, skipped silently when there is no results presenter.
        /// </summary>
        private void UpdateAhuData() {
            _resultsDailyGraphPresenter?.UpdateAhuData();
        }

        #endregion
    }
}
