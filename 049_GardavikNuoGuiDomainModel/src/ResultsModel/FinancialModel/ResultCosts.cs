/*
 * Holds three figures for one cost group: investment, maintenance and life span costs, all doubles
 * with default 0. The financial building and room results reference one instance of this class per
 * cost group. The class only stores the figures: nothing here derives LifeSpanCosts from the other
 * two or checks sign or unit.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ResultsModel.FinancialModel
{
  public class ResultCosts : DomainObject
  {
    #region Defaults

    public static readonly double DefaultInvestment = 0;
    public static readonly double DefaultMaintenance = 0;
    public static readonly double DefaultLifeSpanCosts = 0;

    #endregion

    #region Properties

    public virtual double Investment {
      get { return _Investment.Value; }
      set { _Investment.Value = value; }
    }
    public virtual double Maintenance {
      get { return _Maintenance.Value; }
      set { _Maintenance.Value = value; }
    }
    public virtual double LifeSpanCosts {
      get { return _LifeSpanCosts.Value; }
      set { _LifeSpanCosts.Value = value; }
    }

    #endregion

    #region PropertyNames
    
    public class PropertyNames : DomainObject.PropertyNames
    {
      public const string Investment = "Investment";
      public const string Maintenance = "Maintenance";
      public const string LifeSpanCosts = "LifeSpanCosts";
    }
    
    #endregion

    #region Sets

    /// <summary>
    /// Each plain double field gets false as its second argument, while the object-valued cost
    /// properties that point to this class get true.
    /// </summary>
    protected readonly DomainProperty<double> _Investment = new DomainProperty<double>(PropertyNames.Investment, false);
    protected readonly DomainProperty<double> _Maintenance = new DomainProperty<double>(PropertyNames.Maintenance, false);
    protected readonly DomainProperty<double> _LifeSpanCosts = new DomainProperty<double>(PropertyNames.LifeSpanCosts, false);

    #endregion

    #region Extensions

    public ResultCosts() {}

    public override string ToString() {
      return String.Format("[Id={0}]", ID);
    }

    #endregion
  }
}
