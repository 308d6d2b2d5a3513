/*
 * Holds module-level heat loss results. It only subclasses ModuleResults with an empty
 * PropertyNames and prints its ID in ToString.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ResultsModel
{
  public class HeatLossResults : ModuleResults
  {
    #region PropertyNames

    public new class PropertyNames : ModuleResults.PropertyNames
    {
    }

    #endregion

    #region Extensions

    public HeatLossResults()
    {
    }

    public override string ToString() {
      return String.Format("[Id={0}]", ID);
    }

    #endregion
  }
}
