/*
 * Turns a DXF block insert into a vertical rectangle standing on a base line. The constructor
 * takes the width from the insert's X scale, and takes the height and vertical offset from
 * attributes whose tags the definition block names. CalculateVertices later projects the insertion
 * point onto a given line and checks that the rectangle fits inside the line and the layer height.
 * If it does not fit, it records one AcImportError on the layer; otherwise it builds four corner
 * vertices. AcVertices and BaseLine hold nothing until CalculateVertices has run.
 */
using System;
using System.Collections.Generic;
using Gardavik.Elements.ExternalSystems.Shared3D;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using WW.Cad.Model.Entities;
using WW.Math;
using Vector3D = Gardavik.Elements.ExternalSystems.Shared3D.Vector3D;

namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{

  public class AcChildFace
  {
    /// <summary>
    /// Smallest accepted width and height; both are compared against it in CalculateVertices.
    /// </summary>
    const double MinimalDimension = 100d;
    /// <summary>
    /// Clearance kept to both line ends and to the layer top, and also the floor that
    /// VerticalOffset is raised to.
    /// </summary>
    const double MinimalOffset = 10d;
    /// <summary>
    /// Width along the base line: the absolute X scale of the insert times 1000, so a scale of -0.9
    /// gives 900.
    /// </summary>
    double _length;

    public AcChildFace(DxfInsert dxfInsert, AcBlock definitionBlock, BuildingPartType childFaceType)
    {
      Source = dxfInsert;
      InsertionPoint = new Vector3D(dxfInsert.InsertionPoint.X, dxfInsert.InsertionPoint.Y, dxfInsert.InsertionPoint.Z);
      ChildFaceType = childFaceType;
      _length = Math.Abs(dxfInsert.ScaleFactor.X) * 1000d;

      if (definitionBlock != null)
        foreach (var att in dxfInsert.Attributes)
        {
          // Attribute tags are matched case-insensitively under current-culture rules, and the
          // text is parsed with the current culture. Text that does not parse leaves Height at 0,
          // which later fails the MinimalDimension check.
          if (definitionBlock.HeightAttribute != null && string.Equals(att.TagString, definitionBlock.HeightAttribute.TagString, StringComparison.CurrentCultureIgnoreCase))
          {
            double d;
            if (double.TryParse(att.Text, out d))
              Height = Math.Abs(d);
          }
          if (definitionBlock.VerticalOffsetAttribute != null && string.Equals(att.TagString, definitionBlock.VerticalOffsetAttribute.TagString, StringComparison.CurrentCultureIgnoreCase))
          {
            double d;
            if (double.TryParse(att.Text, out d))
              VerticalOffset = Math.Abs(d);
          }
        }

      // A missing, unparsable or smaller offset is raised to 10, so the bottom edge never sits
      // lower than MinimalOffset.
      if (VerticalOffset < MinimalOffset)
        VerticalOffset = MinimalOffset;
    }

    public Line3D BaseLine { get; private set; }

    public Vector3D InsertionPoint { get; private set; }

    public BuildingPartType ChildFaceType { get; }

    public List<Vector3D> AcVertices { get; private set; }

    public DxfInsert Source { get; }

    public double Height { get; }

    public double VerticalOffset { get; }

    /// <summary>
    /// Returns true and fills AcVertices when the face fits; otherwise adds one error to
    /// acLayer.Errors and returns false, leaving AcVertices as it was. BaseLine and InsertionPoint
    /// are overwritten in both cases.
    /// </summary>
    public bool CalculateVertices(Line3D baseLine, AcDrawingLayer acLayer)
    {
      var error = AcImportErrorType.None;
      BaseLine = baseLine;
      var direction = baseLine.V2 - baseLine.V1;
      var center = (baseLine.V2 + baseLine.V1) / 2;

      var lineLength = direction.Length();

      // The insertion point is moved onto the line in XY before the checks, so its distance from
      // the line center below is measured along the line.
      InsertionPoint = GetProjectedPointOnLine(baseLine, InsertionPoint);

      if (_length < MinimalDimension || Height < MinimalDimension)
      {
        error = AcImportErrorType.ChildFaceToSmall;
      }
      else if (_length > lineLength - 2 * MinimalOffset)
      {
        error = AcImportErrorType.ChildFaceToWide;
      }
      else if (Height + VerticalOffset > acLayer.LayerHeight - MinimalOffset)
      {
        error = AcImportErrorType.ChildFaceToHigh;
      }
      else if (center.Distance(InsertionPoint) > (lineLength - _length) / 2 - MinimalOffset)
      {
        error = AcImportErrorType.ChildFaceDoesNotFit;
      }

      if (error != AcImportErrorType.None)
      {
        var acImportError = new AcImportError(error, Source) { Line = baseLine };
        acLayer.Errors.Add(acImportError);
      }
      else
      {
        // Only the XY part of the normalized direction is used, so the rectangle stands upright
        // over the line, with its bottom edge at VerticalOffset and its top edge Height above it.
        var lineDirection = baseLine.Direction;
        lineDirection.Normalize();
        var newLength = _length / 2;
        var directionFactor = new Vector3D(lineDirection.X * newLength, lineDirection.Y * newLength, 0);
        var startVector = InsertionPoint - directionFactor;
        var endVector = InsertionPoint + directionFactor;

        startVector.Z = VerticalOffset;

        endVector.Z = VerticalOffset;
        var topStartVector = new Vector3D(startVector.X, startVector.Y, startVector.Z + Height);
        var topEndVector = new Vector3D(endVector.X, endVector.Y, endVector.Z + Height);

        // Corner order: bottom start, top start, top end, bottom end.
        AcVertices = new List<Vector3D>
        {
          startVector,
          topStartVector,
          topEndVector,
          endVector
        };
      }
      return error == AcImportErrorType.None;
    }

    static void RoundToMillimeters(Vector3D v)
    {
      v.X = Math.Round(v.X, 0, MidpointRounding.AwayFromZero);
      v.Y = Math.Round(v.Y, 0, MidpointRounding.AwayFromZero);
      v.Z = Math.Round(v.Z, 0, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// Orthogonal projection in XY: V1 plus (dot(v1, v2) / |v1|²) times v1, keeping the Z of p. For
    /// a line from (0,0) to (10,0) and p = (3,5,z): k = 30, l2 = 100, result (3,0,z).
    /// </summary>
    Vector3D GetProjectedPointOnLine(Line3D line, Vector3D p)
    {
      Vector2D v1 = new Vector2D(line.V2.X - line.V1.X, line.V2.Y - line.V1.Y);
      Vector2D v2 = new Vector2D(p.X - line.V1.X, p.Y - line.V1.Y);
      double k = Vector2D.DotProduct(v1, v2);
      double l2 = v1.GetLengthSquared();
      p = new Vector3D(line.V1.X + k * v1.X / l2, line.V1.Y + k * v1.Y / l2, p.Z);
      return p;
    }
  }
}
