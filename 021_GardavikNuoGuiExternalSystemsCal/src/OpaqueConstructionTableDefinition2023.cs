/*
 * Table of opaque constructions with three columns from the module's external construction aspect
 * definition: construction type, Rc value and heating in the construction. Rows come from the
 * function passed in; the construction cluster passes one already limited to non-window
 * constructions, so this class does no filtering of its own. The table's coupling specification is
 * the aspect definition's.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation;

/// <summary>
/// Definition of a construction table for non-transparent constructions.
/// </summary>
[Icon(IconType = IconType.None)]
[Visible(false)]
[TableLayout(UseShortColumnHeaders = true,
    ContainerNameColumnWidth = 12.0,
    ContainerNameColumnWidthUnit = TypographyWidthUnit.Centimeter,
    SuppressReferences = true)]
public class OpaqueConstructionTableDefinition2023 : TableDefinitionBase
{
    private readonly HeatLossCalculationModule _module;

    public override Guid TypeId { get; } = new("DAC49636-A851-46C8-91BA-DA2B48ACDD0F");

    public override string Caption => Resources.HeatLossCalculation_OpaqueConstructions;

    public override CouplingSpecification CouplingSpecification { get; }

    public OpaqueConstructionTableDefinition2023(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<ConstructionBase>> constructionsFunc)
        : base(constructionsFunc, false)
    {
        // Assigned before AddConstructionAspectColumns, which reads it.
        _module = module;
        CouplingSpecification = AddConstructionAspectColumns();
    }

    /// <summary>
    /// Adds the construction aspect columns.
    /// </summary>
    private CouplingSpecification AddConstructionAspectColumns()
    {
        // Resolved once, when the table is constructed, so the module has to provide this
        // definition by then.
        var aspectDefinition = _module.GetExternalDefinition<ConstructionAspectDefinition>();
        var aspectType = aspectDefinition.DataType;

        // Property names are matched as strings, and values 0.0 to 2.0 fix their order.
        Columns.Add(new TableColumn(aspectDefinition, aspectType.GetProperty("ConstructionType"), 0.0));
        Columns.Add(new TableColumn(aspectDefinition, aspectType.GetProperty("RcValue"), 1.0));
        Columns.Add(new TableColumn(aspectDefinition, aspectType.GetProperty("HeatingInConstruction"), 2.0));

        return aspectDefinition.CouplingSpecification;
    }
}
