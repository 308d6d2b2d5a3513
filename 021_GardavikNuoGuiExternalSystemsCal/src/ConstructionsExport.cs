/*
 * Builds the "Constructions" XML element: one section for each distinct construction used by the
 * building parts of the rooms in a building group. The rooms come from the group's data
 * containers. They are sorted by room number and then by name with an alphanumeric comparer, and
 * cached on first use. ConstructionExport writes each construction's section, followed by an
 * optional additional-data section. A building part with no construction for the calculation
 * process stops the whole export with a DiagnosticException.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    internal class ConstructionsExport
    {
        private readonly CalculationProcessBase _calculationProcess;
        private readonly UniqueNumbers? _uniqueNumbers;
        private readonly GroupBase _buildingGroup;
        /// <summary>
        /// Null until Rooms is first read; it then holds the sorted array for the rest of this
        /// object's life.
        /// </summary>
        private RoomBase[]? _rooms;

        public ConstructionsExport(CalculationProcessBase calculationProcess, UniqueNumbers? uniqueNumbers, GroupBase buildingGroup)
        {
            _calculationProcess = calculationProcess;
            _uniqueNumbers = uniqueNumbers;
            _buildingGroup = buildingGroup;
        }

        public XElement GetConstructionsSection()
        {
            XElement xConstructions = new XElement("Constructions");
            // Distinct removes constructions shared by several parts, so each appears once, in the
            // order its first part appears among the sorted rooms.
            foreach (ConstructionBase construction in Rooms.SelectMany(room => room.GetBuildingParts())
                                                              .Select(part => part.GetConstruction(_calculationProcess) ?? throw new DiagnosticException(ErrorKey.MissingConstruction, new[] { part }, part))
                                                              .Distinct())
            {
                var constructionExport = new ConstructionExport(_uniqueNumbers, construction, _calculationProcess);
                XElement? additionalDataSection;
                xConstructions.Add(constructionExport.GetConstructionSection(out additionalDataSection));
                // The additional section is optional, and when present it sits directly after the
                // section of its own construction.
                if (additionalDataSection != null)
                {
                    xConstructions.Add(additionalDataSection);
                }
            }

            return xConstructions;
        }

        private IEnumerable<RoomBase> Rooms
        {
            get
            {
                if (_rooms == null)
                {
                    // Cast throws if any data container in the group is not a RoomBase.
                    IEnumerable<RoomBase> rooms = _buildingGroup.GetDataContainers().Cast<RoomBase>();
                    // ToArray makes the sort run once; later reads reuse the cached array.
                    _rooms = rooms.OrderBy(p => p.RoomNumber, new AlphanumericStringComparer())
                                  .ThenBy(p => p.Name, new AlphanumericStringComparer())
                                  .ToArray();
                }
                return _rooms;
            }
        }
    }
}
