/*
 * Builds the 'Rekenzone' XML element for one space and its rooms. Create puts the space index, a
 * GUID element and the space name first, then a 'RekenzoneAlgemeen' block, the output of the
 * GeometryElement and an empty 'VerlichtingSystemen' container. The general block merges the
 * BuildingData of the rooms' distinct building groups into one construction and renovation year.
 * It also sums the rooms' floor areas, and the same total fills the single floor entry. All fields
 * are set in the constructors and only read afterwards.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.Plugin.Framework;
using System.Collections.Generic;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    internal class CalculationZoneElement
    {
        private readonly DocumentHelper _documentHelper;
        private readonly ModuleBase _module;
        private readonly GroupBase _epgSpace;
        private readonly int _epgSpaceIndex;
        /// <summary>
        /// Each Create call enumerates this sequence several times: once for building groups and
        /// once for each area sum. It should therefore give the same rooms on every pass.
        /// </summary>
        private readonly IEnumerable<RoomBase> _rooms;
        private readonly CalculationProcessBase _calculationProcess;

        // use to produce the 'Rekenzone' XML element
        public CalculationZoneElement(DocumentHelper documentHelper, CalculationProcessBase calculationProcess, ModuleBase module, GroupBase epgSpace, int epgSpaceIndex, IEnumerable<RoomBase> rooms, IDictionary<ConstructionBase, Guid> constructionDictionary)
            : this(documentHelper, module, epgSpace, epgSpaceIndex, rooms, new GeometryElement(documentHelper, calculationProcess, module, rooms, constructionDictionary), calculationProcess)
        {
        }

        // use to produce the 'Rekenzone' XML element
        internal CalculationZoneElement(DocumentHelper documentHelper, ModuleBase module, GroupBase epgSpace, int epgSpaceIndex, IEnumerable<RoomBase> rooms, GeometryElement geometryElement, CalculationProcessBase calculationProcess)
        {
            _documentHelper = documentHelper;
            _module = module;
            _epgSpace = epgSpace;
            _epgSpaceIndex = epgSpaceIndex;
            _rooms = rooms;
            // The public constructor builds this from the same process, module, rooms and
            // construction dictionary. The internal constructor takes a ready instance instead, so
            // the zone and its geometry can be supplied separately.
            GeometryElement = geometryElement;
            _calculationProcess = calculationProcess;
        }

        internal GeometryElement GeometryElement { get; }

        /// <summary>
        /// Virtual, so a subclass can replace the whole element. Each call builds a new XElement
        /// tree from the current room data.
        /// </summary>
        public virtual XElement Create()
        {
            return CreateCalculationZoneElement();
        }

        private XElement CreateCalculationZoneElement()
        {
            // Only the zone itself carries a real index here; the nested blocks below are all
            // written with index -1.
            return new XElement("Rekenzone",
                _documentHelper.CreateIndexAttribute(_epgSpaceIndex),
                _documentHelper.CreateGuidElement(),
                new XElement("Naam", _epgSpace.Name),
                CreateCalculationZoneGeneralElement(),
                GeometryElement.Create(),
                CreateLightingSystemsElement());
        }

        private XElement CreateCalculationZoneGeneralElement()
        {
            // Distinct collapses rooms of the same building group into one entry, so each group's
            // BuildingData is read once before CreateCommonBuildingData merges them.
            var commonBuildingData = AggregationTools
                .CreateCommonBuildingData(
                    _rooms
                        .Select(r => AggregationTools.GetBuildingGroup(_module, r))
                        .Distinct()
                        .ToList()
                        .Select(building => building.GetAspectData<BuildingData>(_calculationProcess)).ToList());

            // 'Gebruiksoppervlakte' is the sum of each room's InternalDimensionsBelowPlenum floor
            // area, rounded to two decimals with midpoints away from zero. For example, rooms of
            // 10.125 and 5 give 15.13. With no rooms the sum is 0.
            return new XElement("RekenzoneAlgemeen",
                _documentHelper.CreateIndexAttribute(-1),
                _documentHelper.CreateGuidElement(),
                new XElement("Bouwjaar", commonBuildingData.YearOfConstruction),
                new XElement("Renovatiejaar", commonBuildingData.YearOfRenovation),
                new XElement("Gebruiksoppervlakte", Math.Round(_rooms.Sum(room => room.GetAspectData<NativeRoomData>(_calculationProcess).GetFloorArea(NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType.InternalDimensionsBelowPlenum)), 2, MidpointRounding.AwayFromZero)),
                CreateFloorsElement(),
                CreatePartFunctionsElement(),
                CreateSummerNightVentilationElement());
        }

        private XElement CreateFloorsElement()
        {
            // Repeats the rounded sum from the general block, so the single 'Verdieping' always
            // equals 'Gebruiksoppervlakte' and all rooms count as one floor.
            double totaalOppervlakteVerdieping = Math.Round(_rooms.Sum(room => room.GetAspectData<NativeRoomData>(_calculationProcess).GetFloorArea(NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType.InternalDimensionsBelowPlenum)), 2, MidpointRounding.AwayFromZero);
            return new XElement("Verdiepingen",
                _documentHelper.CreateIndexAttribute(-1),
                _documentHelper.CreateGuidElement(),
                new XElement("Verdieping",
                    _documentHelper.CreateIndexAttribute(-1),
                    _documentHelper.CreateGuidElement(),
                    new XElement("Gebruiksoppervlak", totaalOppervlakteVerdieping)));
        }

        /// <summary>
        /// This container and the two below hold only index -1 and a GUID element, with no child
        /// entries.
        /// </summary>
        private XElement CreatePartFunctionsElement()
        {
            return new XElement("Deelfuncties", _documentHelper.CreateIndexAttribute(-1), _documentHelper.CreateGuidElement());
        }

        private XElement CreateSummerNightVentilationElement()
        {
            return new XElement("Zomernachtventilaties", _documentHelper.CreateIndexAttribute(-1), _documentHelper.CreateGuidElement());
        }

        private XElement CreateLightingSystemsElement()
        {
            return new XElement("VerlichtingSystemen", _documentHelper.CreateIndexAttribute(-1), _documentHelper.CreateGuidElement());
        }
    }
}
