/*
 * Writes a group of consolidated building parts as one top-level face element. The common face
 * fields come from FaceElement at factor 1.0 and with gross area. Floors then get a perimeter
 * computed from the group's outline, and every face gets a location code, a boundary code, its
 * child-face list, an empty thermal-bridge list and a remarks line. The child list is capped at
 * this face's own area. The face itself appears among the children only when its construction is a
 * window or door and the dictionary also holds some other kind of construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Plugin.Framework;
using System.Diagnostics;
using System.Globalization;
using System.Xml.Linq;
using BoundaryConditionType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BoundaryConditionType;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    internal class ConsolidatedFaceElement : FaceElement
    {
        /// <summary>
        /// The integer values of these members are written to the GrenstAan element, so their
        /// numbers must stay fixed.
        /// </summary>
        private enum Begrenzing
        {
            Buitenlucht = 0,
            Water = 1,
            Grond = 2,
            Kruipruimte = 3,
            AangrenzendeOnverwarmdeRuimte = 4,
            AangrenzendeOnverwarmdeSerre = 5,
            AangrenzendeSterkGeventileerdeRuimte = 6,
            AangrenzendeOnverwarmdeKelder = 7
        }

        /// <summary>
        /// Cast to int and written to the Locatie element; the numbering is part of the output.
        /// </summary>
        internal enum Locatie
        {
            Vloeren = 0,
            Daken = 1,
            Voorgevel = 2,
            Achtergevel = 3,
            Linkergevel = 4,
            Rechtergevel = 5
        }

        public ConsolidatedFaceElement(DocumentHelper documentHelper, CalculationProcessBase calculationProcess, ModuleBase module, ConsolidatedBuildingPart buildingPartGroup, int buildingPartIndex, IDictionary<ConstructionBase, Guid> constructionDictionary)
            : base(documentHelper, calculationProcess, buildingPartGroup, buildingPartIndex, constructionDictionary)
        {
            // Built from the same group and dictionary, so the child list and this face describe
            // the same building parts.
            ConsolidatedChildFacesElement = new ConsolidatedChildFacesElement(documentHelper, calculationProcess, module, buildingPartGroup, constructionDictionary);
            // A consolidated face always reports gross area, which is also the cap passed to its
            // child faces.
            UseNetArea = false;
        }

        protected internal override string ElementName => "Hoofdvlak";

        /// <summary>
        /// The result is the construction name followed by a parenthesised location word. Floors
        /// and flat roofs use fixed words, and other parts use a compass name, e.g. a construction
        /// named Wall at 90° gives "Wall(Oost)". With no construction the user is notified on every
        /// read and the name starts at "(", because a null name concatenates as empty.
        /// </summary>
        protected internal override string FaceName
        {
            get
            {
                string orientationString;
                switch (BuildingPart.BuildingPartType)
                {
                    case BuildingPartType.Floor:
                        orientationString = "Vloer";
                        break;
                    case BuildingPartType.FlatRoof:
                        orientationString = "Platdak";
                        break;
                    default:
                        orientationString = OrientationToString(BuildingPart.Orientation);
                        break;
                }
                var construction = BuildingPart.GetConstruction(CalculationProcess);
                if (construction == null)
                {
                    var message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.EpaNta8800_BuildingPartWithoutConstructionFormat, BuildingPart.Name);
                    DocumentHelper.NotifyUser(TraceEventType.Information, message);
                }
                return construction?.Name + "(" + orientationString + ")";
            }
        }

        protected internal override bool UseNetArea { get; }

        private ConsolidatedChildFacesElement ConsolidatedChildFacesElement { get; }

        public override XElement Create(double areaCorrectionFactor)
        {
            // Factor 1.0: the group's own area is never scaled; only its children can be.
            var element = CreateFaceElement(1.0);

            if (BuildingPart.BuildingPartType == BuildingPartType.Floor)
            {
                // Only floors get a perimeter, with AutoPerimeter written as 0.
                element.Add(new XElement("AutoPerimeter", 0));
                element.Add(new XElement("Perimeter", CalculatePerimeter(ConsolidatedChildFacesElement.ConsolidatedBuildingPart)));
            }
            // The child elements appear in the output in this argument order.
            element.Add(
                CreateLocatieElement(),
                new XElement("GrenstAan", GetAdjacentTo()),
                CreateChildFacesElement(),
                CreateThermalBridgesElement(),
                CreateOpmerkingenElement());

            return element;
        }

        /// <summary>
        /// Adds up the outer outline of all parts in the group. Each polygon edge is stored as
        /// (previous, current). When another part walks the same edge in the opposite direction,
        /// its lookup matches and the edge is removed, so a shared inner edge drops out. Example:
        /// two unit squares sharing one side give 8 edges; the shared one cancels, leaving 6 and a
        /// perimeter of 6. Edges match only when VertexBase equality in the HashSet treats the
        /// vertices as equal.
        /// </summary>
        private static double CalculatePerimeter(ConsolidatedBuildingPart consolidatedBuildingPart)
        {
            var shape = new HashSet<(VertexBase From, VertexBase Till)>();

            foreach (var buildingPart in consolidatedBuildingPart.BuildingParts)
            {
                var coords = buildingPart.GetVertices();
                // A part with fewer than two vertices adds no edges.
                if (coords.Count > 1)
                {
                    // Starting from the last vertex closes the polygon with the edge from last to
                    // first.
                    var previous = coords.Last();
                    foreach (var coord in coords)
                    {
                        var edge = (coord, previous);

                        if (shape.Contains(edge))
                        {
                            shape.Remove(edge);
                        }
                        else
                        {
                            shape.Add((previous, coord));
                        }
                        previous = coord;
                    }
                }
            }

            return shape.Sum(Length);
        }

        /// <summary>
        /// Straight-line distance in three dimensions between the edge's end points.
        /// </summary>
        private static double Length((VertexBase From, VertexBase Till) edge)
        {
            return Math.Sqrt(Math.Pow(edge.From.X - edge.Till.X, 2.0) + Math.Pow(edge.From.Y - edge.Till.Y, 2.0) + Math.Pow(edge.From.Z - edge.Till.Z, 2.0));
        }

        private XElement CreateLocatieElement()
        {
            Locatie locatie;
            if (BuildingPart.BuildingPartType == BuildingPartType.Floor)
            {
                locatie = Locatie.Vloeren;
            }
            else if (BuildingPart.BuildingPartType == BuildingPartType.FlatRoof || BuildingPart.BuildingPartType == BuildingPartType.SlopingRoof)
            {
                locatie = Locatie.Daken;
            }
            else
            {
                // Walls are placed relative to the front facade direction set in
                // DocumentHelper.Settings.
                locatie = OrientationToLocatie(BuildingPart.Orientation, DocumentHelper.Settings.Orientation);
            }
            return new XElement("Locatie", (int)locatie);
        }

        /// <summary>
        /// The offset for the chosen front direction is added to the orientation, and the sum is
        /// rounded to the nearest quarter turn. Example: front East (270) and a wall at 90 give 360
        /// % 360 = 0, i.e. Voorgevel, while a wall at 180 gives 450 % 360 = 90, i.e. 1 and
        /// Linkergevel. The final % 4 folds a rounding up to 4 (e.g. 350 with North gives 3.89,
        /// rounded to 4) back to Voorgevel.
        /// </summary>
        internal static Locatie OrientationToLocatie(OrientationAngleInDegree orientation, Orientation givenFacade)
        {
            var mapping = new[] { Locatie.Voorgevel, Locatie.Linkergevel, Locatie.Achtergevel, Locatie.Rechtergevel };
            var facadeOffsets = new Dictionary<Orientation, double>
            {
                { Orientation.North, 0.0 },
                { Orientation.Northeast, 315.0 },
                { Orientation.East, 270.0 },
                { Orientation.Southeast, 225.0 },
                { Orientation.South, 180.0 },
                { Orientation.Southwest, 135.0 },
                { Orientation.West, 90.0 },
                { Orientation.Northwest, 45.0 }
            };
            var facadeAngle = orientation.Value + facadeOffsets[givenFacade];
            var angle = Math.Round(facadeAngle % 360.0 / 90.0, 0, MidpointRounding.AwayFromZero);
            return mapping[(int)angle % mapping.Length];
        }

        internal static string OrientationToString(OrientationAngleInDegree orientation)
        {
            var mapping = new []
            {
                "Noord",
                "Noord-Oost",
                "Oost",
                "Zuid-Oost",
                "Zuid",
                "Zuid-West",
                "West",
                "Noord-West",
            };
            // Rounds to the nearest 45° step, e.g. 100 / 45 = 2.22 gives "Oost", and 340 / 45 =
            // 7.56 rounds to 8, which % 8 folds back to "Noord".
            var angle = Math.Round(orientation.Value % 360.0 / 45.0, 0, MidpointRounding.AwayFromZero);
            return mapping[(int)angle % mapping.Length];
        }

        private int GetAdjacentTo()
        {
            // The cast holds because the constructor only accepts a ConsolidatedBuildingPart.
            return GetBoundaryConditionTypeAsInt(((ConsolidatedBuildingPart)BuildingPart).BoundaryConditionType);
        }

        /// <summary>
        /// Identical-room, other-building and user-defined boundaries, and a missing value, have no
        /// matching Begrenzing and are written as unknown. Any enum value not listed throws.
        /// </summary>
        private int GetBoundaryConditionTypeAsInt(BoundaryConditionType? boundaryConditionType)
        {
            if (boundaryConditionType is null)
            {
                return DocumentHelper.Unknown;
            }

            switch (boundaryConditionType.Value)
            {
                case BoundaryConditionType.OutsideAir:
                    return (int)Begrenzing.Buitenlucht;

                case BoundaryConditionType.IdenticalRoom:
                    return DocumentHelper.Unknown;

                case BoundaryConditionType.OtherBuilding:
                    return DocumentHelper.Unknown;

                case BoundaryConditionType.UnconditionedSpace:
                    return (int)Begrenzing.AangrenzendeOnverwarmdeRuimte;

                case BoundaryConditionType.StronglyVentilatedSpace:
                    return (int)Begrenzing.AangrenzendeSterkGeventileerdeRuimte;

                case BoundaryConditionType.CrawlSpace:
                    return (int)Begrenzing.Kruipruimte;

                case BoundaryConditionType.Ground:
                    return (int)Begrenzing.Grond;

                case BoundaryConditionType.Water:
                    return (int)Begrenzing.Water;

                case BoundaryConditionType.UserDefined:
                    return DocumentHelper.Unknown;

                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandled, boundaryConditionType.Value));
            }
        }

        private XElement CreateChildFacesElement()
        {
            // The construction id is discarded; only whether a non-window, non-door construction
            // exists matters here.
            var includeBuildingPart = IsWindowOrDoor(BuildingPart.GetConstruction(CalculationProcess)) && TryGetMainFaceConstructionId(out _);
            // Passing this face's gross area as the maximum makes the children scale down when
            // together they exceed it.
            return ConsolidatedChildFacesElement.Create(includeBuildingPart, GetArea());
        }

        private XElement CreateThermalBridgesElement()
        {
            // Always written empty, with index -1 and a fresh guid element.
            return new XElement("KoudebrugLijst",
                DocumentHelper.CreateIndexAttribute(-1),
                DocumentHelper.CreateGuidElement());
        }

        private XElement CreateOpmerkingenElement()
        {
            var opmerkingenElement = new XElement("Opmerkingen");
            var consolidatedBuildingPart = (ConsolidatedBuildingPart) BuildingPart;
            // Room and part names are passed as format arguments, so braces in them are kept as text.
            opmerkingenElement.Add(string.Format(CultureInfo.CurrentCulture, "Ruimten uit Elements: {0}. Samengesteld uit: {1}", consolidatedBuildingPart.RoomNames, consolidatedBuildingPart.Name));
            return opmerkingenElement;
        }

        internal virtual bool IsWindowOrDoor(ConstructionBase construction)
        {
            // A null construction counts as neither a window nor a door.
            return construction != null && (construction.ConstructionType == ConstructionType.Window || construction.ConstructionType == ConstructionType.Door);
        }

        internal virtual bool TryGetMainFaceConstructionId(out Guid constructionId)
        {
            // Takes the first such key in the dictionary's enumeration order. If every key is a
            // window or door, or there are none, the id is Guid.Empty and the result is false.
            var construction = ConstructionDictionary.Keys.FirstOrDefault(x => !IsWindowOrDoor(x));
            if (construction == null)
            {
                constructionId = Guid.Empty;
                return false;
            }
            constructionId = ConstructionDictionary[construction];
            return true;
        }
    }
}
