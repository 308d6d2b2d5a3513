/*
 * Holds module-level results for cooling need, takes all of its state from ModuleResults and
 * prints only its ID.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Collections;

namespace Gardavik.NuoGui.DomainModel.ResultsModel
{
  public class CoolingNeedResults : ModuleResults
  {
    #region Extensions

    public CoolingNeedResults()
    {
    }

    public override string ToString()
    {
      return String.Format("[Id={0}]", ID);
    }

    #endregion
  }
}
