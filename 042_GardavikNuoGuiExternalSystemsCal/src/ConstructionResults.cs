/*
 * Holds the results for one construction: its situation, nullable blinds-up and blinds-down
 * values, inside and outside emission, absorption and convection fractions, and up to three layer
 * result objects. The LayerN properties flatten that fixed-size layer array into separate
 * read-only values for display, returning null for any empty slot. Serialization is custom and
 * versioned: GetObjectData writes every field under its field name with version 2. The
 * deserialization constructor chooses a loader by the stored version, and version 1 data lacks
 * only _fcValueBlindsDown.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

using DisplayValueAttribute = Gardavik.ComponentModel.DataAnnotations.DisplayValueAttribute;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// 
  /// </summary>
  [Serializable]
  public class ConstructionResults : ISerializable
  {
    // ReSharper disable once InconsistentNaming
    [UsedImplicitly]
    public const string NullDisplayText = "---";
    /// <summary>
    /// Composite format strings for zero, two or three decimals; for example 3.4567 formats as "3",
    /// "3.46" and "3.457" respectively.
    /// </summary>
    public const string MergePrecisionZeroFormat = "{0:0}";
    public const string MergePrecisionTwoFormat = "{0:0.00}";
    public const string MergePrecisionThreeFormat = "{0:0.000}";

    /// <summary>
    /// Fixed size of the layer array; the Layer0 to Layer2 properties index slots 0, 1 and 2
    /// directly.
    /// </summary>
    internal const int MaximumNumberOfLayers = 3;

    private ConstructionSituation _constructionSituation;
    /// <summary>
    /// The blind values come in up and down pairs, each null until set.
    /// </summary>
    private double? _uValueBlindsUp;
    private double? _uValueBlindsDown;
    private double? _gFractionBlindsUp;
    private double? _gFractionBlindsDown;
    private double? _cfValueBlindsUp;
    private double? _cfValueBlindsDown; 
    /// <summary>
    /// The only field added in version 2; it stays null when a version 1 record is loaded.
    /// </summary>
    private double? _fcValueBlindsDown;

    /// <summary>
    /// The six inside and outside fractions are plain nullable values with no range check in this
    /// class.
    /// </summary>
    private double? _emissionFractionOutside;
    private double? _emissionFractionInside;
    private double? _absorptionFractionOutside;
    private double? _absorptionFractionInside;
    private double? _convectionFractionOutside;
    private double? _convectionFractionInside;

    /// <summary>
    /// A null slot means no layer at that position and makes every Layer property for that index
    /// return null.
    /// </summary>
    private ConstructionLayerResults[] _layers;

    #region Constructors

    /// <summary>
    /// Constructor for use by Entity Framework (do not use directly).
    /// </summary>
    public ConstructionResults()
    {
      // Allocates all three slots as null, so a new instance reports no layers until code in the
      // assembly assigns elements through Layers.
      _layers = new ConstructionLayerResults[MaximumNumberOfLayers];
    }

    // ReSharper disable once UnusedParameter.Local
    /// <exception cref="System.Runtime.Serialization.SerializationException">Only later versions of a class can be deserialized.</exception>
    protected ConstructionResults(SerializationInfo info, StreamingContext context)
    {
      // The version is read first because it decides which fields the stream holds.
      _version = info.GetInt32("_version");

      // Any older version goes through the version 1 loader; the field added later keeps its
      // default of null.
      if (_version < LatestVersion)
      {
        ConvertFromVersionOneToLatestVersion(info);
      }
      else if (_version == LatestVersion)
      {
        LoadLatestVersion(info);
      }
      else
      {
        // A version newer than this code knows is rejected instead of read partially; the message
        // is built with the invariant culture.
        throw new SerializationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Version {0} of {1} cannot be deserialized; the latest known version is {2}.", _version, GetType().Name, LatestVersion));
      }

      // After loading, the instance counts as latest version; since GetObjectData writes
      // LatestVersion in any case, a re-saved version 1 object becomes version 2 with
      // _fcValueBlindsDown null.
      _version = LatestVersion;
    }

    #endregion

    #region Members

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, "ConstructionSituationIsVisible")]
    [System.ComponentModel.DataAnnotations.Display(Name = "ConstructionSituationCaption", ResourceType=typeof(PublicResources))]
    [System.ComponentModel.DataAnnotations.DisplayFormat(NullDisplayText=NullDisplayText)]
    [DisplayValueAttribute(ConversionMethodName = "ConstructionSituationToText")]
    public ConstructionSituation ConstructionSituation
    {
      get { return _constructionSituation; }
      set
      {
        _constructionSituation = value;
      }
    }

    /// <summary>
    /// The VisibleAttribute on ConstructionSituation names this method as a string, so renaming it
    /// breaks that link; it returns true only for AdjacentToOutsideAndBetweenRooms.
    /// </summary>
    private bool ConstructionSituationIsVisible()
    {
      return this.ConstructionSituation == ConstructionSituation.AdjacentToOutsideAndBetweenRooms;
    }

    /// <summary>
    /// Named by the DisplayValueAttribute's ConversionMethodName. The two single situations map to
    /// an empty string and the combined situation to its explanation resource.
    /// </summary>
    private string ConstructionSituationToText()
    {
      switch (this.ConstructionSituation)
      {
        case ConstructionSituation.AdjacentToOutsideOnly:
          return string.Empty;
        case ConstructionSituation.BetweenRoomsOnly:
          return string.Empty;
        case ConstructionSituation.AdjacentToOutsideAndBetweenRooms:
          return Resources.AdjacentToOutsideAndBetweenRoomsExplanation;
        // Any other value, such as an undefined enum number cast to ConstructionSituation, throws
        // InvalidOperationException with that value in the message.
        default:
          throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, this.ConstructionSituation));
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? UValueBlindsUp
    {
      get { return _uValueBlindsUp; }  
      set
      {
        _uValueBlindsUp = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? UValueBlindsDown
    {
      get { return _uValueBlindsDown; }  
      set
      {
        _uValueBlindsDown = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? GFractionBlindsUp
    {
      get { return _gFractionBlindsUp; }  
      set
      {
        _gFractionBlindsUp = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? GFractionBlindsDown
    {
      get { return _gFractionBlindsDown; }  
      set
      {
        _gFractionBlindsDown = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? CfValueBlindsUp
    {
      get { return _cfValueBlindsUp; }  
      set
      {
        _cfValueBlindsUp = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? CfValueBlindsDown
    {
      get { return _cfValueBlindsDown; }  
      set
      {
        _cfValueBlindsDown = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? FcValueBlindsDown
    {
      // Unlike the other blind values this one has no blinds-up counterpart, and it is the one
      // value that version 1 data lacks.
      get { return _fcValueBlindsDown; }  
      set
      {
        _fcValueBlindsDown = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? EmissionFractionOutside
    {
      get { return _emissionFractionOutside; }  
      set
      {
        _emissionFractionOutside = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? EmissionFractionInside
    {
      get { return _emissionFractionInside; }  
      set
      {
        _emissionFractionInside = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? AbsorptionFractionOutside
    {
      get { return _absorptionFractionOutside; }  
      set
      {
        _absorptionFractionOutside = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? AbsorptionFractionInside
    {
      get { return _absorptionFractionInside; }  
      set
      {
        _absorptionFractionInside = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? ConvectionFractionOutside
    {
      get { return _convectionFractionOutside; }  
      set
      {
        _convectionFractionOutside = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? ConvectionFractionInside
    {
      get { return _convectionFractionInside; }  
      set
      {
        _convectionFractionInside = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    internal ConstructionLayerResults[] Layers
    {
      // Returns the live array, not a copy, so element assignments through it change what the
      // LayerN properties report; the array reference itself cannot be replaced from outside.
      get { return _layers; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public string Layer0Name
    {
      // The null-conditional access yields null for an empty slot instead of throwing; every layer
      // property below uses the same pattern.
      get { return Layers[0]?.Name; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public string Layer0IsAirGapText
    {
      // Three-way result: null for an empty slot, the air-gap caption when the layer's
      // HeatResistance has a value, otherwise the material caption.
      get { return Layers[0] != null ? (Layers[0].IsAirGap ? Resources.AirGapLayer : Resources.MaterialLayer) : null; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer0Thickness
    {
      // Thickness is a non-nullable double on the layer, so the ?. operator lifts it to double? to
      // express an empty slot.
      get { return Layers[0]?.Thickness; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer0HeatResistance
    {
      get { return Layers[0]?.HeatResistance; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer0HeatConductivity
    {
      get { return Layers[0]?.HeatConductivity; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer0SpecificMass
    {
      get { return Layers[0]?.SpecificMass; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer0SpecificHeat
    {
      get { return Layers[0]?.SpecificHeat; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public string Layer1Name
    {
      // Same mapping as the Layer0 properties, applied to index 1.
      get { return Layers[1]?.Name; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public string Layer1IsAirGapText
    {
      get { return Layers[1] != null ? (Layers[1].IsAirGap ? Resources.AirGapLayer : Resources.MaterialLayer) : null; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer1Thickness
    {
      get { return Layers[1]?.Thickness; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer1HeatResistance
    {
      get { return Layers[1]?.HeatResistance; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer1HeatConductivity
    {
      get { return Layers[1]?.HeatConductivity; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer1SpecificMass
    {
      get { return Layers[1]?.SpecificMass; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer1SpecificHeat
    {
      get { return Layers[1]?.SpecificHeat; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public string Layer2Name
    {
      // Index 2 is the last slot of the three-element array the parameterless constructor creates.
      get { return Layers[2]?.Name; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public string Layer2IsAirGapText
    {
      // For example, a layer with HeatResistance 0.17 yields Resources.AirGapLayer here, while one
      // with only HeatConductivity set yields Resources.MaterialLayer.
      get { return Layers[2] != null ? (Layers[2].IsAirGap ? Resources.AirGapLayer : Resources.MaterialLayer) : null; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer2Thickness
    {
      get { return Layers[2]?.Thickness; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer2HeatResistance
    {
      get { return Layers[2]?.HeatResistance; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer2HeatConductivity
    {
      get { return Layers[2]?.HeatConductivity; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer2SpecificMass
    {
      get { return Layers[2]?.SpecificMass; }
    }

    /// <summary>
    /// 
    /// </summary>
    [VisibleAttribute(false, false)]
    public double? Layer2SpecificHeat
    {
      get { return Layers[2]?.SpecificHeat; }
    }

    #endregion

    #region Implementation of ISerializable

    //******************* IMPORTANT: NEVER CHANGE OR DELETE EXISTING CODE IN THIS SECTION, WHICH IS USED FOR (BACKWARDS COMPATIBLE) SERIALIZATION ******************

    private const int LatestVersion = 2;
    private readonly int _version;

    /// <summary>
    /// Reads every field a version 1 record contains, each keyed by its field name;
    /// LoadLatestVersion calls it too, so it serves both the old and the current format.
    /// </summary>
    private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
    {
      // ReSharper disable BitwiseOperatorOnEnumWithoutFlags UnusedVariable
      _constructionSituation = info.GetBackingFieldValue<ConstructionSituation>("_constructionSituation");
      _uValueBlindsUp = info.GetBackingFieldValue<double?>("_uValueBlindsUp");
      _uValueBlindsDown = info.GetBackingFieldValue<double?>("_uValueBlindsDown");
      _gFractionBlindsUp = info.GetBackingFieldValue<double?>("_gFractionBlindsUp");
      _gFractionBlindsDown = info.GetBackingFieldValue<double?>("_gFractionBlindsDown");
      _cfValueBlindsUp = info.GetBackingFieldValue<double?>("_cfValueBlindsUp");
      _cfValueBlindsDown = info.GetBackingFieldValue<double?>("_cfValueBlindsDown");
      _emissionFractionOutside = info.GetBackingFieldValue<double?>("_emissionFractionOutside");
      _emissionFractionInside = info.GetBackingFieldValue<double?>("_emissionFractionInside");
      _absorptionFractionOutside = info.GetBackingFieldValue<double?>("_absorptionFractionOutside");
      _absorptionFractionInside = info.GetBackingFieldValue<double?>("_absorptionFractionInside");
      _convectionFractionOutside = info.GetBackingFieldValue<double?>("_convectionFractionOutside");
      _convectionFractionInside = info.GetBackingFieldValue<double?>("_convectionFractionInside");
      // No array is allocated on this path, so _layers is whatever the stream held.
      _layers = info.GetBackingFieldValue<ConstructionLayerResults[]>("_layers");
      // ReSharper restore BitwiseOperatorOnEnumWithoutFlags UnusedVariable
    }

    /// <summary>
    /// Version 2 is version 1 plus one field, so the shared fields are read first and then
    /// _fcValueBlindsDown.
    /// </summary>
    private void LoadLatestVersion(SerializationInfo info)
    {
      ConvertFromVersionOneToLatestVersion(info);

      _fcValueBlindsDown = info.GetBackingFieldValue<double?>("_fcValueBlindsDown");
    }

    /// <summary>
    /// Writes the version 2 layout: the version number, then every field under the same key names
    /// the loaders read, so renaming a key would leave stored data unreadable by them.
    /// </summary>
    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("_version", LatestVersion);
      //*** LatestVersion = 2 ***
      // ReSharper disable BitwiseOperatorOnEnumWithoutFlags
      info.AddBackingFieldValue("_constructionSituation", _constructionSituation);
      info.AddBackingFieldValue("_uValueBlindsUp", _uValueBlindsUp);
      info.AddBackingFieldValue("_uValueBlindsDown", _uValueBlindsDown);
      info.AddBackingFieldValue("_gFractionBlindsUp", _gFractionBlindsUp);
      info.AddBackingFieldValue("_gFractionBlindsDown", _gFractionBlindsDown);
      info.AddBackingFieldValue("_cfValueBlindsUp", _cfValueBlindsUp);
      info.AddBackingFieldValue("_cfValueBlindsDown", _cfValueBlindsDown);
      info.AddBackingFieldValue("_fcValueBlindsDown", _fcValueBlindsDown);
      info.AddBackingFieldValue("_emissionFractionOutside", _emissionFractionOutside);
      info.AddBackingFieldValue("_emissionFractionInside", _emissionFractionInside);
      info.AddBackingFieldValue("_absorptionFractionOutside", _absorptionFractionOutside);
      info.AddBackingFieldValue("_absorptionFractionInside", _absorptionFractionInside);
      info.AddBackingFieldValue("_convectionFractionOutside", _convectionFractionOutside);
      info.AddBackingFieldValue("_convectionFractionInside", _convectionFractionInside);
      info.AddBackingFieldValue("_layers", _layers);
      // ReSharper restore BitwiseOperatorOnEnumWithoutFlags
    }

    #endregion
  }
}
