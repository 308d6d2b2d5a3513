// Stand-in for the native geometry kernel behind WorldBuilder (WorldBuilderImpl), which can't be had: it keeps each cell as polygons, computes face areas and perimeters and cell volumes (every dimension type gets the centre-to-centre figure, no thickness corrections), stitches the coinciding faces of neighbouring cells and reports open, inverted and broken cells; overlapping cells are not detected.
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
            if (type == SyncType.Init) Stitch();
            var valid = _world.Count(space => !Check(space.Key.GetHashCode(), space.Value, false)) == 0;
            Write();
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
            Stitch();
            Write();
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

        // The figures are written back as one invisible undo step (joining an open one), as derived data of the change
        // that asked for them, not one step for each value.
        private void Write()
        {
            using (UndoRedoManager.Instance.StartInvisible("Geometry figures"))
            {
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

        private void Stitch()
        {
            var faces = _geometry.Cells.SelectMany(cell => cell.Faces).Where(face => face.Stitch == null).ToList();
            for (var i = 0; i < faces.Count; i++)
            {
                for (var j = i + 1; j < faces.Count && faces[i].Stitch == null; j++)
                {
                    var a = ToPolygon(faces[i]);
                    var b = ToPolygon(faces[j]);
                    if (faces[j].Stitch != null || faces[i].Cell == faces[j].Cell || a.Length != b.Length
                        || !a.All(p => b.Any(q => Vector3D.AreApproxEqual(p, q, _epsilon)))) continue;
                    if (Vector3D.DotProduct(Normal(a), Normal(b)) < 0)
                    {
                        faces[i].CreateStitch(faces[j]);
                    }
                    else
                    {
                        Report(FailureType.NormalMismatch, faces[i].Cell.GetHashCode(), false, faces[j].Cell.GetHashCode());
                    }
                }
            }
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
