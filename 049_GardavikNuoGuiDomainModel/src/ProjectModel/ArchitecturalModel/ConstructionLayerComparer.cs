/*
 * Orders construction layers by ascending SortNumber, so a layer numbered 2 comes before one
 * numbered 5. When built with a construction name, it notifies the user whenever two different
 * layers share a sort number, naming the construction and both layers. The result is still 0.
 */
using System;
using System.Collections.Generic;
using Gardavik.Elements.Diagnostics;
using log4net;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
  public class ConstructionLayerComparer : IComparer<ConstructionLayer>
  {
    #region Public methods

    public ConstructionLayerComparer(string constructionName)
    {
      _constructionName = constructionName;
    }

    public int Compare(ConstructionLayer x, ConstructionLayer y)
    {
      if (x == null)
        throw new ArgumentNullException("x");
      if (y == null)
        throw new ArgumentNullException("y");

      var result = x.SortNumber.CompareTo(y.SortNumber);

      // A null construction name turns the notice off, and comparing a layer with itself never
      // triggers it.
      if (_constructionName != null && result == 0 && x != y)
        Logger.NotifyUserFormat(ErrorKey.DuplicateSortNumber, _constructionName, x.Name, y.Name);

      return result;
    }

    #endregion

    #region Private Fields

    private static readonly ILog Logger = LogManager.GetLogger(typeof(ConstructionLayerComparer));

    private readonly string _constructionName;

    #endregion
  }
}
