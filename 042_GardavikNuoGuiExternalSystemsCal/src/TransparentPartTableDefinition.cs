/*
 * Defines a room's window table, which lists blind settings. The base class adds ConstructionName
 * at order 0.0. This constructor then adds blinds position, control type and the day and night
 * switch levels at orders 1.0 to 4.0. When the row delegate yields nothing, the WindowsAbsent
 * resource text is shown instead.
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
    /// <summary>
    /// Unlike BuildingPartTableDefinition, caption and visibility change are not suppressed here.
    /// </summary>
    [TableLayoutAttribute(SuppressPositionChange = true, SuppressContainerColumns = true, UseShortColumnHeaders = true)]
    public class TransparentPartTableDefinition : BuildingPartTableDefinitionBase
    {
        private readonly ModuleBase _module;

        public TransparentPartTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<BuildingPartBase>> buildingPartsFunc) : base(module, buildingPartsFunc, Properties.Resources.WindowsAbsent)
        {
            _module = module;
            // Runs after _module is assigned and after the base has added its column, so these
            // columns follow ConstructionName.
            AddBuildingPartAspectColumns();
        }

        public override Guid TypeId { get; } = new Guid("B7406EE7-62CE-41D6-835D-141674718B38");

        public override string Caption => Properties.Resources.BlindsCaption;

        private void AddBuildingPartAspectColumns()
        {
            HostPluginModule.BuildingPartAspectDefinition buildingPartAspectDefinition = _module.GetExternalDefinition<HostPluginModule.BuildingPartAspectDefinition>();
            Type dataType = buildingPartAspectDefinition.DataType;

            // Names must match public properties of the aspect data type exactly, since
            // Type.GetProperty returns null otherwise.
            Columns.Add(new TableColumn(buildingPartAspectDefinition, dataType.GetProperty("BlindsPosition"), 1.0));
            Columns.Add(new TableColumn(buildingPartAspectDefinition, dataType.GetProperty("BlindsControlType"), 2.0));
            Columns.Add(new TableColumn(buildingPartAspectDefinition, dataType.GetProperty("BlindsSwitchLevelDay"), 3.0));
            Columns.Add(new TableColumn(buildingPartAspectDefinition, dataType.GetProperty("BlindsSwitchLevelNight"), 4.0));
        }
    }
}
