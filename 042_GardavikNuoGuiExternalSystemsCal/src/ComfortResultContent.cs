/*
 * Builds per-room summer comfort results from detailed simulation results, in parallel across the
 * host's rooms, and reports progress for each room it handles. Rooms with no DetailedRoomResults
 * are skipped without reporting progress. Rooms whose summer comfort requirement uses adaptive
 * temperature limits get a filled AggregatedComfortResults from the methodology found in a static
 * table, and all other rooms get an empty one. The methodology and requirements class choose the
 * index of a temperature class pair, and the methodology object returns hours below, above and
 * outside the class, the percentage, and compliance.
 */
using System;
using System.Threading.Tasks;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class ComfortResultContent
    {
        private readonly HostBase _host;
        /// <summary>
        /// This field is static, so every constructor call overwrites the one reporter shared by
        /// all instances.
        /// </summary>
        private static CalculationProgress _calculationProgress;
        private readonly CalculationProcessBase _calculationProcess;

        public ComfortResultContent(HostBase host, CalculationProgress calculationProgress, CalculationProcessBase calculationProcess)
        {
            _host = host;
            _calculationProcess = calculationProcess;
            _calculationProgress = calculationProgress;
        }

        public void Transfer()
        {
            // Each room reports an equal share, so all rooms together add up to 1.0; with 4 rooms
            // each one reports 0.25. With zero rooms the double division gives positive infinity,
            // but ForEach then runs no bodies.
            var progressIncrement = 1.0d / _host.Rooms.Count;

            // Fetched once and passed unchanged to every room body.
            var centralSystemResults = _host.Project.GetResultData<DetailedCentralSystemResults>(_calculationProcess);
            // Rooms are processed concurrently, so ReportProgress and the static methodology
            // instances are used from several threads at once.
            Parallel.ForEach(
                _host.Rooms,
                room => TransferDetailedResultsToComfortResults(room, centralSystemResults, _calculationProcess, progressIncrement));
        }

        private void TransferDetailedResultsToComfortResults(
            RoomBase room,
            DetailedCentralSystemResults centralSystemResults,
            CalculationProcessBase calculationProcess,
            double progressIncrement)
        {
            var roomResults = room.GetResultData<DetailedRoomResults>(calculationProcess);
            // Rooms without detailed results get no comfort result and report no progress, so
            // total progress ends below 1.0 when any room is skipped.
            if (roomResults is null)
            {
                return;
            }

            // The && operator skips the Type check when the room has no summer comfort
            // requirement; a requirement of any other type also falls through to the empty result.
            if (TryGetSummerComfort(room, out var summerComfortRequirement) &&
                summerComfortRequirement.Type == SummerComfortRequirementType.AdaptiveTemperatureLimits)
            {
                var hasPersonalInfluence = GetHasPersonalInfluence(room);

                var comfortResultData = CreateComfortResults(
                    roomResults,
                    centralSystemResults,
                    summerComfortRequirement,
                    hasPersonalInfluence);
                room.SetResultData(comfortResultData, calculationProcess);
            }
            else
            {
                // Rooms without an adaptive requirement still receive a result object, left at its
                // defaults.
                var comfortResultData = new AggregatedComfortResults();
                room.SetResultData(comfortResultData, calculationProcess);
            }

            _calculationProgress.ReportProgress(
                progressIncrement,
                Resources.ResultsImport_ProgressUpdate_TransferResults);
        }

        /// <summary>
        /// Reads the room's native design requirements for this process. The out value is assigned
        /// even when the flag is false, so callers must check the return value before using it.
        /// </summary>
        private bool TryGetSummerComfort(RoomBase room, out SummerComfortRequirement summerComfort)
        {
            var designRequirements = room.GetAspectData<HostPluginModule.NativeRoomData>(_calculationProcess).Requirements.Requirements;
            summerComfort = designRequirements.SummerComfortRequirement;
            return designRequirements.HasSummerComfortRequirement;
        }

        /// <summary>
        /// Local control on the room's emission counts as personal influence, which CalculateClass
        /// uses for ISSO 74 class A.
        /// </summary>
        private bool GetHasPersonalInfluence(RoomBase room)
        {
            var nativeRoomData = room.GetAspectData<HostPluginModule.NativeRoomData>(_calculationProcess);
            return nativeRoomData.Emission.HasLocalControl;
        }

        private static AggregatedComfortResults CreateComfortResults(
            DetailedRoomResults roomResults,
            DetailedCentralSystemResults centralSystemResults,
            SummerComfortRequirement summerComfortRequirement,
            bool hasPersonalInfluence)
        {
            var comfortResults = new AggregatedComfortResults();

            var calculationMethodology = summerComfortRequirement.AtgCalculationMethodologyType;
            comfortResults.AtgCalculationMethodologyType = calculationMethodology;

            // Isso74 uses the four-class A to D requirement directly. Every other methodology
            // stores an A to C class, which is mapped to the matching A to D value so that
            // CalculateClass works with a single enum.
            var requirementsClass = calculationMethodology == AtgCalculationMethodologyType.Isso74
                ? summerComfortRequirement.AtgRequirementsClassAToD
                : GetClassAToD(summerComfortRequirement.AtgRequirementsClassAToC);
            comfortResults.AtgRequirementsClass = requirementsClass;

            var classType = summerComfortRequirement.AtgClassType;
            // NenEn15251 results record no class type (null), while other methodologies record it.
            // The raw classType is still passed to CalculateClass for every methodology.
            comfortResults.AtgClassType = calculationMethodology == AtgCalculationMethodologyType.NenEn15251 ? null : (AtgClassType?)classType;

            CalculateClass(
                comfortResults,
                roomResults,
                centralSystemResults,
                calculationMethodology,
                hasPersonalInfluence,
                requirementsClass,
                classType);

            return comfortResults;
        }

        /// <summary>
        /// Maps by name; any value other than A, B or C throws ArgumentOutOfRangeException.
        /// </summary>
        private static AtgRequirementsClassAToDType GetClassAToD(AtgRequirementsClassAToCType classAToC)
        {
            switch (classAToC)
            {
                case AtgRequirementsClassAToCType.ClassA:
                    return AtgRequirementsClassAToDType.ClassA;
                case AtgRequirementsClassAToCType.ClassB:
                    return AtgRequirementsClassAToDType.ClassB;
                case AtgRequirementsClassAToCType.ClassC:
                    return AtgRequirementsClassAToDType.ClassC;
                default:
                    throw new ArgumentOutOfRangeException(nameof(classAToC), classAToC, null);
            }
        }

        /// <summary>
        /// Holds the same four methodologies that GetTemperatureClassTypePairIndex accepts, so any
        /// methodology that passes the index step is found here. One instance per methodology is
        /// shared by all rooms processed in parallel.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<AtgCalculationMethodologyType, AtgCalculationMethodologyBase> AtgCalculationMethodologies =
            new System.Collections.Generic.Dictionary
                <AtgCalculationMethodologyType, AtgCalculationMethodologyBase>
                {
                    { AtgCalculationMethodologyType.Isso74, new AtgCalculationMethodologyIsso74() },
                    { AtgCalculationMethodologyType.NenEn15251, new AtgCalculationMethodologyNenEn15251() },
                    { AtgCalculationMethodologyType.FreshSchools, new AtgCalculationMethodologyFreshSchools() },
                    { AtgCalculationMethodologyType.FreshSchools2015, new AtgCalculationMethodologyFreshSchools2015() },
                };

        private static void CalculateClass(
            AggregatedComfortResults comfortResults,
            DetailedRoomResults roomResults,
            DetailedCentralSystemResults centralSystemResults,
            AtgCalculationMethodologyType calculationMethodology,
            bool hasPersonalInfluence,
            AtgRequirementsClassAToDType requirementsClass,
            AtgClassType classType)
        {
            // Computed before the table lookup, so an unsupported methodology or class throws
            // InvalidOperationException here.
            var temperatureClassTypePairIndex = GetTemperatureClassTypePairIndex(calculationMethodology, requirementsClass);

            // The five-part tuple returned by the methodology is copied field by field into the
            // result.
            var (below, above, total, percentage, compliant) = AtgCalculationMethodologies[calculationMethodology].CalculateNumberOfHoursOutsideClass(
                roomResults,
                centralSystemResults,
                classType,
                true,
                true,
                temperatureClassTypePairIndex);

            comfortResults.NumberOfHoursBelowClass = below;
            comfortResults.NumberOfHoursAboveClass = above;
            comfortResults.NumberOfHoursOutsideClass = total;
            comfortResults.PercentageOfHoursOutsideClass = percentage;
            comfortResults.CompliesToClass = compliant;

            // Under ISSO 74, class A without local control in the room cannot comply. A computed
            // verdict is forced to false, and a null verdict (no verdict) stays null.
            if (calculationMethodology == AtgCalculationMethodologyType.Isso74 &&
                requirementsClass == AtgRequirementsClassAToDType.ClassA &&
                !hasPersonalInfluence)
            {
                if (comfortResults.CompliesToClass != null)
                {
                    comfortResults.CompliesToClass = false;
                }
            }
        }

        /// <summary>
        /// Returns the index into the methodology's temperature class pairs. For Isso74, A and B
        /// share 0, C is 1 and D is 2. For the other methodologies A is 0, B is 1 and C is 2, and D
        /// throws, though GetClassAToD never produces D. For example, FreshSchools with class B
        /// gives 1.
        /// </summary>
        private static int GetTemperatureClassTypePairIndex(AtgCalculationMethodologyType calculationMethodology, AtgRequirementsClassAToDType requirementsClass)
        {
            switch (calculationMethodology)
            {
                case AtgCalculationMethodologyType.Isso74:
                    switch (requirementsClass)
                    {
                        case AtgRequirementsClassAToDType.ClassA:
                        case AtgRequirementsClassAToDType.ClassB:
                            return 0;
                        case AtgRequirementsClassAToDType.ClassC:
                            return 1;
                        case AtgRequirementsClassAToDType.ClassD:
                            return 2;
                        default:
                            throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, requirementsClass));
                    }
                case AtgCalculationMethodologyType.NenEn15251:
                case AtgCalculationMethodologyType.FreshSchools:
                case AtgCalculationMethodologyType.FreshSchools2015:
                    switch (requirementsClass)
                    {
                        case AtgRequirementsClassAToDType.ClassA:
                            return 0;
                        case AtgRequirementsClassAToDType.ClassB:
                            return 1;
                        case AtgRequirementsClassAToDType.ClassC:
                            return 2;
                        default:
                            throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, requirementsClass));
                    }
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, calculationMethodology));
            }
        }
    }
}
