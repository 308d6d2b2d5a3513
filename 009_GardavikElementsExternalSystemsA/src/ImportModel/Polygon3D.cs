using System.Collections.Generic;

namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{
    /// <summary>
    /// This class represents a Polygon in 3D space.
    /// </summary>
    /// <remarks>
    /// - Inherits from nothing
    /// - Implements nothing
    /// </remarks>
    public class Polygon3D
    {
        /// <summary>
        /// The orientation type of the vectors of the polygon.
        /// </summary>
        public enum OrientationType
        {
            /// <summary>
            /// The numeric values are signs, so Clockwise and AntiClockwise are negatives of each
            /// other.
            /// </summary>
            Degenerate      = 0,
            AntiClockwise   = -1,
            Clockwise       = 1
        }

        /// <summary>
        /// Describes the result of PointInPolygon method.
        /// </summary>
        public enum PointInPolygonType
        {
            Outside = 0,    // --> Point is outside
            Inside = 1,     // --> Point is inside
            Border = 2      // --> The point is a border point of the polygon
        }

        private const double DotProductTolerance = 1e-6;
        private const double CrossProductLengthTolerance = 1e-6;
        public const double NormalsTolerance = 1e-6;

        /// <summary>
        /// Each time the search direction reverses, the step size is multiplied by this factor.
        /// </summary>
        private const double ShrinkStepFactor = 0.1;
        /// <summary>
        /// Upper limit on iterations before Shrink gives up with an exception.
        /// </summary>
        private const int ShrinkSwitchTimes = 5000;

        private HashCode hashCode;
        private List<Vector3D> vectors;

        #region Constructor(s)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="vectors">Vector list of the polygon.</param>
        public Polygon3D(List<Vector3D> vectors)
        {
            // The list is kept by reference, not copied, so changes by the caller or by Shrink are
            // shared.
            this.vectors = vectors;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// Note: This constructor is required to make the class serializable.
        /// You should not create instances of this class with this constructor.
        /// </remarks>
        public Polygon3D()
        {
            this.vectors = new List<Vector3D>();
        }

        #endregion

        /// <summary>
        /// Gets the vector list of the polygon.
        /// </summary>
        public List<Vector3D> Vectors
        {
            get { return vectors; }
        }

        /// <summary>
        /// Gets the vector count of the polygon.
        /// </summary>
        public int Count
        {
            get { return Vectors.Count; }
        }

        /// <summary>
        /// Adds a vector.
        /// </summary>
        /// <param name="vector"></param>
        public void Add(Vector3D vector)
        {
            // When a vector with a larger tolerance is added, all existing vectors are raised to
            // match. The other members compare only vectors[0], so they rely on every vector
            // having the same tolerance.
            if (Count > 0 && vector.Tolerance > vectors[0].Tolerance)
            {
                foreach (Vector3D v in vectors)
                    v.Tolerance = vector.Tolerance;
            }
            vectors.Add(vector);
        }

        /// <summary>
        /// Removes a vector.
        /// </summary>
        /// <param name="vector"></param>
        public void Remove(Vector3D vector)
        {
            vectors.Remove(vector);
        }

        /// <summary>
        /// Clears the ector list.
        /// </summary>
        public void Clear()
        {
            vectors.Clear();
        }

        /// <summary>
        /// Calculates the polygon area.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// - Based on "Area of a Planar Polygon" from Graphics Gems IV
        /// (Academic Press, 1994).
        /// </remarks>
        public double Area()
        {
            // Initialise the area with 0.
            double area = 0;
            // Get a local reference (or VB: variable) of the vector count to avoid
            // the optimalisation hammer. Access Count only ones.
            int count = Count;
            // Only if the count is bigger then 2 calculate the area.
            // Note: a polygon with 2 vectors makes no sense ofcourse.
            if (count > 2)
            {
                // Initialise v1 and v2 with the vector 0-1 and 0-2.
                Vector3D v1 = vectors[1] - vectors[0];
                Vector3D v2 = vectors[2] - vectors[0];
                // Normalize them to improve the accuracy of the result, reducing rounding errors.
                v1.Normalize();
                v2.Normalize();
                // If the vector 0-1 and 0-2 are the same find another vector that has not the same
                // direction.
                int i = 3;
                // The first two edge directions from vector 0 are collinear, so later vertices are
                // tried until one gives a non-zero normal.
                while (v1.Equals(v2))
                {
                    if (i < count)
                    {
                        v2 = vectors[i] - vectors[0];
                        v2.Normalize();
                        i++;
                    }
                    else
                        // If there are no vectors with another direction then return with area = 0.
                        return area;
                }
                // Calculate the normal direction of the polygon, to know how to calculate the area,
                // only X,Y or Z axis. {Z} if difference is [3], {Y} if difference is [2], {X} if difference is [1].
                Vector3D normal = Vector3D.CrossProduct(v1, v2);
                double absX = System.Math.Abs(normal.X);
                double absY = System.Math.Abs(normal.Y);
                double absZ = System.Math.Abs(normal.Z);
                int difference = 3;
                if (absX > absY)
                {
                    if (absX > absZ)
                        difference = 1;
                }
                else
                {
                    if (absY > absZ)
                        difference = 2;
                }

                // Calculate the area.
                v1 = vectors[count - 2];
                v2 = vectors[count - 1];
                foreach (Vector3D v in vectors)
                {
                    switch (difference)
                    {
                        case 1:
                            {
                                area = area + v2.Y * (v.Z - v1.Z);
                                break;
                            }
                        case 2:
                            {
                                area = area + v2.X * (v.Z - v1.Z);
                                break;
                            }
                        case 3:
                            {
                                area = area + v2.X * (v.Y - v1.Y);
                                break;
                            }
                    }
                    v1 = v2;
                    v2 = v;
                }

                // Rescale the projected area back to the true plane area with |n|/|n_axis|. For
                // example, a square tilted 60° from XY projects to half its size and is scaled by
                // 2.
                double sqrt = System.Math.Sqrt(absX * absX + absY * absY + absZ * absZ);
                switch (difference)
                {
                    case 1:
                        {
                            area = area * sqrt / (2.0 * absX);
                            break;
                        }
                    case 2:
                        {
                            area = area * sqrt / (2.0 * absY);
                            break;
                        }
                    case 3:
                        {
                            area = area * sqrt / (2.0 * absZ);
                            break;
                        }
                }
                area = System.Math.Abs(area);
            }
            return area;
        }

        /// <summary>
        /// Calculates the polygon perimeter.
        /// </summary>
        /// <returns></returns>
        public double Perimeter()
        {
            double perimeter = 0;
            int count = vectors.Count;
            if (count > 0)
            {
                // Starting from the last vertex also counts the closing edge from last to first.
                Vector3D previousVector = vectors[count - 1];
                foreach (Vector3D currentVector in vectors)
                {
                    perimeter += previousVector.Distance(currentVector);
                    previousVector = currentVector;
                }
            }
            return perimeter;
        }

        /// <summary>
        /// Returns the orientation (AntiClockwise, Clockwise or Degenerate) of the
        /// polygon.
        /// </summary>
        /// <param name="viewPoint">The viewPoint represents the location of the view.</param>
        /// <returns></returns>
        /// <remarks>
        /// - The orientation is decided by the normal of three consecutive vectors
        /// whose centre lies inside the polygon, compared with the view direction.
        /// </remarks>
        public virtual OrientationType GetOrientationType(Vector3D viewPoint)
        {
            OrientationType orientation = OrientationType.Degenerate;
            int count = Count;
            // Only if the count is bigger then 2 calculate the orientation.
            // Note: a polygon with 2 vectors makes no sense ofcourse.
            if (count > 2)
            {
                // Looks for three consecutive vertices whose centroid lies strictly inside, so the
                // local turn follows the polygon's winding. With no such triple, or on a concave
                // corner, the result can be Degenerate or misleading.
                for (int i = 0; i < count; i++)
                {
                    Vector3D currentVector = vectors[i];
                    Vector3D nextVector = vectors[(i + 1) < count ? (i + 1) : 0];
                    Vector3D nextNextVector = vectors[(i + 2) < count ? (i + 2) : (i + 2) - count];
                    Vector3D polyVector = (currentVector + nextVector + nextNextVector) / 3;
                    // Determine the polygon orientation with respect to the viewpoint
                    if (PointInPolygon(polyVector) == PointInPolygonType.Inside)
                    {
                        Vector3D currentVectorDir = nextVector - currentVector;
                        Vector3D nextVectorDir = nextNextVector - nextVector;
                        // NOTE! that this assumes that the order of polygon's vectors
                        // is anticlockwise or clockwise
                        Vector3D normal = Vector3D.CrossProduct(currentVectorDir, nextVectorDir);
                        Vector3D dir = polyVector - viewPoint;
                        double product = Vector3D.DotProduct(normal, dir);
                        // A positive value means the normal points away from the viewer, the same
                        // way as the direction from viewer to polygon.
                        if (product > DotProductTolerance)
                            orientation = OrientationType.Clockwise;
                        else
                            if (product < -DotProductTolerance)
                                orientation = OrientationType.AntiClockwise;
                        return orientation;
                    }
                }
            }
            return orientation;
        }

        /// <summary>
        /// Checks if the given point (vector) is inside the polygon.
        /// </summary>
        /// <param name="vector"></param>
        /// <returns></returns>
        public PointInPolygonType PointInPolygon(Vector3D vector)
        {
            //Quickcheck if vector is even near the polygon.
            Vector3D min = MinXYZ();
            Vector3D max = MaxXYZ();
            // Uses the larger of the point's tolerance and the polygon's so that the bounding box
            // check is no stricter than the later tests.
            min.Tolerance = vector.Tolerance > vectors[0].Tolerance ? vector.Tolerance : vectors[0].Tolerance;
            max.Tolerance = min.Tolerance;
            // Quick rejection against the bounding box, widened by tolerance. This also means
            // vectors[0] must exist, so an empty polygon throws.
            if (vector.X + min.Precision > min.X - min.Tolerance && vector.Y + min.Precision > min.Y - min.Tolerance && vector.Z + min.Precision > min.Z - min.Tolerance &&
                vector.X - max.Precision < max.X + max.Tolerance && vector.Y - max.Precision < max.Y + max.Tolerance && vector.Z - max.Precision < max.Z + max.Tolerance)
            {
                int count = Count;
                // Check if vector is on the plane.
                if (count > 2 && PointOnPlane(vector))
                {
                    int crossings = 0;
                    double mul = 2.0;
                    // distance between start and end of line.
                    double distance = System.Math.Sqrt((max.X - min.X) * (max.X - min.X) + (max.Y - min.Y) * (max.Y - min.Y) + (max.Z - min.Z) * (max.Z - min.Z));
                    int i = 0;
                    while (i < count)
                    {
                        Vector3D currentVector = vectors[i];
                        Vector3D nextVector = vectors[(i + 1) < count ? (i + 1) : 0];
                        // The ray aims from the point away from a spot on edge i. mul moves that
                        // spot along the edge (1/mul of the edge sum) when a ray hits a corner.
                        Vector3D direction = vector - (currentVector + nextVector) / mul;
                        // Direction MUST NOT be zero: a direction length of zero means the point
                        // is the spot on edge i, so the ray is void like one through a vertex.
                        if (direction.Length() != 0)
                        {
                            direction.Normalize();
                            direction = vector + direction * distance;
                            Line3D ray = new Line3D(vector, direction);
                            for (int j = 0; j < count && crossings > -1; j++)
                            {
                                currentVector = vectors[j];
                                nextVector = vectors[(j + 1) < count ? (j + 1) : 0];
                                Line3D line = new Line3D(currentVector, nextVector);
                                //If vector is a border vector return point is Border.
                                if (line.IsPointOnLinePiece(vector))
                                    return PointInPolygonType.Border;
                                if (line.IntersectionLinePiece(ray, out direction))
                                {
                                    // A ray through a vertex makes the crossing count ambiguous,
                                    // so -1 marks the ray as void and another direction is tried.
                                    if (PointOnCorner(direction))
                                        crossings = -1;
                                    else
                                        crossings++;
                                }
                            }
                        }
                        else
                            crossings = -1;
                        if (crossings == -1)
                        {
                            i++;
                            crossings = 0;
                            // After every edge has been tried, start again with a new mul to get
                            // different ray directions, up to about 25. If still void, crossings
                            // is reset to 0 and the result is Outside.
                            if (i >= (count - 1) && (mul < 25.5))
                            {
                                i = 0;
                                mul++;
                            }
                        }
                        else
                            i = count;
                    }
                    if (crossings % 2 == 0)
                        return PointInPolygonType.Outside;
                    else
                        return PointInPolygonType.Inside;
                }
            }
            return PointInPolygonType.Outside;
        }

        /// <summary>
        /// Calculates the direction of the normal of the polygon.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// The normal is accumulated over all edges of the polygon (Newell's method).
        /// </remarks>
        public Vector3D Normal()
        {
            int count = Count;
            if (count > 2)
            {
                // Newell's method sums over all edges, which is stable for non-convex or slightly
                // non-planar polygons. The length of the result is twice the area, not 1.
                Vector3D normal = new Vector3D(0, 0, 0, vectors[0].Tolerance);
                for (int i = 0; i < count; i++)
                {
                    Vector3D v1 = vectors[i];
                    Vector3D v2 = vectors[(i + 1) < count ? (i + 1) : 0];
                    normal.X += (v1.Y - v2.Y) * (v1.Z + v2.Z);
                    normal.Y += (v1.Z - v2.Z) * (v1.X + v2.X);
                    normal.Z += (v1.X - v2.X) * (v1.Y + v2.Y);
                }
                // Not normalized; callers divide by the squared length or call Normalize
                // themselves.
                return normal;
            }
            // Fewer than three vertices throws rather than returning a zero normal.
            throw (new System.Exception(string.Format("Can't determine the normal of the polygon. Count of vectors {0} is to low.", count)));
        }

        /// <summary>
        /// Checks if the vector lies on the polygon plane.
        /// </summary>
        /// <param name="vector"></param>
        /// <returns></returns>
        public bool PointOnPlane(Vector3D vector)
        {
            Vector3D normal = Normal();
            double dotProduct = Vector3D.DotProduct(normal, normal);

            if (System.Math.Abs(dotProduct) > DotProductTolerance)
            {
                double normalVectorProduct = Vector3D.DotProduct(vector, normal);
                double distanceProduct = Vector3D.DotProduct(vectors[0], normal);
                // d*normal is the perpendicular offset from the point to the plane through
                // vectors[0]. Dividing by n·n removes the effect of the normal not being unit
                // length.
                double d = (distanceProduct - normalVectorProduct) / dotProduct;
                Vector3D tmpVector = d * normal;
                double length = tmpVector.Length();
                // The tolerance test is done on the length of the offset vector, so it is in
                // coordinate units.
                if (length + normal.Precision < normal.Tolerance)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if vector is one of the border corners of the polygon.
        /// </summary>
        /// <param name="vector"></param>
        /// <returns></returns>
        public bool PointOnCorner(Vector3D vector)
        {
            foreach (Vector3D v in vectors)
                if (v == vector)
                    return true;
            return false;
        }

        /// <summary>
        /// Looks up the smallest x,y,z coordinate from the vectors in
        /// the polygon.
        /// </summary>
        /// <returns></returns>
        public Vector3D MinXYZ()
        {
            if (Count > 0)
            {
                // Starts from a clone so the returned bounds never alias a polygon vertex.
                Vector3D min = vectors[0].Clone();
                for (int i = 1; i < Count; i++)
                {
                    if (vectors[i].X < min.X)
                        min.X = vectors[i].X;
                    if (vectors[i].Y < min.Y)
                        min.Y = vectors[i].Y;
                    if (vectors[i].Z < min.Z)
                        min.Z = vectors[i].Z;
                }
                return min;
            }
            else
                throw (new System.Exception(string.Format("Can't find the minumum X, Y and Z of the polygon. There are no vectors in the list.")));
        }

        /// <summary>
        /// Looks up the biggest x,y,z coordinate from the vectors in
        /// the polygon.
        /// </summary>
        /// <returns></returns>
        public Vector3D MaxXYZ()
        {
            if (Count > 0)
            {
                Vector3D max = vectors[0].Clone();
                for (int i = 1; i < Count; i++)
                {
                    if (vectors[i].X > max.X)
                        max.X = vectors[i].X;
                    if (vectors[i].Y > max.Y)
                        max.Y = vectors[i].Y;
                    if (vectors[i].Z > max.Z)
                        max.Z = vectors[i].Z;
                }
                return max;
            }
            else
                throw (new System.Exception(string.Format("Can't find the maximum X, Y and Z of the polygon. There are no vectors in the list.")));
        }

        /// <summary>
        /// Shrinks or expands the polygon.
        /// </summary>
        /// <param name="percentage">Percentage to scale.</param>
        public void Shrink(double percentage)
        {
            if (Count <= 0)
                return;
            double area = Area();
            // Compares area with tolerance squared, so polygons with about zero area are left
            // unchanged.
            if (area > (vectors[0].Tolerance * vectors[0].Tolerance))
            {
                int count = Count;
                Vector3D normal = Normal();
                normal.Normalize();
                List<Vector3D> directions = new List<Vector3D>();
                List<Vector3D> lineDirections = new List<Vector3D>();
                for (int i = 0; i < count; i++)
                {
                    Vector3D current = vectors[i];
                    Vector3D previous = vectors[i == 0 ? count - 1 : i - 1];
                    Vector3D next = vectors[i + 1 == count ? 0 : i + 1];
                    Vector3D lineDirection1 = next - current;
                    // The edge toward the previous vertex is also taken from current, so the
                    // corner bisector lies between both edges.
                    Vector3D lineDirection2 = previous - current;
                    lineDirections.Add(lineDirection1);
                    // Check if we have a cross product or a dot product. If we have a dot product then we have to calculate
                    // a normalized cross product, because the direction is not normalized.
                    Vector3D directionTmp = Vector3D.CrossProduct(lineDirection1, lineDirection2);
                    // Adjacent edges are collinear and their cross product gives no bisector, so
                    // the in-plane perpendicular is used and its sign is checked by a
                    // point-in-polygon probe.
                    if (directionTmp.Length() < CrossProductLengthTolerance)
                    {
                        // The vectors are in the same direction.
                        // Cross product normal and one of the vectors.
                        Vector3D direction = Vector3D.CrossProduct(lineDirection1, normal);
                        direction.Normalize();
                        // Add small direction to the current polygon vector.
                        Vector3D vector = current + direction * direction.Tolerance * 10;
                        // Direction of direction must be inside the polygon.
                        if (PointInPolygon(vector) != PointInPolygonType.Inside)
                        {
                            // Wrong way, flip direction and try it again.
                            direction = Vector3D.CrossProduct(-lineDirection1, normal);
                            direction.Normalize();
                        }
                        directions.Add(direction);
                    }
                    else
                    {
                        // Make sure that lineDirection1/2 are both in the same direction as the normal.
                        directionTmp.Normalize();
                        // Orients both edges so that the corner bisector always points the same
                        // way compared with the polygon normal.
                        if (directionTmp.DotProduct(normal) < 0)
                        {
                            lineDirection1 = -lineDirection1;
                            lineDirection2 = -lineDirection2;
                        }
                        lineDirection1.Normalize();
                        lineDirection2.Normalize();
                        // Directions are normalized, add direction to direction.
                        Vector3D direction = lineDirection1 + lineDirection2;
                        // Normalize result.
                        direction.Normalize();
                        directions.Add(direction);
                    }
                }
                // The target is a percentage of the current area; for example, 50 on an area of 10
                // gives a target of 5.
                double scaled = area * (percentage / 100);
                bool shrink = true;
                double step = ShrinkStepFactor;
                int switchCounter = ShrinkSwitchTimes;
                // Search in which only vertex 0 moves along its bisector. Every other vertex is
                // then rebuilt as the crossing of the previous edge direction with its own
                // bisector, and the step shrinks tenfold on each overshoot.
                while (System.Math.Abs(area - scaled) > normal.Tolerance)
                {
                    if (scaled < area)
                    {
                        if (!shrink)
                        {
                            step *= ShrinkStepFactor;
                            shrink = true;
                        }
                        vectors[0] = new Vector3D(vectors[0].X + directions[0].X * step,
                                                vectors[0].Y + directions[0].Y * step,
                                                vectors[0].Z + directions[0].Z * step, vectors[0].Tolerance);
                    }
                    else
                    {
                        if (shrink)
                        {
                            step *= ShrinkStepFactor;
                            shrink = false;
                        }
                        vectors[0] = new Vector3D(vectors[0].X - directions[0].X * step,
                                                vectors[0].Y - directions[0].Y * step,
                                                vectors[0].Z - directions[0].Z * step, vectors[0].Tolerance);
                    }
                    for (int i = 1; i < count; i++)
                    {
                        // Edge directions are taken from the original shape, so each rebuilt edge
                        // stays parallel to its original edge.
                        Line3D line1 = new Line3D(vectors[i - 1], vectors[i - 1] + lineDirections[i - 1]);
                        Line3D line2 = new Line3D(vectors[i], vectors[i] + directions[i]);
                        Vector3D intersection;
                        if (line1.Intersection(line2, out intersection))
                            vectors[i] = intersection;
                    }
                    area = Area();
                    // Throws if the polygon becomes self-intersecting or the iteration limit is
                    // reached; by then vectors may already have been changed in place.
                    if (IsDisfigured() || --switchCounter == 0)
                        throw (new System.Exception(string.Format("Can't shrink the polygon. The polygon should be disfigured.")));
                }
            }
        }

        /// <summary>
        /// Checks if the polygon is disfigured.
        /// </summary>
        /// <returns></returns>
        public bool IsDisfigured()
        {
            int count = Count;
            // Lines won't be disfigured.
            if (count <= 2)
                return true;
            // A 3 sided polygon won't be disfigured.
            if (count == 3)
                return false;
            Vector3D intersection;
            // Lets determine if the polyline is "twisted"
            for (int i = 0; i < (count - 2); i++)
            {
                // Copies are made because the Line3D constructor writes tolerance into its points,
                // and this keeps the polygon's vertices untouched.
                Line3D line1 = new Line3D(new Vector3D(vectors[i].X, vectors[i].Y, vectors[i].Z, vectors[i].Tolerance),
                    new Vector3D(vectors[i + 1].X, vectors[i + 1].Y, vectors[i + 1].Z, vectors[i + 1].Tolerance));
                for (int j = (i + 2); j < count; j++)
                {
                    int k = (j + 1 == count ? 0 : (j + 1));
                    // Skips the closing edge that shares vertex i with the first edge, since the
                    // two always touch at that corner.
                    if (k != i)
                    {
                        Line3D line2 = new Line3D(new Vector3D(vectors[j].X, vectors[j].Y, vectors[j].Z, vectors[j].Tolerance),
                            new Vector3D(vectors[k].X, vectors[k].Y, vectors[k].Z, vectors[k].Tolerance));
                        if (line1.IntersectionLinePiece(line2, out intersection))
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the max line length in the polygon and the vector
        /// indices*.
        /// Note: There can only be one max length!
        /// </summary>
        /// <param name="index1"></param>
        /// <param name="index2"></param>
        /// <returns></returns>
        public double GetMaxLengthEdgeIndices(out int index1, out int index2)
        {
            index1 = index2 = 0;
            double maxLength = 0;
            int count = Count;
            if (count > 2)
            {
                index2 = 1;
                for (int i = 0; i < count; i++)
                {
                    int iPlusOne = (i + 1 == count ? 0 : (i + 1));
                    Vector3D direction = vectors[iPlusOne] - vectors[i];
                    // Apply precision, tolerance and side effect constraints.
                    double length = direction.Length();
                    // Lengths within tolerance of the current maximum count as ties, and ties are
                    // settled below by the Z coordinate.
                    if (length + direction.Precision > maxLength - direction.Tolerance)
                    {
                        if (length + direction.Precision > maxLength + direction.Tolerance)
                        {
                            maxLength = length;
                            index1 = i;
                            index2 = iPlusOne;
                        }
                        else
                        {
                            // On a tie, an edge that does not descend and is lower than the
                            // current best edge is chosen.
                            if (vectors[i].Z + direction.Precision < vectors[iPlusOne].Z + direction.Tolerance)
                                if (vectors[i].Z < vectors[index1].Z ||
                                    vectors[i].Z < vectors[index2].Z ||
                                    vectors[iPlusOne].Z < vectors[index1].Z ||
                                    vectors[iPlusOne].Z < vectors[index2].Z)
                                {
                                    maxLength = length;
                                    index1 = i;
                                    index2 = iPlusOne;
                                }
                        }
                    }
                    // Check the following edges in the --> direction.
                    for (int j = iPlusOne; j < count; j++)
                    {
                        int jPlusOne = (j + 1 == count ? 0 : (j + 1));
                        Vector3D directionj = vectors[jPlusOne] - vectors[j];
                        Vector3D cp = Vector3D.CrossProduct(direction, directionj);
                        // The edges are collinear.
                        if (cp.Length() < DotProductTolerance)
                        {
                            directionj = vectors[jPlusOne] - vectors[i];
                            // Apply precision, tolerance and side effect constraints.
                            length = directionj.Length();
                            if (length + directionj.Precision > maxLength - directionj.Tolerance)
                            {
                                if (length + directionj.Precision > maxLength + directionj.Tolerance)
                                {
                                    maxLength = length;
                                    index1 = i;
                                    index2 = jPlusOne;
                                }
                                else
                                {
                                    if (vectors[i].Z < vectors[index1].Z ||
                                        vectors[i].Z < vectors[index2].Z ||
                                        vectors[jPlusOne].Z < vectors[index1].Z ||
                                        vectors[jPlusOne].Z < vectors[index2].Z)
                                    {
                                        maxLength = length;
                                        index1 = i;
                                        index2 = jPlusOne;
                                    }
                                }
                            }
                        }
                        else
                            break;
                    }
                }
            }
            return maxLength;
        }

        /// <summary>
        /// Reverses the order of the vectors. The total outcome
        /// is the same polygon, but the normal has changed.
        /// </summary>
        /// <returns></returns>
        public Polygon3D Reverse()
        {
            Polygon3D polygon = new Polygon3D();
            for (int i = Count - 1; i >= 0; i--)
                polygon.Add(vectors[i]);
            return polygon;
        }

        #region Public Overrides

        /// <summary>
        /// This method is called when a debugger displays the instance of the class.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string s = string.Format("Polygon [{0}] count points {1}\n", GetHashCode(), Count);
            foreach (Vector3D v in Vectors)
            {
                s += v + "\n";
            }
            return s;
        }

        /// <summary>
        /// Returns the hash code of the instance.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            if (hashCode == null) hashCode = new HashCode();
            return hashCode.GetHashCode();
        }

        /// <summary>
        /// Compairs the contents of this point list with the contents of the other
        /// point list.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsSimular(Polygon3D other)
        {
            if (Vectors.Count != other.Vectors.Count)
                return false;
            bool result = true;
            foreach (Vector3D v in Vectors)
            {
                // Compares as a set: vertex order and duplicates are ignored, so a reversed
                // polygon still counts as similar.
                if (!other.Vectors.Contains(v))
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        #endregion
    }
}
