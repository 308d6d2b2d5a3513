/*
 * Writes one room's natural ventilation file: headers, the wind-dependent infiltration polynomial
 * in air changes per hour, and a fixed table of crack types. The polynomial comes from the room's
 * infiltration settings. The natural flow passed to Export is divided by the ventilation volume,
 * which turns it into air changes, and added to the constant term. Only the infiltration-amount
 * setting is supported; any other type throws.
 */
using System;
using System.Globalization;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.Diagnostics;
using VolumeType = Gardavik.NuoGui.DomainModel.ProjectModel.VolumeType;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class NaturalVentilationExport
    {
        /// <summary>
        /// Volumes whose magnitude is below this count as zero, so no division by a near-zero
        /// volume happens.
        /// </summary>
        private const double VolumePrecision = 1E-09;

        private readonly ModelExport _modelExport;
        private readonly UniqueNumbers _uniqueNumbers;

        private readonly RoomBase _room;
        private readonly NativeRoomData _roomData;

        public NaturalVentilationExport(ModelExport modelExport, UniqueNumbers uniqueNumbers, RoomBase room,
            NativeRoomData roomData)
        {
            _modelExport = modelExport;
            _uniqueNumbers = uniqueNumbers;

            _room = room;
            _roomData = roomData;
        }

        public void Export(AirFlowRateInMeter3PerHour naturalAirFlowRate)
        {
            int uniqueRoomNumber = _uniqueNumbers.GetUniqueRoomNumber(_room);

            using (var fw = new FormattedWriter(_modelExport.GetNameOfNatRoomFile(uniqueRoomNumber, true, false)))
            {
                fw.WriteLine("File {0} met informatie over natuurlijke ventilatie",
                    _modelExport.GetNameOfNatRoomFile(uniqueRoomNumber, false, true));
                fw.WriteLine("2 mogelijkheden: nat. ventilatievoud wordt opgegeven (0) of wordt berekend (1)");
                fw.WriteLine("De bepalende parameter INATVT0 wordt ingelezen in IALG.for");

                ExportInfiltrationData(fw, naturalAirFlowRate);
            }
        }

        private void ExportInfiltrationData(FormattedWriter fw, AirFlowRateInMeter3PerHour naturalAirFlowRate)
        {
            var flowRateBs = _roomData.Ventilation.Infiltration.FlowRateBuildingSimulation;

            // Only InfiltrationAmount has an export; other types raise InvalidOperationException
            // naming the value.
            if (flowRateBs.TypeForBuildingSimulation == InfiltrationTypeBuildingSimulation.InfiltrationAmount)
            {
                ExportInfiltrationAmount(fw, flowRateBs.FlowRate, naturalAirFlowRate);
            }
            else
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                    "The value [{0}] is  not handled", flowRateBs.TypeForBuildingSimulation));
            }
        }

        private void ExportInfiltrationAmount(FormattedWriter fw, AirFlowRateWindDependent flowRate,
            AirFlowRateInMeter3PerHour naturalAirFlowRate)
        {
            // Coefficients of Fv = Fva + Fvb*Vwind + Fvc*Vwind^2 in 1/h, index 0 being the
            // constant term.
            var coefficients = _roomData.GetFlowRatePolynomialCoefficientsForUnitOnePerHour(flowRate);

            var volume = _roomData.GetVolume(VolumeType.VentilationDimensions);
            // The absolute value is taken, so a negative volume near zero is caught too.
            if (Math.Abs(volume) < VolumePrecision)
            {
                throw new DiagnosticException(ErrorKey.VolumeIsZero, _room);
            }

            // Example: 120 m3/h over a 60 m3 volume adds 2 air changes per hour to Fva; the wind
            // terms are left as they are.
            coefficients[0] += (double)naturalAirFlowRate / volume;

            ExportInfiltrationAmountCoefficients(fw, coefficients);
            // No parts are passed, so only the crack-type reference table follows the
            // coefficients.
            ExportInfiltrationCracks(fw, 0);
        }

        private static void ExportInfiltrationAmountCoefficients(FormattedWriter fw, double[] coefficients)
        {
            fw.WriteLine("0. Opgegeven nat. ventilatievoud (1/h): Fv = Fva + Fvb*Vwind + Fvc*Vwind**2");
            // The caption and the coefficients are written together, in array order.
            fw.WriteCommentAndDataLine("FVA\tFVB\tFVC", coefficients);
        }

        /// <summary>
        /// Writes a fixed reference table of crack types, then for each of numParts parts a
        /// numbered header and four numbered rows of zeros.
        /// </summary>
        private static void ExportInfiltrationCracks(FormattedWriter fw, int numParts)
        {
            fw.WriteLine("1. Berekening nat. ventilatiestromen mbv gegevens spleten en kieren");
            fw.WriteLine("Info over spleettypen:\tSPLTYP\tSPLC\tSPLN");
            fw.WriteLine("zelf waarden geven\t0.\t...\t...");
            fw.WriteLine("te openen raam of deur\t1.\t0.00045\t1.5");
            fw.WriteLine("idem met tochtstrip\t2.\t0.00020\t1.5");
            fw.WriteLine("naad glas-kozijn\t3.\t0.00005\t1.5");
            fw.WriteLine("naad kozijn-gevelconstr.\t4.\t0.00040\t1.5");
            fw.WriteLine("buitenwandconstr.(/m2)\t5.\t0.00004\t1.5");

            // For each part, write the splt factors:
            for (int j = 0; j < numParts; j++)
            {
                fw.WriteLine("Vlaknummer {0}", j + 1);
                for (int i = 0; i < 4; i++)
                    fw.WriteLine((i + 1) + "\t" + "0\t0\t0\t0\t0");
            }
        }
    }
}
