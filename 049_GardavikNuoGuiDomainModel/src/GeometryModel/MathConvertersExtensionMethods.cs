using System;
using System.Collections.Generic;
using WW.Math;
using WW.Math.Geometry;
using static WW.Math.Geometry.Triangulator2D;
using Point3D = WW.Math.Point3D;
using Polygon2D = WW.Math.Geometry.Polygon2D;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
	/// <summary>
	/// Extension wrappers that only forward to MathConverters, so conversion rules live in one
	/// place.
	/// </summary>
	public static class MathConvertersExtensionMethods
	{
		#region Vertex

		public static Point3D GetPoint3D(this Vertex vertex)
		{
			return MathConverters.Vertex2Point3D(vertex);
		}
		/// <summary>
		/// Converts a Point3D object to a Vertex object.
		/// </summary>
		/// <param name="point"></param>
		/// <param name="geometry">The geometry to add the vertex to.</param>
		/// <returns></returns>
		public static Vertex GetVertex(this Point3D point, Geometry geometry)
		{
			return MathConverters.Point3D2Vertex(point, geometry);
		}

		public static Vector3D GetVector3D(this Vertex vertex)
		{
			return MathConverters.Vertex2Vector3D(vertex);
		}
		/// <summary>
		/// Converts a Vector3D object to a Vertex object.
		/// </summary>
		/// <param name="vector"></param>
		/// <returns></returns>
		public static Vertex GetVertex(this Vector3D vector, Geometry geometry)
		{
			return MathConverters.Vector3D2Vertex(vector, geometry);
		}

		/// <summary>
		/// The matrix is passed to Polygon2D2Vertices, which decides how it maps the 2D points into
		/// the geometry.
		/// </summary>
		public static IList<Vertex> GetVertices(this Polygon2D polygon, Geometry geometry, Matrix4D matrix)
		{
			return MathConverters.Polygon2D2Vertices(polygon, geometry, matrix);
		}

		#endregion

		#region Face

		public static Polygon3D GetPolygon3D(this Face face)
		{
			return MathConverters.Face2Polygon3D(face);
		}

		#endregion

		#region Polygon

		/// <summary>
		/// Copies a list of Vertices into an Polygon3D object.
		/// </summary>
		/// <param name="vertices"></param>
		/// <returns></returns>
		public static Polygon3D GetPolygon3D(this IList<Vertex> vertices)
		{
			return MathConverters.Vertices2Polygon3D(vertices);
		}
		/// <summary>
		/// Converts a Polygon3D object into a list of Vertex objects.
		/// </summary>
		/// <param name="polygon"></param>
		/// <param name="geometry"> </param>
		/// <returns></returns>
		public static IList<Vertex> GetVertices(this Polygon3D polygon, Geometry geometry)
		{
			return MathConverters.Polygon3D2Vertices(polygon, geometry);
		}

		#endregion

		#region Triangles

		/// <summary>
		/// Converts standard reult from Triangulator applied to a Face into vertices, while reusing points.
		/// </summary>
		/// <param name="triangles"></param>
		/// <param name="points"></param>
		/// <param name="geometry"></param>
		/// <returns></returns>
		public static IList<Vertex> TriangulatorPoints2Vertices(this IList<Triangle> triangles, IList<Point3D> points, Geometry geometry)
		{
			return MathConverters.TriangulatorPoints2Vertices(triangles, points, geometry);
		}

		#endregion
	}
}
