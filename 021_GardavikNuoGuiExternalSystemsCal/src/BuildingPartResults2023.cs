/*
 * Holds heat-loss results for one building part. Area and thermal bridge heat conduction are
 * stored directly, and a dictionary holds per-room results keyed by room id. Init binds the
 * instance to its BuildingPart and to the room, if any, found in the view's data container
 * context. The per-room display properties then read the entry for that room; envelope parts fall
 * back to the first entry, and anything else gives null. Serialization writes a version number,
 * and loading accepts version 1, which had no per-room dictionary, and version 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// A data container for aggregated values and values that need extensive calculation,
    /// but are needed in other calculations.
    /// </summary>
    [Serializable]
    public class BuildingPartResults2023 : ISerializable, INativeAccess
    {
        /// <summary>
        /// GetObjectData writes this number on every save, and the deserialization constructor
        /// branches on the stored value, so raising it needs a matching load path.
        /// </summary>
        private const int LatestVersion = 2;

        private readonly int _version;

        /// <summary>
        /// Used as the null text in the display attributes, and returned by
        /// ConvertUEquivalentValueToText when no room is available.
        /// </summary>
        private const string NullDisplayText = "---";

        /// <summary>
        /// These are custom numeric format patterns: "0" shows no decimals and each extra zero adds
        /// one decimal place, so 3.456 shown with "0.00" becomes "3.46".
        /// </summary>
        private const string NumberWithoutPrecision = "0";
        private const string NumberWithPrecisionOne = "0.0";
        private const string NumberWithPrecisionTwo = "0.00";
        private const string NumberWithPrecisionThree = "0.000";

        /// <summary>
        /// The building part, the view room and the availability flag are not serialized; after
        /// loading they stay unset until Init runs.
        /// </summary>
        [NonSerialized]
        private BuildingPart _buildingPart;

        [NonSerialized]
        private bool _roomIsAvailable;

        [NonSerialized]
        private Room _room;

        /// <summary>
        /// Only these three fields are persisted, under keys taken from their nameof names.
        /// </summary>
        private Gardavik.NuoGui.DomainModel.QuantityTypeModel.Area _area;
        private HeatConduction? _thermalBridgeHeatConduction;
        private Dictionary<Guid, BuildingPartResultsPerRoom2023> _buildingPartPerRoomResults;

        /// <summary>
        /// Constructs an output data containing default inner values.
        /// </summary>
        public BuildingPartResults2023() : base()
        {
            // A new instance starts with an empty per-room map, so AddResultsPerRoom and the
            // lookups work without deserialization.
            _buildingPartPerRoomResults = new Dictionary<Guid, BuildingPartResultsPerRoom2023>();
        }

        /// <summary>
        /// A deserialization constructor, that must be available when inheriting 
        /// from <see cref="ISerializable"/> interface.
        /// </summary>
        /// <param name="info">The serialization information.</param>
        /// <param name="context">The streaming context; not used.</param>
        protected BuildingPartResults2023(SerializationInfo info, StreamingContext context) : base()
        {
            // If the stored number is neither 1 nor LatestVersion, no case matches and the
            // persisted fields keep their default values.
            this._version = info.GetInt32(nameof(_version));

            switch (this._version)
            {
                case 1:
                    ConvertFromVersionOneToLatestVersion(info);
                    break;

                case LatestVersion:
                    LoadLatestVersion(info);
                    break;
            }
        }

        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            _area = info.GetBackingFieldValue<Gardavik.NuoGui.DomainModel.QuantityTypeModel.Area>(nameof(_area));
            // Version 1 data carried no per-room results, so an empty dictionary is created
            // instead of being read.
            _buildingPartPerRoomResults = new Dictionary<Guid, BuildingPartResultsPerRoom2023>();
            _thermalBridgeHeatConduction = info.GetBackingFieldValue<HeatConduction?>(nameof(_thermalBridgeHeatConduction));
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            _area = info.GetBackingFieldValue<Gardavik.NuoGui.DomainModel.QuantityTypeModel.Area>(nameof(_area));
            // Version 2 also restores the per-room dictionary, using the same key name that
            // GetObjectData writes.
            _buildingPartPerRoomResults = info.GetBackingFieldValue<Dictionary<Guid, BuildingPartResultsPerRoom2023>>(nameof(_buildingPartPerRoomResults));
            _thermalBridgeHeatConduction = info.GetBackingFieldValue<HeatConduction?>(nameof(_thermalBridgeHeatConduction));
        }

        /// <summary>
        /// Gets the serialization information for serializing this.
        /// </summary>
        /// <param name="info">The serialization information.</param>
        /// <param name="context">The streaming context; not used.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Always store data as the latest version format.
            info.AddValue(nameof(_version), LatestVersion);
            // The keys come from nameof, so renaming one of these fields changes the stored key
            // and existing data would no longer be found under it.
            info.AddBackingFieldValue(nameof(_area), _area);
            info.AddBackingFieldValue(nameof(_buildingPartPerRoomResults), _buildingPartPerRoomResults);
            info.AddBackingFieldValue(nameof(_thermalBridgeHeatConduction), _thermalBridgeHeatConduction);
        }

        /// <summary>
        /// Stores the data container and variant to be read when reading from this out data.
        /// </summary>
        /// <param name="dataContainer">The data container of the data.</param>
        /// <param name="dataContainerContext">Additional data container information not on the data container itself.</param>
        /// <param name="variant">The variant of the data.</param>
        /// <exception cref="T:System.ArgumentException">Throws if data container is not <see cref="T:Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPart" /></exception>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // The building part is bound only on the first call; later calls keep it and ignore
            // the container passed in.
            if (_buildingPart == null)
            {
                if (dataContainer is BuildingPart building) {
                    _buildingPart = building;
                }
                else {
                    // Reached only when no building part is bound yet and the container is not a
                    // BuildingPart.
                    throw new ArgumentException(Resources.DataContainerIsNotBuildingPart, nameof(dataContainer));
                }
            }

            // The room lookup runs on every call, so the per-room getters follow the room of the
            // view most recently passed in.
            _roomIsAvailable = TryGetRoomOfView(dataContainerContext, out _room);
        }

        private static bool TryGetRoomOfView(DataContainerContext dataContainerContext, out Room room)
        {
            // A null context ends the null-conditional chain with a null room and false; the
            // direct cast throws if the wrapped container is not a Room.
            var temporaryModuleRoom = dataContainerContext?.GetLastDataContainer<Gardavik.Elements.PluginHost.ModuleRoom>();
            room = (Room) temporaryModuleRoom?.WrappedDataContainer;
            return room != null;
        }

        /// <summary>
        /// This is a plain stored value, independent of the per-room map, and it is shown with two
        /// decimals.
        /// </summary>
        [Display(Name = "AreaCaption", ShortName = "AreaShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [MemberDisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText, ColumnWidth = 1.2, ColumnWidthUnit = TypographyWidthUnit.EM)]
        public Gardavik.NuoGui.DomainModel.QuantityTypeModel.Area Area
        {
            get => this._area;
            set => this._area = value;
        }

        /// <summary>
        /// Like the other per-room getters, this returns null whenever the private
        /// TryGetResultsPerRoom selects no entry.
        /// </summary>
        [Display(Name = "CzValueCaption", ShortName = "CzValueShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText, ColumnWidth = 1.1, ColumnWidthUnit = TypographyWidthUnit.EM)]
        public double? CzValue
        {
            get
            {
                if (!TryGetResultsPerRoom(out var results))
                {
                    return null;
                }

                return results.CzValue;
            }
        }

        /// <summary>
        /// Display goes through a conversion method instead of a format string, so a missing value
        /// can show a different text depending on whether a room was found.
        /// </summary>
        [Display(Name = "UEquivalentValueCaption", ShortName = "UEquivalentValueShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)")]
        [DisplayValue(ConversionMethodName = nameof(ConvertUEquivalentValueToText))]
        [MemberDisplayFormat(ColumnWidth = 1.9, ColumnWidthUnit = TypographyWidthUnit.EM)]
        public HeatConduction? UEquivalentValue
        {
            get
            {
                if (!TryGetResultsPerRoom(out var results))
                {
                    return null;
                }

                return results.UEquivalentValue;
            }
        }

        /// <summary>
        /// A null value with an available room returns the BuildingPartIsVirtual resource text;
        /// without a room it returns the same dash text the other columns use.
        /// </summary>
        private string ConvertUEquivalentValueToText()
        {
            if (UEquivalentValue is null)
            {
                return _roomIsAvailable
                    ? Resources.BuildingPartIsVirtual
                    : NullDisplayText;
            }

            // The inner Value unwraps the quantity to its number, which is formatted with the
            // two-decimal resource pattern.
            return string.Format(Resources.DoubleWithPrecisionTwoFormat, UEquivalentValue.Value.Value);
        }

        [Display(Name = "ThermalBridgeHeatConductionCaption", ShortName = "ThermalBridgeHeatConductionShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)")]
        [MemberDisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText, ColumnWidth = 1.9, ColumnWidthUnit = TypographyWidthUnit.EM)]
        public HeatConduction? ThermalBridgeHeatConduction
        {
            get => _thermalBridgeHeatConduction;
            set => _thermalBridgeHeatConduction = value;
        }

        /// <summary>
        /// Retrieves the results to the given room if present, otherwise it returns false.
        /// </summary>
        /// <param name="roomId">The Room Id for which the results should be retrieved.</param>
        /// <param name="results">Out parameter for the results.</param>
        public bool TryGetResultsPerRoom(Guid roomId, out BuildingPartResultsPerRoom2023 results)
        {
            return this._buildingPartPerRoomResults.TryGetValue(roomId, out results);
        }

        /// <summary>
        /// Adds the results for the given Room Id to this.
        /// </summary>
        /// <param name="roomId">The Room Id for which the results are for.</param>
        /// <param name="results">The results per room that should be added.</param>
        public void AddResultsPerRoom(Guid roomId, BuildingPartResultsPerRoom2023 results)
        {
            // Dictionary.Add throws when the room id already has an entry, so results can be added
            // only once per room.
            this._buildingPartPerRoomResults.Add(roomId, results);
        }

        [Visible(false, true)]
        [Display(Name = "AdjacentTemperatureCaption", ShortName = "AdjacentTemperatureShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = NumberWithPrecisionOne, NullDisplayText = NullDisplayText, ColumnWidth = 1.4, ColumnWidthUnit = TypographyWidthUnit.EM)]
        public AirTemperature? AdjacentTemperature
        {
            get
            {
                if (!TryGetResultsPerRoom(out var results))
                {
                    return null;
                }

                return results.AdjacentTemperature;
            }
        }

        [Visible(false, true)]
        [Display(Name = "TransmissionCaption", ShortName = "TransmissionShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = NumberWithoutPrecision, NullDisplayText = NullDisplayText, ColumnWidth = 1.4, ColumnWidthUnit = TypographyWidthUnit.EM)]
        public PowerInWatt? Transmission
        {
            get
            {
                if (!TryGetResultsPerRoom(out var results))
                {
                    return null;
                }

                return results.Transmission;
            }
        }

        [Visible(false, true)]
        [Display(Name = "TemperatureGradientCaption", ShortName = "TemperatureGradientShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "K")]
        [MemberDisplayFormat(DataFormatString = NumberWithPrecisionOne, NullDisplayText = NullDisplayText, ColumnWidth = 1.4, ColumnWidthUnit = TypographyWidthUnit.EM)]
        public AirTemperatureRise? TemperatureGradient
        {
            get
            {
                if (!TryGetResultsPerRoom(out var results))
                {
                    return null;
                }

                return results.TemperatureGradient;
            }
        }

        [Visible(false, true)]
        [Display(Name = "CorrectionFactorCaption", ShortName = "CorrectionFactorShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = NumberWithPrecisionThree, NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.EM)]
        public Factor? CorrectionFactor
        {
            get
            {
                if (!TryGetResultsPerRoom(out var results))
                {
                    return null;
                }

                return results.CorrectionFactor;
            }
        }

        /// <summary>
        /// Selects the per-room entry for display. The room bound by Init comes first. If that
        /// gives no entry, an envelope part with at least one entry uses the first one. Otherwise
        /// the result is null. For example, a non-envelope part with entries for rooms A and B,
        /// viewed from room C, yields null. Init must have bound _buildingPart before this runs,
        /// because the fallback reads IsEnvelopePart.
        /// </summary>
        private bool TryGetResultsPerRoom(out BuildingPartResultsPerRoom2023 results)
        {
            // _room is read only when _roomIsAvailable is true, so a view without a room never
            // touches a null room.
            if (_roomIsAvailable && _buildingPartPerRoomResults.TryGetValue(_room.ObjectId, out var roomResults))
            {
                results = roomResults;
            }
            else if (_buildingPart.IsEnvelopePart && _buildingPartPerRoomResults.Any())
            {
                // Logically the BuildingPart and Room are associated. In the case of an envelope, we are working at the 
                // building level and the "envelope room" is a disassociated object that has no reason to exist. To prevent
                // undefined behaviour we always display the values of the first BuildingPartResultsPerRoom
                results = _buildingPartPerRoomResults.First().Value;
            }
            else
            {
                results = null;
            }

            return results != null;
        }
    }
}
