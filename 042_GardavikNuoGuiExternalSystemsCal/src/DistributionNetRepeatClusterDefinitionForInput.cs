/*
 * Describes a hidden repeated cluster that runs once per distribution-net container supplied by
 * the caller's function and, inside each repetition, shows a table of temperature curve points.
 * The constructor takes its coupling from the module's DistributionNetGroupDefinition and then
 * builds the table with a row source that picks only the curve-point groups belonging to the net
 * being repeated. No heading is produced for a single net container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation {
    [Layout(InsertPageBreak = true)]
    [Visible(false)]
    public class DistributionNetRepeatClusterDefinitionForInput : RepeatClusterDefinitionBase {
        public DistributionNetRepeatClusterDefinitionForInput( [NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> distributionNetsFunc ) :
            base( distributionNetsFunc ) {
            if( module == null ) {
                throw new ArgumentNullException( nameof( module ) );
            }
            var groupDefinition = module.GetOrCreateGroupDefinition<DistributionNetGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification( groupDefinition );

            // The row source is evaluated for each context. It keeps host groups of the
            // curve-point group type whose parsed tag equals the ObjectId of the last GroupBase in
            // the context, which is the current net. Those groups must also carry
            // NetTemperatureCurvePointData for the context's calculation process. A group whose
            // TryGetResultData succeeds but yields null is still dropped.
            var netTemperatureTableDefinition = module.GetOrCreateTableDefinition( () =>
                new NetTemperatureCurvePointTableDefinition( module, dataContainerContext => {
                    var process = dataContainerContext.CalculationProcess;
                    var temperatureCurvePointGroupDefinition = module.GetOrCreateGroupDefinition<NetTemperatureCurvePointGroupDefinition>();
                    return module.Host.Groups
                        .Where( x => x.GroupDefinitionId == temperatureCurvePointGroupDefinition.TypeId )
                        .Where( x => NetTemperatureCurvePointGroupDefinition.ParseTag( x.Tag ) == dataContainerContext.GetLastDataContainer<GroupBase>().ObjectId )
                        .Where( x => x.TryGetResultData( process, out NetTemperatureCurvePointData resultData ) && resultData != null );
                } ) );
            ClusterItem = new ClusterContent( netTemperatureTableDefinition );
        }

        public override Guid TypeId => new Guid( "195FE0A0-52DF-4773-8AC6-57035872F777" );
        public override string Caption => Resources.DistributionCaption;
        public override CouplingSpecification CouplingSpecification { get; }

        public override bool TryGetDataContainerHeadingDefinition( out FormattedTextDefinitionBase definition ) {
            definition = null;
            return false;
        }
    }
}
