/*
 * Holds a room's design conditions (reheat, winter and summer design temperatures, and further
 * design parameters) as domain properties, and supplies default design-temperature lookups by room
 * type and usage function. The constructor seeds the winter and summer temperature properties by
 * running those lookups for a habitable room with office function, so a new object starts at
 * winter 22 and summer 24. The two-argument summer table is private and is reached only through
 * the public uncooled-space check. Both tables throw ArgumentOutOfRangeException for a room type
 * outside their cases.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using AirTemperature = Gardavik.NuoGui.DomainModel.QuantityTypeModel.AirTemperature;
using HeatLossCalculationMethod = Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel.HeatLossCalculationMethod;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    [Serializable]
    public class RoomDesignConditions : DomainObject
    {
        /// <summary>
        /// Reheat and OtherDesignParameters are constructed without a default value argument,
        /// unlike the two temperature properties.
        /// </summary>
        private readonly DomainProperty<Reheat> _reheat =
            new DomainProperty<Reheat>(nameof(Reheat), true);

        /// <summary>
        /// Readonly but not initialised inline: the constructor assigns it once its default has
        /// been computed from the lookup.
        /// </summary>
        private readonly DomainProperty<DesignTemperatures> _designTemperaturesWinter;

        private readonly DomainProperty<DesignTemperatures> _designTemperaturesSummer;

        private readonly DomainProperty<DesignParameters> _otherDesignParameters =
            new DomainProperty<DesignParameters>(nameof(OtherDesignParameters), true);

        public RoomDesignConditions()
        {
            // The winter default pair must be computed before the readonly field is assigned. For
            // a habitable room with office function it holds 22 and 22.
            var designTemperaturesWinterDefault = DesignTemperaturesWinterDefault();
            _designTemperaturesWinter = new DomainProperty<DesignTemperatures>(nameof(DesignTemperaturesWinter), true, designTemperaturesWinterDefault);

            // The summer default comes through the cooled-space path, giving 24 for both
            // temperatures.
            var designTemperaturesSummerDefault = GetDesignTemperaturesSummerDefault();
            _designTemperaturesSummer =
            new DomainProperty<DesignTemperatures>(nameof(DesignTemperaturesSummer), true, designTemperaturesSummerDefault);
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual Reheat Reheat
        {
            get { return _reheat.Value; }
            set { _reheat.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual DesignTemperatures DesignTemperaturesWinter
        {
            get { return _designTemperaturesWinter.Value; }
            set { _designTemperaturesWinter.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation)]
        public virtual DesignTemperatures DesignTemperaturesSummer
        {
            get { return _designTemperaturesSummer.Value; }
            set { _designTemperaturesSummer.Value = value; }
        }

        /// <summary>
        /// Maps a room type to its winter design temperature. The usage function matters only for
        /// toilet compartments, and the int literals convert implicitly to AirTemperature.
        /// </summary>
        public static AirTemperature GetDefaultDesignTemperatureWinter(RoomType roomType,
            UsageFunction usageFunction)
        {
            // Elderly residential and health-care functions share the warmer toilet value.
            var residentialFunctionForElderly = usageFunction == UsageFunction.ResidentialFunctionForElderly ||
                                                usageFunction == UsageFunction.HealthCareFunction;
            switch (roomType)
            {
                case RoomType.HabitableSpace:
                case RoomType.HabitableSpaceWithCookingFacility:
                case RoomType.HabitableRoom:
                case RoomType.LivingRoom:
                case RoomType.HabitableRoomWithCookingFacility:
                case RoomType.Kitchen:
                    return 22;
                case RoomType.CirculationRoom:
                    return 20;
                case RoomType.CirculationRoomInApartmentBuilding:
                    return 15;
                case RoomType.ToiletCompartment:
                    // Gives 20 for health care or elderly residential use and 18 for any other
                    // function, such as OfficeFunction.
                    return residentialFunctionForElderly ? 20 : 18;
                case RoomType.MeterRoom:
                    return 10;
                case RoomType.Bathroom:
                    return 22;
                case RoomType.StronglyVentilatedSpace:
                case RoomType.ParkingOfMotorVehicles:
                case RoomType.WasteStorage:
                    return 5;
                case RoomType.BuildingServicesRoom:
                    return 15;
                case RoomType.Elevator:
                case RoomType.Sunspace:
                case RoomType.Other:
                    return 10;
                // Any RoomType not listed, including a newly added enum member, throws instead of
                // returning a value, so a new room type needs a case here and in the summer table.
                default:
                    throw new ArgumentOutOfRangeException(nameof(roomType));
            }
        }

        /// <summary>
        /// Uncooled spaces get 28 regardless of room type and function. They skip the room-type
        /// table entirely, so even an unlisted room type returns 28 when isUncooledSpace is true.
        /// </summary>
        public static AirTemperature GetDefaultDesignTemperatureSummer(bool isUncooledSpace,
            RoomType roomType, UsageFunction usageFunction)
        {
            if (isUncooledSpace)
            {
                return 28;
            }

            return GetDefaultDesignTemperatureSummer(roomType, usageFunction);
        }

        /// <summary>
        /// Cooled-space summer table: every listed room type gets 24 except bathrooms, which get 25
        /// under health care or elderly residential use. For example, Bathroom with OfficeFunction
        /// gives 24.
        /// </summary>
        private static AirTemperature GetDefaultDesignTemperatureSummer(RoomType roomType,
            UsageFunction usageFunction)
        {
            var residentialFunctionForElderly = usageFunction == UsageFunction.ResidentialFunctionForElderly ||
                                                usageFunction == UsageFunction.HealthCareFunction;
            AirTemperature defaultValue;
            switch (roomType)
            {
                case RoomType.HabitableSpace:
                case RoomType.HabitableSpaceWithCookingFacility:
                case RoomType.HabitableRoom:
                case RoomType.LivingRoom:
                case RoomType.HabitableRoomWithCookingFacility:
                case RoomType.Kitchen:
                case RoomType.CirculationRoom:
                case RoomType.CirculationRoomInApartmentBuilding:
                case RoomType.BuildingServicesRoom:
                case RoomType.ToiletCompartment:
                case RoomType.MeterRoom:
                case RoomType.Elevator:
                case RoomType.Sunspace:
                case RoomType.StronglyVentilatedSpace:
                case RoomType.ParkingOfMotorVehicles:
                case RoomType.WasteStorage:
                case RoomType.Other:
                    defaultValue = 24;
                    break;
                case RoomType.Bathroom:
                    defaultValue = residentialFunctionForElderly ? 25 : 24;
                    break;
                default:
                    // Unlike the winter table, this exception also carries the offending value.
                    throw new ArgumentOutOfRangeException(nameof(roomType), roomType, null);
            }
            return defaultValue;
        }

        public virtual DesignParameters OtherDesignParameters
        {
            get { return _otherDesignParameters.Value; }
            set { _otherDesignParameters.Value = value; }
        }

        /// <summary>
        /// Runs the winter lookup twice with identical inputs, so both temperatures passed to
        /// DesignTemperatures are 22.
        /// </summary>
        private static DesignTemperatures DesignTemperaturesWinterDefault()
        {
            var designTemperatureWinterDefault = GetDefaultDesignTemperatureWinter(RoomType.HabitableRoom,
                UsageFunction.OfficeFunction);
            var designTemperatureWinterDefault2 = GetDefaultDesignTemperatureWinter(RoomType.HabitableRoom,
                UsageFunction.OfficeFunction);
            return new DesignTemperatures(true, designTemperatureWinterDefault, designTemperatureWinterDefault2);
        }

        /// <summary>
        /// Follows the same pattern for summer: isUncooledSpace false sends both lookups to the
        /// private table, giving 24 and 24.
        /// </summary>
        private static DesignTemperatures GetDesignTemperaturesSummerDefault()
        {
            var designTemperatureSummerDefault = GetDefaultDesignTemperatureSummer(false, RoomType.HabitableRoom,
                UsageFunction.OfficeFunction);
            var designTemperatureSummerDefault2 = GetDefaultDesignTemperatureSummer(false, RoomType.HabitableRoom,
                UsageFunction.OfficeFunction);
            return new DesignTemperatures(true, designTemperatureSummerDefault, designTemperatureSummerDefault2);
        }
    }
}
