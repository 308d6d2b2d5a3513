/*
 * Defines a cluster, marked Visible(false) and set to insert a page break, that stacks an
 * infiltration table and four sub-clusters in one column. The sub-clusters cover openable windows,
 * mechanical ventilation, mechanical unbalance and interzonal flows. The rooms function goes to
 * the table and the first two sub-clusters, while the unbalance and interzonal clusters receive
 * only the module.
 */
using System;
using System.Collections.Generic;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Layout(InsertPageBreak = true)]
    [Visible(false)]
    public class VentilationClusterDefinition : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("D86FC9C1-6A67-4D4A-8605-7F767682EB42");

        public VentilationClusterDefinition([NotNull] ModuleBase module,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> roomsFunc)
        {
            // A null module is rejected before any definition is built from it.
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }
            // The table is requested through the module's GetOrCreateTableDefinition with a
            // factory that captures roomsFunc, while the four clusters below are constructed anew
            // every time this constructor runs.
            var infiltrationTableDefinition = module.GetOrCreateTableDefinition<InfiltrationTableDefinition>(() => new InfiltrationTableDefinition(module, roomsFunc));
            var ventilationOpenableWindowsClusterDefinition = new VentilationOpenableWindowsClusterDefinition(module, roomsFunc);
            var mechanicalVentilationClusterDefinition = new MechanicalVentilationClusterDefinition(module, roomsFunc);
            var mechanicalUnbalanceClusterDefinition = new MechanicalUnbalanceClusterDefinition(module);
            var interzonalFlowsClusterDefinition = new InterzonalFlowsClusterDefinition(module);

            // Items keep the order in which they are added: infiltration first, interzonal flows
            // last.
            var layer = new ClusterLayer(ClusterLayerOrdering.Column);
            layer.Items.Add(new ClusterContent(infiltrationTableDefinition));
            layer.Items.Add(new ClusterContent(ventilationOpenableWindowsClusterDefinition));
            layer.Items.Add(new ClusterContent(mechanicalVentilationClusterDefinition));
            layer.Items.Add(new ClusterContent(mechanicalUnbalanceClusterDefinition));
            layer.Items.Add(new ClusterContent(interzonalFlowsClusterDefinition));
            ClusterItem = layer;
        }

        public override string Caption
        {
            get { return Resources.VentilationClusterCaption; }
        }
    }
}
