/*
 * Builds the full set of heat-loss error loggers, one per numeric error id reported by the
 * calculation engine. Each private group method pairs engine ids with ErrorKey values in a
 * dictionary and turns every pair into an instance of one logger class. That class decides what
 * context goes with the message: SimpleErrorLogger sends none, and the room loggers send the room.
 * Create combines the inherited loggers with all nine groups into one array. Moving an id to
 * another group changes which logger class handles it.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class HeatLossErrorLoggersFactory : ErrorLoggersFactoryBase<HeatLossErrorLoggerBase>
    {
        /// <summary>
        /// There is no state to set up; every logger is built inside Create.
        /// </summary>
        public HeatLossErrorLoggersFactory()
        {
        }

        /// <summary>
        /// Starts from the loggers the base factory supplies, then appends the nine groups in a
        /// fixed order. Union keeps the first occurrence of elements that compare equal under the
        /// default equality comparer for the logger type. ToArray forces the deferred Select calls,
        /// so every logger is constructed here, again on each call to Create.
        /// </summary>
        public override HeatLossErrorLoggerBase[] Create()
        {
            return base.Create()
                .Union(CreateSimpleLoggers())
                .Union(CreateConstructionLoggers())
                .Union(CreateRoomLoggers())
                .Union(CreateRoomEmissionLoggers())
                .Union(CreateRoomEmissionFormattedLoggers())
                .Union(CreateRoomVentilationLoggers())
                .Union(CreateRoomOrganizationLoggers())
                .Union(CreateRoomRequirementLoggers())
                .Union(CreateBuildingPartLoggers())
                .ToArray();
        }

        /// <summary>
        /// Ids in this group get a SimpleErrorLogger, which reports the key with no element
        /// attached. Example: id 35 becomes a SimpleErrorLogger with EngineErrorId 35 and key
        /// HeatLossErrorEngine_35_RHO. A key repeated in a collection initializer makes
        /// Dictionary.Add throw ArgumentException when this method runs, so every id within one
        /// dictionary must be unique.
        /// </summary>
        private static IEnumerable<HeatLossErrorLoggerBase> CreateSimpleLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                { 5, ErrorKey.HeatLossErrorEngine_5_SURTMP },
                { 10, ErrorKey.HeatLossErrorEngine_10_GOC },
                { 31, ErrorKey.HeatLossErrorEngine_31_MEDARA },
                { 32, ErrorKey.HeatLossErrorEngine_32_MAXFLO },
                { 33, ErrorKey.HeatLossErrorEngine_33_METRFLOS },
                { 34, ErrorKey.HeatLossErrorEngine_34_METRFLOW },
                { 35, ErrorKey.HeatLossErrorEngine_35_RHO },
                { 36, ErrorKey.HeatLossErrorEngine_36_CP },
                { 37, ErrorKey.HeatLossErrorEngine_37_MAXDELT },
                { 38, ErrorKey.HeatLossErrorEngine_38_MAXPOW },
                { 39, ErrorKey.HeatLossErrorEngine_39_N },
                { 40, ErrorKey.HeatLossErrorEngine_40_POWFP },
                { 41, ErrorKey.HeatLossErrorEngine_41_ONOF },
                { 42, ErrorKey.HeatLossErrorEngine_42_SYSTYPE },
                { 43, ErrorKey.HeatLossErrorEngine_43_SYSTTMP },
                { 44, ErrorKey.HeatLossErrorEngine_44_INFH },
                { 45, ErrorKey.HeatLossErrorEngine_45_INFHLIM },
                { 46, ErrorKey.HeatLossErrorEngine_46_REHHTY },
                { 47, ErrorKey.HeatLossErrorEngine_47_DISTR },
                { 50, ErrorKey.HeatLossErrorEngine_50_DEFROS },
                { 51, ErrorKey.HeatLossErrorEngine_51_HUMID },
                { 52, ErrorKey.HeatLossErrorEngine_52_INFV },
                { 53, ErrorKey.HeatLossErrorEngine_53_INFBUIL },
                { 54, ErrorKey.HeatLossErrorEngine_54_VK },
                { 55, ErrorKey.HeatLossErrorEngine_55_VF },
                { 56, ErrorKey.HeatLossErrorEngine_56_DPVENT },
                { 57, ErrorKey.HeatLossErrorEngine_57_FROZ },
                { 58, ErrorKey.HeatLossErrorEngine_58_MECHVE },
                { 99, ErrorKey.HeatLossErrorEngine_99_CALCMETH },
                { 100, ErrorKey.HeatLossErrorEngine_100_STABWAAL },
                { 101, ErrorKey.HeatLossErrorEngine_101_SCHAKELN },
                { 102, ErrorKey.HeatLossErrorEngine_102_SPTEMP },
                { 103, ErrorKey.HeatLossErrorEngine_103_STARTIJD },
                { 110, ErrorKey.HeatLossErrorEngine_110_PMAX },
                { 111, ErrorKey.HeatLossErrorEngine_111_PMIN },
                { 120, ErrorKey.HeatLossErrorEngine_120_BEDOAR },
                { 121, ErrorKey.HeatLossErrorEngine_121_BEDOOPP },
                { 122, ErrorKey.HeatLossErrorEngine_122_INTEMP },
                { 123, ErrorKey.HeatLossErrorEngine_123_UITETMP },
                { 124, ErrorKey.HeatLossErrorEngine_124_KORINV },
                { 125, ErrorKey.HeatLossErrorEngine_125_VERHE },
                { 140, ErrorKey.HeatLossErrorEngine_140_BINTEMP },
                { 141, ErrorKey.HeatLossErrorEngine_141_BUITTEMP },
                { 142, ErrorKey.HeatLossErrorEngine_142_GGTEMP },
                { 143, ErrorKey.HeatLossErrorEngine_143_BRUIKTYP },
                { 144, ErrorKey.HeatLossErrorEngine_144_BVROPP },
                { 145, ErrorKey.HeatLossErrorEngine_145_DAUERN },
                { 146, ErrorKey.HeatLossErrorEngine_146_BAZOPP },
                { 147, ErrorKey.HeatLossErrorEngine_147_HOEK },
                { 148, ErrorKey.HeatLossErrorEngine_148_OK },
                { 149, ErrorKey.HeatLossErrorEngine_149_W },
                { 150, ErrorKey.HeatLossErrorEngine_150_INVER },
                { 151, ErrorKey.HeatLossErrorEngine_151_BPMETH },
                { 200, ErrorKey.HeatLossErrorEngine_200_PREHEAT },
                { 201, ErrorKey.HeatLossErrorEngine_201_POW },
                { 240, ErrorKey.HeatLossErrorEngine_240_TABLE },
                { 241, ErrorKey.HeatLossErrorEngine_241_AANTAL }
            }.Select(pair => new SimpleErrorLogger(pair.Key, pair.Value));
        }

        /// <summary>
        /// Construction-related ids go to ConstructionErrorLogger. For example, id 160 yields a
        /// logger whose ErrorKey is HeatLossErrorEngine_160_UVALUE. No engine id appears in more
        /// than one dictionary in this class, so across the groups each id has a single logger
        /// class.
        /// </summary>
        private static IEnumerable<HeatLossErrorLoggerBase> CreateConstructionLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                { 152, ErrorKey.HeatLossErrorEngine_152_NEGATIE },
                { 153, ErrorKey.HeatLossErrorEngine_153_BLDTYPE },
                { 154, ErrorKey.HeatLossErrorEngine_154_TEMPDIFH },
                { 155, ErrorKey.HeatLossErrorEngine_155_FACTFOR },
                { 156, ErrorKey.HeatLossErrorEngine_156_TEMPDIF },
                { 157, ErrorKey.HeatLossErrorEngine_157_AMBTMP },
                { 160, ErrorKey.HeatLossErrorEngine_160_UVALUE }
            }.Select(pair => new ConstructionErrorLogger(pair.Key, pair.Value));
        }

        /// <summary>
        /// These ids are handled by RoomErrorLogger. Grouping follows the logger class, not the
        /// numeric range: id 205 sits here, while 204 and 206 belong to the organization and
        /// emission groups.
        /// </summary>
        private static IEnumerable<HeatLossErrorLoggerBase> CreateRoomLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                { 170, ErrorKey.HeatLossErrorEngine_170_RDKIND },
                { 202, ErrorKey.HeatLossErrorEngine_202_CATEG },
                { 205, ErrorKey.HeatLossErrorEngine_205_TLOIND },
                { 222, ErrorKey.HeatLossErrorEngine_222_W },
                { 224, ErrorKey.HeatLossErrorEngine_224_T },
                { 225, ErrorKey.HeatLossErrorEngine_225_HG },
                { 226, ErrorKey.HeatLossErrorEngine_226_BODOPP },
                { 300, ErrorKey.HeatLossErrorEngine_300_DETERM },
                { 400, ErrorKey.HeatLossErrorEngine_400_ORIENT },
                { 401, ErrorKey.HeatLossErrorEngine_401_NOTIONAL },
                { 410, ErrorKey.HeatLossErrorEngine_410_HGHTY },
                { 411, ErrorKey.HeatLossErrorEngine_411_HOEKH },
                { 412, ErrorKey.HeatLossErrorEngine_412_V5VH },
                { 413, ErrorKey.HeatLossErrorEngine_413_KOMPEN },
                { 414, ErrorKey.HeatLossErrorEngine_414_VHOPP },
                { 415, ErrorKey.HeatLossErrorEngine_415_VH },
                { 416, ErrorKey.HeatLossErrorEngine_416_THERMO },
                { 417, ErrorKey.HeatLossErrorEngine_417_THVHHG },
                { 418, ErrorKey.HeatLossErrorEngine_418_VH },
                { 419, ErrorKey.HeatLossErrorEngine_419_VHNULL },
                { 420, ErrorKey.HeatLossErrorEngine_420_GEBER }
            }.Select(pair => new RoomErrorLogger(pair.Key, pair.Value));
        }

        /// <summary>
        /// Emission-related room ids go to RoomEmissionLogger. The ids 203 to 223 are interleaved
        /// with the room, organization, requirement and ventilation groups, so check all of them
        /// before adding a new id in this range.
        /// </summary>
        private static IEnumerable<HeatLossErrorLoggerBase> CreateRoomEmissionLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                { 203, ErrorKey.HeatLossErrorEngine_203_MAXP },
                { 206, ErrorKey.HeatLossErrorEngine_206_PROCOR },
                { 208, ErrorKey.HeatLossErrorEngine_208_PINST },
                { 209, ErrorKey.HeatLossErrorEngine_209_VYDWGH },
                { 210, ErrorKey.HeatLossErrorEngine_210_ETAPS },
                { 211, ErrorKey.HeatLossErrorEngine_211_CTEST },
                { 212, ErrorKey.HeatLossErrorEngine_212_P },
                { 216, ErrorKey.HeatLossErrorEngine_216_RCCORR },
                { 223, ErrorKey.HeatLossErrorEngine_223_RCW }
            }.Select(pair => new RoomEmissionLogger(pair.Key, pair.Value));
        }

        /// <summary>
        /// Id 217 alone is routed to Error217Logger. Keeping the dictionary form means more ids for
        /// that logger can be added the same way as in any other group.
        /// </summary>
        private static IEnumerable<HeatLossErrorLoggerBase> CreateRoomEmissionFormattedLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                { 217, ErrorKey.HeatLossErrorEngine_217_WTYPDOS }
            }.Select(pair => new Error217Logger(pair.Key, pair.Value));
        }

        /// <summary>
        /// RoomVentilationLogger reports against the room only. Example: id 280 becomes a logger
        /// with key HeatLossErrorEngine_280_DAMPERS, and its Log forwards that key together with
        /// the room. Both this group and the building-part group pair an id with
        /// HeatLossErrorEngine_252_AANLEG.
        /// </summary>
        private static IEnumerable<HeatLossErrorLoggerBase> CreateRoomVentilationLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                { 171, ErrorKey.HeatLossErrorEngine_171_HEVSTY },
                { 213, ErrorKey.HeatLossErrorEngine_213_PHE },
                { 214, ErrorKey.HeatLossErrorEngine_214_STHETY },
                { 215, ErrorKey.HeatLossErrorEngine_215_NOMVENT },
                { 280, ErrorKey.HeatLossErrorEngine_280_DAMPERS },
                { 281, ErrorKey.HeatLossErrorEngine_281_TAPACHT },
                { 282, ErrorKey.HeatLossErrorEngine_282_TAPONDR },
                { 283, ErrorKey.HeatLossErrorEngine_283_EXTVENT },
                { 284, ErrorKey.HeatLossErrorEngine_284_NATVENT },
                { 285, ErrorKey.HeatLossErrorEngine_285_EXTTEMP },
                { 286, ErrorKey.HeatLossErrorEngine_252_AANLEG },
                { 287, ErrorKey.HeatLossErrorEngine_287_HGHEAT },
                { 402, ErrorKey.HeatLossErrorEngine_402_KOMVHHG },
                { 403, ErrorKey.HeatLossErrorEngine_403_SOORT },
                { 404, ErrorKey.HeatLossErrorEngine_404_TEMPPAIR },
                { 405, ErrorKey.HeatLossErrorEngine_405_V },
                { 406, ErrorKey.HeatLossErrorEngine_406_V },
                { 407, ErrorKey.HeatLossErrorEngine_407_VLHFH },
                { 409, ErrorKey.HeatLossErrorEngine_409_SPVENT }
            }.Select(pair => new RoomVentilationLogger(pair.Key, pair.Value));
        }

        /// <summary>
        /// Ids 204 and 207 go to RoomOrganizationLogger, which notifies the user with the key and
        /// the room.
        /// </summary>
        private static IEnumerable<HeatLossErrorLoggerBase> CreateRoomOrganizationLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                { 204, ErrorKey.HeatLossErrorEngine_204_HUISR },
                { 207, ErrorKey.HeatLossErrorEngine_207_BGRENDEF }
            }.Select(pair => new RoomOrganizationLogger(pair.Key, pair.Value));
        }

        /// <summary>
        /// RoomRequirementLogger handles 218 to 221, plus 408 from the 400 range. The 400 range is
        /// otherwise split between the room and ventilation groups.
        /// </summary>
        private static IEnumerable<HeatLossErrorLoggerBase> CreateRoomRequirementLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                { 218, ErrorKey.HeatLossErrorEngine_218_TBINEIS },
                { 219, ErrorKey.HeatLossErrorEngine_219_ETAT1 },
                { 220, ErrorKey.HeatLossErrorEngine_220_TCRI },
                { 221, ErrorKey.HeatLossErrorEngine_221_INTTMPO },
                { 408, ErrorKey.HeatLossErrorEngine_408_INFVENT }
            }.Select(pair => new RoomRequirementLogger(pair.Key, pair.Value));
        }

        /// <summary>
        /// BuildingPartLogger takes 242 to 248, 250 to 255 and 421 to 423. Id 249 appears in no
        /// group here, so this class creates no logger for it.
        /// </summary>
        private static IEnumerable<HeatLossErrorLoggerBase> CreateBuildingPartLoggers()
        {
            return new Dictionary<int, ErrorKey>
            {
                { 242, ErrorKey.HeatLossErrorEngine_242_TABLE },
                { 243, ErrorKey.HeatLossErrorEngine_243_RUIMTES },
                { 244, ErrorKey.HeatLossErrorEngine_244_RERGUR },
                { 245, ErrorKey.HeatLossErrorEngine_245_KORINV },
                { 246, ErrorKey.HeatLossErrorEngine_246_SCHPSAME },
                { 247, ErrorKey.HeatLossErrorEngine_247_RCHKNR },
                { 248, ErrorKey.HeatLossErrorEngine_248_RUIMTELOOS },
                { 250, ErrorKey.HeatLossErrorEngine_250_BERNR },
                { 251, ErrorKey.HeatLossErrorEngine_251_BERRUIM },
                { 252, ErrorKey.HeatLossErrorEngine_252_AANLEG },
                { 253, ErrorKey.HeatLossErrorEngine_253_RADREDO },
                { 254, ErrorKey.HeatLossErrorEngine_254_NETFREQ },
                { 255, ErrorKey.HeatLossErrorEngine_255_GEENRUIMTES },
                { 421, ErrorKey.HeatLossErrorEngine_421_SANERVERL },
                { 422, ErrorKey.HeatLossErrorEngine_422_PRAMEN },
                { 423, ErrorKey.HeatLossErrorEngine_423_KOELDAGBEP }
            }.Select(pair => new BuildingPartLogger(pair.Key, pair.Value));
        }
    }
}
