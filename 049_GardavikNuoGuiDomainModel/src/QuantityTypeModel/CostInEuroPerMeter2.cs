/*
 * Wraps a double as a distinct cost-per-square-metre type. Implicit conversions in both directions
 * let it mix with plain doubles; for example, assigning 12.5 and then multiplying by 2 gives the
 * double 25.0.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
  [TypeConverter(typeof(DomainValueTypeConverter<double, CostInEuroPerMeter2>))]
  public struct CostInEuroPerMeter2: IDomainValueType<double>
  {
    private readonly double _value;

    public double Value
    {
      get { return _value; }
    }

    public CostInEuroPerMeter2( double value)
    {
      _value = value ;
    }

    public static implicit operator double (CostInEuroPerMeter2 value)
    {
      return value._value;
    }

    public static implicit operator CostInEuroPerMeter2(double value)
    {
      return new CostInEuroPerMeter2( value );
    }
  }
}
