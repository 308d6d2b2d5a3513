/*
 * Builds a hidden repeat cluster that repeats over the AHU groups returned by the caller's
 * function and shows, under each AHU, a table of that AHU's hourly result rows for the current
 * day. The constructor couples the cluster to the external AHU group definition. It then reuses or
 * creates the hour table definition. That table's row function takes the AHU from the last
 * container in the context path and the day from the entry just before it. It keeps only hour
 * groups whose tag carries both of their ids and that hold hourly result data for the running
 * calculation process.
 */
using System;
using System.Linq;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Elements.PluginHost;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(visible: false)]
    public class DayAhuRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        public DayAhuRepeatClusterDefinition([NotNull] ModuleBase module, Func<DataContainerContext, System.Collections.Generic.IEnumerable<GroupBase>> ahusFunc)
            : base(ahusFunc)
        {
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            var ahuGroupDefinition = module.GetExternalDefinition<AhuGroupDefinition>();

            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(ahuGroupDefinition);

            // The factory lambda runs only when no AhuHourTableDefinition is registered on the
            // module yet, so every cluster built from the same module shares one table definition
            // and its row function.
            var ahuHourTableDefinition = new ClusterContent(module.GetOrCreateTableDefinition<AhuHourTableDefinition>(() => new AhuHourTableDefinition(module, dataContainerContext =>
            {
                var ahuHourGroupDefinition = module.GetOrCreateGroupDefinition<AhuHourGroupDefinition>();

                var currentAhu = dataContainerContext.GetLastDataContainer<GroupBase>();

                var path = dataContainerContext.Path;
                // The day sits one level above the AHU in the path: for a path of five entries
                // ending in day and AHU, index 3 is the day.
                var currentDay = path.ElementAtOrDefault(path.Count - 2) as GroupBase;


                // The filter is lazy, so the group list, the tags and the result data are read
                // each time the rows are enumerated, not when the definition is built.
                return module.Host.Groups.Where(x => x.GroupDefinitionId == ahuHourGroupDefinition.TypeId).Where(x =>
                {
                    var tag = AhuHourGroupDefinition.ParseTag(x.Tag);
                    var dayId = currentDay.ObjectId;
                    var ahuId = currentAhu.ObjectId;

                    // ParseTag yields the day id first and the AHU id second, and a row is kept
                    // only when both ids match.
                    if (tag.Item1 != dayId || tag.Item2 != ahuId)
                    {
                        return false;
                    }

                    // Hour groups that have no AhuHourData for this calculation process are
                    // dropped, even when their tag matches.
                    return x.GetResultData<AhuHourData>(dataContainerContext.CalculationProcess) != null;
                });
            })));

            ClusterItem = ahuHourTableDefinition;
        }

        public override Guid TypeId => new Guid("EA17B89B-525C-41FB-A4E0-C3FD12C726E7");

        public override string Caption => Properties.Resources.DayAhuRepeatClusterCaption;

        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null;
            return false;
        }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
