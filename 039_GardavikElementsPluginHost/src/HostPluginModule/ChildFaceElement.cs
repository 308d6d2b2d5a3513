/*
 * Writes the 'Deelvlak' XML element for one child building part, adding to what the FaceElement
 * base produces. A window that is not a ConsolidatedBuildingPart gets sun-protection fields from
 * its transparent construction data. When shading faces are given, it also gets up to one
 * 'Overstek' candidate above it and up to one side obstruction on each side. Both geometric
 * searches start from the window polygon's centroid and plane. From each shading polygon they take
 * the edge closest to that plane, drop it onto the plane and test it against the centroid. Wrapped
 * faces that report a rectangle also get width and height.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using WW.Math;
using WW.Math.Geometry;
using Point2D = WW.Math.Point2D;
using Point3D = WW.Math.Point3D;
using Vector2D = WW.Math.Vector2D;
using Vector3D = WW.Math.Vector3D;
using BuildingPartType = Gardavik.Plugin.Framework.BuildingPartType;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    /// <summary>
    /// Actual handling of the creation of the Vlak XML elements
    /// </summary>
    internal class ChildFaceElement : FaceElement
    {
        private readonly CalculationProcessBase _calculationProcess;

        public ChildFaceElement(DocumentHelper documentHelper, CalculationProcessBase calculationProcess, BuildingPartBase buildingPart, int buildingPartIndex, bool useNetArea, IDictionary<ConstructionBase, Guid> constructionDictionary)
            : base(documentHelper, calculationProcess, buildingPart, buildingPartIndex, constructionDictionary)
        {
            _calculationProcess = calculationProcess;
            UseNetArea = useNetArea;
        }

        protected internal override string ElementName
        {
            get { return "Deelvlak"; }
        }

        protected internal override string FaceName
        {
            get { return BuildingPart.Name; }
        }

        protected internal override bool UseNetArea { get; }

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The method uses access to native host modules similar to many other methods.")]
        public XElement Create
            (double areaCorrectionFactor, List<ShadingFace> shadingFaces)
        {
            // The one-argument Create supplies the base element. Everything below only appends
            // children, so their XML order follows the order of these Add calls.
            var faceElement = Create(areaCorrectionFactor);

            // Consolidated parts and non-window parts get no sun-protection or shading elements.
            if (BuildingPart is ConsolidatedBuildingPart == false)
            {
                if (BuildingPart.BuildingPartType == BuildingPartType.Window)
                {
                    NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionData data = BuildingPart.GetConstruction(CalculationProcess).GetAspectData<NativeConstructionData>(_calculationProcess).Data;
                    // 'Zonwering' and its dependent fields are always added before any shading
                    // elements.
                    CreateZonwering(faceElement, data.TransparentConstructionData);

                    // shadingFaces is dereferenced here, so it must not be null for a
                    // non-consolidated window. An empty list skips both geometric searches.
                    if (shadingFaces.Count > 0)
                    {
                        List<Polygon3D> polygons = shadingFaces.Select(shading => shading.GetPolygon3D()).ToList();
                        // The window's own polygon is the reference for both the overhang and the
                        // side-obstruction search.
                        Polygon3D childPolygon = BuildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess).GetFace(null).GetPolygon3D();
                        var overstekInformation = CreateOverstekParameters(polygons, childPolygon);
                        // Null means no shading edge sat at or above the centroid within its
                        // horizontal span. When a candidate exists, the flag and
                        // 'OverstekPercentage' are fixed at 1.
                        if (overstekInformation != null)
                        {
                            faceElement.Add(new XElement("Overstek", 1));
                            faceElement.Add(new XElement("OverstekHoogte", overstekInformation.Hoogte));
                            faceElement.Add(new XElement("OverstekAfstand", overstekInformation.Afstand));
                            faceElement.Add(new XElement("OverstekPercentage", 1));
                        }
                        // Yields at most one entry per side, left before right. Hoogteverschil is
                        // written as 1 or 0.
                        foreach (var zijbelemmeringParams in CreateZijbelemmeringParameters(polygons, childPolygon))
                        {
                            if (zijbelemmeringParams.Plaats == ZijbelemmeringParams.Plaatsing.Links)
                            {
                                faceElement.Add(new XElement("BelemmeringLinks", 1));
                                faceElement.Add(new XElement("BelemmeringLinksBreedte", zijbelemmeringParams.Breedte));
                                faceElement.Add(new XElement("BelemmeringLinksAfstand", zijbelemmeringParams.Afstand));
                                faceElement.Add(new XElement("BelemmeringLinksHoogteverschil", zijbelemmeringParams.Hoogteverschil ? 1 : 0));
                            }
                            if (zijbelemmeringParams.Plaats == ZijbelemmeringParams.Plaatsing.Rechts)
                            {
                                faceElement.Add(new XElement("BelemmeringRechts", 1));
                                faceElement.Add(new XElement("BelemmeringRechtsBreedte", zijbelemmeringParams.Breedte));
                                faceElement.Add(new XElement("BelemmeringRechtsAfstand", zijbelemmeringParams.Afstand));
                                faceElement.Add(new XElement("BelemmeringRechtsHoogteverschil", zijbelemmeringParams.Hoogteverschil ? 1 : 0));
                            }
                        }
                    }
                }
            }

            // Xml element 'Breedte' and 'HoogteOfLengte' are (also) used in US for reporting
            if (BuildingPart is ModuleBuildingPart buildingPart)
            {
                // Width and height are written only when the part wraps a BuildingPart whose face
                // exists and whose geometry engine reports a rectangle; otherwise both are left
                // out.
                if (buildingPart.WrappedDataContainer is BuildingPart wrappedBuildingPart)
                {
                    if (wrappedBuildingPart.Face != null)
                    {
                        var result = wrappedBuildingPart.Face.FaceGeometryEngine.IsRectangular();
                        if (result.IsRectangular)
                        {
                            faceElement.Add(new XElement("Breedte", result.Width.Value));
                            faceElement.Add(new XElement("HoogteOfLengte", result.Height.Value));
                        }
                    }
                }
            }

            return faceElement;
        }

        /// <summary>
        /// Only VasteZonwering adds the two g-fraction values, and only Screens adds a colour,
        /// always Wit (1). Every other type writes just its number.
        /// </summary>
        private static void CreateZonwering(XElement faceElement, TransparentConstructionData data)
        {
            var zonweringType = GetZonwering(data);
            faceElement.Add(new XElement("Zonwering", (int)zonweringType));
            switch (zonweringType)
            {
                case ZonweringParams.Zonwering.VasteZonwering:
                    faceElement.Add(new XElement("GglAlt", data.GFractionGlazingAltitude.Value));
                    faceElement.Add(new XElement("GglDif", data.GFractionGlazingDiffuse.Value));
                    break;
                case ZonweringParams.Zonwering.Screens:
                    faceElement.Add(new XElement("ZonweringKleur", (int)ZonweringParams.ZonweringKleur.Wit));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fixed external blinds take priority. Data with both flags set yields VasteZonwering (1),
        /// blinds alone give Screens (4), and neither gives GeenZonwering (0).
        /// </summary>
        internal static ZonweringParams.Zonwering GetZonwering(TransparentConstructionData data)
        {
            if (data.HasFixedExternalBlinds)
                return ZonweringParams.Zonwering.VasteZonwering;
            if (data.HasBlinds)
                return ZonweringParams.Zonwering.Screens;
            return ZonweringParams.Zonwering.GeenZonwering;
        }

        /// <summary>
        /// The numeric values of both enums are written into the XML as integers, so renumbering
        /// them changes the output.
        /// </summary>
        internal class ZonweringParams
        {
            internal enum Zonwering
            {
                GeenZonwering = 0,
                VasteZonwering = 1,
                Uitvalscherm = 2,
                Knikarmscherm = 3,
                Screens = 4,
                Jaloezieen = 5,
                GemetalliseerdeWeefsels = 6,
                AluminiumRolluiken = 7
            }

            internal enum ZonweringKleur
            {
                ZwartAntracietDonkerbruin = 0,
                Wit = 1,
                OverigeKleuren = 2,
                Onbekend = 3
            }
        }

        /// <summary>
        /// Breedte is the largest absolute distance of any edge midpoint from the window plane.
        /// Afstand is the absolute horizontal offset of the chosen edge from the centroid.
        /// Hoogteverschil tells whether the shading polygon's top lies less than 2.5 above the
        /// window's lowest point.
        /// </summary>
        internal class ZijbelemmeringParams
        {
            public readonly double Breedte;
            public readonly double Afstand;
            public readonly bool Hoogteverschil;
            public readonly Plaatsing Plaats;

            public ZijbelemmeringParams(double breedte, double afstand, bool hoogteverschil, Plaatsing plaatsing)
            {
                Breedte = breedte;
                Afstand = afstand;
                Hoogteverschil = hoogteverschil;
                Plaats = plaatsing;
            }

            /// <summary>
            /// Enum order sets the result order: Links first, then Rechts.
            /// </summary>
            internal enum Plaatsing
            {
                Links = 0,
                Rechts = 1
            }
        }

        internal static IEnumerable<ZijbelemmeringParams> CreateZijbelemmeringParameters(List<Polygon3D> shadingPolygons, Polygon3D childPolygon)
        {
            // The Nullable Value calls throw when the polygon yields no centroid or plane.
            var centroid = childPolygon.GetCentroid(out Plane3D? plane3D);
            Point3D point = centroid.Value;
            var plane = plane3D.Value;

            // see https://mathworld.wolfram.com/Line-LineDistance.html equations 22 and 23
            Vector3D direction = Vector3D.CrossProduct(plane.Normal, Vector3D.ZAxis);
            // The normal crossed with Z is a horizontal vector in the face plane. It is near zero
            // when the normal is close to vertical, as for a flat roof window, and then no side
            // obstruction is reported.
            if (direction.GetLength() < 1e-4)
            {
                return new List<ZijbelemmeringParams>(); //no orthogonal and unique x and y
            }
            direction.Normalize();
            // y is perpendicular to both the normal and the horizontal axis, so for a vertical
            // wall it is parallel to Z. For example, normal (0,-1,0) gives direction (-1,0,0) and
            // y (0,0,-1).
            Vector3D y = Vector3D.CrossProduct(plane.Normal, direction);
            y.Normalize();
            Vector3D normal = plane.Normal;
            // The rows are the two in-plane axes and the normal. The centroid's 2D Y is later
            // compared with each chosen edge.
            var matrix = new Matrix3D(direction.X, direction.Y, direction.Z,
                                      y.X, y.Y, y.Z,
                                      normal.X, normal.Y, normal.Z);
            Point2D point2d = matrix.TransformTo2D(point);

            var horizontalSegments = new List<ZijbelemmeringParams>();
            foreach (Polygon3D polygon in shadingPolygons)
            {
                // Per shading polygon, junctionPoint holds the smallest absolute midpoint distance
                // seen so far and maximumDistance the largest.
                var junctionPoint = double.PositiveInfinity;
                var maximumDistance = double.NegativeInfinity;
                Segment2D shadingSegment = default(Segment2D);
                foreach (Point3D vertex in polygon)
                {
                    var currentIndex = polygon.IndexOf(vertex);
                    // The last vertex wraps to index 0, so the closing edge of the polygon is also
                    // visited.
                    var nextIndex = currentIndex + 1 < polygon.Count ? currentIndex + 1 : 0;
                    Vector3D middle = (new Vector3D(polygon[nextIndex]) + new Vector3D(vertex)) / 2d;
                    var distance = Distance(ref plane, middle);
                    maximumDistance = Math.Max(maximumDistance, Math.Abs(distance));
                    if (Math.Abs(distance) < junctionPoint)
                    {
                        junctionPoint = Math.Abs(distance);
                        // Shifting both endpoints by the signed distance along the unit normal
                        // drops the nearest edge onto the window plane before it is turned into
                        // 2D.
                        var translation = plane.Normal / plane.Normal.GetLength() * distance;
                        var firstCoordinate = matrix.TransformTo2D(vertex - translation);
                        var secondCoordinate = matrix.TransformTo2D(polygon[nextIndex] - translation);
                        shadingSegment = new Segment2D(firstCoordinate.X, firstCoordinate.Y, secondCoordinate.X, secondCoordinate.Y);
                    }
                }

                // A polygon counts only if the centroid's 2D Y lies inside the edge's Y range,
                // bounds included. Start X minus centroid X then picks the side: negative gives
                // Links, zero or positive gives Rechts.
                if (IsBetween(point2d.Y, shadingSegment.Start.Y, shadingSegment.End.Y))
                {
                    var parentBounds = childPolygon.GetBounds();
                    var childBounds = polygon.GetBounds();
                    var distanceShading = shadingSegment.Start.X - point2d.X;
                    // Compares the shading polygon's highest Z (childBounds) with the window
                    // polygon's lowest Z (parentBounds). For example, 3.0 against 1.0 gives a
                    // difference of 2.0, which is below 2.5, so the flag is true.
                    var hoogteVerschil = childBounds.Max.Z - parentBounds.Min.Z < 2.5;
                    var plaatsing = distanceShading < 0 ? ZijbelemmeringParams.Plaatsing.Links : ZijbelemmeringParams.Plaatsing.Rechts;
                    horizontalSegments.Add(new ZijbelemmeringParams(maximumDistance, Math.Abs(distanceShading), hoogteVerschil, plaatsing));
                }
            }

            var result = new List<ZijbelemmeringParams>();
            // One pass per enum value keeps at most one obstruction per side. GetClosest takes the
            // smallest Afstand, so left offsets of 1.2 and 0.8 give 0.8. OrderBy is stable, so on
            // equal distances the earlier polygon wins.
            foreach (var plaatsingEnumValue in (ZijbelemmeringParams.Plaatsing[])Enum.GetValues(typeof(ZijbelemmeringParams.Plaatsing)))
            {
                var resultLeft = GetClosest(horizontalSegments, plaatsingEnumValue);
                if (resultLeft != null)
                {
                    result.Add(resultLeft);
                }
            }

            return result;
        }

        private static ZijbelemmeringParams GetClosest(IEnumerable<ZijbelemmeringParams> list, ZijbelemmeringParams.Plaatsing plaatsing)
        {
            return list.Where(t => t.Plaats == plaatsing)
                .OrderBy(t => t.Afstand)
                .FirstOrDefault();
        }

        /// <summary>
        /// MinHoogte only ranks the candidates; Create writes Hoogte and Afstand.
        /// </summary>
        internal class OverstekParams
        {
            public readonly double MinHoogte;
            public readonly double Hoogte;
            public readonly double Afstand;

            public OverstekParams(double minHoogte, double hoogte, double afstand)
            {
                MinHoogte = minHoogte;
                Hoogte = hoogte;
                Afstand = afstand;
            }
        }

        internal static OverstekParams CreateOverstekParameters(IEnumerable<Polygon3D> shadingPolygons, Polygon3D childPolygon)
        {
            var centroid = childPolygon.GetCentroid(out Plane3D? plane3D);
            Point3D point = centroid.Value;
            var plane = plane3D.Value;

            // The angle between the normal's horizontal part and -Y, signed by its X component,
            // sets a rotation about Z. A normal of (0,-1,0) gives angle 0 and the identity matrix,
            // while (1,0,0) gives -π/2. Either way the normal ends on the Y axis, so rotated X
            // runs along the face.
            var vector = new Vector2D(plane.Normal.X, plane.Normal.Y);
            vector.Normalize();
            var angle = (vector.X < 0 ? 1 : -1) * Math.Acos(Vector2D.DotProduct(vector, -Vector2D.YAxis));

            var matrix = new Matrix3D(
                new Vector3D(Math.Cos(angle), Math.Sin(angle), 0),
                new Vector3D(-Math.Sin(angle), Math.Cos(angle), 0),
                Vector3D.ZAxis);

            // The centroid becomes a position along the face (X) and its height (Z).
            Point2D rotatedProjectedPoint = RotateProjectXz(matrix, point);

            var overstekParams = new List<OverstekParams>();
            foreach (Polygon3D shadingPolygon in shadingPolygons)
            {
                var junctionPoint = double.PositiveInfinity;
                var maximumDistance = double.NegativeInfinity;
                Segment2D shadingSegment = default(Segment2D);
                // This is the same nearest-edge search as for side obstructions, but the dropped
                // edge is rotated and reduced to X and Z.
                foreach (Point3D vertex in shadingPolygon)
                {
                    var currentIndex = shadingPolygon.IndexOf(vertex);
                    var nextIndex = currentIndex + 1 < shadingPolygon.Count ? currentIndex + 1 : 0;
                    Vector3D middle = (new Vector3D(shadingPolygon[nextIndex]) + new Vector3D(vertex)) / 2d;
                    var distance = Distance(ref plane, middle);
                    maximumDistance = Math.Max(maximumDistance, Math.Abs(distance));
                    if (Math.Abs(distance) < junctionPoint)
                    {
                        junctionPoint = Math.Abs(distance);
                        var translationVector = plane.Normal / plane.Normal.GetLength() * distance;
                        Point2D firstRotatedPoint = RotateProjectXz(matrix, vertex - translationVector);
                        Point2D secondRotatedPoint = RotateProjectXz(matrix, shadingPolygon[nextIndex] - translationVector);
                        shadingSegment = new Segment2D(firstRotatedPoint.X, firstRotatedPoint.Y, secondRotatedPoint.X, secondRotatedPoint.Y);
                    }
                }

                // The centroid's rotated X must fall inside the edge's X range, and the edge must
                // not lie below the centroid; an edge at exactly centroid height is kept. For
                // example, a centroid at Z 1.2 and an edge at 2.4 give a MinHoogte of 1.2, and a
                // polygon whose lowest Z is 2.3 gives a Hoogte of 1.1.
                if (IsBetween(rotatedProjectedPoint.X, shadingSegment.Start.X, shadingSegment.End.X))
                {
                    var hoogteOverstek = shadingSegment.Start.Y - rotatedProjectedPoint.Y;
                    if (!(hoogteOverstek < 0))
                    {
                        var overstek = shadingPolygon.GetBounds().Min.Z - point.Z;
                        overstekParams.Add(new OverstekParams(hoogteOverstek, overstek, maximumDistance));
                    }
                }
            }

            // Returns the candidate whose edge sits lowest above the centroid, or null if none
            // qualified. On ties the earlier polygon wins.
            return overstekParams.OrderBy(t => t.MinHoogte).FirstOrDefault();
        }

        /// <summary>
        /// The first two matrix rows have no Z part and the third is the Z axis, so Z passes
        /// through the rotation unchanged.
        /// </summary>
        private static Point2D RotateProjectXz(Matrix3D matrix, Point3D point3d)
        {
            Point3D transformed = matrix.Transform(point3d);
            return new Point2D(transformed.X, transformed.Z);
        }

        /// <summary>
        /// The dot product uses the raw normal, while only plane.Distance is divided by the normal
        /// length. Create feeds plane normals straight in, and the result is used both as a ranking
        /// value and as the shift length along the unit normal.
        /// </summary>
        private static double Distance(ref Plane3D plane, Vector3D point)
        {
            return Vector3D.DotProduct(point, plane.Normal) - plane.Distance / plane.Normal.GetLength();
        }

        /// <summary>
        /// Both bounds are inclusive and their order does not matter. For bounds 3 and 1, a value
        /// of 2 gives -1 and a value of 3 gives 0, both true, while 4 gives 3, which is false.
        /// </summary>
        private static bool IsBetween(double value, double bound1, double bound2)
        {
            var max = Math.Max(bound1, bound2);
            var min = Math.Min(bound1, bound2);
            return (value - max) * (value - min) <= 0;
        }
    }
}
