/*
 * Turns pointers to face, sub-face and vertex map entries into the managed faces and vertices they
 * stand for, and updates a shared face system's properties. The pointer accessors cast each entry
 * to its base entry type and pass it to a matching lookup. Building part types for sub-faces are
 * resolved here, with inherited ones taken from the parent face.
 */
using Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;

internal partial class Module1
{
    internal static unsafe MainFace GetMainFace(FaceMapItem* item)
    {
        return GetMainFaceFromEntry((FaceMapItemBase*)item);
    }

    internal static unsafe void RemoveMainFace(FaceMapItem* item)
    {
        MainFace mainFace = GetMainFaceFromEntry((FaceMapItemBase*)item);
        // No main face, or a face with no cell, means nothing is removed; removal goes through the
        // owning cell.
        if (mainFace != null && mainFace.Cell != null)
        {
            mainFace.Cell.RemoveMainFace(mainFace);
        }
    }

    internal static unsafe bool IsFaceLinked(FaceMapItem* item)
    {
        // Any nonzero link state counts as linked.
        return GetFaceLinkState(item) != 0;
    }

    internal static unsafe bool SetFaceSystemProperties(boost.SharedFaceSystemPointer* faceSystem, double newThickness,
        double newPlenumThickness, bool newIsLoadBearing)
    {
        // Thickness and load-bearing are set first, then plenum thickness, and only then are the
        // changes applied; the result is whatever the apply step returns.
        SetThicknessAndLoadBearing(GetFaceSystemObject(faceSystem), newThickness, newIsLoadBearing);
        SetPlenumThickness(GetFaceSystemObject(faceSystem), newPlenumThickness);
        return ApplyFaceSystemChanges(GetFaceSystemObject(faceSystem));
    }

    internal static BuildingPartModel.BuildingPartType ResolveBuildingPartType(OgreCAD.SubFaces.Type type, CellFace parent)
    {
        // Opening is the default, so any sub-face type not listed below also resolves to Opening.
        BuildingPartModel.BuildingPartType buildingPartType = BuildingPartModel.BuildingPartType.Opening;
        switch (type)
        {
            case OgreCAD.SubFaces.Type.Opening:
                buildingPartType = BuildingPartModel.BuildingPartType.Opening;
                break;
            case OgreCAD.SubFaces.Type.Window:
                buildingPartType = BuildingPartModel.BuildingPartType.Window;
                break;
            case OgreCAD.SubFaces.Type.Door:
                buildingPartType = BuildingPartModel.BuildingPartType.Door;
                break;
            case OgreCAD.SubFaces.Type.Inherited:
                // Only Inherited reads the parent, so a parent with a building part is needed just
                // for this case.
                buildingPartType = parent.BuildingPart.BuildingPartType;
                break;
        }

        return buildingPartType;
    }

    internal static unsafe ChildFace GetChildFace(SubFaceMapItem* item)
    {
        return GetChildFaceFromEntry((SubFaceMapItemBase*)item);
    }

    internal static unsafe void ClearChildFace(SubFaceMapItem* item)
    {
        ChildFace childFace = GetChildFaceFromEntry((SubFaceMapItemBase*)item);
        if (childFace != null)
        {
            childFace.Clear();
        }
    }

    internal static unsafe Vertex GetVertex(VertexMapItem* item)
    {
        return GetVertexFromEntry((VertexMapItemBase*)item);
    }

    internal static unsafe bool ContainsVertex(VertexMap* map, Gardavik.GeomLib.QEDS.Vertex* vertex)
    {
        // The vertex is found by its CAD id rather than by pointer, and the found entry goes to
        // the overload that takes a map item.
        VertexMapItem* item = FindItemById((VertexMapBase*)map, GetCadId((Gardavik.GeomLib.CADIdHolder*)vertex));
        return ContainsVertex(map, item);
    }
}
