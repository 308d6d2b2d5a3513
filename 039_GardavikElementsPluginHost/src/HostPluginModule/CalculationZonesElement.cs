/*
 * Builds the calculation-zones container for one object. Zones are taken from the host's groups
 * that belong to the space-group definition fetched from the module, and only zones sharing at
 * least one room with the rooms given at construction are written. For each such zone, an
 * overridable factory method makes a CalculationZoneElement from the zone, its running index, the
 * overlapping rooms and the shared construction dictionary. The result of that element's Create is
 * then appended.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using Gardavik.Plugin.Framework;
    using Gardavik.Plugin.HostModules.HostBuildingModule;

    internal class CalculationZonesElement
    {
        private readonly DocumentHelper _documentHelper;
        private readonly CalculationProcessBase _calculationProcess;
        private readonly ModuleBase _module;
        private readonly IDictionary<ConstructionBase, System.Guid> _constructionDictionary;
        private readonly IEnumerable<RoomBase> _rooms;

        public CalculationZonesElement(DocumentHelper documentHelper, CalculationProcessBase calculationProcess, ModuleBase module, IEnumerable<RoomBase> rooms, IDictionary<ConstructionBase, System.Guid> constructionDictionary)
        {
            this._documentHelper = documentHelper;
            this._calculationProcess = calculationProcess;
            this._module = module;
            this._rooms = rooms;
            this._constructionDictionary = constructionDictionary;
        }

        public virtual XElement Create()
        {
            return this.CreateCalculationZonesElement();
        }

        private XElement CreateCalculationZonesElement()
        {
            var calculationZones = new XElement(
                "Rekenzones",
                this._documentHelper.CreateIndexAttribute(-1),
                this._documentHelper.CreateGuidElement());

            EpgSpaceGroupDefinition definition = this._module.GetExternalDefinition<EpgSpaceGroupDefinition>();
            // Zones are the host groups whose GroupDefinitionId equals the TypeId of that
            // definition; the filter is lazy and is evaluated by the loop below.
            var zones = this._module.Host.Groups.Where(x => x.GroupDefinitionId == definition.TypeId);

            var index = 0;
            foreach (var zone in zones)
            {
                // Cast throws if a container of the zone is not a RoomBase; Intersect keeps the
                // zone's order, drops duplicates and keeps only rooms that belong to this object.
                var roomsOfZone = zone.GetDataContainers().Cast<RoomBase>().ToList().Intersect(this._rooms).ToList();
                // The index advances only for zones that are written, so zones A (no shared
                // rooms), B and C get B=0 and C=1 with no gap.
                if (!roomsOfZone.Any())
                {
                    continue;
                }

                CalculationZoneElement calculationZoneElement =
                    this.CreateCalculationZoneElement(zone, index++, roomsOfZone);

                calculationZones.Add(calculationZoneElement.Create());
            }

            return calculationZones;
        }

        /// <summary>
        /// Overridable so another CalculationZoneElement can be returned; it receives the same
        /// helper, process, module and construction dictionary as this element.
        /// </summary>
        internal virtual CalculationZoneElement CreateCalculationZoneElement(GroupBase zone, int zoneIndex, List<RoomBase> rooms)
        {
            return new CalculationZoneElement(
                this._documentHelper,
                this._calculationProcess,
                this._module,
                zone,
                zoneIndex,
                rooms,
                this._constructionDictionary);
        }
    }
}
