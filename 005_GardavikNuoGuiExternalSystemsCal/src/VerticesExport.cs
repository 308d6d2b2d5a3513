/*
 * Collects the coordinates of every project vertex under its unique number and writes them to the
 * vertex (hoe) file. The shading and geometry rows refer to these corners by the same numbers.
 * After writing, Export stores in Cs the value Engine.Cfc returns for the finished file.
 */
using System.Collections.Generic;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;


namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation
{
    internal class VerticesExport
    {
        private readonly ModelExport              _modelExport;
        /// <summary>
        /// Maps each unique vertex number to its X, Y and Z coordinates.
        /// </summary>
        private readonly Dictionary<int, double[]> _allVertices;

        public VerticesExport(
            ModelExport modelExport, NativeProjectData projectData,
            UniqueNumbers uniqueNumbers)
        {
            _modelExport = modelExport;
            _allVertices = new Dictionary<int, double[]>();

            foreach (var vertex in projectData.Vertices)
            {
                var vertexIndex = uniqueNumbers.GetUniqueVertexNumber(vertex);
                // Numbers come from the shared UniqueNumbers, so they match the corner numbers
                // written in the other export rows.
                AddVertex(vertexIndex, new[] {vertex.Xbs(), vertex.Ybs(), vertex.Zbs()});
            }
        }

        /// <summary>
        /// Stays 0 until Export has run.
        /// </summary>
        public int Cs { get; private set; }

        /// <summary>
        /// The first coordinates added for a number are kept; a later call with the same number is
        /// ignored.
        /// </summary>
        public void AddVertex(int vertexIndex, double[] vertexCoordinates)
        {
            if (!_allVertices.ContainsKey(vertexIndex))
            {
                _allVertices.Add(vertexIndex, vertexCoordinates);
            }
        }

        public void Export()
        {
            var fileName = _modelExport.GetNameOfHoeFile(true, false);
            using (var fw = new FormattedWriter(fileName))
            {
                fw.WriteLine("File {0} - coordinaten alle hoekpunten in het gebouw", _modelExport.GetNameOfHoeFile(false, true));

                var cntVertices = _allVertices.Count;
                // The count is the number of distinct vertex numbers, not the number of project
                // vertices.
                fw.WriteCommentAndDataLine("Aantal hoekpuntnummers", cntVertices);

                fw.WriteLine("Hptnr\tX(in m)\tY(in m)\tZ(in m)");
                // Rows follow dictionary enumeration order, not ascending vertex number.
                foreach (var kvpVertex in _allVertices)
                {
                    var vertexIndex = kvpVertex.Key;
                    var x = kvpVertex.Value[0];
                    var y = kvpVertex.Value[1];
                    var z = kvpVertex.Value[2];
                    WriteVertex(fw, vertexIndex, x, y, z);
                }
            }

            // Called after the using block has closed the writer, so Cfc works on the finished
            // file.
            Cs = Engine.Cfc(fileName);
        }

        private static void WriteVertex(FormattedWriter fw, int vertexIndex, double xBs, double yBs, double zBs)
        {
            fw.WriteDataLine(vertexIndex, xBs, yBs, zBs);
        }
    }
}
