/*
 * Value type describing one room: its label text, outline polygon and child faces, with the room
 * number and name split out of the label.
 */
using System.Collections.Generic;
using Gardavik.Elements.ExternalSystems.Shared3D;

namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{

  public struct AcRoom
  {
    AcText _Text;
    string _RoomName;
    string _RoomNumber;
    Polygon3D _Cell;
    List<AcChildFace> _ChildFaces;

    public AcText Text => _Text;

    public string RoomName => _RoomName;

    public string RoomNumber => _RoomNumber;

    public Polygon3D Cell { get => _Cell; set => _Cell = value; }

    public List<AcChildFace> ChildFaces { get => _ChildFaces; set => _ChildFaces = value; }

    /// <summary>
    /// The label is split at ':' only when that gives exactly two parts. "101:Kitchen" yields
    /// number "101" and name "Kitchen", while "A:B:C" or "Kitchen" becomes the whole name with an
    /// empty number. A null text leaves both strings empty.
    /// </summary>
    public AcRoom(AcText text, Polygon3D cell, List<AcChildFace> childFaces)
    {
      _Text = text;
      _Cell = cell;
      _ChildFaces = childFaces;
      _RoomNumber = string.Empty;
      _RoomName = string.Empty;

      if (text == null)
        return;

      var splitText = _Text.Text.Split(':');
      if (splitText.Length == 2)
      {
        _RoomNumber = splitText[0];
        _RoomName = splitText[1];
      }
      else
      {
        _RoomName = text.Text;
      }
    }
  }
}
