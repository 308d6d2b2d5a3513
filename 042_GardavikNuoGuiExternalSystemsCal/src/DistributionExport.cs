/*
 * Writes the building simulation's distribution input file and then hands off to GenerationExport
 * for the generation data. Heating nets come first, then a separator line, then cooling nets, all
 * written in one pass over each topology list. Each net's section holds its unique id, a cleaned
 * description, its generation configuration number, aggregated supply and return temperatures, a
 * flow fraction, the day and night heating curves, and then pump and pipe-loss rows. The pump and
 * pipe-loss values are fixed constants from DetermineWaterNetData, not read from the net.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;


namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class DistributionExport
    {
      private readonly ModelExport _modelExport;
      private readonly UniqueNumbers _uniqueNumbers;
      private readonly HvacSystemTopology _systemTopology;

      public DistributionExport(ModelExport modelExport, UniqueNumbers uniqueNumbers, HvacSystemTopology systemTopology)
      {
         _modelExport = modelExport;
         _uniqueNumbers = uniqueNumbers;
         _systemTopology = systemTopology;
      }

      public void Export()
      {
         // The name of the file opened here and the name printed in its header line come from two
         // GetNameOfDistFile calls with different flag values.
         using (var fw = new FormattedWriter(_modelExport.GetNameOfDistFile(true, false)))
         {
            fw.WriteLine("File {0} met invoer over de distributie", _modelExport.GetNameOfDistFile(false, true));
            // Hot nets must be written before the separator and cold nets after it, so the reader
            // can tell the two lists apart.
            ExportWaterNets(fw, true);
            fw.WriteLine("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx");
            ExportWaterNets(fw, false);
         }

         // Runs only after the using block has closed the distribution file.
         ExportGeneration();
      }

      private void ExportGeneration()
      {
         var exporter = new GenerationExport(_modelExport, _uniqueNumbers, _systemTopology);
         exporter.Export();
      }

      private void ExportWaterNets(FormattedWriter fw, bool isHotWaterNet)
      {
         fw.WriteLine(isHotWaterNet ? "Warmwaternetten" : "Koudwaternetten");
         ExportWaterNetsData(fw, isHotWaterNet);
      }

      private void ExportWaterNetsData(FormattedWriter fw, bool isHotWaterNet)
      {
          // A running counter for the section headers, starting at 1 for each list; it is separate
          // from the unique id written below.
          var i = 0;
         foreach (var net in (isHotWaterNet
                       ? _systemTopology.DistributionNetsHeating
                       : _systemTopology.DistributionNetsCooling))
         {
              var pumpSettings = new int[4];
              var pumpData = new double[4];
              var heatLossData = new double[3];
              // The arrays are sized to match the fixed column layout written below: four pump
              // settings, four pump values and three heat-loss values.
              DetermineWaterNetData(net, out var temperatureCurveDay, out var temperatureCurveNight, pumpSettings, pumpData, heatLossData);
             ++i;
             fw.WriteLine("*************************************************************************");
             fw.WriteLine(isHotWaterNet ? "Informatie over warmwaternet {0}" : "Informatie over koudwaternet {0}", i);

             var idNet = _uniqueNumbers.GetUniqueDistributionNetNumber(net);
             fw.WriteCommentAndDataLine(isHotWaterNet ? "- Id warmwaternet" : "- Id koudwaternet", idNet);
             fw.WriteCommentAndDataLine(isHotWaterNet ? "- Omschrijving van warmwaternet" : "- Omschrijving van koudwaternet", FormattedWriter.CleanText(net.ToString()));

             var generation = net.Data.Generation;
             // The configuration number comes from the heating or the cooling lookup, depending on
             // which list this net belongs to.
             var generationNumber = isHotWaterNet ? _systemTopology.GetHeatingGenerationNumber(generation) : _systemTopology.GetCoolingGenerationNumber(generation);
             fw.WriteCommentAndDataLine(isHotWaterNet ? "- Opwekkingsconfiguratie warmwaternet" : "- Opwekkingsconfiguratie koudwaternet", generationNumber);

             var aggregatedSupplyTemperature = _systemTopology.GetAggregatedSupplyTemperature(net, isHotWaterNet);
             var aggregatedReturnTemperature = _systemTopology.GetAggregatedReturnTemperature(net, isHotWaterNet);
             // If there is no aggregated return temperature, the supply temperature is written in
             // both columns.
             fw.WriteCommentAndDataLine(isHotWaterNet ? "- Aanvoer- en retourtemperatuur warmwaternet" : "- Aanvoer- en retourtemperatuur koudwaternet",
                 aggregatedSupplyTemperature, aggregatedReturnTemperature ?? aggregatedSupplyTemperature);

             fw.WriteLine("-Debiet DEBW in net volgt uit werktemperaturen netten en afgifte units,");
             fw.WriteLine(isHotWaterNet ? "verhoogd met fractie FRCDEBWW" : "verhoogd met fractie FRCDEBKW");
             // The flow increase fraction is always written as 1.0.
             fw.WriteCommentAndDataLine(isHotWaterNet ? "FRCDEBWW" : "FRCDEBKW", 1.0);

             fw.WriteLine("-Stooklijn dag  : wateraanvoertemperatuur <-> buitenluchttemperatuur (Tamb)");
             if (temperatureCurveDay == null)
             {
                 fw.WriteCommentAndDataLine("ISTKPT", 0);
             }
             else
             {
                 var cmt = new System.Text.StringBuilder("ISTKPT");
                 // The curve is a flat array of (outside, water) pairs, so the point count is half
                 // its length; for example, three points give length 6, ISTKPT 3, and header
                 // columns TALO(1) TINLO(1) through TALO(3) TINLO(3).
                 var len = temperatureCurveDay.Length/2;
                 for (var j = 0; j < len; j++)
                 {
                     cmt.AppendFormat("\tTALO({0})\tTINLO({0})", j+1);
                 }
                 fw.WriteCommentAndDataLine(cmt.ToString(), len, temperatureCurveDay);
             }

             fw.WriteLine("-Stooklijn nacht  : wateraanvoertemperatuur <-> buitenluchttemperatuur (Tamb)");
             if (temperatureCurveNight == null)
             {
                 fw.WriteCommentAndDataLine("ISTKPT", 0);
             }
             else
             {
                 var cmt = new System.Text.StringBuilder("ISTKPT");
                 var len = temperatureCurveNight.Length/2;
                 for (var j = 0; j < len; j++)
                 {
                     cmt.AppendFormat("\tTALO({0})\tTINLO({0})", j+1);
                 }
                 fw.WriteCommentAndDataLine(cmt.ToString(), len, temperatureCurveNight);
             }

             fw.WriteLine("-Pomp in waternetwerk: positie + karakteristieken + regeling");
             // The data row below interleaves the two arrays in header order: settings[0],
             // values[0..2], settings[1], values[3], settings[2], settings[3].
             fw.WriteLine(isHotWaterNet ? "IPOSPWW\tPEPWW\tETTAEPWW\tDEBPWW\tIREGPWW\tDEEL0PWW\tISZPWW\tIBDF2PWW" : "IPOSPKW\tPEPKW\tETTAEPKW\tDEBPKW\tIREGPKW\tDEEL0PKW\tISZPKW\tIBDF2PKW");
             fw.WriteLine("0/1/2\tW\t-\tl/h\t0/1\t-\t0/1\t0/1");
             // IPOSPWW  PEPWW  ETTAEPWW  DEBPWW  IREGPWW  DEEL0PWW  ISZPWW IBDF2PWW
             fw.WriteDataLine(pumpSettings[0], pumpData[0], pumpData[1], pumpData[2], pumpSettings[1], pumpData[3], pumpSettings[2], pumpSettings[3]);

             fw.WriteLine("-Warmteverliezen waternetwerk: lengte aanvoer/retour + verlies per meter");
             fw.WriteLine(isHotWaterNet ? "RLEIDAWW\tRLEIDRWW\tVLEIDMWW" : "RLEIDAKW\tRLEIDRKW\tVLEIDMKW");
             fw.WriteLine("m\tm\tW/K/m");
             // RLEIDAKW  RLEIDRKW  VLEIDMKW
             fw.WriteDataLine(heatLossData);
         }
      }

        /// <summary>
        /// Fills the caller's arrays in place, so they must have at least 4, 4 and 3 elements. Only
        /// the curves depend on the net.
        /// </summary>
        private static void DetermineWaterNetData(DistributionNet distributionSystem,
            out double[] temperatureCurveDay, out double[] temperatureCurveNight,
            int[] pumpSettings, double[] pumpData, double[] heatLossData)
        {
            temperatureCurveDay = GetTemperatureCurve(distributionSystem, TimeOfDayType.Day);
            temperatureCurveNight = GetTemperatureCurve(distributionSystem, TimeOfDayType.Night);

            pumpSettings[0] = 1;
            pumpSettings[1] = 0;
            pumpSettings[2] = 0;
            pumpSettings[3] = 1;

            pumpData[0] = 0.0;
            pumpData[1] = 0.65;
            pumpData[2] = 600;
            pumpData[3] = 0.25;

            // Supply and return pipe lengths are zero, and the loss per metre is 1.3 in the W/K/m
            // unit shown in the header row.
            heatLossData[0] = 0.0;
            heatLossData[1] = 0.0;
            heatLossData[2] = 1.3;
        }

        private static double[] GetTemperatureCurve(DistributionNet distributionSystem,
            TimeOfDayType timeOfDayType)
        {
            // Flattens the curve for the requested time of day into alternating outside and water
            // temperatures in sorted point order; for example, points (-10, 70) and (15, 30) give
            // [-10, 70, 15, 30].
            var wtc = distributionSystem.Data.GetActualTemperatureCurve(timeOfDayType);
            var temperatures = new double[2 * wtc.SortedWaterTemperatureCurvePoints.Count];
            // Starting at -1 lets each pre-increment write the next slot, beginning at 0.
            var index = -1;
            foreach (var wtcp in wtc.SortedWaterTemperatureCurvePoints)
            {
                temperatures[++index] = (double)wtcp.OutsideTemperature;
                temperatures[++index] = (double)wtcp.WaterTemperature;
            }
            return temperatures;
        }
    }
}
