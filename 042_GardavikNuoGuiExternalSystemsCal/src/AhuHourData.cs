using System;
using System.Runtime.Serialization;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// 
  /// </summary>
  [Serializable]
  public class AhuHourData : AhuPeriodDataBase
  {
    #region Constructors

    /// <summary>
    /// Constructor for use by Entity Framework (do not use directly).
    /// </summary>
    public AhuHourData()
    {
    }

    // ReSharper disable once UnusedParameter.Local
    /// <exception cref="SerializationException">Only later versions of a class can be deserialized.</exception>
    protected AhuHourData(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    #endregion
  }
}
