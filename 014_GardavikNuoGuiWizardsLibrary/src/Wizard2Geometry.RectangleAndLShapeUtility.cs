/*
 * Splits a rectangular or L-shaped utility building into hallway and room cells, storey by storey,
 * using the dimensions held in UtilityData. Each storey i spans heights i * Height to (i + 1) *
 * Height, and every cell is a prism over that band. Most cells come from CreateRectangleCell and
 * CreateLShapeCell. Their coordinates run along Width first and Depth second, matching the order
 * the Vertex constructor receives them in. One case, a ring of rooms around a central hallway, is
 * built face by face with Vertex, Cell, CreateMainFace and RotateVertices. Cell names take
 * Resources.Hallway or Resources.Room plus _cells.Count + 1, read just before each call.
 */
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.Wizards.Library.Properties;
using System;

namespace Gardavik.NuoGui.Wizards.Library
{
    public partial class Wizard2Geometry
    {
        #region Methods

        /// <summary>
        /// Builds the cells for a rectangular footprint of Width by Depth. HallwayInCenter puts a
        /// square hallway core in the middle of the plan. Otherwise the hallway is a full-width
        /// strip whose position HallwayLocation chooses. DivideRooms decides whether the remaining
        /// floor area becomes one room or rooms of WidthRoom.
        /// </summary>
        private void ConvertRectangleUtility()
        {
            var depth = UtilityData.Depth;
            var width = UtilityData.Width;
            var height = UtilityData.Height;
            var numberFloor = UtilityData.Storeys;
            var widthHallway = UtilityData.WidthHallway;
            var widthRoom = UtilityData.WidthRoom;

            // Central-core layout: the hallway is a WidthHallway by WidthHallway square centred in
            // the plan, and rooms are arranged around it.
            if (UtilityData.HallwayInCenter)
            {
                // p1 is the core's lower Width coordinate and p2 its upper Depth coordinate. For
                // example, Width 20, Depth 12 and WidthHallway 3 give a core from 8.5 to 11.5
                // across and from 4.5 to 7.5 deep.
                var p1 = width / 2 - widthHallway / 2;
                var p2 = depth / 2 + widthHallway / 2;

                for (var i = 0; i < numberFloor; i++)
                {

                    // p and p3 are the bottom and top of storey i. With Height 3, storey 2 spans 6
                    // to 9. A Storeys value of zero or less creates nothing.
                    var p = 0 + i * height;
                    var p3 = p + height;


                    // The core cell is created first on every storey, so it takes the lowest
                    // number of that storey's cells.
                    CreateRectangleCell(Resources.Hallway + (_cells.Count + 1), p1, p1 + widthHallway, p2 - widthHallway, p2, p, p3);

                    // Without division, the whole area around the core becomes one ring-shaped
                    // room, so its cell is assembled here from explicit vertices and faces rather
                    // than from a rectangle or L helper.
                    if (!UtilityData.DivideRooms)
                    {

                        // Vertices 1 to 4 are the outer corners and 5 to 8 the core corners at
                        // floor level. Vertices 9 to 16 repeat these at ceiling level in a
                        // different order, and the face calls below depend on that numbering.
                        var vertexMain1 = new Vertex(Geometry, 0, 0, p);
                        var vertexMain2 = new Vertex(Geometry, 0, depth, p);
                        var vertexMain3 = new Vertex(Geometry, width, depth, p);
                        var vertexMain4 = new Vertex(Geometry, width, 0, p);
                        var vertexMain5 = new Vertex(Geometry, p1, p2 - widthHallway, p);
                        var vertexMain6 = new Vertex(Geometry, p1 + widthHallway, p2 - widthHallway, p);
                        var vertexMain7 = new Vertex(Geometry, p1 + widthHallway, p2, p);
                        var vertexMain8 = new Vertex(Geometry, p1, p2, p);
                        var vertexMain9 = new Vertex(Geometry, 0, 0, p3);
                        var vertexMain10 = new Vertex(Geometry, width, 0, p3);
                        var vertexMain11 = new Vertex(Geometry, width, depth, p3);
                        var vertexMain12 = new Vertex(Geometry, 0, depth, p3);
                        var vertexMain13 = new Vertex(Geometry, p1, p2 - widthHallway, p3);
                        var vertexMain14 = new Vertex(Geometry, p1, p2, p3);
                        var vertexMain15 = new Vertex(Geometry, p1 + widthHallway, p2, p3);
                        var vertexMain16 = new Vertex(Geometry, p1 + widthHallway, p2 - widthHallway, p3);


                        // All sixteen vertices are turned by OrientationAngle before any face uses
                        // them, so the faces are built from the final positions.
                        RotateVertices(UtilityData.OrientationAngle, vertexMain1, vertexMain2, vertexMain3, vertexMain4, vertexMain5, vertexMain6,
                            vertexMain7, vertexMain8, vertexMain9, vertexMain10, vertexMain11, vertexMain12, vertexMain13, vertexMain14, vertexMain15, vertexMain16);

                        var cell = new Cell(Geometry);

                        // The floor ring is split into two hexagons joined along cuts from corner
                        // 1 to core corner 5 and from core corner 7 to corner 3. Each piece
                        // therefore has no hole, and together they cover the ring.
                        CreateMainFace(cell, vertexMain1, vertexMain2, vertexMain3, vertexMain7, vertexMain8, vertexMain5);
                        CreateMainFace(cell, vertexMain1, vertexMain5, vertexMain6, vertexMain7, vertexMain3, vertexMain4);
                        // These four quads are the outer walls, one for each side of the
                        // footprint, running from floor level to ceiling level.
                        CreateMainFace(cell, vertexMain1, vertexMain9, vertexMain12, vertexMain2);
                        CreateMainFace(cell, vertexMain2, vertexMain12, vertexMain11, vertexMain3);
                        CreateMainFace(cell, vertexMain3, vertexMain11, vertexMain10, vertexMain4);
                        CreateMainFace(cell, vertexMain4, vertexMain10, vertexMain9, vertexMain1);
                        // These four quads are the inner walls facing the hallway core, one for
                        // each side of the square.
                        CreateMainFace(cell, vertexMain5, vertexMain13, vertexMain16, vertexMain6);
                        CreateMainFace(cell, vertexMain6, vertexMain16, vertexMain15, vertexMain7);
                        CreateMainFace(cell, vertexMain7, vertexMain15, vertexMain14, vertexMain8);
                        CreateMainFace(cell, vertexMain8, vertexMain14, vertexMain13, vertexMain5);
                        // The ceiling is split into two hexagons along the same cuts as the floor,
                        // using the upper vertices 9 to 16.
                        CreateMainFace(cell, vertexMain9, vertexMain10, vertexMain11, vertexMain15, vertexMain16, vertexMain13);
                        CreateMainFace(cell, vertexMain9, vertexMain13, vertexMain14, vertexMain15, vertexMain11, vertexMain12);

                        // The cell is registered with Geometry and with _cells before the room is
                        // named. Because of this, the count used in the name already includes this
                        // cell.
                        Geometry.AddCell(cell);
                        _cells.Add(cell);
                        cell.Room.Name = Resources.Room + (_cells.Count + 1);
                    }
                    else
                    {

                        // With division, the corner block beyond both the core's left edge (0 to
                        // p1) and its upper edge (p2 to Depth) is always one room.
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, p1, p2, depth, p, p3);

                        // Rooms narrower than the hallway are stacked along each side of the core,
                        // and the leftovers that don't fit are folded into the outer corner rooms.
                        if (widthRoom < widthHallway)
                        {
                            // totalRooms is how many whole rooms fit along one side of the core.
                            // For example, WidthHallway 3 and WidthRoom 1.2 give floor(2.5) = 2
                            // rooms and leave 0.6 over.
                            var totalRooms = System.Convert.ToInt32(Math.Floor(widthHallway / widthRoom));
                            // Each pass adds one room on each of the four sides. The left and
                            // right rooms step downward from p2, and the upper and lower rooms
                            // step rightward from p1.
                            for (var j = 0; j < totalRooms; j++)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, p1, p2 - widthRoom * (j + 1), p2 - widthRoom * (j), p, p3);
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), p1 + widthRoom * (j), p1 + widthRoom * (j + 1), p2, depth, p, p3);
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), p1 + widthHallway, width, p2 - widthRoom * (j + 1), p2 - widthRoom * (j), p, p3);
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), p1 + widthRoom * (j), p1 + widthRoom * (j + 1), 0, p2 - widthHallway, p, p3);
                            }

                            // The left column below the stacked rooms, including the lower-left
                            // corner, and the upper strip right of the stacked rooms, including
                            // the upper-right corner, each become one room.
                            CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, p1, 0, p2 - widthRoom * totalRooms, p, p3);
                            CreateRectangleCell(Resources.Room + (_cells.Count + 1), p1 + widthRoom * totalRooms, width, p2, depth, p, p3);
                            // Both comparisons reduce to whether totalRooms * WidthRoom equals
                            // WidthHallway within 0.0001. When it does, no leftover strip remains
                            // below the core, and the lower-right corner is a plain rectangle.
                            if (Math.Abs(p1 + widthRoom * totalRooms - (p1 + widthHallway)) < 0.0001 || Math.Abs(p2 - widthRoom * totalRooms - (p2 - widthHallway)) < 0.0001)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), p1 + widthRoom * totalRooms, width, 0, p2 - widthRoom * totalRooms, p, p3);
                            }
                            else
                            {
                                // Otherwise the leftover below the core, the leftover on its right
                                // side and the lower-right corner between them are joined into one
                                // L-shaped room.
                                CreateLShapeCell(Resources.Room + (_cells.Count + 1), p1 + widthRoom * totalRooms, width,
                                    p1 + widthHallway, 0, p2 - widthRoom * totalRooms, p2 - widthHallway, p, p3, LShapeCove.NorthWest);
                            }
                        }
                        else if (Math.Abs(widthRoom - widthHallway) < 0.0001)
                        {
                            // When room and hallway widths match within 0.0001, the plan is a
                            // three-by-three grid with the hallway in the middle. These seven
                            // rooms and the corner room above make eight rooms around it.
                            CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, p1, p2 - widthHallway, p2, p, p3);
                            CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, p1, 0, p2 - widthHallway, p, p3);
                            CreateRectangleCell(Resources.Room + (_cells.Count + 1), p1, p1 + widthHallway, 0, p2 - widthHallway, p, p3);
                            CreateRectangleCell(Resources.Room + (_cells.Count + 1), p1 + widthHallway, width, 0, p2 - widthHallway, p, p3);
                            CreateRectangleCell(Resources.Room + (_cells.Count + 1), p1 + widthHallway, width, p2 - widthHallway, p2, p, p3);
                            CreateRectangleCell(Resources.Room + (_cells.Count + 1), p1 + widthHallway, width, p2, depth, p, p3);
                            CreateRectangleCell(Resources.Room + (_cells.Count + 1), p1, p1 + widthHallway, p2, depth, p, p3);
                        }
                        else
                        {
                            // Rooms wider than the hallway aren't repeated. The plan becomes four
                            // rooms: the corner above, this left column, an L wrapping below and
                            // to the right of the core, and the upper strip to the right.
                            CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, p1, 0, p2, p, p3);
                            CreateLShapeCell(Resources.Room + (_cells.Count + 1), p1, width, p1 + widthHallway, 0, p2, p2 - widthHallway, p, p3, LShapeCove.NorthWest);
                            CreateRectangleCell(Resources.Room + (_cells.Count + 1), p1, width, p2, depth, p, p3);
                        }
                    }
                }
            }
            else
            {
                // The number of whole WidthRoom rooms along the Width is computed once for every
                // storey. For example, Width 10 and WidthRoom 3 give 3 rooms with 1 left over. A
                // zero WidthRoom makes the quotient infinite or NaN, and Convert.ToInt32 then
                // throws OverflowException, even when DivideRooms is off.
                var totalRoomsHorizontal = System.Convert.ToInt32(Math.Floor(width / widthRoom));
                for (var i = 0; i < numberFloor; i++)
                {
                    var p = 0 + i * height;
                    var p3 = p + height;

                    // Only Left, Right and Center produce cells. Any other HallwayLocation value
                    // adds nothing for that storey.
                    switch (UtilityData.HallwayLocation)
                    {
                        case HallwayLocation.Left:
                            // Left puts the hallway strip along the low Depth edge, from 0 to
                            // WidthHallway, across the full Width. The rooms fill the rest of the
                            // depth.
                            CreateRectangleCell(Resources.Hallway + (_cells.Count + 1), 0, width, 0, widthHallway, p, p3);
                            if (UtilityData.DivideRooms)
                            {
                                // Rooms are laid side by side from Width 0 in steps of WidthRoom.
                                for (var j = 0; j < totalRoomsHorizontal; j++)
                                {
                                    CreateRectangleCell(Resources.Room + (_cells.Count + 1), j * widthRoom, (j + 1) * widthRoom, widthHallway, depth, p, p3);
                                }
                                // A remainder room is added only when the whole rooms leave more
                                // than 0.0001 of Width. With Width 9 and WidthRoom 3 there is
                                // none. With Width 10 it is 1 wide.
                                if (Math.Abs(totalRoomsHorizontal * widthRoom - width) > 0.0001)
                                {
                                    CreateRectangleCell(Resources.Room + (_cells.Count + 1), totalRoomsHorizontal * widthRoom, width, widthHallway, depth, p, p3);
                                }
                            }
                            else
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, width, widthHallway, depth, p, p3);
                            }
                            break;
                        case HallwayLocation.Right:
                            // Right mirrors Left: the hallway strip runs along the high Depth
                            // edge, and the rooms occupy 0 to Depth - WidthHallway.
                            CreateRectangleCell(Resources.Hallway + (_cells.Count + 1), 0, width, depth - widthHallway, depth, p, p3);
                            if (UtilityData.DivideRooms)
                            {
                                for (var j = 0; j < totalRoomsHorizontal; j++)
                                {
                                    CreateRectangleCell(Resources.Room + (_cells.Count + 1), j * widthRoom, (j + 1) * widthRoom, 0, depth - widthHallway, p, p3);
                                }
                                if (Math.Abs(totalRoomsHorizontal * widthRoom - width) > 0.0001)
                                {
                                    CreateRectangleCell(Resources.Room + (_cells.Count + 1), totalRoomsHorizontal * widthRoom, width, 0, depth - widthHallway, p, p3);
                                }
                            }
                            else
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, width, 0, depth - widthHallway, p, p3);
                            }
                            break;
                        case HallwayLocation.Center:
                            // p2 is the upper Depth edge of a hallway strip centred in the depth.
                            // Rooms lie on both sides of it.
                            var p2 = depth / 2 + widthHallway / 2;
                            CreateRectangleCell(Resources.Hallway + (_cells.Count + 1), 0, width, p2 - widthHallway, p2, p, p3);
                            if (UtilityData.DivideRooms)
                            {
                                // Each step adds a pair of rooms facing each other across the
                                // hallway, so two rows of equal rooms are built.
                                for (var j = 0; j < totalRoomsHorizontal; j++)
                                {
                                    CreateRectangleCell(Resources.Room + (_cells.Count + 1), j * widthRoom, (j + 1) * widthRoom, p2, depth, p, p3);
                                    CreateRectangleCell(Resources.Room + (_cells.Count + 1), j * widthRoom, (j + 1) * widthRoom, 0, p2 - widthHallway, p, p3);
                                }
                                // The remainder is applied to both rows at once, since both rows
                                // share the same count and width.
                                if (Math.Abs(totalRoomsHorizontal * widthRoom - width) > 0.0001)
                                {
                                    CreateRectangleCell(Resources.Room + (_cells.Count + 1), totalRoomsHorizontal * widthRoom, width, p2, depth, p, p3);
                                    CreateRectangleCell(Resources.Room + (_cells.Count + 1), totalRoomsHorizontal * widthRoom, width, 0, p2 - widthHallway, p, p3);
                                }
                            }
                            else
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, width, p2, depth, p, p3);
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, width, 0, p2 - widthHallway, p, p3);
                            }
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// Builds the cells for an L-shaped footprint. One arm spans 0 to WidthB across the full
        /// Depth, and the other spans 0 to WidthA across the full Width, with the arms meeting at
        /// the origin corner. HallwayLocation places an L-shaped hallway along the inner corner,
        /// along the outer edges, or down the middle of both arms. DivideRooms then either fills
        /// each side with one L room or with WidthRoom rooms plus leftovers.
        /// </summary>
        private void ConvertLShapeUtility()
        {
            var depth = UtilityData.Depth;
            var width = UtilityData.Width;
            // width1 is the thickness of the arm running along the Width, and width2 the thickness
            // of the arm running along the Depth. The room counts below measure each arm only
            // beyond the other arm's thickness.
            var width1 = UtilityData.WidthA;
            var width2 = UtilityData.WidthB;
            var height = UtilityData.Height;
            var numberFloor = UtilityData.Storeys;
            var widthHallway = UtilityData.WidthHallway;
            var widthRoom = UtilityData.WidthRoom;

            // As in the rectangular case, storey i spans i * Height to (i + 1) * Height, and each
            // storey repeats the same plan.
            for (var i = 0; i < numberFloor; i++)
            {
                var p = 0 + i * height;
                var p3 = p + height;

                switch (UtilityData.HallwayLocation)
                {
                    case HallwayLocation.Left:
                        // Left lays an L hallway of width WidthHallway along the two edges through
                        // the origin. Rooms then sit between the hallway and the arms' other
                        // edges.
                        CreateLShapeCell(Resources.Hallway + (_cells.Count + 1), 0, width, widthHallway, 0, depth, widthHallway, p, p3, LShapeCove.NorthEast);
                        if (UtilityData.DivideRooms)
                        {
                            // These count whole rooms in each arm beyond the corner square. For
                            // example, Depth 20, WidthA 6 and WidthRoom 4 give floor(14 / 4) = 3
                            // rooms in the first arm.
                            var totalRooms1Horizontal = System.Convert.ToInt32(Math.Floor((depth - width1) / widthRoom));
                            var totalRooms2Horizontal = System.Convert.ToInt32(Math.Floor((width - width2) / widthRoom));
                            for (var j = 0; j < totalRooms1Horizontal; j++)
                            {
                                // Rooms in the Depth-running arm are stacked downward from Depth,
                                // between the hallway and WidthB.
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthHallway, width2, depth - ((j + 1) * widthRoom), depth - (j * widthRoom), p, p3);
                            }
                            for (var j = 0; j < totalRooms2Horizontal; j++)
                            {
                                // Rooms in the Width-running arm are stacked inward from Width,
                                // between the hallway and WidthA.
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), width - ((j + 1) * widthRoom), width - (j * widthRoom), widthHallway, width1, p, p3);
                            }

                            // Each flag is true when the whole rooms leave more than 0.0001 over
                            // in that arm. The leftover is then merged into the corner room.
                            var isDivideCell1 = !(Math.Abs(totalRooms1Horizontal * widthRoom - (depth - width1)) < 0.0001);
                            var isDivideCell2 = !(Math.Abs(totalRooms2Horizontal * widthRoom - (width - width2)) < 0.0001);
                            // The first case is no leftover in either arm. The second is a
                            // leftover only along the Width. The default, the first arm having a
                            // leftover, either stretches the corner room along the Depth or makes
                            // it an L when both arms have one.
                            switch (isDivideCell1)
                            {
                                case false when !isDivideCell2:
                                    // With no leftovers, the corner room is just the square
                                    // between the hallway and the inner corner, WidthHallway to
                                    // WidthB by WidthHallway to WidthA.
                                    CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthHallway, width2, widthHallway, width1, p, p3);
                                    break;
                                case false:
                                    // The corner room extends along the Width up to the first
                                    // whole room, absorbing that arm's leftover.
                                    CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthHallway,
                                        width - totalRooms2Horizontal * widthRoom, widthHallway, width1, p, p3);
                                    break;
                                default:
                                    {
                                        if (!isDivideCell2)
                                        {
                                            // The corner room extends along the Depth up to the
                                            // lowest whole room, absorbing that arm's leftover.
                                            CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthHallway, width2, widthHallway, depth -
                                                          totalRooms1Horizontal * widthRoom, p, p3);
                                        }
                                        else
                                        {
                                            // With leftovers in both arms, the corner room becomes
                                            // an L reaching to the first whole room in each arm.
                                            // For example, Width 15, Depth 20, WidthA 6, WidthB 5,
                                            // WidthRoom 4 and WidthHallway 2 give an L reaching 7
                                            // along the Width and 8 along the Depth.
                                            CreateLShapeCell(Resources.Room + (_cells.Count + 1), widthHallway,
                                                width - totalRooms2Horizontal * widthRoom, width2, widthHallway, depth - totalRooms1Horizontal * widthRoom, width1,
                                                p, p3, LShapeCove.NorthEast);
                                        }

                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // Undivided, everything between the hallway and the outer edges of the
                            // arms is one L-shaped room.
                            CreateLShapeCell(Resources.Room + (_cells.Count + 1), widthHallway, width, width2, widthHallway, depth, width1, p, p3, LShapeCove.NorthEast);
                        }
                        break;
                    case HallwayLocation.Right:
                        // Right puts the L hallway against the inner corner edges, WidthHallway
                        // thick inside WidthB and WidthA. The rooms lie between the origin edges
                        // and the hallway.
                        CreateLShapeCell(Resources.Hallway + (_cells.Count + 1), width2 - widthHallway, width, width2, width1 - widthHallway, depth, width1, p, p3, LShapeCove.NorthEast);
                        if (UtilityData.DivideRooms)
                        {
                            // Here the room side of each arm runs past the corner by WidthHallway,
                            // because the hallway is cut from the inner edge. That extra
                            // WidthHallway is why it is added to each free length.
                            var totalRooms1Horizontal = System.Convert.ToInt32(Math.Floor((depth - width1 + widthHallway) / widthRoom));
                            var totalRooms2Horizontal = System.Convert.ToInt32(Math.Floor((width - width2 + widthHallway) / widthRoom));
                            for (var j = 0; j < totalRooms1Horizontal; j++)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, width2 - widthHallway, depth - ((j + 1) * widthRoom), depth - (j * widthRoom), p, p3);
                            }
                            for (var j = 0; j < totalRooms2Horizontal; j++)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), width - ((j + 1) * widthRoom), width - (j * widthRoom), 0, width1 - widthHallway, p, p3);
                            }

                            // As with Left, the flags mark whether each extended free length
                            // leaves a leftover beyond 0.0001.
                            var isDivideCell1 = !(Math.Abs(totalRooms1Horizontal * widthRoom - (depth - width1 + widthHallway)) < 0.0001);
                            var isDivideCell2 = !(Math.Abs(totalRooms2Horizontal * widthRoom - (width - width2 + widthHallway)) < 0.0001);
                            switch (isDivideCell1)
                            {
                                case false when !isDivideCell2:
                                    // With exact fits, the corner room is the square between the
                                    // origin and the hallway's inner corner.
                                    CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, width2 - widthHallway, 0,
                                        width1 - widthHallway, p, p3);
                                    break;
                                case false:
                                    CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0,
                                        width - totalRooms2Horizontal * widthRoom, 0, width1 - widthHallway, p, p3);
                                    break;
                                default:
                                    {
                                        if (!isDivideCell2)
                                        {
                                            CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, width2 - widthHallway, 0,
                                                        depth - totalRooms1Horizontal * widthRoom, p, p3);
                                        }
                                        else
                                        {
                                            CreateLShapeCell(Resources.Room + (_cells.Count + 1), 0,
                                                width - totalRooms2Horizontal * widthRoom,
                                                width2 - widthHallway, 0, depth - totalRooms1Horizontal * widthRoom, width1 - widthHallway,
                                                p, p3, LShapeCove.NorthEast);
                                        }

                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // Undivided, the rooms side is one L from the origin edges up to the
                            // hallway.
                            CreateLShapeCell(Resources.Room + (_cells.Count + 1), 0, width, width2 - widthHallway, 0, depth, width1 - widthHallway, p, p3, LShapeCove.NorthEast);
                        }
                        break;
                    case HallwayLocation.Center:
                        // sub1 and sub2 bound a hallway centred in the WidthB arm, and sub3 and
                        // sub4 bound one centred in the WidthA arm. For example, WidthB 8 and
                        // WidthHallway 2 give 3 to 5.
                        var sub1 = width2 / 2 - widthHallway / 2;
                        var sub2 = sub1 + widthHallway;
                        var sub3 = width1 / 2 - widthHallway / 2;
                        var sub4 = sub3 + widthHallway;

                        // The centred hallway splits each arm into an outer band next to the
                        // origin edges and an inner band next to the inner corner edges. Each band
                        // gets its own rooms.
                        CreateLShapeCell(Resources.Hallway + (_cells.Count + 1), sub1, width, sub2, sub3, depth, sub4, p, p3, LShapeCove.NorthEast);
                        if (UtilityData.DivideRooms)
                        {
                            // The first two counts cover the outer bands, which extend past the
                            // corner to sub3 and sub1. The last two cover the inner bands, which
                            // start only beyond WidthA and WidthB.
                            var totalRooms1Horizontal = System.Convert.ToInt32(Math.Floor((depth - sub3) / widthRoom));
                            var totalRooms2Horizontal = System.Convert.ToInt32(Math.Floor((width - sub1) / widthRoom));
                            var totalRooms3Horizontal = System.Convert.ToInt32(Math.Floor((depth - width1) / widthRoom));
                            var totalRooms4Horizontal = System.Convert.ToInt32(Math.Floor((width - width2) / widthRoom));

                            // Outer-band rooms in the Depth-running arm are stacked downward from
                            // Depth, between 0 and sub1.
                            for (var j = 0; j < totalRooms1Horizontal; j++)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, sub1, depth - ((j + 1) * widthRoom), depth - (j * widthRoom), p, p3);
                            }

                            // Inner-band rooms in the same arm lie between sub2 and WidthB,
                            // stepping down from Depth.
                            for (var j = 0; j < totalRooms3Horizontal; j++)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), sub2, width2, depth - ((j + 1) * widthRoom), depth - (j * widthRoom), p, p3);
                            }
                            // Outer and inner bands of the Width-running arm are filled inward
                            // from Width, below sub3 and between sub4 and WidthA respectively.
                            for (var j = 0; j < totalRooms2Horizontal; j++)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), width - ((j + 1) * widthRoom), width - (j * widthRoom), 0, sub3, p, p3);
                            }
                            for (var j = 0; j < totalRooms4Horizontal; j++)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), width - ((j + 1) * widthRoom), width - (j * widthRoom), sub4, width1, p, p3);
                            }

                            // These flags check leftovers in the outer bands. The chain below
                            // picks the outer corner room's shape, as the switch does in the other
                            // locations.
                            var isDivideCell1 = !(Math.Abs(totalRooms1Horizontal * widthRoom - (depth - sub3)) < 0.0001);
                            var isDivideCell2 = !(Math.Abs(totalRooms2Horizontal * widthRoom - (width - sub1)) < 0.0001);
                            if (!isDivideCell2 && !isDivideCell1)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, sub1, 0, sub3, p, p3);
                            }
                            else if (!isDivideCell1)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, width - totalRooms2Horizontal * widthRoom, 0, sub3,
                                    p, p3);
                            }
                            else if (!isDivideCell2)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, sub1, 0, depth - totalRooms1Horizontal * widthRoom, p, p3);
                            }
                            else
                            {
                                CreateLShapeCell(Resources.Room + (_cells.Count + 1), 0, width - totalRooms2Horizontal * widthRoom, sub1, 0, depth - totalRooms1Horizontal * widthRoom, sub3,
                                    p, p3, LShapeCove.NorthEast);
                            }

                            // The flags are reused for the inner bands, whose free lengths are
                            // Depth - WidthA and Width - WidthB, to shape the inner corner room
                            // the same way.
                            isDivideCell1 = !(Math.Abs(totalRooms3Horizontal * widthRoom - (depth - width1)) < 0.0001);
                            isDivideCell2 = !(Math.Abs(totalRooms4Horizontal * widthRoom - (width - width2)) < 0.0001);
                            if (!isDivideCell2 && !isDivideCell1)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), sub2, width2, sub4, width1, p, p3);
                            }
                            else if (!isDivideCell1)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), sub2, width - totalRooms4Horizontal * widthRoom, sub4,
                                    width1, p, p3);
                            }
                            else if (!isDivideCell2)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), sub2, width2, sub4, depth - totalRooms3Horizontal * widthRoom, p, p3);
                            }
                            else
                            {
                                CreateLShapeCell(Resources.Room + (_cells.Count + 1), sub2, width - totalRooms4Horizontal * widthRoom, width2, sub4, depth - totalRooms3Horizontal * widthRoom, width1,
                                    p, p3, LShapeCove.NorthEast);
                            }
                        }
                        else
                        {
                            // Undivided, the outer band and the inner band each become one
                            // L-shaped room on either side of the hallway.
                            CreateLShapeCell(Resources.Room + (_cells.Count + 1), 0, width, sub1, 0, depth, sub3, p, p3, LShapeCove.NorthEast);
                            CreateLShapeCell(Resources.Room + (_cells.Count + 1), sub2, width, width2, sub4, depth, width1, p, p3, LShapeCove.NorthEast);
                        }
                        break;
                }
            }
        }

        #endregion
    }
}
