/*
 * Collects every distinct construction used by the building parts of all rooms under the building
 * complex group. It writes each one as a Construction element inside a single Constructions
 * element. Rooms are gathered on first use and cached, so the output follows the sorted room order
 * and the first use of each construction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    internal class ConstructionsExport2023
    {
        private readonly CalculationProcessBase _calculationProcess;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly GroupBase _buildingComplexGroup;
        /// <summary>
        /// Null until Rooms is first read, then reused by every later read.
        /// </summary>
        private RoomBase[] _rooms;

        public ConstructionsExport2023(CalculationProcessBase calculationProcess, UniqueNumbers uniqueNumbers, GroupBase buildingComplexGroup)
        {
            _calculationProcess = calculationProcess;
            _uniqueNumbers = uniqueNumbers;
            _buildingComplexGroup = buildingComplexGroup;
        }

        public XElement GetConstructionsSection()
        {
            var constructionsSection = new XElement("Constructions");
            // Distinct drops constructions shared by several parts, so each is exported once, at
            // the position where it first occurs.
            foreach (var construction in Rooms.SelectMany(room => room.GetBuildingParts())
                .Select(part =>
                {
                    var constructionBase = part.GetConstruction(_calculationProcess);
                    // A building part without a construction for this process aborts the whole
                    // export with a diagnostic naming that part.
                    if (constructionBase == null)
                    {
                        throw new DiagnosticException((ErrorKey) 4, part);
                    }

                    return constructionBase;
                }).Distinct())
            {
                if (construction != null)
                {
                    var constructionExport = new ConstructionExport2023(_uniqueNumbers, construction, _calculationProcess);
                    constructionsSection.Add(constructionExport.GetConstructionSection());
                }
            }

            return constructionsSection;
        }

        private IEnumerable<RoomBase> Rooms
        {
            get
            {
                if (_rooms == null)
                {
                    // Two levels are assumed: the group's children are subgroups and their
                    // children are rooms. Any other container type makes Cast throw
                    // InvalidCastException when the sequence is enumerated.
                    var rooms = _buildingComplexGroup.GetDataContainers().Cast<GroupBase>()
                        .SelectMany(x => x.GetDataContainers()).Cast<RoomBase>();
                    // Rooms are ordered by tag number and then by name, using a new
                    // AlphanumericStringComparer for each key. ToArray fixes this order for the
                    // cache.
                    _rooms = rooms.OrderBy(p => p.TagNumber, new AlphanumericStringComparer())
                        .ThenBy(p => p.Name, new AlphanumericStringComparer()).ToArray();
                }

                return _rooms;
            }
        }
    }
}
