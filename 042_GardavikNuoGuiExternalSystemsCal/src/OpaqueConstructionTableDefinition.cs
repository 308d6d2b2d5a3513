/*
 * Defines a hidden table of opaque constructions with short column headers, whose rows come from a
 * function the caller supplies. The constructor stores the module, then reads the construction
 * aspect definition from it to add seven columns and to take the coupling specification. For that
 * reason _module has to be set first.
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
    [TableLayout(UseShortColumnHeaders = true, ContainerNameColumnWidth = 4.5, ContainerNameColumnWidthUnit = TypographyWidthUnit.Centimeters)]
    public class OpaqueConstructionTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        /// <summary>
        /// constructionsFunc goes straight to the base class unchanged, and this class does no
        /// filtering of its own, so which constructions appear depends entirely on the caller.
        /// </summary>
        public OpaqueConstructionTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<ConstructionBase>> constructionsFunc)
            : base(constructionsFunc, false)
        {
            _module = module;

            CouplingSpecification = AddConstructionAspectColumns();
        }

        public override Guid TypeId => new Guid("79211ECF-C902-403E-9B11-266F8A1AEC9D");

        public override string Caption => Resources.OpaqueConstructionsCaption;

        private CouplingSpecification AddConstructionAspectColumns()
        {
            var definition = _module.GetExternalDefinition<ConstructionAspectDefinition>();
            var type = definition.DataType;
            // Column property names are looked up by string on the aspect's data type. Each must
            // match a property there, or Type.GetProperty returns null.
            Columns.Add(new TableColumn(definition, type.GetProperty("ConstructionType"), 0.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("IsLayered"), 1.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("Thickness"), 2.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("RcValue"), 3.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("UValueDoorPanel"), 4.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("ThermalMass"), 5.0));
            Columns.Add(new TableColumn(definition, type.GetProperty("ThermalActive"), 6.0));
            return definition.CouplingSpecification;
        }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
