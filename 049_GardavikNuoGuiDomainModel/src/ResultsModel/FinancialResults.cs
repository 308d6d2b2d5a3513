/*
 * Holds module-level financial results. It adds no state to ModuleResults and has an empty
 * PropertyNames subclass; ToString prints only the ID.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ResultsModel
{
  public class FinancialResults : ModuleResults
  {
    #region PropertyNames

    public new class PropertyNames : ModuleResults.PropertyNames
    {
    }

    #endregion

    #region Extensions

    public FinancialResults()
    {
    }

    public override string ToString() {
      return String.Format("[Id={0}]", ID);
    }

    #endregion
  }
}
