/*
 * Writes the fixed sun-position text to the zps file, and only when the calling calculation is
 * Umax. For every other calculation type, Export does nothing and creates no file.
 */
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;


namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation
{
    internal class SunPositionExport
    {
        private readonly ModelExport           _modelExport;
        private readonly CalculationModuleType _callingCalculationType;

        public SunPositionExport(
            ModelExport           modelExport,
            CalculationModuleType callingCalculationType)
        {
            _modelExport          = modelExport;
            _callingCalculationType = callingCalculationType;
        }

        public void Export()
        {
            if (_callingCalculationType == CalculationModuleType.Umax)
            {
                ExportSunPositions();
            }
        }
        private void ExportSunPositions()
        {
            using (var fw = new FormattedWriter(_modelExport.GetNameOfZpsFile(true, false)))
            {
                // The whole block of text comes from SunPositions.sunPositions and does not depend
                // on the project.
                fw.WriteLine(SunPositions.sunPositions);
            }
        }
    }
}
