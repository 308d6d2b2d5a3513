/*
 * Fills the construction list of a simulation report and builds the lookup from construction key
 * to report construction number that BuildingPartImport reads later. Each Construction element
 * under AppliedConstructions is decoded from its ConstructionName through
 * UniqueNumbers.GetConstruction into a library construction, its building and its outside,
 * reversed and frame flags. That key is mapped to the element's nr attribute. The element then
 * gets a Type code plus either opaque properties or, for glazing that is not a frame, blinds
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class ConstructionsImport
    {
        private readonly UniqueNumbers _uniqueNumbers;

        public ConstructionsImport(UniqueNumbers uniqueNumbers)
        {
            _uniqueNumbers = uniqueNumbers;
        }

        public void AddConstructionsData(XDocument xmlReport, Dictionary<ResultsImport.ConstructionKey, int> internalConstructionNumberLookup)
        {
            // Clearing first means a lookup reused across reports keeps no keys from an earlier
            // one.
            internalConstructionNumberLookup.Clear();

            IEnumerable<XElement> xmlConstructions = xmlReport.XPathSelectElements(
                "/BuildingSimulation/OutputOfInput/EnclosureElements/Building/AppliedConstructions/Construction");

            foreach (XElement xmlConstruction in xmlConstructions)
            {
                AddConstructionData(xmlConstruction, internalConstructionNumberLookup);
            }
        }

        private void AddConstructionData(XElement constructionElement, Dictionary<ResultsImport.ConstructionKey, int> internalConstructionNumberLookup)
        {
            // ConstructionName must be present; it is the code UniqueNumbers decodes back into the
            // construction and its flags.
            string constructionCodeName = constructionElement.XPathSelectElement("ConstructionName").Value;

            bool isAdjacentToOutside, isReversed, isFrame;
            Building building;
            LibraryItem<ConstructionData> construction =
                _uniqueNumbers.GetConstruction(constructionCodeName, out isAdjacentToOutside, out isReversed, out isFrame,
                                               out building);

            XAttribute xmlConstructionNumberAttribute = constructionElement.Attribute("nr");
            // The nr attribute must hold an integer, or int.Parse throws. If two elements decode
            // to the same key, the later assignment wins.
            int internalConstructionNumber = int.Parse(xmlConstructionNumberAttribute.Value);
            internalConstructionNumberLookup[new ResultsImport.ConstructionKey
                                                 {
                                                     Construction = construction,
                                                     AdjacentToOutside = isAdjacentToOutside,
                                                     Building = building,
                                                     IsFrame = isFrame,
                                                     IsReversed = isReversed
                                                 }] = internalConstructionNumber;

            // These codes differ from BuildingPartImport's part-type codes: here each opaque type
            // has its own code (floor 1, wall 2, roofs 3 and 4), and only skylights split frame
            // (7) from glazing (6).
            int constructionType = GetConstructionType(construction.Data.Type, isFrame);
            constructionElement.Add(new XElement("Type", constructionType));

            bool isTransparent = construction.Data.IsTransparent;
            // Opaque constructions get thickness, Rc and mass, and transparent ones get blinds
            // data only when they are not frames. A transparent frame construction therefore ends
            // up with only its Type.
            if (!isTransparent)
            {
                FillOpaqueProperties(constructionElement, construction);
            }
            else
            {
                if (!isFrame)
                {
                    FillTransparentProperties(constructionElement, construction);
                }
            }
        }

        private static int GetConstructionType(ConstructionType constructionType, bool isFrame)
        {
            switch (constructionType)
            {
                case ConstructionType.Wall:
                    return 2;
                case ConstructionType.RoofWithAttic:
                    return 3;
                case ConstructionType.RoofWithoutAttic:
                    return 4;
                case ConstructionType.Floor:
                    return 1;
                case ConstructionType.Window:
                    return 5;
                case ConstructionType.Skylight:
                    return isFrame ? 7 : 6;
                case ConstructionType.Door:
                    return 8;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Writes the Value of the thickness, Rc and thermal mass quantities as element content.
        /// </summary>
        private void FillOpaqueProperties(XContainer constructionElement, LibraryItem<ConstructionData> construction)
        {
            OpaqueConstructionData opaqueConstructionData = construction.Data.OpaqueConstructionData;
            constructionElement.Add(new XElement("Thickness", opaqueConstructionData.GetThickness().Value));
            constructionElement.Add(new XElement("RcValue", opaqueConstructionData.Rc.Value));
            constructionElement.Add(new XElement("Mass", opaqueConstructionData.ThermalMass.Value));
        }

        /// <summary>
        /// Only the blinds type and control type are written per construction; the switch levels
        /// come from building control and are written per building part by BuildingPartImport.
        /// </summary>
        private void FillTransparentProperties(XElement constructionElement, LibraryItem<ConstructionData> construction)
        {
            TransparentConstructionData transparentConstructionData = construction.Data.TransparentConstructionData;
            bool hasBlinds = transparentConstructionData.HasBlinds;
            Blinds blinds = transparentConstructionData.Blinds;

            int transparentConstructionType = GetBlindsType(hasBlinds, blinds);
            constructionElement.Add(new XElement("TypeBlinds", transparentConstructionType));

            if (hasBlinds)
            {
                int blindsControlType = GetBlindsControlType(blinds);
                constructionElement.Add(new XElement("BlindControl", blindsControlType));
            }
        }

        /// <summary>
        /// Manual is 1 and automatic is 2, matching the building-part export; other values throw.
        /// </summary>
        private static int GetBlindsControlType(Blinds blinds)
        {
            switch (blinds.BlindsControlType)
            {
                case BlindsControlType.ManualControl:
                    return 1;
                case BlindsControlType.AutomaticControl:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The position is read only when blinds exist, so blinds is not dereferenced otherwise; 0
        /// means no blinds.
        /// </summary>
        private static int GetBlindsType(bool hasBlinds, Blinds blinds)
        {
            if (hasBlinds)
            {
                switch (blinds.BlindsPosition)
                {
                    case BlindsPosition.InternalBlinds:
                        return 1;
                    case BlindsPosition.ExternalBlinds:
                        return 2;
                    case BlindsPosition.BlindsBetweenPanes:
                        return 3;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            return 0;
        }
    }
}
