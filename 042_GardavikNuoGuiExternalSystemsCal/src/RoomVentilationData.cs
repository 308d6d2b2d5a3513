/*
 * Holds per-room ventilation flow rates for building simulation. Each value is either an override
 * stored in this object or a room-derived value read from the room's actual ventilation in the
 * bound variant. Init binds the object to a Room and a variant. It must run before the
 * room-derived properties are read, because they dereference _room. Only the override switch and
 * the four nullable override fields are serialized, behind a version number. The input masks and
 * maximums for the numeric editors depend on the current unit. Merge copies differing values from
 * another object for the same room and then turns the override switch on.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using CsvHelper.Configuration.Attributes;
    using Elements.Common;
    using Elements.PluginHost;
    using Elements.PluginHost.SimplifiedInput;
    using NuoGui.DomainModel.Components.PluginFramework;
    using NuoGui.DomainModel.Interfaces;
    using NuoGui.DomainModel.Library.Attributes;
    using NuoGui.DomainModel.ProjectManagementModel;
    using NuoGui.DomainModel.ProjectModel;
    using NuoGui.DomainModel.ProjectModel.BuildingPartModel;
    using NuoGui.DomainModel.ProjectModel.VentilationModel;
    using Plugin.Framework;
    using ComponentModel.DataAnnotations;
    using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
    using VolumeType = Gardavik.NuoGui.DomainModel.ProjectModel.VolumeType;

    [Serializable]
    [DisplayColumnMultiple("ContainerTagNumber", false)]
    [DisplayColumnMultiple("ContainerName", false)]
    public class RoomVentilationData : EditableData<RoomVentilationData>, ISerializable, IRoomVentilationDataBuildingSimulation, INativeAccess
    {
        private const int LatestVersion = 1;
        /// <summary>
        /// Assigned only in the deserialization constructor, which always leaves it at
        /// LatestVersion; the parameterless constructor leaves it at 0.
        /// </summary>
        private readonly int _version;

        /// <summary>
        /// Merge treats two flow rates as equal below this absolute difference. For example, 1.0
        /// and 1.0000005 differ by 5e-7, so no value is copied.
        /// </summary>
        private const double Tolerance = 0.000001;

        /// <summary>
        /// Each mask pairs with the Max constant of the same suffix. For example, "nnnnn.nnn" has
        /// five places before the point and three after, the same shape as 99999.999.
        /// </summary>
        private const string MaskInput5P3D = "nnnnn.nnn";
        private const string MaskInput3P2D = "nnn.nn";
        private const string MaskInput2P6D = "nn.nnnnnn";

        private const double Max5P3D = 99999.999;
        private const double Max3P2D = 999.99;
        private const double Max2P6D = 99.999999;

        /// <summary>
        /// Set true only when Init binds a Room. TryGetField receives it on every value read.
        /// </summary>
        [NonSerialized] private bool _initCalled;
        /// <summary>
        /// These fields are not serialized. After deserialization the room and variant come back
        /// only through Init.
        /// </summary>
        [NonSerialized] private Room _room;
        [NonSerialized] private Variant _variant;

        [NonSerialized] private Guid? _containerObjectId;
        /// <summary>
        /// The override switch and the four values below are the persisted state.
        /// </summary>
        private bool _flowRateDataAreOverridden;
        private double? _flowRateDay;
        private double? _flowRateNight;
        private double? _flowRateConditional;
        private FlowRateUnit? _flowRateUnit;

        public RoomVentilationData() { }

        /// <summary>
        /// Only version 1 data is loaded. For any other stored version the fields keep their
        /// defaults of false and null, and _version is set to LatestVersion anyway.
        /// </summary>
        protected RoomVentilationData(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32(nameof(_version));
            if (_version == LatestVersion)
            {
                LoadLatestVersion(info);
            }
            _version = LatestVersion;
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            // The keys are nameof field names shared with GetObjectData, so renaming a field
            // changes the stored key and older data would no longer match.
            _flowRateDataAreOverridden = info.GetBackingFieldValue<bool>(nameof(_flowRateDataAreOverridden));
            _flowRateDay = info.GetBackingFieldValue<double?>(nameof(_flowRateDay));
            _flowRateNight = info.GetBackingFieldValue<double?>(nameof(_flowRateNight));
            _flowRateConditional = info.GetBackingFieldValue<double?>(nameof(_flowRateConditional));
            _flowRateUnit = info.GetBackingFieldValue<FlowRateUnit?>(nameof(_flowRateUnit));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The version is written with AddValue rather than the backing-field helper, matching
            // the GetInt32 read in the deserialization constructor.
            info.AddValue(nameof(_version), LatestVersion);
            info.AddBackingFieldValue(nameof(_flowRateDataAreOverridden), _flowRateDataAreOverridden);
            info.AddBackingFieldValue(nameof(_flowRateDay), _flowRateDay);
            info.AddBackingFieldValue(nameof(_flowRateNight), _flowRateNight);
            info.AddBackingFieldValue(nameof(_flowRateConditional), _flowRateConditional);
            info.AddBackingFieldValue(nameof(_flowRateUnit), _flowRateUnit);
        }

        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // A null variant falls back to the current variant of the current project version,
            // obtained from the service locator.
            _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

            // Only the first successful call binds a room. Later calls replace the variant but
            // keep the original room, and a non-Room container throws only while no room is bound.
            if (_room == null)
            {
                if (dataContainer is Room room)
                {
                    _room = room;
                    _initCalled = true;
                }
                else
                {
                    throw new ArgumentException(Properties.Resources.DataContainerIsNotRoom, nameof(dataContainer));
                }
            }
        }

        [Visible(false, false)]
        public Guid ContainerObjectId
        {
            // An explicitly set id is handed to GetField together with a fallback to the bound
            // room's ObjectId.
            get => GetField(_containerObjectId, () => _room.ObjectId);
            set => _containerObjectId = value;
        }

        [Visible(false, true)]
        [Display(Name = nameof(Properties.PublicResources.RoomTagNumberCaption), ResourceType = typeof(Properties.PublicResources))]
        [Optional]
        public string ContainerTagNumber => _room.TagNumber;

        [Visible(false, true)]
        [Display(Name = nameof(Properties.PublicResources.RoomNameCaption), ResourceType = typeof(Properties.PublicResources))]
        [Optional]
        public string ContainerName => _room.Name;

        /// <summary>
        /// This is the edit switch for the four flow properties below. Their editors name it as
        /// AssociatedEditSwitch, and each getter passes it to TryGetField with the stored value and
        /// a room-derived fallback.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(Properties.PublicResources.FlowRateDataAreOverriddenCaption), ResourceType = typeof(Properties.PublicResources))]
        [PropertyEdit(AllowEdit = true, IsEditSwitch = true)]
        [Ignore]
        public bool FlowRateDataAreOverridden
        {
            get => _flowRateDataAreOverridden;
            set => SetField(ref _flowRateDataAreOverridden, value);
        }

        [Visible(false, true)]
        [Display(Name = nameof(Properties.PublicResources.FlowRateDayCaption), ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(
            AllowEdit = true,
            AssociatedEditSwitch = nameof(FlowRateDataAreOverridden),
            DataInputMaskMethodName = nameof(GetFlowRateDataMaskInput),
            MinValueMethodName = nameof(GetFlowRateMinValue),
            MaxValueMethodName = nameof(GetFlowRateMaxValue))]
        [Optional]
        public double FlowRateDay
        {
            // Throws InvalidOperationException when TryGetField reports no value. Merge calls the
            // Try methods on the other object to avoid this.
            get => TryGetFlowRateDay(out var value) ? value : throw new InvalidOperationException();
            // Stores the override without changing FlowRateDataAreOverridden.
            set => SetField(ref _flowRateDay, value);
        }

        /// <summary>
        /// Reads FlowRateUnit, so it throws if no unit can be obtained. DeciMeter3PerSec gets the
        /// 3P2D mask, the Meter3PerSec group gets 2P6D and the other listed units get 5P3D. Any
        /// other unit throws with the value in the message.
        /// </summary>
        private string GetFlowRateDataMaskInput()
        {
            switch (FlowRateUnit)
            {
                case FlowRateUnit.DeciMeter3PerSec:
                    return MaskInput3P2D;
                case FlowRateUnit.Meter3PerHour:
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Facade:
                case FlowRateUnit.PerHour:
                case FlowRateUnit.Meter3PerHourPerPerson:
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Envelope:
                    return MaskInput5P3D;
                case FlowRateUnit.Meter3PerSec:
                case FlowRateUnit.Meter3PerSecPerMeter2Facade:
                case FlowRateUnit.Meter3PerSecPerPerson:
                case FlowRateUnit.Meter3PerSecPerMeter2Floor:
                case FlowRateUnit.Meter3PerSecPerMeter2Envelope:
                    return MaskInput2P6D;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_ValueNotHandledFormat, FlowRateUnit));
            }
        }

        /// <summary>
        /// The lower bound is 0.0 whatever the unit.
        /// </summary>
        private double GetFlowRateMinValue()
        {
            return 0.0;
        }

        /// <summary>
        /// Mirrors the mask switch case by case. For example, a Meter3PerSec value is capped at
        /// 99.999999 and masked as "nn.nnnnnn". Both switches must change together when a unit is
        /// added.
        /// </summary>
        private double GetFlowRateMaxValue()
        {
            switch (FlowRateUnit)
            {
                case FlowRateUnit.DeciMeter3PerSec:
                    return Max3P2D;
                case FlowRateUnit.Meter3PerHour:
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Facade:
                case FlowRateUnit.PerHour:
                case FlowRateUnit.Meter3PerHourPerPerson:
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Envelope:
                    return Max5P3D;
                case FlowRateUnit.Meter3PerSec:
                case FlowRateUnit.Meter3PerSecPerMeter2Facade:
                case FlowRateUnit.Meter3PerSecPerPerson:
                case FlowRateUnit.Meter3PerSecPerMeter2Floor:
                case FlowRateUnit.Meter3PerSecPerMeter2Envelope:
                    return Max2P6D;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_ValueNotHandledFormat, FlowRateUnit));
            }
        }

        private bool TryGetFlowRateDay(out double value)
        {
            return this.TryGetField(FlowRateDataAreOverridden, _flowRateDay, _initCalled, () => GetFlowRates().FlowRateDay, out value);
        }

        /// <summary>
        /// Walks from the room's actual ventilation in _variant to its building-simulation flow
        /// rates. It is called only inside the fallback lambdas, so it runs only if TryGetField
        /// invokes them.
        /// </summary>
        private AirFlowRatesExtended GetFlowRates()
        {
            return _room.GetActualVentilation(_variant).Ventilation.FlowRatesBuildingSimulation.FlowRates;
        }

        [Visible(false, true)]
        [Display(Name = nameof(Properties.PublicResources.FlowRateNightCaption), ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(
            AllowEdit = true,
            AssociatedEditSwitch = nameof(FlowRateDataAreOverridden),
            DataInputMaskMethodName = nameof(GetFlowRateDataMaskInput),
            MinValueMethodName = nameof(GetFlowRateMinValue),
            MaxValueMethodName = nameof(GetFlowRateMaxValue))]
        [Optional]
        public double FlowRateNight
        {
            get => TryGetFlowRateNight(out var value) ? value : throw new InvalidOperationException();
            set => SetField(ref _flowRateNight, value);
        }

        private bool TryGetFlowRateNight(out double value)
        {
            return this.TryGetField(FlowRateDataAreOverridden, _flowRateNight, _initCalled, () => GetFlowRates().FlowRateNight, out value);
        }

        [Visible(false, true)]
        [Display(Name = nameof(Properties.PublicResources.FlowRateConditionalCaption), ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(
            AllowEdit = true,
            AssociatedEditSwitch = nameof(FlowRateDataAreOverridden),
            DataInputMaskMethodName = nameof(GetFlowRateDataMaskInput),
            MinValueMethodName = nameof(GetFlowRateMinValue),
            MaxValueMethodName = nameof(GetFlowRateMaxValue))]
        [Optional]
        public double FlowRateConditional
        {
            get => TryGetFlowRateConditional(out var value) ? value : throw new InvalidOperationException();
            set => SetField(ref _flowRateConditional, value);
        }

        private bool TryGetFlowRateConditional(out double value)
        {
            // The conditional value falls back to the room's FlowRateNightVentilation.
            return this.TryGetField(FlowRateDataAreOverridden, _flowRateConditional, _initCalled, () => GetFlowRates().FlowRateNightVentilation, out value);
        }

        [Visible(false, true)]
        [Display(Name = nameof(Properties.PublicResources.FlowRateUnitCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        [PropertyEdit(AllowEdit = true, AssociatedEditSwitch = nameof(FlowRateDataAreOverridden))]
        [Optional]
        public FlowRateUnit FlowRateUnit
        {
            get => TryGetFlowRateUnit(out var value) ? value : throw new InvalidOperationException();
            set => SetField(ref _flowRateUnit, value);
        }

        private bool TryGetFlowRateUnit(out FlowRateUnit value)
        {
            // The unit follows the same switch as the numbers, so overriding the numbers also
            // makes the stored unit, not the room's, the one passed as active.
            return this.TryGetField(FlowRateDataAreOverridden, _flowRateUnit, _initCalled, () => GetFlowRates().Unit, out value);
        }

        /// <summary>
        /// This and the following hidden properties read room geometry and occupancy live from
        /// _room for _variant; none are stored or serialized.
        /// </summary>
        [Visible(false, false)]
        [Optional]
        public double RoomVolume => _room.GetVolume(VolumeType.VentilationDimensions, _variant);

        /// <summary>
        /// Facade and envelope areas use the building-simulation module with different dimension
        /// types, facade and external respectively.
        /// </summary>
        [Visible(false, false)]
        [Optional]
        public double FacadeArea => _room.GetEnvelopeWallArea(CalculationModuleType.BuildingSimulation, AreaType.FacadeDimensions, _variant);

        [Visible(false, false)]
        [Optional]
        public double EnvelopeArea => _room.GetEnvelopeArea(CalculationModuleType.BuildingSimulation, AreaType.ExternalDimensions, _variant);

        [Visible(false, false)]
        [Optional]
        public double FloorArea => _room.GetFloorArea(AreaType.VentilationDimensions, _variant);

        [Visible(false, false)]
        [Optional]
        public double NumberOfPersons => _room.NumberOfPersons(_variant);

        /// <summary>
        /// Identity is the room's ObjectId alone, so two objects for the same room are equal
        /// whatever their flow values.
        /// </summary>
        public override bool Equals(RoomVentilationData other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return ContainerObjectId == other.ContainerObjectId;
        }

        public override int GetHashCode()
        {
            // Hashes the same key Equals compares, keeping equal objects in the same hash bucket.
            return ContainerObjectId.GetHashCode();
        }

        public override bool Merge(RoomVentilationData other)
        {
            // Data for a different room, or null, is refused with an exception.
            if (!Equals(other))
            {
                throw new InvalidOperationException("Data objects do not match");
            }

            var modified = false;

            // Copies a value only when the other object yields one that differs by more than
            // Tolerance. For example, this 120.0 and other 120.5 differ by 0.5, so 120.5 is
            // copied. Reading FlowRateDay on this object throws if it has no value.
            if (other.TryGetFlowRateDay(out var flowRateDay) && Math.Abs(FlowRateDay - flowRateDay) > Tolerance)
            {
                FlowRateDay = flowRateDay;
                modified = true;
            }

            if (other.TryGetFlowRateNight(out var flowRateNight) && Math.Abs(FlowRateNight - flowRateNight) > Tolerance)
            {
                FlowRateNight = flowRateNight;
                modified = true;
            }

            if (other.TryGetFlowRateConditional(out var flowRateConditional) && Math.Abs(FlowRateConditional - flowRateConditional) > Tolerance)
            {
                FlowRateConditional = flowRateConditional;
                modified = true;
            }

            // Units compare exactly. Only the unit is copied; the numbers are not converted.
            if (other.TryGetFlowRateUnit(out var flowRateUnit) && FlowRateUnit != flowRateUnit)
            {
                FlowRateUnit = flowRateUnit;
                modified = true;
            }

            // Any copied value turns the override switch on; if nothing was copied the switch
            // keeps its prior value. The return value tells the caller whether anything changed.
            FlowRateDataAreOverridden |= modified;
            return modified;
        }
    }
}
