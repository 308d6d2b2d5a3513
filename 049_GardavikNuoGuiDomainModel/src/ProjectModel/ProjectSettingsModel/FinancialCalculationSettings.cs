/*
 * Adds a lifespan in whole years to the inherited module switch. The int is stored as given, with
 * no range check.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
  [Serializable]
  public class FinancialCalculationSettings : CalculationModuleSettings
  {
    protected readonly DomainProperty<int> _LifeSpanYears = new DomainProperty<int>("LifeSpanYears", false);
    public virtual int LifeSpanYears
    {
      get { return _LifeSpanYears.Value; }
      set { _LifeSpanYears.Value = value; }
    }

    public override string ToString()
    {
      return string.Format("[Id={0}]", ID);
    }

    #region Property names
    /// <summary>
    /// Marked new to hide the inherited nested class while still deriving from it, so the base name
    /// constant stays reachable through this class.
    /// </summary>
    public new class PropertyNames : CalculationModuleSettings.PropertyNames
    {
      public const string LifeSpanYears = "LifeSpanYears";
    }
    #endregion
  }
}
