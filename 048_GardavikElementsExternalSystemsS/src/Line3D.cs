/*
 * Models a line through two Vector3D end points. It caches the direction V2 - V1, which is not
 * normalized, and keeps one tolerance on both ends. Equality, intersection, point-on-line and
 * overlap tests compare distances against Tolerance after adding Precision. Intersection picks two
 * coordinate axes on which the directions are not parallel, solves the 2D system there and checks
 * the third axis. The segment variants then add distance checks against the end points, so a line
 * piece stays within V1..V2.
 */
using System;

namespace Gardavik.Elements.ExternalSystems.Shared3D
{
  public class Line3D
  {
    #region Constants

    /// <summary>
    /// Absolute threshold on a 2D cross term; below it the two directions count as parallel on that
    /// axis pair. It does not scale with line length.
    /// </summary>
    private const double DeltaTolerance = 1E-06;

    #endregion

		#region Constructors

    /// <summary>
    /// Shares the other line's end point objects instead of cloning them; use Clone for independent
    /// points.
    /// </summary>
    public Line3D(Line3D line)
      : this(line.V1, line.V2) { }

		public Line3D(Vector3D v1, Vector3D v2)
			: this(v1, v2, v1.BiggestTolerance(v2)) { }

		/// <summary>
		/// The direction is computed once here; after that, only the V1 and V2 setters refresh it.
		/// The tolerance is written into the given point objects, so the caller's points carry it
		/// too.
		/// </summary>
		public Line3D(Vector3D v1, Vector3D v2, double tolerance)
		{
      _v1 = v1;
      _v2 = v2;
      _direction = v2 - v1;
      _v1.Tolerance = tolerance;
      _v2.Tolerance = tolerance;
		} 

		#endregion

    #region Fields

    private Vector3D _v1;
		private Vector3D _v2;
    private Vector3D _direction;

    #endregion
    
    #region Properties

    public Vector3D V1
    {
      get { return this._v1; }
      set
      {
        // Recomputes the direction and raises V2's tolerance when the new V1 is looser. It never
        // lowers either tolerance, and it leaves V1 unchanged when V2 is the looser one.
        _v1 = value;
        _direction = _v2 - _v1;
        if (_v1.Tolerance > _v2.Tolerance)
          _v2.Tolerance = _v1.Tolerance;
      }
    }

    public Vector3D V2
    {
      get { return this._v2; }
      set
      {
        _v2 = value;
        _direction = _v2 - _v1;
        if (_v2.Tolerance > _v1.Tolerance)
          _v1.Tolerance = _v2.Tolerance;
      }
    }

    /// <summary>
    /// Its length equals the segment length, so parameter 0 is V1 and parameter 1 is V2.
    /// </summary>
    public Vector3D Direction
    {
      get { return this._direction; }
    }

    public Vector3D Support
    {
      get { return this._v1; }
    }

    /// <summary>
    /// Read from V1 only; the constructor and setters try to keep both ends equal.
    /// </summary>
    public double Tolerance
    {
      get { return V1.Tolerance; }    
    }

    public double Precision
    {
      get { return V1.Precision; }
    }

    #endregion

    #region Operators

    public static bool operator ==(Line3D l1, Line3D l2)
    {
      // Lines match when their end points match in the same or swapped order, so (A,B) == (B,A).
      // Two nulls are equal; one null is not.
      if (ReferenceEquals(l1, null) || ReferenceEquals(l2, null)) return ReferenceEquals(l1, l2);
      return ((l1.V1 == l2.V1) && (l1.V2 == l2.V2))
          || ((l1.V1 == l2.V2) && (l1.V2 == l2.V1));
    }

    public static bool operator !=(Line3D l1, Line3D l2)
    {
      return !(l1 == l2);
    } 

    #endregion

    #region Functions

    public Line3D Clone()
    {
      return new Line3D(V1.Clone(), V2.Clone());
    }

    private static double BiggestTolerance(Line3D l1, Line3D l2)
    {
      if (l1.Tolerance > l2.Tolerance)
        return l1.Tolerance;

			return l2.Tolerance;
    }

    private static double BiggestPrecision(Line3D l1, Line3D l2)
    {
      if (l1.Precision > l2.Precision)
        return l1.Precision;

      return l2.Precision;
    }

    //http://mathworld.wolfram.com/Line-LineIntersection.html
    public bool Intersection(Line3D other, out Vector3D v)
    {
      // v starts at the origin with the looser tolerance of the two lines, so a false result
      // leaves (0,0,0) in it.
      v = new Vector3D(0.0, 0.0, 0.0, BiggestTolerance(this, other));

      double[] ud = { Direction.X, Direction.Y, Direction.Z };
			double[] vd = { other.Direction.X, other.Direction.Y, other.Direction.Z };
      int i1 = 0;
      int i2 = 0;
      double xeZ = 0.0;

			// Tries the axis pairs (X,Y), (Y,Z) and (Z,X) and stops at the first whose cross term
			// exceeds DeltaTolerance. For directions (1,0,0) and (0,2,0), the pair XY gives 1*2 -
			// 0*0 = 2 and stops with i1=0, i2=1. Parallel directions leave every term small and
			// return false.
			for (int i = 0; (i < 3) && (Math.Abs(xeZ) <= DeltaTolerance); i++)
			{
        i1 = i;
        i2 = i < 2 ? i + 1 : 0;
        xeZ = ud[i1] * vd[i2] - ud[i2] * vd[i1];
			}

      if (Math.Abs(xeZ) > DeltaTolerance)
      {
        double[] va = { Support.X, Support.Y, Support.Z }; //v1
        double[] pe = { other.Support.X, other.Support.Y, other.Support.Z }; //e1
        
        // Cramer's rule on Support + s*ud = other.Support + t*vd in axes i1 and i2. For
        // (0,0,0)-(1,0,0) against (0.5,-1,0)-(0.5,1,0), xeZ = 2, s = 0.5 and t = 0.5.
        double s = ((vd[i2] * (pe[i1] - va[i1])) - (vd[i1] * (pe[i2] - va[i2]))) / xeZ;
        double t = ((ud[i2] * (pe[i1] - va[i1])) - (ud[i1] * (pe[i2] - va[i2]))) / xeZ;
        
        int i3 = i2 < 2 ? i2 + 1 : 0;
        
        // The two solved points can still differ on the remaining axis, which happens for skew
        // lines; only this gap decides acceptance. The point returned lies on this line.
        double  sp = Math.Abs(((va[i3] + (s * ud[i3])) - (pe[i3] + (t * vd[i3]))));

        if (sp + v.Precision < v.Tolerance)
        {
          v.X = va[0] + (s * ud[0]);
          v.Y = va[1] + (s * ud[1]);
          v.Z = va[2] + (s * ud[2]);

          return true;
        }
      } 

      return false;
    }

    public bool IntersectionLinePiece(Line3D other, out Vector3D v)
    {
      // v is filled by Intersection even when a segment check then fails.
      if (Intersection(other, out v))
        if (IsPointOnLinePiece(v))
          if (other.IsPointOnLinePiece(v))
            return true;

      return false;
    }

    public static bool IsSimular(Line3D l1, Line3D l2)
    {
      return l1 == l2;
    }

    public bool IsSimular(Line3D other)
    {
      return this == other;
    }

    public bool IsPointOnLine(Vector3D p)
    {
      // t is minus the projection parameter of p, so ve is the part of p - Support perpendicular
      // to the direction. Its length is the distance from p to the infinite line.
      double t = ((Direction.X * (Support.X - p.X)) 
              + (Direction.Y * (Support.Y - p.Y)) 
              + (Direction.Z * (Support.Z - p.Z))) / Direction.DotProduct(Direction);

      Vector3D ve = new Vector3D(p.X + (t * Direction.X) - Support.X, 
                                  p.Y + (t * Direction.Y) - Support.Y,  
                                  p.Z + (t * Direction.Z) - Support.Z);
      
      if (ve.Length() + Precision < Tolerance)
        return true;


      return false;
    }

    public bool IsPointOnLinePiece(Vector3D p)
    {
      double t = ((Direction.X * (Support.X - p.X))
              + (Direction.Y * (Support.Y - p.Y))
              + (Direction.Z * (Support.Z - p.Z))) / Direction.DotProduct(Direction);

      Vector3D ve = new Vector3D(p.X + (t * Direction.X) - Support.X,
                                  p.Y + (t * Direction.Y) - Support.Y,
                                  p.Z + (t * Direction.Z) - Support.Z);
      double l = ve.Length();

      // After the perpendicular test, a point near either end passes. Otherwise it must be no
      // farther from each end than the segment is long. For (0,0,0)-(2,0,0), p = (3,0,0) gives d1
      // = 3 > 2, so it is outside; p = (1,0,0) gives 1 and 1, so it is inside.
      if (l + Precision < Tolerance)
      {
        double d1 = V1.Distance(p);
        double d2 = V2.Distance(p);

				if (d1 + Precision < Tolerance || d2 + Precision < Tolerance)
					return true;

        l = V1.Distance(V2);
        if (d1 > l || (d2 > l))
          return false;

        return true;
      }

      return false;
    }

    //http://mathworld.wolfram.com/Line-LineIntersection.html
    public bool IsOverlapLine(Line3D other)
    {
      double[] ud = { Direction.X, Direction.Y, Direction.Z };
      double[] vd = { other.Direction.X, other.Direction.Y, other.Direction.Z };
      double xeZ = 0.0;

      // Same axis-pair search as Intersection. Overlap is only considered when every pair stays
      // near zero, meaning the directions are parallel.
      for (int i = 0; (i < 3) && (Math.Abs(xeZ) <= DeltaTolerance); i++)
      {
        int i2 = i < 2 ? i + 1 : 0;
        xeZ = ud[i] * vd[i2] - ud[i2] * vd[i];
      }

      if (Math.Abs(xeZ) < DeltaTolerance)
      {
        double[] d = { V1.X - other.V1.X,
                       V1.Y - other.V1.Y,
                       V1.Z - other.V1.Z };
        double[] exe = { (ud[1] * vd[2]) - (ud[2] * vd[1]),
                         (ud[2] * vd[0]) - (ud[0] * vd[2]),
                         (ud[0] * vd[1]) - (ud[1] * vd[0]) };
        double s;

        // exe is the 3D cross product of the directions. When it is still measurable,
        // |exe·d|/|exe| is the skew-line distance. Otherwise the else branch measures the gap
        // directly.
        double l = Math.Sqrt((exe[0] * exe[0]) + (exe[1] * exe[1]) + (exe[2] * exe[2]));
        if (l > DeltaTolerance)
        {
          s = Math.Abs((exe[0] * d[0]) + (exe[1] * d[1]) + (exe[2] * d[2])) / l;
        }
        else
        {
          double[] v = { Support.X, Support.Y, Support.Z };
					double[] p = { other.Support.X, other.Support.Y, other.Support.Z };

          // With parallel directions, t*vd is the projection of V1 - other.V1 onto the direction.
          // exe therefore becomes the perpendicular offset from this line's V1 to the other line.
          double t = ((ud[0] * d[0]) + (ud[1] * d[1]) + (ud[2] * d[2])) / 
                     ((ud[0] * vd[0]) + (ud[1] * vd[1]) + (ud[2] * vd[2]));

          for (int i = 0; i < 3; i++)
            exe[i] = (p[i] + (t * vd[i])) - v[i];

          s = Math.Sqrt((exe[0] * exe[0]) + (exe[1] * exe[1]) + (exe[2] * exe[2]));
        }

        if (s + Line3D.BiggestPrecision(this, other) < Line3D.BiggestTolerance(this, other))
        {
          return true;
        }
      }

      return false;
    }

    public bool IsOverlapLinePiece(Line3D other)
    {
      if (IsOverlapLine(other))
      {
        // Sum of both lengths minus the widest end-to-end span is the shared length. For
        // (0,0,0)-(2,0,0) against (1,0,0)-(3,0,0): 4 - 3 = 1 overlaps. Pieces touching at one
        // point give 0 and fail.
        double v1 = this.V1.Distance(this.V2) + other.V1.Distance(other.V2);

        double[] v2 = { V1.Distance(other.V1), 
                        V1.Distance(other.V2), 
                        V2.Distance(other.V1), 
                        V2.Distance(other.V2), };

        // Reuses v2[0] to hold the maximum of the four distances.
        for (int i = 1; i < 4; i++)
          if (v2[i] > v2[0])
            v2[0] = v2[i];

        if (v1 - v2[0] - Line3D.BiggestPrecision(this, other) > Line3D.BiggestTolerance(this, other))
			  {
          return true;
        }
      }

      return false;
    }

    public override string ToString()
    {
      return string.Format("v1: ({0}, {1}, {2}), v2: ({3}, {4}, {5})", _v1.X, _v1.Y, _v1.Z, _v2.X, _v2.Y, _v2.Z);
    }

    public override int GetHashCode()
    {
      // == is tolerance based, so no hash of the end points keeps equal lines on equal codes;
      // all lines share one code and hashed collections decide by Equals.
      return 0;
    }

    public override bool Equals(object other)
    {
      // Defers to ==, so equality is tolerance based and ignores end point order.
      return (other is Line3D) && ((Line3D)other == this);
    }

    public bool Equals(Line3D other)
    {
      return other == this;
    } 
       
    public int CompareTo(Line3D other)
    {
      // Reports the orientation of the match, not an order: 0 for the same order, 1 for swapped
      // ends, -1 for no match.
      if ((this.V1 == other.V1) && (this.V2 == other.V2))
        return 0;

      if ((this.V1 == other.V2) && (this.V2 == other.V1))
        return 1;

      return -1;
    }

    #endregion
  }
}
