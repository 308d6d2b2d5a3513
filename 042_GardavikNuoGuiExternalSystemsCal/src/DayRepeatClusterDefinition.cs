/*
 * Builds a hidden repeat cluster that repeats over the days returned by the caller's function and
 * couples to the day group definition. Under each day it stacks two nested repeat clusters in one
 * column layer. The first repeats over host rooms that pass CalculatedResolved for the module. The
 * second repeats over host AHU groups that have non-null AHU result data for the current
 * calculation process. The nested clusters rely on the day container sitting directly above each
 * room or AHU in the context path. They use it to select that day's hourly rows.
 */
using System;
using System.Linq;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(visible: false)]
    public class DayRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        public DayRepeatClusterDefinition([NotNull] ModuleBase module, Func<DataContainerContext, System.Collections.Generic.IEnumerable<DataContainerBase>> daysFunc)
            : base(daysFunc)
        {
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            var dayDefinition = module.GetOrCreateGroupDefinition<DayGroupDefinition>();

            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(dayDefinition);

            var roomHourRepeatClusterDefinition = new DayRoomRepeatClusterDefinition(module,
                dataContainerContext => module.Host.Rooms.Where(x => x.CalculatedResolved(module)));

            var ahuHourRepeatClusterDefinition = new DayAhuRepeatClusterDefinition(module,
                dataContainerContext =>
                {
                    // The direct cast throws InvalidCastException if the context carries a
                    // calculation process of another type.
                    var calculationProcess = (CalculationProcess)dataContainerContext.CalculationProcess;
                    var definition = module.GetExternalDefinition<AhuGroupDefinition>();
                    // The results definition is created only on first use and reused after that,
                    // so each call inside this lambda gets the same registered instance.
                    var resultDefinition = module.GetOrCreateResultDefinition(() => new AhuResultsDefinition(module));

                    return module.Host.Groups.Where(x => x.GroupDefinitionId == definition.TypeId).Where(x =>
                    {
                        // An AHU counts only when the lookup succeeds and also yields non-null
                        // data, so AHUs that have not been calculated produce no section.
                        var result =
                            x.TryGetResultData(resultDefinition, calculationProcess, out var data) &&
                            data != null;

                        return result;
                    });
                });

            // The room section comes before the AHU section, in the
            // order of the Add calls.
            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Column);
            {
                clusterLayer.Items.Add(new ClusterContent(roomHourRepeatClusterDefinition));
                clusterLayer.Items.Add(new ClusterContent(ahuHourRepeatClusterDefinition));
            }

            // Replacing a single content item with the layer makes each day render both nested
            // clusters, not one table.
            ClusterItem = clusterLayer;
        }

        public override Guid TypeId => new Guid("1F255D38-C17A-4957-BF0E-817C60D27B5F");

        public override string Caption => Properties.Resources.DayRepeatClusterCaption;

        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null;
            return false;
        }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
