/*
 * Generates the array-size parameters for the building simulation and writes them into a template
 * parameter file by replacing macros. Export opens the template through FormattedReplacer and
 * fills the ParamBuildingSimulation macro with the Param50, Param60 and Paramagg blocks. It fills
 * the ParamBuildingSimulation2 macro with the thermal bridge limit, then saves. Each block is
 * rendered into a MemoryStream through FormattedWriter and read back as a string. Most values are
 * literal constants. The rest come from the construction export, the HVAC topology, and per-room
 * counts of building part kinds read through the calculation process.
 */
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// All fields are set once in the constructor and only read afterwards, so the generated text
    /// depends only on the inputs passed in.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    class AllocationDataExport
    {
        private readonly ModelExport _modelExport;
        private readonly ConstructionsExport _constructionsExport;
        private readonly HvacSystemTopology _systemTopology;
        /// <summary>
        /// Written unchanged as MAXKBG in the second macro block and used for no other value.
        /// </summary>
        private readonly int _maxNumThermalBridges;
        /// <summary>
        /// Passed to GetAspectData so that each building part's engine data, such as its window
        /// flags, is read for this calculation process.
        /// </summary>
        private readonly CalculationProcessBase _calculationProcess;

        private const int NumVentilatedOpaqueBuildingParts = 0;

        public AllocationDataExport(ModelExport modelExport, ConstructionsExport constructionsExport,
            HvacSystemTopology systemTopology, int maxNumThermalBridges, CalculationProcessBase calculationProcess)
        {
            _modelExport = modelExport;
            _constructionsExport = constructionsExport;
            _systemTopology = systemTopology;
            _maxNumThermalBridges = maxNumThermalBridges;
            _calculationProcess = calculationProcess;
        }

        public void Export()
        {
            // Save comes last, so the file is written only after both macros have been replaced.
            var fr = new FormattedReplacer(_modelExport.GetNameOfParamAllFile(true, false));
            ExportAllocationData(fr);
            fr.Save();
        }

        private void ExportAllocationData(FormattedReplacer fr)
        {
            // The first macro receives the Param50, Param60 and Paramagg blocks as one string,
            // while the second receives only the thermal bridge block.
            string paramBuildingSimulation = GetParamBuildingSimulation();
            fr.ReplaceMacro("ParamBuildingSimulation", paramBuildingSimulation);
            string paramBuildingSimulation2 = GetParamBuildingSimulation2();
            fr.ReplaceMacro("ParamBuildingSimulation2", paramBuildingSimulation2);
        }

        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "Disposing a memory stream multiple times is handled by the memory stream class.")]
        private string GetParamBuildingSimulation()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (FormattedWriter fw = new FormattedWriter(ms))
                {
                    // The order of these three calls fixes the order of the blocks in the macro
                    // text.
                    ExportParam50(fw);

                    ExportParam60(fw);

                    ExportParamAgg(fw);

                    // Flush pushes any text the writer still buffers into the stream, so the
                    // string read back is not cut short.
                    fw.Flush();
                    // After writing, the position sits at the end of the stream, where ReadToEnd
                    // would return an empty string, so it is rewound first.
                    ms.Position = 0;

                    // Disposing the reader also closes ms, which the outer using blocks then
                    // dispose again.
                    using (StreamReader sr = new StreamReader(ms))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
        }

        /// <summary>
        /// Writes a header line, then comment-plus-value lines grouped by constructions, operating
        /// and usage modes, natural ventilation and the installation. Values whose labels say fixed
        /// are literal constants. MAXCONS, MAXL and MAXMAT come from the constructions and rooms.
        /// MAXLUNT, MAXUNT, MAXSTK and the installation counts come from the topology.
        /// </summary>
        private void ExportParam50(FormattedWriter fw)
        {
            fw.WriteLine("!==>	Param50.i -Parameterwaarden - tbv VA114NUO");

            fw.WriteLine("!++>	Mbt constructies:");
            int maxCons = _constructionsExport.NumConstructions;
            fw.WriteCommentAndDataLine("!	MAXCONS	- Max. aantal constructies", maxCons);
            int maxl = _constructionsExport.MaxNumLayers;
            fw.WriteCommentAndDataLine(true, 10, "!	MAXL	- Max. aantal lagen in een constructie", maxl);
            fw.WriteCommentAndDataLine(true, 21, "!	MAXNOD	- Max. aantal knooppunten in een constructie (fixed)", 21);
            // Derived from the per-room counts of building part kinds; see NumMatrices for the
            // weighting.
            int maxmat = NumMatrices;
            fw.WriteCommentAndDataLine("!	MAXMAT	- Max. aantal matrices van constructies", maxmat);
            fw.WriteCommentAndDataLine(true, 8, "!	MAXDMAT	- Max. aantal deelmatrices van constructies (fixed)", 8);
            fw.WriteCommentAndDataLine(true, 4, "!	MAXWOC	- Max. aantal mogelijke convectieve warmteoverdrachtscoefficient (woc) (fixed)", 4);


            fw.WriteLine("!++>	Mbt bedrijfswijze en gebruikswijze:");
            fw.WriteCommentAndDataLine(true, 2, "!	MAXBDF	- Max. aantal bedrijfswijzen (fixed)", 2);
            fw.WriteCommentAndDataLine(true, 2, "!	MAXGBK	- Max. aantal gebruikswijzen (fixed)", 2);


            fw.WriteLine("!++>	Mbt natuurlijke ventilatie:");
            fw.WriteCommentAndDataLine(true, 4, "!	MAXSWD	- Max. spleten in wanddeel (fixed)", 4);
            fw.WriteCommentAndDataLine(true, 4, "!	MAXSRM	- Max. spleten in te openen raamdeel (fixed)", 4);
            fw.WriteCommentAndDataLine(true, 8, "!	MAXS	- Max. spleten in wand met te openen raam (MAXS = MAXSWD + MAXSRM) (fixed)", 8);
            fw.WriteCommentAndDataLine(true, 5, "!	MAXSTD	- Max. aantal te openen raamstanden (fixed)", 5);

            fw.WriteLine("!++>	Mbt de installatie (distributie, opwekking):");

            // This is the largest device count over all room systems; rooms with 1, 2 and 0
            // devices give 2. Max throws InvalidOperationException on an empty sequence, so at
            // least one room system is required here.
            int maxLocalUnits = _systemTopology.RoomSystems.Max(x => x.Devices.Count);
            fw.WriteCommentAndDataLine(true, 2, "!	MAXLUNT	- Max. aantal lokale units", maxLocalUnits);
            // Adds one unit to the local maximum, so 2 local units write 3.
            int maxUnits = maxLocalUnits + 1;
            fw.WriteCommentAndDataLine(true, 3, "!	MAXUNT	- Max. aantal leverende units (1 centraal + 2 lokaal)", maxUnits);

            var ahus = _systemTopology.Ahus;
            // These limits are plain collection counts and are written as 0 when the topology has
            // none of that kind.
            fw.WriteCommentAndDataLine("!	MAXLBK	- Max. aantal LBK's", ahus.Count);
            var distributionNetsHeating = _systemTopology.DistributionNetsHeating;
            fw.WriteCommentAndDataLine("!	MAXNETWW	- Max. aantal warmwaternetten", distributionNetsHeating.Count);
            var distributionNetsCooling = _systemTopology.DistributionNetsCooling;
            fw.WriteCommentAndDataLine("!	MAXNETKW	- Max. aantal koudwaternetten", distributionNetsCooling.Count);
            fw.WriteCommentAndDataLine("!	MAXOCW	- Max. aantal warmte-opwekkingsconfiguraties (OCW)", _systemTopology.GenerationSystemsHeating.Count);
            fw.WriteCommentAndDataLine("!	MAXOCK	- Max. aantal koude-opwekkingsconfiguraties (OCK)", _systemTopology.GenerationSystemsCooling.Count);
            fw.WriteCommentAndDataLine("!	MAXOW	- Max. aantal warmte-opwekkers", _systemTopology.GetHeatingGeneratorsCount());
            fw.WriteCommentAndDataLine("!	MAXOK	- Max. aantal koude-opwekkers", _systemTopology.GetCoolingGeneratorsCount());

            // Takes the largest curve point count over heating nets, cooling nets and air handling
            // units. Each helper returns 0 for an empty collection, so the result is 0 when none
            // of them exist.
            int numPointsHeating = new[] {
                GetMaxNumCurvePoints(distributionNetsHeating), GetMaxNumCurvePoints(distributionNetsCooling),
                GetMaxNumCurvePoints(ahus) }.Max();
            // The value is clamped to at least 1, so 0 is written as 1 while 4 stays 4.
            fw.WriteCommentAndDataLine(true, 6, "!	MAXSTK	- Max. aantal punten stooklijn", numPointsHeating < 1 ? 1 : numPointsHeating);
        }

        /// <summary>
        /// Totals the matrices over the rooms of all room systems. Each opaque part and each framed
        /// window counts once, a standard window counts twice, a climate window eight times and a
        /// climate facade six times. For example, 5 opaque parts, 2 frames, 2 standard windows, 1
        /// climate window and no facades give 5 + 2 + 4 + 8 + 0 = 19.
        /// </summary>
        private int NumMatrices
        {
            get
            {
                // ToArray materialises the rooms once, because the result is enumerated five times
                // below.
                var rooms = _systemTopology.RoomSystems.Select(x => x.Room).ToArray();
                int numOpaqueBuildingParts = rooms.Sum(room => GetNumOpaqueBuildingParts(room));
                int numFrames              = rooms.Sum(room => GetNumFrames(room));
                int numStandardWindows     = rooms.Sum(room => GetNumStandardWindows(room));
                int numClimateWindows      = rooms.Sum(room => GetNumClimateWindows(room));
                int numClimateFacades      = rooms.Sum(room => GetNumDutchClimateFacades(room));
                return numOpaqueBuildingParts + numFrames + numStandardWindows * 2 + numClimateWindows * 8 + numClimateFacades * 6;
            }
        }

        /// <summary>
        /// Counts parts whose engine data says they are not a window. Each of these count helpers
        /// tests its one flag on its own, so a part is counted by every helper whose flag it
        /// carries.
        /// </summary>
        private int GetNumOpaqueBuildingParts(RoomBase room)
        {
            return room.GetBuildingParts().Count(part => !part.GetAspectData<NativeBuildingPartData>(_calculationProcess).IsWindow);
        }

        private int GetNumFrames(RoomBase room)
        {
            return room.GetBuildingParts().Count(part => part.GetAspectData<NativeBuildingPartData>(_calculationProcess).IsWindowWithFrame);
        }

        private int GetNumStandardWindows(RoomBase room)
        {
            return room.GetBuildingParts().Count(part => part.GetAspectData<NativeBuildingPartData>(_calculationProcess).IsStandardWindow);
        }

        private int GetNumDutchClimateFacades(RoomBase room)
        {
            return room.GetBuildingParts().Count(part => part.GetAspectData<NativeBuildingPartData>(_calculationProcess).IsDutchClimateFacade);
        }

        private int GetNumClimateWindows(RoomBase room)
        {
            return room.GetBuildingParts().Count(part => part.GetAspectData<NativeBuildingPartData>(_calculationProcess).IsClimateWindow);
        }

        /// <summary>
        /// Returns the largest number of water temperature points in any net's day curve, or 0 for
        /// an empty collection. The length guard is needed because Max throws on an empty sequence.
        /// </summary>
        private static int GetMaxNumCurvePoints(IEnumerable<DistributionNet> distributionObjects)
        {
            int maxNumWaterCurvePointsHeating = 0;
            int maxNumWaterCurvePointsCooling = 0;

            var distributionObjectsArray = distributionObjects.ToArray();
            if (distributionObjectsArray.Length > 0)
            {
                maxNumWaterCurvePointsHeating = distributionObjectsArray.Max(distr => distr.Data.GetActualTemperatureCurve(TimeOfDayType.Day).SortedWaterTemperatureCurvePoints.Count);
                maxNumWaterCurvePointsCooling = distributionObjectsArray.Max(distr => distr.Data.GetActualTemperatureCurve(TimeOfDayType.Day).SortedWaterTemperatureCurvePoints.Count);
            }
            return new[] { maxNumWaterCurvePointsHeating, maxNumWaterCurvePointsCooling }.Max();
        }

        /// <summary>
        /// Works like the net overload but counts the air temperature points of each air handling
        /// unit's day curve, and returns 0 when there are no units.
        /// </summary>
        private static int GetMaxNumCurvePoints(IEnumerable<Ahu> ahus)
        {
            int maxNumCurvePointsHeating = 0;
            int maxNumCurvePointsCooling = 0;

            var ahusArray = ahus.ToArray();
            if (ahusArray.Length > 0)
            {
                maxNumCurvePointsHeating = ahusArray.Max(ahu => ahu.Data.GetActualTemperatureCurve(TimeOfDayType.Day).SortedAirTemperatureCurvePoints.Count);
                maxNumCurvePointsCooling = ahusArray.Max(ahu => ahu.Data.GetActualTemperatureCurve(TimeOfDayType.Day).SortedAirTemperatureCurvePoints.Count);
            }
            return new[] { maxNumCurvePointsHeating, maxNumCurvePointsCooling }.Max();
        }

        /// <summary>
        /// Writes the Param60 block of fixed time-step and stored-variable limits; it reads no
        /// instance state, which is why it can be static.
        /// </summary>
        private static void ExportParam60(FormattedWriter fw)
        {
            fw.WriteLine("!==>	Param60.i -Parameterwaarden - tbv VA114NUO");
            fw.WriteLine("!++>	Mbt het aantal stappen in bepaald tijdinterval:");
            fw.WriteCommentAndDataLine(true, 6, "!	MAXMIN	- Aantal intervallen per uur (fixed)", 6);
            fw.WriteCommentAndDataLine(true, 24, "!	MAXUUR	- Aantal uren per dag (fixed)", 24);
            fw.WriteCommentAndDataLine(true, 31, "!	MAXDAG	- Aantal dagen per maand (fixed)", 31);
            fw.WriteCommentAndDataLine(true, 12, "!	MAXPER	- Aantal maanden per jaar (fixed)", 12);
            fw.WriteCommentAndDataLine(true, 1, "!	MAXJAR	- Aantal jaren totale rekenperiode (fixed)", 1);

            fw.WriteLine("!++>	Maximaal aantal variabelen, waarvoor berekeningsresultaat wordt opgeslagen:");
            fw.WriteCommentAndDataLine(true, 40, "!	MAXCEP	- Aantal centrale variabelen (fixed)", 40);
            fw.WriteCommentAndDataLine(true, 60, "!	MAXLOP	- Aantal lokale variabelen (fixed)", 60);
        }

        /// <summary>
        /// Writes the Paramagg block of fixed result-storage limits; MAXSTAP is 365 days times 24
        /// hours, giving 8760.
        /// </summary>
        private static void ExportParamAgg(FormattedWriter fw)
        {
            fw.WriteLine("!==>	Paramagg.i-Parameterwaarden - tbv VA114NUO (tbv files aggregatie rekenresultaten)");
            fw.WriteLine("!++>	Parameterwaarden - tbv opslag resultaten in arrays en wegschrijven naar files:");
            fw.WriteCommentAndDataLine(true, 8760, "!	MAXSTAP	- Max. aantal tijdstappen gehele rekenperiode (365*24) (fixed)", 8760);
            fw.WriteCommentAndDataLine(true, 65, "!	MAXPAR	- Max. aantal parameters, waarvan resultaten worden opgeslagen (40-65) (fixed)", 65);
        }


        /// <summary>
        /// Renders the second macro the same way as GetParamBuildingSimulation: write to memory,
        /// flush, rewind, then read back.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "Disposing a memory stream multiple times is handled by the memory stream class.")]
        private string GetParamBuildingSimulation2()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (FormattedWriter fw = new FormattedWriter(ms))
                {
                    ExportParam50Part2(fw);

                    fw.Flush();
                    ms.Position = 0;

                    using (StreamReader sr = new StreamReader(ms))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
        }

        /// <summary>
        /// Writes a header and the MAXKBG line carrying the thermal bridge maximum handed to the
        /// constructor.
        /// </summary>
        private void ExportParam50Part2(FormattedWriter fw)
        {
            fw.WriteLine("!==>	Param50.i -Parameterwaarden - tbv koudebruggen");
            fw.WriteCommentAndDataLine("!	MAXKBG	- Max. aantal koudebruggen per vertrek", _maxNumThermalBridges);
        }
    }
}
