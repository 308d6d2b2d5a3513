/*
 * Keeps the imported lines together with a shared ConnectedVectorCollection, so each stored line
 * is also registered on the snapped vertices at both of its ends. Add, Remove and
 * ResetConnectedVectors keep the two in step, and Remove relies on both endpoints already having
 * vertices in the collection.
 */
using System.Collections;
using System.Collections.Generic;
using Gardavik.Elements.ExternalSystems.Shared3D;

namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{
  public class ConnectedLineCollection
  {
    private readonly List<Line3D> _lines;
    public IEnumerable<Line3D> List => _lines;

    public ConnectedVectorCollection Vectors { get; private set; }

    public Line3D this[int index] => _lines[index];

    public int Count => _lines.Count;

    public ConnectedLineCollection(ConnectedVectorCollection vectors)
    {
      Vectors = vectors;
      _lines = new List<Line3D>();
    }

    /// <summary>
    /// Returns null when the line was new and has been added, and returns the stored line when Find
    /// already matches one, so null here means success.
    /// </summary>
    public Line3D Add(Line3D line)
    {
      if(line == null)
        return null;

      var foundLine = Find(line);
      if (foundLine == null)
      {
        _lines.Add(line);
        Vectors.Add(line.V1).AddLine(line);
        Vectors.Add(line.V2).AddLine(line);
      }
      return foundLine;
    }

    public void Remove(Line3D line)
    {
      _lines.Remove(line);
      // Vectors.Find throws GuruMeditationException if no vertex lies near an endpoint.
      Vectors.Find(line.V1).Lines.Remove(line);
      Vectors.Find(line.V2).Lines.Remove(line);
    }

    public void Remove(IEnumerable<Line3D> lines)
    {
      foreach (var line in lines)
      {
        Remove(line);
      }
    }

    public Line3D Find(Line3D line)
    {
      if(line == null)
        return null;

      foreach (var t in _lines)
      {
        if (t == line)
          return t;
      }
      return null;
    }

    /// <summary>
    /// Clears the line list of every vertex, then re-registers each stored line at both ends,
    /// rebuilding the adjacency solely from _lines.
    /// </summary>
    public void ResetConnectedVectors()
    {
      foreach (var v in Vectors.List)
      {
        v.Lines.Clear();
      }

      foreach (var l in _lines)
      {
        Vectors.Find(l.V1).AddLine(l);
        Vectors.Find(l.V2).AddLine(l);
      }
    }
  }
}
