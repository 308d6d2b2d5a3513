/*
 * Serializable result values for one construction layer: a name, a thickness and four nullable
 * material values, with IsAirGap true exactly when a heat resistance is set. Instances fill the
 * three-slot layer array of ConstructionResults, which reads them for its LayerN display
 * properties. Serialization is versioned by hand. GetObjectData writes a version number and each
 * backing field under its field name, and the deserialization constructor reads those back only
 * when the stored version equals LatestVersion.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// 
  /// </summary>
  [Serializable]
  public class ConstructionLayerResults : ISerializable
  {
    /// <summary>
    /// Fields start at their defaults: a null name, zero thickness and null for each nullable
    /// value, which IsAirGap and the ConstructionResults captions treat as absent.
    /// </summary>
    private string _name;
    private double _thickness;
    private double? _heatResistance;
    private double? _heatConductivity;
    private double? _specificMass;
    private double? _specificHeat;

    #region Constructors

    /// <summary>
    /// Constructor for use by Entity Framework (do not use directly).
    /// </summary>
    public ConstructionLayerResults()
    {
    }

    // ReSharper disable once UnusedParameter.Local
    /// <exception cref="System.Runtime.Serialization.SerializationException">Only later versions of a class can be deserialized.</exception>
    protected ConstructionLayerResults(SerializationInfo info, StreamingContext context)
    {
      // The version is read before anything else because it selects the field layout.
      _version = info.GetInt32("_version");

      // Only a stored version equal to LatestVersion loads field values into the instance.
      if (_version == LatestVersion)
      {
        LoadLatestVersion(info);
      }

      // The instance then counts as latest version; GetObjectData writes LatestVersion regardless
      // of this field.
      _version = LatestVersion;
    }

    #endregion

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public string Name
    {
      get { return _name; }  
      set
      {
        _name = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public bool IsAirGap => HeatResistance.HasValue;

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double Thickness
    {
      get { return _thickness; }  
      set
      {
        _thickness = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? HeatResistance
    {
      // Setting any value, even 0, makes IsAirGap true; only null makes the layer a material
      // layer.
      get { return _heatResistance; }  
      set
      {
        _heatResistance = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? HeatConductivity
    {
      get { return _heatConductivity; }  
      set
      {
        _heatConductivity = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? SpecificMass
    {
      get { return _specificMass; }  
      set
      {
        _specificMass = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? SpecificHeat
    {
      get { return _specificHeat; }  
      set
      {
        _specificHeat = value;
      }
    }

    #region Implementation of ISerializable

    //******************* IMPORTANT: NEVER CHANGE OR DELETE EXISTING CODE IN THIS SECTION, WHICH IS USED FOR (BACKWARDS COMPATIBLE) SERIALIZATION ******************

    private const int LatestVersion = 1;
    private readonly int _version;

    /// <summary>
    /// Reads the six fields under keys identical to the field names that GetObjectData writes; both
    /// sides must keep these strings in step.
    /// </summary>
    private void LoadLatestVersion(SerializationInfo info)
    {
      // ReSharper disable BitwiseOperatorOnEnumWithoutFlags UnusedVariable
      _name = info.GetBackingFieldValue<string>("_name");
      _thickness = info.GetBackingFieldValue<double>("_thickness");
      _heatResistance = info.GetBackingFieldValue<double?>("_heatResistance");
      _heatConductivity = info.GetBackingFieldValue<double?>("_heatConductivity");
      _specificMass = info.GetBackingFieldValue<double?>("_specificMass");
      _specificHeat = info.GetBackingFieldValue<double?>("_specificHeat");
      // ReSharper restore BitwiseOperatorOnEnumWithoutFlags UnusedVariable
    }

    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // The version goes in first under "_version", the key the deserialization constructor reads
      // before any field.
      info.AddValue("_version", LatestVersion);
      //*** LatestVersion = 1 ***
      // ReSharper disable BitwiseOperatorOnEnumWithoutFlags
      info.AddBackingFieldValue("_name", _name);
      info.AddBackingFieldValue("_thickness", _thickness);
      info.AddBackingFieldValue("_heatResistance", _heatResistance);
      info.AddBackingFieldValue("_heatConductivity", _heatConductivity);
      info.AddBackingFieldValue("_specificMass", _specificMass);
      info.AddBackingFieldValue("_specificHeat", _specificHeat);
      // ReSharper restore BitwiseOperatorOnEnumWithoutFlags
    }

    #endregion
  }
}
