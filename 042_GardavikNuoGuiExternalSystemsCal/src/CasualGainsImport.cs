/*
 * For every room listed under CasualGains in a simulation report, looks up the matching Room
 * through the shared UniqueNumbers map. It then writes summed internal-gain power into the room's
 * People, Equipment and Lighting children, and for lighting it also writes a numeric control code.
 * Each room element needs a roomunr attribute and all three children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

// Ignore Spelling: ihg Ihg

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class CasualGainsImport
    {
        /// <summary>
        /// Maps the report's room numbers back to Room objects and is supplied by the caller.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;

        public CasualGainsImport(UniqueNumbers uniqueNumbers)
        {
            _uniqueNumbers = uniqueNumbers;
        }

        public void AddCasualGainsData(XDocument xmlReport)
        {
            // The path is absolute, so if the report has no such path no rooms are processed and
            // nothing is written.
            var roomElements = xmlReport.XPathSelectElements("/BuildingSimulation/OutputOfInput/CasualGains/room");

            foreach (var roomElement in roomElements)
            {
                AddRoomCasualGainsData(roomElement);
            }
        }

        private void AddRoomCasualGainsData(XElement roomElement)
        {
            XAttribute roomuNrAttribute = roomElement.Attribute("roomunr");
            // int.Parse throws on a value that is not an integer, and a missing attribute fails on
            // .Value.
            int roomNr = int.Parse(roomuNrAttribute.Value);

            Room room = _uniqueNumbers.GetRoom(roomNr);
            AddRoomCasualGainsData(roomElement, room);
        }

        private void AddRoomCasualGainsData(XElement roomElement, Room room)
        {
            AddIhgPowerPersons(roomElement, room);
            AddIhgPowerEquipment(roomElement, room);
            AddIhgPowerLighting(roomElement, room);
        }

        private static void AddIhgPowerPersons(XElement roomElement, Room room)
        {
            OrganisationIhg organisationIhg = room.ActualOrganisation.OrganisationIhg;
            
            // Only person groups with data count. For example, groups of 80 W and 120 W give 200.
            // With no matching groups the sum is 0, so Power 0 is still written.
            double power = organisationIhg.Groups
                .Where(g => g.IhgType == IhgType.Persons && g.IhgPersons != null)
                .Sum(g => g.IhgPersons.Data.Ihg.GetPowerInWatt(room).Value);

            // The People child must exist, because AddIhgPower adds to the selected element
            // directly.
            var ihgElement = roomElement.XPathSelectElement("People");
            AddIhgPower(ihgElement, power);
        }

        private static void AddIhgPowerEquipment(XElement roomElement, Room room)
        {
            OrganisationIhg organisationIhg = room.ActualOrganisation.OrganisationIhg;

            double power = organisationIhg.Groups
                .Where(g => g.IhgType == IhgType.Equipment && g.IhgEquipment != null)
                .Sum(g => g.IhgEquipment.Data.Ihg.GetPowerInWatt(room).Value);
            
            var ihgElement = roomElement.XPathSelectElement("Equipment");
            AddIhgPower(ihgElement, power);
        }

        private static void AddIhgPowerLighting(XElement roomElement, Room room)
        {
            OrganisationIhg organisationIhg = room.ActualOrganisation.OrganisationIhg;

            // The filtered groups are materialised once, so the power sum and the control type
            // read the same set.
            var groups = organisationIhg.Groups
                .Where(g => g.IhgType == IhgType.Lighting && g.IhgLighting != null)
                .ToArray();

            double power = groups.Sum(g => g.IhgLighting.Data.Ihg.GetPowerInWatt(room).Value);
            
            var ihgElement = roomElement.XPathSelectElement("Lighting");
            AddIhgPower(ihgElement, power);
            AddLightingControlType(ihgElement, groups);
        }

        private static void AddLightingControlType(XElement ihgElement, IEnumerable<OrganisationGroup> groups)
        {
            // Only the first lighting group's control type is written. With no lighting groups the
            // code falls back to Constant, which maps to 1.
            var group = groups.FirstOrDefault();
            var lightingControlType = group != null ? (group.IhgLighting.Data.LightingControlType) : LightingControlType.Constant;
            ihgElement.Add(new XElement("Control", GetLightingControlType(lightingControlType)));
        }

        private static void AddIhgPower(XElement ihgElement, double power)
        {
            ihgElement.Add(new XElement("Power", power));
            // A Unit of 1 is written after every Power value.
            ihgElement.Add(new XElement("Unit", 1));
        }

        /// <summary>
        /// Maps each of the seven control types to a code from 1 to 7. Any other enum value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static int GetLightingControlType(LightingControlType lightingControlType)
        {
            switch (lightingControlType)
            {
                case LightingControlType.Constant:          return 1;
                case LightingControlType.Half:              return 2;
                case LightingControlType.High:              return 3;
                case LightingControlType.Medium:            return 4;
                case LightingControlType.Low:               return 5;
                case LightingControlType.On_when_occupied:  return 6;
                case LightingControlType.Off:               return 7;
                default: throw new ArgumentOutOfRangeException(nameof(lightingControlType));
            }
        }
    }
}
