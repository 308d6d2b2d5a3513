/*
 * Holds module-level results for building simulation. It adds nothing to ModuleResults except its
 * own PropertyNames subclass and a ToString that prints only the ID.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.ResultsModel.SpecificResultsModel;

namespace Gardavik.NuoGui.DomainModel.ResultsModel
{
  public class BuildingSimulationResults : ModuleResults
  {
    #region PropertyNames

    /// <summary>
    /// Because this class is empty, the names inherited from ModuleResults.PropertyNames are the
    /// only property names this module has.
    /// </summary>
    public new class PropertyNames : ModuleResults.PropertyNames
    {
    }

    #endregion

    #region Extensions

    public BuildingSimulationResults() { }

    public override string ToString() {
      return String.Format("[Id={0}]", ID);
    }

    #endregion
  }
}
