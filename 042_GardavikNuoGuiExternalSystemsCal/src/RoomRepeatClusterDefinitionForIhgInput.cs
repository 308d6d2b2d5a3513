/*
 * Defines a repeat cluster that shows, for each room from roomsFunc, three nested clusters for
 * internal heat gains in one row: persons, equipment and lighting. Each nested cluster is built
 * from the same module. Coupling is at room level. The class also acts as an ISettingsProvider
 * over the module's RoomRepeatClusterSettingsDefinition. It gives no per-room heading and no
 * settings render definition.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(visibleInEditor: false)]
	[Layout(InsertPageBreak = true)]
	public class RoomRepeatClusterDefinitionForIhgInput : RepeatClusterDefinitionBase, ISettingsProvider
	{
		private readonly RoomRepeatClusterSettingsDefinition _settingsDefinition;

		public override Guid TypeId { get; } = new Guid("34D20856-78BA-4496-B19A-D983068F768B");

		public RoomRepeatClusterDefinitionForIhgInput([NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> roomsFunc) : base(roomsFunc)
		{
			if (module == null)
			{
				throw new ArgumentNullException(nameof(module));
			}
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
			// Each sub-cluster receives the module and is placed inside the repeat, so it renders
			// once per room.
			IhgPersonsClusterDefinition ihgPersonsClusterDefinition = new IhgPersonsClusterDefinition(module);
			IhgEquipmentClusterDefinition ihgEquipmentClusterDefinition = new IhgEquipmentClusterDefinition(module);
			IhgLightingClusterDefinition ihgLightingClusterDefinition = new IhgLightingClusterDefinition(module);
			ClusterLayer clusterLayer = new ClusterLayer(ClusterLayerOrdering.Row);
			base.ClusterItem = clusterLayer;
			// Row order is persons, then equipment, then lighting.
			clusterLayer.Items.Add(new ClusterContent(ihgPersonsClusterDefinition));
			clusterLayer.Items.Add(new ClusterContent(ihgEquipmentClusterDefinition));
			clusterLayer.Items.Add(new ClusterContent(ihgLightingClusterDefinition));
			// Same settings type as the counting-hours cluster, obtained through
			// GetOrCreateSettingsDefinition.
			_settingsDefinition = module.GetOrCreateSettingsDefinition<RoomRepeatClusterSettingsDefinition>();
		}

		public override string Caption => Resources.IhgCaption;

		public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
		{
			definition = null;
			return false;
		}

		public override CouplingSpecification CouplingSpecification { get; }

		public SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

		/// <summary>
		/// False with null, so no render definition is offered for the settings.
		/// </summary>
		public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
		{
			settingsRenderDefinition = null;
			return false;
		}
	}
}
