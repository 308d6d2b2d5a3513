/*
 * Holds the relative humidity setpoint used for dehumidification in an AhuData, starting at 70.
 * The setpoint is relevant only when that Ahu has dehumidification.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel {

  [Serializable]
  [CalculationModuleUsage(CalculationModuleType.MechanicalVentilation)]
  public class Dehumidification : DomainObject {
    public Dehumidification() : this(null) { }

    public Dehumidification(AhuData ahu) {
      _ahu = new DomainProperty<AhuData>("Ahu", false, ahu);
    }

    private readonly DomainProperty<AhuData> _ahu;

    [Persistence(false)]
    public virtual AhuData Ahu {
      get { return _ahu.Value; }
      set { _ahu.Value = value; }
    }

    /// <summary>
    /// Also serves as the initial stored setpoint, assigned by the field initializer below.
    /// </summary>
    public static readonly RelativeHumidity DefaultRelativeHumiditySetpoint = (RelativeHumidity) 70;

    private readonly DomainProperty<RelativeHumidity> _relativeHumiditySetpoint =
      new DomainProperty<RelativeHumidity>("RelativeHumiditySetpoint", false, DefaultRelativeHumiditySetpoint);

    public virtual RelativeHumidity RelativeHumiditySetpoint {
      get { return _relativeHumiditySetpoint.Value; }
      set { _relativeHumiditySetpoint.Value = value; }
    }

    /// <summary>
    /// Reads Ahu.HasDehumidification, so Ahu must be non-null before the setpoint's relevance is
    /// queried; the parameterless constructor leaves it null.
    /// </summary>
    protected override bool IsRelevant(string propertyName) {
      return propertyName == "RelativeHumiditySetpoint" ? Ahu.HasDehumidification : base.IsRelevant(propertyName);
    }
  }
}
