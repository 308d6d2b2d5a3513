/*
 * Exports one EPG space as a "BuildingParts" XML element. Each building part of the space is
 * exported in full mode through its own BuildingPartExport, and the results are collected in
 * order. Null parts are skipped. A part without a construction in the current project variant
 * aborts the export. The method is virtual, and subclasses call it to embed the parts in their own
 * element.
 */
using System.Xml.Linq;
using log4net;
using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
  internal class SpaceExport
  {
    protected static readonly ILog logger = LogManager.GetLogger(typeof (SpaceExport));

        #region constructors

    public SpaceExport(BuildingExport parentExport, EpgSpace space)
    {
      ParentExport = parentExport;
      Space = space;
      // The calculation is reached through three ParentExport levels. UniqueNumbers is taken from
      // it once, at construction time.
      Calculation = ParentExport.ParentExport.ParentExport.Calculation;
      UniqueNumbers = Calculation.UniqueNumbers;
    }

    #endregion

        #region properties

    public BuildingExport ParentExport { get; private set; }

    public EpgCalculation Calculation { get; private set; }

    public EpgUniqueNumbers UniqueNumbers { get; private set; }

    public EpgSpace Space { get; private set; }

        #endregion

        #region method GetBuildingPartsSection

    public virtual XElement GetBuildingPartsSection()
    {
      XElement buildingPartsElement = new XElement("BuildingParts");

      foreach (BuildingPart buildingPart in Space.GetBuildingParts())
      {
        // Null entries in the part list are skipped silently rather than reported.
        if (buildingPart == null)
        {
          continue;
        }

        var export = new BuildingPartExport(this, buildingPart);

        var actualBuildingPartConstruction = buildingPart.GetActualConstruction(Calculation.CurrentProject.CurrentVariant);
        // A part with no construction in the current variant cannot be exported, so the whole
        // export fails with an EpgCalculationException that carries the part and this export.
        if (actualBuildingPartConstruction == null)
        {
          throw new EpgCalculationException(string.Format(EpgCalculationResources.BuildingPartWithoutConstruction, buildingPart), this);
        }

        XElement buildingPartElement = export.GetBuildingPartSection(BuildingPartExport.BuildingPartExportType.Full);
        // A part export may return null, and such parts are left out of the element.
        if (buildingPartElement != null)
        {
          buildingPartsElement.Add(buildingPartElement);
        }
      }

      return buildingPartsElement;
    }

    #endregion
  }
}
