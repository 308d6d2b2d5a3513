/*
 * Holds results for the Epg module, adds no state to ModuleResults and prints only its ID.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ResultsModel
{
  public class EpgResults : ModuleResults
  {
    #region Extensions

    public EpgResults()
    {
    }

    public override string ToString()
    {
      return String.Format("[Id={0}]", ID);
    }

    #endregion
  }
}
