/*
 * Defines a repeat cluster, marked Visible(false), over the month groups from monthsFunc, coupled
 * through the module's MonthGroupDefinition. For each month it places a room cluster, an AHU
 * cluster and a day cluster in one column-ordered layer. Each of these is fed by a lambda that
 * queries module.Host. Rooms are filtered by CalculatedResolved, and AHU groups by having
 * AhuResultsDefinition data in the current process. Day groups are filtered by belonging to the
 * current month and having at least one room-hour result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class MonthRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        public override Guid TypeId
        {
            get { return new Guid("89DAABC6-862E-445D-B214-D317A7D2BC7D"); }
        }

        public override string Caption
        {
            get { return Resources.MonthRepeatClusterCaption; }
        }

        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null;
            return false;
        }

        public MonthRepeatClusterDefinition([NotNull] ModuleBase module,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> monthsFunc)
            : base(monthsFunc)
        {
            // A null module is rejected before the lambdas below capture it.
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            var monthGroupDefinition = module.GetOrCreateGroupDefinition<MonthGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(monthGroupDefinition);

            // The context argument is unused, so the room list is the same for every month: all
            // host rooms resolved for this module.
            var monthRoomClusterDefinition = new MonthRoomRepeatClusterDefinition(module, dataContainerContext => module.Host.Rooms.Where(x => x.CalculatedResolved(module)));

            var monthAhuClusterDefinition = new MonthAhuRepeatClusterDefinition(module, _ =>
            {
                // The direct cast throws InvalidCastException if the context carries a process of
                // another type.
                var process = (CalculationProcess)_.CalculationProcess;
                var ahuGroupDefinition =
                    module.GetExternalDefinition<AhuGroupDefinition>();
                var ahuResultsDefinition = module.GetOrCreateResultDefinition<AhuResultsDefinition>(()=>new AhuResultsDefinition(module));
                return module.Host.Groups.Where(x => x.GroupDefinitionId == ahuGroupDefinition.TypeId)
                    .Where(x =>
                    {
                        object obj;
                        // An AHU counts only when the lookup succeeds and also yields a non-null
                        // object; a successful lookup that returns null is still skipped.
                        return x.TryGetResultData(ahuResultsDefinition, process, out obj) && obj != null;
                    });
            });

            var dayRepeatClusterDefinition = new DayRepeatClusterDefinition(module, dataContainerContext =>
             {
                 var dayGroupDefinition = module.GetOrCreateGroupDefinition<DayGroupDefinition>();
                 // The last container on the path is the current month, so a day group is kept
                 // when its tag parses to that month's ObjectId and AnyRoomHourData finds data for
                 // it; MonthAhuRepeatClusterDefinition relies on the same month-before-AHU path.
                 return module.Host.Groups.Where(x => x.GroupDefinitionId == dayGroupDefinition.TypeId && 
                                                      DayGroupDefinition.ParseTag(x.Tag) == dataContainerContext.GetLastDataContainer<GroupBase>().ObjectId &&
                                                      AnyRoomHourData(module, dataContainerContext, x));
             });

            var layer = new ClusterLayer(ClusterLayerOrdering.Column);
            layer.Items.Add(new ClusterContent(monthRoomClusterDefinition));
            layer.Items.Add(new ClusterContent(monthAhuClusterDefinition));
            layer.Items.Add(new ClusterContent(dayRepeatClusterDefinition));
            ClusterItem = layer;
        }

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Scans room-hour groups whose tag's first value is the day's ObjectId and stops at the
        /// first with non-null RoomHourData; with no such group, or none with data, it returns
        /// false.
        /// </summary>
        private static bool AnyRoomHourData(ModuleBase module, DataContainerContext dataContainerContext, GroupBase day)
        {
            var roomHourGroupDefinition = module.GetOrCreateGroupDefinition<RoomHourGroupDefinition>();
            return module.Host.Groups
                .Where(x => x.GroupDefinitionId == roomHourGroupDefinition.TypeId && RoomHourGroupDefinition.ParseTag(x.Tag).Item1 == day.ObjectId)
                .Select(x => x.GetResultData<RoomHourData>(dataContainerContext.CalculationProcess))
                .Any(x => x != null);
        }
    }
}
