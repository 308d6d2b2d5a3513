/*
 * Holds the display choices for a daily results graph: the level shown (room, distribution net,
 * AHU or building), a standard or compare graphic, a calendar date and period, and one on/off flag
 * per plotted series. ExtendedLevel folds level and graphics setting into one value, and the
 * IsVisibleFor predicates compare against it, so each flag's Visible attribute depends on the
 * current level. GetDailyGraphSetting and SetDailyGraphSetting map a ResultsDailyGraphDataType to
 * the matching flag property. Equality, hashing, cloning and the versioned ISerializable path all
 * cover the same persisted fields, while the selected room or group, the selected result and the
 * colour dictionaries live only in memory. When a ResultsDisplaySettings is passed to the
 * constructor, CalendarDate reads and writes that shared object instead of the local field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph
{
    /// <summary>
    /// Value equality, cloning, change notification and serialization are all written by hand here.
    /// Each persisted field therefore has to appear in Equals, GetHashCode, Clone, GetObjectData
    /// and the loader for the current version, and a field left out of one of them behaves
    /// differently in that path only. Display attributes give each property a caption key that is
    /// looked up in ResultsDailyGraphResources.
    /// </summary>
    [Serializable]
    [TypeName(Name = "DailyGraphDisplaySettingsCaption", ResourceType = typeof(ResultsDailyGraphResources))]
    public class DailyGraphDisplaySettings : IEquatable<DailyGraphDisplaySettings>, ICloneable, INotifyPropertyChanged, INativeAccess, ISerializable
    {
        #region Fields

        /// <summary>
        /// Optional shared settings object. While it is non-null, CalendarDate reads and writes its
        /// CalendarDate and leaves _calendarDate alone. Only the public constructor sets it, and it
        /// is marked NonSerialized. Clone does not copy it and the serialization constructor does
        /// not restore it, so clones and deserialized instances always keep their own date in
        /// _calendarDate.
        /// </summary>
        [NonSerialized]
        private readonly ResultsDisplaySettings _resultsDisplaySettings;

        /// <summary>
        /// Which part of the model the graph shows. Together with _graphicsSetting it forms
        /// ExtendedLevel, which every visibility predicate tests. The public constructor starts it
        /// at Room.
        /// </summary>
        private ResultsDailyGraphLevelType _level;
        /// <summary>
        /// Local calendar date, used only while no ResultsDisplaySettings is attached. Equals,
        /// GetHashCode, Clone and GetObjectData read this field directly rather than the
        /// CalendarDate property. For an attached instance they therefore see whatever the field
        /// last held, which is null unless it was set before.
        /// </summary>
        private DateTime? _calendarDate;
        /// <summary>
        /// Result period choice. Inside this class it is read only by equality, hashing, cloning
        /// and serialization, and its setter raises no change notification.
        /// </summary>
        private ResultsPeriodType _period;
        /// <summary>
        /// Standard or compare graphic. The public constructor sets Standard. For the room,
        /// distribution net and AHU levels, ConstructExtendedLevel accepts only Standard and
        /// Compare and throws for any other value.
        /// </summary>
        private GraphicsSettingType _graphicsSetting;

        /// <summary>
        /// One flag per plottable series. Each is wrapped by a property of the same name and can
        /// also be reached through GetDailyGraphSetting and SetDailyGraphSetting. The public
        /// constructor turns a few of them on and leaves the rest false. The serialization
        /// constructor leaves any flag that its version's loader does not read at false.
        /// </summary>
        private bool _enableDailyGraphOutsideTemperature;
        private bool _enableDailyGraphAirTemperature;
        private bool _enableDailyGraphComfortTemperature;
        private bool _enableDailyGraphSupplyAirTemperature;
        private bool _enableDailyGraphWaterTemperature;
        private bool _enableDailyGraphDesiredWaterTemperature;
        private bool _enableDailyGraphReturnWaterTemperature;
        private bool _enableDailyGraphLocalCooling;
        private bool _enableDailyGraphLocalCoolingDevices;
        private bool _enableDailyGraphLocalCoolingDevice1;
        private bool _enableDailyGraphLocalCoolingDevice2;
        private bool _enableDailyGraphCentralCoolingSupply;
        private bool _enableDailyGraphCentralCooling;
        private bool _enableDailyGraphTotalCooling;
        private bool _enableDailyGraphLocalHeating;
        private bool _enableDailyGraphTotalHeating;
        private bool _enableDailyGraphLocalHeatingDevices;
        private bool _enableDailyGraphLocalHeatingDevice1;
        private bool _enableDailyGraphLocalHeatingDevice2;
        private bool _enableDailyGraphCentralHeatingSupply;
        private bool _enableDailyGraphCentralHeating;
        /// <summary>
        /// Read back only from streams of version 2 or later. A version 1 stream therefore restores
        /// it as false, even though the public constructor defaults it to true.
        /// </summary>
        private bool _enableDailyGraphSolarEnergyGenerated;
        private bool _enableDailyGraphSolarGain;
        private bool _enableDailyGraphInternalHeatingLoad;
        private bool _enableDailyGraphInternalHeatingLoadPersons;
        private bool _enableDailyGraphInternalHeatingLoadDevices;
        private bool _enableDailyGraphInternalHeatingLoadLighting;
        private bool _enableDailyGraphReturnAirTemperature;
        private bool _enableDailyGraphTotalEnergyHeating;
        private bool _enableDailyGraphHeatingCoilHeatSupply;
        private bool _enableDailyGraphHumidifierHeatSupply;
        private bool _enableDailyGraphDehumidifierHeatSupply;
        private bool _enableDailyGraphTotalEnergyCooling;
        private bool _enableDailyGraphCoolingCoilColdSupplySensible;
        private bool _enableDailyGraphCoolingCoilColdSupplyLatent;
        private bool _enableDailyGraphDehumidifierColdSupplySensible;
        private bool _enableDailyGraphDehumidifierColdSupplyLatent;
        private bool _enableDailyGraphTotalFanEnergy;
        private bool _enableDailyGraphFanEnergySupply;
        private bool _enableDailyGraphFanEnergyDrain;
        private bool _enableDailyGraphPmv;
        private bool _enableDailyGraphRelativeAirHumidity;
        private bool _enableDailyGraphCo2Concentration;
        private bool _enableDailyGraphBlinds;
        private bool _enableDailyGraphMechanicalSupplyVentilation;
        private bool _enableDailyGraphMechanicalExhaustVentilation;
        private bool _enableDailyGraphNaturalVentilationSupplyFlowRate;
        private bool _enableDailyGraphFloorTemperature;
        private bool _enableDailyGraphSupplyAirTemperatureCurve;
        private bool _enableDailyGraphAbsoluteHumidityBeforeAhu;
        private bool _enableDailyGraphAbsoluteHumidityAfterAhu;
        /// <summary>
        /// These three flags are read back only from version 3 streams, so older streams leave them
        /// false.
        /// </summary>
        private bool _enableDailyGraphHeatEmissionByPcm;
        private bool _enableDailyGraphHeatAbsorptionByPcm;
        private bool _enableDailyGraphMoltenPcmPercentage;

        /// <summary>
        /// Room picked for the graph. This field and the other NonSerialized selection fields below
        /// are left out of Equals, GetHashCode, Clone and GetObjectData. Two settings objects that
        /// differ only in the selected room, group or result compare equal, and a clone starts with
        /// no room or group and with OutsideTemperature as each selected result.
        /// </summary>
        [NonSerialized]
        private Room _room;

        /// <summary>
        /// Result chosen for the room graph. The public constructor starts it at
        /// OutsideTemperature, while the serialization constructor leaves it at the enum's zero
        /// value.
        /// </summary>
        [NonSerialized]
        private ResultsDailyGraphDataType _roomResultSelected;

        /// <summary>
        /// Colours per room. The field is readonly, so the dictionary object is fixed for the
        /// instance's life. Both constructors create it empty, and its contents are never
        /// persisted.
        /// </summary>
        [NonSerialized]
        private readonly Dictionary<Room, Color> _roomColorDictionary;

        /// <summary>
        /// Distribution net group selected for the graph. Like _room it is transient and takes no
        /// part in equality or cloning.
        /// </summary>
        [NonSerialized]
        private Group _distributionNet;

        /// <summary>
        /// Result chosen for the distribution net graph. It starts at OutsideTemperature in the
        /// public constructor and at the enum's zero value after deserialization.
        /// </summary>
        [NonSerialized]
        private ResultsDailyGraphDataType _distributionNetResultSelected;

        /// <summary>
        /// Colours per distribution net group. It is readonly, starts empty after either
        /// constructor and is not persisted.
        /// </summary>
        [NonSerialized]
        private readonly Dictionary<Group, Color> _distributionNetColorDictionary;

        /// <summary>
        /// AHU group selected for the graph. It is transient and takes no part in equality, cloning
        /// or serialization.
        /// </summary>
        [NonSerialized]
        private Group _ahu;

        /// <summary>
        /// Result chosen for the AHU graph, with the same starting values as the room and
        /// distribution net selections.
        /// </summary>
        [NonSerialized]
        private ResultsDailyGraphDataType _ahuResultSelected;

        /// <summary>
        /// Colours per AHU group. It is readonly, starts empty and is never written to a stream.
        /// </summary>
        [NonSerialized]
        private readonly Dictionary<Group, Color> _ahuColorDictionary;
        #endregion

        /// <summary>
        /// Version number that GetObjectData writes and that _version takes after any load. The
        /// serialization constructor accepts 1, 2 and this value. Adding a persisted field means
        /// raising this number, adding a case there and adding a loader that chains to the previous
        /// one.
        /// </summary>
        const int LatestVersion = 3;
        /// <summary>
        /// Assigned only in the constructors. The serialization constructor briefly holds the
        /// stream's version here to pick a loader, then overwrites it with LatestVersion.
        /// </summary>
        readonly int _version;

        /// <summary>
        /// Chains to the main constructor with no ResultsDisplaySettings, so the instance keeps its
        /// own calendar date. Clone builds its copy through this constructor.
        /// </summary>
        public DailyGraphDisplaySettings() : this(null)
        {
        }


        #region Properties
        /// <summary>
        /// Changing Level changes ExtendedLevel and with it the result of every IsVisibleFor
        /// predicate.
        /// </summary>
        [Visible(false)]
        public virtual ResultsDailyGraphLevelType Level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
                // Raises PropertyChanged named "Level" through CallerMemberName on every
                // assignment, including one that repeats the current value. GraphicsSetting
                // behaves differently and stays silent on an unchanged value.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Date shown on the graph. The "d" format gives a short date, and "---" is displayed for
        /// null. Neither accessor raises PropertyChanged.
        /// </summary>
        [Display(Name = "CalendarDateCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        [DisplayFormat(DataFormatString = "d", NullDisplayText = "---")]
        public virtual DateTime? CalendarDate
        {
            get
            {
                // An attached instance reads the shared date, so several settings objects built
                // over one ResultsDisplaySettings always agree on it.
                if (_resultsDisplaySettings != null)
                {
                    return _resultsDisplaySettings.CalendarDate;
                }

                return _calendarDate;
            }
            set
            {
                // The write goes to the shared object and returns before touching _calendarDate,
                // so the local field keeps its earlier value.
                if (_resultsDisplaySettings != null)
                {
                    _resultsDisplaySettings.CalendarDate = value;
                    return;
                }

                // Reached only for an instance without ResultsDisplaySettings: one built with the
                // parameterless constructor, a clone or a deserialized instance.
                _calendarDate = value;
            }
        }

        /// <summary>
        /// Plain get and set with no notification. The value survives equality, cloning and
        /// serialization through _period.
        /// </summary>
        [Display(Name = "PeriodCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual ResultsPeriodType Period
        {
            get
            {
                return _period;
            }
            set
            {
                _period = value;
            }
        }

        /// <summary>
        /// Compare or standard mode for the current level. At building level it has no effect on
        /// ExtendedLevel.
        /// </summary>
        [Visible(false)]
        public virtual GraphicsSettingType GraphicsSetting
        {
            get
            {
                return _graphicsSetting;
            }
            set
            {
                // Notification is raised only for a real change, and assigning the current value
                // is silent. Through ExtendedLevel's setter this means that switching from
                // Building to a standard level raises no GraphicsSetting change, because the
                // setting is already Standard.
                if (_graphicsSetting != value)
                {
                    _graphicsSetting = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Tied to IsVisibleForAllLevels, which is true for every standard level and for Building
        /// but false in the three compare modes. The public constructor turns it on.
        /// </summary>
        [Visible(nameof(IsVisibleForAllLevels), true)]
        [Display(Name = "OutsideTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphOutsideTemperature
        {
            get
            {
                return _enableDailyGraphOutsideTemperature;
            }
            set
            {
                _enableDailyGraphOutsideTemperature = value;
            }
        }

        /// <summary>
        /// Room-level flag. IsVisibleForRoomLevel is true only when ExtendedLevel is RoomStandard.
        /// The public constructor turns this flag on.
        /// </summary>
        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "AirTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphAirTemperature
        {
            get
            {
                return _enableDailyGraphAirTemperature;
            }
            set
            {
                _enableDailyGraphAirTemperature = value;
            }
        }

        /// <summary>
        /// Room-level flag that the public constructor also turns on, alongside air temperature.
        /// </summary>
        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "ComfortTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphComfortTemperature
        {
            get
            {
                return _enableDailyGraphComfortTemperature;
            }
            set
            {
                _enableDailyGraphComfortTemperature = value;
            }
        }

        /// <summary>
        /// Shared by the room and AHU graphs through IsVisibleForRoomOrAhuLevel. The single
        /// GetDailyGraphSetting entry serves both levels, so this one flag controls the series on
        /// either graph. On by default.
        /// </summary>
        [Visible(nameof(IsVisibleForRoomOrAhuLevel), true)]
        [Display(Name = "SupplyAirTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphSupplyAirTemperature
        {
            get
            {
                return _enableDailyGraphSupplyAirTemperature;
            }
            set
            {
                _enableDailyGraphSupplyAirTemperature = value;
            }
        }

        /// <summary>
        /// Distribution net flag, on by default. It is the only default-on flag tied to that level
        /// alone.
        /// </summary>
        [Visible(nameof(IsVisibleForDistributionNetLevel), true)]
        [Display(Name = "WaterTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphWaterTemperature
        {
            get
            {
                return _enableDailyGraphWaterTemperature;
            }
            set
            {
                _enableDailyGraphWaterTemperature = value;
            }
        }

        /// <summary>
        /// Distribution net flag, off by default. Its predicate is true only for
        /// DistributionNetStandard.
        /// </summary>
        [Visible(nameof(IsVisibleForDistributionNetLevel), true)]
        [Display(Name = "DesiredWaterTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphDesiredWaterTemperature
        {
            get
            {
                return _enableDailyGraphDesiredWaterTemperature;
            }
            set
            {
                _enableDailyGraphDesiredWaterTemperature = value;
            }
        }

        [Visible(nameof(IsVisibleForDistributionNetLevel), true)]
        [Display(Name = "ReturnWaterTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphReturnWaterTemperature
        {
            get
            {
                return _enableDailyGraphReturnWaterTemperature;
            }
            set
            {
                _enableDailyGraphReturnWaterTemperature = value;
            }
        }

        /// <summary>
        /// Building-level flag tied to IsVisibleForBuildingLevel. ConstructExtendedLevel returns
        /// Building whatever the graphics setting, so this predicate stays true at building level
        /// in either graphics mode. Off by default.
        /// </summary>
        [Visible(nameof(IsVisibleForBuildingLevel), true)]
        [Display(Name = "LocalCoolingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphLocalCooling
        {
            get
            {
                return _enableDailyGraphLocalCooling;
            }
            set
            {
                _enableDailyGraphLocalCooling = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "LocalCoolingDevicesCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphLocalCoolingDevices
        {
            get
            {
                return _enableDailyGraphLocalCoolingDevices;
            }
            set
            {
                _enableDailyGraphLocalCoolingDevices = value;
            }
        }

        /// <summary>
        /// Room-level device flag, off by default. It sits beside LocalCoolingDevice2 and
        /// LocalCoolingDevices as separate toggles with no link between their values.
        /// </summary>
        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "LocalCoolingDevice1Caption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphLocalCoolingDevice1
        {
            get
            {
                return _enableDailyGraphLocalCoolingDevice1;
            }
            set
            {
                _enableDailyGraphLocalCoolingDevice1 = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "LocalCoolingDevice2Caption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphLocalCoolingDevice2
        {
            get
            {
                return _enableDailyGraphLocalCoolingDevice2;
            }
            set
            {
                _enableDailyGraphLocalCoolingDevice2 = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "CentralCoolingSupplyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphCentralCoolingSupply
        {
            get
            {
                return _enableDailyGraphCentralCoolingSupply;
            }
            set
            {
                _enableDailyGraphCentralCoolingSupply = value;
            }
        }

        [Visible(nameof(IsVisibleForBuildingLevel), true)]
        [Display(Name = "CentralCoolingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphCentralCooling
        {
            get
            {
                return _enableDailyGraphCentralCooling;
            }
            set
            {
                _enableDailyGraphCentralCooling = value;
            }
        }

        /// <summary>
        /// Building-level flag that the public constructor turns on, together with total heating
        /// and solar energy generated.
        /// </summary>
        [Visible(nameof(IsVisibleForBuildingLevel), true)]
        [Display(Name = "TotalCoolingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphTotalCooling
        {
            get
            {
                return _enableDailyGraphTotalCooling;
            }
            set
            {
                _enableDailyGraphTotalCooling = value;
            }
        }

        [Visible(nameof(IsVisibleForBuildingLevel), true)]
        [Display(Name = "LocalHeatingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphLocalHeating
        {
            get
            {
                return _enableDailyGraphLocalHeating;
            }
            set
            {
                _enableDailyGraphLocalHeating = value;
            }
        }

        [Visible(nameof(IsVisibleForBuildingLevel), true)]
        [Display(Name = "TotalHeatingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphTotalHeating
        {
            get
            {
                return _enableDailyGraphTotalHeating;
            }
            set
            {
                _enableDailyGraphTotalHeating = value;
            }
        }

        /// <summary>
        /// Unlike the other flag properties this one is not virtual, so a subclass cannot override
        /// it, although GetDailyGraphSetting and SetDailyGraphSetting still go through it. It is a
        /// building-level flag and on by default.
        /// </summary>
        [Visible(nameof(IsVisibleForBuildingLevel), true)]
        [Display(Name = "SolarEnergyGeneratedCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public bool EnableDailyGraphSolarEnergyGenerated
        {
            get
            {
                return _enableDailyGraphSolarEnergyGenerated;
            }
            set
            {
                _enableDailyGraphSolarEnergyGenerated = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "LocalHeatingDevicesCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphLocalHeatingDevices
        {
            get
            {
                return _enableDailyGraphLocalHeatingDevices;
            }
            set
            {
                _enableDailyGraphLocalHeatingDevices = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "LocalHeatingDevice1Caption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphLocalHeatingDevice1
        {
            get
            {
                return _enableDailyGraphLocalHeatingDevice1;
            }
            set
            {
                _enableDailyGraphLocalHeatingDevice1 = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "LocalHeatingDevice2Caption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphLocalHeatingDevice2
        {
            get
            {
                return _enableDailyGraphLocalHeatingDevice2;
            }
            set
            {
                _enableDailyGraphLocalHeatingDevice2 = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "CentralHeatingSupplyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphCentralHeatingSupply
        {
            get
            {
                return _enableDailyGraphCentralHeatingSupply;
            }
            set
            {
                _enableDailyGraphCentralHeatingSupply = value;
            }
        }

        [Visible(nameof(IsVisibleForBuildingLevel), true)]
        [Display(Name = "CentralHeatingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphCentralHeating
        {
            get
            {
                return _enableDailyGraphCentralHeating;
            }
            set
            {
                _enableDailyGraphCentralHeating = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "SolarGainCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphSolarGain
        {
            get
            {
                return _enableDailyGraphSolarGain;
            }
            set
            {
                _enableDailyGraphSolarGain = value;
            }
        }

        /// <summary>
        /// Room-level flag, off by default. Its persons, devices and lighting siblings are separate
        /// flags, and setting this one leaves them unchanged.
        /// </summary>
        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "InternalHeatingLoadCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphInternalHeatingLoad
        {
            get
            {
                return _enableDailyGraphInternalHeatingLoad;
            }
            set
            {
                _enableDailyGraphInternalHeatingLoad = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "InternalHeatingLoadPersonsCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphInternalHeatingLoadPersons
        {
            get
            {
                return _enableDailyGraphInternalHeatingLoadPersons;
            }
            set
            {
                _enableDailyGraphInternalHeatingLoadPersons = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "InternalHeatingLoadDevicesCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphInternalHeatingLoadDevices
        {
            get
            {
                return _enableDailyGraphInternalHeatingLoadDevices;
            }
            set
            {
                _enableDailyGraphInternalHeatingLoadDevices = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "InternalHeatingLoadLightingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphInternalHeatingLoadLighting
        {
            get
            {
                return _enableDailyGraphInternalHeatingLoadLighting;
            }
            set
            {
                _enableDailyGraphInternalHeatingLoadLighting = value;
            }
        }

        /// <summary>
        /// AHU-level flag, visible only for AhuStandard through IsVisibleForAhuLevel. It is the
        /// only AHU-only flag that the public constructor turns on.
        /// </summary>
        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "ReturnAirTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphReturnAirTemperature
        {
            get
            {
                return _enableDailyGraphReturnAirTemperature;
            }
            set
            {
                _enableDailyGraphReturnAirTemperature = value;
            }
        }

        /// <summary>
        /// AHU-level flag, off by default. Like the other AHU energy flags below, its predicate is
        /// false in AhuCompare.
        /// </summary>
        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "TotalEnergyHeatingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphTotalEnergyHeating
        {
            get
            {
                return _enableDailyGraphTotalEnergyHeating;
            }
            set
            {
                _enableDailyGraphTotalEnergyHeating = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "HeatingCoilHeatSupplyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphHeatingCoilHeatSupply
        {
            get
            {
                return _enableDailyGraphHeatingCoilHeatSupply;
            }
            set
            {
                _enableDailyGraphHeatingCoilHeatSupply = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "HumidifierHeatSupplyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphHumidifierHeatSupply
        {
            get
            {
                return _enableDailyGraphHumidifierHeatSupply;
            }
            set
            {
                _enableDailyGraphHumidifierHeatSupply = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "DehumidifierHeatSupplyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphDehumidifierHeatSupply
        {
            get
            {
                return _enableDailyGraphDehumidifierHeatSupply;
            }
            set
            {
                _enableDailyGraphDehumidifierHeatSupply = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "TotalEnergyCoolingCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphTotalEnergyCooling
        {
            get
            {
                return _enableDailyGraphTotalEnergyCooling;
            }
            set
            {
                _enableDailyGraphTotalEnergyCooling = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "CoolingCoilColdSupplySensibleCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphCoolingCoilColdSupplySensible
        {
            get
            {
                return _enableDailyGraphCoolingCoilColdSupplySensible;
            }
            set
            {
                _enableDailyGraphCoolingCoilColdSupplySensible = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "CoolingCoilColdSupplyLatentCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphCoolingCoilColdSupplyLatent
        {
            get
            {
                return _enableDailyGraphCoolingCoilColdSupplyLatent;
            }
            set
            {
                _enableDailyGraphCoolingCoilColdSupplyLatent = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "DehumidifierColdSupplySensibleCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphDehumidifierColdSupplySensible
        {
            get
            {
                return _enableDailyGraphDehumidifierColdSupplySensible;
            }
            set
            {
                _enableDailyGraphDehumidifierColdSupplySensible = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "DehumidifierColdSupplyLatentCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphDehumidifierColdSupplyLatent
        {
            get
            {
                return _enableDailyGraphDehumidifierColdSupplyLatent;
            }
            set
            {
                _enableDailyGraphDehumidifierColdSupplyLatent = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "TotalFanEnergyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphTotalFanEnergy
        {
            get
            {
                return _enableDailyGraphTotalFanEnergy;
            }
            set
            {
                _enableDailyGraphTotalFanEnergy = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "FanEnergySupplyCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphFanEnergySupply
        {
            get
            {
                return _enableDailyGraphFanEnergySupply;
            }
            set
            {
                _enableDailyGraphFanEnergySupply = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "FanEnergyDrainCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphFanEnergyDrain
        {
            get
            {
                return _enableDailyGraphFanEnergyDrain;
            }
            set
            {
                _enableDailyGraphFanEnergyDrain = value;
            }
        }

        /// <summary>
        /// Room-level flag, off by default. GetDailyGraphSetting(ResultsDailyGraphDataType.Pmv)
        /// returns this property.
        /// </summary>
        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "PmvCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphPmv
        {
            get
            {
                return _enableDailyGraphPmv;
            }
            set
            {
                _enableDailyGraphPmv = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "RelativeAirHumidityCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphRelativeAirHumidity
        {
            get
            {
                return _enableDailyGraphRelativeAirHumidity;
            }
            set
            {
                _enableDailyGraphRelativeAirHumidity = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "Co2ConcentrationCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphCo2Concentration
        {
            get
            {
                return _enableDailyGraphCo2Concentration;
            }
            set
            {
                _enableDailyGraphCo2Concentration = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "BlindsCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphBlinds
        {
            get
            {
                return _enableDailyGraphBlinds;
            }
            set
            {
                _enableDailyGraphBlinds = value;
            }
        }

        /// <summary>
        /// Room-or-AHU flag like supply air temperature, but off by default.
        /// </summary>
        [Visible(nameof(IsVisibleForRoomOrAhuLevel), true)]
        [Display(Name = "MechanicalSupplyVentilationCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphMechanicalSupplyVentilation
        {
            get
            {
                return _enableDailyGraphMechanicalSupplyVentilation;
            }
            set
            {
                _enableDailyGraphMechanicalSupplyVentilation = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomOrAhuLevel), true)]
        [Display(Name = "MechanicalExhaustVentilationCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphMechanicalExhaustVentilation
        {
            get
            {
                return _enableDailyGraphMechanicalExhaustVentilation;
            }
            set
            {
                _enableDailyGraphMechanicalExhaustVentilation = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "NaturalVentilationSupplyFlowRateCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphNaturalVentilationSupplyFlowRate
        {
            get
            {
                return _enableDailyGraphNaturalVentilationSupplyFlowRate;
            }
            set
            {
                _enableDailyGraphNaturalVentilationSupplyFlowRate = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "FloorTemperatureCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphFloorTemperature
        {
            get
            {
                return _enableDailyGraphFloorTemperature;
            }
            set
            {
                _enableDailyGraphFloorTemperature = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "SupplyAirTemperatureCurveCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphSupplyAirTemperatureCurve
        {
            get
            {
                return _enableDailyGraphSupplyAirTemperatureCurve;
            }
            set
            {
                _enableDailyGraphSupplyAirTemperatureCurve = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "AbsoluteHumidityBeforeAhuCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphAbsoluteHumidityBeforeAhu
        {
            get
            {
                return _enableDailyGraphAbsoluteHumidityBeforeAhu;
            }
            set
            {
                _enableDailyGraphAbsoluteHumidityBeforeAhu = value;
            }
        }

        [Visible(nameof(IsVisibleForAhuLevel), true)]
        [Display(Name = "AbsoluteHumidityAfterAhuCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphAbsoluteHumidityAfterAhu
        {
            get
            {
                return _enableDailyGraphAbsoluteHumidityAfterAhu;
            }
            set
            {
                _enableDailyGraphAbsoluteHumidityAfterAhu = value;
            }
        }

        /// <summary>
        /// Room-level PCM flag, off by default. It is persisted in every stream that GetObjectData
        /// writes but restored only from version 3 streams.
        /// </summary>
        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "HeatEmissionByPcmCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphHeatEmissionByPcm
        {
            get
            {
                return _enableDailyGraphHeatEmissionByPcm;
            }
            set
            {
                _enableDailyGraphHeatEmissionByPcm = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "HeatAbsorptionByPcmCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphHeatAbsorptionByPcm
        {
            get
            {
                return _enableDailyGraphHeatAbsorptionByPcm;
            }
            set
            {
                _enableDailyGraphHeatAbsorptionByPcm = value;
            }
        }

        [Visible(nameof(IsVisibleForRoomLevel), true)]
        [Display(Name = "MoltenPcmPercentageCaption", ResourceType = typeof(ResultsDailyGraphResources))]
        public virtual bool EnableDailyGraphMoltenPcmPercentage
        {
            get
            {
                return _enableDailyGraphMoltenPcmPercentage;
            }
            set
            {
                _enableDailyGraphMoltenPcmPercentage = value;
            }
        }

        /// <summary>
        /// Pass-through to the transient _room. It raises no notification and is not part of
        /// equality.
        /// </summary>
        [Visible(false)]
        public virtual Room Room
        {
            get { return _room; }
            set { _room = value; }
        }

        /// <summary>
        /// Starts at OutsideTemperature after the public constructor. Like the other result
        /// selections, it is not tied to whether the matching flag is on.
        /// </summary>
        [Visible(false)]
        public virtual ResultsDailyGraphDataType RoomResultSelected
        {
            get { return _roomResultSelected; }
            set { _roomResultSelected = value; }
        }

        /// <summary>
        /// Getter only: callers change the contents but cannot replace the dictionary. It starts
        /// empty on an instance built by either constructor.
        /// </summary>
        [Visible(false)]
        public virtual Dictionary<Room, Color> RoomColorDictionary
        {
            get { return _roomColorDictionary; }
        }

        /// <summary>
        /// Transient group selection for the distribution net graph. It starts null and is not
        /// cloned or persisted.
        /// </summary>
        [Visible(false)]
        public virtual Group DistributionNet
        {
            get { return _distributionNet; }
            set { _distributionNet = value; }
        }

        [Visible(false)]
        public virtual ResultsDailyGraphDataType DistributionNetResultSelected
        {
            get { return _distributionNetResultSelected; }
            set { _distributionNetResultSelected = value; }
        }

        /// <summary>
        /// Getter only, like RoomColorDictionary: callers edit the contents but cannot swap the
        /// dictionary.
        /// </summary>
        [Visible(false)]
        public virtual Dictionary<Group, Color> DistributionNetColorDictionary
        {
            get { return _distributionNetColorDictionary; }
        }

        /// <summary>
        /// Transient group selection for the AHU graph. It starts null and is not cloned or
        /// persisted.
        /// </summary>
        [Visible(false)]
        public virtual Group Ahu
        {
            get { return _ahu; }
            set { _ahu = value; }
        }

        [Visible(false)]
        public virtual ResultsDailyGraphDataType AhuResultSelected
        {
            get { return _ahuResultSelected; }
            set { _ahuResultSelected = value; }
        }

        /// <summary>
        /// Getter-only colour map per AHU group. It is created empty by both constructors.
        /// </summary>
        [Visible(false)]
        public virtual Dictionary<Group, Color> AhuColorDictionary
        {
            get { return _ahuColorDictionary; }
        }
        #endregion

        #region IEquatable<DailyGraphDisplaySettings>

        /// <summary>
        /// Compares the same persisted fields that GetHashCode mixes, so equal instances hash
        /// alike. Transient selections, colour dictionaries and the attached ResultsDisplaySettings
        /// are not compared, and the date is compared through _calendarDate rather than
        /// CalendarDate. Unlike the object overload, this one does not check runtime types.
        /// </summary>
        public bool Equals(DailyGraphDisplaySettings other)
        {
            // A null argument is never equal.
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            // The same reference short-circuits the long field chain.
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Enum fields compare with ==, and flags compare with bool.Equals. Nullable
            // DateTime.Equals treats two nulls as equal and null against a value as unequal. The
            // && chain stops at the first differing field.
            return _level == other._level
                && _calendarDate.Equals(other._calendarDate)
                && _period == other._period
                && _graphicsSetting == other._graphicsSetting
                && _enableDailyGraphOutsideTemperature.Equals(other._enableDailyGraphOutsideTemperature)
                && _enableDailyGraphAirTemperature.Equals(other._enableDailyGraphAirTemperature)
                && _enableDailyGraphComfortTemperature.Equals(other._enableDailyGraphComfortTemperature)
                && _enableDailyGraphSupplyAirTemperature.Equals(other._enableDailyGraphSupplyAirTemperature)
                && _enableDailyGraphWaterTemperature.Equals(other._enableDailyGraphWaterTemperature)
                && _enableDailyGraphDesiredWaterTemperature.Equals(other._enableDailyGraphDesiredWaterTemperature)
                && _enableDailyGraphReturnWaterTemperature.Equals(other._enableDailyGraphReturnWaterTemperature)
                && _enableDailyGraphLocalCooling.Equals(other._enableDailyGraphLocalCooling)
                && _enableDailyGraphLocalCoolingDevices.Equals(other._enableDailyGraphLocalCoolingDevices)
                && _enableDailyGraphLocalCoolingDevice1.Equals(other._enableDailyGraphLocalCoolingDevice1)
                && _enableDailyGraphLocalCoolingDevice2.Equals(other._enableDailyGraphLocalCoolingDevice2)
                && _enableDailyGraphCentralCoolingSupply.Equals(other._enableDailyGraphCentralCoolingSupply)
                && _enableDailyGraphCentralCooling.Equals(other._enableDailyGraphCentralCooling)
                && _enableDailyGraphTotalCooling.Equals(other._enableDailyGraphTotalCooling)
                && _enableDailyGraphLocalHeating.Equals(other._enableDailyGraphLocalHeating)
                && _enableDailyGraphTotalHeating.Equals(other._enableDailyGraphTotalHeating)
                && _enableDailyGraphLocalHeatingDevices.Equals(other._enableDailyGraphLocalHeatingDevices)
                && _enableDailyGraphLocalHeatingDevice1.Equals(other._enableDailyGraphLocalHeatingDevice1)
                && _enableDailyGraphLocalHeatingDevice2.Equals(other._enableDailyGraphLocalHeatingDevice2)
                && _enableDailyGraphCentralHeatingSupply.Equals(other._enableDailyGraphCentralHeatingSupply)
                && _enableDailyGraphCentralHeating.Equals(other._enableDailyGraphCentralHeating)
                && _enableDailyGraphSolarEnergyGenerated.Equals(other._enableDailyGraphSolarEnergyGenerated)
                && _enableDailyGraphSolarGain.Equals(other._enableDailyGraphSolarGain)
                && _enableDailyGraphInternalHeatingLoad.Equals(other._enableDailyGraphInternalHeatingLoad)
                && _enableDailyGraphInternalHeatingLoadPersons.Equals(other._enableDailyGraphInternalHeatingLoadPersons)
                && _enableDailyGraphInternalHeatingLoadDevices.Equals(other._enableDailyGraphInternalHeatingLoadDevices)
                && _enableDailyGraphInternalHeatingLoadLighting.Equals(other._enableDailyGraphInternalHeatingLoadLighting)
                && _enableDailyGraphReturnAirTemperature.Equals(other._enableDailyGraphReturnAirTemperature)
                && _enableDailyGraphTotalEnergyHeating.Equals(other._enableDailyGraphTotalEnergyHeating)
                && _enableDailyGraphHeatingCoilHeatSupply.Equals(other._enableDailyGraphHeatingCoilHeatSupply)
                && _enableDailyGraphHumidifierHeatSupply.Equals(other._enableDailyGraphHumidifierHeatSupply)
                && _enableDailyGraphDehumidifierHeatSupply.Equals(other._enableDailyGraphDehumidifierHeatSupply)
                && _enableDailyGraphTotalEnergyCooling.Equals(other._enableDailyGraphTotalEnergyCooling)
                && _enableDailyGraphCoolingCoilColdSupplySensible.Equals(other._enableDailyGraphCoolingCoilColdSupplySensible)
                && _enableDailyGraphCoolingCoilColdSupplyLatent.Equals(other._enableDailyGraphCoolingCoilColdSupplyLatent)
                && _enableDailyGraphDehumidifierColdSupplySensible.Equals(other._enableDailyGraphDehumidifierColdSupplySensible)
                && _enableDailyGraphDehumidifierColdSupplyLatent.Equals(other._enableDailyGraphDehumidifierColdSupplyLatent)
                && _enableDailyGraphTotalFanEnergy.Equals(other._enableDailyGraphTotalFanEnergy)
                && _enableDailyGraphFanEnergySupply.Equals(other._enableDailyGraphFanEnergySupply)
                && _enableDailyGraphFanEnergyDrain.Equals(other._enableDailyGraphFanEnergyDrain)
                && _enableDailyGraphPmv.Equals(other._enableDailyGraphPmv)
                && _enableDailyGraphRelativeAirHumidity.Equals(other._enableDailyGraphRelativeAirHumidity)
                && _enableDailyGraphCo2Concentration.Equals(other._enableDailyGraphCo2Concentration)
                && _enableDailyGraphBlinds.Equals(other._enableDailyGraphBlinds)
                && _enableDailyGraphMechanicalSupplyVentilation.Equals(other._enableDailyGraphMechanicalSupplyVentilation)
                && _enableDailyGraphMechanicalExhaustVentilation.Equals(other._enableDailyGraphMechanicalExhaustVentilation)
                && _enableDailyGraphNaturalVentilationSupplyFlowRate.Equals(other._enableDailyGraphNaturalVentilationSupplyFlowRate)
                && _enableDailyGraphFloorTemperature.Equals(other._enableDailyGraphFloorTemperature)
                && _enableDailyGraphSupplyAirTemperatureCurve.Equals(other._enableDailyGraphSupplyAirTemperatureCurve)
                && _enableDailyGraphAbsoluteHumidityBeforeAhu.Equals(other._enableDailyGraphAbsoluteHumidityBeforeAhu)
                && _enableDailyGraphAbsoluteHumidityAfterAhu.Equals(other._enableDailyGraphAbsoluteHumidityAfterAhu)
                && _enableDailyGraphHeatEmissionByPcm.Equals(other._enableDailyGraphHeatEmissionByPcm)
                && _enableDailyGraphHeatAbsorptionByPcm.Equals(other._enableDailyGraphHeatAbsorptionByPcm)
                && _enableDailyGraphMoltenPcmPercentage.Equals(other._enableDailyGraphMoltenPcmPercentage);
        }

        /// <summary>
        /// Object overload, used by collections and, through the static object.Equals, by the ==
        /// and != operators.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires an exact runtime type match, so a subclass instance is never equal to a
            // plain DailyGraphDisplaySettings here, even with identical fields.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            // After the type check the cast cannot fail, and the typed overload does the field
            // comparison.
            return Equals((DailyGraphDisplaySettings)obj);
        }

        /// <summary>
        /// Combines the fields Equals compares, in declaration order. Each step multiplies the
        /// running value by 397 and XORs in the next field's hash. The fields are mutable, so an
        /// instance changed after being stored as a dictionary key or set member no longer hashes
        /// to the same value.
        /// </summary>
        [Visible(false)]
        public override int GetHashCode()
        {
            // unchecked makes the repeated multiplication wrap around on overflow instead of
            // throwing, even when the build has overflow checking turned on.
            unchecked
            {
                // Worked example: if (int)_level were 2 and _calendarDate were null, whose hash is
                // 0, the next step gives 2 * 397 ^ 0 = 794. With (int)_period equal to 1, the step
                // after gives 794 * 397 = 315218, then ^ 1 = 315219.
                int hashCode = (int)_level;
                hashCode = (hashCode * 397) ^ _calendarDate.GetHashCode();
                hashCode = (hashCode * 397) ^ (int)_period;
                hashCode = (hashCode * 397) ^ (int)_graphicsSetting;
                // bool.GetHashCode is 1 for true and 0 for false, so each flag flips at most the
                // lowest bit before the next multiply.
                hashCode = (hashCode * 397) ^ _enableDailyGraphOutsideTemperature.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphAirTemperature.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphComfortTemperature.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphSupplyAirTemperature.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphWaterTemperature.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphDesiredWaterTemperature.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphReturnWaterTemperature.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphLocalCooling.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphLocalCoolingDevices.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphLocalCoolingDevice1.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphLocalCoolingDevice2.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphCentralCoolingSupply.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphCentralCooling.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphTotalCooling.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphLocalHeating.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphTotalHeating.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphLocalHeatingDevices.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphLocalHeatingDevice1.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphLocalHeatingDevice2.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphCentralHeatingSupply.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphCentralHeating.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphSolarEnergyGenerated.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphSolarGain.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphInternalHeatingLoad.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphInternalHeatingLoadPersons.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphInternalHeatingLoadDevices.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphInternalHeatingLoadLighting.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphReturnAirTemperature.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphTotalEnergyHeating.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphHeatingCoilHeatSupply.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphHumidifierHeatSupply.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphDehumidifierHeatSupply.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphTotalEnergyCooling.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphCoolingCoilColdSupplySensible.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphCoolingCoilColdSupplyLatent.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphDehumidifierColdSupplySensible.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphDehumidifierColdSupplyLatent.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphTotalFanEnergy.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphFanEnergySupply.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphFanEnergyDrain.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphPmv.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphRelativeAirHumidity.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphCo2Concentration.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphBlinds.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphMechanicalSupplyVentilation.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphMechanicalExhaustVentilation.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphNaturalVentilationSupplyFlowRate.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphFloorTemperature.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphSupplyAirTemperatureCurve.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphAbsoluteHumidityBeforeAhu.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphAbsoluteHumidityAfterAhu.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphHeatEmissionByPcm.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphHeatAbsorptionByPcm.GetHashCode();
                hashCode = (hashCode * 397) ^ _enableDailyGraphMoltenPcmPercentage.GetHashCode();
                // Two instances whose fields match give the same result here, because the steps
                // and their order are fixed.
                return hashCode;
            }
        }
        #endregion

        /// <summary>
        /// Copies every persisted field into a new instance built with the parameterless
        /// constructor, so a clone always equals its source by Equals. The copy is not attached to
        /// any ResultsDisplaySettings and takes the source's _calendarDate field rather than its
        /// CalendarDate property. It starts with no room or group, OutsideTemperature as each
        /// selected result, empty colour dictionaries and no PropertyChanged subscribers.
        /// </summary>
        [Visible(false)]
        public object Clone()
        {
            // The object initializer assigns the new instance's private fields after its
            // constructor has set defaults, so each default for a persisted field is overwritten.
            // No property setter runs, so no PropertyChanged is raised on the copy.
            return new DailyGraphDisplaySettings
            {
                _level = _level,
                _calendarDate = _calendarDate,
                _period = _period,
                _graphicsSetting = _graphicsSetting,
                _enableDailyGraphOutsideTemperature = _enableDailyGraphOutsideTemperature,
                _enableDailyGraphAirTemperature = _enableDailyGraphAirTemperature,
                _enableDailyGraphComfortTemperature = _enableDailyGraphComfortTemperature,
                _enableDailyGraphSupplyAirTemperature = _enableDailyGraphSupplyAirTemperature,
                _enableDailyGraphWaterTemperature = _enableDailyGraphWaterTemperature,
                _enableDailyGraphDesiredWaterTemperature = _enableDailyGraphDesiredWaterTemperature,
                _enableDailyGraphReturnWaterTemperature = _enableDailyGraphReturnWaterTemperature,
                _enableDailyGraphLocalCooling = _enableDailyGraphLocalCooling,
                _enableDailyGraphLocalCoolingDevices = _enableDailyGraphLocalCoolingDevices,
                _enableDailyGraphLocalCoolingDevice1 = _enableDailyGraphLocalCoolingDevice1,
                _enableDailyGraphLocalCoolingDevice2 = _enableDailyGraphLocalCoolingDevice2,
                _enableDailyGraphCentralCoolingSupply = _enableDailyGraphCentralCoolingSupply,
                _enableDailyGraphCentralCooling = _enableDailyGraphCentralCooling,
                _enableDailyGraphTotalCooling = _enableDailyGraphTotalCooling,
                _enableDailyGraphLocalHeating = _enableDailyGraphLocalHeating,
                _enableDailyGraphTotalHeating = _enableDailyGraphTotalHeating,
                _enableDailyGraphLocalHeatingDevices = _enableDailyGraphLocalHeatingDevices,
                _enableDailyGraphLocalHeatingDevice1 = _enableDailyGraphLocalHeatingDevice1,
                _enableDailyGraphLocalHeatingDevice2 = _enableDailyGraphLocalHeatingDevice2,
                _enableDailyGraphCentralHeatingSupply = _enableDailyGraphCentralHeatingSupply,
                _enableDailyGraphCentralHeating = _enableDailyGraphCentralHeating,
                _enableDailyGraphSolarEnergyGenerated = _enableDailyGraphSolarEnergyGenerated,
                _enableDailyGraphSolarGain = _enableDailyGraphSolarGain,
                _enableDailyGraphInternalHeatingLoad = _enableDailyGraphInternalHeatingLoad,
                _enableDailyGraphInternalHeatingLoadPersons = _enableDailyGraphInternalHeatingLoadPersons,
                _enableDailyGraphInternalHeatingLoadDevices = _enableDailyGraphInternalHeatingLoadDevices,
                _enableDailyGraphInternalHeatingLoadLighting = _enableDailyGraphInternalHeatingLoadLighting,
                _enableDailyGraphReturnAirTemperature = _enableDailyGraphReturnAirTemperature,
                _enableDailyGraphTotalEnergyHeating = _enableDailyGraphTotalEnergyHeating,
                _enableDailyGraphHeatingCoilHeatSupply = _enableDailyGraphHeatingCoilHeatSupply,
                _enableDailyGraphHumidifierHeatSupply = _enableDailyGraphHumidifierHeatSupply,
                _enableDailyGraphDehumidifierHeatSupply = _enableDailyGraphDehumidifierHeatSupply,
                _enableDailyGraphTotalEnergyCooling = _enableDailyGraphTotalEnergyCooling,
                _enableDailyGraphCoolingCoilColdSupplySensible = _enableDailyGraphCoolingCoilColdSupplySensible,
                _enableDailyGraphCoolingCoilColdSupplyLatent = _enableDailyGraphCoolingCoilColdSupplyLatent,
                _enableDailyGraphDehumidifierColdSupplySensible = _enableDailyGraphDehumidifierColdSupplySensible,
                _enableDailyGraphDehumidifierColdSupplyLatent = _enableDailyGraphDehumidifierColdSupplyLatent,
                _enableDailyGraphTotalFanEnergy = _enableDailyGraphTotalFanEnergy,
                _enableDailyGraphFanEnergySupply = _enableDailyGraphFanEnergySupply,
                _enableDailyGraphFanEnergyDrain = _enableDailyGraphFanEnergyDrain,
                _enableDailyGraphPmv = _enableDailyGraphPmv,
                _enableDailyGraphRelativeAirHumidity = _enableDailyGraphRelativeAirHumidity,
                _enableDailyGraphCo2Concentration = _enableDailyGraphCo2Concentration,
                _enableDailyGraphBlinds = _enableDailyGraphBlinds,
                _enableDailyGraphMechanicalSupplyVentilation = _enableDailyGraphMechanicalSupplyVentilation,
                _enableDailyGraphMechanicalExhaustVentilation = _enableDailyGraphMechanicalExhaustVentilation,
                _enableDailyGraphNaturalVentilationSupplyFlowRate = _enableDailyGraphNaturalVentilationSupplyFlowRate,
                _enableDailyGraphFloorTemperature = _enableDailyGraphFloorTemperature,
                _enableDailyGraphSupplyAirTemperatureCurve = _enableDailyGraphSupplyAirTemperatureCurve,
                _enableDailyGraphAbsoluteHumidityBeforeAhu = _enableDailyGraphAbsoluteHumidityBeforeAhu,
                _enableDailyGraphAbsoluteHumidityAfterAhu = _enableDailyGraphAbsoluteHumidityAfterAhu,
                _enableDailyGraphHeatEmissionByPcm = _enableDailyGraphHeatEmissionByPcm,
                _enableDailyGraphHeatAbsorptionByPcm = _enableDailyGraphHeatAbsorptionByPcm,
                _enableDailyGraphMoltenPcmPercentage = _enableDailyGraphMoltenPcmPercentage,
            };
        }

        /// <summary>
        /// Raised through OnPropertyChanged, which only the Level and GraphicsSetting setters call.
        /// The flag, date, period and selection setters change state silently.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fills in a calendar date when none is set, taking the start of the climate building
        /// simulation period of the project version. An existing date, local or shared, is kept.
        /// </summary>
        public void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // The as-cast yields null for a container that is not a ProjectVersion. The value is
            // used only on the path below, where no date is set yet.
            var projectVersion = dataContainer as ProjectVersion;

            // Reads through the property, so an attached instance checks the shared
            // ResultsDisplaySettings date. If that shared date is already set, this call does
            // nothing.
            if (CalendarDate.HasValue)
            {
                return;
            }

            // Writes through the property too, so for an attached instance the date lands in the
            // shared object and _calendarDate stays as it was.
            CalendarDate = projectVersion.Environment.Climate.ClimateBuildingSimulation.PeriodStart;
        }

        /// <summary>
        /// Calls the static object.Equals, which returns true for two nulls and false when exactly
        /// one is null. Otherwise it calls the overridden Equals(object), so the runtime type check
        /// applies.
        /// </summary>
        public static bool operator ==(DailyGraphDisplaySettings left, DailyGraphDisplaySettings right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Exact negation of ==, with the same null handling.
        /// </summary>
        public static bool operator !=(DailyGraphDisplaySettings left, DailyGraphDisplaySettings right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so Level's setter raises "Level"
        /// and GraphicsSetting's setter raises "GraphicsSetting" without passing strings.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call turns raising with no subscribers into a no-op.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Maps a data type to its flag by reading the public property, so a subclass override of a
        /// virtual flag property is honoured. For example, ResultsDailyGraphDataType.Pmv returns
        /// EnableDailyGraphPmv. A data type without a case here, including any enum value added
        /// later, throws ArgumentOutOfRangeException, so each new flag needs a case here and in
        /// SetDailyGraphSetting.
        /// </summary>
        public virtual bool GetDailyGraphSetting(ResultsDailyGraphDataType dataType)
        {
            switch (dataType)
            {
                case ResultsDailyGraphDataType.OutsideTemperature:
                    return EnableDailyGraphOutsideTemperature;

                case ResultsDailyGraphDataType.AirTemperature:
                    return EnableDailyGraphAirTemperature;

                case ResultsDailyGraphDataType.ComfortTemperature:
                    return EnableDailyGraphComfortTemperature;

                case ResultsDailyGraphDataType.SupplyAirTemperature:
                    return EnableDailyGraphSupplyAirTemperature;

                case ResultsDailyGraphDataType.WaterTemperature:
                    return EnableDailyGraphWaterTemperature;

                case ResultsDailyGraphDataType.DesiredWaterTemperature:
                    return EnableDailyGraphDesiredWaterTemperature;

                case ResultsDailyGraphDataType.ReturnWaterTemperature:
                    return EnableDailyGraphReturnWaterTemperature;

                case ResultsDailyGraphDataType.LocalCooling:
                    return EnableDailyGraphLocalCooling;

                case ResultsDailyGraphDataType.LocalCoolingDevices:
                    return EnableDailyGraphLocalCoolingDevices;

                case ResultsDailyGraphDataType.LocalCoolingDevice1:
                    return EnableDailyGraphLocalCoolingDevice1;

                case ResultsDailyGraphDataType.LocalCoolingDevice2:
                    return EnableDailyGraphLocalCoolingDevice2;

                case ResultsDailyGraphDataType.CentralCoolingSupply:
                    return EnableDailyGraphCentralCoolingSupply;

                case ResultsDailyGraphDataType.CentralCooling:
                    return EnableDailyGraphCentralCooling;

                case ResultsDailyGraphDataType.TotalCooling:
                    return EnableDailyGraphTotalCooling;

                case ResultsDailyGraphDataType.LocalHeating:
                    return EnableDailyGraphLocalHeating;

                case ResultsDailyGraphDataType.TotalHeating:
                    return EnableDailyGraphTotalHeating;

                case ResultsDailyGraphDataType.LocalHeatingDevices:
                    return EnableDailyGraphLocalHeatingDevices;

                case ResultsDailyGraphDataType.LocalHeatingDevice1:
                    return EnableDailyGraphLocalHeatingDevice1;

                case ResultsDailyGraphDataType.LocalHeatingDevice2:
                    return EnableDailyGraphLocalHeatingDevice2;

                case ResultsDailyGraphDataType.CentralHeatingSupply:
                    return EnableDailyGraphCentralHeatingSupply;

                case ResultsDailyGraphDataType.CentralHeating:
                    return EnableDailyGraphCentralHeating;

                case ResultsDailyGraphDataType.SolarEnergyGenerated:
                    return EnableDailyGraphSolarEnergyGenerated;

                case ResultsDailyGraphDataType.SolarGain:
                    return EnableDailyGraphSolarGain;

                case ResultsDailyGraphDataType.InternalHeatingLoad:
                    return EnableDailyGraphInternalHeatingLoad;

                case ResultsDailyGraphDataType.InternalHeatingLoadPersons:
                    return EnableDailyGraphInternalHeatingLoadPersons;

                case ResultsDailyGraphDataType.InternalHeatingLoadDevices:
                    return EnableDailyGraphInternalHeatingLoadDevices;

                case ResultsDailyGraphDataType.InternalHeatingLoadLighting:
                    return EnableDailyGraphInternalHeatingLoadLighting;

                case ResultsDailyGraphDataType.ReturnAirTemperature:
                    return EnableDailyGraphReturnAirTemperature;

                case ResultsDailyGraphDataType.TotalEnergyHeating:
                    return EnableDailyGraphTotalEnergyHeating;

                case ResultsDailyGraphDataType.HeatingCoilHeatSupply:
                    return EnableDailyGraphHeatingCoilHeatSupply;

                case ResultsDailyGraphDataType.HumidifierHeatSupply:
                    return EnableDailyGraphHumidifierHeatSupply;

                case ResultsDailyGraphDataType.DehumidifierHeatSupply:
                    return EnableDailyGraphDehumidifierHeatSupply;

                case ResultsDailyGraphDataType.TotalEnergyCooling:
                    return EnableDailyGraphTotalEnergyCooling;

                case ResultsDailyGraphDataType.CoolingCoilColdSupplySensible:
                    return EnableDailyGraphCoolingCoilColdSupplySensible;

                case ResultsDailyGraphDataType.CoolingCoilColdSupplyLatent:
                    return EnableDailyGraphCoolingCoilColdSupplyLatent;

                case ResultsDailyGraphDataType.DehumidifierColdSupplySensible:
                    return EnableDailyGraphDehumidifierColdSupplySensible;

                case ResultsDailyGraphDataType.DehumidifierColdSupplyLatent:
                    return EnableDailyGraphDehumidifierColdSupplyLatent;

                case ResultsDailyGraphDataType.TotalFanEnergy:
                    return EnableDailyGraphTotalFanEnergy;

                case ResultsDailyGraphDataType.FanEnergySupply:
                    return EnableDailyGraphFanEnergySupply;

                case ResultsDailyGraphDataType.FanEnergyDrain:
                    return EnableDailyGraphFanEnergyDrain;

                case ResultsDailyGraphDataType.Pmv:
                    return EnableDailyGraphPmv;

                case ResultsDailyGraphDataType.RelativeAirHumidity:
                    return EnableDailyGraphRelativeAirHumidity;

                case ResultsDailyGraphDataType.Co2Concentration:
                    return EnableDailyGraphCo2Concentration;

                case ResultsDailyGraphDataType.Blinds:
                    return EnableDailyGraphBlinds;

                case ResultsDailyGraphDataType.MechanicalSupplyVentilation:
                    return EnableDailyGraphMechanicalSupplyVentilation;

                case ResultsDailyGraphDataType.MechanicalExhaustVentilation:
                    return EnableDailyGraphMechanicalExhaustVentilation;

                case ResultsDailyGraphDataType.NaturalVentilationSupplyFlowRate:
                    return EnableDailyGraphNaturalVentilationSupplyFlowRate;

                case ResultsDailyGraphDataType.FloorTemperature:
                    return EnableDailyGraphFloorTemperature;

                case ResultsDailyGraphDataType.SupplyAirTemperatureCurve:
                    return EnableDailyGraphSupplyAirTemperatureCurve;

                case ResultsDailyGraphDataType.AbsoluteHumidityBeforeAhu:
                    return EnableDailyGraphAbsoluteHumidityBeforeAhu;

                case ResultsDailyGraphDataType.AbsoluteHumidityAfterAhu:
                    return EnableDailyGraphAbsoluteHumidityAfterAhu;

                case ResultsDailyGraphDataType.HeatEmissionByPcm:
                    return EnableDailyGraphHeatEmissionByPcm;

                case ResultsDailyGraphDataType.HeatAbsorptionByPcm:
                    return EnableDailyGraphHeatAbsorptionByPcm;

                case ResultsDailyGraphDataType.MoltenPcmPercentage:
                    return EnableDailyGraphMoltenPcmPercentage;

                // The exception carries only the parameter name, not the value, unlike the
                // exceptions in ConstructExtendedLevel.
                default:
                    throw new ArgumentOutOfRangeException(nameof(dataType));
            }
        }

        /// <summary>
        /// Mirror of GetDailyGraphSetting that writes through the property setters. Those setters
        /// raise no PropertyChanged, so a caller that needs listeners informed has to do so itself.
        /// It has the same set of cases.
        /// </summary>
        public virtual void SetDailyGraphSetting(ResultsDailyGraphDataType dataType, bool enable)
        {
            switch (dataType)
            {
                case ResultsDailyGraphDataType.OutsideTemperature:
                    EnableDailyGraphOutsideTemperature = enable;
                    break;

                case ResultsDailyGraphDataType.AirTemperature:
                    EnableDailyGraphAirTemperature = enable;
                    break;

                case ResultsDailyGraphDataType.ComfortTemperature:
                    EnableDailyGraphComfortTemperature = enable;
                    break;

                case ResultsDailyGraphDataType.SupplyAirTemperature:
                    EnableDailyGraphSupplyAirTemperature = enable;
                    break;

                case ResultsDailyGraphDataType.WaterTemperature:
                    EnableDailyGraphWaterTemperature = enable;
                    break;

                case ResultsDailyGraphDataType.DesiredWaterTemperature:
                    EnableDailyGraphDesiredWaterTemperature = enable;
                    break;

                case ResultsDailyGraphDataType.ReturnWaterTemperature:
                    EnableDailyGraphReturnWaterTemperature = enable;
                    break;

                case ResultsDailyGraphDataType.LocalCooling:
                    EnableDailyGraphLocalCooling = enable;
                    break;

                case ResultsDailyGraphDataType.LocalCoolingDevices:
                    EnableDailyGraphLocalCoolingDevices = enable;
                    break;

                case ResultsDailyGraphDataType.LocalCoolingDevice1:
                    EnableDailyGraphLocalCoolingDevice1 = enable;
                    break;

                case ResultsDailyGraphDataType.LocalCoolingDevice2:
                    EnableDailyGraphLocalCoolingDevice2 = enable;
                    break;

                case ResultsDailyGraphDataType.CentralCoolingSupply:
                    EnableDailyGraphCentralCoolingSupply = enable;
                    break;

                case ResultsDailyGraphDataType.CentralCooling:
                    EnableDailyGraphCentralCooling = enable;
                    break;

                case ResultsDailyGraphDataType.TotalCooling:
                    EnableDailyGraphTotalCooling = enable;
                    break;

                case ResultsDailyGraphDataType.LocalHeating:
                    EnableDailyGraphLocalHeating = enable;
                    break;

                case ResultsDailyGraphDataType.TotalHeating:
                    EnableDailyGraphTotalHeating = enable;
                    break;

                case ResultsDailyGraphDataType.LocalHeatingDevices:
                    EnableDailyGraphLocalHeatingDevices = enable;
                    break;

                case ResultsDailyGraphDataType.LocalHeatingDevice1:
                    EnableDailyGraphLocalHeatingDevice1 = enable;
                    break;

                case ResultsDailyGraphDataType.LocalHeatingDevice2:
                    EnableDailyGraphLocalHeatingDevice2 = enable;
                    break;

                case ResultsDailyGraphDataType.CentralHeatingSupply:
                    EnableDailyGraphCentralHeatingSupply = enable;
                    break;

                case ResultsDailyGraphDataType.CentralHeating:
                    EnableDailyGraphCentralHeating = enable;
                    break;

                case ResultsDailyGraphDataType.SolarEnergyGenerated:
                    EnableDailyGraphSolarEnergyGenerated = enable;
                    break;

                case ResultsDailyGraphDataType.SolarGain:
                    EnableDailyGraphSolarGain = enable;
                    break;

                case ResultsDailyGraphDataType.InternalHeatingLoad:
                    EnableDailyGraphInternalHeatingLoad = enable;
                    break;

                case ResultsDailyGraphDataType.InternalHeatingLoadPersons:
                    EnableDailyGraphInternalHeatingLoadPersons = enable;
                    break;

                case ResultsDailyGraphDataType.InternalHeatingLoadDevices:
                    EnableDailyGraphInternalHeatingLoadDevices = enable;
                    break;

                case ResultsDailyGraphDataType.InternalHeatingLoadLighting:
                    EnableDailyGraphInternalHeatingLoadLighting = enable;
                    break;

                case ResultsDailyGraphDataType.ReturnAirTemperature:
                    EnableDailyGraphReturnAirTemperature = enable;
                    break;

                case ResultsDailyGraphDataType.TotalEnergyHeating:
                    EnableDailyGraphTotalEnergyHeating = enable;
                    break;

                case ResultsDailyGraphDataType.HeatingCoilHeatSupply:
                    EnableDailyGraphHeatingCoilHeatSupply = enable;
                    break;

                case ResultsDailyGraphDataType.HumidifierHeatSupply:
                    EnableDailyGraphHumidifierHeatSupply = enable;
                    break;

                case ResultsDailyGraphDataType.DehumidifierHeatSupply:
                    EnableDailyGraphDehumidifierHeatSupply = enable;
                    break;

                case ResultsDailyGraphDataType.TotalEnergyCooling:
                    EnableDailyGraphTotalEnergyCooling = enable;
                    break;

                case ResultsDailyGraphDataType.CoolingCoilColdSupplySensible:
                    EnableDailyGraphCoolingCoilColdSupplySensible = enable;
                    break;

                case ResultsDailyGraphDataType.CoolingCoilColdSupplyLatent:
                    EnableDailyGraphCoolingCoilColdSupplyLatent = enable;
                    break;

                case ResultsDailyGraphDataType.DehumidifierColdSupplySensible:
                    EnableDailyGraphDehumidifierColdSupplySensible = enable;
                    break;

                case ResultsDailyGraphDataType.DehumidifierColdSupplyLatent:
                    EnableDailyGraphDehumidifierColdSupplyLatent = enable;
                    break;

                case ResultsDailyGraphDataType.TotalFanEnergy:
                    EnableDailyGraphTotalFanEnergy = enable;
                    break;

                case ResultsDailyGraphDataType.FanEnergySupply:
                    EnableDailyGraphFanEnergySupply = enable;
                    break;

                case ResultsDailyGraphDataType.FanEnergyDrain:
                    EnableDailyGraphFanEnergyDrain = enable;
                    break;

                case ResultsDailyGraphDataType.Pmv:
                    EnableDailyGraphPmv = enable;
                    break;

                case ResultsDailyGraphDataType.RelativeAirHumidity:
                    EnableDailyGraphRelativeAirHumidity = enable;
                    break;

                case ResultsDailyGraphDataType.Co2Concentration:
                    EnableDailyGraphCo2Concentration = enable;
                    break;

                case ResultsDailyGraphDataType.Blinds:
                    EnableDailyGraphBlinds = enable;
                    break;

                case ResultsDailyGraphDataType.MechanicalSupplyVentilation:
                    EnableDailyGraphMechanicalSupplyVentilation = enable;
                    break;

                case ResultsDailyGraphDataType.MechanicalExhaustVentilation:
                    EnableDailyGraphMechanicalExhaustVentilation = enable;
                    break;

                case ResultsDailyGraphDataType.NaturalVentilationSupplyFlowRate:
                    EnableDailyGraphNaturalVentilationSupplyFlowRate = enable;
                    break;

                case ResultsDailyGraphDataType.FloorTemperature:
                    EnableDailyGraphFloorTemperature = enable;
                    break;

                case ResultsDailyGraphDataType.SupplyAirTemperatureCurve:
                    EnableDailyGraphSupplyAirTemperatureCurve = enable;
                    break;

                case ResultsDailyGraphDataType.AbsoluteHumidityBeforeAhu:
                    EnableDailyGraphAbsoluteHumidityBeforeAhu = enable;
                    break;

                case ResultsDailyGraphDataType.AbsoluteHumidityAfterAhu:
                    EnableDailyGraphAbsoluteHumidityAfterAhu = enable;
                    break;

                case ResultsDailyGraphDataType.HeatEmissionByPcm:
                    EnableDailyGraphHeatEmissionByPcm = enable;
                    break;

                case ResultsDailyGraphDataType.HeatAbsorptionByPcm:
                    EnableDailyGraphHeatAbsorptionByPcm = enable;
                    break;

                case ResultsDailyGraphDataType.MoltenPcmPercentage:
                    EnableDailyGraphMoltenPcmPercentage = enable;
                    break;

                default:
                    // For an unknown data type no flag is touched before the exception is thrown.
                    throw new ArgumentOutOfRangeException(nameof(dataType));
            }
        }

        /// <summary>
        /// Single value combining Level and GraphicsSetting, read by every IsVisibleFor predicate.
        /// Getting it throws ArgumentOutOfRangeException when the pair has no mapping, for example
        /// a GraphicsSetting other than Standard or Compare at room level.
        /// </summary>
        [Visible(false)]
        public virtual ExtendedDailyGraphLevel ExtendedLevel
        {
            get
            {
                // Example: Level Ahu with GraphicsSetting Compare gives AhuCompare, for which
                // every visibility predicate returns false. Level Building with Compare still
                // gives Building.
                return ConstructExtendedLevel(Level, GraphicsSetting);
            }
            // The tuple assignment sets Level first, raising PropertyChanged for "Level" while
            // GraphicsSetting still holds its old value. It then sets GraphicsSetting, which
            // raises only on change. Going from Building to RoomCompare, a Level handler that
            // reads ExtendedLevel sees RoomStandard until the second assignment makes it
            // RoomCompare.
            set
            {
                (Level, GraphicsSetting) = DeconstructExtendedLevel(value);
            }
        }

        /// <summary>
        /// Room, distribution net and AHU each map Standard and Compare to their own value, and
        /// Building ignores the graphics setting. Any other level, or any other graphics setting at
        /// the first three levels, throws ArgumentOutOfRangeException carrying the argument name
        /// and value.
        /// </summary>
        public static ExtendedDailyGraphLevel ConstructExtendedLevel(ResultsDailyGraphLevelType level, GraphicsSettingType graphicsSetting)
        {
            switch (level)
            {
                case ResultsDailyGraphLevelType.Room:
                    switch (graphicsSetting)
                    {
                        case GraphicsSettingType.Standard:
                            return ExtendedDailyGraphLevel.RoomStandard;

                        case GraphicsSettingType.Compare:
                            return ExtendedDailyGraphLevel.RoomCompare;

                        default:
                            throw new ArgumentOutOfRangeException(nameof(graphicsSetting), graphicsSetting, null);
                    }

                case ResultsDailyGraphLevelType.DistributionNet:
                    switch (graphicsSetting)
                    {
                        case GraphicsSettingType.Standard:
                            return ExtendedDailyGraphLevel.DistributionNetStandard;

                        case GraphicsSettingType.Compare:
                            return ExtendedDailyGraphLevel.DistributionNetCompare;

                        default:
                            throw new ArgumentOutOfRangeException(nameof(graphicsSetting), graphicsSetting, null);
                    }

                case ResultsDailyGraphLevelType.Ahu:
                    switch (graphicsSetting)
                    {
                        case GraphicsSettingType.Standard:
                            return ExtendedDailyGraphLevel.AhuStandard;

                        case GraphicsSettingType.Compare:
                            return ExtendedDailyGraphLevel.AhuCompare;

                        default:
                            throw new ArgumentOutOfRangeException(nameof(graphicsSetting), graphicsSetting, null);
                    }

                // Building has one extended value whatever the graphics setting, so (Building,
                // Compare) and (Building, Standard) both give Building. A round trip through
                // DeconstructExtendedLevel returns Standard.
                case ResultsDailyGraphLevelType.Building:
                    return ExtendedDailyGraphLevel.Building;

                default:
                    throw new ArgumentOutOfRangeException(nameof(level), level, null);
            }
        }

        /// <summary>
        /// Inverse of ConstructExtendedLevel for the seven values it can return. Every standard and
        /// compare value round-trips exactly, and Building comes back with Standard.
        /// </summary>
        public static (ResultsDailyGraphLevelType level, GraphicsSettingType graphicsSetting) DeconstructExtendedLevel(ExtendedDailyGraphLevel extendedLevel)
        {
            switch (extendedLevel)
            {
                case ExtendedDailyGraphLevel.RoomStandard:
                    return (ResultsDailyGraphLevelType.Room, GraphicsSettingType.Standard);

                case ExtendedDailyGraphLevel.RoomCompare:
                    return (ResultsDailyGraphLevelType.Room, GraphicsSettingType.Compare);

                case ExtendedDailyGraphLevel.DistributionNetStandard:
                    return (ResultsDailyGraphLevelType.DistributionNet, GraphicsSettingType.Standard);

                case ExtendedDailyGraphLevel.DistributionNetCompare:
                    return (ResultsDailyGraphLevelType.DistributionNet, GraphicsSettingType.Compare);

                case ExtendedDailyGraphLevel.AhuStandard:
                    return (ResultsDailyGraphLevelType.Ahu, GraphicsSettingType.Standard);

                case ExtendedDailyGraphLevel.AhuCompare:
                    return (ResultsDailyGraphLevelType.Ahu, GraphicsSettingType.Compare);

                case ExtendedDailyGraphLevel.Building:
                    return (ResultsDailyGraphLevelType.Building, GraphicsSettingType.Standard);

                default:
                    // Any other enum value throws with the argument's name and value.
                    throw new ArgumentOutOfRangeException(nameof(extendedLevel), extendedLevel, null);
            }
        }

        /// <summary>
        /// Predicate referenced by name from the Visible attributes on room flags. Only the
        /// standard room graph qualifies, so it is false in RoomCompare.
        /// </summary>
        [Visible(false)]
        public bool IsVisibleForRoomLevel()
        {
            return ExtendedLevel == ExtendedDailyGraphLevel.RoomStandard;
        }

        /// <summary>
        /// True only for DistributionNetStandard, and false in DistributionNetCompare.
        /// </summary>
        [Visible(false)]
        public bool IsVisibleForDistributionNetLevel()
        {
            return ExtendedLevel == ExtendedDailyGraphLevel.DistributionNetStandard;
        }

        /// <summary>
        /// True only for AhuStandard. IsVisibleForRoomOrAhuLevel and IsVisibleForAllLevels build on
        /// it.
        /// </summary>
        [Visible(false)]
        public bool IsVisibleForAhuLevel()
        {
            return ExtendedLevel == ExtendedDailyGraphLevel.AhuStandard;
        }

        /// <summary>
        /// ConstructExtendedLevel ignores the graphics setting at building level, so this is true
        /// for Building in both graphics modes.
        /// </summary>
        [Visible(false)]
        public bool IsVisibleForBuildingLevel()
        {
            return ExtendedLevel == ExtendedDailyGraphLevel.Building;
        }

        /// <summary>
        /// Used by flags shared between the room and AHU graphs, such as supply air temperature and
        /// the two mechanical ventilation flags.
        /// </summary>
        [Visible(false)]
        public bool IsVisibleForRoomOrAhuLevel()
        {
            return IsVisibleForRoomLevel() || IsVisibleForAhuLevel();
        }

        /// <summary>
        /// True for every extended level except the three compare values. In a compare mode even
        /// the outside temperature flag's predicate is false. Each call computes ExtendedLevel up
        /// to four times and throws the same way it does when Level and GraphicsSetting have no
        /// mapping.
        /// </summary>
        [Visible(false)]
        public bool IsVisibleForAllLevels()
        {
            return IsVisibleForRoomLevel() ||
                   IsVisibleForDistributionNetLevel() ||
                   IsVisibleForAhuLevel() ||
                   IsVisibleForBuildingLevel();
        }

        /// <summary>
        /// Main constructor. Passing a ResultsDisplaySettings ties CalendarDate to it, while
        /// passing null, as the parameterless constructor does, keeps the date local. Either way
        /// the instance starts at the standard room graph with a small set of flags on.
        /// </summary>
        public DailyGraphDisplaySettings(ResultsDisplaySettings resultsDisplaySettings)
        {
            // New instances start at the current version, and GetObjectData writes LatestVersion
            // in any case.
            _version = LatestVersion;

            // Held for the instance's lifetime, because the field is readonly and nothing else
            // assigns it.
            _resultsDisplaySettings = resultsDisplaySettings;

            // Room with Standard makes ExtendedLevel RoomStandard, so the room flags' predicates
            // are the ones that return true at first.
            _level = ResultsDailyGraphLevelType.Room;
            _graphicsSetting = GraphicsSettingType.Standard;
            // The default-on flags cover each level: outside temperature for all levels; air,
            // comfort and supply air temperature for rooms; water temperature for distribution
            // nets; total cooling, total heating and solar energy generated for the building;
            // supply air and return air temperature for AHUs. _calendarDate and _period keep their
            // CLR defaults, null and the enum's zero value.
            _enableDailyGraphOutsideTemperature = true;
            _enableDailyGraphAirTemperature = true;
            _enableDailyGraphComfortTemperature = true;
            _enableDailyGraphSupplyAirTemperature = true;
            _enableDailyGraphWaterTemperature = true;
            _enableDailyGraphTotalCooling = true;
            _enableDailyGraphTotalHeating = true;
            _enableDailyGraphSolarEnergyGenerated = true;
            _enableDailyGraphReturnAirTemperature = true;

            // Each selected result starts at OutsideTemperature, one of the flags turned on above.
            _roomResultSelected = ResultsDailyGraphDataType.OutsideTemperature;
            // The three readonly dictionaries are created here and in the serialization
            // constructor, and no other code can replace them.
            _roomColorDictionary = new Dictionary<Room, Color>();

            _distributionNetResultSelected = ResultsDailyGraphDataType.OutsideTemperature;
            _distributionNetColorDictionary = new Dictionary<Group, Color>();

            _ahuResultSelected = ResultsDailyGraphDataType.OutsideTemperature;
            _ahuColorDictionary = new Dictionary<Group, Color>();
        }

        /// <summary>
        /// Runs only during deserialization and does not chain to the public constructor. Every
        /// field the chosen loader does not read keeps the CLR default: false for flags, Room
        /// level, null date. The three colour dictionaries are created empty here, and no
        /// ResultsDisplaySettings is attached.
        /// </summary>
        protected DailyGraphDisplaySettings(SerializationInfo info, StreamingContext context)
        {
            // The stream must contain a _version integer. SerializationInfo.GetInt32 throws a
            // SerializationException when the entry is missing.
            _version = info.GetInt32(nameof(_version));

            // Each loader reads the fields that existed at its version and chains to the older
            // loader for the shared part. Example: a version 2 stream runs the version 1 reads,
            // then reads solar energy generated, and leaves the three PCM flags false.
            switch (_version)
            {
                case 1: ConvertFromVersionOneToLatestVersion(info); break;
                case 2: ConvertFromVersionTwoToLatestVersion(info); break;
                case 3: LoadLatestVersion(info); break;
                // Streams tagged with a version above LatestVersion, or with zero or a negative
                // number, fail here before any field is read.
                default: throw new SerializationException($"Unknown version: {_version}");
            }

            // From here on the instance counts as current. GetObjectData writes LatestVersion and
            // every field whichever version was loaded, so an old stream saved again comes out as
            // version 3.
            _version = LatestVersion;

            // The dictionaries are rebuilt empty here because they are NonSerialized and readonly
            // fields can only be set in a constructor.
            _roomColorDictionary = new Dictionary<Room, Color>();
            _distributionNetColorDictionary = new Dictionary<Group, Color>();
            _ahuColorDictionary = new Dictionary<Group, Color>();
        }

        /// <summary>
        /// Reads the fields present in version 1 streams: level, date, period, graphics setting and
        /// every flag except solar energy generated and the three PCM flags. Each name comes from
        /// nameof on the field, and GetObjectData passes the same names. Renaming a field therefore
        /// changes the key that both sides use.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            // Level and graphics setting are read back without checking that they form a pair
            // ConstructExtendedLevel accepts.
            _level = info.GetBackingFieldValue<ResultsDailyGraphLevelType>(nameof(_level));
            _calendarDate = info.GetBackingFieldValue<DateTime?>(nameof(_calendarDate));
            _period = info.GetBackingFieldValue<ResultsPeriodType>(nameof(_period));
            _graphicsSetting = info.GetBackingFieldValue<GraphicsSettingType>(nameof(_graphicsSetting));
            _enableDailyGraphOutsideTemperature = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphOutsideTemperature));
            _enableDailyGraphAirTemperature = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphAirTemperature));
            _enableDailyGraphComfortTemperature = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphComfortTemperature));
            _enableDailyGraphSupplyAirTemperature = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphSupplyAirTemperature));
            _enableDailyGraphWaterTemperature = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphWaterTemperature));
            _enableDailyGraphDesiredWaterTemperature = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphDesiredWaterTemperature));
            _enableDailyGraphReturnWaterTemperature = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphReturnWaterTemperature));
            _enableDailyGraphLocalCooling = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphLocalCooling));
            _enableDailyGraphLocalCoolingDevices = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphLocalCoolingDevices));
            _enableDailyGraphLocalCoolingDevice1 = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphLocalCoolingDevice1));
            _enableDailyGraphLocalCoolingDevice2 = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphLocalCoolingDevice2));
            _enableDailyGraphCentralCoolingSupply = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphCentralCoolingSupply));
            _enableDailyGraphCentralCooling = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphCentralCooling));
            _enableDailyGraphTotalCooling = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphTotalCooling));
            _enableDailyGraphLocalHeating = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphLocalHeating));
            _enableDailyGraphTotalHeating = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphTotalHeating));
            _enableDailyGraphLocalHeatingDevices = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphLocalHeatingDevices));
            _enableDailyGraphLocalHeatingDevice1 = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphLocalHeatingDevice1));
            _enableDailyGraphLocalHeatingDevice2 = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphLocalHeatingDevice2));
            _enableDailyGraphCentralHeatingSupply = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphCentralHeatingSupply));
            _enableDailyGraphCentralHeating = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphCentralHeating));
            // Version 1 streams have no solar energy generated entry, so the reads go straight
            // from solar gain to internal heating load. The version 2 step handles that flag.
            _enableDailyGraphSolarGain = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphSolarGain));
            _enableDailyGraphInternalHeatingLoad = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphInternalHeatingLoad));
            _enableDailyGraphInternalHeatingLoadPersons = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphInternalHeatingLoadPersons));
            _enableDailyGraphInternalHeatingLoadDevices = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphInternalHeatingLoadDevices));
            _enableDailyGraphInternalHeatingLoadLighting = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphInternalHeatingLoadLighting));
            _enableDailyGraphReturnAirTemperature = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphReturnAirTemperature));
            _enableDailyGraphTotalEnergyHeating = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphTotalEnergyHeating));
            _enableDailyGraphHeatingCoilHeatSupply = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphHeatingCoilHeatSupply));
            _enableDailyGraphHumidifierHeatSupply = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphHumidifierHeatSupply));
            _enableDailyGraphDehumidifierHeatSupply = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphDehumidifierHeatSupply));
            _enableDailyGraphTotalEnergyCooling = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphTotalEnergyCooling));
            _enableDailyGraphCoolingCoilColdSupplySensible = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphCoolingCoilColdSupplySensible));
            _enableDailyGraphCoolingCoilColdSupplyLatent = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphCoolingCoilColdSupplyLatent));
            _enableDailyGraphDehumidifierColdSupplySensible = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphDehumidifierColdSupplySensible));
            _enableDailyGraphDehumidifierColdSupplyLatent = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphDehumidifierColdSupplyLatent));
            _enableDailyGraphTotalFanEnergy = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphTotalFanEnergy));
            _enableDailyGraphFanEnergySupply = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphFanEnergySupply));
            _enableDailyGraphFanEnergyDrain = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphFanEnergyDrain));
            _enableDailyGraphPmv = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphPmv));
            _enableDailyGraphRelativeAirHumidity = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphRelativeAirHumidity));
            _enableDailyGraphCo2Concentration = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphCo2Concentration));
            _enableDailyGraphBlinds = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphBlinds));
            _enableDailyGraphMechanicalSupplyVentilation = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphMechanicalSupplyVentilation));
            _enableDailyGraphMechanicalExhaustVentilation = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphMechanicalExhaustVentilation));
            _enableDailyGraphNaturalVentilationSupplyFlowRate = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphNaturalVentilationSupplyFlowRate));
            _enableDailyGraphFloorTemperature = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphFloorTemperature));
            _enableDailyGraphSupplyAirTemperatureCurve = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphSupplyAirTemperatureCurve));
            _enableDailyGraphAbsoluteHumidityBeforeAhu = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphAbsoluteHumidityBeforeAhu));
            _enableDailyGraphAbsoluteHumidityAfterAhu = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphAbsoluteHumidityAfterAhu));
        }

        /// <summary>
        /// Adds the one field introduced in version 2 on top of the version 1 reads.
        /// </summary>
        private void ConvertFromVersionTwoToLatestVersion(SerializationInfo info)
        {
            ConvertFromVersionOneToLatestVersion(info);
            // Read after the version 1 fields. SerializationInfo entries are keyed by name, so the
            // order differs from GetObjectData without effect.
            _enableDailyGraphSolarEnergyGenerated = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphSolarEnergyGenerated));
        }

        /// <summary>
        /// Current format: the version 2 reads plus the three PCM flags. GetObjectData writes this
        /// same set of persisted fields.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            ConvertFromVersionTwoToLatestVersion(info);
            // Streams of version 1 or 2 never reach these reads, which is why their PCM flags stay
            // at false.
            _enableDailyGraphHeatEmissionByPcm = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphHeatEmissionByPcm));
            _enableDailyGraphHeatAbsorptionByPcm = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphHeatAbsorptionByPcm));
            _enableDailyGraphMoltenPcmPercentage = info.GetBackingFieldValue<bool>(nameof(_enableDailyGraphMoltenPcmPercentage));
        }

        /// <summary>
        /// Writes the version as a plain int under "_version", which the constructor reads back
        /// with GetInt32. Each persisted field goes through AddBackingFieldValue under its field
        /// name, the same names the loaders pass to GetBackingFieldValue. Transient selections,
        /// colour dictionaries and the ResultsDisplaySettings link are not written.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the constant rather than _version, so the output is always tagged with the
            // layout this method produces.
            info.AddValue(nameof(_version), LatestVersion);
            info.AddBackingFieldValue(nameof(_level), _level);
            // The local field is written, not CalendarDate, so for an attached instance the shared
            // date is not part of the stream.
            info.AddBackingFieldValue(nameof(_calendarDate), _calendarDate);
            info.AddBackingFieldValue(nameof(_period), _period);
            info.AddBackingFieldValue(nameof(_graphicsSetting), _graphicsSetting);
            info.AddBackingFieldValue(nameof(_enableDailyGraphOutsideTemperature), _enableDailyGraphOutsideTemperature);
            info.AddBackingFieldValue(nameof(_enableDailyGraphAirTemperature), _enableDailyGraphAirTemperature);
            info.AddBackingFieldValue(nameof(_enableDailyGraphComfortTemperature), _enableDailyGraphComfortTemperature);
            info.AddBackingFieldValue(nameof(_enableDailyGraphSupplyAirTemperature), _enableDailyGraphSupplyAirTemperature);
            info.AddBackingFieldValue(nameof(_enableDailyGraphWaterTemperature), _enableDailyGraphWaterTemperature);
            info.AddBackingFieldValue(nameof(_enableDailyGraphDesiredWaterTemperature), _enableDailyGraphDesiredWaterTemperature);
            info.AddBackingFieldValue(nameof(_enableDailyGraphReturnWaterTemperature), _enableDailyGraphReturnWaterTemperature);
            info.AddBackingFieldValue(nameof(_enableDailyGraphLocalCooling), _enableDailyGraphLocalCooling);
            info.AddBackingFieldValue(nameof(_enableDailyGraphLocalCoolingDevices), _enableDailyGraphLocalCoolingDevices);
            info.AddBackingFieldValue(nameof(_enableDailyGraphLocalCoolingDevice1), _enableDailyGraphLocalCoolingDevice1);
            info.AddBackingFieldValue(nameof(_enableDailyGraphLocalCoolingDevice2), _enableDailyGraphLocalCoolingDevice2);
            info.AddBackingFieldValue(nameof(_enableDailyGraphCentralCoolingSupply), _enableDailyGraphCentralCoolingSupply);
            info.AddBackingFieldValue(nameof(_enableDailyGraphCentralCooling), _enableDailyGraphCentralCooling);
            info.AddBackingFieldValue(nameof(_enableDailyGraphTotalCooling), _enableDailyGraphTotalCooling);
            info.AddBackingFieldValue(nameof(_enableDailyGraphLocalHeating), _enableDailyGraphLocalHeating);
            info.AddBackingFieldValue(nameof(_enableDailyGraphTotalHeating), _enableDailyGraphTotalHeating);
            info.AddBackingFieldValue(nameof(_enableDailyGraphLocalHeatingDevices), _enableDailyGraphLocalHeatingDevices);
            info.AddBackingFieldValue(nameof(_enableDailyGraphLocalHeatingDevice1), _enableDailyGraphLocalHeatingDevice1);
            info.AddBackingFieldValue(nameof(_enableDailyGraphLocalHeatingDevice2), _enableDailyGraphLocalHeatingDevice2);
            info.AddBackingFieldValue(nameof(_enableDailyGraphCentralHeatingSupply), _enableDailyGraphCentralHeatingSupply);
            info.AddBackingFieldValue(nameof(_enableDailyGraphCentralHeating), _enableDailyGraphCentralHeating);
            info.AddBackingFieldValue(nameof(_enableDailyGraphSolarGain), _enableDailyGraphSolarGain);
            // Written here next to solar gain, although the version 2 step reads it last. Lookup
            // by name makes the placement irrelevant.
            info.AddBackingFieldValue(nameof(_enableDailyGraphSolarEnergyGenerated), _enableDailyGraphSolarEnergyGenerated);
            info.AddBackingFieldValue(nameof(_enableDailyGraphInternalHeatingLoad), _enableDailyGraphInternalHeatingLoad);
            info.AddBackingFieldValue(nameof(_enableDailyGraphInternalHeatingLoadPersons), _enableDailyGraphInternalHeatingLoadPersons);
            info.AddBackingFieldValue(nameof(_enableDailyGraphInternalHeatingLoadDevices), _enableDailyGraphInternalHeatingLoadDevices);
            info.AddBackingFieldValue(nameof(_enableDailyGraphInternalHeatingLoadLighting), _enableDailyGraphInternalHeatingLoadLighting);
            info.AddBackingFieldValue(nameof(_enableDailyGraphReturnAirTemperature), _enableDailyGraphReturnAirTemperature);
            info.AddBackingFieldValue(nameof(_enableDailyGraphTotalEnergyHeating), _enableDailyGraphTotalEnergyHeating);
            info.AddBackingFieldValue(nameof(_enableDailyGraphHeatingCoilHeatSupply), _enableDailyGraphHeatingCoilHeatSupply);
            info.AddBackingFieldValue(nameof(_enableDailyGraphHumidifierHeatSupply), _enableDailyGraphHumidifierHeatSupply);
            info.AddBackingFieldValue(nameof(_enableDailyGraphDehumidifierHeatSupply), _enableDailyGraphDehumidifierHeatSupply);
            info.AddBackingFieldValue(nameof(_enableDailyGraphTotalEnergyCooling), _enableDailyGraphTotalEnergyCooling);
            info.AddBackingFieldValue(nameof(_enableDailyGraphCoolingCoilColdSupplySensible), _enableDailyGraphCoolingCoilColdSupplySensible);
            info.AddBackingFieldValue(nameof(_enableDailyGraphCoolingCoilColdSupplyLatent), _enableDailyGraphCoolingCoilColdSupplyLatent);
            info.AddBackingFieldValue(nameof(_enableDailyGraphDehumidifierColdSupplySensible), _enableDailyGraphDehumidifierColdSupplySensible);
            info.AddBackingFieldValue(nameof(_enableDailyGraphDehumidifierColdSupplyLatent), _enableDailyGraphDehumidifierColdSupplyLatent);
            info.AddBackingFieldValue(nameof(_enableDailyGraphTotalFanEnergy), _enableDailyGraphTotalFanEnergy);
            info.AddBackingFieldValue(nameof(_enableDailyGraphFanEnergySupply), _enableDailyGraphFanEnergySupply);
            info.AddBackingFieldValue(nameof(_enableDailyGraphFanEnergyDrain), _enableDailyGraphFanEnergyDrain);
            info.AddBackingFieldValue(nameof(_enableDailyGraphPmv), _enableDailyGraphPmv);
            info.AddBackingFieldValue(nameof(_enableDailyGraphRelativeAirHumidity), _enableDailyGraphRelativeAirHumidity);
            info.AddBackingFieldValue(nameof(_enableDailyGraphCo2Concentration), _enableDailyGraphCo2Concentration);
            info.AddBackingFieldValue(nameof(_enableDailyGraphBlinds), _enableDailyGraphBlinds);
            info.AddBackingFieldValue(nameof(_enableDailyGraphMechanicalSupplyVentilation), _enableDailyGraphMechanicalSupplyVentilation);
            info.AddBackingFieldValue(nameof(_enableDailyGraphMechanicalExhaustVentilation), _enableDailyGraphMechanicalExhaustVentilation);
            info.AddBackingFieldValue(nameof(_enableDailyGraphNaturalVentilationSupplyFlowRate), _enableDailyGraphNaturalVentilationSupplyFlowRate);
            info.AddBackingFieldValue(nameof(_enableDailyGraphFloorTemperature), _enableDailyGraphFloorTemperature);
            info.AddBackingFieldValue(nameof(_enableDailyGraphSupplyAirTemperatureCurve), _enableDailyGraphSupplyAirTemperatureCurve);
            info.AddBackingFieldValue(nameof(_enableDailyGraphAbsoluteHumidityBeforeAhu), _enableDailyGraphAbsoluteHumidityBeforeAhu);
            info.AddBackingFieldValue(nameof(_enableDailyGraphAbsoluteHumidityAfterAhu), _enableDailyGraphAbsoluteHumidityAfterAhu);
            // The PCM entries appear in every stream written now, and only LoadLatestVersion reads
            // them back.
            info.AddBackingFieldValue(nameof(_enableDailyGraphHeatEmissionByPcm), _enableDailyGraphHeatEmissionByPcm);
            info.AddBackingFieldValue(nameof(_enableDailyGraphHeatAbsorptionByPcm), _enableDailyGraphHeatAbsorptionByPcm);
            info.AddBackingFieldValue(nameof(_enableDailyGraphMoltenPcmPercentage), _enableDailyGraphMoltenPcmPercentage);
        }
    }
}
