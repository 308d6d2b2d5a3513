/*
 * Writes the surface heat-transfer settings file for the building simulation. The file is a fixed
 * text block with the same header lines and the same numeric values on every call. The only input
 * is ModelExport, which supplies the file name. Each section lists the modes and column labels as
 * comment lines, then writes one data line that starts with the selected mode and lists the
 * coefficients. The inner-surface section comes first, then the outer-surface section.
 */
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

// ReSharper disable InconsistentNaming

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class HeatTransferCoefficientsExport
    {
        private readonly ModelExport _modelExport;

        public HeatTransferCoefficientsExport(ModelExport modelExport)
        {
            _modelExport = modelExport;
        }

        public void Export()
        {
            // GetNameOfWocFile is called with different flag pairs: one result is the file that is
            // opened, the other is the name printed in the header line. The using block closes the
            // writer after both sections are written.
            using(var fw = new FormattedWriter(_modelExport.GetNameOfWocFile(true, false)))
            {
                fw.WriteLine("File {0} informatie mbt warmteoverdracht aan oppervlakken", _modelExport.GetNameOfWocFile(false,true));
                fw.WriteLine("*********************************************************");
                fw.WriteLine("Warmteoverdracht aan binnenoppervlak: IWOCI=0/1/2/3");
                fw.WriteLine("IWOCI = 0  Vaste w.o.coeff.-voor alle oppervlakken gelijk");
                fw.WriteLine("IWOCI = 1  Vaste w.o.coeff.-voor ieder oppervlak apart gespecificeerd");
                fw.WriteLine("IWOCI = 2  W.o.coeff. afhankelijk stand oppervlak en richting stroom");
                fw.WriteLine("IWOCI = 3  W.o.coeff. afhankelijk mech. ventilatie 'Uit' resp. 'Aan'");
                fw.WriteLine("\t|----0---|--1---|----------2---------------|-------3--------|");
                // The data line starts with mode 1, followed by seven coefficients in the order of
                // the tab-separated labels. The ruler line above groups those labels by the mode
                // that reads them.
                fw.WriteCommentAndDataLine("IWOCI\tALFAI0\tALFAI1\tALFAI2V\tALFAI2HL\tALFAI2HH\tALFAI3L\tALFAI3H", 1, 3.16, 3.16, 3.16, 1.0, 4.13, 2.7, 3.7);

                fw.WriteLine("*********************************************************");
                fw.WriteLine("Warmteoverdracht aan buitenoppervlak: IWOCE=0/1/2");
                fw.WriteLine("IWOCE = 0  Vaste w.o.coeff.-voor alle oppervlakken gelijk");
                fw.WriteLine("IWOCE = 1  Vaste w.o.coeff.-voor ieder oppervlak apart gespecificeerd");
                fw.WriteLine("IWOCE = 2  W.o.coeff. afhankelijk windsnelheid");
                fw.WriteLine("\t|----0---|--1---|------2---------|");
                // Mode 1 is written first, then four coefficients matching the labels ALFAE0 to
                // ALFAE2H.
                fw.WriteCommentAndDataLine("IWOCE\tALFAE0\tALFAE1\tALFAE2L\tALFAE2H", 1, 24.3, 24.3, 12.0, 30.0);
            }
        }
    }
}
