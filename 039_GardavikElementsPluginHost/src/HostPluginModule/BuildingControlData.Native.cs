/*
 * Exposes a building's blinds and openable-window settings to the plugin host as read-only display
 * values. Init resolves the variant and the building, then caches that variant's blinds control
 * and openable-windows control. Every property getter reads those cached objects, so Init has to
 * run before any property is read. Blinds settings become strings: a localized name for the fixed
 * modes, or the rounded switch irradiance for the controlled mode. Static IsVisible methods, whose
 * names appear in the Visible attributes, decide by reflection whether each value is shown.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostControlModule;
using Group = Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.Group;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Serializable]
    internal class BuildingControlData : BuildingControlDataBase, INativeAccess
    {
        [NonSerialized]
        Gardavik.NuoGui.DomainModel.ProjectModel.Building _building;
        [NonSerialized]
        BlindsControl _blindsControl;
        [NonSerialized]
        OpenableWindowsControl _openableWindowControl;
        [NonSerialized]
        Variant _variant;

        /// <summary>
        /// dataContainerContext is not read. The building is looked up only while _building is null
        /// and is then reused. The variant and its control objects are refreshed on every call, so
        /// a second Init with another variant switches the values shown for the same building.
        /// </summary>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
            if (_building == null)
            {
                var group = dataContainer as Group;
                // Throws when the container is not a Group, and also when no building is found for
                // the group, for example when no consistency guard is registered.
                if (group == null || !TryGetBuilding(group, out _building))
                {
                    throw new ArgumentException(Resources.DataContainerIsNotBuildingGroup, "dataContainer");
                }
            }
            // These are the variant's control data. Its blinds and window parts are kept so the
            // getters never go back to the building.
            var BuildingControlData = _building.GetActualBuildingControl(_variant);
            _blindsControl = BuildingControlData.BlindsControl;
            _openableWindowControl = BuildingControlData.OpenableWindowControl;
        }

        [Visible(false, "IsVisibleBlindsControlDay")]
        [Display(Name = "BlindsAutomaticControlDayCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(NullDisplayText = "---", HorizontalAlign = HorizontalAlign.Right)]
        public override string BlindsAutomaticControlDay
        {
            get
            {
                return GetBlindsControl(_blindsControl.ControlDay.OpeningModeForAutomaticControl, _blindsControl.ControlDay.SwitchLevelForAutomaticControl);
            }
        }
        /// <summary>
        /// Turns one opening mode and switch level into display text. AlwaysClosed and AlwaysOpen
        /// give their localized enum text and ignore the level. IrradianceControlled gives the
        /// level as a whole number. Any other mode throws ArgumentOutOfRangeException.
        /// </summary>
        static string GetBlindsControl(BlindsOpeningMode openingMode, Irradiance switchLevel)
        {
            switch (openingMode)
            {
                case BlindsOpeningMode.AlwaysClosed:
                    return ResourceEnumConverter.ConvertToString(BlindsOpeningMode.AlwaysClosed);
                case BlindsOpeningMode.AlwaysOpen:
                    return ResourceEnumConverter.ConvertToString(BlindsOpeningMode.AlwaysOpen);
                case BlindsOpeningMode.IrradianceControlled:
                    // The level is rounded to a whole number in the current culture; for example,
                    // 150.6 gives "151".
                    return switchLevel.Value.ToString("0", CultureInfo.CurrentCulture);
                default:
                    throw new ArgumentOutOfRangeException("openingMode");
            }
        }
        /// <summary>
        /// Uses reflection on the domain BlindsControl type. The property name is passed as a
        /// string, so it must match ControlDay there.
        /// </summary>
        public static bool IsVisibleBlindsControlDay()
        {
            return typeof(BlindsControl).GetProperty("ControlDay").IsVisibleInNativeAspect();
        }
        [Visible(false, "IsVisibleBlindsControlNight")]
        [Display(Name = "BlindsAutomaticControlNightCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(NullDisplayText = "---", HorizontalAlign = HorizontalAlign.Right)]
        public override string BlindsAutomaticControlNight
        {
            get
            {
                return GetBlindsControl(_blindsControl.ControlNight.OpeningModeForAutomaticControl, _blindsControl.ControlNight.SwitchLevelForAutomaticControl);
            }
        }
        public static bool IsVisibleBlindsControlNight()
        {
            return typeof(BlindsControl).GetProperty("ControlNight").IsVisibleInNativeAspect();
        }
        /// <summary>
        /// Manual day values use the same day visibility check as the automatic ones, so the two
        /// are shown or hidden together.
        /// </summary>
        [Visible(false, "IsVisibleBlindsControlDay")]
        [Display(Name = "BlindsManualControlDayCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(NullDisplayText = "---", HorizontalAlign = HorizontalAlign.Right)]
        public override string BlindsManualControlDay
        {
            get { return GetBlindsControl(_blindsControl.ControlDay.OpeningModeForManualControl, _blindsControl.ControlDay.SwitchLevelForManualControl); }
        }
        [Visible(false, "IsVisibleBlindsControlNight")]
        [Display(Name = "BlindsManualControlNightCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(NullDisplayText = "---", HorizontalAlign = HorizontalAlign.Right)]
        public override string BlindsManualControlNight
        {
            get { return GetBlindsControl(_blindsControl.ControlNight.OpeningModeForManualControl, _blindsControl.ControlNight.SwitchLevelForManualControl); }
        }
        [Visible(false, "IsVisibleHasOpenableWindowsDay")]
        [Display(Name = "HasOpenableWindowsDayCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public override bool HasOpenableWindowsDay
        {
            // Windows count as openable when general restrictions do not close them, hence the
            // negation of the domain flag.
            get { return !_openableWindowControl.ClosedByGeneralRestrictionsDay; }
        }
        public static bool IsVisibleHasOpenableWindowsDay()
        {
            return typeof(OpenableWindowsControl).GetProperty("ClosedByGeneralRestrictionsDay").IsVisibleInNativeAspect();
        }
        [Visible(false, "IsVisibleHasOpenableWindowsNight")]
        [Display(Name = "HasOpenableWindowsNightCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public override bool HasOpenableWindowsNight
        {
            get { return !_openableWindowControl.ClosedByGeneralRestrictionsNight; }
        }
        public static bool IsVisibleHasOpenableWindowsNight()
        {
            return typeof(OpenableWindowsControl).GetProperty("ClosedByGeneralRestrictionsNight").IsVisibleInNativeAspect();
        }
        /// <summary>
        /// Maps a group to its building through three lookups that stop at the first failure:
        /// resolve the consistency guard, get its building-group access, then ask that access for
        /// the group's building.
        /// </summary>
        internal virtual bool TryGetBuilding(Group group, out Gardavik.NuoGui.DomainModel.ProjectModel.Building building)
        {
            // Clearing the out value first keeps it null when a step fails before the last lookup
            // runs.
            building = null;
            IProjectConsistencyGuard consistencyGuard;
            IBuildingGroupAccess buildingGroupAccess;
            return ServiceLocator.Container.TryResolve(out consistencyGuard)
                   && consistencyGuard.TryGetBuildingGroupAccess(out buildingGroupAccess)
                   && buildingGroupAccess.TryGetBuilding(group, out building);
        }
    }
}
