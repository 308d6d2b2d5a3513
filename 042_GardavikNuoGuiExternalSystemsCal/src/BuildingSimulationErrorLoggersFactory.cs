/*
 * Maps the numeric error ids that the building simulation engine reports to ErrorKey values, and
 * wraps each pair in a logger whose class matches the kind of model element the message is about.
 * Create merges the loggers from the base factory with seven category lists, and each list is a
 * literal dictionary projected through Select into one logger class. The logger classes fill in
 * two hooks of BuildingSimulationErrorLoggerBase. Validate rejects a message whose type does not
 * match the logger's category, and GetNavigationData turns the message's identifiers into model
 * objects through UniqueNumbers, returning nothing for simple messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Elements.PluginHost;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    // ReSharper disable UnusedType.Global

    /// <summary>
    /// This class is used via reflection
    /// </summary>
    public class BuildingSimulationErrorLoggersFactory : ErrorLoggersFactoryBase<BuildingSimulationErrorLoggerBase>
    {
        /// <summary>
        /// Returns one array with every logger this factory knows of: first those from the base
        /// factory, then the seven category groups in the order they are chained.
        /// </summary>
        public override BuildingSimulationErrorLoggerBase[] Create()
        {
            // Union keeps only the first of any elements that are equal under the default comparer
            // of BuildingSimulationErrorLoggerBase, so order of first appearance is preserved.
            // Because every Select is lazy, the logger instances are only built when ToArray runs,
            // and each call to Create builds a fresh set.
            return base.Create()
                .Union(CreateSimpleLoggers())
                .Union(CreateRoomLoggers())
                .Union(CreateBuildingPartLoggers())
                .Union(CreateAhuLoggers())
                .Union(CreateDistributionNetLoggers())
                .Union(CreateGenerationLoggers())
                .Union(CreateConstructionLoggers())
                .ToArray();
        }

        /// <summary>
        /// Engine-wide messages that point at no model element, so these ids become
        /// SimpleErrorLogger instances and their messages must carry the Simple type.
        /// </summary>
        private IEnumerable<BuildingSimulationErrorLoggerBase> CreateSimpleLoggers()
        {
            // Keys are engine error ids and values are the ErrorKey to log. A repeated key inside
            // one initializer throws ArgumentException when this method runs. Keys are not checked
            // across the other dictionaries, so keeping ids unique is left to whoever edits these
            // tables.
            return new Dictionary<int, ErrorKey>
            {
                {1, ErrorKey.EngineInvalidInput},
                {2, ErrorKey.EngineInvalidUcVersion},
                {3, ErrorKey.EngineNotStarted},
                {4, ErrorKey.EngineInvalidRegion},
                {5, ErrorKey.EngineBuildingLoads},
                {6, ErrorKey.EngineMinimalHeating},
                {7, ErrorKey.EngineMinimalCooling},
                {8, ErrorKey.EngineInvalidSeMaxTemp},
                {9, ErrorKey.EngineInvalidSeMinTemp},
                {10, ErrorKey.EngineCannotCompareTodgVdgFile},
                {11, ErrorKey.EngineNoVdgFile},
                {12, ErrorKey.EngineMissingUcVersion},
                {13, ErrorKey.EngineErroneousUcVersion},
                {14, ErrorKey.EngineMissingRegion},
                {15, ErrorKey.EngineErroneousRegion},
                {16, ErrorKey.EngineOutdatedVersion},
                {17, ErrorKey.EngineMissingOutputDir},
                {18, ErrorKey.EngineErroneousOutputDir},
                {19, ErrorKey.CorruptWeatherDataFile},
                {20, ErrorKey.MissingWeatherDataFile},
                { 21, ErrorKey.DesignTemperatureOutOfRange },
                {22, ErrorKey.EngineInvalidDateTime},
                {23, ErrorKey.EngineModelContainsSelfIntersectingSurfaces},
                {25, ErrorKey.CustomSupplyTemperatureProfileMissingElement},
                {26, ErrorKey.CustomSupplyTemperatureProfileWrongNumberOfElements},
                {27, ErrorKey.CustomSupplyTemperatureProfileNonNumericData},
                {28, ErrorKey.CustomSupplyTemperatureProfileReversedOrder},    
                {29, ErrorKey.CustomSupplyTemperatureProfileInvalidDate},
                {30, ErrorKey.CustomSupplyTemperatureProfileOverLapInDate},    
                {31, ErrorKey.CustomSupplyTemperatureProfileMissingPreHeaderElement},
                {32, ErrorKey.CustomSupplyTemperatureProfileInvalidHeader}, 
                {33, ErrorKey.CustomSupplyTemperatureProfileMissingPostHeaderElement},
                {34, ErrorKey.CustomSupplyTemperatureProfileNonMonotonousIncreasingValueForProfiles},
                {35, ErrorKey.CustomSupplyTemperatureProfileDuplicateName},
                {36, ErrorKey.CustomSupplyTemperatureProfileOutOfRange},
                {37, ErrorKey.CustomSupplyTemperatureProfileInvalidLine},
                {38, ErrorKey.BuildingStatusErroneous},
                {39, ErrorKey.EngineOutputDataConvertionFailure},  
                {40, ErrorKey.ErrorWhileConvertingOutputData},
                {41, ErrorKey.SchedulesFileMissing},
                { 42, ErrorKey.ThermalResistanceCalculationFailed }
            }.Select(pair => new SimpleErrorLogger(pair.Key, pair.Value));
        }
    
        /// <summary>
        /// Messages about a single room. Id 24 sits in the same number range as the simple ids but
        /// is listed here, so the engine must send it with the Room message type or Validate will
        /// throw.
        /// </summary>
        private IEnumerable<BuildingSimulationErrorLoggerBase> CreateRoomLoggers()
        {
            // Id 207 is placed with the room ids even though the building-part list uses the 200
            // range; for that id it is the list, not the number, that decides which logger class
            // is used.
            return new Dictionary<int, ErrorKey>
            {
                 {24, ErrorKey.EngineNoOrInvalidRoomMrt},
                 {100, ErrorKey.NotEnoughMinimalGain},
                 {101, ErrorKey.SolarGlareControllStarterNotAvailable},
                 {102, ErrorKey.SolarGlareControllOperatorWarning},
                 {103, ErrorKey.VerifyRoofOrCeiling},
                 {104, ErrorKey.VerifyDataOfWindowOrExternalWall},
                 {105, ErrorKey.MissingDaylightControl},
                 {106, ErrorKey.InvalidInputControl},
                 {109, ErrorKey.CO2NeedsAHU},
                 {110, ErrorKey.MissingOperatorForHeatingControl},
                 {111, ErrorKey.MissingOperatorForCoolingControl},
                 {112, ErrorKey.MissingOperatorShadowControl},
                 {113, ErrorKey.MissingOperatorForSunBlindShield},
                 {114, ErrorKey.LightingPowerExceeds},
                 {115, ErrorKey.DerivedLightingPowerExceeds},
                 {116, ErrorKey.ApparentWinterRadiationHeatingDemand},
                 {117, ErrorKey.MissingDataForShadingCalculation},
                 {118, ErrorKey.RoomLightingCalculationNotValid},
                 {119, ErrorKey.UnValidCalculationLightingCoolingDemand},
                 {120, ErrorKey.TheDimensionalityOfTheSolutionMatrixIsNotCorrect},
                 {121, ErrorKey.FloorAreaIsTooSmallForPrecision},
                 {122, ErrorKey.RoofAreaIsTooSmallForPrecision},
                 {123, ErrorKey.CeilingAreaIsTooSmallForPrecision},
                 {124, ErrorKey.ExternalWallAreaIsTooSmallForPrecision},
                 {125, ErrorKey.WindowAreaIsTooSmallForPrecision},
                 {126, ErrorKey.InternalPartitionAreaIsTooSmallForPrecision},
                 {127, ErrorKey.FloorAreaIsLargerThanTheThresholdForPrecision},
                 {128, ErrorKey.RoofAreaIsLargerThanTheThresholdForPrecision},
                 {129, ErrorKey.CeilingAreaIsLargerThanTheThresholdForPrecision},
                 {130, ErrorKey.ExternalWallAreaIsLargerThanTheThresholdForPrecision},
                 {131, ErrorKey.WindowAreaIsLargerThanTheThresholdForPrecision},
                 {132, ErrorKey.InternalPartitionAreaIsLargerThanTheThresholdForPrecision},
                 {133, ErrorKey.RatioBetweenTheSumOfSubDiag1AndSubDiag2WithAbsoluteSumOfPconvIsLessThanTheConvergenceLimit},
                 {134, ErrorKey.RatiobetweenTheAbsoluteValueOfPlossGainandAbsoluteSumOfPconvIssGreaterThanTheThreshold},
                 {135, ErrorKey.RatiobetweenTheAbsoluteValueOfPlossGainandAbsoluteSumOfPconvIsGreaterThanTheThreshold},
                 {136, ErrorKey.TheDifferenceBetweenCalculatedTemperatureAndSetPointTemperatureMinimumTemperatureTemperatureThresholdIsGreatherThanAppThresh},
                 {137, ErrorKey.TheDifferenceBetweenCalculatedTemperatureAndSetPointTemperatureMaximumTemperatureTemperatureThresholdIsGreatherThanAppThresh},
                 {138, ErrorKey.SolarDataFilesMissing},
                 {139, ErrorKey.RoomDataMissing},
                 {140, ErrorKey.RoomDayStartAndRoomDayEndNotConsecutive},
                 {141, ErrorKey.InvalidRoomDayStartAndRoomDayEnd},
                 {142, ErrorKey.SolarControllerInvalidStartTemperature},
                 {143, ErrorKey.SolarControllerInvalidEndTemperature},  
                 {144, ErrorKey.SolarControllerMissingStartEndDate},
                 {145, ErrorKey.WindowAreaIsEqualToZero},
                 {146, ErrorKey.VheatLucGreaterThanVheatUcPlus01},
                 {147, ErrorKey.VheatCoolingLucGreaterThanVheatCoolingPlus01},
                 { 207, ErrorKey.RoomThermalResistanceCalculationFailed }
            }.Select(pair => new RoomErrorLogger(pair.Key, pair.Value));
        }

        /// <summary>
        /// Messages that name a building part together with a room. Ids 107 and 108 fall in the
        /// room range but are handled here, so their messages must be of BuildingPart type and must
        /// carry a room id.
        /// </summary>
        private IEnumerable<BuildingSimulationErrorLoggerBase> CreateBuildingPartLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                {107, ErrorKey.CriticalValueInRoomPower},
                {108, ErrorKey.SimulationNotFinishedBecauseBuildingStatusMustBeCold},
                {200, ErrorKey.ConstructionHasTooLowU},
                {201, ErrorKey.ConstructionHasTooHighU},
                {202, ErrorKey.ExtremelyLowSHC},
                {203, ErrorKey.LowSHC},
                {204, ErrorKey.HighSHC},
                {205, ErrorKey.ExtremelyHighSHC},
                {206, ErrorKey.BuildingPartCanNotFindEquipmentOnTheAhuForRoom},
                {208, ErrorKey.HighWindowRoomRatio},
                {209, ErrorKey.TooHighWindowRoomRatio},
                {210, ErrorKey.UndefinedWindowRoomRatio},
                {211, ErrorKey.TooSmallWwr},
                {212, ErrorKey.TooTinyWwr},
                {213, ErrorKey.RoofAnglePitchOutOfRange},
                {214, ErrorKey.CEJunctionTypeNotFound},
                {215, ErrorKey.MissingDataForReducedSHCCalculation},
                {217, ErrorKey.NoInternalMassIsAssignedToTheBuildingPart},
                {218, ErrorKey.ApparentDifferenceInHeatingDemandWithAndWithoutInternalMassBetween5And15},
                {219, ErrorKey.ApparentDifferenceInHeatingDemandWithAndWithoutInternalMassMoreThan15},
                { 220, ErrorKey.DayNightVentilationIsOnBNotOnAll },
                { 221, ErrorKey.DayVentilationControlSetForDay },
                { 222, ErrorKey.FloorAreaIsEqualToZero }
            }.Select(pair => new BuildingPartErrorLogger(pair.Key, pair.Value));
        }
        
        /// <summary>
        /// Messages about an air handling unit. Each id becomes an AhuErrorLogger, which finds the
        /// unit from the message's Id.
        /// </summary>
        private IEnumerable<BuildingSimulationErrorLoggerBase> CreateAhuLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                {300, ErrorKey.AhuHumidifierIsAddedWithoutAnyMinimumHumidification},
                {301, ErrorKey.AhuOperatorForHumidificationRequired},
                {302, ErrorKey.SupplyAirHigher30Centigrade},
                {303, ErrorKey.SupplyAirHigher35Centigrade},
                {304, ErrorKey.NoChillerForCoolingCoilCanNotCalculateRefrigeratorConsumption},
                {305, ErrorKey.AhuinvalidTemperatureRangeForSupplyAirTemperature},
                {306, ErrorKey.AhuInvalidReheatMinimumSupplyAirTemperature},
                {307, ErrorKey.AhuOverRidingThrottlingRangeIsInvalid},
                {308, ErrorKey.AhuOverRidingAirside},
                {309, ErrorKey.AhuOverRidingWaterside},
                {310, ErrorKey.AhuOnlySummerCorrectionFactorUsedForSupplyFlowCalculation},
                {311, ErrorKey.AhuCanNotCalculatePumpPressure},
                {312, ErrorKey.AhuAirHandlingUnitDoesNotContainSizingForAll4Seasons},
                {313, ErrorKey.AhuCanNotApplyTheVentilationOperationSchedule},
                {314, ErrorKey.AhuMinimalTemperatureForWaterCannotBeReachedWithChosenHeatPump},
                {315, ErrorKey.AhuHeatingRecoveryHRIsNotPossibleWhenThereIsNoHeatPumpSelected},
                {316, ErrorKey.AHUHeatingRecoveryHRIsNotPossibleWithTheSelectedHeatPump},
                {317, ErrorKey.AhuMinimalTemperatureForWaterCannotBeReachedWithChosenChiller},
                {318, ErrorKey.AhuSupplyAirFlowExceedsMaximumFlowForChosenFan},
                {319, ErrorKey.AhuMinimumSupplyAirFlowIsGreatherThanMaximumSupplyAirFlow},
                {320, ErrorKey.AhuTotalExternalStaticPressureExceedsMaximumPressureForChosenFan},
                {321, ErrorKey.AhuMinimumTotalExternalPressureIsGreaterThanMaximumTotalExternalPressure},
                {322, ErrorKey.AhuCoolingRequiredButAhuHasAddingHeat},
                {323, ErrorKey.AhuHotWaterRequiredButNoHotWaterCoilOnAhu},
                {324, ErrorKey.AhusNotWorkingDuringWeekendButOATMinVentilationOutOfBoundDurin},
                {325, ErrorKey.AhuSupplyTemperatureSetpointFollowsSupplyTemperatureAffectedBy},
                {326, ErrorKey.MinimumValueOfVariationAmplitudeFanSupplyTemperatureCylce1},
                {327, ErrorKey.MinimumValueOfVariationAmplitudeFanSupplyTemperatureCylce2},
                {328, ErrorKey.AhuWarningAHUbuildingpartWithAHUfunctionAndWithoutRoom},
                {329, ErrorKey.AhuConstantAirFlowControllerUsingMinimumAirFlow},
                {330, ErrorKey.AhuInsufficientInformationForHRUModel},
                {331, ErrorKey.AhuInvalidNumberOfHeatExchangerUnits},
                {332, ErrorKey.AhuFanFluidIsAssumendAsR134FluidForGenerationCoolingIfUndefined},
                {333, ErrorKey.AhuFanFluidIsAssumendAsWaterForDistributionReceronPumpForDistribution},
                {334, ErrorKey.AhuFanFluidIsAssumendAsWaterForDistributionReceronFanCoil},
                {335, ErrorKey.BurnerEfficiencyWrongOrMissing}
            }.Select(pair => new AhuErrorLogger(pair.Key, pair.Value));
        }

        /// <summary>
        /// Ids 450 and 451 map to AHU-named ErrorKey values but still get a
        /// DistributionNetErrorLogger, so the logger class comes from this list and not from the
        /// key's name.
        /// </summary>
        private IEnumerable<BuildingSimulationErrorLoggerBase> CreateDistributionNetLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                {400, ErrorKey.DistributionNetInvalidTemperatureRangeForSupplyAirTemperature},
                {401, ErrorKey.DistributionNetFollowSupplyAirTemperatureRangeIsInconsistent},
                {450, ErrorKey.AhuInvalidTemperatureRangeForSupplyAirTemperature},
                {451, ErrorKey.AhuInvalidTemperatureRangeForSupplyAirTemperatureAatMins}
            }.Select(pair => new DistributionNetErrorLogger(pair.Key, pair.Value));
        }

        /// <summary>
        /// Messages about generation and distribution equipment, wrapped in GenerationErrorLogger.
        /// </summary>
        private IEnumerable<BuildingSimulationErrorLoggerBase> CreateGenerationLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                {500, ErrorKey.GenerationChillerNotSet},
                {501, ErrorKey.GenerationBoilerNotSet},
                {502, ErrorKey.GenerationDoolerNotSet},
                {503, ErrorKey.GenerationGeothermalNotSet},
                {504, ErrorKey.GenerationUfhNotSet},
                {505, ErrorKey.GenerationHeatingSetPointHigher},
                {506, ErrorKey.GenerationSourceAhrDiffSmall},
                {507, ErrorKey.HeatSourceFollowTdhdVoHigherThan15},
                {509, ErrorKey.CoolSourceRatioPconvPmechUnder05Over15},
                {510, ErrorKey.HeadingConsumptionHasDifferenceAdjustFactorTemperatureRange},
                {550, ErrorKey.GenerationSupplyHeatingTemperatureHigherThanSetPointHeatingTemperature},
                {551, ErrorKey.GenerationReturnHeatingTemperatureHigherThanSupplyHeatingTemperature},
                {552, ErrorKey.GenerationSupplyTemperatureFollowsComposedSupplyTemperature},
                {553, ErrorKey.GenerationSupplyHeatingTemperatureHigherThanSetPointCoolingTemperature},
                {554, ErrorKey.GenerationSupplyCoolingTemperatureHigherThanSuppliedHeatingTemperature},
                {555, ErrorKey.GenerationReturnCoolingTemperatureHigherThanSupplyCoolingTemperature},
                {556, ErrorKey.GenerationCustomSupplyTemperatureCalendarMissingElement},
                {558, ErrorKey.GenerationDistributionSizingLimitation},
                {559, ErrorKey.GenerationDistributionSizingOverlappingLimitation},
                {560, ErrorKey.GenerationRoomUnitsSizingWithOptimalPower},
                {561, ErrorKey.DistributionMinimumSupplyTemperatureInfeasible}
            }.Select(pair => new GenerationErrorLogger(pair.Key, pair.Value));
        }
        
        /// <summary>
        /// Messages about functions, types, categories and design temperatures of rooms and
        /// building parts, wrapped in ConstructionErrorLogger.
        /// </summary>
        private IEnumerable<BuildingSimulationErrorLoggerBase> CreateConstructionLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                {600, ErrorKey.BuildingPartFunctionHasNotAssignedType},
                {601, ErrorKey.RoomFunctionHasNotAssignedType},
                {602, ErrorKey.RoomFunctionCategoryStandardConditionDefFileReadFailure},
                {603, ErrorKey.RoomFunctionCategoryStandardConditionDefFileNotAvailable},
                {604, ErrorKey.BuildingPartFunctionHasNotAssignedCategory},
                {605, ErrorKey.RoomFunctionTypeHasHigherVheatUc},
                {606, ErrorKey.RoomFunctionTypeHasHigherVcoolUc},
                {607, ErrorKey.TooHingRoomheatDesignTemperature},
                {608, ErrorKey.TooLowRoomcoolDesignTemperature}
            }.Select(pair => new ConstructionErrorLogger(pair.Key, pair.Value));
        }
    }

    /// <summary>
    /// Logger for messages that refer to a building part and a room at once, so it needs two
    /// identifiers from each message.
    /// </summary>
    internal class BuildingPartErrorLogger : BuildingSimulationErrorLoggerBase
    {
        internal BuildingPartErrorLogger(int engineErrorId, ErrorKey errorKey) : base(engineErrorId, errorKey)
        {
        }

        /// <summary>
        /// Throws InvalidOperationException when the message type is not BuildingPart, or when the
        /// message does not flag a room id as present. A RoomId value without that flag is not
        /// accepted.
        /// </summary>
        protected override void Validate(MessagesBuildingSimulationMessage message)
        {
            // The exception text names the ErrorKey this logger was built with and the type the
            // message actually had, which helps trace an id that was put in the wrong list.
            if (message.type != MessagesBuildingSimulationMessageType.BuildingPart)
                throw new InvalidOperationException($"Type mismatch between message {ErrorKey} of type {message.type} and logger");
            // This check is needed because GetNavigationData reads message.RoomId, and it only
            // makes sense when the engine has marked that value as present.
            if (!message.RoomIdSpecified)
                throw new InvalidOperationException($"The room identifier is not specified in the message of type {message.type}");
        }

        /// <summary>
        /// Resolves message.Id to a building part and message.RoomId to a room, and returns both in
        /// one BuildingPartRoomPair.
        /// </summary>
        protected override object GetNavigationData(UniqueNumbers uniqueNumbers,
            MessagesBuildingSimulationMessage message)
        {
            var isAhu = false;
            // GetBuildingPart also reports, through its out parameter, a flag that is stored in
            // isAhu. Only the building part it returns goes into the result.
            var buildingPart = uniqueNumbers.GetBuildingPart(message.Id, out isAhu);
            // Here the room comes from RoomId, not from Id. Id has already been used for the
            // building part in the line above.
            var room = uniqueNumbers.GetRoom(message.RoomId);
            // The pair is returned as a plain object, so code that reads navigation data has to
            // know to expect BuildingPartRoomPair for this logger.
            return new BuildingPartRoomPair {BuildingPart = buildingPart, Room = room};
        }
    }

    /// <summary>
    /// Logger for messages about a single air handling unit, identified by the message's Id.
    /// </summary>
    internal class AhuErrorLogger : BuildingSimulationErrorLoggerBase
    {
        internal AhuErrorLogger(int engineErrorId, ErrorKey errorKey) : base(engineErrorId, errorKey)
        {
        }

        /// <summary>
        /// Throws InvalidOperationException unless the message type is Ahu. No secondary identifier
        /// is checked.
        /// </summary>
        protected override void Validate(MessagesBuildingSimulationMessage message)
        {
            if(message.type != MessagesBuildingSimulationMessageType.Ahu)
                throw new InvalidOperationException($"Type mismatch between message {ErrorKey} of type {message.type} and logger");
        }

        protected override object GetNavigationData(UniqueNumbers uniqueNumbers,
            MessagesBuildingSimulationMessage message)
        {
            // The message's Id is read as an AHU identifier and whatever UniqueNumbers finds for
            // it is returned as the navigation data.
            return uniqueNumbers.GetAhu(message.Id);
        }
    }

    /// <summary>
    /// Logger for messages about one room. Unlike BuildingPartErrorLogger, it takes the room from
    /// the message's Id and does not use RoomId.
    /// </summary>
    internal class RoomErrorLogger : BuildingSimulationErrorLoggerBase
    {
        internal RoomErrorLogger(int engineErrorId, ErrorKey errorKey) : base(engineErrorId, errorKey)
        {
        }

        /// <summary>
        /// Throws InvalidOperationException unless the message type is Room.
        /// </summary>
        protected override void Validate(MessagesBuildingSimulationMessage message)
        {
            if(message.type != MessagesBuildingSimulationMessageType.Room)
                throw new InvalidOperationException($"Type mismatch between message {ErrorKey} of type {message.type} and logger");
        }

        protected override object GetNavigationData(UniqueNumbers uniqueNumbers,
            MessagesBuildingSimulationMessage message)
        {
            // The message's Id is read as a room identifier, so the same numeric id can point to
            // different objects depending on which logger handles the message.
            return uniqueNumbers.GetRoom(message.Id);
        }
    }
    
    /// <summary>
    /// Logger for engine-wide messages that have no model element to point at.
    /// </summary>
    internal class SimpleErrorLogger : BuildingSimulationErrorLoggerBase
    {
        internal SimpleErrorLogger(int engineErrorId, ErrorKey errorKey) : base(engineErrorId, errorKey)
        {
        }

        /// <summary>
        /// Throws InvalidOperationException unless the message type is Simple, so a simple id that
        /// arrives with any other type is rejected.
        /// </summary>
        protected override void Validate(MessagesBuildingSimulationMessage message)
        {
            if (message.type != MessagesBuildingSimulationMessageType.Simple)
                throw new InvalidOperationException($"Type mismatch between message {ErrorKey} of type {message.type} and logger");
        }

        /// <summary>
        /// Ignores both arguments, so no UniqueNumbers lookup takes place for these messages.
        /// </summary>
        protected override object GetNavigationData(UniqueNumbers uniqueNumbers,
            MessagesBuildingSimulationMessage message)
        {
            // simple messages do not have navigation data.
            return null;
        }
   
    }
// ReSharper restore UnusedType.Global
}
