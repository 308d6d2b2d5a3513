using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// Rgd weighed hours below threshold kpi class
  /// </summary>
  [Serializable]
  public class KpiRgdWeighedHoursBelowThreshold : ISerializable
  {
    /// <summary>
    /// Written into every serialized stream; raise it and add a conversion step whenever the stored
    /// field layout changes.
    /// </summary>
    private const int LatestVersion = 2;
    private readonly int _version;

    /// <summary>
    /// Initializes a new instance of the <see cref="KpiRgdWeighedHoursBelowThreshold"/> class.
    /// </summary>
    public KpiRgdWeighedHoursBelowThreshold()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="KpiRgdWeighedHoursBelowThreshold"/> class for <see cref="ISerializable"/>.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Streaming context.</param>
    protected KpiRgdWeighedHoursBelowThreshold(SerializationInfo info, StreamingContext context)
    {
      try
      {
        // Streams from version one carry no version entry, so a missing entry is taken as version
        // one.
        _version = info.GetInt32(nameof(_version));
      }
      catch (SerializationException)
      {
        _version = 1;
      }

      // Version one streams hold the value under the auto-property backing field of Value, not
      // under _value.
      if (_version < 2)
      {
        ConvertFromVersionOneToLatestVersion(info);
      }

      // Only version two is loaded this way; a stream with a higher version number is not read by
      // either branch and leaves the value at zero.
      if (_version == 2)
      {
        LoadLatestVersion(info);
      }

      // After loading, the instance counts as the latest version whatever the stream held.
      _version = LatestVersion;
    }

    private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
    {
      try
      {
        // Version one streams lacking the entry leave the value at zero instead of failing
        // deserialization.
        _value = info.GetAutoPropertyFieldValue<double>(nameof(Value));
      }
      catch (SerializationException)
      { }
    }

    private void LoadLatestVersion(SerializationInfo info)
    {
      _value = info.GetBackingFieldValue<double>(nameof(_value));
    }

    /// <summary>
    /// Serializes the object for <see cref="ISerializable"/>.
    /// </summary>
    /// <param name="info">The holder for a serialized object.</param>
    /// <param name="context">The context for a serialization.</param>
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // The key must stay "_version", the name the deserializing constructor reads through nameof.
      info.AddValue("_version", LatestVersion);
      // The stored key is tied to the field name, so renaming _value breaks reading of existing
      // streams.
      info.AddBackingFieldValue(nameof(_value), _value);
    }

    private double _value;

    /// <summary> The Rgd weighed hours below threshold. </summary>
    [Display(Name = "RgdWeighedHoursBelowThresholdCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [DisplayFormat(NullDisplayText = "---", DataFormatString = "0")]
    [Visible(false)]
    public double Value { get => _value;
      set => _value = value;
    }
  }

  /// <summary>
  /// Rgd weighed hours above threshold kpi class
  /// </summary>
  [Serializable]
  public class KpiRgdWeighedHoursAboveThreshold : ISerializable
  {
    /// <summary>
    /// Written into every serialized stream; raise it and add a conversion step whenever the stored
    /// field layout changes.
    /// </summary>
    private const int LatestVersion = 2;
    private readonly int _version;

    /// <summary>
    /// Initializes a new instance of the <see cref="KpiRgdWeighedHoursAboveThreshold"/> class.
    /// </summary>
    public KpiRgdWeighedHoursAboveThreshold()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="KpiRgdWeighedHoursAboveThreshold"/> class for <see cref="ISerializable"/>.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Streaming context.</param>
    protected KpiRgdWeighedHoursAboveThreshold(SerializationInfo info, StreamingContext context)
    {
      try
      {
        // Streams from version one carry no version entry, so a missing entry is taken as version
        // one.
        _version = info.GetInt32(nameof(_version));
      }
      catch (SerializationException)
      {
        _version = 1;
      }

      // Version one streams hold the value under the auto-property backing field of Value, not
      // under _value.
      if (_version < 2)
      {
        ConvertFromVersionOneToLatestVersion(info);
      }

      // Only version two is loaded this way; a higher version is not read and leaves the value at
      // zero.
      if (_version == 2)
      {
        LoadLatestVersion(info);
      }

      _version = LatestVersion;
    }

    private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
    {
      try
      {
        // A missing entry leaves the value at zero instead of failing deserialization.
        _value = info.GetAutoPropertyFieldValue<double>(nameof(Value));
      }
      catch (SerializationException)
      { }
    }

    private void LoadLatestVersion(SerializationInfo info)
    {
      _value = info.GetBackingFieldValue<double>(nameof(_value));
    }

    /// <summary>
    /// Serializes the object for <see cref="ISerializable"/>.
    /// </summary>
    /// <param name="info">The holder for a serialized object.</param>
    /// <param name="context">The context for a serialization.</param>
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // The key must stay "_version", the name the deserializing constructor reads.
      info.AddValue("_version", LatestVersion);
      // Renaming _value changes this key and breaks reading of existing streams.
      info.AddBackingFieldValue(nameof(_value), _value);
    }

    private double _value;

    /// <summary> The rgd weighed hours above threshold. </summary>
    [Display(Name = "RgdWeighedHoursAboveThresholdCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [DisplayFormat(NullDisplayText = "---", DataFormatString = "0")]
    [Visible(false)]
    public double Value { get => _value;
      set => _value = value;
    }
  }

  /// <summary>
  /// Numbers of hours outside radiation asymmetry class c kpi class
  /// </summary>
  [Serializable]
  public class KpiNumbersOfHoursOutsideRadiationAsymmetryClassC : ISerializable
  {
    /// <summary>
    /// Written into every serialized stream; raise it and add a conversion step whenever the stored
    /// field layout changes.
    /// </summary>
    private const int LatestVersion = 2;
    private readonly int _version;

    /// <summary>
    /// Initializes a new instance of the <see cref="KpiNumbersOfHoursOutsideRadiationAsymmetryClassC"/> class.
    /// </summary>
    public KpiNumbersOfHoursOutsideRadiationAsymmetryClassC()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="KpiNumbersOfHoursOutsideRadiationAsymmetryClassC"/> class for <see cref="ISerializable"/>.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Streaming context.</param>
    protected KpiNumbersOfHoursOutsideRadiationAsymmetryClassC(SerializationInfo info, StreamingContext context)
    {
      try
      {
        // A missing version entry marks a version one stream.
        _version = info.GetInt32(nameof(_version));
      }
      catch (SerializationException)
      {
        _version = 1;
      }

      // Version one streams hold the value under the auto-property backing field of Value.
      if (_version < 2)
      {
        ConvertFromVersionOneToLatestVersion(info);
      }

      // Only version two is loaded this way; a higher version leaves the value at zero.
      if (_version == 2)
      {
        LoadLatestVersion(info);
      }

      _version = LatestVersion;
    }

    private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
    {
      try
      {
        // A missing entry leaves the value at zero instead of failing deserialization.
        _value = info.GetAutoPropertyFieldValue<double>(nameof(Value));
      }
      catch (SerializationException)
      { }
    }

    private void LoadLatestVersion(SerializationInfo info)
    {
      _value = info.GetBackingFieldValue<double>(nameof(_value));
    }

    /// <summary>
    /// Serializes the object for <see cref="ISerializable"/>.
    /// </summary>
    /// <param name="info">The holder for a serialized object.</param>
    /// <param name="context">The context for a serialization.</param>
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // The key must match the name read by the deserializing constructor.
      info.AddValue("_version", LatestVersion);
      // Renaming _value changes this key and breaks reading of existing streams.
      info.AddBackingFieldValue(nameof(_value), _value);
    }

    private double _value;

    /// <summary> The numbers of hours outside radiation asymmetry class c. </summary>
    [Display(Name = "NumbersOfHoursOutsideRadiationAsymmetryClassCCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [DisplayFormat(NullDisplayText = "---", DataFormatString = "0")]
    [Visible(false)]
    public double Value { get => _value;
      set => _value = value;
    }
  }

  /// <summary>
  /// Numbers of hours outside radiation asymmetry class b kpi class
  /// </summary>
  [Serializable]
  public class KpiNumbersOfHoursOutsideRadiationAsymmetryClassB : ISerializable
  {
    /// <summary>
    /// Written into every serialized stream; raise it and add a conversion step whenever the stored
    /// field layout changes.
    /// </summary>
    private const int LatestVersion = 2;
    private readonly int _version;

    /// <summary>
    /// Initializes a new instance of the <see cref="KpiNumbersOfHoursOutsideRadiationAsymmetryClassB"/> class.
    /// </summary>
    public KpiNumbersOfHoursOutsideRadiationAsymmetryClassB()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="KpiNumbersOfHoursOutsideRadiationAsymmetryClassB"/> class for <see cref="ISerializable"/>.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Streaming context.</param>
    protected KpiNumbersOfHoursOutsideRadiationAsymmetryClassB(SerializationInfo info, StreamingContext context)
    {
      try
      {
        // A missing version entry marks a version one stream.
        _version = info.GetInt32(nameof(_version));
      }
      catch (SerializationException)
      {
        _version = 1;
      }

      // Version one streams hold the value under the auto-property backing field of Value.
      if (_version < 2)
      {
        ConvertFromVersionOneToLatestVersion(info);
      }

      // Only version two is loaded this way; a higher version leaves the value at zero.
      if (_version == 2)
      {
        LoadLatestVersion(info);
      }

      _version = LatestVersion;
    }

    private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
    {
      try
      {
        // A missing entry leaves the value at zero instead of failing deserialization.
        _value = info.GetAutoPropertyFieldValue<double>(nameof(Value));
      }
      catch (SerializationException)
      { }
    }

    private void LoadLatestVersion(SerializationInfo info)
    {
      _value = info.GetBackingFieldValue<double>(nameof(_value));
    }

    /// <summary>
    /// Serializes the object for <see cref="ISerializable"/>.
    /// </summary>
    /// <param name="info">The holder for a serialized object.</param>
    /// <param name="context">The context for a serialization.</param>
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // The key must match the name read by the deserializing constructor.
      info.AddValue("_version", LatestVersion);
      // Renaming _value changes this key and breaks reading of existing streams.
      info.AddBackingFieldValue(nameof(_value), _value);
    }

    private double _value;

    /// <summary> The numbers of hours outside radiation asymmetry class b. </summary>
    [Display(Name = "NumbersOfHoursOutsideRadiationAsymmetryClassBCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [DisplayFormat(NullDisplayText = "---", DataFormatString = "0")]
    [Visible(false)]
    public double Value { get => _value;
      set => _value = value;
    }
  }

  /// <summary>
  /// Numbers of hours outside radiation asymmetry class a kpi class
  /// </summary>
  [Serializable]
  public class KpiNumbersOfHoursOutsideRadiationAsymmetryClassA : ISerializable
  {
    /// <summary>
    /// Written into every serialized stream; raise it and add a conversion step whenever the stored
    /// field layout changes.
    /// </summary>
    private const int LatestVersion = 2;
    private readonly int _version;

    /// <summary>
    /// Initializes a new instance of the <see cref="KpiNumbersOfHoursOutsideRadiationAsymmetryClassA"/> class.
    /// </summary>
    public KpiNumbersOfHoursOutsideRadiationAsymmetryClassA()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="KpiNumbersOfHoursOutsideRadiationAsymmetryClassA"/> class for <see cref="ISerializable"/>.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Streaming context.</param>
    protected KpiNumbersOfHoursOutsideRadiationAsymmetryClassA(SerializationInfo info, StreamingContext context)
    {
      try
      {
        // A missing version entry marks a version one stream.
        _version = info.GetInt32(nameof(_version));
      }
      catch (SerializationException)
      {
        _version = 1;
      }

      // Version one streams hold the value under the auto-property backing field of Value.
      if (_version < 2)
      {
        ConvertFromVersionOneToLatestVersion(info);
      }

      // Only version two is loaded this way; a higher version leaves the value at zero.
      if (_version == 2)
      {
        LoadLatestVersion(info);
      }

      _version = LatestVersion;
    }

    private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
    {
      try
      {
        // A missing entry leaves the value at zero instead of failing deserialization.
        _value = info.GetAutoPropertyFieldValue<double>(nameof(Value));
      }
      catch (SerializationException)
      { }
    }

    private void LoadLatestVersion(SerializationInfo info)
    {
      _value = info.GetBackingFieldValue<double>(nameof(_value));
    }

    /// <summary>
    /// Serializes the object for <see cref="ISerializable"/>.
    /// </summary>
    /// <param name="info">The holder for a serialized object.</param>
    /// <param name="context">The context for a serialization.</param>
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // The key must match the name read by the deserializing constructor.
      info.AddValue("_version", LatestVersion);
      // Renaming _value changes this key and breaks reading of existing streams.
      info.AddBackingFieldValue(nameof(_value), _value);
    }

    private double _value;

    /// <summary> The numbers of hours outside radiation asymmetry class a. </summary>
    [Display(Name = "NumbersOfHoursOutsideRadiationAsymmetryClassACaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [DisplayFormat(NullDisplayText = "---", DataFormatString = "0")]
    [Visible(false)]
    public double Value { get => _value;
      set => _value = value;
    }
  }

  /// <summary>
  /// Numbers of hours outside NPR CR 1752 CO2 content class c kpi class
  /// </summary>
  [Serializable]
  public class KpiNumbersOfHoursOutsideNprCr1752Co2ClassC : ISerializable
  {
    /// <summary>
    /// Written into every serialized stream; raise it and add a conversion step whenever the stored
    /// field layout changes.
    /// </summary>
    private const int LatestVersion = 2;
    private readonly int _version;

    /// <summary>
    /// Initializes a new instance of the <see cref="KpiNumbersOfHoursOutsideNprCr1752Co2ClassC"/> class.
    /// </summary>
    public KpiNumbersOfHoursOutsideNprCr1752Co2ClassC()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="KpiNumbersOfHoursOutsideNprCr1752Co2ClassC"/> class for <see cref="ISerializable"/>.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Streaming context.</param>
    protected KpiNumbersOfHoursOutsideNprCr1752Co2ClassC(SerializationInfo info, StreamingContext context)
    {
      try
      {
        // A missing version entry marks a version one stream.
        _version = info.GetInt32(nameof(_version));
      }
      catch (SerializationException)
      {
        _version = 1;
      }

      // Version one streams hold the value under the auto-property backing field of Value.
      if (_version < 2)
      {
        ConvertFromVersionOneToLatestVersion(info);
      }

      // Only version two is loaded this way; a higher version leaves the value at zero.
      if (_version == 2)
      {
        LoadLatestVersion(info);
      }

      _version = LatestVersion;
    }

    private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
    {
      try
      {
        // A missing entry leaves the value at zero instead of failing deserialization.
        _value = info.GetAutoPropertyFieldValue<double>(nameof(Value));
      }
      catch (SerializationException)
      { }
    }

    private void LoadLatestVersion(SerializationInfo info)
    {
      _value = info.GetBackingFieldValue<double>(nameof(_value));
    }

    /// <summary>
    /// Serializes the object for <see cref="ISerializable"/>.
    /// </summary>
    /// <param name="info">The holder for a serialized object.</param>
    /// <param name="context">The context for a serialization.</param>
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // The key must match the name read by the deserializing constructor.
      info.AddValue("_version", LatestVersion);
      // Renaming _value changes this key and breaks reading of existing streams.
      info.AddBackingFieldValue(nameof(_value), _value);
    }

    private double _value;

    /// <summary> The numbers of hours outside NPR CR 1752 CO2 content class c. </summary>
    [Display(Name = "NumbersOfHoursOutsideNprCr1752Co2ClassCCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [DisplayFormat(NullDisplayText = "---", DataFormatString = "0")]
    [Visible(false)]
    public double Value { get => _value;
      set => _value = value;
    }
  }
}
