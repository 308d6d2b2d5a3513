/*
 * Holds one room's ventilation flow rate and its unit for the heat-loss calculation, in a form the
 * editable table and CSV import can use. Init must bind the object to a Room before any
 * room-derived member is read. Until the user overrides them, flow rate and unit are drawn from
 * the room's actual ventilation for the chosen variant. Serialization stores only the override
 * flag, the two entered values and a version number. Merge copies the other object's values for
 * the same room and switches the override on when anything changes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using log4net;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.SimplifiedInput;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.Plugin.Framework;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using VolumeType = Gardavik.NuoGui.DomainModel.ProjectModel.VolumeType;
using Properties = Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Serializable]
    [DisplayColumnMultiple(nameof(ContainerTagNumber), false)]
    [DisplayColumnMultiple(nameof(ContainerName), false)]
    public class RoomVentilationData : EditableData<RoomVentilationData>, ISerializable, IRoomVentilationDataHeatLoss, INativeAccess
    {
        /// <summary>
        /// GetObjectData always writes this number. The deserialization constructor reads fields
        /// only when the stored number equals it.
        /// </summary>
        private const int LatestVersion = 1;

        /// <summary>
        /// Left at 0 for new instances. After deserialization it is always LatestVersion, whatever
        /// number was stored.
        /// </summary>
        private readonly int _version;

        /// <summary>
        /// Set true only when Init binds a Room. It is passed to TryGetField, so the fallback to
        /// room values can depend on whether binding has happened.
        /// </summary>
        [NonSerialized] private bool _initCalled;
        /// <summary>
        /// These three fields are not serialized. After loading, they stay empty until Init or the
        /// ContainerObjectId setter fills them.
        /// </summary>
        [NonSerialized] private Room _room;
        [NonSerialized] private Variant _variant;
        [NonSerialized] private Guid? _containerObjectId;

        /// <summary>
        /// These values are entered by the user and persisted. Room-derived values are never
        /// stored.
        /// </summary>
        private bool _flowRateDataAreOverridden;
        private double? _flowRate;
        private FlowRateUnit? _flowRateUnit;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(RoomVentilationData));

        /// <summary>
        /// In Merge, flow rates that differ by less than 1e-6 count as equal. For example,
        /// 2.0000001 and 2.0 differ by 1e-7, so no change is recorded.
        /// </summary>
        private const double Tolerance = 0.000001;

        /// <summary>
        /// Each mask gives integer digits before the point and decimals after it. For instance,
        /// "nnnnn.nnn" allows five and three.
        /// </summary>
        private const string MaskInput5P3D = "nnnnn.nnn";
        private const string MaskInput3P2D = "nnn.nn";
        private const string MaskInput2P6D = "nn.nnnnnn";

        /// <summary>
        /// Each maximum is the largest value its mask can hold. For example, 99999.999 fits
        /// "nnnnn.nnn".
        /// </summary>
        private const double Max5P3D = 99999.999;
        private const double Max3P2D = 999.99;
        private const double Max2P6D = 99.999999;

        public RoomVentilationData()
        {

        }

        /// <summary>
        /// For any stored version other than LatestVersion, the fields keep their defaults:
        /// override false, flow rate and unit null. The object then reports the latest version, so
        /// the next save writes the current format.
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
            // The keys are field names taken through nameof and must match those written in
            // GetObjectData. Renaming a field changes its key.
            _flowRateDataAreOverridden = info.GetBackingFieldValue<bool>(nameof(_flowRateDataAreOverridden));
            _flowRate = info.GetBackingFieldValue<double?>(nameof(_flowRate));
            _flowRateUnit = info.GetBackingFieldValue<FlowRateUnit?>(nameof(_flowRateUnit));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(_version), LatestVersion);

            info.AddBackingFieldValue(nameof(_flowRateDataAreOverridden), _flowRateDataAreOverridden);
            info.AddBackingFieldValue(nameof(_flowRate), _flowRate);
            info.AddBackingFieldValue(nameof(_flowRateUnit), _flowRateUnit);
        }
        

        /// <summary>
        /// A null variant falls back to the current variant of the current project version. The
        /// room is bound only on the first call. A later call with a room already set only replaces
        /// the variant. An unbound call with a container that is not a Room throws
        /// ArgumentException.
        /// </summary>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext,
            Variant variant)
        {
            _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

            if (_room == null)
            {
                if (dataContainer is Room res)
                {
                    _room = res;
                    _initCalled = true;
                    return;
                }
                throw new ArgumentException(Properties.Resources.DataContainerIsNotRoom, nameof(dataContainer));
            }
        }

        [Visible(false, false)]
        public Guid ContainerObjectId
        {
            // The room's ObjectId is read inside a deferred lambda, so _room is touched only if
            // GetField evaluates it. Equality and hashing depend on this value.
            get => GetField(_containerObjectId, () => _room.ObjectId);
            set => _containerObjectId = value;
        }

        [Visible(false, true)]
        [Display(Name = nameof(Properties.PublicResources.RoomTagNumberCaption), ResourceType = typeof(Properties.PublicResources))]
        [CsvHelper.Configuration.Attributes.Optional]
        public string ContainerTagNumber => _room.TagNumber;

        [Visible(false, true)]
        [Display(Name = nameof(Properties.PublicResources.RoomNameCaption), ResourceType = typeof(Properties.PublicResources))]
        [CsvHelper.Configuration.Attributes.Optional]
        public string ContainerName => _room.Name;

        [Visible(false, true)]
        [Display(Name = nameof(Properties.PublicResources.FlowRateDataAreOverriddenCaption), ResourceType = typeof(Properties.PublicResources))]
        [PropertyEdit(AllowEdit = true, IsEditSwitch = true)]
        [CsvHelper.Configuration.Attributes.Ignore]
        public bool FlowRateDataAreOverridden
        {
            get => _flowRateDataAreOverridden;
            set => SetField(ref _flowRateDataAreOverridden, value);
        }

        [Visible(false, true)]
        [Display(Name = nameof(Properties.PublicResources.FlowRateCaption), ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(
            AllowEdit = true,
            AssociatedEditSwitch = nameof(FlowRateDataAreOverridden),
            DataInputMaskMethodName = nameof(GetFlowRateDataMaskInput),
            MinValueMethodName = nameof(GetFlowRateMinValue),
            MaxValueMethodName = nameof(GetFlowRateMaxValue),
            IsEditableMethodName = nameof(FlowRateDataAreEditable)
        )]
        [CsvHelper.Configuration.Attributes.Optional]
        public double? FlowRate
        {
            // Throws InvalidOperationException whenever TryGetFlowRate reports no value.
            get
            {
                if (TryGetFlowRate(out var ret))
                {
                    return ret;
                }
                throw new InvalidOperationException();
            }
            set => SetField(ref _flowRate, value);
        }

        /// <summary>
        /// The mask follows the current unit. PerHour uses three integer digits and two decimals.
        /// The five absolute and per-person volume flows use 5.3. The six per-area flows use 2.6. A
        /// null unit gives no mask, and an unlisted unit throws. This grouping must stay in step
        /// with GetFlowRateMaxValue.
        /// </summary>
        private string GetFlowRateDataMaskInput()
        {
            switch (FlowRateUnit)
            {
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.PerHour:
                    return MaskInput3P2D;
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.DeciMeter3PerSec:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerSec:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerHour:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerSecPerPerson:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerHourPerPerson:
                    return MaskInput5P3D;
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerSecPerMeter2Floor:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.DeciMeter3PerSecPerMeter2Facade:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerSecPerMeter2Facade:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.DeciMeter3PerSecPerMeter2Envelope:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerSecPerMeter2Envelope:
                    return MaskInput2P6D;
                case null:
                    return null;
                default:
                    throw new InvalidOperationException(
                        string.Format(Properties.Resources.Exception_UnhandledValueFormat, FlowRateUnit));
            }
        }

        private double GetFlowRateMinValue()
        {
            return 0;
        }

        /// <summary>
        /// The grouping matches the mask method, so each maximum fits its mask. For example,
        /// Meter3PerHour gives 99999.999 for "nnnnn.nnn". A null unit gives 0, which makes the
        /// allowed range 0 to 0.
        /// </summary>
        private double GetFlowRateMaxValue()
        {
            switch (FlowRateUnit)
            {
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.PerHour:
                    return Max3P2D;
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.DeciMeter3PerSec:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerSec:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerHour:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerSecPerPerson:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerHourPerPerson:
                    return Max5P3D;
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerSecPerMeter2Floor:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.DeciMeter3PerSecPerMeter2Facade:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerSecPerMeter2Facade:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.DeciMeter3PerSecPerMeter2Envelope:
                case DomainModel.ProjectModel.VentilationModel.FlowRateUnit.Meter3PerSecPerMeter2Envelope:
                    return Max2P6D;
                case null:
                    return 0;
                default:
                    throw new InvalidOperationException(
                        string.Format(Properties.Resources.Exception_UnhandledValueFormat, FlowRateUnit));
            }
        }

        /// <summary>
        /// Editable when no room is bound, or when the bound room's heat-loss ventilation supplies
        /// flow rates.
        /// </summary>
        private bool FlowRateDataAreEditable()
        {
            return _room == null || GetFlowRates() != null;
        }

        private bool TryGetFlowRate(out double? value)
        {
            // TryGetField receives the override flag, the stored value, the init flag and a
            // deferred lookup of the room's rate. The ?. yields null when the room has no flow
            // rates.
            return TryGetField(FlowRateDataAreOverridden, _flowRate, _initCalled, () => GetFlowRates()?.FlowRate, out value);
        }

        private AirFlowRate GetFlowRates()
        {
            // Requires a bound room. Returning null when HasFlowRates is false is what the
            // editability check and the ?. lookups rely on.
            var airFlowRatesOut = _room.GetActualVentilation(_variant).Ventilation.FlowRatesHeatLoss;
            if (airFlowRatesOut.HasFlowRates)
            {
                return airFlowRatesOut.FlowRate;
            }
            return null;
        }

        [Visible(false, true)]
        [Display(Name = nameof(Properties.PublicResources.FlowRateUnitCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        [PropertyEdit(
            AllowEdit = true,
            AssociatedEditSwitch = nameof(FlowRateDataAreOverridden),
            IsEditableMethodName = nameof(FlowRateDataAreEditable)
        )]
        [CsvHelper.Configuration.Attributes.Optional]
        [CsvHelper.Configuration.Attributes.NullValues("NULL")]
        public FlowRateUnit? FlowRateUnit
        {
            get
            {
                // The mask and maximum methods read this getter, so a failed lookup surfaces there
                // as InvalidOperationException.
                if (TryGetFlowRateUnit(out var ret))
                {
                    return ret;
                }
                throw new InvalidOperationException();
            }
            set => SetField(ref _flowRateUnit, value);
        }

        private bool TryGetFlowRateUnit(out FlowRateUnit? value)
        {
            return TryGetField(
                FlowRateDataAreOverridden,
                _flowRateUnit,
                _initCalled,
                () => GetFlowRates()?.Unit,
                out value);
        }

        /// <summary>
        /// This and the following hidden values are computed on each read from the bound room for
        /// the current variant, mostly using ventilation dimensions. The room's results are cast to
        /// double.
        /// </summary>
        [Visible(false, false)]
        [CsvHelper.Configuration.Attributes.Optional]
        public double RoomVolume => (double)_room.GetVolume(VolumeType.VentilationDimensions, this._variant);

        [Visible(false, false)]
        [CsvHelper.Configuration.Attributes.Optional]
        public double FacadeArea => (double)_room.GetEnvelopeWallArea(CalculationModuleType.HeatLoss, AreaType.VentilationDimensions, _variant);

        [Visible(false, false)]
        [CsvHelper.Configuration.Attributes.Optional]
        public double EnvelopeArea => (double)_room.GetEnvelopeArea(CalculationModuleType.HeatLoss, AreaType.VentilationDimensions, _variant);

        [Visible(false, false)]
        [CsvHelper.Configuration.Attributes.Optional]
        public double FloorArea => (double)_room.GetFloorArea(AreaType.VentilationDimensions, _variant);

        [Visible(false, false)] 
        [CsvHelper.Configuration.Attributes.Optional]
        public double NumberOfPersons => _room.NumberOfPersons(_variant);

        /// <summary>
        /// Two instances are equal when they belong to the same container object, whatever their
        /// flow values are.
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
            // Hashes the same id that Equals compares, keeping the two consistent.
            return ContainerObjectId.GetHashCode();
        }

        /// <summary>
        /// Throws when the other object belongs to a different container. Flow rate and unit are
        /// handled separately. Each is copied only when the other object yields a value that
        /// differs from this object's current one. When this object is not editable, the user is
        /// notified and the current value is kept.
        /// </summary>
        public override bool Merge(RoomVentilationData other)
        {
            if (!Equals(other))
            {
                throw new InvalidOperationException("Data objects do not match");
            }

            var changed = false;
            // The current FlowRate is read through its getter here, so this object must itself be
            // able to produce a value, or the getter throws.
            if (other.TryGetFlowRate(out var flowRate) && !NullableExtensions.Equals(FlowRate, flowRate, Tolerance))
            {
                if (FlowRateDataAreEditable())
                {
                    FlowRate = flowRate;
                    changed = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.RoomVentilationDataNotEditable, _room);
                }
            }

            if (other.TryGetFlowRateUnit(out var flowRateUnit) && FlowRateUnit != flowRateUnit)
            {
                if (FlowRateDataAreEditable())
                {
                    FlowRateUnit = flowRateUnit;
                    changed = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.RoomVentilationDataNotEditable, _room);
                }
            }

            // The compound assignment can only switch the override on. A merge that changes
            // nothing leaves an existing override in place.
            FlowRateDataAreOverridden |= changed;

            return changed;
        }
    }
}
