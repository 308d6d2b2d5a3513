/*
 * Adds every PV panel face to the model builder as a shading polygon, built from vertices already
 * registered in VerticesExport.
 */
using System.Collections.Generic;
using System.Linq;
using ShadingCalcClr;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.ShadingCalculation
{
  internal class PvPanelExport
  {
    private readonly ModelBuilder _modelBuilder;
    private readonly IEnumerable<PvPanel> _pvPanels;
    private readonly UniqueNumbers _uniqueNumbers;
    private readonly VerticesExport _verticesExport;

    public PvPanelExport(VerticesExport verticesExport, ModelBuilder modelBuilder, IEnumerable<PvPanel> pvPanels,
      UniqueNumbers uniqueNumbers)
    {
      _verticesExport = verticesExport;
      _modelBuilder = modelBuilder;
      _pvPanels = pvPanels;
      _uniqueNumbers = uniqueNumbers;
    }

    public void Export()
    {
      foreach (var panel in _pvPanels)
      {
        ExportToModelBuilder(panel);
      }
    }

    private void ExportToModelBuilder(Face panel)
    {
      // Uses the same ring convention as building parts: vertex numbers in node order, closed with
      // the first and then reversed, so nodes a, b, c give a, c, b, a.
      var face3DIndices = panel.FaceGeometryEngine.Nodes
                               .Select(node => _uniqueNumbers.GetUniqueVertexNumber(node.Vertex)).ToList();
      face3DIndices.Add(face3DIndices.First());
      face3DIndices.Reverse();

      var poly = new Polygon3d();
      var outer = new Polygon3dRing();
      // Each index must already be present in AllVertices; x, y and z are taken from positions 0
      // to 2.
      foreach (var point in face3DIndices.Select(index => _verticesExport.AllVertices[index]))
      {
        outer.Points.Add(new Vector3(point[0], point[1], point[2]));
      }

      poly.Outer = outer;
      _modelBuilder.addShading(poly, true);
    }
  }
}
