/*
 * Period data type derived from AhuPeriodDataBase that adds no fields or serialized state of its
 * own. It re-declares eight energy properties only to tag each with a kWh unit-of-measurement
 * attribute. Every override forwards both get and set to the base property, so stored values and
 * serialization stay those of the base class.
 */
using System;
using System.Runtime.Serialization;

using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// 
  /// </summary>
  [Serializable]
  public class AhuMonthData : AhuPeriodDataBase
  {
    #region Constructors

    /// <summary>
    /// Constructor for use by Entity Framework (do not use directly).
    /// </summary>
    public AhuMonthData()
    {
    }

    // ReSharper disable once UnusedParameter.Local
    /// <exception cref="SerializationException">Only later versions of a class can be deserialized.</exception>
    protected AhuMonthData(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    #endregion

    /// <inheritdoc />
    [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
    public override double HeatSupplyTotal
    {
      // The getter and setter pass straight through, so only the attribute metadata differs from
      // the base declaration; the same holds for each override below.
      get { return base.HeatSupplyTotal; }
      set
      {
        // Assigning here stores the value in the base class as given; this override does no
        // conversion, and the attribute only labels the number.
        base.HeatSupplyTotal = value;
      }
    }

    /// <inheritdoc />
    [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
    public override double ColdSupplyTotal
    {
      get { return base.ColdSupplyTotal; }
      set
      {
        base.ColdSupplyTotal = value;
      }
    }

    /// <inheritdoc />
    [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
    public override double ColdSupplyLatent
    {
      get { return base.ColdSupplyLatent; }
      set
      {
        base.ColdSupplyLatent = value;
      }
    }

    /// <inheritdoc />
    [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
    public override double FanEnergy
    {
      // FanEnergy gets the same kWh label as the heat and cold totals, so all eight re-declared
      // values share one unit.
      get { return base.FanEnergy; }
      set
      {
        base.FanEnergy = value;
      }
    }

    /// <inheritdoc />
    [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
    public override double HumidifierHeatSupplyTotal
    {
      get { return base.HumidifierHeatSupplyTotal; }
      set
      {
        base.HumidifierHeatSupplyTotal = value;
      }
    }

    /// <inheritdoc />
    [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
    public override double DehumidifierHeatSupplyTotal
    {
      get { return base.DehumidifierHeatSupplyTotal; }
      set
      {
        base.DehumidifierHeatSupplyTotal = value;
      }
    }

    /// <inheritdoc />
    [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
    public override double DehumidifierColdSupplyTotal
    {
      // The dehumidifier totals and the latent value below follow the same pattern, with the kWh
      // label and unchanged base storage.
      get { return base.DehumidifierColdSupplyTotal; }
      set
      {
        base.DehumidifierColdSupplyTotal = value;
      }
    }

    /// <inheritdoc />
    [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
    public override double DehumidifierColdSupplyLatent
    {
      get { return base.DehumidifierColdSupplyLatent; }
      set
      {
        base.DehumidifierColdSupplyLatent = value;
      }
    }

  }
}
