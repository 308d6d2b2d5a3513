/*
 * Registers the cooling-need module with the plugin host. Init creates the calculation definition
 * and adds two results definitions that back a building table and a room table, two further
 * results definitions, a statistics cluster over both tables and two report actions.
 * CalculatedResolved decides which rooms and groups count as calculated for this module, based on
 * the building groups of the required BuildingGroupDefinition.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
	[Guid("1BAF7B49-B8F0-4440-AC82-DB86399038A6")]
	[TypeName(ResourceType = typeof(PublicResources), Name = nameof(PublicResources.CoolingNeedCalculation_DisplayName))]
	public class CoolingNeedCalculationModule : ModuleBase
	{
		private CoolingNeedCalculationDefinition _coolingNeedCalculationDefinition;
		public const CalculationModuleType ModuleType = CalculationModuleType.ModuleType_4_CoolingNeed;

		public const string ModuleLicenseCode = "EL_KL";

		/// <summary>
		/// BuildingGroupDefinition must be available, since CalculatedResolved looks up building
		/// groups through it.
		/// </summary>
		public override IEnumerable<Type> RequiredExternalDefinitionTypes
		{
			get
			{
				yield return typeof(BuildingGroupDefinition);
			}
		}

		/// <summary>
		/// Null until Init has run.
		/// </summary>
		public override CalculationDefinitionBase CalculationDefinition => _coolingNeedCalculationDefinition;

		public override ReportDefinitionBase DefaultReportDefinition => null;

		public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
		{
			base.Init(externalDefinitions);
			_coolingNeedCalculationDefinition = new CoolingNeedCalculationDefinition(this);

			var buildingResultsDefinition = new CoolingNeedBuildingResultsDefinition();
			var roomResultsDefinition = new CoolingNeedRoomResultsDefinition();

			ResultDefinitions.Add(buildingResultsDefinition);
			ResultDefinitions.Add(roomResultsDefinition);
			ResultDefinitions.Add(new CoolingNeedReportResultsDefinition());
			ResultDefinitions.Add(new CoolingNeedPerAreaResultsDefinition());

			var buildingTableDefinition = new BuildingTableDefinition(buildingResultsDefinition);
			// The room table lists only those host rooms that this module resolves as calculated.
			var roomTableDefinition = new RoomTableDefinition(dataContainerContext => Host.Rooms.Where(x => x.CalculatedResolved(this)),
				roomResultsDefinition);

			TableDefinitions.Add(roomTableDefinition);
			TableDefinitions.Add(buildingTableDefinition);

			ClusterDefinitions.Add(new StatisticsClusterDefinition(buildingTableDefinition, roomTableDefinition));
			ActionDefinitions.Add(new CoolingNeedRichTextReportActionDefinition());
			ActionDefinitions.Add(new CoolingNeedPlainTextReportActionDefinition());
		}

		public override IEnumerable<DefinitionBase> GetExposedDefinitions()
		{
			return Array.Empty<DefinitionBase>();
		}

		/// <summary>
		/// A room counts when it is calculated and the first building group containing it also
		/// counts; that group check falls into the second case, which needs only the group's own
		/// Calculated flag. Anything else, including groups of other definitions, gives false.
		/// </summary>
		public override bool CalculatedResolved(ICalculated calculated)
		{
			BuildingGroupDefinition buildingGroupDefinition = GetExternalDefinition<BuildingGroupDefinition>();

			switch (calculated)
			{
				case RoomBase roomBase:
					GroupBase roomGroup = Host.Groups.FirstOrDefault(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId && x.GetDataContainers().Contains(roomBase));
					return roomBase.Calculated && roomGroup != null && roomGroup.CalculatedResolved(this);
				case GroupBase groupBase when groupBase.GroupDefinitionId == buildingGroupDefinition.TypeId:
					return groupBase.Calculated;
			}
			return false;
		}
	}
}
