/*
 * Converts between the domain's Vertex objects and the WW.Math point, vector and polygon types.
 * The single-value converters feed the list and polygon converters. Point3D2Vertex builds each new
 * Vertex for Polygon2D2Vertices and Polygon3D2Vertices, and Vertex2Point3D supplies every point
 * for Face2Polygon3D and Vertices2Polygon3D. No state is kept, and every Vertex created is tied to
 * the Geometry passed in.
 */
using System;
using System.Collections.Generic;
using WW.Math;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using WW.Math.Geometry;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    public static class MathConverters
    {
        public static Point3D Vertex2Point3D(Vertex vertex)
        {
            // A null vertex maps to the origin instead of throwing, unlike Vertex2Vector3D.
            // Callers that pass null entries therefore get (0,0,0) points.
            if (vertex != null)
            {
                return new Point3D(vertex.X, vertex.Y, vertex.Z);
            }
            else
            {
                return Point3D.Zero;
            }
        }

        public static Vertex Point3D2Vertex(Point3D point, Geometry geometry)
        {
            // A new Vertex is created on each call. Unlike TriangulatorPoints2Vertices, this
            // method does not look up an existing vertex at the same coordinates.
            return new Vertex(geometry, point.X, point.Y, point.Z);
        }

        public static Vector3D Vertex2Vector3D(Vertex vertex)
        {
            if (vertex == null)
            {
                throw new ArgumentNullException("vertex");
            }

            return new Vector3D(vertex.X, vertex.Y, vertex.Z);
        }

        public static Vertex Vector3D2Vertex(Vector3D vector, Geometry geometry)
        {
            return new Vertex(geometry, vector.X, vector.Y, vector.Z);
        }

        public static IList<Vertex> Polygon2D2Vertices(Polygon2D polygon, Geometry geometry, Matrix4D matrix)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            List<Vertex> vertices = new List<Vertex>();
            foreach (Point2D p2d in polygon)
            {
                // The matrix places each 2D point in 3D space, and one vertex is added per point,
                // so the output keeps the polygon's point order and count.
                Point3D p3d = matrix.TransformTo3D(p2d);
                vertices.Add(Point3D2Vertex(p3d, geometry));
            }

            return vertices;
        }

        public static Polygon3D Face2Polygon3D(Face face)
        {
            if (face == null)
            {
                throw new ArgumentNullException("face");
            }

            Polygon3D polygon = new Polygon3D();
            foreach (VertexNode node in face.FaceGeometryEngine.Nodes)
            {
                // Nodes without a vertex are skipped, so the polygon can have fewer points than
                // the face has nodes.
                if (node.Vertex != null)
                {
                    polygon.Add(Vertex2Point3D(node.Vertex));
                }
            }

            return polygon;
        }

        public static Polygon3D Vertices2Polygon3D(IList<Vertex> vertices)
        {
            if (vertices == null)
            {
                throw new ArgumentNullException("vertices");
            }

            Polygon3D polygon = new Polygon3D();
            foreach (Vertex v in vertices)
            {
                // Null entries are not skipped here; they become (0,0,0) points through
                // Vertex2Point3D.
                polygon.Add(Vertex2Point3D(v));
            }

            return polygon;
        }

        public static IList<Vertex> Polygon3D2Vertices(Polygon3D polygon, Geometry geometry)
        {
            if (polygon == null)
            {
                throw new ArgumentNullException("polygon");
            }

            List<Vertex> vertices = new List<Vertex>();
            foreach (Point3D p3d in polygon)
            {
                vertices.Add(Point3D2Vertex(p3d, geometry));
            }

            return vertices;
        }

        public static IList<Vertex> TriangulatorPoints2Vertices(IList<Triangulator2D.Triangle> triangles,
            IList<Point3D> points, Geometry geometry)
        {
            if (triangles == null)
            {
                throw new ArgumentNullException("triangles");
            }

            if (points == null)
            {
                throw new ArgumentNullException("points");
            }

            if (geometry == null)
            {
                throw new ArgumentNullException("geometry");
            }

            IList<Vertex> vertices = new List<Vertex>();
            int index = 0;
            // Each triangle contributes its corners in the order I0, I1, I2, so the result holds
            // three vertices per triangle. For example, two triangles (0,1,2) and (0,2,3) over
            // four points yield six entries, with points 0 and 2 listed twice.
            foreach (Triangulator2D.Triangle t in triangles)
            {
                for (int i = 0; i < 3; i++)
                {
                    switch (i)
                    {
                        case 0:
                            index = t.I0;
                            break;
                        case 1:
                            index = t.I1;
                            break;
                        case 2:
                            index = t.I2;
                            break;
                    }

                    // Each index is read directly from points, so an index outside that list makes
                    // the list indexer throw.
                    Vertex candidate = new Vertex(geometry, points[index].X, points[index].Y, points[index].Z);
                    // When FindVertexByXYZ returns a vertex already in the geometry at these
                    // coordinates, that vertex is reused. Otherwise the freshly built candidate
                    // goes into the result.
                    Vertex vertex = geometry.FindVertexByXYZ(candidate);
                    vertices.Add(vertex ?? candidate);
                }
            }

            return vertices;
        }
    }
}
