/*
 * Defines the table of all building parts of a room, with columns read from the host's
 * building-part aspect data type. The base constructor runs first and adds ConstructionName at
 * order 0.0. This constructor then adds seven more columns ordered 1.0 to 7.0, so the construction
 * name leads. Rows come from the delegate passed in, and null is passed as the empty-table text.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using LayoutAttribute = Gardavik.ComponentModel.DataAnnotations.LayoutAttribute;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [TableLayoutAttribute(SuppressCaption = true, SuppressPositionChange = true, SuppressVisibilityChange = true, SuppressContainerColumns = true, UseShortColumnHeaders = true)]
    public class BuildingPartTableDefinition : BuildingPartTableDefinitionBase
    {
        /// <summary>
        /// The base class's field is private, so this class keeps its own reference for its column
        /// method.
        /// </summary>
        private readonly ModuleBase _module;
        public BuildingPartTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<BuildingPartBase>> buildingPartsFunc) : base(module, buildingPartsFunc, null)
        {
            _module = module;
            // Must run after _module is assigned, because it reads the module to resolve the
            // aspect definition.
            AddBuildingPartAspectColumns();
        }

        public override Guid TypeId { get; } = new Guid("6C0AAF30-9636-40AA-9D3B-6D05DD1B0E1D");

        public override string Caption => Properties.Resources.BuildingPartsCaption;

        /// <summary>
        /// Private and separate from the base method of the same name: it does not replace it, and
        /// both run.
        /// </summary>
        private void AddBuildingPartAspectColumns()
        {
            HostPluginModule.BuildingPartAspectDefinition buildingPartAspectDefinition = _module.GetExternalDefinition<HostPluginModule.BuildingPartAspectDefinition>();
            Type dataType = buildingPartAspectDefinition.DataType;
            
            // Names must match public properties of the aspect data type exactly, since
            // Type.GetProperty returns null for an unknown name. The third argument sets the
            // column order.
            Columns.Add(new TableColumn(buildingPartAspectDefinition, dataType.GetProperty("BuildingPartType"), 1.0));
            Columns.Add(new TableColumn(buildingPartAspectDefinition, dataType.GetProperty("BoundaryConditionType"), 2.0));
            Columns.Add(new TableColumn(buildingPartAspectDefinition, dataType.GetProperty("AdjacentTemperature"), 3.0));
            Columns.Add(new TableColumn(buildingPartAspectDefinition, dataType.GetProperty("Orientation"), 4.0));
            Columns.Add(new TableColumn(buildingPartAspectDefinition, dataType.GetProperty("Slope"), 5.0));
            Columns.Add(new TableColumn(buildingPartAspectDefinition, dataType.GetProperty("Area"), 6.0));
            Columns.Add(new TableColumn(buildingPartAspectDefinition, dataType.GetProperty("FrameArea"), 7.0));
        }
    }
}
