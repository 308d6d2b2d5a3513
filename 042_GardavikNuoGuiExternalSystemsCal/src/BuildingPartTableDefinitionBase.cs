/*
 * Abstract base for building-part tables. It passes the row delegate and empty-table text on to
 * TableDefinitionBase and adds the shared ConstructionName column first. It also takes the table's
 * coupling specification from the host's building-part aspect definition. Derived tables add their
 * own columns afterwards, in their own constructors.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [IconAttribute(IconType = IconType.TableColumnIcons)]
    [VisibleAttribute(false)]
    public abstract class BuildingPartTableDefinitionBase : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        #region Constructors

        protected BuildingPartTableDefinitionBase(ModuleBase module, Func<DataContainerContext, IEnumerable<BuildingPartBase>> buildingPartsFunc, string emptyTableText)
            : base(buildingPartsFunc, false, emptyTableText)
        {
            _module = module;
            // One call both adds the column and yields the coupling specification, which can only
            // be set here because the property is get-only.
            CouplingSpecification = AddBuildingPartAspectColumns();
        }

        #endregion Constructors

        #region Public Properties

        public override CouplingSpecification CouplingSpecification { get; }

        #endregion Public Properties

        #region Private Methods

        private CouplingSpecification AddBuildingPartAspectColumns()
        {
            HostPluginModule.BuildingPartAspectDefinition hostPluginModuleDataDefinition = _module.GetExternalDefinition<HostPluginModule.BuildingPartAspectDefinition>();
            Type dataType = hostPluginModuleDataDefinition.DataType;

            // Order 0.0 puts this column before the derived tables' columns, which start at 1.0.
            Columns.Add(new TableColumn(hostPluginModuleDataDefinition, dataType.GetProperty("ConstructionName"), 0.0));

            return hostPluginModuleDataDefinition.CouplingSpecification;
        }

        #endregion Private Methods
    }
}
