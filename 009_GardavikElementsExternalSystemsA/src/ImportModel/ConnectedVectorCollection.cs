/*
 * Snaps incoming points to a grid tolerance and hands out one shared ConnectedVector3D for each
 * snapped position, using two k-d trees keyed on XY. The previous tree supplies positions to snap
 * to, and the current tree holds this collection's vertices. Points closer than GridLength·√2 in
 * XY count as the same vertex, and Z plays no part in matching.
 */
using System;
using System.Collections.Generic;
using Gardavik.Elements.ExternalSystems.AutoCad.KdTree;
using Gardavik.Elements.ExternalSystems.Shared3D;
using WW.Math;
using WW_ExtensionMethods;
using Vector3D = Gardavik.Elements.ExternalSystems.Shared3D.Vector3D;

namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{
  public class ConnectedVectorCollection
  {
    public static double DefaultGridLength = 10;//millimeter

    private readonly Tree _currentTree;
    private readonly Tree _previousTree;
    /// <summary>
    /// Diagonal of one grid cell, √(2·g²); with GridLength 10 it is about 14.14, and matches must
    /// be strictly closer than this.
    /// </summary>
    private readonly double _maxDistance;

    public double GridLength { get; }

    private readonly List<ConnectedVector3D> _vectors = new List<ConnectedVector3D>();

    public IEnumerable<ConnectedVector3D> List => _vectors;

    public ConnectedVector3D this[int index] => _vectors[index];

    public int Count => _vectors.Count;

    public ConnectedVectorCollection(Tree currentTree, Tree previousTree, double userGridLength)
    {
      _currentTree = currentTree;
      _previousTree = previousTree;
      GridLength = userGridLength;
      _maxDistance = Math.Sqrt(2 * Math.Pow(GridLength, 2));
    }

    /// <summary>
    /// The point is first pulled onto a nearby vertex of the previous tree, then looked up in the
    /// current tree at that snapped position. Only when the current tree has nothing near is a new
    /// vertex created, inserted and listed, so repeated adds of nearby points return the same
    /// instance.
    /// </summary>
    public ConnectedVector3D Add(Vector3D vector)
    {
      vector.X = vector.X;
      vector.Y = vector.Y;
      vector.Z = vector.Z;
      vector.Tolerance = GridLength;

      // Search in the previous tree and snap the vector when available
      FindInTreeAndSnap(ref vector, _previousTree);

      // Search if the snapped vector exists in the current tree, if not add
      var foundVector = FindInTreeAndSnap(ref vector, _currentTree);

      if (ConnectedVector3D.IsNull(foundVector))
      {
        foundVector = InsertInTree(vector, _currentTree);
        _vectors.Add(foundVector);
      }

      return foundVector;
    }

    private ConnectedVector3D FindInTreeAndSnap(ref Vector3D vector, Tree tree)
    {
      var foundVector = FindInTree(vector, tree, _maxDistance);

      if (!ConnectedVector3D.IsNull(foundVector))
        vector = foundVector;

      return foundVector;
    }

    /// <summary>
    /// Returns null for a null or empty tree, or when the nearest stored key is not within
    /// maxDistance.
    /// </summary>
    private static ConnectedVector3D FindInTree(Vector3D vector, Tree tree, double maxDistance)
    {
      ConnectedVector3D foundVector = null;

      if (tree != null && tree.Count > 0)
      {
        Vector2D key = new Vector2D(vector.X, vector.Y);
        var nearestVector = (ConnectedVector3D)tree.nearest((double[])key);

        if (!ConnectedVector3D.IsNull(nearestVector) && key.Distance(new Vector2D(nearestVector.X, nearestVector.Y)) < maxDistance)
        {
          foundVector = nearestVector;
        }
      }

      return foundVector;
    }

    private static ConnectedVector3D InsertInTree(Vector3D vector, Tree tree)
    {
      Vector2D key = new Vector2D(vector.X, vector.Y);
      var newItem = new ConnectedVector3D(vector);
      tree.insert((double[])key, newItem);
      return newItem;
    }

    public ConnectedVector3D Add(double x, double y, double z)
    {
      return Add(new Vector3D(x, y, z, GridLength));
    }

    /// <summary>
    /// Unlike Add, this never creates a vertex: a point with no vertex nearby throws
    /// GuruMeditationException.
    /// </summary>
    public ConnectedVector3D Find(Vector3D vector)
    {
      var foundVector = FindInTree(vector, _currentTree, _maxDistance);

      if (ConnectedVector3D.IsNull(foundVector))
      {
        throw new GuruMeditationException("Application logic error!");
      }

      return foundVector;
    }
  }
}
