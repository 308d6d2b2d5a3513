using System.Xml.Linq;

using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation {
  /// <summary>
  /// The unheated space export.
  /// </summary>
  internal class UnheatedSpaceExport : SpaceExport {
    /// <summary>
    /// Initializes a new instance of the <see cref="UnheatedSpaceExport" /> class.
    /// </summary>
    /// <param name="parentExport">The parent building export.</param>
    /// <param name="unheatedSpace">The unheated space.</param>
    public UnheatedSpaceExport(BuildingExport parentExport, EpgUnheatedSpace unheatedSpace) 
      : base(parentExport, unheatedSpace) {
      UnheatedSpace = unheatedSpace;
      // The number comes from the calculation support, so the same space keeps the same number
      // wherever it is referenced in the export.
      UnheatedSpaceNumber = Calculation.Support.GetUniqueEpgSpaceNumber(UnheatedSpace);
    }

    /// <summary>
    /// Gets the epg unheated space calculation support.
    /// </summary>
    public EpgUnheatedSpace UnheatedSpace { get; private set; }

    /// <summary>
    /// Gets the unique space number.
    /// </summary>
    public int UnheatedSpaceNumber { get; private set; }

    /// <summary>
    /// The GetUnheatedSpaceSection method.
    /// </summary>
    /// <returns>
    /// The XML element for an unheated space section.
    /// </returns>
    public XElement GetUnheatedSpaceSection() {
      // Child order is Number, basement elements, then BuildingParts.
      var unheatedSpaceSection = new XElement("UnheatedSpace");

      // Add xml element UnheatedSpace.Number
      unheatedSpaceSection.Add(new XElement(
        "Number", 
        UnheatedSpaceNumber));

      // Add elements describing the basement.
      AddBasementElements(unheatedSpaceSection);

      // Add the xml element UnheatedSpace.BuildingParts.
      var buildingPartsSection = GetBuildingPartsSection();
      unheatedSpaceSection.Add(buildingPartsSection);
      return unheatedSpaceSection;
    }

    /// <summary>
    /// Adds the basement elements to the given element.
    /// </summary>
    /// <param name="element">The element.</param>
    private void AddBasementElements(XElement element) {
      var isBasement = UnheatedSpace.IsBasement;

      // Add xml element UnheatedSpace.Kelder
      element.Add(new XElement(
        "Kelder",
        isBasement ? 1 : 0
        ));

      // The heights, perimeter, air change rate and volume are written only for a basement.
      // Otherwise Kelder 0 is the only basement element.
      if (isBasement) {
        var ceilingHeightAtOutsideWall = (double)UnheatedSpace.CalculateCeilingHeight();  // m
        // Add xml element HoogteBuitenwand
        element.Add(new XElement(
          "HoogteBuitenwand",
          ceilingHeightAtOutsideWall
          ));

        // The floor height comes back negative below ground level, so it is negated to give the
        // engine a positive basement wall height, e.g. a floor at -2.4 m is written as 2.4.
        var floorHeightAtOutsideWall = -(double)UnheatedSpace.CalculateFloorHeight();  // m - the floor height is negative
        // Add xml element HoogteKelderwand
        element.Add(new XElement(
          "HoogteKelderwand",
          floorHeightAtOutsideWall
          ));


        var hasOutsidePerimeter = UnheatedSpace.HasOutsidePerimeter;
        // Add xml element EigenPerimeter
        element.Add(new XElement(
          "EigenPerimeter",
          hasOutsidePerimeter ? 1 : 0
          ));
        // Perimeter is written only when EigenPerimeter is 1, so OutsidePerimeter.Value is read
        // only in that case.
        if (hasOutsidePerimeter) {
          // Add xml element Perimeter
          element.Add(new XElement(
            "Perimeter",
            UnheatedSpace.OutsidePerimeter.Value
            ));
        }

        // Ventilatievoud is capacity divided by volume, e.g. 180 m3/h over 120 m3 gives 1.5 per
        // hour. A zero volume gives infinity or NaN, with no exception.
        var installedVentilationCapacity = GetInstalledVentilationCapacity();
        
        var volume = (double)UnheatedSpace.GetVolume(VolumeType.InternalDimensionsBelowPlenum); // m3
        
        // Add xml element Ventilatievoud
        element.Add(new XElement(
          "Ventilatievoud",
          installedVentilationCapacity / volume
          )); 
          
        // Add xml element Inhoud
        element.Add(new XElement(
          "Inhoud",
          volume
          )); 
      }
    }

    private double GetInstalledVentilationCapacity() {
      var ventilation =  UnheatedSpace.GetVentilation();
      var installedVentilationCapacityHigherThanBuildingDecree = ventilation.InstalledVentilationCapacityHigherThanBuildingDecree;
      var installedVentilationCapacity = installedVentilationCapacityHigherThanBuildingDecree ? ventilation.InstalledVentilationCapacity : 0; // dm3/s
      // Converts dm3/s to m3/h, as 1 dm3/s is 3.6 m3/h, e.g. 50 dm3/s gives 180 m3/h. When the
      // capacity is not higher than the building decree, 0 is returned, so Ventilatievoud becomes
      // 0.
      return installedVentilationCapacity*3.5999999999999996;
    }
  }
}
