/*
 * Defines hidden groups that stand for distribution nets in building simulation results. A
 * UniqueObjectToGroupConverter links each group to its DistributionNet through unique numbers, in
 * both directions. BuildingSimulation uses the group-to-net lookup to remove groups whose net is
 * gone from the project.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

using Gardavik.Plugin.HostModules;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible( false, true )]
    public class DistributionNetGroupDefinition : GroupDefinitionBase
    {
        public override string Caption
        {
            get
            {
                return Properties.Resources.Caption_BuildingSimulationDistributionNetGroups;
            }
        }

        public override CouplingSpecification DataContainerCouplingSpecification
        {
            get
            {
                return CouplingSpecificationFactory.CreateCouplingSpecification( CouplingLevel.None );
            }
        }

        /// <summary>
        /// Groups of this definition are never treated as relevant for calculation.
        /// </summary>
        public override bool CalculatedIsRelevant
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up the group for the net and generation group, creating it when none matches.
        /// </summary>
        public GroupBase GetOrCreateDistributionNetGroup( ModuleBase module,
            DistributionNet distributionNet,
            Guid generationGroupObjectId )
        {
            return CreateConverter().GetOrCreateGroup( module, distributionNet, generationGroupObjectId );
        }

        /// <summary>
        /// Builds a new converter on every call. Being internal and virtual lets a derived class
        /// supply another.
        /// </summary>
        internal virtual UniqueObjectToGroupConverter<DistributionNet> CreateConverter()
        {
            return new UniqueObjectToGroupConverter<DistributionNet>( this, GetDistributionNet );
        }

        public static DistributionNet GetDistributionNet( int uniqueNumber,
            IUniqueNumbers uniqueNumbers )
        {
            return uniqueNumbers.GetDistributionNet( uniqueNumber );
        }

        /// <summary>
        /// The tag must hold at least two Guids: the first is the object id and the second the
        /// generation group id. Indexing throws when there are fewer.
        /// </summary>
        public static ( Guid objectId, Guid generationGroupId ) ParseTag( string tag )
        {
            Guid[] parsedGuids = UniqueObjectExtensions.ParseTag( tag );

            return ( parsedGuids[0], parsedGuids[1] );
        }

        /// <summary>
        /// Returns only the first item of the converter's pair. BuildingSimulation treats a null
        /// result as a missing net and removes the group.
        /// </summary>
        public DistributionNet GetDistributionNet( GroupBase group, IEnumerable<DistributionNet> nets )
        {
            return CreateConverter().GetUniqueObject( group, nets ).Item1;
        }

        public override Guid TypeId { get; } = new Guid( "C92D012E-C6C6-47F8-B66E-066D1EEA9C96" );
    }
}
