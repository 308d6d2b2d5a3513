/*
 * Exposes a room's heating and cooling design temperatures, by day and by night, for one project
 * variant, reading each value from a bound Room on demand. Init must run before any temperature is
 * read, because it binds the room from the data container and sets the variant. Heating values use
 * the Heating module with winter conditions. Cooling values use summer conditions and the module
 * chosen by GetMainModuleForCooling. The static visibility checks named in the Visible attributes
 * derive each value's visibility from whether the matching design-condition properties are visible
 * in the native aspect.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostRequirementsModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Serializable]
    internal class RoomRequirementsData : RoomRequirementsDataBase, INativeAccess
    {
        /// <summary>
        /// Room and variant are excluded from serialization, so after deserialization both are null
        /// until Init runs again, and any temperature getter would then throw a
        /// NullReferenceException on the null room.
        /// </summary>
        [NonSerialized]
        private Room _room;

        [NonSerialized]
        private Variant _variant;

        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // The variant is reassigned on every call, falling back to the current variant of the
            // current project version when none is passed.
            _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
            // The room is bound only once. Later calls keep the first room and ignore the
            // dataContainer argument, so only the variant can change after the first successful
            // Init.
            if (_room == null)
            {
                // A container that is not a Room is rejected with an ArgumentException, but only
                // while no room is bound yet.
                var room = dataContainer as Room;

                if (room != null)
                    _room = room;
                else
                    throw new ArgumentException(Resources.DataContainerIsNotRoom, nameof(dataContainer));
            }
        }

        /// <summary>
        /// The Visible attribute names the static check that decides whether this value is shown.
        /// The display format renders one decimal, for example 21.0.
        /// </summary>
        [Visible(false, nameof(IsVisibleDesignTemperatureHeatingDay))]
        [Display(Name = "DesignTemperatureHeatingDayCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        public override double DesignTemperatureHeatingDay => _room.GetDesignTemperature(CalculationModuleType.Heating, SeasonType.Winter, TimeOfDayType.Day, _variant);

        [Visible(false, nameof(IsVisibleDesignTemperatureHeatingNight))]
        [Display(Name = "DesignTemperatureHeatingNightCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        public override double DesignTemperatureHeatingNight => _room.GetDesignTemperature(CalculationModuleType.Heating, SeasonType.Winter, TimeOfDayType.Night, _variant);

        /// <summary>
        /// Cooling values follow whichever cooling module GetMainModuleForCooling picks, so the
        /// same room can give different values depending on the licensed and active modules.
        /// </summary>
        [Visible(false, nameof(IsVisibleDesignTemperatureCoolingDay))]
        [Display(Name = "DesignTemperatureCoolingDayCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        public override double DesignTemperatureCoolingDay => _room.GetDesignTemperature(GetMainModuleForCooling(), SeasonType.Summer, TimeOfDayType.Day, _variant);

        [Visible(false, nameof(IsVisibleDesignTemperatureCoolingNight))]
        [Display(Name = "DesignTemperatureCoolingNightCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        public override double DesignTemperatureCoolingNight => _room.GetDesignTemperature(GetMainModuleForCooling(), SeasonType.Summer, TimeOfDayType.Night, _variant);

        /// <summary> Is visible design temperature heating day. </summary>
        /// <returns>True if visible design temperature heating day, false if not.</returns>
        public static bool IsVisibleDesignTemperatureHeatingDay()
        {
            // Both properties must be visible in the native aspect: the winter set on
            // RoomDesignConditions and the day entry on DesignTemperatures. If either one is
            // hidden, the heating day value is hidden.
            var aspectRoomDesignConditions    = typeof(RoomDesignConditions).GetProperty(nameof(RoomDesignConditions.DesignTemperaturesWinter));
            var aspectDesignTemperatures = typeof(DesignTemperatures).GetProperty(nameof(DesignTemperatures.TemperatureDay));
            return aspectRoomDesignConditions.IsVisibleInNativeAspect() && aspectDesignTemperatures.IsVisibleInNativeAspect();
        }

        /// <summary> Is visible design temperature heating night. </summary>
        /// <returns>True if visible design temperature heating night, false if not.</returns>
        public static bool IsVisibleDesignTemperatureHeatingNight()
        {
            // Same rule as the heating day check, with the night entry of the winter set.
            var aspectRoomDesignConditions    = typeof(RoomDesignConditions).GetProperty(nameof(RoomDesignConditions.DesignTemperaturesWinter));
            var aspectDesignTemperatures = typeof(DesignTemperatures).GetProperty(nameof(DesignTemperatures.TemperatureNight));
            return aspectRoomDesignConditions.IsVisibleInNativeAspect() && aspectDesignTemperatures.IsVisibleInNativeAspect();
        }

        /// <summary> Is visible design temperature cooling day. </summary>
        /// <returns>True if visible design temperature cooling day, false if not.</returns>
        public static bool IsVisibleDesignTemperatureCoolingDay()
        {
            // Cooling checks use the summer set instead of the winter set, paired here with the
            // day entry.
            var aspectRoomDesignConditions    = typeof(RoomDesignConditions).GetProperty(nameof(RoomDesignConditions.DesignTemperaturesSummer));
            var aspectDesignTemperatures = typeof(DesignTemperatures).GetProperty(nameof(DesignTemperatures.TemperatureDay));

            return aspectRoomDesignConditions.IsVisibleInNativeAspect() && aspectDesignTemperatures.IsVisibleInNativeAspect();
        }

        /// <summary> Is visible design temperature cooling night. </summary>
        /// <returns>True if visible design temperature cooling night, false if not.</returns>
        public static bool IsVisibleDesignTemperatureCoolingNight()
        {
            // Summer set paired with the night entry.
            var aspectRoomDesignConditions    = typeof(RoomDesignConditions).GetProperty(nameof(RoomDesignConditions.DesignTemperaturesSummer));
            var aspectDesignTemperatures = typeof(DesignTemperatures).GetProperty(nameof(DesignTemperatures.TemperatureNight));
            return aspectRoomDesignConditions.IsVisibleInNativeAspect() && aspectDesignTemperatures.IsVisibleInNativeAspect();
        }

        /// <summary>
        /// Flags are tested in priority order, and CoolingNeedCalculation doubles as the default.
        /// If only Cooling is active, the result is Cooling. If both are active, or neither is, the
        /// result is CoolingNeedCalculation.
        /// </summary>
        internal virtual CalculationModuleType GetMainModuleForCooling()
        {
            var infoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
            var activeModules = infoContainer.NativeLicensedAndActiveModules;

            // Masking and comparing to the full flag requires every bit of that flag to be set,
            // not just any overlap.
            if ((activeModules & CalculationModuleType.CoolingNeedCalculation) == CalculationModuleType.CoolingNeedCalculation)
                return CalculationModuleType.CoolingNeedCalculation;

            // This branch is reached only when CoolingNeedCalculation is not fully set. If Cooling
            // is not fully set either, the method still falls back to CoolingNeedCalculation.
            return (activeModules & CalculationModuleType.Cooling) == CalculationModuleType.Cooling ?
                CalculationModuleType.Cooling : CalculationModuleType.CoolingNeedCalculation;
        }
    }
}
