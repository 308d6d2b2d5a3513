/*
 * Defines a room cluster that repeats over the rooms supplied by roomsFunc and is shown only when
 * the project is set to room-level detail. Every child definition that takes a rooms function
 * receives RoomBasedRoomsFunc, which narrows its rows to the single room of the current context.
 * The constructor builds a row-ordered layer of room tables and sub-clusters and takes its
 * coupling from the required power list. It then registers settings with the module, passing
 * itself in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using Elements.PluginHost.HostPluginModule;

    /// <summary>
    /// The Visible attribute names the private static predicate below, which decides visibility for
    /// each data container context.
    /// </summary>
    [Visible(false, nameof(RoomRepeatClusterDefinitionIsVisible))]
    [RepeatClusterLayout(InsertPageBreak = true, InsertContainerPageBreak = true, SuppressFirstContainerPageBreak = true)]
    public class RoomRepeatClusterDefinition2023 : RepeatClusterDefinitionBase, ISettingsProvider
    {
        private readonly RoomRepeatClusterSettingsDefinition _settingsDefinition;

        public override Guid TypeId { get; } = new Guid("065959B3-4BB1-41C0-BE0B-0E7ABA3ACCA1");

        public RoomRepeatClusterDefinition2023([NotNull] HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc) : base(roomsFunc)
        {
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            // The three table definitions come from the module's GetOrCreateTableDefinition. The
            // building part, ventilation, reheat, reheat absent and system loss definitions are
            // created new for each instance of this cluster.
            var roomConditionsValueListDefinition = module.GetOrCreateTableDefinition<RoomConditionsValueListDefinition>(() => new RoomConditionsValueListDefinition(module, RoomBasedRoomsFunc));
            var roomRequiredPowerValueListDefinition = module.GetOrCreateTableDefinition<RoomRequiredPowerValueListDefinition>(() => new RoomRequiredPowerValueListDefinition(module, RoomBasedRoomsFunc));
            var buildingPartClusterDefinition = new BuildingPartClusterDefinition2023(module);
            var roomInfiltrationValueListDefinition = module.GetOrCreateTableDefinition<RoomInfiltrationValueListDefinition>(() => new RoomInfiltrationValueListDefinition(module, RoomBasedRoomsFunc));
            var roomVentilationClusterDefinition = new RoomVentilationClusterDefinition(module, RoomBasedRoomsFunc);
            var roomReheatValueListDefinition = new RoomReheatValueListDefinition(module, roomsFunc: RoomBasedRoomsFunc);
            var roomReheatAbsentTextDefinition = new RoomReheatAbsentTextDefinition();
            var roomSubClusterLayer = new ClusterLayer(ClusterLayerOrdering.Row)
            {
                Items =
                {
                    new ClusterContent(roomConditionsValueListDefinition),
                    new ClusterContent(roomRequiredPowerValueListDefinition),
                    new ClusterContent(buildingPartClusterDefinition),
                    new ClusterContent(roomInfiltrationValueListDefinition),
                    new ClusterContent(roomVentilationClusterDefinition),
                    new ClusterContent(roomReheatValueListDefinition),
                    new ClusterContent(roomReheatAbsentTextDefinition)
                }
            };

            var roomSystemLossesValueListDefinition = new RoomSystemLossesValueListDefinition(module, roomsFunc: RoomBasedRoomsFunc);

            // The system losses list is added after the initializer, so it becomes the last item,
            // after the reheat absent text.
            roomSubClusterLayer.Items.Add(new ClusterContent(roomSystemLossesValueListDefinition));

            ClusterItem = roomSubClusterLayer;
            // The cluster reuses the required power list's coupling.
            CouplingSpecification = roomRequiredPowerValueListDefinition.CouplingSpecification;

            // Passing this lets the settings definition refer back to this cluster.
            // _settingsDefinition, exposed through SettingsDefinition, is assigned last, so every
            // other member is set before the settings definition is created.
            _settingsDefinition = module.GetOrCreateSettingsDefinition(() => new RoomRepeatClusterSettingsDefinition(this));
        }

        public override string Caption => PublicResources.HeatLossCalculation_RoomRepeatCluster;

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Returning false with a null definition means no heading is supplied for each repeated
        /// container.
        /// </summary>
        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null;
            return false;
        }

        public SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

        /// <summary>
        /// No separate settings render definition is offered, so callers get false and null.
        /// </summary>
        public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            settingsRenderDefinition = null;
            return false;
        }

        /// <summary>
        /// Single() throws unless the context path holds exactly one ProjectBase. The section
        /// appears only when the calculation detail is room level.
        /// </summary>
        private static bool RoomRepeatClusterDefinitionIsVisible(DataContainerContext dataContainerContext)
        {
            // GetAspectData reads the project's native data for the context's calculation process,
            // and that data's settings hold the calculation detail.
            var nativeProjectData = dataContainerContext.Path.OfType<ProjectBase>().Single().GetAspectData<NativeProjectData>(dataContainerContext.CalculationProcess);
            return nativeProjectData.Settings.HeatLossCalculationSettings.CalculationDetail == HeatLossCalculationDetail.RoomLevel;
        }

        /// <summary>
        /// Yields exactly one element, the last RoomBase container on the context path, so each
        /// child definition sees only the room being repeated.
        /// </summary>
        private static IEnumerable<RoomBase> RoomBasedRoomsFunc(DataContainerContext dataContainerContext)
        {
            yield return dataContainerContext.GetLastDataContainer<RoomBase>();
        }
    }
}
