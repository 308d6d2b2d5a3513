/*
 * Adapts a room's organisation settings in a project variant to the plug-in's room data. Init
 * stores the room and variant, then fetches the room's current organisation data for that variant.
 * Each property reads only those three fields, so Init must run first. The usage function and room
 * type getters translate the model's enum values into the plug-in's own enums and throw on any
 * value they do not list. The three internal heat gain values add up the matching Ihg groups: the
 * person count is summed as returned, while equipment and lighting power are divided by the room's
 * heat gain area. Static IsVisible methods decide whether a property is shown by checking the
 * matching OrganisationData property by name.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostOrganizationModule;
using Gardavik.Elements.PluginHost.Properties;
using OrganisationModel = Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using UsageFunction = Gardavik.Plugin.HostModules.HostOrganizationModule.UsageFunction;
using RoomType = Gardavik.Plugin.HostModules.HostOrganizationModule.RoomType;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    /// <summary>
    /// Data of the Organisation Module.
    /// </summary>
    [Serializable]
    internal class RoomOrganizationData : RoomOrganizationDataBase, INativeAccess
    {
        /// <summary>
        /// This field and the two below are not serialized, so they are null after deserialization
        /// until Init sets them again.
        /// </summary>
        [NonSerialized]
        private Room _room;
        [NonSerialized]
        private OrganisationData _organizationData;
        [NonSerialized]
        private Variant _variant;

        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext,
            Variant variant)
        {
            // With no variant passed in, the current variant of the current project version is
            // used.
            _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
            // The room is taken only on the first call; later calls keep it even if another
            // container is passed.
            if (null == _room)
            {
                var room = dataContainer as Room;
                if (null != room)
                    _room = room;
                else
                    throw new ArgumentException(Resources.DataContainerIsNotRoom, "dataContainer");
            }
            // Unlike the room, this is looked up again on every Init, so calling Init with a
            // different variant switches the values read below.
            _organizationData = (_room.GetActualOrganization(_variant));
        }


        /// <summary>
        /// Visibility refers by name to the static method IsVisibleUsageFunction, so renaming that
        /// method means changing this string too.
        /// </summary>
        [Visible(false, "IsVisibleUsageFunction")]
        [Display(Name = "UsageFunctionCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public override UsageFunction UsageFunction
        {
            get
            {
                return GetUsageFunction(_organizationData);
            }
        }

        private static UsageFunction GetUsageFunction(OrganisationData organisationData)
        {
            // Maps the model's usage categories onto the plug-in's categories. Residential for
            // the elderly is merged into Residential. A new model value throws here until a case
            // is added.
            switch (organisationData.UsageFunction)
            {
                case OrganisationModel.UsageFunction.ResidentialFunction:
                case OrganisationModel.UsageFunction.ResidentialFunctionForElderly:
                    return UsageFunction.Residential;

                case OrganisationModel.UsageFunction.OfficeFunction:
                    return UsageFunction.Office;

                case OrganisationModel.UsageFunction.IndustrialFunction:
                    return UsageFunction.Industrial;

                case OrganisationModel.UsageFunction.EducationFunction:
                    return UsageFunction.Education;

                // Health care, assembly and detention need their detailed function to choose among
                // several plug-in values.
                case OrganisationModel.UsageFunction.HealthCareFunction:
                    return GetHealthCareFunction(organisationData.DetailedHealthCareFunction);

                case OrganisationModel.UsageFunction.TemporaryAccommodationFunction:
                    return UsageFunction.TemporaryAccommodation;

                case OrganisationModel.UsageFunction.AssemblyFunction:
                    return GetAssemblyFunction(organisationData.DetailedAssemblyFunction);

                case OrganisationModel.UsageFunction.SportsFunction:
                    return UsageFunction.Sports;

                case OrganisationModel.UsageFunction.DetentionFunction:
                    return GetDetentionFunction(organisationData.DetailedDetentionFunction);

                case OrganisationModel.UsageFunction.RetailFunction:
                    return UsageFunction.Retail;

                case OrganisationModel.UsageFunction.OtherFunction:
                    return UsageFunction.Other;

                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        Resources.Exception_ValueNotHandled, organisationData.UsageFunction));
            }
        }

        /// <summary>
        /// For example, BedriddenPatients maps to HealthcareBedriddenPatients, while Visit,
        /// OtherSpace and PollutingActivities all map to HealthcareOther.
        /// </summary>
        private static UsageFunction GetHealthCareFunction(DetailedHealthCareFunction detailedHealthCareFunction)
        {
            switch (detailedHealthCareFunction)
            {
                case DetailedHealthCareFunction.BedriddenPatients:
                    return UsageFunction.HealthcareBedriddenPatients;
                case DetailedHealthCareFunction.OtherSpace:
                case DetailedHealthCareFunction.Visit:
                case DetailedHealthCareFunction.PollutingActivities:
                    return UsageFunction.HealthcareOther;
                default:
                    throw new ArgumentOutOfRangeException("detailedHealthCareFunction", detailedHealthCareFunction, null);
            }
        }

        /// <summary>
        /// ChildCare and WatchingSports each have their own plug-in value; the other three listed
        /// values become AssemblyOther.
        /// </summary>
        private static UsageFunction GetAssemblyFunction(DetailedAssemblyFunction detailedAssemblyFunction)
        {
            switch (detailedAssemblyFunction)
            {
                case DetailedAssemblyFunction.ChildCare:
                    return UsageFunction.AssemblyChildcare;
                case DetailedAssemblyFunction.WatchingSports:
                    return UsageFunction.AssemblyWatchingSports;
                case DetailedAssemblyFunction.OtherSpace:
                case DetailedAssemblyFunction.AlcoholUse:
                case DetailedAssemblyFunction.PollutingActivities:
                    return UsageFunction.AssemblyOther;
                default:
                    throw new ArgumentOutOfRangeException("detailedAssemblyFunction", detailedAssemblyFunction, null);
            }
        }

        /// <summary>
        /// Day and night accommodation maps to one value whether or not it has a toilet, Visit maps
        /// to DetentionVisitors, and the rest listed become DetentionOther.
        /// </summary>
        private static UsageFunction GetDetentionFunction(DetailedDetentionFunction detailedDetentionFunction)
        {
            switch (detailedDetentionFunction)
            {
                case DetailedDetentionFunction.DayNightAccommodationWithToilet:
                case DetailedDetentionFunction.DayNightAccommodationWithoutToilet:
                    return UsageFunction.DetentionFullOrPartTimeDayNightAccommodation;
                case DetailedDetentionFunction.Visit:
                    return UsageFunction.DetentionVisitors;
                case DetailedDetentionFunction.OtherSpace:
                case DetailedDetentionFunction.NonDayNightAccommodationWithToilet:
                case DetailedDetentionFunction.NonDayNightAccommodationWithoutToilet:
                case DetailedDetentionFunction.PollutingActivities:
                    return UsageFunction.DetentionOther;
                default:
                    throw new ArgumentOutOfRangeException("detailedDetentionFunction", detailedDetentionFunction, null);
            }
        }

        /// <summary>
        /// The string must match a property on OrganisationData, because visibility is read from
        /// that property found by reflection.
        /// </summary>
        public static bool IsVisibleUsageFunction()
        {
            return typeof (OrganisationData).GetProperty("UsageFunction").IsVisibleInNativeAspect();
        }


        [Visible(false, "IsVisibleRoomType")]
        [Display(Name = "RoomTypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        public override RoomType RoomType
        {
            get { return GetRoomType(_organizationData.RoomType); }
        }

        private static RoomType GetRoomType(OrganisationModel.RoomType roomType)
        {
            // The plug-in has the model's room types under the same names, except that a living
            // room is a habitable room, a kitchen a habitable room with a cooking facility and a
            // meter room a metering room. A type not listed throws.
            switch (roomType)
            {
                case OrganisationModel.RoomType.HabitableSpace:
                    return RoomType.HabitableSpace;
                case OrganisationModel.RoomType.HabitableSpaceWithCookingFacility:
                    return RoomType.HabitableSpaceWithCookingFacility;
                case OrganisationModel.RoomType.HabitableRoom:
                case OrganisationModel.RoomType.LivingRoom:
                    return RoomType.HabitableRoom;
                case OrganisationModel.RoomType.HabitableRoomWithCookingFacility:
                case OrganisationModel.RoomType.Kitchen:
                    return RoomType.HabitableRoomWithCookingFacility;
                case OrganisationModel.RoomType.CirculationRoom:
                    return RoomType.CirculationRoom;
                case OrganisationModel.RoomType.CirculationRoomInApartmentBuilding:
                    return RoomType.CirculationRoomInApartmentBuilding;
                case OrganisationModel.RoomType.BuildingServicesRoom:
                    return RoomType.BuildingServicesRoom;
                case OrganisationModel.RoomType.ToiletCompartment:
                    return RoomType.ToiletCompartment;
                case OrganisationModel.RoomType.Bathroom:
                    return RoomType.Bathroom;
                case OrganisationModel.RoomType.MeterRoom:
                    return RoomType.MeteringRoom;
                case OrganisationModel.RoomType.Elevator:
                    return RoomType.Elevator;
                case OrganisationModel.RoomType.Sunspace:
                    return RoomType.Sunspace;
                case OrganisationModel.RoomType.StronglyVentilatedSpace:
                    return RoomType.StronglyVentilatedSpace;
                case OrganisationModel.RoomType.ParkingOfMotorVehicles:
                    return RoomType.ParkingOfMotorVehicles;
                case OrganisationModel.RoomType.WasteStorage:
                    return RoomType.WasteStorage;
                case OrganisationModel.RoomType.Other:
                    return RoomType.Other;

                default:
                    throw new ArgumentOutOfRangeException("roomType", roomType, null);
            }
        }

        public static bool IsVisibleRoomType()
        {
            return typeof (OrganisationData).GetProperty("RoomType").IsVisibleInNativeAspect();
        }


        /// <summary>
        /// The persons value is taken as returned per group and is not divided by the heat gain
        /// area here.
        /// </summary>
        [Visible(false, "IsVisibleIhg")]
        [Display(Name = "NumberOfPersonsCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "1/m²")]
        [DisplayFormat(DataFormatString = "0.000", NullDisplayText = "---")]
        public override double NumberOfPersons
        {
            get
            {
                // Only groups of type Persons count. For example, groups giving 0.05 and 0.02 add
                // up to 0.07, and no matching group gives 0.
                return _organizationData.OrganisationIhg.Groups.Where(x => x.IhgType == IhgType.Persons).Sum(x => GetPersons(x.IhgPersons.Data.Ihg, _room, _variant));

            }
        }

        /// <summary>
        /// A group whose persons cannot be worked out for this room and variant adds 0 instead of
        /// failing the sum.
        /// </summary>
        private static double GetPersons(IhgPowerPersons power, Room room, Variant variant)
        {
            double output;
            // The out value is used only when TryGetPersons succeeds.
            return power.TryGetPersons(room, variant, out output) ? output : 0;
        }


        public static bool IsVisibleIhg()
        {
            return typeof (OrganisationData).GetProperty("OrganisationIhg").IsVisibleInNativeAspect();
        }


        [Visible(false, "IsVisibleIhg")]
        [Display(Name = "PowerEquipmentCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        public override double PowerEquipment
        {
            // Adds the watts of every Equipment group and divides by the heat gain area, for
            // example (300 + 150) W / 50 m² = 9.0 W/m². With no groups the result is 0, and
            // because this is double division a zero area gives infinity or NaN, not an exception.
            get { return _organizationData.OrganisationIhg.Groups.Where(x => x.IhgType == IhgType.Equipment).Sum(x => ((double)x.IhgEquipment.Data.Ihg.GetPowerInWatt(_room, _variant))) / (double)_room.GetInternalHeatGainArea(_variant); }
        }


        [Visible(false, "IsVisibleIhg")]
        [Display(Name = "PowerLightingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
        public override double PowerLighting
        {
            // Works the same way as PowerEquipment for Lighting groups, for example 200 W over 40
            // m² gives 5.0 W/m².
            get { return _organizationData.OrganisationIhg.Groups.Where(x => x.IhgType == IhgType.Lighting).Sum(x => ((double)x.IhgLighting.Data.Ihg.GetPowerInWatt(_room, _variant))) / (double)_room.GetInternalHeatGainArea(_variant); }
        }
    }
}
