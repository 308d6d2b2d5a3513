/*
 * Defines a hidden table whose rows are the layers of the innermost construction in the current
 * data-container context, and whose columns are six properties of the construction-layer aspect.
 * The constructor hands the static row function to the base class. It then builds the columns and
 * takes the coupling specification from the same aspect definition, so the columns and the
 * coupling always come from one source.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;
using Resources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [Icon(IconType = IconType.None)]
    [TableLayout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true, ContainerNameColumnWidth = 4.5, ContainerNameColumnWidthUnit = TypographyWidthUnit.Centimeters)]
    public class ConstructionLayerTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public ConstructionLayerTableDefinition(ModuleBase module)
            : base(ConstructionLayersFunc, true)
        {
            // This must be assigned before AddConstructionLayerColumns runs, because that method
            // reads _module to fetch the aspect definition.
            _module = module;

            CouplingSpecification = AddConstructionLayerColumns();
        }

        private static IEnumerable<ConstructionLayerBase> ConstructionLayersFunc(DataContainerContext dataContainerContext)
        {
            var construction = dataContainerContext.GetLastDataContainer<ConstructionBase>();
            // The null-conditional together with ?? false treats a missing construction and a
            // failed TryGetLayers the same way: both give an empty array, so the table gets no
            // rows instead of null.
            return construction?.TryGetLayers(out var layers) ?? false
                ? layers
                : Array.Empty<ConstructionLayerBase>();
        }

        public override Guid TypeId => new Guid("D1129BCE-D58C-4F3E-9626-F8669C6C233C");

        public override string Caption => Resources.ConstructionLayerDataCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddConstructionLayerColumns()
        {
            var definition = _module.GetExternalDefinition<ConstructionLayerAspectDefinition>();
            var type = definition.DataType;
            // Properties are found by name through reflection, so renaming one on the aspect's
            // data type needs the matching string changed here. Type.GetProperty yields null for
            // an unknown name.
            Columns.Add(new TableColumn(definition, type.GetProperty("IsAirGap"), 0.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("Thickness"), 1.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("HeatResistance"), 2.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("HeatConductivity"), 3.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("SpecificMass"), 4.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("SpecificHeat"), 5.0));
            return definition.CouplingSpecification;
        }
    }
}
