/*
 * Defines a repeat cluster that renders one block for each room from the caller's room function,
 * coupled at room level. Each block places three items in one row: a room emission value list, a
 * central emission value list, and a repeat cluster of that room's emission devices. Device groups
 * are matched to the current room through their tag at evaluation time. As an ISettingsProvider,
 * it exposes a RoomRepeatClusterSettingsDefinition obtained once from the module but supplies no
 * settings render definition. It also supplies no heading for a room container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false), Layout(InsertPageBreak = true)]
    public class RoomRepeatClusterDefinitionForEmissionInput : RepeatClusterDefinitionBase, ISettingsProvider
    {
        /// <summary>
        /// Initializes a new instance of the RoomRepeatClusterDefinitionForEmissionInput class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="roomsFunc">The rooms enumerable in each iteration.</param>
        public RoomRepeatClusterDefinitionForEmissionInput([NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> roomsFunc)
            : base(roomsFunc)
        {
            // This check precedes every use of module, including the device lambda that captures
            // it.
            if (module == null) throw new ArgumentNullException(nameof(module));

            // A fixed Room coupling level is used instead of one taken from a group or results
            // definition.
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

            var roomEmissionDefinition = module.GetOrCreateTableDefinition(() => new RoomEmissionValueListDefinition(module));
            var centralEmissionDefinition = module.GetOrCreateTableDefinition(() => new CentralEmissionValueListDefinition(module));

            // A repeat cluster. Items are made unique for example by a resultdefinition with inputs from the room definition. Here: EmissionDeviceGroup which is from the room
            var emissionDeviceClusterDefinition = new EmissionDeviceRepeatClusterDefinition(module, dataContainerContext =>
            {
                // The process and the current room are read from the context each time the lambda
                // is evaluated.
                var process = dataContainerContext.CalculationProcess;
                var groupDefinition = module.GetOrCreateGroupDefinition<EmissionDeviceGroupDefinition>();
                // A device group is kept when its definition id matches and its parsed tag equals
                // the current room's ObjectId; here ParseTag is compared directly rather than
                // through Item2. It must also have non-null EmissionDeviceData for this process.
                return module.Host.Groups
                    .Where(x => x.GroupDefinitionId == groupDefinition.TypeId)
                    .Where(x => EmissionDeviceGroupDefinition.ParseTag(x.Tag) == dataContainerContext.GetLastDataContainer<RoomBase>().ObjectId)
                    .Where(x => x.TryGetResultData(process, out EmissionDeviceData data) && data != null);
            });

            var rootLayer = new ClusterLayer(ClusterLayerOrdering.Row);
            ClusterItem = rootLayer;

            // With row ordering, the order of these adds sets the left-to-right order of the three
            // items.
            rootLayer.Items.Add(new ClusterContent(roomEmissionDefinition));
            rootLayer.Items.Add(new ClusterContent(centralEmissionDefinition));
            rootLayer.Items.Add(new ClusterContent(emissionDeviceClusterDefinition));

            // The settings definition is fetched once here and returned unchanged by
            // SettingsDefinition.
            _settingsDefinition = module.GetOrCreateSettingsDefinition<RoomRepeatClusterSettingsDefinition>();
        }

        public override Guid TypeId { get; } = new Guid("AD0B7C95-368A-41F2-AE77-486B06CDC47B");

        public override string Caption => Properties.Resources.RoomEmissionCaption;       

        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            // Declines to provide a heading definition for each room container.
            definition = null;
            return false;
        }

        /// <summary>
        /// The coupling specification.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        private readonly RoomRepeatClusterSettingsDefinition _settingsDefinition;

        /// <summary>
        /// Gets the settings definition.
        /// </summary>
        public SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

        /// <summary>
        /// Gets the settings' render definition.
        /// </summary>
        public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            // Always declines to provide a settings render definition, even though
            // SettingsDefinition is set.
            settingsRenderDefinition = null;
            return false;
        }
    }
}
