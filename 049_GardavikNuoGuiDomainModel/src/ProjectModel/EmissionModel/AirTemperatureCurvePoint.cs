/*
 * One point of an air-temperature curve: an outside temperature paired with the air temperature
 * used at it, both stored as DomainProperty values and zero by default. Points are ordered by
 * outside temperature alone, and ToString prints the ID with both values.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
  [Serializable]
  public class AirTemperatureCurvePoint : DomainObject, IComparable
  {
    public AirTemperatureCurvePoint()
      : this((AirTemperature)0, (AirTemperature)0)
    {
    }

    public AirTemperatureCurvePoint(AirTemperature outsideTemperature, AirTemperature airTemperature)
    {
      _outsideTemperature = new DomainProperty<AirTemperature>("OutsideTemperature", false, outsideTemperature);
      _airTemperature = new DomainProperty<AirTemperature>("AirTemperature", false, airTemperature);
    }

    private readonly DomainProperty<AirTemperature> _outsideTemperature;
    public virtual AirTemperature OutsideTemperature { get { return _outsideTemperature.Value; } set { _outsideTemperature.Value = value; } }

    private readonly DomainProperty<AirTemperature> _airTemperature;
    public virtual AirTemperature AirTemperature { get { return _airTemperature.Value; } set { _airTemperature.Value = value; } }

    /// <summary>
    /// Compares only the OutsideTemperature values, so two points with equal outside temperature
    /// compare as equal whatever their air temperature. A null argument or any other type throws
    /// ArgumentException, because the as-cast yields null.
    /// </summary>
    public virtual int CompareTo(object obj)
    {
      AirTemperatureCurvePoint other = obj as AirTemperatureCurvePoint;
      if (other == null)
      {
        throw new ArgumentException("Object is not an air-temperature curve point");
      }
      return OutsideTemperature.Value.CompareTo(other.OutsideTemperature.Value);
    }

    public override string ToString()
    {
      return string.Format("[Id={0} ({1},{2})]", ID, OutsideTemperature.Value, AirTemperature.Value);
    }
  }
}
