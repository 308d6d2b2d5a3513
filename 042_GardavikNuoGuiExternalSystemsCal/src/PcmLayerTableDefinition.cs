/*
 * Defines a table, shown only when it has rows, that lists the phase-change-material layers of the
 * current construction with their enthalpy of fusion and melting range bounds. Rows come from
 * PcmLayersFunc, which takes the last ConstructionBase in the context and keeps the layers whose
 * host ConstructionLayerData reports HasPhaseChangeMaterial for the context's calculation process.
 * The Visible attribute names PcmLayerTableIsVisible, which reruns that same filter, so the table
 * appears exactly when at least one row exists. Columns bind to the host module's construction
 * layer aspect definition rather than to a result definition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  [Icon(IconType.Default)]
  [Visible(false, nameof(PcmLayerTableIsVisible))]
  [TableLayout(SuppressVisibilityChange = true, SuppressPositionChange = true,
    ContainerNameColumnWidth = 4.5,
    ContainerNameColumnWidthUnit = TypographyWidthUnit.Em)]
  public class PcmLayerTableDefinition : TableDefinitionBase
  {
    private readonly ModuleBase _module;

    public PcmLayerTableDefinition(ModuleBase module)
      : base(PcmLayersFunc, true)
    {
      _module = module;
      CouplingSpecification = AddConstructionLayerColumns();
    }

    /// <summary>
    /// Returns an empty sequence when the context has no construction or its layers cannot be
    /// obtained. Otherwise the Where is deferred, so aspect data is read per layer only while the
    /// result is enumerated, and again on every enumeration.
    /// </summary>
    private static IEnumerable<ConstructionLayerBase> PcmLayersFunc(DataContainerContext dataContainerContext)
    {
      var construction = dataContainerContext.GetLastDataContainer<ConstructionBase>();
      if (construction == null || !construction.TryGetLayers(out IEnumerable<ConstructionLayerBase> layers))
      {
        return Array.Empty<ConstructionLayerBase>();
      }
      return layers.Where(x => x.GetAspectData<HostPluginModule.ConstructionLayerData>(dataContainerContext.CalculationProcess).HasPhaseChangeMaterial);
    }

    /// <summary>
    /// Any stops at the first matching layer, so a construction whose first layer has PCM needs
    /// only one aspect lookup.
    /// </summary>
    private static bool PcmLayerTableIsVisible(DataContainerContext dataContainerContext) =>
      PcmLayersFunc(dataContainerContext).Any();


    public override Guid TypeId { get; } = Guid.Parse("61C4687D-620C-438C-970A-162492AD65EB");

    public override string Caption => Resources.PcmLayerDataCaption;

    public override CouplingSpecification CouplingSpecification { get; }

    /// <summary>
    /// Columns 0 to 2 are the enthalpy of fusion, then the lower and upper melting range
    /// temperatures. These property names must exist on the aspect definition's DataType.
    /// </summary>
    private CouplingSpecification AddConstructionLayerColumns()
    {
      var constructionLayerDataDefinition = _module.GetExternalDefinition<HostPluginModule.ConstructionLayerAspectDefinition>();
      var type = constructionLayerDataDefinition.DataType;
      Columns.Add(new TableColumn(constructionLayerDataDefinition, type.GetProperty(nameof(HostPluginModule.ConstructionLayerData.EnthalpyOfFusion)), 0));
      Columns.Add(new TableColumn(constructionLayerDataDefinition, type.GetProperty(nameof(HostPluginModule.ConstructionLayerData.MinimumTemperatureMeltingRange)), 1));
      Columns.Add(new TableColumn(constructionLayerDataDefinition, type.GetProperty(nameof(HostPluginModule.ConstructionLayerData.MaximumTemperatureMeltingRange)), 2));
      return constructionLayerDataDefinition.CouplingSpecification;
    }
  }
}
