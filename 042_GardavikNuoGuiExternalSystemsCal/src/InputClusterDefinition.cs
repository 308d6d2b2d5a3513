/*
 * Assembles the top-level input cluster from eight child definitions, each fed by one of the
 * caller's selector functions, and places them in a single layer. roomsFunc feeds four of the
 * children and ahusFunc feeds two (the Ahu cluster and the schedules), so those selectors must
 * suit more than one consumer. The children are added to the layer in a fixed sequence, so
 * reordering the Add calls changes their order in Items.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation {
    [Layout(InsertPageBreak = true)]
    [Visible(false)]
    public class InputClusterDefinition : ClusterDefinitionBase {
        public override Guid TypeId { get; } = new Guid( "40C5C5C1-CFAD-49BB-93EE-332A5A2DF589" );

        public InputClusterDefinition( [NotNull] ModuleBase module,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> generationsFunc,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> distributionNetsFunc,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> ahusFunc,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> pvPanelsFunc,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> roomsFunc ) {
            // Checked first because every child constructor below receives module.
            if( module == null ) {
                throw new ArgumentNullException( nameof( module ) );
            }
            var generationRepeatClusterDefinition = new GenerationRepeatClusterDefinition( module, generationsFunc );
            var distributionNetRepeatClusterDefinition = new DistributionNetRepeatClusterDefinitionForInput( module, distributionNetsFunc );
            var ahuRepeatClusterDefinition = new AhuRepeatClusterDefinitionForInput( module, ahusFunc );
            var pvPanelTableDefinition = new PvPanelTableDefinition( module, pvPanelsFunc );
            var roomRepeatClusterDefinition = new RoomRepeatClusterDefinitionForEmissionInput( module, roomsFunc );
            // Only the ventilation cluster is obtained through a module GetOrCreate call. The
            // other seven children are constructed directly each time this definition is built.
            var ventilationTableDefinition = module.GetOrCreateClusterDefinition( () => new VentilationClusterDefinition( module, roomsFunc ) );
            var roomRepeatClusterDefinitionForIhgInput = new RoomRepeatClusterDefinitionForIhgInput( module, roomsFunc );
            var schedulesTableDefinition = new SchedulesClusterDefinition( module, roomsFunc, ahusFunc );

            // The layer is created with Column ordering and then becomes ClusterItem, the single
            // root content of this cluster.
            var clusterLayer = new ClusterLayer( ClusterLayerOrdering.Column );
            clusterLayer.Items.Add( new ClusterContent( generationRepeatClusterDefinition ) );
            clusterLayer.Items.Add( new ClusterContent( distributionNetRepeatClusterDefinition ) );
            clusterLayer.Items.Add( new ClusterContent( ahuRepeatClusterDefinition ) );
            clusterLayer.Items.Add( new ClusterContent( pvPanelTableDefinition ) );
            clusterLayer.Items.Add( new ClusterContent( roomRepeatClusterDefinition ) );
            clusterLayer.Items.Add( new ClusterContent( ventilationTableDefinition ) );
            clusterLayer.Items.Add( new ClusterContent( roomRepeatClusterDefinitionForIhgInput ) );
            clusterLayer.Items.Add( new ClusterContent( schedulesTableDefinition ) );
            ClusterItem = clusterLayer;
        }

        public override string Caption => Resources.InputClusterCaption;
    }
}
