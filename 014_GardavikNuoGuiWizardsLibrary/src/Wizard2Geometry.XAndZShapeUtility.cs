/*
 * Builds the plan layout of a utility building from UtilityData, one storey of cells at a time,
 * then assigns templates to the resulting rooms and finds wall faces that should receive windows
 * and doors. ConvertXShapeUtility and ConvertZShapeUtility work out hallway and room coordinates
 * in plan. They stack cells between bottom = i * height and top = bottom + height, and name each
 * cell with the Hallway or Room resource text followed by the count of _cells plus one at the
 * moment of the call. AssignTemplatesToRoomsInUtility relies on that prefix: any project room
 * whose name starts with the hallway text gets the hallway templates, and every other room gets
 * the room templates. SearchForChildFaces takes HouseData if present and UtilityData otherwise,
 * converts its orientation angle into the orientation each side's walls must have, and passes
 * matching faces to the window and door child-face creators.
 */
#pragma warning disable 1591
namespace Gardavik.NuoGui.Wizards.Library
{
    using System;
    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.DomainModel.Components;
    using Gardavik.NuoGui.DomainModel.GeometryModel;
    using Gardavik.NuoGui.DomainModel;
    using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
    using Gardavik.NuoGui.Wizards.Library.Properties;
    using Gardavik.Plugin.Framework;

    public partial class Wizard2Geometry
    {
        /// <summary>
        /// Lays out a hallway cross centred in plan: one strip widthHallway wide running the full
        /// depth and one running the full width. Rooms are bounded by two bands centred the same
        /// way, widthB wide along x and widthA wide along y. Without DivideRooms each storey gets
        /// one hallway cell and four L cells. With it, the bands beside the hallway are cut into
        /// widthRoom slices, and the pieces next to the crossing become rectangles or L cells
        /// depending on which axis leaves a remainder.
        /// </summary>
        private void ConvertXShapeUtility()
        {
            double depth = UtilityData.Depth;
            double width = UtilityData.Width;
            double widthA = UtilityData.WidthA;
            double widthB = UtilityData.WidthB;
            double height = UtilityData.Height;
            double storeys = UtilityData.Storeys;
            double widthHallway = UtilityData.WidthHallway;
            double widthRoom = UtilityData.WidthRoom;
  
            // Worked example: width 20, widthB 8 and widthHallway 2 give topHallwayBottom 6,
            // topHallwayTop 14, rightHallwayLeft 9 and rightHallwayRight 11. Both the band and the
            // hallway are centred on width / 2 = 10, so with widthHallway smaller than widthB the
            // hallway lies inside the band.
            double topHallwayBottom = width / 2 - widthB / 2;
            double rightHallwayLeft = width / 2 - widthHallway / 2;
          
            double rightHallwayRight = rightHallwayLeft + widthHallway;           
            double topHallwayTop = topHallwayBottom + widthB;

            // The same centring along y: depth 30, widthA 10 and widthHallway 2 give
            // rearHallwayFront 10, rearHallwayRear 20, frontHallwayRear 14 and frontHallwayFront
            // 16.
            double rearHallwayFront = depth / 2 - widthA / 2;
            double frontHallwayRear = depth / 2 - widthHallway / 2;

            double frontHallwayFront = frontHallwayRear + widthHallway;
            double rearHallwayRear = rearHallwayFront + widthA;

            // storeys is a double, so the loop runs once for each whole number below it; 2.5 gives
            // three passes, for i = 0, 1 and 2.
            for (int i = 0; i < storeys; i++)
            {
                // Storeys stack from zero with no gap between them. With height 3, the third
                // storey (i = 2) spans 6 to 9.
                double bottom = 0 + i * height;
                double top = bottom + height;

                // The hallway cell receives four x values (0, the two hallway edges, width) and
                // four y values (0, the two hallway edges, depth), so both hallway strips reach
                // the outer bounds. The name suffix is read from _cells at each call, so the order
                // of the calls below decides the numbering.
                CreateXShapeCell(
                    Resources.Hallway + (_cells.Count + 1), 
                    0, rightHallwayLeft, rightHallwayRight, width, 
                    0, frontHallwayRear, frontHallwayFront, depth, 
                    bottom, top); // Hallway

                // Undivided: each quadrant left by the hallway cross becomes one L cell. Each call
                // passes the quadrant's two x bounds and one band edge, then its two y bounds and
                // one band edge. With the example numbers, the upper left call receives x 0, 9, 6
                // and y 16, 30, 20. The LShapeCove value matches the quadrant, NorthWest for upper
                // left through SouthWest for lower left.
                if (!UtilityData.DivideRooms) 
                {
                    CreateLShapeCell(
                        Resources.Room + (_cells.Count + 1), 
                        0, rightHallwayLeft, topHallwayBottom, 
                        frontHallwayFront, depth, rearHallwayRear, bottom, top,
                        LShapeCove.NorthWest); // Upper left room

                    CreateLShapeCell(
                        Resources.Room + (_cells.Count + 1), 
                        rightHallwayRight, width, topHallwayTop, 
                        frontHallwayFront, depth, rearHallwayRear, 
                        bottom, top, 
                        LShapeCove.NorthEast); // Upper right room

                    CreateLShapeCell(
                        Resources.Room + (_cells.Count + 1), 
                        rightHallwayRight, width, topHallwayTop, 
                        0, frontHallwayRear, rearHallwayFront,
                        bottom, top, 
                        LShapeCove.SouthEast); // Lower right room

                    CreateLShapeCell(
                        Resources.Room + (_cells.Count + 1), 
                        0, rightHallwayLeft, topHallwayBottom, 
                        0, frontHallwayRear, rearHallwayFront, 
                        bottom, top, 
                        LShapeCove.SouthWest); // Lower left room
                }

                else     // divide the 4 main areas into smaller rooms
                {
                    // Slices along y run from y = 0 and from y = depth towards the centre,
                    // stopping at rearHallwayFront. Slices along x run from x = 0 and from x =
                    // width, stopping at topHallwayBottom. Math.Floor keeps only whole rooms: with
                    // widthRoom 3 and the example numbers, numRoomsBottom = floor(10 / 3) = 3 and
                    // numRoomsRight = floor(6 / 3) = 2. A widthRoom larger than the distance gives
                    // zero, and the matching loop adds nothing.
                    int numRoomsBottom = System.Convert.ToInt32(Math.Floor(rearHallwayFront / widthRoom));
                    int numRoomsRight = System.Convert.ToInt32(Math.Floor(topHallwayBottom / widthRoom));
                    // A remainder counts only when the whole rooms miss the distance by at least
                    // 0.0001; the tolerance absorbs floating point error in the multiplication.
                    // Example: 3 * 3 = 9 against 10 sets remainderBottomRooms, while 2 * 3 = 6
                    // against 6 leaves remainderRightRooms false.
                    bool remainderBottomRooms = (Math.Abs(numRoomsBottom * widthRoom - rearHallwayFront) < 0.0001) ? false : true;
                    bool remainderRightRooms = (Math.Abs(numRoomsRight * widthRoom - topHallwayBottom) < 0.0001) ? false : true;
                                        // bottom adn top rooms
                    for (int j = 0; j < numRoomsBottom; j++)
                    {
                        // Each pass adds four mirrored rooms beside the y-running hallway strip:
                        // two between topHallwayBottom and rightHallwayLeft (x 6..9), and two
                        // between rightHallwayRight and topHallwayTop (x 11..14). In each pair,
                        // one is counted up from y = 0 and one down from depth, so j = 0 with
                        // widthRoom 3 gives y 0..3 and 27..30. The argument order is the x pair,
                        // the y pair, then the storey bottom and top.
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), topHallwayBottom, rightHallwayLeft, j * widthRoom,
                            (j + 1) * widthRoom, bottom, top);    //Lower left room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), topHallwayBottom, rightHallwayLeft, depth - (j + 1) * widthRoom,
                            depth - j * widthRoom, bottom, top);  // Upper left room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), rightHallwayRight, topHallwayTop, j * widthRoom,
                            (j + 1) * widthRoom, bottom, top); //Lower right room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), rightHallwayRight, topHallwayTop, depth - (j + 1) * widthRoom,
                              depth - j * widthRoom, bottom, top); //Upper right room
                    }
                                        // left and right rooms
                    for (int j = 0; j < numRoomsRight; j++)
                    {
                        // Mirrored the other way: rooms step in from x = 0 and from x = width,
                        // inside the y bands between the widthA band edge and the hallway, 10..14
                        // and 16..20 in the example. With j = 1 and widthRoom 3 the x spans are
                        // 3..6 and 14..17.
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), j * widthRoom, (j + 1) * widthRoom, rearHallwayFront, frontHallwayRear,
                            bottom, top);                                   // lower left room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), width - (j + 1) * widthRoom, width - j * widthRoom, rearHallwayFront, frontHallwayRear,
                            bottom, top);                                      //lower right room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), j * widthRoom, (j + 1) * widthRoom, frontHallwayFront, rearHallwayRear,
                            bottom, top);                                     // upper left room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), width - (j + 1) * widthRoom, width - j * widthRoom, frontHallwayFront, rearHallwayRear,
                            bottom, top);                                      // upper right room
                    }
                                        //As for the leftover spaces
                    if (!remainderRightRooms && !remainderBottomRooms) // neither residuals exist
                    {
                        // With no remainder on either axis the slices end exactly at the band
                        // edges. Each of the four pieces next to the crossing is then a plain
                        // rectangle, for example x 6..9 by y 16..20 for the upper left.
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), topHallwayBottom, rightHallwayLeft, frontHallwayFront, rearHallwayRear,
                            bottom, top);           // Upper left room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), rightHallwayRight, topHallwayTop, frontHallwayFront, rearHallwayRear,
                            bottom, top);           // Upper right room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), rightHallwayRight, topHallwayTop, rearHallwayFront, frontHallwayRear,
                            bottom, top);           // Lower right room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), topHallwayBottom, rightHallwayLeft, rearHallwayFront, frontHallwayRear,
                            bottom, top);           // Lower left room
                    }

                    else if(!remainderBottomRooms)              // residual exists at left and right only
                    {
                        // Reached when only the x slicing leaves a remainder. Each corner
                        // rectangle is widened outward to start at numRoomsRight * widthRoom, or
                        // to end at width minus that, so the leftover strip beyond the whole rooms
                        // becomes part of the corner room.
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), numRoomsRight * widthRoom, rightHallwayLeft, frontHallwayFront, rearHallwayRear,
                            bottom, top);           // upper left room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), rightHallwayRight, width - numRoomsRight * widthRoom, frontHallwayFront, rearHallwayRear,
                            bottom, top);           // upper right room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), rightHallwayRight, width - numRoomsRight * widthRoom, rearHallwayFront, frontHallwayRear,
                            bottom, top);           // lower right room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), numRoomsRight * widthRoom, rightHallwayLeft, rearHallwayFront, frontHallwayRear,
                            bottom, top);           // lower left room
                    }

                    else if (!remainderRightRooms)              // residual exists at bottom only
                    {
                        // Reached when only the y slicing leaves a remainder. The corner rooms are
                        // stretched along y, up to depth - numRoomsBottom * widthRoom or down to
                        // numRoomsBottom * widthRoom. In the example the remainder along y is 1,
                        // so the upper left room spans x 6..9, y 16..21 and the lower left room
                        // spans y 9..14.
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), topHallwayBottom, rightHallwayLeft, frontHallwayFront, depth - numRoomsBottom * widthRoom,
                            bottom, top);             // upper left room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), rightHallwayRight, topHallwayTop, frontHallwayFront, depth - numRoomsBottom * widthRoom,
                            bottom, top);           // upper right room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), rightHallwayRight, topHallwayTop, numRoomsBottom * widthRoom, frontHallwayRear,
                            bottom, top);           // lower right room
                        CreateRectangleCell(Resources.Room + (_cells.Count + 1), topHallwayBottom, rightHallwayLeft, numRoomsBottom * widthRoom, frontHallwayRear,
                            bottom, top);           // lower left room
                    }

                    else    // remainders exist in both directions
                    {
                        // Both axes leave remainders, so each corner room is an L that takes the x
                        // leftover and the y leftover. Its outer bounds are those of the two
                        // previous branches combined, and its inner values are the band edges
                        // topHallwayBottom or topHallwayTop and rearHallwayRear or
                        // rearHallwayFront.
                        CreateLShapeCell(Resources.Room + (_cells.Count + 1), numRoomsRight * widthRoom, rightHallwayLeft, topHallwayBottom, frontHallwayFront, 
                            depth - numRoomsBottom * widthRoom, rearHallwayRear, bottom, top, 
                            LShapeCove.NorthWest);

                        CreateLShapeCell(Resources.Room + (_cells.Count + 1), rightHallwayRight, width - numRoomsRight * widthRoom, topHallwayTop, frontHallwayFront,
                            depth - numRoomsBottom * widthRoom, rearHallwayRear, bottom, top, 
                            LShapeCove.NorthEast);

                        CreateLShapeCell(Resources.Room + (_cells.Count + 1), rightHallwayRight, width - numRoomsRight * widthRoom, topHallwayTop, numRoomsBottom * widthRoom,
                            frontHallwayRear, rearHallwayFront, bottom, top, 
                            LShapeCove.SouthEast);

                        CreateLShapeCell(Resources.Room + (_cells.Count + 1), numRoomsRight * widthRoom, rightHallwayLeft, topHallwayBottom, numRoomsBottom * widthRoom,
                            frontHallwayRear, rearHallwayFront, bottom, top, 
                            LShapeCove.SouthWest);                  // 4 remaining rooms near the corners

                    }
                }
            }
        }

        /// <summary>
        /// Builds cells through CreateZShapeCell, which takes four x values and four y values.
        /// UtilityData.HallwayLocation picks one of three coordinate sets for each storey. Each
        /// case creates one hallway cell, then either one or two undivided room cells or, with
        /// DivideRooms, widthRoom slices followed by rectangles or one L cell for the leftovers. A
        /// HallwayLocation other than Left, Right or Center matches no case, so that storey gets no
        /// cells.
        /// </summary>
        private void ConvertZShapeUtility()
        {
            double depth = UtilityData.Depth;
            double width = UtilityData.Width;
            double widthA = UtilityData.WidthA;
            double widthB = UtilityData.WidthB;
            double widthC = UtilityData.WidthC;
            double height = UtilityData.Height;
            double storeys = UtilityData.Storeys;
            double widthHallway = UtilityData.WidthHallway;
            double widthRoom = UtilityData.WidthRoom;

            // Same stacking as the cross layout: storey n spans n * height to (n + 1) * height,
            // and a fractional storeys value adds one more pass.
            for (int _iStorey = 0; _iStorey < storeys; _iStorey++)
            {
                double bottom = 0 + _iStorey * height;
                double top = bottom + height;
                switch (UtilityData.HallwayLocation)
                {
                    case HallwayLocation.Left:
                        /*Creation of the hallway */
                        double width1 = width;                                      //1
                        // Left case, worked with width 20, widthB 6, widthC 6, widthHallway 2,
                        // depth 30 and widthA 10: left1 = 20 - 6 = 14, right1 = 12, topA1 = 2,
                        // bottomA1 = 10 and bottomB1 = 12.
                        double widthA1 = widthB;                                    //2
                        double left1 = width1 - widthC;                             //d for widthC
                        double right1 = left1 - widthHallway;                       //x of the hallway  from UtilityData
                        double depth1 = depth;                                      //1
                        double topA1 = widthHallway;                                //z of hallway just like the x coordinate                                               
                        double bottomA1 = widthA;                                   //2
                        double bottomB1 = bottomA1 + widthHallway;
                        
                        // Example hallway cell: x 0, 12, 14, 20 and y 0, 2, 10, 12.
                        CreateZShapeCell(Resources.Hallway + (_cells.Count + 1), 0, right1, left1, width1, 0, topA1, bottomA1, bottomB1, bottom, top);
                        if (UtilityData.DivideRooms) 
                        {
                            // Counts with widthRoom 3: numRoomsLeft = floor(2 / 3) = 0,
                            // numRoomsBottom = floor(6 / 3) = 2 and numRoomsRight = floor((20 -
                            // 12) / 3) = 2. The first count divides widthHallway, so the first
                            // loop adds rooms only when widthRoom is no larger than the hallway
                            // width.
                            int numRoomsLeft = System.Convert.ToInt32(Math.Floor(widthHallway / widthRoom));
                            int numRoomsBottom = System.Convert.ToInt32(Math.Floor(widthA1 / widthRoom));
                            int numRoomsRight = System.Convert.ToInt32(Math.Floor((width1 - right1) / widthRoom));
                            for (int j1 = 0; j1 < numRoomsLeft; j1++)
                            {
                                // Rooms step up in y from bottomA1, each spanning x from widthA1
                                // to right1.
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthA1, right1, bottomA1 + j1 * widthRoom,
                                      bottomA1 + (j1 + 1) * widthRoom, bottom, top);
                            }
                            for (int j1 = 0; j1 < numRoomsBottom; j1++)
                            {
                                // Rooms step right from x = 0 inside the y band topA1..bottomA1,
                                // which is 2..10 in the example; the two example rooms span x 0..3
                                // and 3..6.
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), j1 * widthRoom, (j1 + 1) * widthRoom, topA1, bottomA1,
                                    bottom, top);
                            }
                            for (int j1 = 0; j1 < numRoomsRight; j1++)
                            {
                                // Rooms step left from width1 inside the y band bottomB1..depth1;
                                // in the example they are x 17..20 and 14..17, y 12..30.
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), width1 - (j1 + 1) * widthRoom, width1 - j1 * widthRoom,
                                    bottomB1, depth1, bottom, top);    //Rooms on the bottom right
                            }
                            // Example flags: right compares 6 with 8 (true), bottom compares 6
                            // with 6 (false), left compares 0 with 2 (true).
                            bool remainderRightRooms = (Math.Abs(numRoomsRight * widthRoom - (width1 - right1)) < 0.0001) ? false : true;
                            bool remainderBottomRooms = (Math.Abs(numRoomsBottom * widthRoom - widthA1) < 0.0001) ? false : true;
                            bool remainderLeftRooms = (Math.Abs(numRoomsLeft * widthRoom - widthHallway) < 0.0001) ? false : true;

                            // The room between the bottom slices and right1 starts where the whole
                            // rooms end if there is a remainder, and at widthA1 otherwise. In the
                            // example there is no remainder, giving x 6..12, y 2..10.
                            if (remainderBottomRooms)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), numRoomsBottom * widthRoom, right1, topA1, bottomA1,
                                    bottom, top);
                            }
                            else
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthA1, right1, topA1, bottomA1,
                                  bottom, top);
                            }
                            // The room beyond bottomB1 absorbs the leftovers of the right and left
                            // slicing. Both flags are set in the example, so the last branch
                            // builds an L with x 6, 14, 12, y 10, 30, 12 and a SouthEast cove.
                            if (!remainderRightRooms && !remainderLeftRooms)   // no remainders on either side
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthA1, right1, bottomB1, depth1, bottom, top);
                            }
                            else if (!remainderLeftRooms)                       // remainders exist at right only
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthA1, width1 - numRoomsRight * widthRoom, bottomB1,
                                     depth1, bottom, top);
                            }
                            else if (!remainderRightRooms)                 // rmeainders exist at left only
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthA1, right1, bottomA1 + numRoomsLeft * widthRoom,
                                    depth1, bottom, top);
                            }
                            else                                            //remainders exist at left and right
                            {
                                CreateLShapeCell(Resources.Room + (_cells.Count + 1), widthA1, width1 - numRoomsRight * widthRoom, right1, bottomA1 + numRoomsLeft * widthRoom,
                                    depth1, bottomB1, bottom, top, LShapeCove.SouthEast);
                            }
                        }
                        else
                        {
                            // Undivided: one room cell, with x 0, 6, 12, 20 and y 2, 10, 12, 30 in
                            // the example.
                            CreateZShapeCell(Resources.Room + (_cells.Count + 1), 0, widthA1, right1, width1, topA1, bottomA1, bottomB1, depth1, bottom, top);
                        }
                        break;
                    case HallwayLocation.Right:
                        double width2 = width;
                        double widthA2 = widthB;
                        double left2 = width2 - widthC;                                     //d
                        // Right case with the same inputs: right2 = 6 + 2 = 8, left2 = 14, topA2 =
                        // 10, bottomA2 = 8 and bottomB2 = 30 - 2 = 28.
                        double right2 = widthA2 + widthHallway;                             //b
                        double depth2 = depth;
                        double topA2 = widthA;                                              //long x coordinate 
                        double bottomA2 = topA2 - widthHallway;
                        double bottomB2 = depth2 - widthHallway;
                        

                        // Example hallway cell: x 0, 6, 8, 20 and y 8, 10, 28, 30.
                        CreateZShapeCell(Resources.Hallway + (_cells.Count + 1), 0, widthA2, right2, width2, bottomA2, topA2, bottomB2, depth2, bottom, top);

                        if (UtilityData.DivideRooms)
                        {
                            // Counts with widthRoom 3: numRoomsRight = floor(2 / 3) = 0,
                            // numRoomsBottom = floor(8 / 3) = 2 and numRoomsLeft = floor((20 - 14)
                            // / 3) = 2.
                            int numRoomsRight = System.Convert.ToInt32(Math.Floor(widthHallway / widthRoom));          
                            int numRoomsBottom = System.Convert.ToInt32(Math.Floor(right2 / widthRoom));
                            int numRoomsLeft = System.Convert.ToInt32(Math.Floor((width2 - left2) / widthRoom));

                            for (int j2 = 0; j2 < numRoomsRight; j2++)
                            {
                                // These rooms step down in y from topA2, each spanning x
                                // right2..left2.
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), right2, left2, topA2 - (j2 + 1) * widthRoom,
                                    topA2 - j2 * widthRoom, bottom, top);                  // rooms to the right of the hallway
                            }
                            for (int j2 = 0; j2 < numRoomsBottom; j2++)
                            {
                                // These rooms step right from x = 0 inside the y band 0..bottomA2,
                                // giving x 0..3 and 3..6, y 0..8 in the example.
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), j2 * widthRoom, (j2 + 1) * widthRoom, 0, bottomA2, 
                                    bottom, top);                                              //rooms to the bottom of the hallway
                            }
                            for (int j2 = 0; j2 < numRoomsLeft; j2++)
                            {
                                // These rooms step left from width2 inside the y band
                                // topA2..bottomB2, giving x 17..20 and 14..17, y 10..28 in the
                                // example.
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), width2 - (j2 + 1) * widthRoom, width2 - j2 * widthRoom, 
                                    topA2, bottomB2, bottom, top);                            //rooms on the top left of the hallway
                            }
                            // Example flags: left compares 6 with 6 (false), top compares 6 with 8
                            // (true), right compares 0 with 2 (true).
                            bool remainderLeftRooms = (Math.Abs(numRoomsLeft * widthRoom - (width2 - left2)) < 0.0001) ? false : true;
                            bool remainderTopRooms = (Math.Abs(numRoomsBottom * widthRoom - right2) < 0.0001) ? false : true;
                            bool remainderRightRooms = (Math.Abs(numRoomsRight * widthRoom - widthHallway) < 0.0001) ? false : true;

                            if (remainderLeftRooms)                 // create rectangleCells first and then LShapeCell at the end
                            {
                                // The room between right2 and the left slices ends where the whole
                                // rooms stop. Without a remainder it ends at left2, which in the
                                // example gives x 8..14, y 10..28.
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), right2, width2 - numRoomsLeft * widthRoom,
                                    topA2, bottomB2, bottom, top);
                            }
                            else
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), right2, left2, topA2, bottomB2, bottom, top);
                            }
                            
                            // The room below bottomA2 absorbs the leftover of the count stored as
                            // numRoomsBottom and of the y slicing under topA2. Both flags are set
                            // in the example, so the last branch gives an L with x 6, 14, 8, y 0,
                            // 10, 8 and a NorthWest cove.
                            if (!remainderTopRooms && !remainderRightRooms)  // no remainders on either side
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), right2, left2, 0, bottomA2, bottom, top);
                            }

                            else if (!remainderRightRooms)        // remainder exists at the top only
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), numRoomsBottom * widthRoom, left2, 0, bottomA2,
                                     bottom, top);
                            }

                            else if (!remainderTopRooms)       // remainder exists at the right only
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), right2, left2, 0, topA2 - numRoomsRight * widthRoom,
                                     bottom, top);
                            }
                            else                // if remainders exist at top and right sides
                            {
                                CreateLShapeCell(Resources.Room + (_cells.Count + 1), numRoomsBottom * widthRoom, left2, right2, 0,
                                    topA2 - numRoomsRight * widthRoom, bottomA2, bottom, top,
                                    LShapeCove.NorthWest);
                            }                            
                        }
                        else
                        {
                            // Undivided: one room cell, with x 0, 8, 14, 20 and y 0, 8, 10, 28 in
                            // the example.
                            CreateZShapeCell(Resources.Room + (_cells.Count + 1), 0, right2, left2, width2, 0, bottomA2, topA2, bottomB2, bottom, top);
                        }
                        break;
                    case HallwayLocation.Center:
                        double width3 = width;
                        double widthA3 = widthB;
                        double left3 = width3 - widthC;                                     //z
                        // right3 centres the hallway in the x gap from widthA3 to left3. With
                        // width 20, widthB 6, widthC 6 and widthHallway 2 the gap is 6..14, its
                        // middle is 10, so right3 = 9 and right3B = 11.
                        double right3 = widthA3 + (left3 - widthA3) / 2 - widthHallway / 2;   // w 
                        double right3B = right3 + widthHallway;
                        double depth3 = depth;
                        // verticalRight3 centres a hallway strip inside 0..widthA; widthA 10 gives
                        // 4..6.
                        double verticalRight3 = widthA / 2 - widthHallway / 2;
                        double verticalRight3B = verticalRight3 + widthHallway;
                        // verticalLeft3 centres another strip inside widthA..depth; depth 30 puts
                        // the middle at 20, giving 19..21.
                        double verticalLeft3 = widthA + (depth3 - widthA) / 2 - widthHallway / 2;
                        double verticalLeft3B = verticalLeft3 + widthHallway;
                        

                        // Example hallway cell: x 0, 9, 11, 20 and y 4, 6, 19, 21.
                        CreateZShapeCell(Resources.Hallway + (_cells.Count + 1), 0, right3, right3B, width3, verticalRight3, verticalRight3B, verticalLeft3, verticalLeft3B, bottom, top);

                        if (UtilityData.DivideRooms)
                        {
                            // Counts with widthRoom 3: to the right floor(11 / 3) = 3, to the left
                            // floor(6 / 3) = 2, bottom floor(6 / 3) = 2, top floor(11 / 3) = 3,
                            // leftmost floor(11 / 3) = 3, rightmost floor(6 / 3) = 2.
                            int numRoomsToRight3 = System.Convert.ToInt32(Math.Floor((verticalLeft3B - widthA) / widthRoom));
                            int numRoomsToLeft3 = System.Convert.ToInt32(Math.Floor((widthA - verticalRight3) / widthRoom));
                            
                            int numRoomsBottom3 = System.Convert.ToInt32(Math.Floor(widthA3 / widthRoom));
                            int numRoomsTop3 = System.Convert.ToInt32(Math.Floor(right3B / widthRoom));
                            
                            int numRoomsLeft3 = System.Convert.ToInt32(Math.Floor((width3 - right3) / widthRoom));
                            int numRoomsRight3 = System.Convert.ToInt32(Math.Floor((width3 - left3) / widthRoom));

                            // Example rooms: x 6..9 with y 10..13, 13..16 and 16..19, stepping up
                            // from widthA.
                            for (int j3 = 0; j3 < numRoomsToRight3; j3++)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthA3, right3, widthA + j3 * widthRoom,
                                    widthA + (j3 + 1) * widthRoom, bottom, top);                   // rooms to the right of the vertical hallway
                            }
                            // Example rooms: x 11..14 with y 7..10 and 4..7, stepping down from
                            // widthA.
                            for (int j3 = 0; j3 < numRoomsToLeft3; j3++)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), right3B, left3, widthA - (j3 + 1) * widthRoom,
                                    widthA - j3 * widthRoom, bottom, top);                 //rooms at the left of the vertical hallway  
                            }

                            // Example rooms: y 6..10 with x 0..3 and 3..6.
                            for (int j3 = 0; j3 < numRoomsBottom3; j3++)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), j3 * widthRoom, (j3 + 1) * widthRoom, verticalRight3B, widthA,
                                    bottom, top);                       // rooms to the bottom of the left side of horizontal hallway
                            }
                            for (int j3 = 0; j3 < numRoomsTop3; j3++)
                            {
                                // Example rooms: y 0..4 with x 0..3, 3..6 and 6..9.
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), j3 * widthRoom, (j3 + 1) * widthRoom, 0, verticalRight3, 
                                    bottom, top);                           //rooms to the bottom of the right side of horizontal hallway
                            }
                            for (int j3 = 0; j3 < numRoomsLeft3; j3++)
                            {
                                // Example rooms: y 21..30 with x 17..20, 14..17 and 11..14.
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), width3 - (j3 + 1) * widthRoom, width3 - j3 * widthRoom,
                                    verticalLeft3B, depth3, bottom, top);                    // top left of the horizontal hallway
                            }
                            for (int j3 = 0; j3 < numRoomsRight3; j3++)
                            {
                                // Example rooms: y 10..19 with x 17..20 and 14..17.
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), width3 - (j3 + 1) * widthRoom, width3 - j3 * widthRoom,
                                    widthA, verticalLeft3, bottom, top);          // top right of the horizontal hallway
                            }
                            // Example flags: to right 9 against 11 (true), to left 6 against 6
                            // (false), bottom 6 against 6 (false), top 9 against 11 (true),
                            // leftmost 9 against 11 (true), rightmost 6 against 6 (false).
                            bool remainderRightRooms3 = (Math.Abs(numRoomsToRight3 * widthRoom - (verticalLeft3B - widthA)) < 0.0001) ? false : true;
                            bool remainderLeftRooms3 = (Math.Abs(numRoomsToLeft3 * widthRoom - (widthA - verticalRight3)) < 0.0001) ? false : true;

                            bool remainderBottomRooms3 = (Math.Abs(numRoomsBottom3 * widthRoom - widthA3) < 0.0001) ? false : true;
                            bool remainderTopRooms3 = (Math.Abs(numRoomsTop3 * widthRoom - right3B) < 0.0001) ? false : true;

                            bool remainderLeftmostRooms3 = (Math.Abs(numRoomsLeft3 * widthRoom - (width3 - right3)) < 0.0001) ? false : true;
                            bool remainderRightmostRooms3 = (Math.Abs(numRoomsRight3 * widthRoom - (width3 - left3)) < 0.0001) ? false : true;

                            // Four leftover pieces follow. The first two are always rectangles,
                            // each shortened to the end of its slices when there is a remainder.
                            // The last two each choose between a rectangle and an L from a pair of
                            // flags. Example: no bottom remainder gives x 6..9, y 6..10.
                            if (remainderBottomRooms3)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), numRoomsBottom3 * widthRoom, right3, verticalRight3B,
                                    widthA, bottom, top);
                            }
                            else
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthA3, right3, verticalRight3B, widthA, bottom, top);
                            }
                            // Example: no rightmost remainder gives x 11..14, y 10..19.
                            if (remainderRightmostRooms3)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), right3B, width3 - numRoomsRight3 * widthRoom, widthA,
                                    verticalLeft3, bottom, top);
                            }
                            else
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), right3B, left3, widthA, verticalLeft3, bottom, top);
                            }
                            // This piece pairs the leftmost and to-right flags. Both are set in
                            // the example, giving an L with x 6, 11, 9, y 19, 30, 21 and a
                            // SouthEast cove.
                            if (!remainderLeftmostRooms3 && !remainderRightRooms3)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthA3, right3, verticalLeft3B, depth3,
                                    bottom, top);
                            }
                            else if (!remainderRightRooms3)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthA3, width3 - numRoomsLeft3 * widthRoom, verticalLeft3B,
                                    depth3, bottom, top);
                            }
                            else if (!remainderLeftmostRooms3)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), widthA3, right3, widthA + numRoomsToRight3 * widthRoom, depth3, bottom, top);
                            }
                            else
                            {
                                CreateLShapeCell(Resources.Room + (_cells.Count + 1), widthA3, width3 - numRoomsLeft3 * widthRoom, right3, widthA + numRoomsToRight3 * widthRoom,
                                    depth3, verticalLeft3B, bottom, top, 
                                    LShapeCove.SouthEast);
                            }
                            // This piece pairs the top and to-left flags. Only top is set in the
                            // example, so the else-if on remainderLeftRooms3 builds x 9..14, y
                            // 0..4.
                            if (!remainderTopRooms3 && !remainderLeftRooms3)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), right3B, left3, 0, verticalRight3, bottom, top);
                            }
                            else if (!remainderLeftRooms3)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), numRoomsTop3 * widthRoom, left3, 0, verticalRight3,
                                    bottom, top);
                            }
                            else if (!remainderTopRooms3)
                            {
                                CreateRectangleCell(Resources.Room + (_cells.Count + 1), right3B, left3, 0, widthA - numRoomsToLeft3 * widthRoom, bottom, top);
                            }
                            else
                            {
                                CreateLShapeCell(Resources.Room + (_cells.Count + 1), numRoomsTop3 * widthRoom, left3, right3B, 0,
                                    widthA - numRoomsToLeft3 * widthRoom, verticalRight3, bottom, top, 
                                    LShapeCove.NorthWest);
                            }
                        }
                        else
                        {
                            // Undivided: two room cells, one on each side of the hallway. In the
                            // example the first has x 0, 11, 14, 20 and y 0, 4, 10, 19, and the
                            // second has x 0, 6, 9, 20 and y 6, 10, 21, 30.
                            CreateZShapeCell(Resources.Room + (_cells.Count + 1), 0, right3B, left3, width3, 0, verticalRight3, widthA, verticalLeft3, bottom, top);
                            CreateZShapeCell(Resources.Room + (_cells.Count + 1), 0, widthA3, right3, width3, verticalRight3B, widthA, verticalLeft3B, depth3, bottom, top);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sets six template fields, then the module templates, on every room in Project.Rooms,
        /// choosing the hallway or rooms variant from UtilityData. The choice is a prefix test on
        /// the room name against Resources.Hallway, so it depends on the names given by the Convert
        /// methods. Any room whose name begins with that text gets the hallway templates.
        /// </summary>
        private void AssignTemplatesToRoomsInUtility()
        {
            foreach (var room in Project.Rooms)
            {
                var isHall = room.Name.StartsWith(Resources.Hallway);

                room.Organisation.TemplateData = isHall ?
                    UtilityData.OrganisationTemplateHallway :
                    UtilityData.OrganisationTemplateRooms;

                room.Ventilation.TemplateData = isHall ?
                    UtilityData.VentilationTemplateHallway :
                    UtilityData.VentilationTemplateRooms;

                room.Emission.TemplateData = isHall ?
                    UtilityData.EmissionTemplateHallway :
                    UtilityData.EmissionTemplateRooms;

                room.EmissionDhw.TemplateData = isHall ?
                    UtilityData.EmissionDhwTemplateHallway :
                    UtilityData.EmissionDhwTemplateRooms;

                room.Architectural.TemplateData = isHall ?
                    UtilityData.ArchitecturalTemplateHallway :
                    UtilityData.ArchitecturalTemplateRooms;

                room.RoomRequirements.TemplateData = isHall
                    ? UtilityData.RoomRequirementsTemplateHallway
                    : UtilityData.RoomRequirementsTemplateRooms;

                // Module templates are applied to the same room once its six fixed templates are
                // set.
                this.AssignModuleTemplatesInUtility(room, isHall);
            }
        }

        /// <summary>
        /// For each entry in UtilityData.ModuleTemplates, looks up the room's applied data for the
        /// entry's key through a DataContainerFacade, then sets its template to the entry's hallway
        /// or rooms template.
        /// </summary>
        private void AssignModuleTemplatesInUtility(Room room, bool isHall)
        {
            var facade = new DataContainerFacade(room, null);
            foreach (var pair in UtilityData.ModuleTemplates)
            {
                // The explicit cast throws InvalidCastException if the object returned is not an
                // AppliedAspectBase.
                var appliedData = (AppliedAspectBase)facade.GetAppliedData(pair.Key);
                var newTemplate = isHall ? pair.Value.HallwayTemplate : pair.Value.RoomsTemplate;
                appliedData.Template = newTemplate;
                // IsOverridden is true exactly when the chosen template is null. An entry with no
                // template for this kind of room therefore leaves the data marked as overridden,
                // and assigning a template clears the flag.
                appliedData.IsOverridden = newTemplate == null;
            }
        }

        private void ClearGeometry()
        {
            Geometry.ClearGeometryModel();
        }

        /// <summary>
        /// Turns the wizard's OrientationAngle into the orientation each side's walls must have,
        /// then searches for window faces on every side flagged with windows before searching for
        /// door faces. Sides are handled independently, and a side with neither flag set is
        /// skipped.
        /// </summary>
        private void SearchForChildFaces()
        {
            // The cast applies to HouseData alone, so HouseData is used whenever it is not null
            // and UtilityData otherwise.
            GeometryWizardDataObject data = (GeometryWizardDataObject) HouseData ?? UtilityData;

            int gridOrientationAngle = data.OrientationAngle;

            if (data.WindowsLeftPresent)
            {
                // Each side's target is its base direction minus the grid angle: Left 270, Right
                // 90, Front 180, Rear 0. When the angle exceeds the base, 360 is added to wrap the
                // result. For angle 30 this gives Left 240, Right 60, Front 150 and Rear 330; for
                // angle 300 it gives Left 330, Right 150, Front 240 and Rear 60. Angles from 0 to
                // 359 yield results in 0 to 359.
                SearchForWindowChildFaces(Side.Left, gridOrientationAngle == 0 ? 270 : gridOrientationAngle > 270 ? 630 - gridOrientationAngle : 270 - gridOrientationAngle);
            }

            if (data.WindowsRightPresent)
            {
                SearchForWindowChildFaces(Side.Right, gridOrientationAngle == 0 ? 90 : gridOrientationAngle > 90 ? 450 - gridOrientationAngle : 90 - gridOrientationAngle);
            }
            
            if (data.WindowsFrontPresent)
            {
                SearchForWindowChildFaces(Side.Front, gridOrientationAngle == 0 ? 180 : gridOrientationAngle > 180 ? 540 - gridOrientationAngle : 180 - gridOrientationAngle);
            }
            
            if (data.WindowsRearPresent)
            {
                // For Rear the base is 0, so 0 stays 0 and any other angle maps to 360 - angle.
                SearchForWindowChildFaces(Side.Rear, gridOrientationAngle == 0 ? gridOrientationAngle : 360 - gridOrientationAngle);
            }

            // Doors on a side are searched only when that side has no windows or its windows were
            // entered as Measurements; for any other window input type, that side's door search is
            // skipped. Each side uses the same target angle as its window search.
            if (data.DoorsLeftPresent && (!data.WindowsLeftPresent || data.WindowsLeftInputType == WindowInputType.Measurements))
            {
                SearchForDoorChildFaces(Side.Left, gridOrientationAngle == 0 ? 270 : gridOrientationAngle > 270 ? 630 - gridOrientationAngle : 270 - gridOrientationAngle);
            }

            if (data.DoorsRightPresent && (!data.WindowsRightPresent || data.WindowsRightInputType == WindowInputType.Measurements))
            {
                SearchForDoorChildFaces(Side.Right, gridOrientationAngle == 0 ? 90 : gridOrientationAngle > 90 ? 450 - gridOrientationAngle : 90 - gridOrientationAngle);
            }

            if (data.DoorsFrontPresent && (!data.WindowsFrontPresent || data.WindowsFrontInputType == WindowInputType.Measurements))
            {
                SearchForDoorChildFaces(Side.Front, gridOrientationAngle == 0 ? 180 : gridOrientationAngle > 180 ? 540 - gridOrientationAngle : 180 - gridOrientationAngle);
            }

            if (data.DoorsRearPresent && (!data.WindowsRearPresent || data.WindowsRearInputType == WindowInputType.Measurements))
            {
                SearchForDoorChildFaces(Side.Rear, gridOrientationAngle == 0 ? gridOrientationAngle : 360 - gridOrientationAngle);
            }
        }

        /// <summary>
        /// Walks every face of every cell in Geometry.Cells and passes each face that survives
        /// three filters to CreateWindowChildFaces.
        /// </summary>
        private void SearchForWindowChildFaces(Side side, int orientationAngle)
        {
            foreach (var cell in Geometry.Cells)
            {
                foreach (var face in cell.Faces)
                {
                    // A face for which GetOtherMainFace returns an object is skipped, so only
                    // faces without another main face go on to the checks below.
                    if (face.GetOtherMainFace() != null)
                    {
                        continue;
                    }

                    // Orientation must equal the target exactly, with no tolerance, so the value
                    // computed in SearchForChildFaces has to match what the face geometry engine
                    // reports.
                    if (face.FaceGeometryEngine.Orientation != orientationAngle)
                    {
                        continue;
                    }

                    // Slope must be exactly 90 as well. Together with the orientation test, only
                    // faces with slope 90 and the side's orientation reach CreateWindowChildFaces,
                    // for example orientation 240 for Left at grid angle 30.
                    if (face.FaceGeometryEngine.Slope != 90)
                    {
                        continue;
                    }

                    CreateWindowChildFaces(side, face);
                }
            }
        }
    }
}
