/*
 * Holds a closed ring of Vector3D points, where the last point links back to the first. It
 * measures area, perimeter, Newell normal and orientation. PointInPolygon checks the bounding box
 * and the plane first, then casts rays and counts Line3D segment crossings, retrying other rays
 * when one hits a vertex. Shrink moves point 0 along a precomputed inward direction and re-solves
 * the later points with Line3D.Intersection. It narrows its step until Area reaches the target.
 * Tolerances live on the points themselves, and Add keeps them raised to the loosest value added.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gardavik.Elements.ExternalSystems.Shared3D
{

  public class Polygon3D
  {
    #region Types

    public enum OrientationType
    {
      Degenerate = 0,
      AntiClockwise = -1,
      Clockwise = 1,
      /// <summary>
      /// Colinear follows Clockwise and so takes 2, Left 3 and Right 4. GetOrientationType returns
      /// only Degenerate, AntiClockwise or Clockwise.
      /// </summary>
      Colinear,
      Left,
      Right
    }

    public enum PointInPolygonType
    {
      Outside = 0,
      Inside,
      Border
    }

		#endregion

		#region Constants

		/// <summary>
		/// Dead band around zero in GetOrientationType; within it the result stays Degenerate.
		/// </summary>
		public const double DotProductTolerance = 1E-06;

		/// <summary>
		/// Cross product length below which two edges count as parallel in Shrink and
		/// GetMaxLengthEdgeIndices.
		/// </summary>
		private const double CrossProductLengthTolerance = 1E-06;

    /// <summary>
    /// Minimum squared normal length for PointOnPlane. Newell's normal is twice the area, so
    /// polygons under about 5e-4 in area never lie on their own plane.
    /// </summary>
    public const double NormalsTolerance = 1E-06;

    /// <summary>
    /// Initial step of Shrink, and the factor the step is multiplied by whenever the search changes
    /// direction: 0.1, then 0.01, then 0.001.
    /// </summary>
    private const double ShrinkStepFactor = 0.1;

    /// <summary>
    /// Iteration cap for Shrink before it throws.
    /// </summary>
    private const int ShrinkSwitchTimes = 5000; 

		#endregion

    #region Fields

    /// <summary>
    /// Created lazily by GetHashCode, so the hash is random per instance and unrelated to the
    /// points.
    /// </summary>
    private HashCode hashCode;
    /// <summary>
    /// Exposed directly through Vectors. Edits made there skip Add's tolerance sync and Shrink's
    /// bookkeeping.
    /// </summary>
    private List<Vector3D> vectors;

    #endregion

    #region Properties

    public List<Vector3D> Vectors
    {
      get { return vectors; }
    }

    public int Count
    {
      get { return Vectors.Count; }
    }

    #endregion

    #region Constructors and Destructors

    public Polygon3D(IEnumerable<Vector3D> vectors)
    {
      // ToList copies the sequence into a new list, but the Vector3D objects are shared with the
      // caller.
      this.vectors = vectors.ToList();
    }

    public Polygon3D()
    {
      vectors = new List<Vector3D>();
    } 

		#endregion

    #region Methods

    public void Add(Vector3D vector)
    {
      // Compares only with the first point. If the new point is looser, every existing point,
      // which may be shared with other owners, gets its tolerance.
      if (Count > 0)
        if (vector.Tolerance > vectors[0].Tolerance)
          foreach (Vector3D v in vectors)
            v.Tolerance = vector.Tolerance;

      vectors.Add(vector);
    }

    public void Remove(Vector3D vector)
    {
      vectors.Remove(vector);
    }

    public void Clear()
    {
      vectors.Clear();
    }

    /// <summary>
    /// Finds the plane's dominant axis from the first non-collinear corner, sums twice the signed
    /// area of the projection onto the other two axes, and scales back to the true plane. With
    /// fewer than three points, or all collinear, it returns 0.
    /// </summary>
    public double Area()
    {
      double area = 0.0;

			int count = Count;
			if (count > 2)
			{
				Vector3D v12 = vectors[1] - vectors[0];
        Vector3D v13 = vectors[2] - vectors[0];
        v12.Normalize();
        v13.Normalize();

        int i = 3;
        // Skips later points while the second point's unit direction equals the first candidate's.
        // This avoids a zero cross product from points lying in line with point 0.
        while (v12.Equals(v13))
          if (i < count)
          {
            v13 = vectors[i] - vectors[0];
            v13.Normalize();
            ++i;
          }
          else
            return area;

        Vector3D cp = Vector3D.CrossProduct(v12, v13);

        double fx = Math.Abs(cp.X);
        double fy = Math.Abs(cp.Y);
        double fz = Math.Abs(cp.Z);
        // index 1 drops X (YZ plane), 2 drops Y (XZ plane), 3 drops Z (XY plane). For cp =
        // (0,0,5), neither fx > fy nor fy > fz holds, so it stays 3.
        int index = 3;

        if (fx > fy)
        {
          if (fx > fz)
            index = 1;
        }
        else if (fy > fz)
          index = 2;

        // Starting from the last two points makes each step add x_prev*(y_cur - y_prevprev), which
        // wraps the ring. For the unit square (0,0),(1,0),(1,1),(0,1) the terms are 0,0,1,1,
        // summing to 2.
        v12 = vectors[count - 2];
				v13 = vectors[count - 1];

        foreach (Vector3D v in vectors)
        {
          switch (index)
          {
            case 1:
              area += v13.Y * (v.Z - v12.Z);
              break;
            case 2:
              area += v13.X * (v.Z - v12.Z);
              break;
            case 3:
              area += v13.X * (v.Y - v12.Y);
              break;
          }

          v12 = v13;
          v13 = v;
        }

        // |cp| divided by its dominant component is 1/cos of the plane's tilt from the dropped
        // axis. This undoes the projection, and the factor 2 halves the doubled sum. For the
        // square, 2 * fz/(2*fz) = 1.
        double tempFactor = Math.Sqrt((fx * fx) + (fy * fy) + (fz * fz));

        switch (index)
        {
          case 1:
            area *= tempFactor / (2.0 * fx);
            break;
          case 2:
            area *= tempFactor / (2.0 * fy);
            break;
          case 3:
            area *= tempFactor / (2.0 * fz);
            break;
        }

        area = Math.Abs(area);
      }

      return area;
    }

    public double Perimeter()
    {
      double perimeter = 0.0;

			int count = vectors.Count;
			if (count > 0)
			{
				// Starting with prev at the last point includes the closing edge back to the
				// first.
				Vector3D prev = vectors[count - 1];

				foreach (Vector3D v in vectors)
				{
					perimeter += prev.Distance(v);
					prev = v;
				}
			}

      return perimeter;
    }

    public virtual OrientationType GetOrientationType(Vector3D viewPoint)
    {
      OrientationType type = OrientationType.Degenerate;
      int count = Count;
      
      // Uses the first consecutive triple whose centroid tests Inside. The sign of the local
      // normal (v2-v1)x(v3-v2) dotted with centroid minus viewPoint decides the result. For
      // (0,0,0),(1,0,0),(0,1,0) seen from (0,0,10), the normal is (0,0,1) and the dot is -10,
      // giving AntiClockwise. With fewer than three points, or no triple inside, the result is
      // Degenerate.
      if (count > 2)
        for (int i = 0; i < count;i++)
        {
          Vector3D v1 = vectors[i];
          Vector3D v2 = vectors[i + 1 < count ? i + 1 : 0];
          // Wraps past the end. For count 3 and i = 2, the index is 4 - 3 = 1.
          Vector3D v3 = vectors[i + 2 < count ? i + 2 : (i + 2) - count];

          Vector3D R = (v1 + v2 + v3) / 3.0;

          if (PointInPolygon(R) == PointInPolygonType.Inside)
          {
            Vector3D unitvector13 = v2 - v1;
            Vector3D unitvector12 = v3 - v2;

            Vector3D crossProduct = Vector3D.CrossProduct(unitvector13, unitvector12);
            Vector3D vEyepointPolygon = R - viewPoint;

            double Dot = Vector3D.DotProduct(crossProduct, vEyepointPolygon);

            if (Dot > DotProductTolerance)
              type = OrientationType.Clockwise;
            else if (Dot < -DotProductTolerance)
              type = OrientationType.AntiClockwise;

            return type;
          }
        }

      return type;
    }

    public PointInPolygonType PointInPolygon(Vector3D vector)
    {
      // MinXYZ throws on an empty polygon before vectors[0] is read. min and max are clones, so
      // changing their tolerance leaves the vertices alone.
      Vector3D min = MinXYZ();
      Vector3D max = MaxXYZ();

      min.Tolerance = vector.Tolerance > vectors[0].Tolerance ? vector.Tolerance : vectors[0].Tolerance;
			max.Tolerance = min.Tolerance;

			// Bounding box test widened by the looser of the query's and the first vertex's
			// tolerance.
			if ((vector.X + min.Precision > min.X - min.Tolerance)
			&& (vector.Y + min.Precision > min.Y - min.Tolerance)
			&& (vector.Z + min.Precision > min.Z - min.Tolerance)
			&& (vector.X - max.Precision < max.X + max.Tolerance)
			&& (vector.Y - max.Precision < max.Y + max.Tolerance)
			&& (vector.Z - max.Precision < max.Z + max.Tolerance))
			{
				int count = Count;
				if (count > 2 && PointOnPlane(vector))
				{
					int intersections = 0;
					// Divisor for the aim point (pos1+pos2)/f. Each ray runs from that point
					// through the query and past it. 2 aims at edge midpoints; later passes raise
					// f to move the aim points.
					double f = 2.0;
					// The box diagonal makes every ray long enough to leave the polygon.
					double length = Math.Sqrt((((max.X - min.X) * (max.X - min.X)) + ((max.Y - min.Y) * (max.Y - min.Y)) + ((max.Z - min.Z) * (max.Z - min.Z))));

					int j = 0;
					while (j < count)
					{
						Vector3D pos1 = vectors[j];
						Vector3D pos2 = vectors[j + 1 < count ? j + 1 : 0];
						Vector3D middle = vector - ((pos1 + pos2) / f);

						// A zero direction means the query sits on the aim point, so this ray is
						// abandoned with the -1 marker.
						if (middle.Length() != 0.0)
						{
							middle.Normalize();
							middle = vector + (middle * length);
							Line3D d1 = new Line3D(vector, middle);

							for (int i = 0; (i < count) && (intersections > -1); i++)
							{
								Vector3D binit = vectors[i];
								Vector3D bfin = vectors[i + 1 < count ? i + 1 : 0];

								Line3D d2 = new Line3D(binit, bfin);

								// Touching any edge ends the whole test as Border, before
								// crossings are counted.
								if (d2.IsPointOnLinePiece(vector))
									return PointInPolygonType.Border;

								if (d2.IntersectionLinePiece(d1, out middle))
								{
									// A crossing at a vertex would be counted by two edges, so the
									// ray is discarded.
									if (PointOnCorner(middle))
										intersections = -1;
									else
										intersections++;
								}
							}
						}
						else
							intersections = -1;

            if (intersections == -1)
            {
              ++j;
              intersections = 0;
              // When a pass over the edges fails, j restarts at 0 with f + 1, up to f = 26. If
              // every ray still fails, the loop ends with intersections 0, and the result is
              // Outside.
              if (j >= count - 1 && f < 25.5)
              {
								j = 0;
								f += 1.0;
							}							
						}
						else
							j = count;
					}

					// Odd crossing count means inside. A square's interior point crosses one edge,
					// giving 1 and Inside.
					if (intersections % 2 == 0)
						return PointInPolygonType.Outside;
					return PointInPolygonType.Inside;
				}
			}

			return PointInPolygonType.Outside;
    }

    public Vector3D Normal()
    {
      int count = Count;

      // Newell's method: the unnormalized result has twice the polygon's area as its length and
      // follows the ring order by the right-hand rule. For the anticlockwise unit square in XY, it
      // is (0,0,2). Fewer than three points throw.
      if (count > 2)
      {
        Vector3D result = new Vector3D(0.0, 0.0, 0.0, vectors[0].Tolerance);

        for (int i = 0; i < count; i++)
        {
          Vector3D v1 = vectors[i];
          Vector3D v2 = vectors[i + 1 < count ? i + 1 : 0];

          result.X += (v1.Y - v2.Y) * (v1.Z + v2.Z);
          result.Y += (v1.Z - v2.Z) * (v1.X + v2.X);
          result.Z += (v1.X - v2.X) * (v1.Y + v2.Y);
        }

        return result;
      }

      throw new Exception(String.Format("Can't determine the normal of the polygon. Count of vectors {0} is to low.", count));
    }

    public bool PointOnPlane(Vector3D vector)
    {
      Vector3D normal = Normal();
      // This is the squared length, so the expression below is |p0·n - p·n|/|n|, the point's
      // distance from the plane. For example, with n = (0,0,2) and first point (0,0,0), the point
      // (0,0,0.5) gives |0 - 1|/4 * n = (0,0,0.5), of length 0.5.
      double length = Vector3D.DotProduct(normal, normal);

      if (Math.Abs(length) > NormalsTolerance)
			{
				double v = Vector3D.DotProduct(vector, normal);

        if (((((Vector3D.DotProduct(vectors[0], normal) - v) / length) * normal).Length() + normal.Precision) < normal.Tolerance)
          return true;
      }

      return false;
    }

    public bool PointOnCorner(Vector3D vector)
    {
      // Uses Vector3D ==, so a near-coincident point within that operator's rules counts as a
      // corner.
      foreach (Vector3D v in vectors)
        if (v == vector)
          return true;

      return false;
    }

    public Vector3D MinXYZ()
    {
      if (Count > 0)
			{
				// Starts from a clone of the first point, so the result keeps that point's
				// tolerance. Its coordinates come from different points, so it need not be a
				// vertex.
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

			throw new Exception(String.Format("Can't find the minumum X, Y and Z of the polygon. There are no vectors in the list."));
    }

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

			throw new Exception(String.Format("Can't find the maximum X, Y and Z of the polygon. There are no vectors in the list."));
    }

    public void Shrink(double percentage)
    {
      // percentage is the target area relative to the current one: 50 halves it, and values over
      // 100 grow the polygon. It returns silently when empty or when the area is at most tolerance
      // squared.
      if (Count <= 0)
        return;

      double area = Area();

      if (area <= vectors[0].Tolerance * vectors[0].Tolerance)
        return;

			int count = Count;
			Vector3D normal = Normal();

			normal.Normalize();

			List<Vector3D> unitVectors = new List<Vector3D>();
			List<Vector3D> unitVectors2 = new List<Vector3D>();

			for (int j = 0; j < count; j++)
			{
				Vector3D v = vectors[j];
				// The next (v1) and previous (v2) points wrap around the ring.
				Vector3D v1 = vectors[j + 1 == count ? 0 : j + 1];
				Vector3D v2 = vectors[j == 0 ? count - 1 : j - 1];

				Vector3D unitVector = v1 - v;
				Vector3D unitVector2 = v2 - v;

				// Keeps each vertex's raw edge to the next vertex. Re-solved points must stay on
				// lines parallel to these original edges.
				unitVectors2.Add(unitVector);

				Vector3D unitVector3 = Vector3D.CrossProduct(unitVector, unitVector2);

				if (unitVector3.Length() < CrossProductLengthTolerance)
				{
					// Straight corner: the bisector is undefined, so it takes the in-plane
					// perpendicular to the edge and flips it if a probe 10 tolerances along it is
					// not Inside.
					Vector3D unitVector2b = Vector3D.CrossProduct(unitVector, normal);
					unitVector2b.Normalize();

					Vector3D v1b = v + (unitVector2b * unitVector2b.Tolerance * 10.0);

					if (PointInPolygon(v1b) != PointInPolygonType.Inside)
					{
						unitVector2b = Vector3D.CrossProduct(-unitVector, normal);
						unitVector2b.Normalize();
					}

					unitVectors.Add(unitVector2b);
				}
				else
				{
					unitVector3.Normalize();

					// At a reflex corner, the local normal opposes the polygon's normal. Negating
					// both edges makes their sum point into the polygon here as well.
					if (unitVector3.DotProduct(normal) < 0.0)
					{
						unitVector = -unitVector;
						unitVector2 = -unitVector2;
					}

					unitVector.Normalize();
					unitVector2.Normalize();

					Vector3D unitVectorSum = unitVector + unitVector2;
					unitVectorSum.Normalize();

					unitVectors.Add(unitVectorSum);
				}
			}

			double mArea = area * (percentage / 100.0);
			bool arrow = true;
			double f = ShrinkStepFactor;
			int switchTimes = ShrinkSwitchTimes;

			// Stops once the area is within the normal's tolerance of the target, the tolerance
			// copied from point 0. Each time the move switches between inward and outward, the
			// step shrinks tenfold.
			while (Math.Abs(area - mArea) > normal.Tolerance)
			{
				if (mArea < area)
				{
					if (!arrow)
					{
						f *= ShrinkStepFactor;
						arrow = true;
					}

					vectors[0] = new Vector3D(vectors[0].X + (unitVectors[0].X * f),
												   vectors[0].Y + (unitVectors[0].Y * f),
												   vectors[0].Z + (unitVectors[0].Z * f),
																	vectors[0].Tolerance);
				}
				else
				{
					if (arrow)
					{
						f *= ShrinkStepFactor;
						arrow = false;
					}
					vectors[0] = new Vector3D(vectors[0].X - (unitVectors[0].X * f),
																vectors[0].Y - (unitVectors[0].Y * f),
																vectors[0].Z - (unitVectors[0].Z * f),
																vectors[0].Tolerance);
				}

				// Each later point j becomes the meeting of the line through the already moved
				// point j-1, parallel to its original edge, with point j's bisector. If the lines
				// do not meet, point j stays. The closing edge back to point 0 is never re-solved.
				for (int j = 1; j < count; j++)
				{
					Line3D l1 = new Line3D(vectors[j - 1], vectors[j - 1] +
														  unitVectors2[j - 1]);
					Line3D l2 = new Line3D(vectors[j],
														  vectors[j] + unitVectors[j]);

					Vector3D newPoint;
					if (l1.Intersection(l2, out newPoint))
						vectors[j] = newPoint;
				}

				area = Area();

				// Keeps iterating while no edges cross. It throws on a self-crossing ring, or once
				// 5000 iterations are used up.
				if (IsDisfigured() == false && --switchTimes != 0)
					continue;

				throw new Exception(String.Format("Can't shrink the polygon. The polygon should be disfigured."));
			}
    }

    public bool IsDisfigured()
    {
      int count = Count;

			// Two points or fewer count as disfigured. A triangle cannot cross itself.
			if (count <= 2)
				return true;
			else if (count == 3)
				return false;
			else
				{
				Vector3D vector;

				for (int i = 0; i < (count - 2); i++)
				{
					// Fresh copies keep Line3D's constructor from writing tolerances into the
					// polygon's own points.
					Line3D line1 = new Line3D(new Vector3D(vectors[i].X, vectors[i].Y, vectors[i].Z, vectors[i].Tolerance),
											new Vector3D(vectors[i + 1].X, vectors[i + 1].Y, vectors[i + 1].Z, vectors[i + 1].Tolerance));

					for (int j = i + 2; j < count; j++)
					{
						int k = (j + 1) == count ? 0 : (j + 1);

						// Skips the pair whose edge j ends at point i, because they share a
						// vertex. For a square, only edge pairs (0,1)-(2,3) and (1,2)-(3,0) are
						// tested.
						if (k != i)
						{
							Line3D line2 = new Line3D(new Vector3D(vectors[j].X, vectors[j].Y, vectors[j].Z, vectors[j].Tolerance),
													new Vector3D(vectors[k].X, vectors[k].Y, vectors[k].Z, vectors[k].Tolerance));

							if (line1.IntersectionLinePiece(line2, out vector))
							{
								return true;
							}
						}
					}
				}
			}

      return false;
    }

    public double GetMaxLengthEdgeIndices(out int index1, out int index2)
    {
      // With fewer than three points it returns 0 with both indices 0.
      index1 = index2 = 0;

      double distance = 0.0;
      int count = Count;

      if (count > 2)
      {
        index2 = 1;

        for (int i = 0; i < count; i++)
        {
          int j = i + 1 == count ? 0 : i + 1;

          Vector3D vector = vectors[j] - vectors[i];
          double length = vector.Length();
          
          // Equal lengths within tolerance tie. A tied edge wins only if it rises in Z from i to j
          // and has an end lower than either current end.
          if (length + vector.Precision > distance - vector.Tolerance)
          {
						if (length + vector.Precision > distance + vector.Tolerance)
						{
							distance = length;
							index1 = i;
							index2 = j;
						}
						else if (vectors[i].Z + vector.Precision < vectors[j].Z + vector.Tolerance)
						{
							if (vectors[i].Z < vectors[index1].Z ||
								vectors[i].Z < vectors[index2].Z ||
								vectors[j].Z < vectors[index1].Z ||
								vectors[j].Z < vectors[index2].Z)
							{
								distance = length;
								index1 = i;
								index2 = j;
							}
						}
          }

          // Extends the edge over following edges while they stay parallel to it. Such a run is
          // measured from i to the run's end l, as one long edge. Ties here only need a lower Z.
          for (int k = j; k < count; k++)
          {
            int l = (k + 1) == count ? 0 : (k + 1);
            Vector3D vector2 = vectors[l] - vectors[k];
            if (Vector3D.CrossProduct(vector, vector2).Length() >= CrossProductLengthTolerance)
              break;

            vector2 = vectors[l] - vectors[i];
            length = vector2.Length();

						if (length + vector2.Precision > distance - vector2.Tolerance)
						{
							if (length + vector2.Precision > distance + vector2.Tolerance)
							{
								distance = vector2.Length();
								index1 = i;
								index2 = l;
							}
							else if (vectors[i].Z < vectors[index1].Z || vectors[i].Z < vectors[index2].Z ||
									vectors[l].Z < vectors[index1].Z || vectors[l].Z < vectors[index2].Z)
							{
								distance = length;
								index1 = i;
								index2 = l;
							}
						}
					}
        }
      }

      return distance;
    }

    public Polygon3D Reverse()
    {
      // Built through Add, so tolerances are synced. The points are shared with this polygon, and
      // the copy gets its own random hash.
      Polygon3D reversed = new Polygon3D();

      for (int i = Count - 1; i >= 0; i--)
        reversed.Add(vectors[i]);

      return reversed;
    }

    public override string ToString()
    {
      string str = String.Format("Polygon [{0}] count points {1}\n", GetHashCode(), Count);

      foreach (Vector3D v in Vectors)
        str = str + v + "\n";

      return str;
    }

    public override int GetHashCode()
    {
      // Random per instance and unrelated to the points. Equals is not overridden, so this fits
      // reference equality, not IsSimular.
      if (hashCode is null)
        hashCode = new HashCode();

      return hashCode.GetHashCode();
    }

    public bool IsSimular(Polygon3D other)
    {
      // Requires the same point count, and that each point of this polygon appears in the other
      // through Contains. Order is ignored, and points are not paired one to one, so (A,A,B) and
      // (A,B,B) count as similar.
      if (this.Vectors.Count != other.Vectors.Count)
        return false;

      bool simular = true;
      foreach (Vector3D v in this.Vectors)
        if (!other.Vectors.Contains(v))
        {
          simular = false;
          break;
        }

      return simular;
    }

    #endregion
  }
}
