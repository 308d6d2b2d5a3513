/*
 * Builds a map from each project vertex's unique number to its coordinates, filled in by the
 * constructor and open to later additions through AddVertex.
 */
using System.Collections.Generic;
using PluginHost = Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.ShadingCalculation
{
    internal class VerticesExport
    {
        public VerticesExport(NativeProjectData projectData, UniqueNumbers uniqueNumbers)
        {
            AllVertices = new Dictionary<int, double[]>();

            foreach (var vertex in projectData.Vertices)
            {
                var vertexNumber = uniqueNumbers.GetUniqueVertexNumber(vertex);
                // The array order is east, north, vertical.
                AddVertex(vertexNumber, new double[] { vertex.EastCoordinate(), vertex.NorthCoordinate(), vertex.VerticalCoordinate()});
            }
        }

        public Dictionary<int, double[]> AllVertices { get; }

        public void AddVertex(int vertexIndex, double[] vertexCoordinates)
        {
            // The first coordinates stored under a number are kept. A later call with the same
            // number does nothing and raises no error, and this includes two vertices that map to
            // the same number.
            if (!AllVertices.ContainsKey(vertexIndex))
            {
                AllVertices.Add(vertexIndex, vertexCoordinates);
            }
        }
    }
}
