/*
 * Loads a CSV table of materials into a dictionary that maps a material name to six absorption
 * coefficients. ReadFromFile checks that the path exists, loads the file with CsvContentReader and
 * passes the content to Read. Read finds each column by its header text and turns each row into an
 * array ordered 125, 250, 500, 1000, 2000, 4000 Hz.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Gardavik.Plugin.Common.Internal;

namespace Gardavik.Plugin.ReverberationTime.Model
{
    class MaterialReader
    {
        /// <summary>
        /// Must be set before ReadFromFile. A path with no file behind it throws
        /// FileNotFoundException carrying this path.
        /// </summary>
        internal string MaterialFilePath { get; set; }

        internal Dictionary<string, double[]> ReadFromFile()
        {
            if (!File.Exists(MaterialFilePath))
            {
                throw new FileNotFoundException("The specified file was not found", MaterialFilePath);
            }

            return Read(CsvContentReader.Load(MaterialFilePath));
        }

        internal Dictionary<string,double[]> Read(CsvContentReader csvMaterial)
        {
            var materials = new Dictionary<string, double[]>();

            // csv file have following columns ...
            var indexName = csvMaterial.GetIndex("Materiaal");
            var indexF125Hz = csvMaterial.GetIndex("125 Hz");
            var indexF250Hz = csvMaterial.GetIndex("250 Hz");
            var indexF500Hz = csvMaterial.GetIndex("500 Hz");
            var indexF1000Hz = csvMaterial.GetIndex("1000 Hz");
            var indexF2000Hz = csvMaterial.GetIndex("2000 Hz");
            var indexF4000Hz = csvMaterial.GetIndex("4000 Hz");

            // Starts at row 1, so row 0 is never read as a material.
            for (var index = 1; index < csvMaterial.NumberOfRows; index++)
            {
                 var materialName = csvMaterial.GetCellContent(index, indexName);
                 double [] _AbsorptionCoefficient ={
                  GetDouble(csvMaterial.GetCellContent(index, indexF125Hz)),
                  GetDouble(csvMaterial.GetCellContent(index, indexF250Hz)),
                  GetDouble(csvMaterial.GetCellContent(index, indexF500Hz)),
                  GetDouble(csvMaterial.GetCellContent(index, indexF1000Hz)),
                  GetDouble(csvMaterial.GetCellContent(index, indexF2000Hz)),
                  GetDouble(csvMaterial.GetCellContent(index, indexF4000Hz))
                 };

                // Dictionary.Add throws ArgumentException if a material name appears twice, which
                // stops the whole read.
                materials.Add(materialName, _AbsorptionCoefficient);
            }

            return materials;
        }

        /// <summary>
        /// A null or empty cell counts as 0. Other text is parsed with nl-NL rules, where the comma
        /// is the decimal separator, so "0,35" gives 0.35; text that is not a number throws
        /// FormatException.
        /// </summary>
        private static double GetDouble(string value)
        {
            return string.IsNullOrEmpty(value) ? 0 : Convert.ToDouble(value, new CultureInfo("nl-NL", false));
        }
    }
}
