/*
 * Writes three text files that describe the photovoltaic panels. The type file links each panel's
 * face number to its panel type number. The face file holds each panel's area, the two angles from
 * its face geometry engine and its vertex numbers. The product file holds the parameters of each
 * distinct panel type. All numbers come from the shared UniqueNumbers, so one panel or type gets
 * the same number wherever it appears.
 */
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation
{
    internal class PvExport
    {
        /// <summary>
        /// Kept as the enumerable passed in and enumerated several times: for the face count, for
        /// the panel loop and by PvPanelTypes.
        /// </summary>
        public IEnumerable<PvPanel> ExportedPanels { get; }

        private readonly ModelExport _modelExport;
        private readonly UniqueNumbers _uniqueNumbers;

        public PvExport(ModelExport modelExport, UniqueNumbers uniqueNumbers, IEnumerable<PvPanel> panels)
        {
            ExportedPanels = panels;
            _modelExport = modelExport;
            _uniqueNumbers = uniqueNumbers;
        }

        /// <summary>
        /// Yields the distinct panel types by the type's own equality, and recomputes them on each
        /// enumeration.
        /// </summary>
        public IEnumerable<PhotoVoltaicOnly> PvPanelTypes => ExportedPanels
.Select(p => p.Type).Distinct();

        public void Export()
        {
            var vlkFilePath = _modelExport.GetNameOfPvVlkFile(true, false);
            var typFilePath = _modelExport.GetNameOfPvTypFile(true, false);
            var prodFilePath = _modelExport.GetNameOfPvProdFile(true, false);
            // The three writers stay open together so that each panel writes to the type file and
            // the face file in a single pass. They are disposed in reverse order of opening.
            using (var typeWriter = new FormattedWriter(typFilePath))
                using (var vlkWriter = new FormattedWriter(vlkFilePath))
                    using (var prodWriter = new FormattedWriter(prodFilePath))
            {
                typeWriter.WriteLine($"File {_modelExport.GetNameOfPvTypFile(false, true)}: vlaknr + nummer van pv-paneel");
                typeWriter.WriteLine("Vlak\tId paneel\r\n-\t-");

                vlkWriter.WriteLine($"File {_modelExport.GetNameOfPvVlkFile(false, true)}: gegevens per vlak");
                vlkWriter.WriteCommentAndDataLine("Aantal vlakken NVLK", ExportedPanels.Count());
                vlkWriter.WriteLine("Vlak\tOpp.\tGamma\tBeta\tHoekpnt\tHoekpuntnummers ->\r\n-.\tm2\tgrd\tgrd\t-\tp01\tp02\tp03\tp04\tp05\tp06\tp07\tp08\tp09\tp10\tp11\tp..");

                foreach (var pvPanel in ExportedPanels)
                {
                    // The same face number goes into the type file and the face file, which links
                    // the two rows for this panel.
                    var vlkTempNumber = _uniqueNumbers.GetUniquePvPanelVlkNumber(pvPanel);
                    typeWriter.WriteDataLine(vlkTempNumber, _uniqueNumbers.GetUniquePvPanelNumber(pvPanel.Type));
                    vlkWriter.WriteLine("\t{0}", FormattedWriter.CleanText(pvPanel.Name));
                    // Materialised once so that the vertex count and the listed numbers come from
                    // one enumeration. For example, a panel with four ordered nodes writes a count
                    // of 4 followed by four vertex numbers.
                    var indices = GetVertexIndices(pvPanel).ToArray();
                    var vertexCount = indices.Length;
                    vlkWriter.WriteDataLine(vlkTempNumber, pvPanel.Area, pvPanel.FaceGeometryEngine.GammaBS.Value, pvPanel.FaceGeometryEngine.BetaBS.Value, vertexCount, indices);
                }

                // Listed once so that the NPROD count and the loop below see the same set of
                // types.
                var prodDataTypes = PvPanelTypes.ToList();
                prodWriter.WriteLine($"File {_modelExport.GetNameOfPvProdFile(false, true)}: zonnepaneel type parameters");
                prodWriter.WriteCommentAndDataLine("Aantal NPROD", prodDataTypes.Count);
                prodWriter.WriteLine("Id paneel\tPeakpower\tLengte\tBreedte\tReductieAanwezig\tReductieFactor\tBouwwijze\r\n-\tWp\tmm\tmm\t-\t-");

                foreach (PhotoVoltaicOnly prodDataType in prodDataTypes)
                {
                    prodWriter.WriteLine("\t{0}", FormattedWriter.CleanText(prodDataType.Name));
                    prodWriter.WriteLine("\t{0}", FormattedWriter.CleanText(prodDataType.Description));
                    // Without a user-defined reduction fraction, both the flag and the fraction
                    // are written as 0. The ventilation type is written as its integer value,
                    // matching the Bouwwijze legend written after the loop.
                    prodWriter.WriteDataLine(_uniqueNumbers.GetUniquePvPanelNumber(prodDataType), prodDataType.Data.PeakPower.Value, prodDataType.Data.Geometry.Length.Value, prodDataType.Data.Geometry.Width.Value,
                                             prodDataType.Data.HasUserDefinedReductionFraction ? 1 : 0, prodDataType.Data.HasUserDefinedReductionFraction ? prodDataType.Data.UserDefinedReductionFraction.Value : 0, (int)prodDataType.Data.VentilationType);
                }

                prodWriter.WriteDataLine("Bouwwijze:\t= 0\tNiet geventileerd");
                prodWriter.WriteDataLine("\t\t= 1\tMatig geventileerd");
                prodWriter.WriteDataLine("\t\t= 2\tSterk geventileerd");
            }
        }

        /// <summary>
        /// Returns vertex numbers lazily, in the order given by GetOrderedNodes, so the order of
        /// corner points in the face file follows that method.
        /// </summary>
        private IEnumerable<int> GetVertexIndices(Face buildingPart)
        {
            return buildingPart
                .FaceGeometryEngine
                .GetOrderedNodes()
                .Select(node => _uniqueNumbers.GetUniqueVertexNumber(node.Vertex));
        }
    }
}
