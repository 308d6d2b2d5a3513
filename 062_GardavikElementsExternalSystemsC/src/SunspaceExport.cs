/*
 * Exports a sunspace as a "SunSpace" XML element. The element holds its unique space number
 * followed by the building parts element produced by the base SpaceExport.
 */
using System.Xml.Linq;
using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
  internal class SunspaceExport : SpaceExport
  {
    #region constructors

    public SunspaceExport(BuildingExport parentExport, EpgSunspace sunspace) : base(parentExport, sunspace)
    {
      Sunspace = sunspace;
      // Calculation is already set by the base constructor, so the number can be looked up here.
      SunspaceNumber = Calculation.Support.GetUniqueEpgSpaceNumber(Sunspace);
    }

    #endregion

    #region properties

    public EpgSunspace Sunspace { get; private set; }

    public int SunspaceNumber { get; private set; }

    #endregion

        #region method GetSunspaceSection

    public XElement GetSunspaceSection()
    {
      var sunspaceElement = new XElement("SunSpace");

      sunspaceElement.Add(new XElement("Number", SunspaceNumber));

      // Reuses the base export, so the same null-part and missing-construction rules apply.
      XElement buildingPartsElement = GetBuildingPartsSection();
      sunspaceElement.Add(buildingPartsElement);

      return sunspaceElement;
    }

    #endregion
  }
}
