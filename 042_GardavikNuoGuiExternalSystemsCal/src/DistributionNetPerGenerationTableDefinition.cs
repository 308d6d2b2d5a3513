/*
 * Builds a hidden table with one row for each distribution net that the caller's row function
 * supplies. Its single column shows each net's distribution type. The constructor gets or creates
 * the distribution net group definition and a distribution net aspect definition built on it. It
 * binds the column to the aspect data type's Type property and takes the aspect's coupling
 * specification as the table's own.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.None), Visible(false)]
    public class DistributionNetPerGenerationTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public DistributionNetPerGenerationTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> distributionNetsFunc)
            : base(distributionNetsFunc, false)
        {
            _module = module;
            // _module must be set first because AddDistributionNetColumns reads it.
            CouplingSpecification = AddDistributionNetColumns();
        }

        public override Guid TypeId => new Guid("72549E28-8CD6-42E4-B981-1332CD1DCB91");

        public override string Caption => Properties.Resources.DistributionNetsCaption;
        
        private CouplingSpecification AddDistributionNetColumns()
        {
            // resolve requirements
            var distributionNetGroupDefinition = _module.GetOrCreateGroupDefinition<DistributionNetGroupDefinition>();

            var definition = _module.GetOrCreateAspectDefinition(() => new DistributionNetAspectDefinition(distributionNetGroupDefinition));

            var type = definition.DataType;
            // This is the only column, at position 0. It is bound by the name of
            // DistributionNetData.Type, so the aspect's DataType must expose a property with that
            // name, otherwise GetProperty returns null.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(DistributionNetData.Type)), 0));

            return definition.CouplingSpecification;
        }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
