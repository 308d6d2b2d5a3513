using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.Presenters.Library.Annotations;
#pragma warning disable CS0618

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Top-level cluster: one section per year, each starting on a new page except the first.
    /// </summary>
    [Visible(false)]
    [RepeatClusterLayout(InsertPageBreak = true, InsertContainerPageBreak = true, SuppressFirstContainerPageBreak = true)]
    public class YearRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        public YearRepeatClusterDefinition([NotNull] ModuleBase module,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> yearsFunc,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> roomsFunc,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> ahusFunc)
            : base(yearsFunc)
        {
            if (module == null) throw new ArgumentNullException(nameof(module));
            // Coupling is per year group, so each year section gets its own data container.
            var year = module.GetOrCreateGroupDefinition<YearGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(year);

            var roomRepeatClusterDefinition = new YearRoomRepeatClusterDefinition(module, roomsFunc);
            var ahuRepeatClusterDefinition = new YearAhuRepeatClusterDefinition(module, ahusFunc);
            // Month groups are selected by matching their tag to the year that is the last
            // container on the path.
            var monthRepeatClusterDefinition = new MonthRepeatClusterDefinition(module, dataContainerContext =>
            {
                var monthGroupDefinition = module.GetOrCreateGroupDefinition<MonthGroupDefinition>();
                return module.Host.Groups
                    .Where(month => month.GroupDefinitionId == monthGroupDefinition.TypeId && 
                                MonthGroupDefinition.ParseTag(month.Tag) == dataContainerContext.GetLastDataContainer<GroupBase>().ObjectId &&
                                // workaround for issue #73622: Room results missing on the "Output for..." page.
                                //
                                // Only include months that have at least one day result.
                                // The result inclusion state of the RoomMonthsRepeatClusterDefinition may incorrectly remove months 
                                // that don't have any day result.
                                // Assuming that months are always block-cut between simulation processes (start and end dates
                                // of a simulation process confirm to that), we simply remove the month from the
                                // month repeat cluster output if there are no day results within that month.
                                module.Host.Groups
                                    .Where(x => x.GroupDefinitionId == module.GetOrCreateGroupDefinition<RoomDayGroupDefinition>().TypeId &&
                                        RoomDayGroupDefinition.ParseTag(x.Tag).Item1 == month.ObjectId)
                                    .Select(x => x.GetResultData<RoomDayData>(dataContainerContext.CalculationProcess))
                                    .Any(x => x != null));
            });

            // Order of the items sets the output order per year: room tables, then AHU tables,
            // then the month cluster.
            var layer = new ClusterLayer(ClusterLayerOrdering.Column);
            layer.Items.Add(new ClusterContent(roomRepeatClusterDefinition));
            layer.Items.Add(new ClusterContent(ahuRepeatClusterDefinition));
            layer.Items.Add(new ClusterContent(monthRepeatClusterDefinition));

            ClusterItem = layer;
            // Registers itself with the module; the sub-clusters created above are reached only
            // through this cluster, not registered on their own.
            module.ClusterDefinitions.Add(this);
        }

        public override Guid TypeId { get; } = new Guid("E3C5DA85-BA14-4202-A4C6-0E61A510CC92");
        public override string Caption => Properties.Resources.YearRepeatClusterCaption;
        
        public override CouplingSpecification CouplingSpecification { get; }
        
        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null; // no heading
            return false;
        }
    }
}
