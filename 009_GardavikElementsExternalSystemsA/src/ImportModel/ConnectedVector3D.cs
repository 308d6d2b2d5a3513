/*
 * A vertex that also remembers the lines ending at it. When walking along connected lines, it can
 * pick the next vertex by choosing the neighbour with the smallest angle.
 */
using System;
using System.Collections.Generic;
using Gardavik.Elements.ExternalSystems.Shared3D;

namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{
  public class ConnectedVector3D : Vector3D
  {
    public ConnectedVector3D(Vector3D v) : base(v)
    {
    }

    public static bool IsNull(ConnectedVector3D v)
    {
      return v == null;
    }

    /// <summary>
    /// Lines touching this vertex; AddLine keeps the list free of duplicates.
    /// </summary>
    public List<Line3D> Lines = new List<Line3D>();

    public void AddLine(Line3D line)
    {
      if (!Lines.Contains(line))
        Lines.Add(line);
    }

    public List<Vector3D> OtherLinePoints()
    {
      var l = new List<Vector3D>();

      foreach (var line in Lines)
      {
        if (line.V1 != this)
          l.Add(line.V1);

        if (line.V2 != this)
          l.Add(line.V2);
      }
      return l;
    }

    /// <summary>
    /// currentLine is the line just walked, and its far end is skipped so the walk does not turn
    /// back. Each other neighbour gets an angle in [0,360): the law of cosines gives the angle at
    /// this vertex, a negative cross-product sign turns it into 360 minus that, and collinear
    /// points get 180. With this vertex at (0,0), the far end at (-1,0) and a candidate at (0,1),
    /// the sides are 1, 1 and √2, giving 90, or 270 if the sign is negative. Returns null when no
    /// neighbour is left.
    /// </summary>
    public Vector3D NextConnectedVector(Line3D currentLine)
    {
      var commonVector = currentLine.V1 == this ? currentLine.V2 : currentLine.V1;
      var normal = new Vector3D(0d, 0d, 1d);

      var minAngle = 360d;
      Vector3D minVector = null;

      foreach (var otherPoint in OtherLinePoints())
      {
        if (this == commonVector)
          continue;

        if (otherPoint == commonVector)
          continue;

        var vector1 = this - commonVector;
        vector1.Normalize();
        var vector2 = otherPoint - this;
        vector2.Normalize();
        var checkNegative = normal.DotProduct(vector2.CrossProduct(vector1));
        double angle;
        if (Math.Abs(checkNegative) < 0.000001)
        {
          angle = 180;
        }
        else
        {
          var distance1 = Distance(commonVector);
          var distance2 = commonVector.Distance(otherPoint);
          var distance3 = Distance(otherPoint);
          angle = Math.Acos((distance1 * distance1 + distance3 * distance3 - distance2 * distance2) / (2 * distance1 * distance3)) * 180 / Math.PI;
          // Rounding to 5 decimals makes near-equal angles compare equal, and the strict
          // comparison below then keeps the first one found.
          angle = Math.Round(angle, 5);
          if (checkNegative < 0)
            angle = 360 - angle;
        }

        if (angle < minAngle)
        {
          minAngle = angle;
          minVector = otherPoint;
        }
      }

      return minVector;
    }
  }
}
