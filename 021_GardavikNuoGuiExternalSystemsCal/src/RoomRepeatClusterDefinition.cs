/*
 * Describes a hidden table that repeats one block of content for each room returned by the
 * supplied delegate, inserting page breaks between repeats and between containers except before
 * the first container. The constructor assembles that block as a single row-ordered cluster layer
 * of four child definitions, takes its coupling from the room value list, and obtains its settings
 * definition from the module. Each repeat is headed by one shared room header text, and no
 * separate settings render definition is offered.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.Collections.Generic;
    using Presenters.Library.Annotations;
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
    using Gardavik.Plugin.Framework;

    /// <summary>
    /// Describes the layout for the 'room repeat cluster' table. The repeat is done for all the rooms or all the rooms within each building group.
    /// </summary>
    [Visible(false)]
    [RepeatClusterLayout(InsertPageBreak = true, InsertContainerPageBreak = true, SuppressFirstContainerPageBreak = true)]
    public class RoomRepeatClusterDefinition : RepeatClusterDefinitionBase, ISettingsProvider
    {
        /// <summary>
        /// The definition of heading of each room
        /// </summary>
        private readonly RoomHeaderTextDefinition _roomHeaderTextDefinition;

        /// <summary>
        /// Holds the settings definition for the room repeat cluster table header
        /// </summary>
        private RoomRepeatClusterSettingsDefinition _settingsDefinition;

        /// <inheritdoc />
        public override Guid TypeId { get; } = new Guid("336AC586-A536-4D16-8B3B-4F70E1470BA8");

        /// <summary>
        /// Initializes a new instance of the <see cref="RoomRepeatClusterDefinition"/> class.
        /// </summary>
        [JetBrains.Annotations.UsedImplicitly]
        public RoomRepeatClusterDefinition([NotNull] HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc)
            : base(roomsFunc)
        {
            // Every child definition below is built from the module, so a null module is rejected
            // before any of them is created.
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            _roomHeaderTextDefinition = new RoomHeaderTextDefinition();

            // Unlike the three definitions below, which are constructed directly, this one is
            // obtained from the module through a factory delegate.
            var roomValueListDefinition =
                module.GetOrCreateTableDefinition(() => new RoomValueListDefinition(module));

            var buildingPartRepeatCluster = new BuildingPartClusterDefinition(module);

            var spaceVentilationLoss = new RoomVentilationLossTextDefinition(module);

            var reheatText = new RoomReheatTextDefinition(module);

            // The four Add calls set the order of the contents within the layer.
            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Row);
            clusterLayer.Items.Add(new ClusterContent(roomValueListDefinition));
            clusterLayer.Items.Add(new ClusterContent(buildingPartRepeatCluster));
            clusterLayer.Items.Add(new ClusterContent(spaceVentilationLoss));
            clusterLayer.Items.Add(new ClusterContent(reheatText));
            ClusterItem = clusterLayer;

            // The get-only coupling is set here from the value list, so this line must follow its
            // creation.
            CouplingSpecification = roomValueListDefinition.CouplingSpecification;

            // Runs last so that this instance already has its cluster item and coupling when it is
            // handed to the settings definition.
            _settingsDefinition = module.GetOrCreateSettingsDefinition(() => new RoomRepeatClusterSettingsDefinition(this));
        }

        /// <inheritdoc/>
        public override string Caption => PublicResources.HeatLossCalculation_RoomRepeatCluster;

        /// <inheritdoc />
        public override CouplingSpecification CouplingSpecification { get; }

        /// <inheritdoc />
        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            // Always succeeds, returning the same header definition instance for every room.
            definition = _roomHeaderTextDefinition;
            return true;
        }

        /// <inheritdoc />
        public SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

        /// <inheritdoc />
        public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            // Always reports that no settings render definition exists.
            settingsRenderDefinition = null;

            return false;
        }
    }
}
