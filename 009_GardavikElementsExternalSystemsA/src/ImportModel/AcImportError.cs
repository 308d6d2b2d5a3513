/*
 * Holds one import problem: its type plus either the offending DXF entity or the line it concerns;
 * AcChildFace uses the entity constructor and then also sets Line.
 */
using Gardavik.Elements.ExternalSystems.Shared3D;
using WW.Cad.Model.Entities;

namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{
  public class AcImportError
  {
    public AcImportError(AcImportErrorType type, DxfEntity entity)
    {
      Error = type;
      Entity = entity;
    }

    public AcImportError(AcImportErrorType type, Line3D line)
    {
      Error = type;
      Line = line;
    }

    public AcImportErrorType Error { get; }

    public DxfEntity Entity { get; set; }

    public Line3D Line { get; internal set; }
  }
}
