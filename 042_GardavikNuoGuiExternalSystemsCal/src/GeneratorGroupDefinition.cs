/*
 * Describes the hidden group type for generators, which has no data-container coupling and is not
 * relevant for calculated state. GetOrCreateGeneratorGroup hands each request to a fresh converter
 * that resolves a generator's unique number through the unique-number set. ParseTag splits a
 * group's tag back into the generator and generation object ids.
 */
using System;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation {
    [Visible( false, false )]
    public class GeneratorGroupDefinition : GroupDefinitionBase {
        public override Guid TypeId { get; } = new Guid( "7ECF7E81-32DC-4778-A2AF-45DE907CFF4A" );

        public override string Caption => Resources.GeneratorGroupCaption;
        public override CouplingSpecification DataContainerCouplingSpecification => CouplingSpecificationFactory.CreateCouplingSpecification( CouplingLevel.None );
        public override bool CalculatedIsRelevant => false;

        public GroupBase GetOrCreateGeneratorGroup( ModuleBase module, int uniqueGeneratorNumber, UniqueNumbers uniqueNumbers, Guid generationGroupObjectId ) {
            return CreateConverter().GetOrCreateGroup( module, uniqueGeneratorNumber, uniqueNumbers, generationGroupObjectId );
        }

        /// <summary>
        /// Virtual, so a subclass can supply another converter. A new instance is made on every
        /// call, so no converter state carries over between requests.
        /// </summary>
        internal virtual UniqueObjectToGroupConverter<Generator> CreateConverter() {
            return new UniqueObjectToGroupConverter<Generator>( this, GetGenerator );
        }

        private static Generator GetGenerator( int uniqueNumber, IUniqueNumbers uniqueNumbers ) {
            return uniqueNumbers.GetGenerator( uniqueNumber );
        }

        /// <summary>
        /// Needs a tag that parses to at least two ids. For parsed ids [g, h, k] it returns (g, h)
        /// and ignores k; fewer than two ids fails on the index access.
        /// </summary>
        public static (Guid generatorObjectId, Guid generationObjectId) ParseTag( string tag ) {
            var ids = tag.ParseTag();
            return (ids[0], ids[1]);
        }
    }
}
