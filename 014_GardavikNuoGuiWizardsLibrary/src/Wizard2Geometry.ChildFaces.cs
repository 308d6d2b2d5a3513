/*
 * Builds door and window openings on walls and box-shaped cells for the geometry wizard. Door
 * placement scans every face of every cell for matching walls and cuts doors sized from the
 * per-side wizard settings. Window placement either shrinks a wall by a percentage or cuts a count
 * of fixed-size openings derived from the wall's length. Rectangle cells are made from eight
 * rotated corner vertices joined into six main faces and registered in both the geometry and the
 * local cell list. Wherever both exist, house data takes precedence over utility data.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.Wizards.Library
{
    public partial class Wizard2Geometry
    {
        /// <summary>
        /// Adds doors to every face that stands on the ground, returns null from GetOtherMainFace,
        /// faces exactly the given orientation and is vertical; several matching faces each get
        /// doors.
        /// </summary>
        private void SearchForDoorChildFaces(Side side, int orientationAngle)

        {
            foreach (var cell in Geometry.Cells)
            {
                foreach (var face in cell.Faces)
                {
                    // The minimum vertical coordinate is compared with a 0.001 tolerance to absorb
                    // rounding, while orientation and slope must match exactly.
                    if (Math.Abs(face.FaceGeometryEngine.GetMinCoordinate(AbsoluteDirection.Vertical)) < 0.001 &&
                        face.GetOtherMainFace() == null &&
                        face.FaceGeometryEngine.Orientation == orientationAngle &&
                        face.FaceGeometryEngine.Slope == 90)
                    {
                        // Picks HouseData when it is not null, otherwise UtilityData.
                        var wizardDataObject = (GeometryWizardDataObject) HouseData ?? UtilityData;
                        switch (side)
                        {
                            case Side.Left:
                                // Depth is passed as the perMeter spacing, so a side wall usually
                                // gets one door. For example, on an 8 m wall with Depth 8 and a 1
                                // m door, floor(8 / 8) gives 1. With Depth 10, floor(0.8) is 0,
                                // and the count is then raised to 1 because the door fits.
                                CreateChildFaces(BuildingPartType.Door, wizardDataObject.DoorsLeftHeight, wizardDataObject.DoorsLeftWidth, wizardDataObject.Depth, face);
                                break;
                            case Side.Right:
                                CreateChildFaces(BuildingPartType.Door, wizardDataObject.DoorsRightHeight, wizardDataObject.DoorsRightWidth, wizardDataObject.Depth, face);
                                break;
                            case Side.Front:
                                // Front and rear walls use Width as the spacing, just as side
                                // walls use Depth.
                                CreateChildFaces(BuildingPartType.Door, wizardDataObject.DoorsFrontHeight, wizardDataObject.DoorsFrontWidth, wizardDataObject.Width, face);
                                break;
                            case Side.Rear:
                                CreateChildFaces(BuildingPartType.Door, wizardDataObject.DoorsRearHeight, wizardDataObject.DoorsRearWidth, wizardDataObject.Width, face);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses, per side, between a percentage-based opening and measured openings; an input
        /// type other than the two handled creates no windows.
        /// </summary>
        private void CreateWindowChildFaces(Side side, MainFace mainFace)

        {
            var wizardDataObject = (GeometryWizardDataObject) HouseData ?? UtilityData;
            switch (side)
            {
                case Side.Left:
                    switch (wizardDataObject.WindowsLeftInputType)
                    {
                        case WindowInputType.Percentage:
                            CreateChildFaces(BuildingPartType.Window, wizardDataObject.WindowsLeftPercentage, mainFace);
                            break;
                        case WindowInputType.Measurements:
                            CreateChildFaces(BuildingPartType.Window, wizardDataObject.WindowsLeftHeight, wizardDataObject.WindowsLeftWidth, wizardDataObject.WindowsLeftPerMeter, mainFace);
                            break;
                    }
                    break;
                case Side.Right:
                    switch (wizardDataObject.WindowsRightInputType)
                    {
                        case WindowInputType.Percentage:
                            CreateChildFaces(BuildingPartType.Window, wizardDataObject.WindowsRightPercentage, mainFace);
                            break;
                        case WindowInputType.Measurements:
                            CreateChildFaces(BuildingPartType.Window, wizardDataObject.WindowsRightHeight, wizardDataObject.WindowsRightWidth, wizardDataObject.WindowsRightPerMeter, mainFace);
                            break;
                    }
                    break;
                case Side.Front:
                    switch (wizardDataObject.WindowsFrontInputType)
                    {
                        case WindowInputType.Percentage:
                            CreateChildFaces(BuildingPartType.Window, wizardDataObject.WindowsFrontPercentage, mainFace);
                            break;
                        case WindowInputType.Measurements:
                            CreateChildFaces(BuildingPartType.Window, wizardDataObject.WindowsFrontHeight, wizardDataObject.WindowsFrontWidth, wizardDataObject.WindowsFrontPerMeter, mainFace);
                            break;
                    }
                    break;
                case Side.Rear:
                    switch (wizardDataObject.WindowsRearInputType)
                    {
                        case WindowInputType.Percentage:
                            CreateChildFaces(BuildingPartType.Window, wizardDataObject.WindowsRearPercentage, mainFace);
                            break;
                        case WindowInputType.Measurements:
                            CreateChildFaces(BuildingPartType.Window, wizardDataObject.WindowsRearHeight, wizardDataObject.WindowsRearWidth, wizardDataObject.WindowsRearPerMeter, mainFace);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Delegates entirely to the main face, which builds the shrunken child face from the
        /// percentage.
        /// </summary>
        private void CreateChildFaces(BuildingPartType buildingPartType, double percentage, MainFace mainFace)

        {
            mainFace.CreateShrinkedFace(buildingPartType, percentage);
        }

        private void CreateChildFaces(BuildingPartType buildingPartType, double height, double width, double perMeter, MainFace mainFace)
        {
            var mainFaceGeometry = mainFace.FaceGeometryEngine;
            // The wall length is the straight distance from the last node to the first node, so it
            // relies on how the face's nodes are ordered.
            var length = (mainFaceGeometry.Nodes[mainFaceGeometry.Nodes.Count - 1].Vertex.GetPoint3D() - mainFaceGeometry.Nodes[0].Vertex.GetPoint3D()).GetLength();
            // Uses the larger of the opening width and the spacing. For example, a 10 m wall with
            // width 1.2 and perMeter 3 gives floor(10 / 3) = 3 openings.
            var count = System.Convert.ToInt32(Math.Floor(length / (width > perMeter ? width : perMeter)));

            // Ensures one opening when the spacing exceeds the wall but the opening itself still
            // fits; zero width or spacing is not guarded here.
            if (count == 0 && width < length)
            {
                count = 1;
            }

            for (var i = 0; i < count; i++)
            {
                // The same height, width and 0.1 offsets are passed on each pass; a null result
                // skips that opening without stopping the loop.
                var list = mainFaceGeometry.GetFixedVertices(height, width, 0.1, 0.1);

                if (list != null)
                {
                    mainFace.ChildFaces.Add(new ChildFace(mainFace, buildingPartType, list));
                }
            }
        }

        /// <summary>
        /// Corners a–d lie on the z0 plane and e–h on the z1 plane, so x0..x1, y0..y1 and z0..z1
        /// span the box before rotation.
        /// </summary>
        private Cell CreateRectangleCell(string name, double x0, double x1, double y0, double y1, double z0, double z1)
        {
            var cell = new Cell(Geometry);

            var a = new Vertex(Geometry, x0, y0, z0);
            var b = new Vertex(Geometry, x0, y1, z0);
            var c = new Vertex(Geometry, x1, y1, z0);
            var d = new Vertex(Geometry, x1, y0, z0);
            var e = new Vertex(Geometry, x0, y0, z1);
            var f = new Vertex(Geometry, x1, y0, z1);
            var g = new Vertex(Geometry, x1, y1, z1);
            var h = new Vertex(Geometry, x0, y1, z1);

            // Reads the angle from HouseData when present, otherwise from UtilityData.
            var orientationAngle = HouseData != null ? HouseData.OrientationAngle : UtilityData.OrientationAngle;

            // Rotation happens before any face is built, so every face uses the rotated positions.
            RotateVertices(orientationAngle, a, b, c, d, e, f, g, h);

            // Bottom
            CreateMainFace(cell, a, b, c, d);
            // Left
            CreateMainFace(cell, a, e, h, b);
            // Front
            CreateMainFace(cell, b, h, g, c);
            // Right
            CreateMainFace(cell, c, g, f, d);
            // Rear
            CreateMainFace(cell, d, f, e, a);
            // Top
            CreateMainFace(cell, e, f, g, h);

            // The cell is recorded both in the shared geometry and in this wizard's own cell list,
            // and the room name is set afterwards.
            Geometry.AddCell(cell);
            _cells.Add(cell);

            cell.Room.Name = name;

            return cell;
        }
    }
}
