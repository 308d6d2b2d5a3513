/*
 * Adds the PV panels to the shadow model as faces of a single dummy cell. Export creates the cell
 * first. Then, for each panel, it turns the face nodes into a closed, reversed ring of coordinates
 * taken from the shared vertex table.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using ShadingCalcClr;

using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.PvShadingCalculation
{
	internal class PvPanelExport
	{
		public PvPanelExport([SuppressMessage("ReSharper", "SuggestBaseTypeForParameter")] VerticesExport verticesExport,
			ModelBuilder modelBuilder, IEnumerable<PvPanel> pvPanels, UniqueNumbers uniqueNumbers)
		{
			_verticesExport = verticesExport;
			_modelBuilder = modelBuilder;
			_pvPanels = pvPanels;
			_uniqueNumbers = uniqueNumbers;
		}

		public void Export()
		{
			// Create dummy room and add it to model builder
			var dummyRoomForPvIndex = _uniqueNumbers.GetUniqueDummyRoomForPvNumber();
			// One cell is created per Export call, and every panel in the sequence is attached to
			// it.
			var dummyCellIndex = _modelBuilder.addCell(dummyRoomForPvIndex);

			// Export all pv panels
			foreach (var pvPanel in _pvPanels)
			{
				ExportToModelBuilder(pvPanel, dummyCellIndex);
			}
		}

		/// <summary>
		/// Vertex numbers come from the same UniqueNumbers instance as VerticesExport, so each node
		/// maps to a key of AllVertices. A vertex missing there throws KeyNotFoundException, and a
		/// face with no nodes throws at First(). Example: nodes A, B, C give [a, b, c, a], which
		/// reverses to [a, c, b, a]. That is a closed ring with the opposite winding.
		/// </summary>
		private void ExportToModelBuilder(PvPanel panel, ulong dummyCellIndex)
		{
			// Get vertex indices
			var vertexIndices = panel.FaceGeometryEngine.Nodes.Select(node => _uniqueNumbers.GetUniqueVertexNumber(node.Vertex)).ToList();

			// Repeat first vertex at end
			vertexIndices.Add(vertexIndices.First());

			// Rotate order
			vertexIndices.Reverse();

			// Build Polygon3D
			var polygon3d = new Polygon3d();
			var polygon3DRing = new Polygon3dRing();
			foreach (var coordinate in vertexIndices.Select(index => _verticesExport.AllVertices[index]))
			{
				polygon3DRing.Points.Add(new Vector3(coordinate[0], coordinate[1], coordinate[2]));
			}

			polygon3d.Outer = polygon3DRing;

			// Each face is passed the panel's own number from UniqueNumbers along with the shared
			// dummy cell index.
			var vlk = _uniqueNumbers.GetUniquePvPanelVlkNumber(panel);

			// Add polygon to modelbuilder
			// No inner or custom polygons supported
			_modelBuilder.addFace(polygon3d, dummyCellIndex, vlk, false);
		}

		private readonly ModelBuilder _modelBuilder;
		private readonly UniqueNumbers _uniqueNumbers;
		private readonly VerticesExport _verticesExport;
		private readonly IEnumerable<PvPanel> _pvPanels;
	}
}
