/*
 * Holds the settings of an adiabatic humidifier on an air handling unit: a cooling type and a
 * maximum temperature efficiency. Each is kept in a DomainProperty with a default, next to a
 * reference to the owning AhuData. IsRelevant ties both settings to that unit, so they count only
 * when the unit has adiabatic cooling.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
  [Serializable]
  [CalculationModuleUsage(CalculationModuleType.Cooking)]
  public class AdiabaticCooling : DomainObject
  {
    /// <summary>
    /// Public static, so other code can read the same 0.6 starting value that every new instance
    /// gets as its Efficiency.
    /// </summary>
    public static readonly Efficiency DefaultEfficiency = (Efficiency)0.6;

    public AdiabaticCooling() : this(null)
    {
    }

    public AdiabaticCooling(AhuData ahu)
    {
      _ahu = new DomainProperty<AhuData>("Ahu", false, ahu);
    }

    private readonly DomainProperty<AdiabaticCoolingType> _type = new DomainProperty<AdiabaticCoolingType>("Type", false, AdiabaticCoolingType.OutsideAirEfficiency);
    public virtual AdiabaticCoolingType Type { get { return _type.Value; } set { _type.Value = value; } }

    private readonly DomainProperty<Efficiency> _efficiency = new DomainProperty<Efficiency>("Efficiency", false, DefaultEfficiency);
    private readonly DomainProperty<AhuData> _ahu;

    [Persistence(false)]
    public virtual AhuData Ahu { get { return _ahu.Value; } set { _ahu.Value = value; } }
    
    /// <summary>
    /// Maximum permissible temperature efficiency of adiabatic humidifier of the outside or the
    /// exhaust air.
    /// </summary>
    public virtual Efficiency Efficiency
    {
      get { return _efficiency.Value; }
      set { _efficiency.Value = value; }
    }

    protected override bool IsRelevant(string propertyName)
    {
      switch (propertyName)
      {
        case "Type":
          return Ahu.HasAdiabaticCooling;
        case "Efficiency":
          // Efficiency matters only for the OutsideAirEfficiency type. Because that is also the
          // default Type, a unit that gains adiabatic cooling shows both settings until the type
          // is changed.
          return Ahu.HasAdiabaticCooling && (Type == AdiabaticCoolingType.OutsideAirEfficiency);
        default:
          return base.IsRelevant(propertyName);
      }
    }
  }
}
