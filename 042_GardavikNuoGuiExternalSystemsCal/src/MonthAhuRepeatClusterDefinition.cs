/*
 * Defines a repeat cluster, marked Visible(false), that repeats over the AHU groups supplied by
 * ahusFunc and shows an AhuDayTableDefinition for each one. Its coupling specification comes from
 * the external AhuGroupDefinition. The table's row function reads the AHU and its month from the
 * current container path. It keeps only AHU-day groups whose tag names that month and that AHU and
 * that carry AhuDayData for the running calculation process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class MonthAhuRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        public MonthAhuRepeatClusterDefinition([NotNull] ModuleBase module,
            Func<DataContainerContext, IEnumerable<GroupBase>> ahusFunc)
            : base(ahusFunc)
        {
            // A null module is rejected before anything below captures it.
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            var ahuGroupDefinition = module.GetExternalDefinition<AhuGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(ahuGroupDefinition);
            var clusterContent = new ClusterContent(definition: module.GetOrCreateTableDefinition<AhuDayTableDefinition>(() =>
                        new AhuDayTableDefinition(
                            module,
                            dataContainerContext =>
                            {
                                var ahuDayGroupDefinition = module.GetOrCreateGroupDefinition<AhuDayGroupDefinition>();
                                // The path must end with the AHU and hold its month group directly
                                // before it; with fewer than two entries, or a non-GroupBase in
                                // that slot, month is null.
                                var ahu = dataContainerContext.GetLastDataContainer<GroupBase>();
                                var month =
                                    dataContainerContext.Path.ElementAtOrDefault(
                                            dataContainerContext.Path.Count - 2) as
                                        GroupBase;

                                return module.Host.Groups.Where(x =>
                                {
                                    // Groups of any other definition are rejected before their
                                    // tags are parsed, so ParseTag only sees AHU-day tags.
                                    if (x.GroupDefinitionId != ahuDayGroupDefinition.TypeId) return false;
                                    var (monthTag, ahuTag) = AhuDayGroupDefinition.ParseTag(x.Tag);

                                    var monthObjectId = month.ObjectId;
                                    var ahuObjectId = ahu.ObjectId;

                                    // Example: with month M and AHU A on the path, a group tagged
                                    // (M, A) is kept only if it has AhuDayData for this
                                    // calculation process, while a group tagged (M, B) is dropped.
                                    return monthTag == monthObjectId && ahuTag == ahuObjectId &&
                                           x.GetResultData<AhuDayData>(dataContainerContext.CalculationProcess) != null;
                                });
                            })
                        )
            );
            ClusterItem = clusterContent;
        }

        public override Guid TypeId
        {
            get { return new Guid("8472A0C6-43F5-4E28-A955-E4E8D5A9881C"); }
        }

        public override string Caption
        {
            get { return Resources.MonthAhuRepeatClusterCaption; }
        }

        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null;
            return false;
        }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
