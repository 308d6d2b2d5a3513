/*
 * Defines a repeat cluster that shows, for each room from roomsFunc, a weekday counting-hours
 * table followed by an explanation text in one row layer. It is coupled at room level. The table's
 * delegate returns RoomWeekDayGroupDefinition groups whose tag parses to the current room's
 * ObjectId and that hold WeekDayRoomCountingHoursData for the current process. The class also acts
 * as an ISettingsProvider. It exposes the module's RoomRepeatClusterSettingsDefinition, which
 * RoomRepeatClusterDefinitionForIhgInput obtains the same way, and offers no render definition of
 * its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(visibleInEditor: false)]
	public class RoomRepeatClusterDefinitionForCountingHoursInput : RepeatClusterDefinitionBase, ISettingsProvider
	{
		private readonly RoomRepeatClusterSettingsDefinition _settingsDefinition;

		public override Guid TypeId { get; } = new Guid("92DB10CD-9218-47F5-92F8-9DBA2D0E4AF4");

		public RoomRepeatClusterDefinitionForCountingHoursInput([NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> roomsFunc) : base(roomsFunc)
		{
			if (module == null)
			{
				throw new ArgumentNullException(nameof(module));
			}
			// Room-level coupling, unlike the AHU cluster, which derives its coupling from the
			// host's AHU group definition.
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
			WeekDayRoomCountingHoursTableDefinition weekDayRoomCountingHoursTableDefinition = new WeekDayRoomCountingHoursTableDefinition(module.GetOrCreateResultDefinition(() => new WeekDayRoomCountingHoursResultsDefinition(module)), delegate(DataContainerContext dataContainerContext)
			{
				RoomWeekDayGroupDefinition groupDefinition = module.GetOrCreateGroupDefinition<RoomWeekDayGroupDefinition>();
				// Evaluated per context. It needs a RoomBase as the last data container, and
				// Guid.Parse throws if a matching group's tag is not a GUID. Only groups with
				// counting-hours data for the current calculation process are kept.
				return from x in module.Host.Groups
					where x.GroupDefinitionId == groupDefinition.TypeId && RoomWeekDayGroupDefinition.ParseTag(x.Tag) == dataContainerContext.GetLastDataContainer<RoomBase>().ObjectId && x.GetResultData<WeekDayRoomCountingHoursData>(dataContainerContext.CalculationProcess) != null
					select x;
			});
			WeekDayRoomCountingHoursExplanationTextDefinition definition = new WeekDayRoomCountingHoursExplanationTextDefinition();
			ClusterLayer clusterLayer = new ClusterLayer(ClusterLayerOrdering.Row);
			base.ClusterItem = clusterLayer;
			// The table comes first and the explanation text second, matching the AHU operation
			// layout.
			clusterLayer.Items.Add(new ClusterContent(weekDayRoomCountingHoursTableDefinition));
			clusterLayer.Items.Add(new ClusterContent(definition));
			// Fetched through GetOrCreateSettingsDefinition with the same type as the IHG cluster,
			// so both clusters request the same settings definition from the module.
			_settingsDefinition = module.GetOrCreateSettingsDefinition<RoomRepeatClusterSettingsDefinition>();
		}

		public override string Caption => Resources.RoomCountingHoursCaption;

		/// <summary>
		/// False with null: each repeated room gets no heading from this cluster.
		/// </summary>
		public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
		{
			definition = null;
			return false;
		}

		public override CouplingSpecification CouplingSpecification { get; }

		public SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

		/// <summary>
		/// Returning false means the settings definition is exposed without a separate render
		/// definition.
		/// </summary>
		public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
		{
			settingsRenderDefinition = null;
			return false;
		}
	}
}
