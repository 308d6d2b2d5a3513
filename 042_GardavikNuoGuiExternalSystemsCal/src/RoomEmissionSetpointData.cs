/*
 * Holds the per-room emission-device temperature setpoints (heating and cooling, day and night,
 * for two devices) that a building simulation edits and merges, either as stored override values
 * or as values worked out from the room's emission devices. Init binds the object to its Room and
 * a Variant. Each of the eight public setpoints is read through a TryGet helper that hands the
 * override flag, the stored field, the init flag and a lambda over the room's devices to the
 * base-class TryGetField. The matching Has helpers decide whether a setpoint can be edited at all.
 * Merge copies differing values from another object for the same room and raises the override flag
 * when anything changed. Only the override flag and the eight stored values are serialized, so
 * Init must be called again after deserialization.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CsvHelper.Configuration.Attributes;
using log4net;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.SimplifiedInput;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;
using Boolean = System.Boolean;
using Double = System.Double;
using TypeOfResource = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Edits the setpoints of one room. Equality, hashing and Merge are keyed on ContainerObjectId,
    /// and custom ISerializable handling writes a version number followed by the stored values.
    /// </summary>
    [Serializable]
    [DisplayColumnMultiple(nameof(ContainerTagNumber), false)]
    [DisplayColumnMultiple(nameof(ContainerName), false)]
    public class RoomEmissionSetpointData : EditableData<RoomEmissionSetpointData>, IRoomEmissionSetpointData, INativeAccess, ISerializable
    {
        #region Fields

        /// <summary>
        /// Used by Merge so that an incoming setpoint within 0.000001 of the current one does not
        /// count as a change and does not trigger an override.
        /// </summary>
        private const Double Tolerance = 0.000001d;

        /// <summary>
        /// Input mask for the setpoint editors: two integer digits and one decimal, so the largest
        /// value it can take is 99.9, matching Max2P1D.
        /// </summary>
        private const string MaskInput2P1D = "nn.n";

        /// <summary>
        /// Upper bound returned by GetEmissionSetpointMaxValue. Together with the 0 minimum,
        /// editable setpoints stay within 0 to 99.9 °C.
        /// </summary>
        private const double Max2P1D = 99.9;

        /// <summary>
        /// Used by Merge to report setpoints that the incoming data carries but this room's devices
        /// cannot take.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RoomEmissionSetpointData));

        /// <summary>
        /// Set to true only once Init has bound a Room, and passed to TryGetField. It is not
        /// serialized, so a deserialized object reads false until Init runs again.
        /// </summary>
        [NonSerialized]
        private Boolean _initCalled;

        /// <summary>
        /// The room whose emission devices supply the computed setpoints. It is set once by Init
        /// and is null before that. ContainerTagNumber and ContainerName dereference it, so they
        /// need Init first.
        /// </summary>
        [NonSerialized]
        private Room _room;

        /// <summary>
        /// Variant used for every device lookup and setpoint calculation on the room. Init sets it
        /// from its argument or from the current project variant.
        /// </summary>
        [NonSerialized]
        private Variant _variant;

        /// <summary>
        /// Explicit container id. When it is not set, GetField is given a fallback that reads
        /// _room.ObjectId. It is not serialized.
        /// </summary>
        [NonSerialized]
        private Guid? _containerObjectId;

        /// <summary>
        /// Edit switch for all eight setpoints. Merge raises it when it applies any value, and it
        /// is passed to TryGetField to choose between stored and computed values.
        /// </summary>
        private Boolean _emissionSetpointDataAreOverridden;

        /// <summary>
        /// Stored override value for device 1 heating by day. This and the seven fields below it
        /// are the values that GetObjectData writes and LoadLatestVersion reads back.
        /// </summary>
        private double? _emissionDevice1HeatingSetpointDay;

        private double? _emissionDevice1HeatingSetpointNight;

        private double? _emissionDevice1CoolingSetpointDay;

        private double? _emissionDevice1CoolingSetpointNight;

        private double? _emissionDevice2HeatingSetpointDay;

        private double? _emissionDevice2HeatingSetpointNight;

        private double? _emissionDevice2CoolingSetpointDay;

        private double? _emissionDevice2CoolingSetpointNight;

        #endregion

        /// <summary>
        /// Must run before anything reads the room-derived members. A null variant falls back to
        /// the current project version's current variant, resolved through the service locator.
        /// </summary>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

            // The room is bound only on the first call. Later calls replace only the variant and
            // ignore the container, without checking its type.
            if (_room == null)
            {
                if (dataContainer is Room room)
                {
                    _room = room;
                    _initCalled = true;
                }
                else
                {
                    // Thrown only on the first call, when the container is not a Room. In that
                    // case _room stays null and _initCalled stays false.
                    throw new ArgumentException(Resources.DataContainerIsNotRoom, nameof(dataContainer));
                }
            }
        }

        #region IDataModel

        [Visible(isVisible: false, isViennaReadOnly: false)]
        public Guid ContainerObjectId
        {
            // Equals and GetHashCode rely on this value, so an explicitly set id changes the
            // identity used by Merge.
            get
            {
                return GetField(_containerObjectId, () => _room.ObjectId);
            }
            set
            {
                _containerObjectId = value;
            }
        }

        /// <summary>
        /// Shown as a display column (see DisplayColumnMultiple on the class). It reads the room
        /// directly and has no stored copy.
        /// </summary>
        [Visible(isVisible: false, isViennaReadOnly: true)]
        [Display(Name = "RoomTagNumberCaption", ResourceType = typeof(TypeOfResource))]
        [Optional]
        public string ContainerTagNumber => _room.TagNumber;

        [Visible(isVisible: false, isViennaReadOnly: true)]
        [Display(Name = "RoomNameCaption", ResourceType = typeof(TypeOfResource))]
        [Optional]
        public string ContainerName => _room.Name;
        #endregion

        /// <summary>
        /// Each setpoint property names this property as its AssociatedEditSwitch, so this one flag
        /// governs editing of all eight values.
        /// </summary>
        [Visible(isVisible: false, isViennaReadOnly: true)]
        [Display(Name = "EmissionSetpointDataAreOverriddenCaption", ResourceType = typeof(TypeOfResource))]
        [PropertyEdit(AllowEdit = true, IsEditSwitch = true)]
        [Ignore]
        public Boolean EmissionSetpointDataAreOverridden
        {
            get { return _emissionSetpointDataAreOverridden; }
            set { SetField(ref _emissionSetpointDataAreOverridden, value); }
        }

        #region temperature setpoints

        /// <summary>
        /// Device index 0, heating, day. The mask, the minimum and maximum, and whether the field
        /// can be edited come from the private methods named in NumericPropertyEdit. Editing is
        /// allowed only when HasEmissionDevice1HeatingSetpointDay reports that the room can supply
        /// this setpoint.
        /// </summary>
        [Optional]
        [Visible(isVisible: false, isViennaReadOnly: true)]
        [Display(Name = "EmissionDevice1HeatingSetpointDayCaption", ResourceType = typeof(TypeOfResource))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, 
            AssociatedEditSwitch = nameof(EmissionSetpointDataAreOverridden), 
            DataInputMaskMethodName = nameof(GetEmissionSetpointMaskInput),
            MinValueMethodName = nameof(GetEmissionSetpointMinValue),
            MaxValueMethodName = nameof(GetEmissionSetpointMaxValue),
            IsEditableMethodName = nameof(HasEmissionDevice1HeatingSetpointDay))]
        public double? EmissionDevice1HeatingSetpointDay
        {
            get
            {
                // Reading throws InvalidOperationException whenever TryGetField reports failure,
                // rather than returning null. Null is a valid result that displays as "---".
                if (!TryGetEmissionDevice1HeatingSetpointDay(out var value))
                    throw new InvalidOperationException();
                return value;
            }
            // Only the stored override field is written. SetField is the base-class setter, and
            // whether the stored value is used on reading depends on
            // EmissionSetpointDataAreOverridden.
            set => SetField(ref _emissionDevice1HeatingSetpointDay, value);
        }

        /// <summary>
        /// This method and the min/max methods below are not called directly here.
        /// NumericPropertyEdit on each setpoint names them, so they must keep these names.
        /// </summary>
        private static string GetEmissionSetpointMaskInput()
        {
            return MaskInput2P1D;
        }

        /// <summary>
        /// Lower bound for every setpoint editor. Together with Max2P1D this gives the range 0 to
        /// 99.9.
        /// </summary>
        private static double GetEmissionSetpointMinValue()
        {
            return 0d;
        }

        private static double GetEmissionSetpointMaxValue()
        {
            return Max2P1D;
        }

        /// <summary>
        /// Merge uses this instead of the property getter when reading the other object, so a
        /// failed lookup makes Merge skip the value instead of throwing. The lambda computes the
        /// value from device 0, heating, day.
        /// </summary>
        private bool TryGetEmissionDevice1HeatingSetpointDay(out double? value)
        {
            return TryGetField(EmissionSetpointDataAreOverridden, _emissionDevice1HeatingSetpointDay, _initCalled, () => GetEmissionSetpoint(0, true, TimeOfDayType.Day), out value);
        }
        
        /// <summary>
        /// Used both as the IsEditable callback and by Merge to decide whether an incoming value
        /// can be applied to this room.
        /// </summary>
        private bool HasEmissionDevice1HeatingSetpointDay()
        {
            return HasEmissionSetpointValue(0, true, TimeOfDayType.Day);
        }

        /// <summary>
        /// Turns a failed lookup into null, so a computed setpoint with no device or no matching
        /// mode becomes an empty value instead of the NaN placeholder.
        /// </summary>
        private double? GetEmissionSetpoint(int deviceIndex, bool forHeating, TimeOfDayType timeOfDay)
        {
            if (!TryGetEmissionSetpointValue(deviceIndex, forHeating, timeOfDay, out var setpoint))
            {
                return null;
            }

            return setpoint;
        }
        /// <summary>
        /// Succeeds only when all three checks pass in order. If any fails, setpoint is NaN and the
        /// result is false.
        /// </summary>
        private bool TryGetEmissionSetpointValue(int deviceIndex, bool forHeating, TimeOfDayType timeOfDay, out double setpoint)
        {
            SetPointTemperatures emissionSetpoint = null;
            // Short-circuit order matters: adaptive temperature limits control disables every
            // setpoint before any device is looked up. For example, with adaptive control off,
            // device index 1 present but heating-only, and forHeating false, the third check fails
            // and the result is false.
            var result = !_room.HasAdaptiveTemperatureLimitsControl(_variant) && 
                         _room.TryGetEmissionDevice(deviceIndex, _variant, out var device) &&
                         TryGetEmissionSetpoint(device, forHeating, out emissionSetpoint);

            // GetEmissionSetpointValue is called only on success, because emissionSetpoint is null
            // otherwise.
            setpoint = result ? GetEmissionSetpointValue(emissionSetpoint, forHeating, timeOfDay) : double.NaN;
            return result;
        }

        /// <summary>
        /// Picks the heating or cooling setpoint set only if the device serves that mode. For
        /// example, a cooling-only device asked for heating yields null and false, even if its
        /// heating setpoint object exists.
        /// </summary>
        private bool TryGetEmissionSetpoint(EmissionDevice device, bool forHeating, out SetPointTemperatures emissionSetpoint)
        {
            emissionSetpoint = forHeating ? device.IsHeatingDevice ? device.SetPointTemperaturesHeating : null : device.IsCoolingDevice ? device.SetPointTemperaturesCooling : null;
            return emissionSetpoint != null;
        }

        /// <summary>
        /// Computes the value for the building simulation module from this room, mode, time of day
        /// and variant, and casts the result to double.
        /// </summary>
        private double GetEmissionSetpointValue(SetPointTemperatures emissionSetpoint, bool forHeating, TimeOfDayType timeOfDay)
        {
            return (double)emissionSetpoint.GetSetPointTemperature(CalculationModuleType.BuildingSimulation, _room, forHeating, timeOfDay, _variant);
        }

        /// <summary>
        /// Returns true when no room is bound yet, so every setpoint counts as editable before
        /// Init. Once a room is bound, the result is true only when TryGetEmissionSetpointValue
        /// succeeds; the computed value itself is discarded.
        /// </summary>
        private bool HasEmissionSetpointValue(int deviceIndex, bool forHeating, TimeOfDayType timeOfDay)
        {
            return 
                _room == null ||
                TryGetEmissionSetpointValue(deviceIndex, forHeating, timeOfDay, out var setpoint);
        }
        
        /// <summary>
        /// Device index 0, heating, night. It follows the same read, write and edit rules as the
        /// day value.
        /// </summary>
        [Optional]
        [Visible(isVisible: false, isViennaReadOnly: true)]
        [Display(Name = "EmissionDevice1HeatingSetpointNightCaption", ResourceType = typeof(TypeOfResource))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, 
            AssociatedEditSwitch = nameof(EmissionSetpointDataAreOverridden),
            DataInputMaskMethodName = nameof(GetEmissionSetpointMaskInput),
            MinValueMethodName = nameof(GetEmissionSetpointMinValue),
            MaxValueMethodName = nameof(GetEmissionSetpointMaxValue), 
            IsEditableMethodName = nameof(HasEmissionDevice1HeatingSetpointNight))]
        public double? EmissionDevice1HeatingSetpointNight
        {
            get
            {
                if (!TryGetEmissionDevice1HeatingSetpointNight(out var value))
                    throw new InvalidOperationException();
                return value;
            }
            set => SetField(ref _emissionDevice1HeatingSetpointNight, value);
        }

        private bool TryGetEmissionDevice1HeatingSetpointNight(out double? value)
        {
            return TryGetField(EmissionSetpointDataAreOverridden, _emissionDevice1HeatingSetpointNight, _initCalled, () => GetEmissionSetpoint(0, true, TimeOfDayType.Night), out value);
        }

        private bool HasEmissionDevice1HeatingSetpointNight()
        {
            return HasEmissionSetpointValue(0, true, TimeOfDayType.Night);
        }

        /// <summary>
        /// Device index 0, cooling, day. It is editable only when device 0 is a cooling device with
        /// cooling setpoints and the room has no adaptive temperature limits control.
        /// </summary>
        [Optional]
        [Visible(isVisible: false, isViennaReadOnly: true)]
        [Display(Name = "EmissionDevice1CoolingSetpointDayCaption", ResourceType = typeof(TypeOfResource))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, 
            AssociatedEditSwitch = nameof(EmissionSetpointDataAreOverridden),
            DataInputMaskMethodName = nameof(GetEmissionSetpointMaskInput),
            MinValueMethodName = nameof(GetEmissionSetpointMinValue),
            MaxValueMethodName = nameof(GetEmissionSetpointMaxValue), 
            IsEditableMethodName = nameof(HasEmissionDevice1CoolingSetpointDay))]
        public double? EmissionDevice1CoolingSetpointDay
        {
            get
            {
                if (!TryGetEmissionDevice1CoolingSetpointDay(out var value))
                    throw new InvalidOperationException();
                return value;
            }
            set => SetField(ref _emissionDevice1CoolingSetpointDay, value);
        }

        private bool TryGetEmissionDevice1CoolingSetpointDay(out double? value)
        {
            return TryGetField(EmissionSetpointDataAreOverridden, _emissionDevice1CoolingSetpointDay, _initCalled, () => GetEmissionSetpoint(0, false, TimeOfDayType.Day), out value);
        }

        private bool HasEmissionDevice1CoolingSetpointDay()
        {
            return HasEmissionSetpointValue(0, false, TimeOfDayType.Day);
        }
        
        /// <summary>
        /// Device index 0, cooling, night.
        /// </summary>
        [Optional]
        [Visible(isVisible: false, isViennaReadOnly: true)]
        [Display(Name = "EmissionDevice1CoolingSetpointNightCaption", ResourceType = typeof(TypeOfResource))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, 
            AssociatedEditSwitch = nameof(EmissionSetpointDataAreOverridden),
            DataInputMaskMethodName = nameof(GetEmissionSetpointMaskInput),
            MinValueMethodName = nameof(GetEmissionSetpointMinValue),
            MaxValueMethodName = nameof(GetEmissionSetpointMaxValue), 
            IsEditableMethodName = nameof(HasEmissionDevice1CoolingSetpointNight))]
        public double? EmissionDevice1CoolingSetpointNight
        {
            get
            {
                if (!TryGetEmissionDevice1CoolingSetpointNight(out var value))
                    throw new InvalidOperationException();
                return value;
            }
            set => SetField(ref _emissionDevice1CoolingSetpointNight, value);
        }

        private bool TryGetEmissionDevice1CoolingSetpointNight(out double? value)
        {
            return TryGetField(EmissionSetpointDataAreOverridden, _emissionDevice1CoolingSetpointNight, _initCalled, () => GetEmissionSetpoint(0, false, TimeOfDayType.Night), out value);
        }

        private bool HasEmissionDevice1CoolingSetpointNight()
        {
            return HasEmissionSetpointValue(0, false, TimeOfDayType.Night);
        }
        
        
        /// <summary>
        /// Device 2 maps to index 1 in every lookup. If the room has no second emission device,
        /// TryGetEmissionDevice fails, the computed value is null, and the field is not editable.
        /// </summary>
        [Optional]
        [Visible(isVisible: false, isViennaReadOnly: true)]
        [Display(Name = "EmissionDevice2HeatingSetpointDayCaption", ResourceType = typeof(TypeOfResource))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, 
            AssociatedEditSwitch = nameof(EmissionSetpointDataAreOverridden),
            DataInputMaskMethodName = nameof(GetEmissionSetpointMaskInput),
            MinValueMethodName = nameof(GetEmissionSetpointMinValue),
            MaxValueMethodName = nameof(GetEmissionSetpointMaxValue), 
            IsEditableMethodName = nameof(HasEmissionDevice2HeatingSetpointDay))]
        public double? EmissionDevice2HeatingSetpointDay
        {
            get
            {
                if (!TryGetEmissionDevice2HeatingSetpointDay(out var value))
                    throw new InvalidOperationException();
                return value;
            }
            set => SetField(ref _emissionDevice2HeatingSetpointDay, value);
        }

        private bool TryGetEmissionDevice2HeatingSetpointDay(out double? value)
        {
            return TryGetField(EmissionSetpointDataAreOverridden, _emissionDevice2HeatingSetpointDay, _initCalled, () => GetEmissionSetpoint(1, true, TimeOfDayType.Day), out value);
        }
        
        private bool HasEmissionDevice2HeatingSetpointDay()
        {
            return HasEmissionSetpointValue(1, true, TimeOfDayType.Day);
        }

        /// <summary>
        /// Device index 1, heating, night.
        /// </summary>
        [Optional]
        [Visible(isVisible: false, isViennaReadOnly: true)]
        [Display(Name = "EmissionDevice2HeatingSetpointNightCaption", ResourceType = typeof(TypeOfResource))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, 
            AssociatedEditSwitch = nameof(EmissionSetpointDataAreOverridden),
            DataInputMaskMethodName = nameof(GetEmissionSetpointMaskInput),
            MinValueMethodName = nameof(GetEmissionSetpointMinValue),
            MaxValueMethodName = nameof(GetEmissionSetpointMaxValue), 
            IsEditableMethodName = nameof(HasEmissionDevice2HeatingSetpointNight))]
        public double? EmissionDevice2HeatingSetpointNight
        {
            get
            {
                if (!TryGetEmissionDevice2HeatingSetpointNight(out var value))
                    throw new InvalidOperationException();
                return value;
            }
            set => SetField(ref _emissionDevice2HeatingSetpointNight, value);
        }

        private bool TryGetEmissionDevice2HeatingSetpointNight(out double? value)
        {
            return TryGetField(EmissionSetpointDataAreOverridden, _emissionDevice2HeatingSetpointNight, _initCalled, () => GetEmissionSetpoint(1, true, TimeOfDayType.Night), out value);
        }

        private bool HasEmissionDevice2HeatingSetpointNight()
        {
            return HasEmissionSetpointValue(1, true, TimeOfDayType.Night);
        }

        /// <summary>
        /// Device index 1, cooling, day.
        /// </summary>
        [Optional]
        [Visible(isVisible: false, isViennaReadOnly: true)]
        [Display(Name = "EmissionDevice2CoolingSetpointDayCaption", ResourceType = typeof(TypeOfResource))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, 
            AssociatedEditSwitch = nameof(EmissionSetpointDataAreOverridden),
            DataInputMaskMethodName = nameof(GetEmissionSetpointMaskInput),
            MinValueMethodName = nameof(GetEmissionSetpointMinValue),
            MaxValueMethodName = nameof(GetEmissionSetpointMaxValue), 
            IsEditableMethodName = nameof(HasEmissionDevice2CoolingSetpointDay))]
        public double? EmissionDevice2CoolingSetpointDay
        {
            get
            {
                if (!TryGetEmissionDevice2CoolingSetpointDay(out var value))
                    throw new InvalidOperationException();
                return value;
            }
            set => SetField(ref _emissionDevice2CoolingSetpointDay, value);
        }

        private bool TryGetEmissionDevice2CoolingSetpointDay(out double? value)
        {
            return TryGetField(EmissionSetpointDataAreOverridden, _emissionDevice2CoolingSetpointDay, _initCalled, () => GetEmissionSetpoint(1, false, TimeOfDayType.Day), out value);
        }

        private bool HasEmissionDevice2CoolingSetpointDay()
        {
            return HasEmissionSetpointValue(1, false, TimeOfDayType.Day);
        }
        
        /// <summary>
        /// Device index 1, cooling, night.
        /// </summary>
        [Optional]
        [Visible(isVisible: false, isViennaReadOnly: true)]
        [Display(Name = "EmissionDevice2CoolingSetpointNightCaption", ResourceType = typeof(TypeOfResource))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, 
            AssociatedEditSwitch = nameof(EmissionSetpointDataAreOverridden),
            DataInputMaskMethodName = nameof(GetEmissionSetpointMaskInput),
            MinValueMethodName = nameof(GetEmissionSetpointMinValue),
            MaxValueMethodName = nameof(GetEmissionSetpointMaxValue), 
            IsEditableMethodName = nameof(HasEmissionDevice2CoolingSetpointNight))]
        public double? EmissionDevice2CoolingSetpointNight
        {
            get
            {
                if (!TryGetEmissionDevice2CoolingSetpointNight(out var value))
                    throw new InvalidOperationException();
                return value;
            }
            set => SetField(ref _emissionDevice2CoolingSetpointNight, value);
        }
        
        private bool TryGetEmissionDevice2CoolingSetpointNight(out double? value)
        {
            return TryGetField(EmissionSetpointDataAreOverridden, _emissionDevice2CoolingSetpointNight, _initCalled, () => GetEmissionSetpoint(1, false, TimeOfDayType.Night), out value);
        }
        
        private bool HasEmissionDevice2CoolingSetpointNight()
        {
            return HasEmissionSetpointValue(1, false, TimeOfDayType.Night);
        }
        #endregion

        #region IEquatable

        /// <summary>
        /// Two instances are equal when they have the same ContainerObjectId, regardless of their
        /// setpoint values. This is the match that Merge requires.
        /// </summary>
        public override bool Equals(RoomEmissionSetpointData other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return ContainerObjectId == other.ContainerObjectId;
        }

        /// <summary>
        /// Hashes the same id that Equals compares, which keeps the two consistent.
        /// </summary>
        public override int GetHashCode()
        {
            return ContainerObjectId.GetHashCode();
        }

        #endregion

        #region Merge

        /// <summary>
        /// Applies the setpoints of another object for the same room. It returns true only if at
        /// least one value was written. The eight blocks are independent, so a value that cannot be
        /// applied is reported and the remaining values are still processed.
        /// </summary>
        public override Boolean Merge(RoomEmissionSetpointData other)
        {
            // Merging data from a different room is refused with an exception before any field
            // changes.
            if (!Equals(other))
            {
                throw new InvalidOperationException("Data objects do not match");
            }

            // Starts false and becomes true only when a value is actually written. Values that are
            // skipped or not applicable leave it unchanged.
            var isMergeAffectingAnyProperty = false;
            double? actualValue;
            // Each block has the same pattern. Take the other object's value if its lookup
            // succeeds, and compare it to this object's current value within Tolerance. For
            // example, with a current 20.0 and an incoming 20.0000004, nothing happens. With an
            // incoming 21.5, the value is written if this room can supply the setpoint.
            if (other.TryGetEmissionDevice1HeatingSetpointDay(out actualValue) && !EmissionDevice1HeatingSetpointDay.Equals(actualValue, Tolerance))
            {
                if (HasEmissionDevice1HeatingSetpointDay())
                {
                    EmissionDevice1HeatingSetpointDay = actualValue;
                    isMergeAffectingAnyProperty = true;
                }
                else
                {
                    // The incoming value differs but this room has no matching device or mode, or
                    // uses adaptive control, so the user is notified with the error key, "Heating"
                    // and the room, and nothing is written.
                    Logger.NotifyUserFormat(ErrorKey.EmissionSetpointDayNotApplicable, Resources.Heating, _room);
                }
            }
            if (other.TryGetEmissionDevice1HeatingSetpointNight(out actualValue) && !EmissionDevice1HeatingSetpointNight.Equals(actualValue, Tolerance))
            {
                if (HasEmissionDevice1HeatingSetpointNight())
                {
                    EmissionDevice1HeatingSetpointNight = actualValue;
                    isMergeAffectingAnyProperty = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.EmissionSetpointNightNotApplicable, Resources.Heating, _room);
                }
            }
            if (other.TryGetEmissionDevice1CoolingSetpointDay(out actualValue) && !EmissionDevice1CoolingSetpointDay.Equals(actualValue, Tolerance))
            {
                if (HasEmissionDevice1CoolingSetpointDay())
                {
                    EmissionDevice1CoolingSetpointDay = actualValue;
                    isMergeAffectingAnyProperty = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.EmissionSetpointDayNotApplicable, Resources.Cooling, _room);
                }
            }
            if (other.TryGetEmissionDevice1CoolingSetpointNight(out actualValue) && !EmissionDevice1CoolingSetpointNight.Equals(actualValue, Tolerance))
            {
                if (HasEmissionDevice1CoolingSetpointNight())
                {
                    EmissionDevice1CoolingSetpointNight = actualValue;
                    isMergeAffectingAnyProperty = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.EmissionSetpointNightNotApplicable, Resources.Cooling, _room);
                }
            }

            // The device-2 blocks repeat the device-1 logic with index 1 and report through the
            // same day/night error keys.
            if (other.TryGetEmissionDevice2HeatingSetpointDay(out actualValue) && !EmissionDevice2HeatingSetpointDay.Equals(actualValue, Tolerance))
            {
                if (HasEmissionDevice2HeatingSetpointDay())
                {
                    EmissionDevice2HeatingSetpointDay = actualValue;
                    isMergeAffectingAnyProperty = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.EmissionSetpointDayNotApplicable, Resources.Heating, _room);
                }
            }
            if (other.TryGetEmissionDevice2HeatingSetpointNight(out actualValue) && !EmissionDevice2HeatingSetpointNight.Equals(actualValue, Tolerance))
            {
                if (HasEmissionDevice2HeatingSetpointNight())
                {
                    EmissionDevice2HeatingSetpointNight = actualValue;
                    isMergeAffectingAnyProperty = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.EmissionSetpointNightNotApplicable, Resources.Heating, _room);
                }
            }
            if (other.TryGetEmissionDevice2CoolingSetpointDay(out actualValue) && !EmissionDevice2CoolingSetpointDay.Equals(actualValue, Tolerance))
            {
                if (HasEmissionDevice2CoolingSetpointDay())
                {
                    EmissionDevice2CoolingSetpointDay = actualValue;
                    isMergeAffectingAnyProperty = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.EmissionSetpointDayNotApplicable, Resources.Cooling, _room);
                }
            }
            if (other.TryGetEmissionDevice2CoolingSetpointNight(out actualValue) && !EmissionDevice2CoolingSetpointNight.Equals(actualValue, Tolerance))
            {
                if (HasEmissionDevice2CoolingSetpointNight())
                {
                    EmissionDevice2CoolingSetpointNight = actualValue;
                    isMergeAffectingAnyProperty = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.EmissionSetpointNightNotApplicable, Resources.Cooling, _room);
                }
            }

            // Raises the override flag when anything was merged, which makes the newly written
            // stored values the ones that apply. An OR is used, so an existing override is never
            // cleared by a merge that changed nothing.
            EmissionSetpointDataAreOverridden |= isMergeAffectingAnyProperty;
            return isMergeAffectingAnyProperty;
        }

        #endregion

        #region ISerializable


        /// <summary>
        /// Written by GetObjectData. The deserialization constructor reads stored fields only when
        /// the stream carries this version.
        /// </summary>
        private const int LatestVersion = 1;
        /// <summary>
        /// Version read from the stream. After deserialization it is always reset to LatestVersion.
        /// </summary>
        private readonly int _version;

        /// <summary>
        /// Parameterless constructor. Fields stay at their defaults until Init binds a room and
        /// values are set.
        /// </summary>
        public RoomEmissionSetpointData()
            : base() {}


        /// <summary>
        /// Deserialization constructor. Only the override flag and the eight stored values are
        /// restored. Room, variant, container id and the init flag are non-serialized and need a
        /// later call to Init.
        /// </summary>
        protected RoomEmissionSetpointData(SerializationInfo info, StreamingContext context)
            : base()
        {
            _version = info.GetInt32("_version");

            // A stream with any version other than 1 leaves every setpoint null and the override
            // flag false, without raising an error.
            if (_version == 1)
            {
                LoadLatestVersion(info);
            }

            // Resets the version so the object counts as current, whatever version the stream
            // carried.
            _version = LatestVersion;
        }


        /// <summary>
        /// The key names must match those written by GetObjectData exactly. Renaming a field
        /// requires keeping its serialized key, or older streams lose that value.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            _emissionSetpointDataAreOverridden = info.GetBackingFieldValue<Boolean>("_emissionSetpointDataAreOverridden");
            _emissionDevice1HeatingSetpointDay = info.GetBackingFieldValue<double?>("_emissionDevice1HeatingSetpointDay");
            _emissionDevice1HeatingSetpointNight = info.GetBackingFieldValue<double?>("_emissionDevice1HeatingSetpointNight");
            _emissionDevice1CoolingSetpointDay = info.GetBackingFieldValue<double?>("_emissionDevice1CoolingSetpointDay");
            _emissionDevice1CoolingSetpointNight = info.GetBackingFieldValue<double?>("_emissionDevice1CoolingSetpointNight");
            _emissionDevice2HeatingSetpointDay = info.GetBackingFieldValue<double?>("_emissionDevice2HeatingSetpointDay");
            _emissionDevice2HeatingSetpointNight = info.GetBackingFieldValue<double?>("_emissionDevice2HeatingSetpointNight");
            _emissionDevice2CoolingSetpointDay = info.GetBackingFieldValue<double?>("_emissionDevice2CoolingSetpointDay");
            _emissionDevice2CoolingSetpointNight = info.GetBackingFieldValue<double?>("_emissionDevice2CoolingSetpointNight");
        }

        /// <summary>
        /// Writes the version first and then the same nine keys that LoadLatestVersion reads.
        /// Computed setpoints are not written, only the stored override values.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue("_emissionSetpointDataAreOverridden", _emissionSetpointDataAreOverridden);
            info.AddBackingFieldValue("_emissionDevice1HeatingSetpointDay", _emissionDevice1HeatingSetpointDay);
            info.AddBackingFieldValue("_emissionDevice1HeatingSetpointNight", _emissionDevice1HeatingSetpointNight);
            info.AddBackingFieldValue("_emissionDevice1CoolingSetpointDay", _emissionDevice1CoolingSetpointDay);
            info.AddBackingFieldValue("_emissionDevice1CoolingSetpointNight", _emissionDevice1CoolingSetpointNight);
            info.AddBackingFieldValue("_emissionDevice2HeatingSetpointDay", _emissionDevice2HeatingSetpointDay);
            info.AddBackingFieldValue("_emissionDevice2HeatingSetpointNight", _emissionDevice2HeatingSetpointNight);
            info.AddBackingFieldValue("_emissionDevice2CoolingSetpointDay", _emissionDevice2CoolingSetpointDay);
            info.AddBackingFieldValue("_emissionDevice2CoolingSetpointNight", _emissionDevice2CoolingSetpointNight);
        }

        #endregion
    }
}
