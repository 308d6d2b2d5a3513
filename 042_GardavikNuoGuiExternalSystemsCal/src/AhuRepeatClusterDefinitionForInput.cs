/*
 * Builds a hidden report cluster that repeats, for each container the supplied function returns,
 * an air-handling value list followed by a table of temperature curve points, stacked in one
 * column. The constructor takes its coupling from the module's external AHU group definition and
 * gets both table definitions through the module's get-or-create calls. The curve-point table
 * receives a filter that runs later, once per container. No per-container heading is offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using AhuGroupDefinition = Gardavik.Elements.PluginHost.HostPluginModule.AhuGroupDefinition;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [Layout(InsertPageBreak = true)]
    public class AhuRepeatClusterDefinitionForInput : RepeatClusterDefinitionBase
    {
        public override Guid TypeId => new Guid("D9E252E1-6C6E-4CD9-9773-E07D16AF6126");

        public AhuRepeatClusterDefinitionForInput([NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> ahusFunc) : base(ahusFunc)
        {
            // Checked here because the lambdas below capture module and are only run later, so a
            // null would otherwise fail far from this call.
            if (module == null) throw new ArgumentNullException(nameof(module));
            var ahuGroupDefinition = module.GetExternalDefinition<AhuGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(ahuGroupDefinition);

            var ahuValueListDefinition = module.GetOrCreateTableDefinition(() => new AhuValueListDefinition(module));

            // Keeps host groups of the curve-point group definition whose parsed tag equals the
            // current group's ObjectId and which hold non-null curve-point result data for the
            // current calculation process. For example, a group tagged for another AHU is dropped
            // by the second Where.
            var ahuTemperatureCurvePointTableDefinition = module.GetOrCreateTableDefinition(() => new AhuTemperatureCurvePointTableDefinition(module, (dataContainerContext) =>
            {
                var process = dataContainerContext.CalculationProcess;
                var temperatureCurvePointGroupDefinition = module.GetOrCreateGroupDefinition<AhuTemperatureCurvePointGroupDefinition>();
                return module.Host.Groups
                    .Where(x =>
                        x.GroupDefinitionId == temperatureCurvePointGroupDefinition.TypeId)
                    .Where(x => AhuTemperatureCurvePointGroupDefinition.ParseTag(x.Tag) ==
                                dataContainerContext.GetLastDataContainer<GroupBase>().ObjectId)
                    .Where(x => x.TryGetResultData<AhuTemperatureCurvePointData>(process, out var data) &&
                                data != null);
            }));

            // Column ordering with the value list added before the curve table places the list
            // above the table.
            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Column);
            clusterLayer.Items.Add(new ClusterContent(ahuValueListDefinition));
            clusterLayer.Items.Add(new ClusterContent(ahuTemperatureCurvePointTableDefinition));
            ClusterItem = clusterLayer;
        }
        

        public override string Caption => Properties.Resources.AirHandlingCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Returning false with a null definition means containers get no heading text.
        /// </summary>
        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null;
            return false;
        }

        
    }
}
