/*
 * Declares delegate types for selection-change notifications from OgreCADPresenter, each passing
 * the sender and a collection of cells, vertices or faces.
 */
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using System.ComponentModel;

namespace OgreCAD
{
    public delegate void CellSelectionChangedDelegate(OgreCADPresenter sender, List<Cell> e);
    public delegate void VertexSelectionChangedDelegate(OgreCADPresenter sender, List<Vertex> e);
    public delegate void FaceSelectionChangedDelegate(OgreCADPresenter sender, BindingList<CellFace> e);
}
