/*
 * Holds one set of outdoor weather values (temperature, humidity, wind speed and wind direction)
 * plus a nested SolarData object, and ClimatePeriod and ClimateStorage both refer to it. Each
 * public virtual property only reads or writes the Value of a protected DomainProperty field. Each
 * field is built with a name constant from the nested PropertyNames class, so a field and its
 * constant must be renamed together.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
  public class ClimateData : DomainObject
  {
    protected readonly DomainProperty<AirTemperature> _OutsideTemperature = new DomainProperty<AirTemperature>(PropertyNames.OutsideTemperature);
    public virtual AirTemperature OutsideTemperature
    {
      get { return _OutsideTemperature.Value; }
      set { _OutsideTemperature.Value = value; }
    }

    protected readonly DomainProperty<Humidity> _OutsideHumidity = new DomainProperty<Humidity>(PropertyNames.OutsideHumidity);
    public virtual Humidity OutsideHumidity
    {
      get { return _OutsideHumidity.Value; }
      set { _OutsideHumidity.Value = value; }
    }

    protected readonly DomainProperty<AirSpeed> _WindSpeed = new DomainProperty<AirSpeed>(PropertyNames.WindSpeed);
    public virtual AirSpeed WindSpeed
    {
      get { return _WindSpeed.Value; }
      set { _WindSpeed.Value = value; }
    }

    protected readonly DomainProperty<OrientationAngle> _WindOrientation = new DomainProperty<OrientationAngle>(PropertyNames.WindOrientation);
    public virtual OrientationAngle WindOrientation
    {
      get { return _WindOrientation.Value; }
      set { _WindOrientation.Value = value; }
    }

    /// <summary>
    /// Passes true as a second constructor argument, as every field in this folder does that holds
    /// one of the DomainObject subclasses defined here.
    /// </summary>
    protected readonly DomainProperty<SolarData> _SolarData = new DomainProperty<SolarData>(PropertyNames.SolarData, true);
    public virtual SolarData SolarData
    {
      get { return _SolarData.Value; }
      set { _SolarData.Value = value; }
    }

    /// <summary>
    /// Reports only the inherited ID, for example "[Id=7]" when ID formats as 7, and shows none of
    /// the weather values.
    /// </summary>
    public override string ToString()
    {
      return string.Format("[Id={0}]", ID);
    }

    #region Property names
    /// <summary>
    /// Derives from the base PropertyNames, so the inherited names and these five are reachable
    /// through one class.
    /// </summary>
    public class PropertyNames : DomainObject.PropertyNames
    {
      public const string OutsideTemperature = "OutsideTemperature";
      public const string OutsideHumidity    = "OutsideHumidity";
      public const string WindSpeed          = "WindSpeed";
      public const string WindOrientation    = "WindOrientation";
      public const string SolarData          = "SolarData";
    }
    #endregion
  }
}
