/*
 * Builds the per-zone repeat section of the heat loss report. For each zone it shows a heading,
 * then a required-power value list and a cluster of that zone's rooms laid out in rows, with the
 * layout attribute asking for page breaks except before the first container. The constructor wires
 * these children, takes its coupling from the value list, and registers itself, its settings and
 * the value list with the module. Both children read the current zone back from the context
 * through the static helpers at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    [RepeatClusterLayout(InsertPageBreak = true,
                         InsertContainerPageBreak = true,
                         SuppressFirstContainerPageBreak = true)]
    public class ZoneRepeatClusterDefinition : RepeatClusterDefinitionBase, ISettingsProvider
    {
        private readonly ZoneHeaderTextDefinition _zoneHeaderTextDefinition;
        private readonly ZoneRepeatClusterSettingsDefinition _settingsDefinition;        

        public override Guid TypeId { get; } = new Guid("F528AA95-BE0F-4BE9-A503-DEBE72F7A944");

        public ZoneRepeatClusterDefinition([NotNull] HeatLossCalculationModule module,
                                           Func<DataContainerContext, IEnumerable<GroupBase>> zonesFunc)
            : base(zonesFunc)
        {
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            // note:  Get the Header Definition Textfile to be placed above the heating calculation of the zone
            _zoneHeaderTextDefinition = new ZoneHeaderTextDefinition();

            // Children get GetZonesFromContext rather than zonesFunc, so within one repetition
            // they see only the zone currently being rendered.
            var zoneRequiredPowerValueListDefinition = new ZoneRequiredPowerValueListDefinition(module, GetZonesFromContext);

            var roomsInZoneClusterDefinition = new RoomsInZoneClusterDefinition(module, GetZonesFromContext,
                dc =>
                {
                    // Rooms are those in the current zone whose calculation resolves for this
                    // module; a context with no zone gives an empty list rather than a failure.
                    var zone = GetZoneFromContext(dc);
                    if (zone is null)
                    {
                        return Array.Empty<RoomBase>();
                    }
                    return zone.GetDataContainers().Cast<RoomBase>()
                     .Where(x => x.CalculatedResolved(module));
                });

            //Grouping all the different tables toghether
            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Row);

            clusterLayer.Items.Add(new ClusterContent(zoneRequiredPowerValueListDefinition));
            clusterLayer.Items.Add(new ClusterContent(roomsInZoneClusterDefinition));
            

            ClusterItem = clusterLayer;

            // The cluster adopts the value list's coupling, so both are coupled at the same level.
            CouplingSpecification = zoneRequiredPowerValueListDefinition.CouplingSpecification;
           
            _settingsDefinition = new ZoneRepeatClusterSettingsDefinition(this);
            // Registration comes after every field is set, because the settings definition keeps
            // this instance and later reads its Caption.
            module.SettingsDefinitions.Add(_settingsDefinition);
            module.ClusterDefinitions.Add(this);
            module.TableDefinitions.Add(zoneRequiredPowerValueListDefinition);
        }     


        public override string Caption => PublicResources.HeatLossCalculation_ZoneRepeatCluster;

        public override CouplingSpecification CouplingSpecification { get; }

        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = _zoneHeaderTextDefinition;
            return true;
        }

        public SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

        public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            // No separate render definition exists for these settings, so the out value is null
            // and false is returned.
            settingsRenderDefinition = null;
            return false;
        }

        internal static GroupBase GetZoneFromContext(DataContainerContext dataContainerContext)
        {
            return dataContainerContext.GetLastDataContainer<GroupBase>();
        }

        internal static IEnumerable<GroupBase> GetZonesFromContext(DataContainerContext dataContainerContext)
        {
            // Wraps the current zone as a one-item sequence; whatever GetZoneFromContext returns,
            // null included, becomes that item.
            yield return GetZoneFromContext(dataContainerContext);
        }
    }
}
