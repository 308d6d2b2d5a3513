// Stand-in for the native geometry kernel behind WorldBuilder (WorldBuilderImpl), which can't be had: it keeps each cell as polygons, computes face areas and perimeters and cell volumes (every dimension type gets the centre-to-centre figure, no thickness corrections), links neighbouring cells where their faces touch (on import, Init and full synchronisations: coplanar faces facing each other are split into the shared part, stitched, and the rest, the overlap computed with Clipper2 through WW's Polygon2D) and reports open, inverted and broken cells; overlapping cells are not detected.
using System;
using System.Collections.Generic;
using System.Linq;
using DataExchangeClr;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using WW.Math;
using WW.Math.Geometry;

namespace Gardavik.Elements.ExternalSystems.WorldBuilder
{
    internal class WorldBuilderImpl : IDisposable
    {
        private readonly WorldBuilder _owner;
        private readonly Gardavik.NuoGui.DomainModel.GeometryModel.Geometry _geometry;
        private readonly Dictionary<Cell, List<Vector3D[]>> _world = new Dictionary<Cell, List<Vector3D[]>>();
        private Variant _variant;
        private double _epsilon = 0.001;

        public WorldBuilderImpl(WorldBuilder owner, Gardavik.NuoGui.DomainModel.GeometryModel.Geometry geometry)
        {
            _owner = owner;
            _geometry = geometry;
        }

        public void SetVariant(Variant variant)
        {
            _variant = variant;
        }

        public void Initialise()
        {
            Read();
        }

        public void Deinitialise(bool destroyCad)
        {
            _world.Clear();
        }

        public bool ProcessChanges(IEnumerable<object> changedObjects)
        {
            return changedObjects.OfType<GeometryPart>().Any(part => part.Geometry == _geometry)
                   && Synchronise(SyncType.FULL_SYNC, 0);
        }

        public bool Synchronise(SyncType type, double epsilon)
        {
            if (epsilon > 0) _epsilon = epsilon;
            if (type != SyncType.FromWorldBuilder) Read();
            if (type == SyncType.ToWorldBuilder) return true;
            var valid = _world.Count(space => !Check(space.Key.GetHashCode(), space.Value, false)) == 0;
            Write(type == SyncType.Init || type == SyncType.FULL_SYNC);
            return valid;
        }

        public bool Importer(Importer importer)
        {
            var project = importer.getProject();
            if (project == null) return false;
            foreach (var modelCell in project.Buildings.SelectMany(building => building.Cells))
            {
                var faces = modelCell.Faces.Select(face => ToPolygon(face.Outer.Points)).ToList();
                if (faces.Count != 0 && Check(modelCell.GetHashCode(), faces, true)) CreateCell(modelCell);
            }
            Read();
            Write(true);
            return true;
        }

        public void Exporter(Exporter exporter)
        {
            var building = new ModelBuilding();
            foreach (var cell in _geometry.Cells)
            {
                var modelCell = new ModelCell { Name = cell.Room?.Name, Number = cell.Room?.RoomNumber };
                foreach (var face in cell.Faces)
                {
                    var polygon = new Polygon3d { Outer = ToRing(face) };
                    polygon.Inners.AddRange(face.ChildFaces.Select(ToRing));
                    modelCell.Faces.Add(polygon);
                }
                building.Cells.Add(modelCell);
            }
            exporter.getProject().Buildings.Add(building);
        }

        public void Dispose()
        {
            _world.Clear();
        }

        private void Read()
        {
            _world.Clear();
            foreach (var cell in _geometry.Cells)
            {
                _world[cell] = cell.Faces.Select(face => ToPolygon(face)).ToList();
            }
        }

        // The figures, and the links of neighbouring cells where asked, are written back as one invisible undo step
        // (joining an open one), as derived data of the change that asked for them, not one step for each value.
        private void Write(bool stitch)
        {
            using (UndoRedoManager.Instance.StartInvisible("Geometry figures"))
            {
                if (stitch)
                {
                    Stitch();
                    Read();
                }
                WriteFigures();
                UndoRedoManager.Instance.Commit();
            }
        }

        private void WriteFigures()
        {
            var variant = _variant ?? _geometry.Project?.CurrentVariant;
            foreach (var face in _geometry.ShadingFaces.Cast<Face>().Concat(_geometry.PvPanels))
            {
                SetFigures(face);
            }
            foreach (var space in _world)
            {
                var room = space.Key.Room;
                var volume = Math.Abs(space.Value.Sum(polygon => Enumerable.Range(1, polygon.Length - 2).Sum(i =>
                    Vector3D.DotProduct(polygon[0], Vector3D.CrossProduct(polygon[i], polygon[i + 1]))) / 6));
                foreach (VolumeType volumeType in Enum.GetValues(typeof(VolumeType)))
                {
                    room?.SetVolume(volumeType, volume, variant);
                }
                foreach (var face in space.Key.Faces.Cast<CellFace>().Concat(space.Key.Faces.SelectMany(face => face.GetDeepChildFaces())))
                {
                    SetFigures(face);
                    if (face.BuildingPart == null || room == null) continue;
                    foreach (AreaType areaType in Enum.GetValues(typeof(AreaType)))
                    {
                        face.BuildingPart.SetArea(room, areaType, face.FaceGeometryEngine.Area, variant);
                    }
                    foreach (PerimeterType perimeterType in Enum.GetValues(typeof(PerimeterType)))
                    {
                        face.BuildingPart.SetPerimeter(room, perimeterType, face.FaceGeometryEngine.Perimeter, variant);
                    }
                }
            }
        }

        private static void SetFigures(Face face)
        {
            var polygon = ToPolygon(face);
            face.FaceGeometryEngine.Area = Normal(polygon).GetLength() / 2;
            face.FaceGeometryEngine.Perimeter = polygon.Select((point, i) => (polygon[(i + 1) % polygon.Length] - point).GetLength()).Sum();
        }

        // Faces of two cells that lie in one plane facing each other are linked where they overlap: each is split into
        // the shared part and the rest (the face itself keeps the rest), and the shared parts are stitched.
        private void Stitch()
        {
            var faces = _geometry.Cells.SelectMany(cell => cell.Faces).Where(face => face.Stitch == null).ToList();
            for (var i = 0; i < faces.Count; i++)
            {
                for (var j = i + 1; j < faces.Count && faces[i].Stitch == null; j++)
                {
                    if (faces[j].Stitch != null || faces[i].Cell == faces[j].Cell) continue;
                    var a = ToPolygon(faces[i]);
                    var b = ToPolygon(faces[j]);
                    var facing = Vector3D.DotProduct(Unit(Normal(a)), Unit(Normal(b)));
                    if (facing > 0 && a.Length == b.Length && a.All(p => b.Any(q => Vector3D.AreApproxEqual(p, q, _epsilon))))
                    {
                        Report(FailureType.NormalMismatch, faces[i].Cell.GetHashCode(), false, faces[j].Cell.GetHashCode());
                    }
                    if (!(facing < -0.9999) || Math.Abs(Vector3D.DotProduct(Unit(Normal(a)), b[0] - a[0])) > _epsilon) continue;
                    var shared = Pieces(Polygon2D.GetIntersection(new[] { To2D(a, a) }, new[] { To2D(a, b) }));
                    if (shared.Count == 0) continue;
                    var sharedPart = To3D(a, shared[0]);
                    var mine = Split(faces[i], sharedPart, faces);
                    mine.CreateStitch(Split(faces[j], sharedPart, faces));
                    // A main face's part takes the type of its slope, now as an inner part.
                    mine.BuildingPart.SetBuildingPartType(mine.BuildingPart.BuildingPartType);
                    // The rests of both faces may share another part.
                    j--;
                }
            }
        }

        // Returns the face's part that lies in the shared polygon: the face itself where it lies there whole, else a
        // new face of its cell; the face keeps the rest (more pieces of it are new faces, added to the faces to link).
        // Windows and doors go with the piece they lie in.
        private MainFace Split(MainFace face, Vector3D[] shared, List<MainFace> faces)
        {
            var polygon = ToPolygon(face);
            var part = To2D(polygon, shared);
            if (part.GetArea() < 0) part.Reverse();
            var rest = Pieces(Polygon2D.GetDifference(new[] { To2D(polygon, polygon) }, new[] { part }));
            if (rest.Count == 0) return face;
            var pieces = new[] { part }.Concat(rest).Select(outline => Tuple.Create(outline == rest[0] ? face : face.Cell.CreateMainFace(ToVertices(polygon, outline)), outline)).ToList();
            var vertices = ToVertices(polygon, rest[0]);
            face.FaceGeometryEngine.Clear();
            for (var k = 0; k < vertices.Count; k++) face.FaceGeometryEngine.InsertVertexNode(vertices[k], k);
            faces.AddRange(pieces.Skip(2).Select(piece => piece.Item1));
            foreach (var child in face.ChildFaces.ToList())
            {
                var outline = To2D(polygon, ToPolygon(child));
                var target = pieces.OrderByDescending(piece => Polygon2D.GetIntersection(new[] { piece.Item2 }, new[] { outline }).Sum(p => p.GetArea())).First().Item1;
                if (target == face) continue;
                target.ChildFaces.Add(child.ReCreateAndTransferData(target));
                child.Clear();
            }
            CloseEdges(face.Cell);
            return pieces[0].Item1;
        }

        // Outlines as a face has them, counter-clockwise in its plane: a piece around a hole is cut in two through the
        // hole; slivers (narrower than the tolerance) are left out.
        private List<Polygon2D> Pieces(List<Polygon2D> polygons)
        {
            var hole = polygons.FirstOrDefault(polygon => polygon.GetArea() < 0);
            if (hole == null) return polygons.Where(polygon => polygon.GetArea() > _epsilon * Perimeter(polygon)).ToList();
            var points = polygons.SelectMany(polygon => polygon).ToList();
            double x = (hole.Min(p => p.X) + hole.Max(p => p.X)) / 2, y0 = points.Min(p => p.Y) - 1, y1 = points.Max(p => p.Y) + 1;
            return new[] { points.Min(p => p.X) - 1, points.Max(p => p.X) + 1 }.SelectMany(side => Pieces(Polygon2D.GetIntersection(polygons,
                new[] { new Polygon2D { new Point2D(x, y0), new Point2D(side, y0), new Point2D(side, y1), new Point2D(x, y1) } }))).ToList();
        }

        private static double Perimeter(Polygon2D polygon)
        {
            return polygon.Select((point, i) => (polygon[(i + 1) % polygon.Count] - point).GetLength()).Sum();
        }

        // A corner of a face that lies on an edge of another face of the cell is put into that edge, so that the cell
        // stays closed after a split.
        private void CloseEdges(Cell cell)
        {
            var corners = cell.Faces.SelectMany(face => face.FaceGeometryEngine.Nodes.Select(node => node.Vertex)).ToList();
            foreach (var face in cell.Faces)
            {
                foreach (var corner in corners)
                {
                    var nodes = face.FaceGeometryEngine.GetOrderedNodes().Select(node => node.Vertex).ToList();
                    for (var k = 0; k < nodes.Count; k++)
                    {
                        var next = nodes[(k + 1) % nodes.Count];
                        if (corner == nodes[k] || corner == next || !IsOnEdge(ToVector(corner), ToVector(nodes[k]), ToVector(next))) continue;
                        face.FaceGeometryEngine.InsertVertexOnEdge(corner, nodes[k], next);
                        break;
                    }
                }
            }
        }

        private bool IsOnEdge(Vector3D point, Vector3D start, Vector3D end)
        {
            var edge = end - start;
            var t = Vector3D.DotProduct(point - start, edge) / Vector3D.DotProduct(edge, edge);
            return t > 0 && t < 1 && (start + edge * t - point).GetLength() < _epsilon;
        }

        // The plane's axes of a polygon: the first edge's direction and the one across it, so that a polygon turning as
        // the face does runs counter-clockwise.
        private static Vector3D[] Axes(Vector3D[] polygon)
        {
            var u = Unit(polygon[1] - polygon[0]);
            return new[] { u, Vector3D.CrossProduct(Unit(Normal(polygon)), u) };
        }

        private static Polygon2D To2D(Vector3D[] plane, IEnumerable<Vector3D> points)
        {
            var axes = Axes(plane);
            return new Polygon2D(points.Select(point => new Point2D(Vector3D.DotProduct(point - plane[0], axes[0]), Vector3D.DotProduct(point - plane[0], axes[1]))));
        }

        private static Vector3D[] To3D(Vector3D[] plane, Polygon2D polygon)
        {
            var axes = Axes(plane);
            return polygon.Select(point => plane[0] + axes[0] * point.X + axes[1] * point.Y).ToArray();
        }

        // A piece starts at its corner nearest to the face's first corner, so that it runs as the face did.
        private List<Vertex> ToVertices(Vector3D[] plane, Polygon2D outline)
        {
            var points = To3D(plane, outline).ToList();
            var first = points.IndexOf(points.OrderBy(point => (point - plane[0]).GetLength()).First());
            return points.Skip(first).Concat(points.Take(first)).Select(point =>
            {
                var vertex = new Vertex(_geometry, point.X, point.Y, point.Z);
                return _geometry.FindVertexByXYZ(vertex) ?? vertex;
            }).ToList();
        }

        private static Vector3D ToVector(Vertex vertex)
        {
            return new Vector3D(vertex.X, vertex.Y, vertex.Z);
        }

        private static Vector3D Unit(Vector3D vector)
        {
            return vector / vector.GetLength();
        }

        // A closed cell uses each edge once in each direction; an edge used once is a hole and one
        // used twice the same way a face turned inside out.
        private bool Check(int hashCode, List<Vector3D[]> faces, bool removeBroken)
        {
            var edges = faces.SelectMany(polygon => polygon.Select((point, i) => Tuple.Create(point, polygon[(i + 1) % polygon.Length]))).ToList();
            Func<Vector3D, Vector3D, bool> same = (p, q) => Vector3D.AreApproxEqual(p, q, _epsilon);
            if (faces.Any(polygon => polygon.Length < 3 || Normal(polygon).GetLength() < _epsilon * _epsilon)
                || edges.Any(e => edges.Count(o => same(o.Item1, e.Item1) && same(o.Item2, e.Item2)) > 1))
            {
                Report(FailureType.TopologyError, hashCode, removeBroken, 0);
                return false;
            }
            if (edges.Any(e => !edges.Any(o => same(o.Item1, e.Item2) && same(o.Item2, e.Item1))))
            {
                Report(FailureType.OpenPolyhedron, hashCode, false, 0);
            }
            return true;
        }

        private void Report(FailureType type, int hashCode1, bool isRemoved1, int hashCode2)
        {
            _owner.Failures?.Invoke(_owner, new Failure(type, hashCode1, isRemoved1, hashCode2, false, new List<int>()));
        }

        private void CreateCell(ModelCell modelCell)
        {
            var cell = new Cell(_geometry);
            foreach (var polygon in modelCell.Faces)
            {
                var face = cell.CreateMainFace(ToVertices(polygon.Outer));
                foreach (var inner in polygon.Inners)
                {
                    face.CreateChildFace(ToVertices(inner), inner.Construction == Polygon3dRing.ConstructionType.Door ? BuildingPartType.Door : BuildingPartType.Window);
                }
            }
            _geometry.AddCell(cell);
            if (modelCell.Name != null) cell.Room.Name = modelCell.Name;
            if (modelCell.Number != null) cell.Room.RoomNumber = modelCell.Number;
        }

        private List<Vertex> ToVertices(Polygon3dRing ring)
        {
            return ring.Points.Select(point =>
            {
                var vertex = new Vertex(_geometry, point.x, point.y, point.z);
                return _geometry.FindVertexByXYZ(vertex) ?? vertex;
            }).ToList();
        }

        private static Polygon3dRing ToRing(CellFace face)
        {
            var ring = new Polygon3dRing { Construction = ToConstruction(face.BuildingPart?.BuildingPartType) };
            ring.Points.AddRange(ToPolygon(face).Select(point => new Vector3(point.X, point.Y, point.Z)));
            return ring;
        }

        private static Polygon3dRing.ConstructionType ToConstruction(BuildingPartType? type)
        {
            switch (type)
            {
                case BuildingPartType.Floor: return Polygon3dRing.ConstructionType.Floor;
                case BuildingPartType.FlatRoof:
                case BuildingPartType.SlopingRoof: return Polygon3dRing.ConstructionType.Roof;
                case BuildingPartType.Window: return Polygon3dRing.ConstructionType.Window;
                case BuildingPartType.Door: return Polygon3dRing.ConstructionType.Door;
                default: return Polygon3dRing.ConstructionType.Wall;
            }
        }

        private static Vector3D[] ToPolygon(Face face)
        {
            return face.FaceGeometryEngine.GetOrderedNodes().Select(node => new Vector3D(node.Vertex.X, node.Vertex.Y, node.Vertex.Z)).ToArray();
        }

        private static Vector3D[] ToPolygon(IEnumerable<Vector3> points)
        {
            return points.Select(point => new Vector3D(point.x, point.y, point.z)).ToArray();
        }

        // Newell's normal: its length is twice the polygon's area.
        private static Vector3D Normal(Vector3D[] polygon)
        {
            return polygon.Select((point, i) => Vector3D.CrossProduct(point, polygon[(i + 1) % polygon.Length]))
                .Aggregate(Vector3D.Zero, (sum, cross) => sum + cross);
        }
    }
}
