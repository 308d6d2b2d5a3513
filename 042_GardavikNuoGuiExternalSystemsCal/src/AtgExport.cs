/*
 * Writes a small text control file for the ATG control method. The constructor pulls the model
 * export, calculation, project and system export out of one BuildingSimulationExport. Export then
 * opens the file named by ModelExport, writes a header line, and maps SystemExport.ControlType to
 * a building-type code and two range percentages through DetermineAtgCharacteristics. Each value
 * goes out as a comment line followed by a data line, together with two night-setback values that
 * are fixed at 4.0.
 */
using System;
using System.IO;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using log4net;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Holds no state beyond the context copied in by the constructor, so one instance can run
    /// Export more than once against the same context.
    /// </summary>
    internal class AtgExport
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(AtgExport));

        /// <summary>
        /// The assignments depend on each other in order: ModelExport is read from
        /// BuildingSimulationExport, and CurrentCalculation is read from ModelExport, so none of
        /// these lines can be moved ahead of the one it reads from.
        /// </summary>
        public AtgExport(BuildingSimulationExport buildingSimulationExport)
        {
            BuildingSimulationExport = buildingSimulationExport;
            ModelExport = BuildingSimulationExport.ModelExport;
            CurrentCalculation = ModelExport.Calculation;
            CurrentProject = BuildingSimulationExport.CurrentProject;
            SystemExport = BuildingSimulationExport.SystemExport;
        }

        public BuildingSimulationExport BuildingSimulationExport { get; private set; }
        public BuildingSimulation CurrentCalculation { get; private set; }
        public ModelExport ModelExport { get; private set; }
        public ProjectVersion CurrentProject { get; private set; }
        public SystemExport SystemExport { get; private set; }

        /// <summary>
        /// Every line is written inside the using block, so the writer is disposed even when the
        /// control-type mapping throws after the header line has been written.
        /// </summary>
        public void Export()
        {
            // Open output file.
            string fileName = ModelExport.GetNameOfAtgFile(true, false);
            // The path comes from GetNameOfAtgFile(true, false), while the header below calls it
            // again with (false, true), so the name printed in the file can differ from the path
            // that was opened.
            using (FormattedWriter output = new FormattedWriter(fileName))
            {
                output.WriteLine("File {0} tbv regeling volgens ATG-methode", ModelExport.GetNameOfAtgFile(false, true));

                // This is the only project input that affects the file; everything else written
                // below is a fixed label or constant.
                EmissionControlType powerControlType = SystemExport.ControlType;

                int atgBuildingType;
                int atgRangePercentageHeating;
                int atgRangePercentageCooling;
                // The mapping runs before any data line is written, so an unknown control type
                // leaves the file with nothing but its header line.
                DetermineAtgCharacteristics(powerControlType, out atgBuildingType, out atgRangePercentageHeating, out atgRangePercentageCooling);

                output.WriteLine("Regeling via ATG-methode? IATG=0/1=Beta/2=Alfa");
                // The code follows the legend on the previous line: 0 for Conventional and
                // Functional, 1 for the Beta types and 2 for the Alpha types.
                output.WriteCommentAndDataLine("IATG", atgBuildingType);
                output.WriteLine("Regeling verwarming op 65,80,90 of 100-lijn?");
                output.WriteLine("Alleen invullen 065,080,090 of 100!!!");
                output.WriteCommentAndDataLine("IATGVW", atgRangePercentageHeating);
                output.WriteLine("Nachtverlaging voor verwarming");
                // The heating night setback is a fixed 4.0 and is not read from the project.
                output.WriteCommentAndDataLine("DTDNVW", 4.0);
                output.WriteLine("Regeling koeling op 65,80,90 of 100-lijn?");
                output.WriteLine("Alleen invullen 065,080,090 of 100!!!");
                output.WriteCommentAndDataLine("IATGKL", atgRangePercentageCooling);
                output.WriteLine("Nachtverlaging voor koeling");
                // The cooling night setback is also fixed at 4.0, matching the heating value.
                output.WriteCommentAndDataLine("DTDNKL", 4.0);
            }
        }

        /// <summary>
        /// Maps a control type to a building-type code and heating and cooling percentages. For
        /// example, Beta80 gives 1, 80 and 82, and Conventional gives 0, 100 and 100. Any enum
        /// value without a case throws ArgumentOutOfRangeException naming controlType, so a new
        /// control type needs a case added here before Export can run for it.
        /// </summary>
        private static void DetermineAtgCharacteristics(EmissionControlType controlType, out int atgBuildingType, out int atgRangePercentageHeating, out int atgRangePercentageCooling)
        {
            switch (controlType)
            {
                case EmissionControlType.Conventional:
                case EmissionControlType.Functional:
                    atgBuildingType = 0;
                    atgRangePercentageHeating = 100; atgRangePercentageCooling = 100;
                    break;
                case EmissionControlType.Alpha65:
                    atgBuildingType = 2;
                    atgRangePercentageHeating = 90; atgRangePercentageCooling = 91;
                    break;
                case EmissionControlType.Alpha80:
                    atgBuildingType = 2;
                    atgRangePercentageHeating = 80; atgRangePercentageCooling = 82;
                    break;
                case EmissionControlType.Alpha90:
                    atgBuildingType = 2;
                    atgRangePercentageHeating = 65; atgRangePercentageCooling = 68;
                    break;
                case EmissionControlType.Beta65:
                    atgBuildingType = 1;
                    atgRangePercentageHeating = 90; atgRangePercentageCooling = 91;
                    break;
                case EmissionControlType.Beta80:
                    atgBuildingType = 1;
                    atgRangePercentageHeating = 80; atgRangePercentageCooling = 82;
                    break;
                case EmissionControlType.Beta90:
                    atgBuildingType = 1;
                    atgRangePercentageHeating = 65; atgRangePercentageCooling = 68;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("controlType");
            }
        }
    }
}
