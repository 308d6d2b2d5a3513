/*
 * Holds one room's emission power inputs for two emission devices, at index 0 and index 1: heating
 * and cooling power for day and night, plus a unit for each mode. Init binds the instance to a
 * Room and a Variant. Each value getter hands TryGetField the override switch, its stored field,
 * the init flag and a lambda that reads the same quantity from the room's device in that variant,
 * and it throws InvalidOperationException when that call reports failure. The Has... methods named
 * in the edit attributes decide which values apply to the room's devices. Merge copies differing
 * values from another instance for the same room and turns the override switch on when anything
 * changed. Serialization keeps only the switch and the twelve stored values, so Init is needed
 * again after loading.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Resources;
using System.Runtime.Serialization;
using CsvHelper.Configuration.Attributes;
using log4net;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.SimplifiedInput;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.Plugin.Framework;
using Resources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Serializable]
    [DisplayColumnMultiple("ContainerTagNumber", false)]
    [DisplayColumnMultiple("ContainerName", false)]
    public partial class RoomEmissionPowerData : EditableData<RoomEmissionPowerData>, IRoomEmissionPowerData, INativeAccess, ISerializable
    {
        /// <summary>
        /// Tolerance handed to NullableExtensions.Equals in Merge when this instance's power values
        /// are compared with the other's. Unit values are compared exactly instead.
        /// </summary>
        private const double Tolerance = 0.000001;
        /// <summary>
        /// Input mask returned by GetEmissionPowerMaskInput for all eight power properties: six n
        /// positions, a point, then one more n position. This is the same six-plus-one shape as
        /// Max6P1D.
        /// </summary>
        private const string MaskInput6P1D = "nnnnnn.n";
        /// <summary>
        /// Upper bound returned by GetEmissionPowerMaxValue for every power property. Together with
        /// the 0.0 minimum it gives the editor range 0.0 to 999999.9.
        /// </summary>
        private const double Max6P1D = 999999.9;
        /// <summary>
        /// Version written by GetObjectData. The serialization constructor loads the stored fields
        /// only when the saved _version equals this number.
        /// </summary>
        private const int LatestVersion = 1;

        /// <summary>
        /// Used by Merge to notify the user when a differing value does not apply to the room's
        /// device.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (RoomEmissionPowerData));

        /// <summary>
        /// Set only when Init binds a room for the first time, and passed to every TryGetField
        /// call. It is not serialized, so it reads false after loading until Init runs again.
        /// </summary>
        [NonSerialized]
        private bool _initCalled;
        /// <summary>
        /// Room whose emission devices supply every derived value. It is set once by Init and never
        /// replaced. Most members dereference it and so need Init first; HasEmissionPowerValue
        /// instead treats a null room as applicable.
        /// </summary>
        [NonSerialized]
        private Room _room;
        /// <summary>
        /// Variant used for every device lookup and for FloorArea. Init replaces it on each call,
        /// unlike the room.
        /// </summary>
        [NonSerialized]
        private Variant _variant;
        /// <summary>
        /// Explicit container id that is set through ContainerObjectId. GetField receives it
        /// together with a fallback to the room's ObjectId.
        /// </summary>
        [NonSerialized]
        private Guid? _containerObjectId;

        /// <summary>
        /// Switch named by the AssociatedEditSwitch of all twelve value properties. Merge can turn
        /// it on but never turns it off.
        /// </summary>
        private bool _emissionPowerDataAreOverridden;
        /// <summary>
        /// Stored values for device 1 (index 0) and device 2 (index 1). Each one reaches
        /// TryGetField next to a lambda that reads the same quantity from the room. All twelve are
        /// serialized by field name.
        /// </summary>
        private double? _emissionDevice1HeatingPowerDay;
        private double? _emissionDevice1HeatingPowerNight;
        private EmissionPowerUnit? _emissionDevice1HeatingPowerUnit;
        private double? _emissionDevice1CoolingPowerDay;
        private double? _emissionDevice1CoolingPowerNight;
        private EmissionPowerUnit? _emissionDevice1CoolingPowerUnit;
        private double? _emissionDevice2HeatingPowerDay;
        private double? _emissionDevice2HeatingPowerNight;
        private EmissionPowerUnit? _emissionDevice2HeatingPowerUnit;
        private double? _emissionDevice2CoolingPowerDay;
        private double? _emissionDevice2CoolingPowerNight;
        private EmissionPowerUnit? _emissionDevice2CoolingPowerUnit;

        /// <summary>
        /// Readonly field. The serialization constructor ends by setting it to LatestVersion, while
        /// the public constructor leaves it at 0. GetObjectData writes LatestVersion, not this
        /// field.
        /// </summary>
        private readonly int _version;

        #region Init
        /// <summary>
        /// Must run before anything that reads _room. A null variant falls back to the current
        /// variant of the current project version, resolved through the service locator. The room
        /// is bound only on the first call. Later calls update the variant but keep the first room
        /// and skip the type check on dataContainer.
        /// </summary>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

            if (_room == null)
            {
                var room = dataContainer as Room;
                if (room == null)
                {
                    // On rejection _room stays null and _initCalled stays false, although _variant
                    // has already been assigned above.
                    throw new ArgumentException(Resources.DataContainerIsNotRoom, "dataContainer");
                }

                _room = room;
                // The flag is raised only after _room is set and neither is cleared later, so a
                // true flag always comes with a bound room.
                _initCalled = true;
            }
        }
        #endregion

        #region Properties

        #region Container Properties
        [Visible(false, false)]
        public Guid ContainerObjectId
        {
            // Delegates to the base GetField with the explicitly set id and a lambda for the
            // room's ObjectId. Equals and GetHashCode both read this property, so it defines the
            // identity of the instance.
            get { return GetField(_containerObjectId, () => _room.ObjectId); }
            set { _containerObjectId = value; }
        }

        [Visible(false, true)]
        [Display(Name = "RoomTagNumberCaption", ResourceType = typeof(PublicResources))]
        [Optional]
        public string ContainerTagNumber
        {
            // Read straight from the bound room, so it needs Init first; ContainerName below has
            // the same requirement.
            get { return _room.TagNumber; }
        }

        [Visible(false, true)]
        [Display(Name = "RoomNameCaption", ResourceType = typeof(PublicResources))]
        [Optional]
        public string ContainerName
        {
            get { return _room.Name; }
        }
        #endregion

        #region EmissionPowerDataAreOverridden
        /// <summary>
        /// Marked as the edit switch that each value property names in AssociatedEditSwitch. Ignore
        /// keeps it out of CsvHelper mapping.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmissionPowerDataAreOverriddenCaption", ResourceType = typeof(PublicResources))]
        [PropertyEdit(AllowEdit = true, IsEditSwitch = true)]
        [Ignore]
        public bool EmissionPowerDataAreOverridden
        {
            get { return _emissionPowerDataAreOverridden; }
            // Setting this switch changes the first argument of every TryGetField call made by the
            // value getters.
            set { SetField(ref _emissionPowerDataAreOverridden, value); }
        }
        #endregion

        #region EmissionDevice1HeatingPowerDay
        /// <summary>
        /// Editing is bounded by the mask, minimum and maximum methods named below, and is allowed
        /// only while HasEmissionDevice1HeatingPowerDay returns true. The other seven power
        /// properties repeat this pattern with their own device index, mode and time of day.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmissionDevice1HeatingPowerDayCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, AssociatedEditSwitch = "EmissionPowerDataAreOverridden", DataInputMaskMethodName = "GetEmissionPowerMaskInput", MinValueMethodName = "GetEmissionPowerMinValue", MaxValueMethodName = "GetEmissionPowerMaxValue", IsEditableMethodName = "HasEmissionDevice1HeatingPowerDay")]
        [Optional]
        public double? EmissionDevice1HeatingPowerDay
        {
            // Throws when TryGetField reports failure. Merge reads the other instance through the
            // Try method instead, so a failing source value is skipped rather than thrown.
            get
            {
                double? value;
                if (!TryGetEmissionDevice1HeatingPowerDay(out value))
                {
                    throw new InvalidOperationException();
                }
                return value;
            }
            // Writes only the stored field through SetField and does not turn on
            // EmissionPowerDataAreOverridden.
            set { SetField(ref _emissionDevice1HeatingPowerDay, value); }
        }

        /// <summary>
        /// These three methods are reached by name from the NumericPropertyEdit attribute strings,
        /// which the compiler does not check. Renaming one requires renaming its string too.
        /// </summary>
        private static string GetEmissionPowerMaskInput()
        {
            return MaskInput6P1D;
        }

        /// <summary>
        /// Lower bound 0.0, shared by all eight power properties.
        /// </summary>
        private static double GetEmissionPowerMinValue()
        {
            return 0.0;
        }

        private static double GetEmissionPowerMaxValue()
        {
            return Max6P1D;
        }

        /// <summary>
        /// The fallback reads device index 0, heating, day. The lambda is only built here;
        /// TryGetField decides whether it runs.
        /// </summary>
        private bool TryGetEmissionDevice1HeatingPowerDay(out double? value)
        {
            // Argument order is override switch, stored field, init flag, then the fallback
            // lambda. Every Try method in this class uses this order.
            return TryGetField(
                EmissionPowerDataAreOverridden,
                _emissionDevice1HeatingPowerDay,
                _initCalled,
                () => GetEmissionPower(0, true, TimeOfDayType.Day),
                out value);
        }

        /// <summary>
        /// Named by IsEditableMethodName. Merge also calls it to decide whether a differing value
        /// can be written.
        /// </summary>
        private bool HasEmissionDevice1HeatingPowerDay()
        {
            return HasEmissionPowerValue(0, true, TimeOfDayType.Day);
        }

        /// <summary>
        /// Turns the Try lookup into a nullable result. It returns null when the room lacks the
        /// device, when the device lacks the requested mode, or when the time of day does not
        /// apply.
        /// </summary>
        private double? GetEmissionPower(int deviceIndex, bool forHeating, TimeOfDayType timeOfDay)
        {
            double power;
            if (!TryGetEmissionPowerValue(deviceIndex, forHeating, timeOfDay, out power))
            {
                return null;
            }

            return power;
        }

        /// <summary>
        /// Three steps chained with &amp;&amp;, so each runs only if the previous one succeeded:
        /// the room's device at deviceIndex in _variant, then its heating or cooling power block,
        /// then the day or night value.
        /// </summary>
        private bool TryGetEmissionPowerValue(int deviceIndex, bool forHeating, TimeOfDayType timeOfDay, out double power)
        {
            // power stays NaN whenever the first two steps fail. Callers read it only when the
            // method returns true.
            power = double.NaN;
            EmissionDevice emissionDevice;
            EmissionPower emissionPower;
            return _room.TryGetEmissionDevice(deviceIndex, _variant, out emissionDevice)
                   && TryGetEmissionPower(emissionDevice, forHeating, out emissionPower)
                   && TryGetEmissionPowerValue(emissionDevice.IsInductionDevice, emissionPower, timeOfDay, out power);
        }

        /// <summary>
        /// The day value exists for any device that has a power block. The night value exists only
        /// for induction devices.
        /// </summary>
        private bool TryGetEmissionPowerValue(bool isInductionDevice, EmissionPower emissionPower, TimeOfDayType timeOfDay, out double power)
        {
            switch (timeOfDay)
            {
                case TimeOfDayType.Day:
                    power = emissionPower.PowerDay;
                    return true;
                case TimeOfDayType.Night:
                    // Example: for a device that is not an induction device, a Night request gives
                    // power 0.0 and returns false. The night value then becomes null in
                    // GetEmissionPower and is not editable.
                    power = isInductionDevice ? emissionPower.PowerNight : 0.0;
                    return isInductionDevice;
                default:
                    // Any TimeOfDayType other than Day or Night is rejected here instead of being
                    // treated as false.
                    throw new ArgumentOutOfRangeException("timeOfDay", timeOfDay, null);
            }
        }

        /// <summary>
        /// Returns true when no room is bound, so before Init every value counts as editable. After
        /// Init it is true only when the full three-step lookup succeeds.
        /// </summary>
        private bool HasEmissionPowerValue(int deviceIndex, bool forHeating, TimeOfDayType timeOfDay)
        {
            double power;
            return _room == null || TryGetEmissionPowerValue(deviceIndex, forHeating, timeOfDay, out power);
        }
        #endregion

        #region EmissionDevice1HeatingPowerNight
        /// <summary>
        /// Because of the night rule in TryGetEmissionPowerValue, this property is editable only
        /// when device 1 is an induction device with a heating block.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmissionDevice1HeatingPowerNightCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, AssociatedEditSwitch = "EmissionPowerDataAreOverridden", DataInputMaskMethodName = "GetEmissionPowerMaskInput", MinValueMethodName = "GetEmissionPowerMinValue", MaxValueMethodName = "GetEmissionPowerMaxValue", IsEditableMethodName = "HasEmissionDevice1HeatingPowerNight")]
        [Optional]
        public double? EmissionDevice1HeatingPowerNight
        {
            get
            {
                double? value;
                if (!TryGetEmissionDevice1HeatingPowerNight(out value))
                {
                    throw new InvalidOperationException();
                }
                return value;
            }
            set { SetField(ref _emissionDevice1HeatingPowerNight, value); }
        }

        private bool TryGetEmissionDevice1HeatingPowerNight(out double? value)
        {
            // Same argument order as the day version, with the fallback asking for the Night value
            // of index 0, heating.
            return TryGetField(
                EmissionPowerDataAreOverridden,
                _emissionDevice1HeatingPowerNight,
                _initCalled,
                () => GetEmissionPower(0, true, TimeOfDayType.Night),
                out value);
        }

        private bool HasEmissionDevice1HeatingPowerNight()
        {
            return HasEmissionPowerValue(0, true, TimeOfDayType.Night);
        }
        #endregion

        #region EmissionDevice1HeatingPowerUnit
        /// <summary>
        /// Unit properties use PropertyEdit without numeric bounds. NullValues("NULL") is the text
        /// that CsvHelper reads as null for them.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmissionDevice1HeatingPowerUnitCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        [PropertyEdit(AllowEdit = true, AssociatedEditSwitch = "EmissionPowerDataAreOverridden", IsEditableMethodName = "HasEmissionDevice1HeatingPowerUnit")]
        [Optional]
        [NullValues("NULL")]
        public EmissionPowerUnit? EmissionDevice1HeatingPowerUnit
        {
            get
            {
                EmissionPowerUnit? value;
                if (!TryGetEmissionDevice1HeatingPowerUnit(out value))
                {
                    throw new InvalidOperationException();
                }
                return value;
            }
            set { SetField(ref _emissionDevice1HeatingPowerUnit, value); }
        }

        /// <summary>
        /// The fallback is the unit of the first device's heating power block, whatever the time of
        /// day.
        /// </summary>
        private bool TryGetEmissionDevice1HeatingPowerUnit(out EmissionPowerUnit? value)
        {
            return TryGetField(
                EmissionPowerDataAreOverridden,
                _emissionDevice1HeatingPowerUnit,
                _initCalled,
                () => GetEmissionPowerUnit(0, true),
                out value);
        }

        /// <summary>
        /// Returns null when the device or its heating or cooling block is missing; otherwise it
        /// returns that block's PowerUnit.
        /// </summary>
        private EmissionPowerUnit? GetEmissionPowerUnit(int deviceIndex, bool forHeating)
        {
            EmissionPower emissionPower;
            return !TryGetEmissionPower(deviceIndex, forHeating, out emissionPower) ? (EmissionPowerUnit?) null : emissionPower.PowerUnit;
        }

        /// <summary>
        /// PowerHeating is taken only from a heating device and PowerCooling only from a cooling
        /// device. A device that lacks the requested mode yields null and false. The cast gives
        /// both branches of the conditional the type EmissionPower.
        /// </summary>
        private static bool TryGetEmissionPower(EmissionDevice emissionDevice, bool forHeating, out EmissionPower emissionPower)
        {
            emissionPower = forHeating
                ? (emissionDevice.IsHeatingDevice ? emissionDevice.PowerHeating : null)
                : (emissionDevice.IsCoolingDevice ? (EmissionPower)emissionDevice.PowerCooling : null);
            return emissionPower != null;
        }

        /// <summary>
        /// The first two steps of the power lookup without the time-of-day step, used for the unit
        /// getters.
        /// </summary>
        private bool TryGetEmissionPower(int deviceIndex, bool forHeating, out EmissionPower emissionPower)
        {
            // Starts at null so the out value is defined when the device lookup fails before the
            // second call runs.
            emissionPower = null;
            EmissionDevice emissionDevice;
            return _room.TryGetEmissionDevice(deviceIndex, _variant, out emissionDevice) && TryGetEmissionPower(emissionDevice, forHeating, out emissionPower);
        }

        private EmissionPowerUnit GetEmissionPowerUnit(EmissionPower emissionPower)
        {
            return emissionPower.PowerUnit;
        }

        /// <summary>
        /// A unit is editable when either the day or the night value is. Once a room is bound, a
        /// night value needs the same device and power block as a day value, so the day check
        /// settles the result.
        /// </summary>
        private bool HasEmissionDevice1HeatingPowerUnit()
        {
            return HasEmissionDevice1HeatingPowerDay() || HasEmissionDevice1HeatingPowerNight();
        }
        #endregion

        #region EmissionDevice1CoolingPowerDay
        /// <summary>
        /// Cooling counterpart of the heating day property for index 0. forHeating is false, so it
        /// needs a cooling device.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmissionDevice1CoolingPowerDayCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, AssociatedEditSwitch = "EmissionPowerDataAreOverridden", DataInputMaskMethodName = "GetEmissionPowerMaskInput", MinValueMethodName = "GetEmissionPowerMinValue", MaxValueMethodName = "GetEmissionPowerMaxValue", IsEditableMethodName = "HasEmissionDevice1CoolingPowerDay")]
        [Optional]
        public double? EmissionDevice1CoolingPowerDay
        {
            get
            {
                double? value;
                if (!TryGetEmissionDevice1CoolingPowerDay(out value))
                {
                    throw new InvalidOperationException();
                }
                return value;
            }
            set { SetField(ref _emissionDevice1CoolingPowerDay, value); }
        }

        private bool TryGetEmissionDevice1CoolingPowerDay(out double? value)
        {
            return TryGetField(
                EmissionPowerDataAreOverridden,
                _emissionDevice1CoolingPowerDay,
                _initCalled,
                () => GetEmissionPower(0, false, TimeOfDayType.Day),
                out value);
        }

        private bool HasEmissionDevice1CoolingPowerDay()
        {
            return HasEmissionPowerValue(0, false, TimeOfDayType.Day);
        }
        #endregion

        #region EmissionDevice1CoolingPowerNight
        /// <summary>
        /// Editable only when device 1 is an induction device with a cooling block.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmissionDevice1CoolingPowerNightCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, AssociatedEditSwitch = "EmissionPowerDataAreOverridden", DataInputMaskMethodName = "GetEmissionPowerMaskInput", MinValueMethodName = "GetEmissionPowerMinValue", MaxValueMethodName = "GetEmissionPowerMaxValue", IsEditableMethodName = "HasEmissionDevice1CoolingPowerNight")]
        [Optional]
        public double? EmissionDevice1CoolingPowerNight
        {
            get
            {
                double? value;
                if (!TryGetEmissionDevice1CoolingPowerNight(out value))
                {
                    throw new InvalidOperationException();
                }
                return value;
            }
            set { SetField(ref _emissionDevice1CoolingPowerNight, value); }
        }

        private bool TryGetEmissionDevice1CoolingPowerNight(out double? value)
        {
            return TryGetField(
                EmissionPowerDataAreOverridden,
                _emissionDevice1CoolingPowerNight,
                _initCalled,
                () => GetEmissionPower(0, false, TimeOfDayType.Night),
                out value);
        }

        private bool HasEmissionDevice1CoolingPowerNight()
        {
            return HasEmissionPowerValue(0, false, TimeOfDayType.Night);
        }
        #endregion

        #region EmissionDevice1CoolingPowerUnit
        /// <summary>
        /// Fallback and editability follow the cooling block of index 0, in the same way as the
        /// heating unit property.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmissionDevice1CoolingPowerUnitCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        [PropertyEdit(AllowEdit = true, AssociatedEditSwitch = "EmissionPowerDataAreOverridden", IsEditableMethodName = "HasEmissionDevice1CoolingPowerUnit")]
        [Optional]
        [NullValues("NULL")]
        public EmissionPowerUnit? EmissionDevice1CoolingPowerUnit
        {
            get
            {
                EmissionPowerUnit? value;
                if (!TryGetEmissionDevice1CoolingPowerUnit(out value))
                {
                    throw new InvalidOperationException();
                }
                return value;
            }
            set { SetField(ref _emissionDevice1CoolingPowerUnit, value); }
        }

        private bool TryGetEmissionDevice1CoolingPowerUnit(out EmissionPowerUnit? value)
        {
            return TryGetField(
                EmissionPowerDataAreOverridden,
                _emissionDevice1CoolingPowerUnit,
                _initCalled,
                () => GetEmissionPowerUnit(0, false),
                out value);
        }

        private bool HasEmissionDevice1CoolingPowerUnit()
        {
            return HasEmissionDevice1CoolingPowerDay() || HasEmissionDevice1CoolingPowerNight();
        }
        #endregion

        #region EmissionDevice2HeatingPowerDay
        /// <summary>
        /// Every device 2 property repeats the device 1 pattern with index 1 in each lookup.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmissionDevice2HeatingPowerDayCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, AssociatedEditSwitch = "EmissionPowerDataAreOverridden", DataInputMaskMethodName = "GetEmissionPowerMaskInput", MinValueMethodName = "GetEmissionPowerMinValue", MaxValueMethodName = "GetEmissionPowerMaxValue", IsEditableMethodName = "HasEmissionDevice2HeatingPowerDay")]
        [Optional]
        public double? EmissionDevice2HeatingPowerDay
        {
            get
            {
                double? value;
                if (!TryGetEmissionDevice2HeatingPowerDay(out value))
                {
                    throw new InvalidOperationException();
                }
                return value;
            }
            set { SetField(ref _emissionDevice2HeatingPowerDay, value); }
        }

        private bool TryGetEmissionDevice2HeatingPowerDay(out double? value)
        {
            return TryGetField(
                EmissionPowerDataAreOverridden,
                _emissionDevice2HeatingPowerDay,
                _initCalled,
                () => GetEmissionPower(1, true, TimeOfDayType.Day),
                out value);
        }

        private bool HasEmissionDevice2HeatingPowerDay()
        {
            return HasEmissionPowerValue(1, true, TimeOfDayType.Day);
        }
        #endregion

        #region EmissionDevice2HeatingPowerNight
        /// <summary>
        /// Editable only when device 2 is an induction device with a heating block.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmissionDevice2HeatingPowerNightCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, AssociatedEditSwitch = "EmissionPowerDataAreOverridden", DataInputMaskMethodName = "GetEmissionPowerMaskInput", MinValueMethodName = "GetEmissionPowerMinValue", MaxValueMethodName = "GetEmissionPowerMaxValue", IsEditableMethodName = "HasEmissionDevice2HeatingPowerNight")]
        [Optional]
        public double? EmissionDevice2HeatingPowerNight
        {
            get
            {
                double? value;
                if (!TryGetEmissionDevice2HeatingPowerNight(out value))
                {
                    throw new InvalidOperationException();
                }
                return value;
            }
            set { SetField(ref _emissionDevice2HeatingPowerNight, value); }
        }

        private bool TryGetEmissionDevice2HeatingPowerNight(out double? value)
        {
            return TryGetField(
                EmissionPowerDataAreOverridden,
                _emissionDevice2HeatingPowerNight,
                _initCalled,
                () => GetEmissionPower(1, true, TimeOfDayType.Night),
                out value);
        }

        private bool HasEmissionDevice2HeatingPowerNight()
        {
            return HasEmissionPowerValue(1, true, TimeOfDayType.Night);
        }
        #endregion

        #region EmissionDevice2HeatingPowerUnit
        /// <summary>
        /// Unit of device 2's heating block. It is editable when device 2's heating day or night
        /// value is editable.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmissionDevice2HeatingPowerUnitCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        [PropertyEdit(AllowEdit = true, AssociatedEditSwitch = "EmissionPowerDataAreOverridden", IsEditableMethodName = "HasEmissionDevice2HeatingPowerUnit")]
        [Optional]
        [NullValues("NULL")]
        public EmissionPowerUnit? EmissionDevice2HeatingPowerUnit
        {
            get
            {
                EmissionPowerUnit? value;
                if (!TryGetEmissionDevice2HeatingPowerUnit(out value))
                {
                    throw new InvalidOperationException();
                }
                return value;
            }
            set { SetField(ref _emissionDevice2HeatingPowerUnit, value); }
        }

        private bool TryGetEmissionDevice2HeatingPowerUnit(out EmissionPowerUnit? value)
        {
            return TryGetField(
                EmissionPowerDataAreOverridden,
                _emissionDevice2HeatingPowerUnit,
                _initCalled,
                () => GetEmissionPowerUnit(1, true),
                out value);
        }

        private bool HasEmissionDevice2HeatingPowerUnit()
        {
            return HasEmissionDevice2HeatingPowerDay() || HasEmissionDevice2HeatingPowerNight();
        }
        #endregion

        #region EmissionDevice2CoolingPowerDay
        /// <summary>
        /// Cooling day value of device 2, read from the cooling block at index 1.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmissionDevice2CoolingPowerDayCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, AssociatedEditSwitch = "EmissionPowerDataAreOverridden", DataInputMaskMethodName = "GetEmissionPowerMaskInput", MinValueMethodName = "GetEmissionPowerMinValue", MaxValueMethodName = "GetEmissionPowerMaxValue", IsEditableMethodName = "HasEmissionDevice2CoolingPowerDay")]
        [Optional]
        public double? EmissionDevice2CoolingPowerDay
        {
            get
            {
                double? value;
                if (!TryGetEmissionDevice2CoolingPowerDay(out value))
                {
                    throw new InvalidOperationException();
                }
                return value;
            }
            set { SetField(ref _emissionDevice2CoolingPowerDay, value); }
        }

        private bool TryGetEmissionDevice2CoolingPowerDay(out double? value)
        {
            return TryGetField(
                EmissionPowerDataAreOverridden,
                _emissionDevice2CoolingPowerDay,
                _initCalled,
                () => GetEmissionPower(1, false, TimeOfDayType.Day),
                out value);
        }

        private bool HasEmissionDevice2CoolingPowerDay()
        {
            return HasEmissionPowerValue(1, false, TimeOfDayType.Day);
        }
        #endregion

        #region EmissionDevice2CoolingPowerNight
        /// <summary>
        /// Editable only when device 2 is an induction device with a cooling block.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmissionDevice2CoolingPowerNightCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(NullDisplayText = "---")]
        [NumericPropertyEdit(AllowEdit = true, AssociatedEditSwitch = "EmissionPowerDataAreOverridden", DataInputMaskMethodName = "GetEmissionPowerMaskInput", MinValueMethodName = "GetEmissionPowerMinValue", MaxValueMethodName = "GetEmissionPowerMaxValue", IsEditableMethodName = "HasEmissionDevice2CoolingPowerNight")]
        [Optional]
        public double? EmissionDevice2CoolingPowerNight
        {
            get
            {
                double? value;
                if (!TryGetEmissionDevice2CoolingPowerNight(out value))
                {
                    throw new InvalidOperationException();
                }
                return value;
            }
            set { SetField(ref _emissionDevice2CoolingPowerNight, value); }
        }

        private bool TryGetEmissionDevice2CoolingPowerNight(out double? value)
        {
            return TryGetField(
                EmissionPowerDataAreOverridden,
                _emissionDevice2CoolingPowerNight,
                _initCalled,
                () => GetEmissionPower(1, false, TimeOfDayType.Night),
                out value);
        }

        private bool HasEmissionDevice2CoolingPowerNight()
        {
            return HasEmissionPowerValue(1, false, TimeOfDayType.Night);
        }
        #endregion

        #region EmissionDevice2CoolingPowerUnit
        /// <summary>
        /// Unit of device 2's cooling block. It is the last of the four units that Merge copies
        /// without an applicability check.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmissionDevice2CoolingPowerUnitCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        [PropertyEdit(AllowEdit = true, AssociatedEditSwitch = "EmissionPowerDataAreOverridden", IsEditableMethodName = "HasEmissionDevice2CoolingPowerUnit")]
        [Optional]
        [NullValues("NULL")]
        public EmissionPowerUnit? EmissionDevice2CoolingPowerUnit
        {
            get
            {
                EmissionPowerUnit? value;
                if (!TryGetEmissionDevice2CoolingPowerUnit(out value))
                {
                    throw new InvalidOperationException();
                }
                return value;
            }
            set { SetField(ref _emissionDevice2CoolingPowerUnit, value); }
        }

        private bool TryGetEmissionDevice2CoolingPowerUnit(out EmissionPowerUnit? value)
        {
            return TryGetField(
                EmissionPowerDataAreOverridden,
                _emissionDevice2CoolingPowerUnit,
                _initCalled,
                () => GetEmissionPowerUnit(1, false),
                out value);
        }

        private bool HasEmissionDevice2CoolingPowerUnit()
        {
            return HasEmissionDevice2CoolingPowerDay() || HasEmissionDevice2CoolingPowerNight();
        }
        #endregion

        #region Read-only Properties
        /// <summary>
        /// Hidden from display and not editable.
        /// </summary>
        [Visible(false, false)]
        [Optional]
        public Double FloorArea
        {
            // Floor area of the bound room measured as InternalDimensionsBelowPlenum for the
            // current _variant. It needs Init first.
            get { return _room.GetFloorArea(AreaType.InternalDimensionsBelowPlenum, _variant); }
        }
        #endregion

        #endregion

        #region Equality and merging
        /// <summary>
        /// Identity is the container id alone. Two instances for the same room are equal whatever
        /// their power values, and Merge relies on this check before copying.
        /// </summary>
        public override bool Equals(RoomEmissionPowerData other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Both sides go through the ContainerObjectId getter, so each one's explicit id or
            // room id takes part.
            return ContainerObjectId == other.ContainerObjectId;
        }

        /// <summary>
        /// Matches Equals because both use ContainerObjectId only.
        /// </summary>
        public override int GetHashCode()
        {
            return ContainerObjectId.GetHashCode();
        }

        /// <summary>
        /// Copies the other instance's values into this one and returns whether any of them
        /// changed. For each of the eight power values it asks the other's Try method. It skips a
        /// value that fails or that matches this instance's current value within Tolerance, writes
        /// an applicable difference, and notifies the user about a difference this room's device
        /// cannot take. The four units are compared exactly and written without an applicability
        /// check.
        /// </summary>
        public override bool Merge(RoomEmissionPowerData other)
        {
            // Data for a different room is never merged. The call throws instead of returning
            // false.
            if (!Equals(other))
            {
                throw new InvalidOperationException("Data objects do not match");
            }

            // Becomes true only when a setter below actually ran.
            var changed = false;

            double? device1HeatingPowerDay;
            // This side is read through the throwing getter; the other side uses the Try method
            // and is skipped on failure.
            if (other.TryGetEmissionDevice1HeatingPowerDay(out device1HeatingPowerDay) && !NullableExtensions.Equals(EmissionDevice1HeatingPowerDay, device1HeatingPowerDay, Tolerance))
            {
                // Example: the other instance holds 1500.0 and this instance's getter yields
                // 1200.0. The values differ and the day value applies, so 1500.0 is stored and
                // changed becomes true.
                if (HasEmissionDevice1HeatingPowerDay())
                {
                    EmissionDevice1HeatingPowerDay = device1HeatingPowerDay;
                    changed = true;
                }
                else
                {
                    // Here the room's device 1 has no heating day value in this variant. The value
                    // is dropped, and the notice names heating and the room.
                    Logger.NotifyUserFormat(ErrorKey.EmissionPowerDayNotApplicable, Resources.Heating, _room);
                }
            }

            double? device1HeatingPowerNight;
            if (other.TryGetEmissionDevice1HeatingPowerNight(out device1HeatingPowerNight) && !NullableExtensions.Equals(EmissionDevice1HeatingPowerNight, device1HeatingPowerNight, Tolerance))
            {
                if (HasEmissionDevice1HeatingPowerNight())
                {
                    EmissionDevice1HeatingPowerNight = device1HeatingPowerNight;
                    changed = true;
                }
                else
                {
                    // Night values reach this branch whenever device 1 is not an induction device
                    // or has no heating block.
                    Logger.NotifyUserFormat(ErrorKey.EmissionPowerNightNotApplicable, Resources.Heating, _room);
                }
            }

            EmissionPowerUnit? device1HeatingPowerUnit;
            // Units bypass the Has check. Nullable comparison counts null against a unit as a
            // difference, so a null from the other side overwrites a unit here.
            if (other.TryGetEmissionDevice1HeatingPowerUnit(out device1HeatingPowerUnit) && EmissionDevice1HeatingPowerUnit != device1HeatingPowerUnit)
            {
                EmissionDevice1HeatingPowerUnit = device1HeatingPowerUnit;
                changed = true;
            }

            double? device1CoolingPowerDay;
            if (other.TryGetEmissionDevice1CoolingPowerDay(out device1CoolingPowerDay) && !NullableExtensions.Equals(EmissionDevice1CoolingPowerDay, device1CoolingPowerDay, Tolerance))
            {
                if (HasEmissionDevice1CoolingPowerDay())
                {
                    EmissionDevice1CoolingPowerDay = device1CoolingPowerDay;
                    changed = true;
                }
                else
                {
                    // Same notice as for heating, but with the cooling resource text.
                    Logger.NotifyUserFormat(ErrorKey.EmissionPowerDayNotApplicable, Resources.Cooling, _room);
                }
            }

            double? device1CoolingPowerNight;
            if (other.TryGetEmissionDevice1CoolingPowerNight(out device1CoolingPowerNight) && !NullableExtensions.Equals(EmissionDevice1CoolingPowerNight, device1CoolingPowerNight, Tolerance))
            {
                if (HasEmissionDevice1CoolingPowerNight())
                {
                    EmissionDevice1CoolingPowerNight = device1CoolingPowerNight;
                    changed = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.EmissionPowerNightNotApplicable, Resources.Cooling, _room);
                }
            }

            EmissionPowerUnit? device1CoolingPowerUnit;
            if (other.TryGetEmissionDevice1CoolingPowerUnit(out device1CoolingPowerUnit) && EmissionDevice1CoolingPowerUnit != device1CoolingPowerUnit)
            {
                EmissionDevice1CoolingPowerUnit = device1CoolingPowerUnit;
                changed = true;
            }

            // Device 2 repeats the same steps with index 1 and the same error keys.
            double? device2HeatingPowerDay;
            if (other.TryGetEmissionDevice2HeatingPowerDay(out device2HeatingPowerDay) && !NullableExtensions.Equals(EmissionDevice2HeatingPowerDay, device2HeatingPowerDay, Tolerance))
            {
                if (HasEmissionDevice2HeatingPowerDay())
                {
                    EmissionDevice2HeatingPowerDay = device2HeatingPowerDay;
                    changed = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.EmissionPowerDayNotApplicable, Resources.Heating, _room);
                }
            }

            double? device2HeatingPowerNight;
            if (other.TryGetEmissionDevice2HeatingPowerNight(out device2HeatingPowerNight) && !NullableExtensions.Equals(EmissionDevice2HeatingPowerNight, device2HeatingPowerNight, Tolerance))
            {
                if (HasEmissionDevice2HeatingPowerNight())
                {
                    EmissionDevice2HeatingPowerNight = device2HeatingPowerNight;
                    changed = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.EmissionPowerNightNotApplicable, Resources.Heating, _room);
                }
            }

            EmissionPowerUnit? device2HeatingPowerUnit;
            if (other.TryGetEmissionDevice2HeatingPowerUnit(out device2HeatingPowerUnit) && EmissionDevice2HeatingPowerUnit != device2HeatingPowerUnit)
            {
                EmissionDevice2HeatingPowerUnit = device2HeatingPowerUnit;
                changed = true;
            }

            double? device2CoolingPowerDay;
            if (other.TryGetEmissionDevice2CoolingPowerDay(out device2CoolingPowerDay) && !NullableExtensions.Equals(EmissionDevice2CoolingPowerDay, device2CoolingPowerDay, Tolerance))
            {
                if (HasEmissionDevice2CoolingPowerDay())
                {
                    EmissionDevice2CoolingPowerDay = device2CoolingPowerDay;
                    changed = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.EmissionPowerDayNotApplicable, Resources.Cooling, _room);
                }
            }

            double? device2CoolingPowerNight;
            if (other.TryGetEmissionDevice2CoolingPowerNight(out device2CoolingPowerNight) && !NullableExtensions.Equals(EmissionDevice2CoolingPowerNight, device2CoolingPowerNight, Tolerance))
            {
                if (HasEmissionDevice2CoolingPowerNight())
                {
                    EmissionDevice2CoolingPowerNight = device2CoolingPowerNight;
                    changed = true;
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.EmissionPowerNightNotApplicable, Resources.Cooling, _room);
                }
            }

            EmissionPowerUnit? device2CoolingPowerUnit;
            if (other.TryGetEmissionDevice2CoolingPowerUnit(out device2CoolingPowerUnit) && EmissionDevice2CoolingPowerUnit != device2CoolingPowerUnit)
            {
                EmissionDevice2CoolingPowerUnit = device2CoolingPowerUnit;
                changed = true;
            }

            // This only ever switches the override flag on. The setters above ran before it, so
            // the stored fields were written while the flag may still have been off.
            EmissionPowerDataAreOverridden |= changed;
            return changed;
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Leaves every field at its default and the instance unbound until Init.
        /// </summary>
        public RoomEmissionPowerData()
        {
        }

        /// <summary>
        /// Deserialization constructor. It reads the saved version and loads the stored fields only
        /// for version 1. Example: a saved version of 0 loads nothing, leaving all values null and
        /// the switch false, and _version still ends as 1.
        /// </summary>
        protected RoomEmissionPowerData(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32("_version");
            if (_version == LatestVersion)
            {
                LoadLatestVersion(info);
            }

            // Assigned after loading whatever the saved version was; readonly fields may be
            // assigned more than once inside a constructor.
            _version = LatestVersion;
        }

        /// <summary>
        /// The keys must match those written by GetObjectData one for one. Renaming a field means
        /// changing both lists together, or older saved data stops loading into it.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            _emissionPowerDataAreOverridden = info.GetBackingFieldValue<bool>("_emissionPowerDataAreOverridden");
            _emissionDevice1HeatingPowerDay = info.GetBackingFieldValue<double?>("_emissionDevice1HeatingPowerDay");
            _emissionDevice1HeatingPowerNight = info.GetBackingFieldValue<double?>("_emissionDevice1HeatingPowerNight");
            _emissionDevice1HeatingPowerUnit = info.GetBackingFieldValue<EmissionPowerUnit?>("_emissionDevice1HeatingPowerUnit");
            _emissionDevice1CoolingPowerDay = info.GetBackingFieldValue<double?>("_emissionDevice1CoolingPowerDay");
            _emissionDevice1CoolingPowerNight = info.GetBackingFieldValue<double?>("_emissionDevice1CoolingPowerNight");
            _emissionDevice1CoolingPowerUnit = info.GetBackingFieldValue<EmissionPowerUnit?>("_emissionDevice1CoolingPowerUnit");
            _emissionDevice2HeatingPowerDay = info.GetBackingFieldValue<double?>("_emissionDevice2HeatingPowerDay");
            _emissionDevice2HeatingPowerNight = info.GetBackingFieldValue<double?>("_emissionDevice2HeatingPowerNight");
            _emissionDevice2HeatingPowerUnit = info.GetBackingFieldValue<EmissionPowerUnit?>("_emissionDevice2HeatingPowerUnit");
            _emissionDevice2CoolingPowerDay = info.GetBackingFieldValue<double?>("_emissionDevice2CoolingPowerDay");
            _emissionDevice2CoolingPowerNight = info.GetBackingFieldValue<double?>("_emissionDevice2CoolingPowerNight");
            _emissionDevice2CoolingPowerUnit = info.GetBackingFieldValue<EmissionPowerUnit?>("_emissionDevice2CoolingPowerUnit");
        }

        /// <summary>
        /// Writes LatestVersion rather than _version, then the switch and the twelve stored values
        /// under their field names. The room, variant, container id and init flag are not written.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue("_emissionPowerDataAreOverridden", _emissionPowerDataAreOverridden);
            info.AddBackingFieldValue("_emissionDevice1HeatingPowerDay", _emissionDevice1HeatingPowerDay);
            info.AddBackingFieldValue("_emissionDevice1HeatingPowerNight", _emissionDevice1HeatingPowerNight);
            info.AddBackingFieldValue("_emissionDevice1HeatingPowerUnit", _emissionDevice1HeatingPowerUnit);
            info.AddBackingFieldValue("_emissionDevice1CoolingPowerDay", _emissionDevice1CoolingPowerDay);
            info.AddBackingFieldValue("_emissionDevice1CoolingPowerNight", _emissionDevice1CoolingPowerNight);
            info.AddBackingFieldValue("_emissionDevice1CoolingPowerUnit", _emissionDevice1CoolingPowerUnit);
            info.AddBackingFieldValue("_emissionDevice2HeatingPowerDay", _emissionDevice2HeatingPowerDay);
            info.AddBackingFieldValue("_emissionDevice2HeatingPowerNight", _emissionDevice2HeatingPowerNight);
            info.AddBackingFieldValue("_emissionDevice2HeatingPowerUnit", _emissionDevice2HeatingPowerUnit);
            info.AddBackingFieldValue("_emissionDevice2CoolingPowerDay", _emissionDevice2CoolingPowerDay);
            info.AddBackingFieldValue("_emissionDevice2CoolingPowerNight", _emissionDevice2CoolingPowerNight);
            info.AddBackingFieldValue("_emissionDevice2CoolingPowerUnit", _emissionDevice2CoolingPowerUnit);
        }
        #endregion
    }
}
