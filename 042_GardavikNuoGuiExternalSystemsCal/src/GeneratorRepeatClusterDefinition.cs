/*
 * Describes a hidden repeated cluster that runs once per generator container returned by the
 * caller's function. Each repetition shows the generator value list, obtained from the module
 * through its GetOrCreate factory. The cluster couples through the module's
 * GeneratorGroupDefinition. No heading is produced for a single generator container.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation {
    [Visible(false)]
    public class GeneratorRepeatClusterDefinition : RepeatClusterDefinitionBase {
        public override Guid TypeId { get; } = new Guid( "0DD23018-FA9E-42E2-9328-51D90E3704B1" );

        public GeneratorRepeatClusterDefinition( [NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> generatorsFunc ) :
            base( generatorsFunc ) {
            // The null check comes before any use of module, so a null argument fails with
            // ArgumentNullException rather than inside the lookups below.
            if( module == null ) {
                throw new ArgumentNullException( nameof( module ) );
            }
            var groupDefinition = module.GetOrCreateGroupDefinition<GeneratorGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification( groupDefinition );

            var valueListDefinition = module.GetOrCreateTableDefinition( () => new GeneratorValueListDefinition( module ) );
            var valueListClusterContent = new ClusterContent( valueListDefinition );

            ClusterItem = valueListClusterContent;
        }

        public override string Caption => Resources.GeneratorsCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        public override bool TryGetDataContainerHeadingDefinition( out FormattedTextDefinitionBase definition ) {
            definition = null;
            return false;
        }
    }
}
