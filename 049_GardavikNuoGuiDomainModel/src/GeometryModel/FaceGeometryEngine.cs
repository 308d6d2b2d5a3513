/*
 * Keeps the geometric state of one face: a collection of vertex nodes, slope, orientation, area
 * and perimeter. Slope and orientation are computed lazily from the normal of the face polygon.
 * Inserting or removing a node raises a dirty flag, and the next read of Slope or Orientation
 * recomputes both; every north-referenced and mirrored angle reads through those two properties.
 * Inserting and removing also shift OrderNumber values so they track list positions. Other members
 * query the nodes for bounds, heights, edges and rectangularity, or project the face into 2D to
 * place rectangles and shading quads, then turn the results back into Vertex objects in the face's
 * geometry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Helpers.Mathematics;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using WW.Math;
using WW.Math.Geometry;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    [Serializable]
    public class FaceGeometryEngine : DomainObject
    {
        /// <summary>
        /// Lower bound for the scan steps in GetFixedVertices, so each loop always advances; a zero
        /// or negative step would never reach the upper bound.
        /// </summary>
        private const double MinimalSubFaceOffset = 0.001;

        private readonly DomainProperty<Face> _face;
        private readonly DomainProperty<IAssociationCollection<VertexNode>> _nodes;
        private readonly DomainProperty<OrientationAngle> _orientation = new DomainProperty<OrientationAngle>("Orientation", false);
        private readonly DomainProperty<SlopeAngle> _slope = new DomainProperty<SlopeAngle>("Slope", false);
        private readonly DomainProperty<Area> _area = new DomainProperty<Area>("Area", false);
        private readonly DomainProperty<LengthInMeter> _perimeter = new DomainProperty<LengthInMeter>("Perimeter", false);

        /// <summary>
        /// Starts true so that the first read of Slope or Orientation computes them from the
        /// polygon instead of returning the unset stored values.
        /// </summary>
        private bool _recalculateOrientationSlope = true;

        [Persistence(false)]
        public virtual Face Face
        {
            get { return _face.Value; }
            set { _face.Value = value; }
        }

        public virtual OrientationAngle MirrorOrientation
        {
            // Turns the orientation half a revolution, e.g. 270 gives (180 + 270) % 360 = 90.
            get { return (OrientationAngle)((180 + (double)Orientation) % 360); }
        }

        public virtual SlopeAngle MirrorSlope
        {
            // Slope of the opposite side of the face, e.g. 30 gives 150.
            get { return (SlopeAngle)(180 - (double)Slope); }
        }

        [CalculationModuleUsage(CalculationModuleType.ThermalLoad)]
        public virtual OrientationAngle OrientationFromNorth
        {
            // Adding 360 before the modulo keeps the result non-negative when Orientation is below
            // NorthOrientation, e.g. Orientation 30 and North 90 give (360 + 30 - 90) % 360 = 300.
            get { return (OrientationAngle)((360 + (double)Orientation - (double)Face.Geometry.NorthOrientation) % 360); }
        }

        [CalculationModuleUsage(CalculationModuleType.ThermalLoad)]
        public virtual SlopeAngle SlopeFromVertical
        {
            get { return Slope; }
        }

        public virtual OrientationAngle MirrorOrientationFromNorth
        {
            get { return (OrientationAngle)((180 + (double)OrientationFromNorth) % 360); }
        }

        public virtual SlopeAngle MirrorSlopeFromVertical
        {
            get { return (SlopeAngle)(180 - (double)SlopeFromVertical); }
        }

        public virtual OrientationAngle GammaBS
        {
            // Gives a range of about -180 to 180 for inputs in [0, 360): OrientationFromNorth 300
            // gives -120, and 0 gives 180.
            get { return (OrientationAngle)(180 - (double)OrientationFromNorth); }
        }

        public virtual SlopeAngle BetaBS
        {
            get { return SlopeFromVertical; }
        }

        public virtual OrientationAngle MirrorGammaBS
        {
            // Shifts by half a revolution and stays in the same range: -120 gives 60, 60 gives
            // -120, and exactly 0 is not above zero, so it gives 180.
            get { return (OrientationAngle)(((double)GammaBS > 0) ? ((double)GammaBS - 180) : ((double)GammaBS + 180)); }
        }

        public virtual SlopeAngle MirrorBetaBS
        {
            get { return (SlopeAngle)(180 - (double)BetaBS); }
        }

        [Persistence(false)]
        public virtual bool RecalculateOrientationSlope
        {
            get { return _recalculateOrientationSlope; }
            set { _recalculateOrientationSlope = value; }
        }

        public virtual OrientationAngle Orientation
        {
            get
            {
                // The calculation clears the flag and stores both values through the setters, so
                // later reads return the cached values until a node edit sets the flag again.
                if (RecalculateOrientationSlope)
                    CalculateSlopeAndOrientation();
                return _orientation.Value;
            }
            set { _orientation.Value = value; }
        }

        public virtual SlopeAngle Slope
        {
            get
            {
                // Slope and Orientation share one calculation, so reading either one refreshes
                // both.
                if (RecalculateOrientationSlope)
                    CalculateSlopeAndOrientation();
                return _slope.Value;
            }
            set { _slope.Value = value; }
        }

        public virtual Area Area
        {
            get { return _area.Value; }
            set { _area.Value = value; }
        }

        public virtual LengthInMeter Perimeter
        {
            get { return _perimeter.Value; }
            set { _perimeter.Value = value; }
        }

        public virtual IAssociationCollection<VertexNode> Nodes
        {
            get { return _nodes.Value; }
            protected set { _nodes.Value = value; }
        }

        public FaceGeometryEngine()
            : this(null, null)
        {
        }

        public FaceGeometryEngine(Face face)
            : this(face, null)
        {
        }

        public FaceGeometryEngine(Face face, IEnumerable<Vertex> vertices)
        {
            _face = new DomainProperty<Face>("Face", false, face);
            _nodes = CreateNodesProperty(vertices);
        }

        private static DomainProperty<IAssociationCollection<VertexNode>> CreateNodesProperty(IEnumerable<Vertex> vertices)
        {
            // Vertices are numbered in enumeration order starting at 0, so OrderNumber matches
            // list position; a null sequence gives an empty collection.
            IAssociationCollection<VertexNode> nodeCollection = vertices != null
                ? new AssociationCollection<VertexNode>(
                    vertices.Select((x, index) => new VertexNode(x, index)).ToList())
                : new AssociationCollection<VertexNode>();
            return new DomainProperty<IAssociationCollection<VertexNode>>("Nodes", true, nodeCollection);
        }

        public virtual void Clear()
        {
            // Removes from the front, clearing each node before it leaves the collection, until
            // none remain.
            while (Nodes.Count > 0)
            {
                Nodes[0].Clear();
                Nodes.Remove(Nodes[0]);
            }
            // Turned off so that reading Slope or Orientation on the emptied face returns the
            // stored values without recomputing from an empty polygon.
            RecalculateOrientationSlope = false;
        }

        public virtual VertexNode InsertVertexNode(Vertex vertex, int orderNumber)
        {
            VertexNode vertexNode = new VertexNode(vertex, orderNumber);
            // The shift assumes that list index equals OrderNumber. Example: with nodes 0 to 3 and
            // orderNumber 1, the old nodes 1, 2 and 3 become 2, 3 and 4, and the new node is
            // placed at index 1.
            if (orderNumber < Nodes.Count)
            {
                for (int index = orderNumber; index < Nodes.Count; index++)
                {
                    Nodes[index].OrderNumber += 1;
                }
                Nodes.Insert(orderNumber, vertexNode);
            }
            else
            {
                // When orderNumber is at or past the end, the node is appended and keeps the
                // requested number as given, even if that number is larger than Count.
                Nodes.Add(vertexNode);
            }

            RecalculateOrientationSlope = true;

            return vertexNode;
        }

        public virtual void RemoveVertexNode(VertexNode vertexNode)
        {
            if (vertexNode == null) throw new ArgumentNullException("vertexNode");
            // After removal, the node that followed moves down into index vertexNode.OrderNumber,
            // so the loop starts there. Example: removing number 2 from 0 to 4 moves the old 3 and
            // 4 to indices 2 and 3, and they are renumbered 2 and 3.
            Nodes.Remove(vertexNode);
            for (int index = vertexNode.OrderNumber; index < Nodes.Count; index++)
            {
                Nodes[index].OrderNumber -= 1;
            }
            RecalculateOrientationSlope = true;
            // The node is cleared only after it has left the collection and the others have been
            // renumbered.
            vertexNode.Clear();
        }

        public virtual VertexNode GetVertexNode(Vertex vertex)
        {
            // Returns null when no node holds the vertex; vertices are compared with ==.
            return Nodes.FirstOrDefault(p => p.Vertex == vertex);
        }

        public virtual int IndexOf(Vertex vertex)
        {
            foreach (var node in Nodes)
            {
                if (node.Vertex == vertex)
                    return Nodes.IndexOf(node);
            }
            return -1;
        }

        public virtual MainFace SearchForMainFaceOtherSide()
        {
            // Only a MainFace can have a matching face on another cell; any other face type gives
            // null.
            if (!(Face is MainFace))
                return null;
            foreach (var cell in Face.Geometry.Cells)
            {
                // Skips the face's own cell and asks each other cell's geometry engine for a
                // counterpart; the first non-null match is returned.
                if (cell != (Face as MainFace).Cell)
                {
                    MainFace mainFace = cell.CellGeometryEngine.SearchForMainFaceOtherSide(Face as MainFace);
                    if (mainFace != null)
                        return mainFace;
                }
            }
            return null;
        }

        public virtual bool IsEdgeOnFace(Vertex startEdge, Vertex endEdge)
        {
            // Requires at least one node, because the walk starts from the last node to include
            // the closing edge. Edges are directed: for nodes A, B and C the edges checked are C
            // to A, A to B and B to C, so B to A returns false.
            int count = Nodes.Count;
            Vertex oldVertex = Nodes[count-1].Vertex;
            for (int index = 0; index < count; index++)
            {
                Vertex newVertex = Nodes[index].Vertex;
                if (oldVertex == startEdge && newVertex == endEdge)
                   return true;
                oldVertex = newVertex;
            }
            return false;
        }

        //Slope and orientation calculations
        private void CalculateSlopeAndOrientation()
        {
            double slope = 0;
            double orientation = 0;

            // Cleared before the work starts; if the polygon or normal calculation throws, the
            // flag stays false and the earlier stored values are returned on later reads.
            RecalculateOrientationSlope = false;
            Polygon3D facePolygon3D = this.Face.GetPolygon3D();

            // With fewer than three points there is no normal, so slope and orientation both stay
            // 0.
            if (facePolygon3D.Count >= 3)
            {
                Vector3D normalVector = facePolygon3D.GetNormal();

                // Angle between the face normal and vertical: 0 means facing up, 90 means a
                // vertical face and 180 means facing down.
                slope = normalVector.AngleInDegrees(Vector3D.ZAxis);

                // For horizontal faces these branches only correct the slope from the sign of the
                // normal's Z component; the orientation stays 0, because a horizontal face has no
                // direction.
                if (slope == 0)
                {
                    if (normalVector.Z < 0)
                    {
                        slope = 180;
                    }
                }
                else if (slope == 180)
                {
                    if (normalVector.Z > 0)
                    {
                        slope = 0;
                    }
                }
                else
                {
                    // Zeroing Z projects the normal onto the horizontal plane, so the orientation
                    // depends only on its X and Y components.
                    if (slope != 90)
                        normalVector.Z = 0;
                    
                    orientation = normalVector.AngleInDegrees(Vector3D.YAxis);

                    // The angle to Y is unsigned (0 to 180), so a normal pointing to negative X is
                    // mapped to the other half. For example, normal (1, 0, 0) gives 90 and normal
                    // (-1, 0, 0) gives 360 - 90 = 270, which measures orientation from +Y towards
                    // +X.
                    if (normalVector.X < 0)
                    {
                        orientation = 360 - orientation;
                    }
                }
            }

            Slope = (SlopeAngle)slope;
            Orientation = (OrientationAngle)orientation;
        }

        public virtual IOrderedEnumerable<VertexNode> GetOrderedNodes()
        {
            // Sorts by OrderNumber, not by collection position.
            return Nodes.OrderBy(node => node.OrderNumber);
        }

        public virtual IOrderedEnumerable<VertexNode> GetReversedNodes()
        {
            return Nodes.OrderByDescending(node => node.OrderNumber);
        }

        public virtual double GetMaxCoordinate(AbsoluteDirection direction)
        {
            // Nodes with a null vertex are skipped; if none has a vertex, negative infinity is
            // returned.
            double maxCoordinate = double.NegativeInfinity;
            foreach (var node in Nodes)
            {
                if (node.Vertex != null)
                {
                    double coordinate = (double)node.Vertex.GetCoordinate(direction);
                    if (coordinate > maxCoordinate)
                    {
                        maxCoordinate = coordinate;
                    }
                }
            }
            return maxCoordinate;
        }

        public virtual double GetMinCoordinate(AbsoluteDirection direction)
        {
            // Nodes with a null vertex are skipped; if none has a vertex, positive infinity is
            // returned.
            double minCoordinate = double.PositiveInfinity;
            foreach (var node in Nodes)
            {
                if (node.Vertex != null)
                {
                    double coordinate = (double)node.Vertex.GetCoordinate(direction);
                    if (coordinate < minCoordinate)
                    {
                        minCoordinate = coordinate;
                    }
                }
            }
            return minCoordinate;
        }

        /// <summary>
        /// Same scan as the AbsoluteDirection overload, but along an axis given as a Direction.
        /// </summary>
        public virtual double GetMaxCoordinate(Direction direction)
        {
            double maxCoordinate = double.NegativeInfinity;
            foreach (var node in Nodes)
            {
                if (node.Vertex != null)
                {
                    double coordinate = (double) node.Vertex.GetCoordinate(direction);
                    if (coordinate > maxCoordinate)
                    {
                        maxCoordinate = coordinate;
                    }
                }
            }
            return maxCoordinate;
        }

        public virtual double GetMinCoordinate(Direction direction)
        {
            double minCoordinate = double.PositiveInfinity;
            foreach (var node in Nodes)
            {
                if (node.Vertex != null)
                {
                    double coordinate = (double)node.Vertex.GetCoordinate(direction);
                    if (coordinate < minCoordinate)
                    {
                        minCoordinate = coordinate;
                    }
                }
            }
            return minCoordinate;
        }

        public virtual LengthInMeter GetLength()
        {
            // Diagonal of the horizontal bounding box: spans of 3 in X and 4 in Y give a length of
            // 5.
            double dX = GetMaxCoordinate(Direction.X) - GetMinCoordinate(Direction.X);
            double dY = GetMaxCoordinate(Direction.Y) - GetMinCoordinate(Direction.Y);
            return (LengthInMeter)Math.Sqrt(Math.Pow(dX, 2) + Math.Pow(dY, 2));
        }

        public virtual LengthInMeter GetHeight()
        {
            // Vertical extent of the nodes; the absolute value keeps it non-negative.
            return (LengthInMeter)Math.Abs(GetMaxCoordinate(Direction.Z) - GetMinCoordinate(Direction.Z));
        }

        public virtual LengthInMeter GetHeightAboveGroundLevel(LengthInMeter groundLevelHeight, PositionIndication positionIndication)
        {
            double groundLevel = (double)groundLevelHeight;

            double minHeight = GetMinCoordinate(AbsoluteDirection.Vertical);
            double maxHeight = GetMaxCoordinate(AbsoluteDirection.Vertical);

            double h;
            // Example: lowest vertex 2, highest 6 and ground level 1 give 1 for Minimum, 3 for
            // Average and 5 for Maximum.
            switch (positionIndication)
            {
                case PositionIndication.Minimum:
                    h = minHeight;
                    break;
                case PositionIndication.Average:
                    h = (minHeight + maxHeight) / 2;
                    break;
                case PositionIndication.Maximum:
                    h = maxHeight;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("positionIndication");
            }
            return (LengthInMeter)(h - groundLevel);
        }

        public virtual LengthInMeter GetProjectedCoordinate(OrientationAngle projectionAngleFromNorth, PositionIndication positionIndication)
        {
            // Only two corners of the horizontal bounding box are rotated: the one with both
            // minima and the one with both maxima.
            double oldMinCoordNorth = GetMinCoordinate(AbsoluteDirection.North);
            double oldMaxCoordNorth = GetMaxCoordinate(AbsoluteDirection.North);
            double oldMinCoordEast = GetMinCoordinate(AbsoluteDirection.East);
            double oldMaxCoordEast = GetMaxCoordinate(AbsoluteDirection.East);

            double newMinCoordNorth;
            double newMinCoordEast;
            DetermineRotatedCoordinates(projectionAngleFromNorth, oldMinCoordNorth, oldMinCoordEast, out newMinCoordNorth, out newMinCoordEast);

            double newMaxCoordNorth;
            double newMaxCoordEast;
            DetermineRotatedCoordinates(projectionAngleFromNorth, oldMaxCoordNorth, oldMaxCoordEast, out newMaxCoordNorth, out newMaxCoordEast);

            double x;
            // Example at 90 degrees: corners (north 1, east 2) and (north 3, east 5) get east
            // values -1 and -3, so Minimum gives -3, Maximum gives -1 and Average gives -2.
            switch (positionIndication)
            {
                case PositionIndication.Minimum:
                    x = Math.Min(newMinCoordEast, newMaxCoordEast);
                    break;
                case PositionIndication.Average:
                    x = (newMinCoordEast + newMaxCoordEast) / 2;
                    break;
                case PositionIndication.Maximum:
                    x = Math.Max(newMinCoordEast, newMaxCoordEast);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("positionIndication");
            }
            return (LengthInMeter)x;
        }

        private static void DetermineRotatedCoordinates(OrientationAngle rotationAngle, double oldCoordNorth, double oldCoordEast, out double newCoordNorth, out double newCoordEast)
        {
            // The angle is given in degrees and converted to radians for the trigonometric calls.
            double cosAlpha = Math.Cos((double)rotationAngle * (Math.PI / 180));
            double sinAlpha = Math.Sin((double)rotationAngle * (Math.PI / 180));

            // Rotates the (north, east) pair by the angle; at 90 degrees the new north is the old
            // east, and the new east is the negated old north.
            newCoordNorth = oldCoordNorth * cosAlpha + oldCoordEast * sinAlpha;
            newCoordEast = -oldCoordNorth * sinAlpha + oldCoordEast * cosAlpha;
        }

        public virtual IList<Vertex> GetVertices()
        {
            IList<Vertex> vertices = new List<Vertex>();
            foreach (VertexNode node in Nodes)
            {
                // Follows collection order and keeps null vertices, so the result lines up index
                // for index with Nodes.
                vertices.Add(node.Vertex);
            }
            return vertices;
        }

        public virtual IList<Vertex> GetShrinkedVertices(double percentage)
        {
            Polygon3D polygon3D = this.Face.GetPolygon3D();
            // Null means the polygon could not be shrunk by the given percentage.
            if (polygon3D.Shrink(percentage))
            {
                return polygon3D.GetVertices(this.Face.Geometry);
            }
            return null;
        }

        public virtual IList<Vertex> GetFixedVertices(double length, double width, double xStep, double yStep)
        {
            var polygon3D = Face.GetPolygon3D();
            // Projects the face onto its own plane, so the search below can work with 2D
            // rectangles; the same matrix is later inverted to return to 3D.
            var transformation = polygon3D.GetProjectionMatrix(Vector3D.ZAxis, Vector3D.XAxis);
            var polygon2D = polygon3D.GetPolygon2D(transformation);
            // The face outline is scanned counter-clockwise; b remembers the original winding so
            // that the result can be reversed back to it.
            bool b = polygon2D.IsClockwise();
            if (b)
            {
                polygon2D.Reverse();
            }
            // Candidate rectangle of width along X and length along Y, anchored at the origin and
            // moved over the face below.
            var rectangle2D = new Polygon2D { new Point2D(0, 0), new Point2D(width, 0), new Point2D(width, length), new Point2D(0, length) };

            List<Polygon2D> polyList = new List<Polygon2D>();

            // Requires the face to be a CellFace; the outlines of its child faces are the areas a
            // candidate must avoid, each one also turned counter-clockwise.
            foreach (ChildFace childFace in (Face as CellFace).ChildFaces)
            {
                polyList.Add(childFace.GetPolygon3D().GetPolygon2D(transformation));
                if (polyList[polyList.Count - 1].IsClockwise())
                {
                    polyList[polyList.Count - 1].Reverse();
                }
            }
            double minX = polygon2D.GetMinimumX();
            double maxX = polygon2D.GetMaximumX();
            double minY = polygon2D.GetMinimumY();
            double maxY = polygon2D.GetMaximumY();

            if (xStep < MinimalSubFaceOffset)
            {
                xStep = MinimalSubFaceOffset;
            }

            if (yStep < MinimalSubFaceOffset)
            {
                yStep = MinimalSubFaceOffset;
            }

            Polygon2D rectangle = new Polygon2D();

            // Row-by-row scan starting one step in from the minimum corner. Example: minX 0, maxX
            // 2 and xStep 0.5 test positions x = 0.5, 1.0 and 1.5 in each row, never x = 0 itself.
            for (double y = minY + yStep; y < maxY; y = y + yStep)
            {
                // The rectangle is rebuilt at the start of each row, because the inner loop moves
                // it sideways in place.
                rectangle.Clear();
                double x = minX + xStep;
                foreach (Point2D vertex in rectangle2D)
                {
                    rectangle.Add(new Point2D(vertex.X + x, vertex.Y + y));
                }
                for (; x < maxX; x = x + xStep)
                {
                    // Only a rectangle that lies completely inside the face outline is checked
                    // against the child faces.
                    if (polygon2D.IsInside(rectangle, false))
                    {
                        bool found = false;
                        for (int index = 0; index < polyList.Count && !found; index++)
                        {
                            // A candidate is rejected if it overlaps a child face or if any of its
                            // corners lies on a child face's edge; the first child that matches
                            // stops the search over children.
                            if (polyList[index].IsOverlap(rectangle))
                            {
                                found = true;
                            }
                            else
                            {
                                for (int index2 = 0; index2 < rectangle.Count; index2++)
                                {
                                    if (polyList[index].IsPointOnEdge(rectangle[index2]))
                                    {
                                        found = true;
                                    }
                                }
                            }
                        }
                        if (!found)
                        {
                            // Restores the winding of the original face before the corners go back
                            // to 3D.
                            if (b)
                            {
                                rectangle.Reverse();
                            }

                            List<Vertex> result = new List<Vertex>();
                            foreach (Point2D vertex2D in rectangle)
                            {
                                Point3D transformedPoint = transformation.GetInverse().TransformTo3D(vertex2D);
                                result.Add(new Vertex(this.Face.Geometry, (LengthInMeter)transformedPoint.X, (LengthInMeter)transformedPoint.Y, (LengthInMeter)transformedPoint.Z));
                            }
                            // The first free position found in scan order is returned; if none
                            // fits, the result is null.
                            return result;
                        }
                    }
                    for (int index2 = 0; index2 < rectangle.Count; index2++)
                    {
                        // Moves all four corners one step along X to the next position in the row.
                        rectangle[index2] = new Point2D(rectangle[index2].X + xStep, rectangle[index2].Y);
                    }
                }
            }
            return null;
        }

        public virtual IList<Vertex> GetShadingVertices(Vertex v1, Vertex v2, double x1, double x2, double y1, double y2)
        {
            var polygon3D = Face.GetPolygon3D();
            // The quad starts as the edge from v1 to v2 and back, so points 0 and 1 form the near
            // edge and points 2 and 3 the far edge, in reverse order.
            var points3D = new [] {v1.GetPoint3D(), v2.GetPoint3D(), v2.GetPoint3D(), v1.GetPoint3D()};

            // Both edge vertices must lie on or inside the face polygon, otherwise the result is
            // null.
            if (polygon3D.IsPointOnEdge(points3D[0]) || polygon3D.IsInside(points3D[0]))
            {
                if (polygon3D.IsPointOnEdge(points3D[1]) || polygon3D.IsInside(points3D[1]))
                {
                    Vector3D normal = polygon3D.GetNormal();
                    normal.Normalize();

                    // Moves the near edge x1 and the far edge x2 along the unit normal of the
                    // face.
                    Vector3D offsetX1 = normal * x1;
                    for (int index = 0; index < 2; index++)
                    {
                        points3D[index] = points3D[index] + offsetX1;
                    }
                    Vector3D offsetX2 = normal * x2;
                    for (int index = 2; index < 4; index++)
                    {
                        points3D[index] = points3D[index] + offsetX2;
                    }

                    Vector3D line = points3D[1] - points3D[0];
                    line.Normalize();

                    // The cross product with the edge direction gives a direction in the face
                    // plane perpendicular to the edge; its sign follows the normal returned by
                    // GetNormal.
                    normal = Vector3D.CrossProduct(normal, line);

                    // Below 1e-6 the edge runs along the normal and there is no defined sideways
                    // direction, so the y offsets are skipped.
                    if (normal.GetLength() >= 1e-6)
                    {
                        normal.Normalize();
                        Vector3D offsetY1 = normal * y1;
                        // All four points move by y1, and the far edge then moves a further y2.
                        // Example in the plane z = 0 with normal (0, 0, 1): edge (0,0,0) to
                        // (1,0,0), x1 = 0, x2 = 1, y1 = 0 and y2 = 2 give (0,0,0), (1,0,0),
                        // (1,2,1) and (0,2,1).
                        for (int index = 0; index < 4; index++)
                        {
                            points3D[index] = points3D[index] + offsetY1;
                        }

                        Vector3D offsetY2 = normal * y2;
                        for (int index = 2; index < 4; index++)
                        {
                            points3D[index] = points3D[index] + offsetY2;
                        }
                    }

                    //calculate shading vertices
                    var result = new List<Vertex>();
                    for (int i = 0; i < 4; i++)
                    {
                        result.Add(points3D[i].GetVertex(Face.Geometry));
                    }
                    return result;
                }
            }
            return null;
        }

        public virtual void InsertVertexOnEdge(Vertex insertVertex, Vertex v1, Vertex v2)
        {
            // Requires at least one node; starting from the last node also checks the closing
            // edge. The edge matches in either direction, and nothing is inserted when it is not
            // found.
            var oldNode = Nodes.Last();
            foreach (var newNode in Nodes)
            {
                if ((oldNode.Vertex == v1 && newNode.Vertex == v2) || (oldNode.Vertex == v2 && newNode.Vertex == v1))
                {
                    // The new vertex goes right after the first node of the edge. For the closing
                    // edge, that is last + 1, so the vertex is appended; the method returns right
                    // away, so the enumeration does not continue over the changed collection.
                    InsertVertexNode(insertVertex, oldNode.OrderNumber + 1);
                    return;
                }
                oldNode = newNode;
            }
        }

        //Checks if a face on a cell is a rectangle depending on the number of angles, the values of the angles and the distance of the angles
        public virtual RectangularResult IsRectangular()
        {
            // Built directly from the node vertices, in collection order, and projected onto the
            // face's own plane.
            var polygon3D = new Polygon3D();
            polygon3D.AddRange(Nodes.Select(node => MathConverters.Vertex2Point3D(node.Vertex)));
            var transformation = polygon3D.GetProjectionMatrix(Vector3D.ZAxis, Vector3D.XAxis);
            var polygon2D = polygon3D.GetPolygon2D(transformation);

            var lines = new List<Segment2D>();
            Polygon2D.GetSegments(polygon2D, lines);

            var filteredPolygon = new Polygon2D();
            // Each segment is compared with the one before it, starting with the last segment, so
            // every corner of the outline is tested once.
            Segment2D oldLine = lines.Last();
            foreach (var newLine in lines)
            {
                var alignmentInfo = new AlignmentInfo(oldLine, newLine);
                // A perpendicular turn keeps the corner point, which is the start of the new
                // segment. A straight pair adds nothing, so points that lie along a side are
                // dropped. Any other angle clears the list and stops, so the face is not
                // rectangular.
                if (alignmentInfo.Result == AlignmentInfo.Type.Perpendicular)
                {
                    filteredPolygon.Add(newLine.Start);
                }
                else if (alignmentInfo.Result == AlignmentInfo.Type.Askew)
                {
                    filteredPolygon.Clear();
                    break;
                }

                oldLine = newLine;
            }

            // Exactly four right-angle corners whose squared diagonals differ by less than 0.05.
            // Example: (0,0), (4,0), (4,3) and (0,3) have both squared diagonals equal to 25.
            var result = new RectangularResult { IsRectangular = filteredPolygon.Count == 4 &&
                                                        Math.Abs((filteredPolygon[0] - filteredPolygon[2]).GetLengthSquared() -
                                                                 (filteredPolygon[1] - filteredPolygon[3]).GetLengthSquared()) < 0.05 };

            if (result.IsRectangular)
            {
                var lineInfo1 = GetLineInfo(filteredPolygon[0], filteredPolygon[1]);
                var lineInfo2 = GetLineInfo(filteredPolygon[1], filteredPolygon[2]);
                // The side closer to the horizontal axis of the 2D projection becomes Width; in
                // the example above, the side of length 4 has slope 0 and the side of length 3 has
                // infinite slope, so Width is 4 and Height is 3.
                var isLine1LessAsked = lineInfo1.AbsoluteSlope < lineInfo2.AbsoluteSlope;

                result.Width = (LengthInMeter) (isLine1LessAsked ? lineInfo1.Length : lineInfo2.Length);
                result.Height = (LengthInMeter)(isLine1LessAsked ? lineInfo2.Length : lineInfo1.Length);
            }
            return result;
        }

        private LineInfo GetLineInfo(Point2D p1, Point2D p2)
        {
            var delta = p1 - p2;
            // A vertical side has a zero X delta, so its slope is set to infinity instead of
            // dividing by zero.
            return new LineInfo {Length = delta.GetLength(), AbsoluteSlope = (delta.X == 0.0) ? double.PositiveInfinity : Math.Abs(delta.Y/delta.X)};
        }

        private class LineInfo
        {
            public double Length;
            public double AbsoluteSlope;
        }

        private class AlignmentInfo
        {
            internal enum Type
            {
                Perpendicular,
                Straight,
                Askew,
            }

            public AlignmentInfo(Segment2D s1, Segment2D s2)
            {
                // The absolute dot product of the unit directions ignores which way each segment
                // runs, so reversed segments still count as straight.
                var value = Math.Abs(Vector2D.DotProduct(GetDirection(s1), GetDirection(s2)));
                // A dot product below 0.0025 means the angle is within roughly 0.14 degrees of a
                // right angle.
                if (value < 0.0025)
                {
                    Result = Type.Perpendicular;
                }
                else if (1 - value < 0.000025)
                {
                    Result = Type.Straight;
                }
                else
                {
                    Result = Type.Askew;
                }
            }

            public Type Result { get; }
        }

        private static Vector2D GetDirection(Segment2D segment)
        {
            var delta = segment.GetDelta();
            delta.Normalize();
            return delta;
        }

        public class RectangularResult
        {
            /// <summary>
            /// Width and Height are set only when IsRectangular is true; otherwise they keep their
            /// default values.
            /// </summary>
            public bool IsRectangular;
            public LengthInMeter Width;
            public LengthInMeter Height;
        }
    }
}
