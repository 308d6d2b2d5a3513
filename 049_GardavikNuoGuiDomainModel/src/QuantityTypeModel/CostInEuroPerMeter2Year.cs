/*
 * The same double wrapper as CostInEuroPerMeter2, but for a yearly cost per square metre. Both
 * conversions keep the double unchanged, so 3.75 goes in and comes out as 3.75, and a default
 * value reads 0.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
  [TypeConverter(typeof(DomainValueTypeConverter<double, CostInEuroPerMeter2Year>))]
  public struct CostInEuroPerMeter2Year : IDomainValueType<double>
  {
    private readonly double _value;

    /// <summary>
    /// Returns the value for this value.
    /// </summary>
    public double Value
    {
      get { return _value; }
    } 

    public CostInEuroPerMeter2Year(double value)
    {
      _value = value;
    }

    public static implicit operator double(CostInEuroPerMeter2Year value)
    {
      return value._value;
    }

    public static implicit operator CostInEuroPerMeter2Year(double value)
    {
      return new CostInEuroPerMeter2Year(value);
    }
  }
}
