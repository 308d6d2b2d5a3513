/*
 * Defines the per-construction output cluster and the text and value-list definitions used with
 * it. StandardConstructionRepeatClusterDefinition repeats for each construction returned by the
 * supplied function, with a header text and a row of three items: construction layers text, opaque
 * finish text and an explanation value list. Each formatted-text class pairs a resource text
 * template of type Txt with a data object taken from the last ConstructionBase in the context,
 * plus per-property placeholder and format strings. The opaque and transparent output texts read
 * ConstructionResults and first call GetOrCreateResultDefinition on the module. The transparent
 * input text reads the host ConstructionData aspect and takes no module.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  [Visible(false)]
  [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
  public class StandardConstructionRepeatClusterDefinition : RepeatClusterDefinitionBase
  {
    /// <summary>
    /// The module is checked first because every later step reads it. ClusterItem is assigned
    /// before the items are added, which works because the items belong to that same ClusterLayer
    /// instance. Items are added in display order. The value list comes from
    /// module.GetOrCreateTableDefinition with a factory, while the two text definitions are newly
    /// built on each construction.
    /// </summary>
    public StandardConstructionRepeatClusterDefinition(
      [NotNull] ModuleBase module,
      Func<DataContainerContext, IEnumerable<ConstructionBase>> constructionsFunc) :
      base(constructionsFunc)
    {
      if (module == null)
      {
        throw new ArgumentNullException(nameof(module));
      }
      // Kept in a field rather than added to the cluster, because
      // TryGetDataContainerHeadingDefinition hands it out as the heading.
      _constructionHeaderTextDefinition = new ConstructionHeaderTextDefinition();
      var constructionLayersTextDefinition = new ConstructionLayersTextDefinition(module);
      var opaqueConstructionFinishTextDefinition = new OpaqueConstructionFinishTextDefinition(module);
      var constructionExplanationValueListDefinition = module.GetOrCreateTableDefinition(() => new ConstructionExplanationValueListDefinition(module));
      var cluster = new ClusterLayer(ClusterLayerOrdering.Row);
      ClusterItem = cluster;
      cluster.Items.Add(new ClusterContent(constructionLayersTextDefinition));
      cluster.Items.Add(new ClusterContent(opaqueConstructionFinishTextDefinition));
      cluster.Items.Add(new ClusterContent(constructionExplanationValueListDefinition));
      // Registration comes last, so the instance already has its ClusterItem and heading when it
      // enters the module's list. Each construction of this class adds one more entry.
      module.ClusterDefinitions.Add(this);
    }
    
    public override Guid TypeId { get; } = Guid.Parse("8B8E0C99-2CDF-44B9-A604-656294B4EACC");

    public override string Caption => Resources.StandardConstructionRepeatClusterCaption;

    /// <summary>
    /// Fixed at CouplingLevel.Construction and created once per instance, unlike the group
    /// definitions, which build their coupling on every read.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Construction);

    private readonly ConstructionHeaderTextDefinition _constructionHeaderTextDefinition;

    /// <summary>
    /// Always supplies the header text created in the constructor and returns true, so every
    /// repeated construction gets a heading.
    /// </summary>
    public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
    {
      definition = _constructionHeaderTextDefinition;
      return true;
    }
  }

  [Layout(SuppressPositionChange = true, SuppressVisibilityChange = true)]
  public class OpaqueConstructionFinishTextDefinition : FormattedTextDefinitionBase
  {
    /// <summary>
    /// Throws for a null module. The GetOrCreateResultDefinition call discards its return value, so
    /// it matters only for what it does inside the module. Removing it would drop that effect, even
    /// though nothing here uses the returned definition.
    /// </summary>
    public OpaqueConstructionFinishTextDefinition([NotNull] ModuleBase module)
    {
      if (module == null)
      {
        throw new ArgumentNullException(nameof(module));
      }
      module.GetOrCreateResultDefinition<ConstructionResultsDefinition>();
    }

    public override string Caption => Resources.OpaqueConstructionOutputCaption;

    /// <summary>
    /// Returns the same resource bytes for every context, so the context only matters for GetData.
    /// </summary>
    public override byte[] GetText(DataContainerContext dataContainerContext)
    {
      return Resources.OpaqueConstructionFinishText;
    }

    public override TextType TextType => TextType.Txt;

    /// <summary>
    /// Supplies the ConstructionResults of the last construction in the context, computed for the
    /// context's calculation process. Its properties are the keys used in NullDisplayTexts and
    /// Formats.
    /// </summary>
    public override object GetData(DataContainerContext dataContainerContext)
    {
      return dataContainerContext.GetLastDataContainer<ConstructionBase>().GetResultData<ConstructionResults>(dataContainerContext.CalculationProcess);
    }

    public override Guid TypeId { get; } = Guid.Parse("61EC6114-4E8C-461F-8AF4-B524C08AD324");

    /// <summary>
    /// Keys are ConstructionResults property names, checked at compile time through nameof. Each of
    /// the six emission, absorption and convection fractions maps to the placeholder "---".
    /// </summary>
    public override IDictionary<string, string> NullDisplayTexts { get; } = new Dictionary<string, string>
    {
      [nameof(ConstructionResults.EmissionFractionOutside)] = "---",
      [nameof(ConstructionResults.EmissionFractionInside)] = "---",
      [nameof(ConstructionResults.AbsorptionFractionOutside)] = "---",
      [nameof(ConstructionResults.AbsorptionFractionInside)] = "---",
      [nameof(ConstructionResults.ConvectionFractionOutside)] = "---",
      [nameof(ConstructionResults.ConvectionFractionInside)] = "---"
    };

    /// <summary>
    /// The same six properties use the composite format {0:0.00}, which rounds to two decimals, so
    /// 0.456 shows as 0.46 and 0.9 as 0.90.
    /// </summary>
    public override IDictionary<string, string> Formats { get; } = new Dictionary<string, string>
    {
      [nameof(ConstructionResults.EmissionFractionOutside)] = "{0:0.00}",
      [nameof(ConstructionResults.EmissionFractionInside)] = "{0:0.00}",
      [nameof(ConstructionResults.AbsorptionFractionOutside)] = "{0:0.00}",
      [nameof(ConstructionResults.AbsorptionFractionInside)] = "{0:0.00}",
      [nameof(ConstructionResults.ConvectionFractionOutside)] = "{0:0.00}",
      [nameof(ConstructionResults.ConvectionFractionInside)] = "{0:0.00}"
    };
  }

  [Layout(SuppressCaption = true, SuppressPositionChange = true, SuppressVisibilityChange = true)]
  public class TransparentConstructionOutputTextDefinition : FormattedTextDefinitionBase
  {
    /// <summary>
    /// Uses the same null check and the same discarded result-definition call as
    /// OpaqueConstructionFinishTextDefinition, since this text also reads ConstructionResults.
    /// </summary>
    public TransparentConstructionOutputTextDefinition([NotNull] ModuleBase module)
    {
      if (module == null)
      {
        throw new ArgumentNullException(nameof(module));
      }
      module.GetOrCreateResultDefinition<ConstructionResultsDefinition>();
    }

    public override string Caption => Resources.TransparentConstructionOutputCaption;

    public override byte[] GetText(DataContainerContext dataContainerContext)
    {
      return Resources.TransparentConstructionOutputText;
    }

    public override TextType TextType => TextType.Txt;

    /// <summary>
    /// Returns the same kind of ConstructionResults object as the opaque text. Only the template
    /// and the listed properties differ.
    /// </summary>
    public override object GetData(DataContainerContext dataContainerContext)
    {
      return dataContainerContext.GetLastDataContainer<ConstructionBase>().GetResultData<ConstructionResults>(dataContainerContext.CalculationProcess);
    }

    public override Guid TypeId { get; } = Guid.Parse("AECBEA4D-B28B-4771-91C0-BB352059BE42");

    /// <summary>
    /// Seven entries, all mapped to "---": U, g and Cf values for blinds up and for blinds down,
    /// plus the Fc value, which is listed only for blinds down.
    /// </summary>
    public override IDictionary<string, string> NullDisplayTexts { get; } = new Dictionary<string, string>
    {
      [nameof(ConstructionResults.UValueBlindsUp)] = "---",
      [nameof(ConstructionResults.UValueBlindsDown)] = "---",
      [nameof(ConstructionResults.GFractionBlindsUp)] = "---",
      [nameof(ConstructionResults.GFractionBlindsDown)] = "---",
      [nameof(ConstructionResults.CfValueBlindsUp)] = "---",
      [nameof(ConstructionResults.CfValueBlindsDown)] = "---",
      [nameof(ConstructionResults.FcValueBlindsDown)] =  "---"
    };

    /// <summary>
    /// Three decimals instead of the opaque text's two, so a U-value of 1.23456 shows as 1.235 and
    /// 0.5 as 0.500.
    /// </summary>
    public override IDictionary<string, string> Formats { get; } = new Dictionary<string, string>
    {
      [nameof(ConstructionResults.UValueBlindsUp)] = "{0:0.000}",
      [nameof(ConstructionResults.UValueBlindsDown)] = "{0:0.000}",
      [nameof(ConstructionResults.GFractionBlindsUp)] = "{0:0.000}",
      [nameof(ConstructionResults.GFractionBlindsDown)] = "{0:0.000}",
      [nameof(ConstructionResults.CfValueBlindsUp)] = "{0:0.000}",
      [nameof(ConstructionResults.CfValueBlindsDown)] = "{0:0.000}",
      [nameof(ConstructionResults.FcValueBlindsDown)] = "{0:0.000}"
    };
  }

  [Layout(SuppressCaption = true, SuppressPositionChange = true, SuppressVisibilityChange = true)]
  public class TransparentConstructionInputTextDefinition : FormattedTextDefinitionBase
  {
    public override string Caption => Resources.TransparentConstructionInputCaption;

    public override byte[] GetText(DataContainerContext dataContainerContext)
    {
      return Resources.TransparentConstructionInputText;
    }

    public override TextType TextType => TextType.Txt;

    /// <summary>
    /// Unlike the two output texts, this reads the host ConstructionData aspect of the last
    /// construction rather than ConstructionResults. No result definition is requested, and the
    /// class has no module constructor.
    /// </summary>
    public override object GetData(DataContainerContext dataContainerContext)
    {
      return dataContainerContext.GetLastDataContainer<ConstructionBase>().GetAspectData<HostPluginModule.ConstructionData>(dataContainerContext.CalculationProcess);
    }


    public override Guid TypeId { get; } = Guid.Parse("885A0B8B-8E90-4CE2-9BE6-EA078D6677B6");

    /// <summary>
    /// 24 keys, all mapped to "---". They are the two AsText window type names, U and g values for
    /// outside and inside glazing, and transmission, absorption, reflection, luminous transmission,
    /// luminous absorption and luminous outside reflection for outside glazing, inside glazing and
    /// blinds.
    /// </summary>
    public override IDictionary<string, string> NullDisplayTexts { get; } = new Dictionary<string, string>
    {
      [nameof(HostPluginModule.ConstructionData.WindowTypeGlazingOutsideAsText)] = "---",
      [nameof(HostPluginModule.ConstructionData.WindowTypeGlazingInsideAsText)] = "---",
      [nameof(HostPluginModule.ConstructionData.UValueGlazingOutside)] = "---",
      [nameof(HostPluginModule.ConstructionData.UValueGlazingInside)] = "---",
      [nameof(HostPluginModule.ConstructionData.GFractionGlazingOutside)] = "---",
      [nameof(HostPluginModule.ConstructionData.GFractionGlazingInside)] = "---",
      [nameof(HostPluginModule.ConstructionData.TransmissionFractionGlazingOutside)] = "---",
      [nameof(HostPluginModule.ConstructionData.TransmissionFractionGlazingInside)] = "---",
      [nameof(HostPluginModule.ConstructionData.TransmissionFractionBlinds)] = "---",
      [nameof(HostPluginModule.ConstructionData.AbsorptionFractionGlazingOutside)] = "---",
      [nameof(HostPluginModule.ConstructionData.AbsorptionFractionGlazingInside)] = "---",
      [nameof(HostPluginModule.ConstructionData.AbsorptionFractionBlinds)] = "---",
      [nameof(HostPluginModule.ConstructionData.ReflectionFractionGlazingOutside)] = "---",
      [nameof(HostPluginModule.ConstructionData.ReflectionFractionGlazingInside)] = "---",
      [nameof(HostPluginModule.ConstructionData.ReflectionFractionBlinds)] = "---",
      [nameof(HostPluginModule.ConstructionData.LuminousTransmissionFractionGlazingOutside)] = "---",
      [nameof(HostPluginModule.ConstructionData.LuminousTransmissionFractionGlazingInside)] = "---",
      [nameof(HostPluginModule.ConstructionData.LuminousTransmissionFractionBlinds)] = "---",
      [nameof(HostPluginModule.ConstructionData.LuminousAbsorptionFractionGlazingOutside)] = "---",
      [nameof(HostPluginModule.ConstructionData.LuminousAbsorptionFractionGlazingInside)] = "---",
      [nameof(HostPluginModule.ConstructionData.LuminousAbsorptionFractionBlinds)] = "---",
      [nameof(HostPluginModule.ConstructionData.LuminousOutsideReflectionFractionGlazingOutside)] = "---",
      [nameof(HostPluginModule.ConstructionData.LuminousOutsideReflectionFractionGlazingInside)] = "---",
      [nameof(HostPluginModule.ConstructionData.LuminousOutsideReflectionFractionBlinds)] = "---"
    };

    /// <summary>
    /// Holds 22 of those keys, because the two AsText properties get a placeholder but no numeric
    /// format. Every entry here uses two decimals, so 0.8149 shows as 0.81.
    /// </summary>
    public override IDictionary<string, string> Formats { get; } = new Dictionary<string, string>
    {
      [nameof(HostPluginModule.ConstructionData.UValueGlazingOutside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.UValueGlazingInside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.GFractionGlazingOutside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.GFractionGlazingInside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.TransmissionFractionGlazingOutside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.TransmissionFractionGlazingInside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.TransmissionFractionBlinds)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.AbsorptionFractionGlazingOutside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.AbsorptionFractionGlazingInside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.AbsorptionFractionBlinds)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.ReflectionFractionGlazingOutside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.ReflectionFractionGlazingInside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.ReflectionFractionBlinds)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.LuminousTransmissionFractionGlazingOutside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.LuminousTransmissionFractionGlazingInside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.LuminousTransmissionFractionBlinds)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.LuminousAbsorptionFractionGlazingOutside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.LuminousAbsorptionFractionGlazingInside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.LuminousAbsorptionFractionBlinds)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.LuminousOutsideReflectionFractionGlazingOutside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.LuminousOutsideReflectionFractionGlazingInside)] = "{0:0.00}",
      [nameof(HostPluginModule.ConstructionData.LuminousOutsideReflectionFractionBlinds)] = "{0:0.00}"
    };
  }

  /// <summary>
  /// Shown as a value list with container columns suppressed and a single ConstructionResults
  /// column, ConstructionSituation. The repeat cluster obtains it through the module's
  /// GetOrCreateTableDefinition.
  /// </summary>
  [Visible(false)]
  [TableLayout(SuppressCaption = true, ShowAsValueList = true, SuppressPositionChange = true, SuppressVisibilityChange = true, SuppressContainerColumns = true, TableHeaderWidth = 5, TableHeaderWidthUnit = TypographyWidthUnit.Em)]
  public class ConstructionExplanationValueListDefinition : TableDefinitionBase
  {
    private readonly ModuleBase _module;

    public ConstructionExplanationValueListDefinition(ModuleBase module)
      : base(ConstructionsFunc, false)
    {
      _module = module;
      CouplingSpecification = AddConstructionResultsColumns();
    }

    /// <summary>
    /// Yields exactly one element, the last construction in the context, so the list always has a
    /// single row. Whatever GetLastDataContainer returns, including null, becomes that element.
    /// </summary>
    private static IEnumerable<ConstructionBase> ConstructionsFunc(DataContainerContext dataContainerContext)
    {
      yield return dataContainerContext.GetLastDataContainer<ConstructionBase>();
    }

    public override Guid TypeId { get; } = Guid.Parse("D8C2C2E8-998D-4296-9BE8-BE4EF22047B9");

    public override string Caption => Resources.ConstructionExplanationCaption;

    /// <summary>
    /// Uses the same generic GetOrCreateResultDefinition overload that the text definitions call,
    /// so all of them request ConstructionResultsDefinition. The definition's coupling becomes this
    /// table's.
    /// </summary>
    private CouplingSpecification AddConstructionResultsColumns()
    {
      var resultDefinition = _module.GetOrCreateResultDefinition<ConstructionResultsDefinition>();
      var type = resultDefinition.DataType;
      Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(ConstructionResults.ConstructionSituation)), 0));
      return resultDefinition.CouplingSpecification;
    }

    public override CouplingSpecification CouplingSpecification { get; }
  }
}
