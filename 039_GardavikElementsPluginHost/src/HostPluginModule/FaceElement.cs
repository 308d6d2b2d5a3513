/*
 * Base for face XML elements. A subclass supplies the element name, the face name and whether net
 * area is used. CreateFaceElement writes the index, guid, name, area scaled by the given factor,
 * orientation code and slope code. It then adds a construction id when the part's construction is
 * a key in the dictionary. Slope and orientation are measured against the first adjacent room,
 * which may be null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    internal abstract class FaceElement
    {
        protected readonly DocumentHelper DocumentHelper;
        protected readonly BuildingPartBase BuildingPart;
        protected readonly int BuildingPartIndex;
        protected readonly IDictionary<ConstructionBase, Guid> ConstructionDictionary;
        protected readonly CalculationProcessBase CalculationProcess;

        protected internal abstract string ElementName { get; }

        protected internal abstract string FaceName { get; }

        protected internal abstract bool UseNetArea { get; }

        protected FaceElement(DocumentHelper documentHelper, CalculationProcessBase calculationProcess, BuildingPartBase buildingPart, int buildingPartIndex, IDictionary<ConstructionBase, Guid> constructionDictionary)
        {
            DocumentHelper = documentHelper;
            CalculationProcess = calculationProcess;
            BuildingPart = buildingPart;
            BuildingPartIndex = buildingPartIndex;
            ConstructionDictionary = constructionDictionary;
        }

        public virtual XElement Create(double areaCorrectionFactor)
        {
            return CreateFaceElement(areaCorrectionFactor);
        }

        protected internal virtual XElement CreateFaceElement(double areaCorrectionFactor)
        {
            // May be null when the part has no adjacent rooms; it is passed on as is to the slope
            // and orientation calls.
            var room = GetRoom(BuildingPart);
            var slopeAsInt = GetSlope(BuildingPart, room);
            // Example: factor 0.8 on an area of 10 writes 8 as the area.
            var area = areaCorrectionFactor * GetArea();
            var faceElement = new XElement(ElementName,
                DocumentHelper.CreateIndexAttribute(BuildingPartIndex),
                DocumentHelper.CreateGuidElement(),
                new XElement("Naam", FaceName),
                new XElement("AutoNaam", DocumentHelper.GetBoolAsInt(false)),
                new XElement("Oppervlakte", area),
                new XElement("Orientatie", GetOrientation(BuildingPart, room, IsHorizontal(slopeAsInt))),
                new XElement("Hellingshoek", slopeAsInt));
            AddConstruction(faceElement);
            return faceElement;
        }

        protected internal virtual bool TryGetConstructionId(out Guid constructionId)
        {
            var construction = BuildingPart.GetConstruction(CalculationProcess);
            // A null construction, or one not in the dictionary, leaves the element without a
            // ConstructieId.
            var result = construction != null && ConstructionDictionary.ContainsKey(construction);
            constructionId = result ? ConstructionDictionary[construction] : Guid.Empty;
            return result;
        }

        protected virtual void AddConstruction(XElement faceElement)
        {
            if (TryGetConstructionId(out var constructionId))
            {
                faceElement.Add(new XElement("ConstructieId", constructionId));
            }
        }

        /// <summary>
        /// Horizontal faces get code 8 whatever their direction; other faces get 0–7.
        /// </summary>
        private static int GetOrientation(BuildingPartBase buildingPart, RoomBase room, bool isHorizontal)
        {
            if (isHorizontal)
            {
                return 8;
            }
            return GetOrientationAsInt(buildingPart.GetOrientationFromNorth(room));
        }

        internal static RoomBase GetRoom(BuildingPartBase buildingPart)
        {
            var rooms = buildingPart.GetAdjacentRooms();
            return rooms?.FirstOrDefault();
        }

        internal static int GetOrientationAsInt(OrientationAngleInDegree orientation)
        {
            // Rounds to the nearest 45° step, then the second step shifts the code by four steps
            // (180°). Example: 0° gives 4, 180° gives 0, and 350° rounds to 8, giving (0 + 4) % 8
            // = 4.
            var value = (int)Math.Round(orientation.Value % 360.0 / 45.0, 0, MidpointRounding.AwayFromZero);
            value = (value % 8 + 4) % 8;
            return value;
        }

        private static int GetSlope(BuildingPartBase buildingPart, RoomBase room)
        {
            return GetSlopeAsInt(buildingPart.GetSlopeFromVertical(room));
        }

        internal static int GetSlopeAsInt(SlopeAngleInDegree slope)
        {
            // Handled before rounding because 172.5 / 15 = 11.5 rounds to 12, which % 12 would
            // turn into 0, the code for the opposite horizontal.
            if (slope.Value >= 172.5)
            {
                return 12;
            }
            // Codes are 15° steps, e.g. 90° gives 6 and 7.4° gives 0.49, which rounds to 0.
            return (int)Math.Round(slope.Value % 180.0 / 15.0, 0, MidpointRounding.AwayFromZero) % 12;
        }

        private static bool IsHorizontal(int slopeAsInt)
        {
            // Codes 0 and 12 are the two horizontal extremes, so GetOrientation writes 8 for both.
            return slopeAsInt == 0 || slopeAsInt == 12;
        }

        public virtual double GetArea()
        {
            // Measured on external dimensions; UseNetArea from the subclass chooses net or gross.
            return BuildingPart.GetArea(AreaType.ExternalDimensions, CalculationProcess, UseNetArea).Value;
        }
    }
}
