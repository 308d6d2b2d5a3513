/*
 * Sets up the reverberation plugin when the host initializes it: aspects, two result definitions,
 * a calculation, two report tables over those results, a cluster holding both tables and a chart
 * report. The calculation and both tables share one room query. That query re-reads Host.Rooms on
 * each call and keeps only the rooms that CalculatedResolved accepts. The check needs the building
 * group definition that the module declares as required: a room passes only if it is calculated
 * and so is the building group that contains it. CalculationDefinition stays null until Init has
 * run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using HostBuildingModule = Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.Plugin.ReverberationTime.Properties;
using Gardavik.Plugin.ReverberationTime.Reports;

namespace Gardavik.Plugin.ReverberationTime
{
    [Guid("3BFC2331-9B9D-4B38-80E9-AF32AB1A70F0")]
    [TypeName(Name = "ReverberationTimePlugin", ResourceType = typeof(PublicResources))]
    public class Module : ModuleBase
    {
        private ReverberationTimeCalculationDefinition _calculationDefinition;

        public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            base.Init(externalDefinitions);

            AspectDefinitions.Add(new ReverberationTemplateDefinition());
            AspectDefinitions.Add(new ConstructionsToolDefinition());

            var absorptionResultDefinition = new AbsorptionResultDefinition();
            var reverberationResultDefinition = new ReverberationTimeResultDefinition();

            ResultDefinitions.Add(absorptionResultDefinition);
            ResultDefinitions.Add(reverberationResultDefinition);

            // As a local function that captures this, it reads the rooms the host holds when a
            // caller enumerates the result, not the rooms present at Init time.
            IEnumerable<RoomBase> GetRoomsFunc()
            {
                return Host.Rooms.Where(bf => bf.CalculatedResolved(this));
            }

            _calculationDefinition = new ReverberationTimeCalculationDefinition(this, GetRoomsFunc);
            var absorptionReportTableDefinition = new AbsorptionReportTableDefinition(GetRoomsFunc, absorptionResultDefinition);
            var reverberationReportTableDefinition = new ReverberationTimeReportTableDefinition(GetRoomsFunc, reverberationResultDefinition);

            TableDefinitions.Add(absorptionReportTableDefinition);
            TableDefinitions.Add(reverberationReportTableDefinition);

            var statisticsClusterDefinition = new StatisticsClusterDefinition(absorptionReportTableDefinition, reverberationReportTableDefinition);
            ClusterDefinitions.Add(statisticsClusterDefinition);

            var reverberationTimeChartsReportDefinition = new ReverberationTimeChartsReportDefinition(this);
            ReportDefinitions.Add(reverberationTimeChartsReportDefinition);
        }

        /// <summary>
        /// No definitions are offered to other modules.
        /// </summary>
        public override IEnumerable<DefinitionBase> GetExposedDefinitions()
        {
            return Array.Empty<DefinitionBase>();
        }

        public override IEnumerable<Type> RequiredExternalDefinitionTypes
        {
            get { yield return typeof(HostBuildingModule.BuildingGroupDefinition); }
        }

        public override CalculationDefinitionBase CalculationDefinition => _calculationDefinition;

        public override ReportDefinitionBase DefaultReportDefinition => null;

        public override bool CalculatedResolved(ICalculated calculated)
        {
            var buildingGroupDefinition = GetExternalDefinition<HostBuildingModule.BuildingGroupDefinition>();

            switch (calculated)
            {
                case RoomBase room:
                    // First throws if no building group contains the room, so every room checked
                    // here must belong to one.
                    var buildingGroup = Host.Groups.First(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId && x.GetDataContainers().Contains(room));
                    return room.Calculated && buildingGroup.CalculatedResolved(this);

                // Rooms are matched first. Only groups of the building group definition are
                // judged, by their own Calculated flag; any other object counts as unresolved.
                case GroupBase group when group.GroupDefinitionId == buildingGroupDefinition.TypeId:
                    return group.Calculated;

                default:
                    return false;
            }
        }
    }
}
