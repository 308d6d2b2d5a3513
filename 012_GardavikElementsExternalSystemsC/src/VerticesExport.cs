/*
 * Builds the coordinate table for the shadow model. It is keyed by each project vertex's unique
 * number and holds its east, north and vertical coordinates, which the exporters read as x, y and
 * z.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Gardavik.Elements.PluginHost;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.PvShadingCalculation
{
	internal class VerticesExport
	{
		public VerticesExport(HostPluginModule.NativeProjectData projectData, UniqueNumbers uniqueNumbers)
		{
			// Collect all vertices
			AllVertices = new Dictionary<int, double[]>();
			foreach (var vertex in projectData.Vertices)
			{
				var vertexIndex = uniqueNumbers.GetUniqueVertexNumber(vertex);
				AddVertex(vertexIndex, new[]
				{
					vertex.EastCoordinate(),
					vertex.NorthCoordinate(),
					vertex.VerticalCoordinate()
				});
			}
		}

		[SuppressMessage("Microsoft.Security", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Array is expected by ShadingCalc")]
		public Dictionary<int, double[]> AllVertices { get; }

		private void AddVertex(int vertexIndex, double[] vertexCoordinates)
		{
			// When two vertices get the same number, the first one's coordinates are kept and
			// later ones are ignored.
			if (!AllVertices.ContainsKey(vertexIndex))
			{
				AllVertices.Add(vertexIndex, vertexCoordinates);
			}
		}
	}
}
