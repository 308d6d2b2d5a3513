/*
 * Builds a hidden report cluster that repeats, for each room the supplied function returns, a
 * week-day room operation table followed by an explanation text, in one column. Its coupling is
 * fixed at room level rather than derived from a group definition. The table is created directly,
 * while its results definition comes from the module's get-or-create call. The table's row filter
 * runs later, once per room. The cluster also provides the module's room repeat-cluster settings
 * definition, but no settings render definition and no container heading.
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
    [Visible(false)]
    public class RoomRepeatClusterDefinitionForOperationInput : RepeatClusterDefinitionBase, ISettingsProvider
    {
        private readonly RoomRepeatClusterSettingsDefinition _settingsDefinition;
        public override Guid TypeId { get; } = new Guid("28CB37B1-77EB-4EF7-92AE-83C76C9A879D");

        public RoomRepeatClusterDefinitionForOperationInput([NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> roomsFunc) : base(roomsFunc)
        {
            if (module == null) throw new ArgumentNullException(nameof(module));

            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

            var weekDayRoomOperationTableDefinition = new WeekDayRoomOperationTableDefinition(
                module.GetOrCreateResultDefinition<WeekDayRoomOperationResultsDefinition>(
                    () => new WeekDayRoomOperationResultsDefinition(module)),
                dataContainerContext =>
                {
                    // Looked up on every evaluation, not captured once, so the filter uses
                    // whatever group definition the module holds at that time.
                    var groupDefinition = module.GetOrCreateGroupDefinition<RoomWeekDayGroupDefinition>();
                    // The && conditions short-circuit, so result data is fetched only for groups
                    // of the right definition whose parsed tag equals the current room's ObjectId.
                    // Groups without week-day operation data for the current process are excluded.
                    return module.Host.Groups
                        .Where(x =>
                            x.GroupDefinitionId == groupDefinition.TypeId &&
                            RoomWeekDayGroupDefinition.ParseTag(x.Tag) ==
                            dataContainerContext.GetLastDataContainer<RoomBase>().ObjectId &&
                            (x.GetResultData<WeekDayRoomOperationData>(dataContainerContext.CalculationProcess) !=
                             null));
                });

            var weekDayRoomOperationExplanationTextDefinition = new WeekDayRoomOperationExplanationTextDefinition();

            // Assigned before the items are added, but the layer is the same object, so the
            // table-then-text order still holds.
            var reportClusterLayer = new ClusterLayer(ClusterLayerOrdering.Column);
            ClusterItem = reportClusterLayer;
            reportClusterLayer.Items.Add(new ClusterContent(weekDayRoomOperationTableDefinition));
            reportClusterLayer.Items.Add(new ClusterContent(weekDayRoomOperationExplanationTextDefinition));

            // Obtained last and exposed through SettingsDefinition for the settings-provider
            // interface.
            _settingsDefinition = module.GetOrCreateSettingsDefinition<RoomRepeatClusterSettingsDefinition>();
        }

        public override string Caption => Properties.Resources.RoomOperationCaption;

        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null;
            return false;
        }

        public override CouplingSpecification CouplingSpecification { get; }
        public SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

        /// <summary>
        /// Returning false tells callers to use no dedicated renderer for the settings.
        /// </summary>
        public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            settingsRenderDefinition = null;
            return false;
        }
    }
}
