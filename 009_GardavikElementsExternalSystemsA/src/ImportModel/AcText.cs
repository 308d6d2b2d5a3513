/*
 * Wraps a DXF multiline or single-line text entity as its string plus a flat XY position with Z
 * set to 0, keeping the source entity.
 */
using Gardavik.Elements.ExternalSystems.Shared3D;
using WW.Cad.Model.Entities;

namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{

  public class AcText
  {
    public AcText(DxfMText dxfMText)
    {
      source = dxfMText;
      var insertionPoint = dxfMText.InsertionPoint;
      InsertionPoint = new Vector3D(dxfMText.InsertionPoint.X, dxfMText.InsertionPoint.Y, 0);
      Text = PlainText(dxfMText.Text);
    }

    /// <summary>
    /// Single-line text takes its position from AlignmentPoint1 rather than from an insertion
    /// point.
    /// </summary>
    public AcText(DxfText dxfText)
    {
      source = dxfText;
      var alignmentPoint1 = dxfText.AlignmentPoint1;
      InsertionPoint = new Vector3D(dxfText.AlignmentPoint1.X, dxfText.AlignmentPoint1.Y, 0);
      Text = dxfText.Text;
    }

    public Vector3D InsertionPoint { get; private set;}

    public string Text { get; private set; }

    public DxfEntity source { get; private set; }

    private string PlainText(string Mtext)
    {
      return Mtext;
    }
  }
}
