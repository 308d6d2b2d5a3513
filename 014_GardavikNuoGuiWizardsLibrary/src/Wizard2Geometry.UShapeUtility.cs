/*
 * Lays out the cells of a U-shaped building floor by floor, using the sizes in UtilityData and the
 * helpers CreateUShapeCell, CreateLShapeCell and CreateRectangleCell, each given an x span, a y
 * span and the floor's bottom and top heights. On each storey a U-shaped hallway cell is placed
 * first, along the outer edge, the inner edge or the middle of the U, as HallwayLocation picks.
 * The remaining area then becomes either U-shaped room cells or, when DivideRooms is set, rooms
 * roomWidth wide stacked down both arms from depth and then along the base. Strips too short for a
 * whole room are merged into corner L-shapes, widened rectangles or U-shapes, depending on which
 * remainders are nonzero. Each cell name is a Hallway or Room resource string plus one more than
 * the current count of _cells.
 */
using System;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library;

namespace Gardavik.NuoGui.Wizards.Library
{
  public partial class Wizard2Geometry
  {
    /// <summary>
    /// Reads all sizes once, then runs the same plan for every storey, so upper floors repeat the
    /// ground floor shifted up by height.
    /// </summary>
    private void ConvertUShapeUtility()
    {
      // Both margins are fixed at 0; they serve as the low x and y bounds of outer cells and,
      // through floorBottomZ, as the base height of the ground floor.
      double leftMargin = 0;
      double frontMargin = 0;

      // As the calls below use them: depth is the arm length along y and width the full span along
      // x. widthA is the depth of the base, widthB the width of the left arm, measured from x 0,
      // and widthC the width of the right arm, measured back from width.
      double depth = UtilityData.Depth;
      double width = UtilityData.Width;
      double widthA = UtilityData.WidthA;
      double widthB = UtilityData.WidthB;
      double widthC = UtilityData.WidthC;
      double height = UtilityData.Height;

      // Held as a double, so if Storeys carries a fraction the int counter below rounds it up; for
      // example, 2.5 gives floors 0, 1 and 2.
      double floors = UtilityData.Storeys;

      double hallWayWidth = UtilityData.WidthHallway;
      double roomWidth = UtilityData.WidthRoom;

      // Set only in the Center case, where it holds the suffix used for that floor's hallway name.
      int utilityNode;

      // Each pass builds one storey; the break statements inside the switch leave only the switch,
      // so the loop still goes on to the next floor.
      for (int floorCounter = 0; floorCounter < floors; floorCounter++)
      {
        // With height 3, floor 0 spans z 0 to 3 and floor 2 spans z 6 to 9.
        double floorBottomZ = frontMargin + (floorCounter * height);
        double floorTopZ = floorBottomZ + height;

        // Each case creates the hallway first, then stops with undivided room cells unless
        // DivideRooms is set.
        switch (UtilityData.HallwayLocation)
        {
          // Left: the hallway is a band hallWayWidth wide around the outside; its outer span is x
          // 0 to width and y 0 to depth, and its cut-out starts hallWayWidth in from the sides and
          // from y 0.
          case HallwayLocation.Left:
            CreateUShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Hallway + (_cells.Count + 1), leftMargin, width, frontMargin, depth, hallWayWidth, width - hallWayWidth, hallWayWidth,
              floorBottomZ, floorTopZ, UShapeCove.North);
            if (!UtilityData.DivideRooms)
            {
              // Undivided: one room U fills the area inside the hallway, x hallWayWidth to width -
              // hallWayWidth and y hallWayWidth to depth, with the courtyard cut from widthB to
              // width - widthC above widthA.
              CreateUShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), hallWayWidth, width - hallWayWidth, hallWayWidth, depth, widthB, width - widthC, widthA,
                floorBottomZ, floorTopZ, UShapeCove.North);
              break;
            }
            // Left of hallway
            int numberOfWholeRooms = System.Convert.ToInt32(Math.Floor((depth - widthA) / roomWidth));
            // numberOfWholeRooms counts the full rooms that fit in each arm between widthA and
            // depth; for example, depth 20, widthA 8 and roomWidth 5 give floor(12 / 5) = 2. This
            // variable and uneven are declared here but reassigned in the Right and Center cases,
            // because all switch sections share one scope. If roomWidth is 0, the quotient is
            // infinite or NaN and Convert.ToInt32 throws an OverflowException.
            for (int nofWholeRooms = 0; nofWholeRooms < numberOfWholeRooms; nofWholeRooms++)
            {
              // Rooms are placed from the far end inward. Room n spans y from depth -
              // (n+1)·roomWidth to depth - n·roomWidth, so in the example the two rooms cover
              // 15..20 and 10..15, leaving y hallWayWidth..10 for the corner and base cells.
              CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), hallWayWidth, widthB, depth - (nofWholeRooms + 1) * roomWidth, depth - nofWholeRooms * roomWidth,
                floorBottomZ, floorTopZ);
              // The matching room in the right arm spans x width - widthC to width - hallWayWidth.
              CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC, width - hallWayWidth, depth - (nofWholeRooms + 1) * roomWidth,
                depth - nofWholeRooms * roomWidth, floorBottomZ, floorTopZ);
            }

            // uneven is true when the whole rooms leave a strip in the arms above widthA. The
            // 0.0001 tolerance absorbs floating-point error: 12 - 2·5 gives true, while 12 - 3·4
            // gives false.
            bool uneven = Math.Abs(numberOfWholeRooms * roomWidth - (depth - widthA)) >= 0.0001;

            // If one room is wider than the left arm's free width, widthB - hallWayWidth, the
            // corner room is instead made roomWidth long along the base.
            if (roomWidth > widthB - hallWayWidth)
            {
              // If the room is also wider than the base span from the hallway to the right arm, no
              // split is possible and the whole remainder becomes a single cell.
              if (roomWidth > width - widthC - hallWayWidth)
              {
                if (uneven)
                {
                  // The arm strips still reach up to depth - numberOfWholeRooms·roomWidth, so the
                  // leftover keeps the U outline, with its top cut at that height.
                  CreateUShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Hallway + (_cells.Count + 1), hallWayWidth, width - hallWayWidth, hallWayWidth, depth - numberOfWholeRooms * roomWidth, widthB, width - widthC,
                      widthA, floorBottomZ, floorTopZ, UShapeCove.North);
                }
                else
                {
                  // With no arm strip left over, the remainder is just the base rectangle from y
                  // hallWayWidth to widthA.
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), hallWayWidth, width - hallWayWidth, hallWayWidth, widthA, floorBottomZ, floorTopZ);
                }
              }
              else // Roomsize NE
              {
                if (uneven)
                {
                  // The corner room is an L: roomWidth along the base from x hallWayWidth, joined
                  // to the left arm strip up to widthB and up to the leftover height.
                  CreateLShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), hallWayWidth, hallWayWidth + roomWidth, widthB, hallWayWidth,
                    depth - numberOfWholeRooms * roomWidth, widthA, floorBottomZ, floorTopZ, LShapeCove.NorthEast);
                }
                else
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), hallWayWidth, hallWayWidth + roomWidth, hallWayWidth,
                    widthA, floorBottomZ, floorTopZ);
                }

                // Counts whole rooms across the base from the hallway to width - widthC. Slot 0 is
                // the corner room just made, so the loop starts at 1. For example, width 30,
                // hallWayWidth 2, widthC 8 and roomWidth 5 give floor(20 / 5) = 4, and the loop
                // adds rooms at x 7..12, 12..17 and 17..22.
                int numberOfWholeRoomsNorth = System.Convert.ToInt32(Math.Floor((width - hallWayWidth - widthC) / roomWidth));

                // Between NE and NW
                for (int nofWholeRooms = 1; nofWholeRooms < numberOfWholeRoomsNorth; nofWholeRooms++)
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), hallWayWidth + nofWholeRooms * roomWidth,
                    hallWayWidth + (nofWholeRooms + 1) * roomWidth, hallWayWidth, widthA, floorBottomZ, floorTopZ);
                }
                // unevenNE tells whether those base rooms stop short of width - widthC. The four
                // endings below choose the last cell from the two remainders, and each of the
                // first three leaves the switch with break.
                bool unevenNE = Math.Abs(numberOfWholeRoomsNorth * roomWidth - (width - widthC - hallWayWidth)) >= 0.0001;

                if (!unevenNE && !uneven)
                {
                  // Neither remainder: the last cell is the base end of the right arm, x width -
                  // widthC to width - hallWayWidth, between y hallWayWidth and widthA.
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC, width - hallWayWidth, hallWayWidth,
                    widthA, floorBottomZ, floorTopZ);
                  break;
                }
                if (!uneven)
                {
                  // Base remainder only: one rectangle runs from the last whole room to the
                  // hallway on the right, absorbing the right arm's base end.
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), hallWayWidth + numberOfWholeRoomsNorth * roomWidth, width - hallWayWidth, hallWayWidth,
                    widthA, floorBottomZ, floorTopZ);
                  break;
                }
                if (!unevenNE)
                {
                  // Arm remainder only: the right arm's base end is stretched up to the top of the
                  // leftover strip.
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC, width - hallWayWidth, hallWayWidth, depth - numberOfWholeRooms * roomWidth,
                    floorBottomZ, floorTopZ);
                  break;
                }
                // NW
                CreateLShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), hallWayWidth + numberOfWholeRoomsNorth * roomWidth, width - hallWayWidth,
                    width - widthC, hallWayWidth, depth - numberOfWholeRooms * roomWidth, widthA, floorBottomZ, floorTopZ, LShapeCove.NorthWest);
              }
            }
            else // Roomsize north
            {
              // Rooms fit the left arm's width, so the left corner is a rectangle exactly that
              // wide, x hallWayWidth to widthB. It reaches up to the arm leftover when uneven,
              // otherwise only to widthA.
              if (uneven)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), hallWayWidth, widthB, hallWayWidth, depth - numberOfWholeRooms * roomWidth, floorBottomZ,
                    floorTopZ);
              }
              else
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), hallWayWidth, widthB, hallWayWidth, widthA, floorBottomZ, floorTopZ);
              }

              // Here base rooms start at widthB and run toward width - widthC. The count starts at
              // 0 because the corner cell lies outside this span.
              int numberOfWholeRoomsNorth = System.Convert.ToInt32(Math.Floor((width - widthB - widthC) / roomWidth));

              // First in line
              for (int nofWholeRooms = 0; nofWholeRooms < numberOfWholeRoomsNorth; nofWholeRooms++)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), widthB + nofWholeRooms * roomWidth, widthB + (nofWholeRooms + 1) * roomWidth,
                  hallWayWidth, widthA, floorBottomZ, floorTopZ);
              }
              // The same remainder test for the base span; the endings below mirror those of the
              // branch above.
              bool unevenN = Math.Abs(numberOfWholeRoomsNorth * roomWidth - (width - widthC - widthB)) >= 0.0001;

              if (!unevenN && !uneven)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC, width - hallWayWidth, hallWayWidth, widthA,
                  floorBottomZ, floorTopZ);
                break;
              }
              if (!uneven)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), widthB + numberOfWholeRoomsNorth * roomWidth, width - hallWayWidth, hallWayWidth,
                  widthA, floorBottomZ, floorTopZ);
                break;
              }
              if (!unevenN)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC, width - hallWayWidth, hallWayWidth, depth - numberOfWholeRooms * roomWidth,
                  floorBottomZ, floorTopZ);
                break;
              }
              // Both remainders: an L joins the base leftover, from the last whole room, to the
              // right arm strip up to its leftover height.
              CreateLShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), widthB + numberOfWholeRoomsNorth * roomWidth, width - hallWayWidth, width - widthC,
                hallWayWidth, depth - numberOfWholeRooms * roomWidth, widthA, floorBottomZ, floorTopZ, LShapeCove.NorthWest);

            }
            // Reached after the single remainder cell or after either final L-shape; every other
            // ending has already left the switch through its own break.
            break;
          case HallwayLocation.Right:

            // Right: the hallway lines the inside of the U. Its outer span is x widthB -
            // hallWayWidth to width - widthC + hallWayWidth and y widthA - hallWayWidth to depth,
            // with the courtyard cut at widthB, width - widthC and widthA, so the rooms take the
            // outer band.
            CreateUShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Hallway + (_cells.Count + 1), widthB - hallWayWidth, width - widthC + hallWayWidth, widthA - hallWayWidth, depth, widthB,
              width - widthC, widthA, floorBottomZ, floorTopZ, UShapeCove.North);
            if (!UtilityData.DivideRooms)
            {
              // Undivided: one room U covers the footprint from the origin to width and depth, cut
              // out where the hallway's outer edge begins.
              CreateUShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, width, frontMargin, depth, widthB - hallWayWidth,
                width - widthC + hallWayWidth, widthA - hallWayWidth, floorBottomZ, floorTopZ, UShapeCove.North);
              break;
            }
            // Left of hallway
            numberOfWholeRooms = System.Convert.ToInt32(Math.Floor((depth - widthA + hallWayWidth) / roomWidth));
            // Arm rooms here lie in the outer strips, and the arm length to fill is depth - widthA
            // + hallWayWidth, because the base ends at widthA - hallWayWidth. For example, depth
            // 20, widthA 8, hallWayWidth 2 and roomWidth 5 give floor(14 / 5) = 2 rooms, with 4
            // left over.
            for (int nofWholeRooms = 0; nofWholeRooms < numberOfWholeRooms; nofWholeRooms++)
            {
              // Left strip is x 0 to widthB - hallWayWidth and right strip is width - widthC +
              // hallWayWidth to width; with the numbers above, the first pair lies at y 15..20.
              CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), 0, widthB - hallWayWidth, depth - (nofWholeRooms + 1) * roomWidth, depth - nofWholeRooms * roomWidth,
                floorBottomZ, floorTopZ);
              CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC + hallWayWidth, width, depth - (nofWholeRooms + 1) * roomWidth, depth - nofWholeRooms * roomWidth,
                floorBottomZ, floorTopZ);
            }

            // Recomputed for this case's longer arm length; in the example, 14 - 10 = 4 leaves a
            // strip, so uneven is true.
            uneven = Math.Abs(numberOfWholeRooms * roomWidth - (depth - widthA + hallWayWidth)) >= 0.0001;

            if (roomWidth > widthB - hallWayWidth)
            {
              // When the room is wider than width - widthC, the base is not split and one
              // remainder cell spans x 0 to width.
              if (roomWidth > width - widthC)
              {
                if (uneven)
                {
                  // Uneven: a U covers the base band and the arm leftovers up to depth -
                  // numberOfWholeRooms·roomWidth, with its cut-out where the hallway begins.
                  CreateUShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Hallway + (_cells.Count + 1), leftMargin, width, frontMargin, depth - numberOfWholeRooms * roomWidth, widthB - hallWayWidth,
                    width - widthC + hallWayWidth, widthA - hallWayWidth, floorBottomZ, floorTopZ, UShapeCove.North);
                }
                else
                {
                  // Even: only the base band, y 0 to widthA - hallWayWidth, remains.
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, width, frontMargin, widthA - hallWayWidth, floorBottomZ, floorTopZ);
                }
              }
              else // Roomsize NE
              {
                if (uneven)
                {
                  // The corner room starts at x 0 and is roomWidth long along the base; it becomes
                  // an L with the left strip, up to widthB - hallWayWidth, when the arms have a
                  // leftover.
                  CreateLShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, roomWidth, widthB - hallWayWidth, frontMargin, depth - numberOfWholeRooms * roomWidth,
                      widthA - hallWayWidth, floorBottomZ, floorTopZ, LShapeCove.NorthEast);
                }
                else
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, roomWidth, frontMargin, widthA - hallWayWidth, floorBottomZ, floorTopZ);
                }

                // The base run is counted from x 0 to width - widthC + hallWayWidth, the inner
                // edge of the right outer strip. Slot 0 is the corner room, so the loop starts at
                // 1 and room k spans k·roomWidth to (k+1)·roomWidth.
                int numberOfWholeRoomsNorth = System.Convert.ToInt32(Math.Floor((width - widthC + hallWayWidth) / roomWidth));

                // Between NE and NW
                for (int nofWholeRooms = 1; nofWholeRooms < numberOfWholeRoomsNorth; nofWholeRooms++)
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), nofWholeRooms * roomWidth, (nofWholeRooms + 1) * roomWidth, frontMargin,
                    widthA - hallWayWidth, floorBottomZ, floorTopZ);
                }

                // unevenNE is true when those rooms stop short of width - widthC + hallWayWidth.
                // The endings below pick the right-hand closing cell and break out of the switch.
                bool unevenNE = Math.Abs(numberOfWholeRoomsNorth * roomWidth - (width - widthC + hallWayWidth)) >= 0.0001;

                if (!unevenNE && !uneven)
                {
                  // Nothing left over: the final cell is the base end of the right strip.
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC + hallWayWidth, width, frontMargin, widthA - hallWayWidth,
                    floorBottomZ, floorTopZ);
                  break;
                }
                if (!uneven)
                {
                  // Base leftover only: one rectangle runs from the last whole room out to width.
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), numberOfWholeRoomsNorth * roomWidth, width, frontMargin, widthA - hallWayWidth, floorBottomZ,
                    floorTopZ);
                  break;
                }
                if (!unevenNE)
                {
                  // Arm leftover only: the right strip's base end is stretched up to the top of
                  // the leftover.
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC + hallWayWidth, width, frontMargin, depth - numberOfWholeRooms * roomWidth,
                    floorBottomZ, floorTopZ);
                  break;
                }
                // NW
                CreateLShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), numberOfWholeRoomsNorth * roomWidth, width, width - widthC + hallWayWidth, frontMargin,
                    depth - numberOfWholeRooms * roomWidth, widthA - hallWayWidth, floorBottomZ, floorTopZ, LShapeCove.NorthWest);

              }
            }
            else // Roomsize north
            {
              // Rooms fit the left outer strip, so the left corner is a rectangle of that strip's
              // width, x 0 to widthB - hallWayWidth.
              if (uneven)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, widthB - hallWayWidth, frontMargin, depth - numberOfWholeRooms * roomWidth,
                   floorBottomZ, floorTopZ);
              }
              else
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, widthB - hallWayWidth, frontMargin, widthA - hallWayWidth, floorBottomZ,
                  floorTopZ);
              }

              // Base rooms begin at widthB - hallWayWidth and fill width - widthB - widthC +
              // 2·hallWayWidth, the base length between the outer strips. For example, width 30,
              // widthB 8, widthC 8, hallWayWidth 2 and roomWidth 5 give floor(18 / 5) = 3 rooms,
              // with 3 left over.
              int numberOfWholeRoomsNorth = System.Convert.ToInt32(Math.Floor((width - widthB + hallWayWidth - widthC + hallWayWidth) / roomWidth));

              // First in line
              for (int nofWholeRooms = 0; nofWholeRooms < numberOfWholeRoomsNorth; nofWholeRooms++)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), widthB - hallWayWidth + nofWholeRooms * roomWidth,
                  widthB - hallWayWidth + (nofWholeRooms + 1) * roomWidth, frontMargin, widthA - hallWayWidth, floorBottomZ, floorTopZ);
              }

              // In that example unevenN is true, so one of the later endings must absorb the
              // 3-unit base remainder.
              bool unevenN = Math.Abs(numberOfWholeRoomsNorth * roomWidth - (width - widthB + hallWayWidth - widthC + hallWayWidth)) >= 0.0001;

              if (!unevenN && !uneven)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC + hallWayWidth, width, frontMargin, widthA - hallWayWidth,
                   floorBottomZ, floorTopZ);
                break;
              }
              if (!uneven)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), widthB - hallWayWidth + numberOfWholeRoomsNorth * roomWidth,
                  width, frontMargin, widthA - hallWayWidth, floorBottomZ, floorTopZ);
                break;
              }
              if (!unevenN)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC + hallWayWidth, width, frontMargin, depth - numberOfWholeRooms * roomWidth,
                  floorBottomZ, floorTopZ);
                break;
              }
              // Both leftovers: the L joins the base remainder to the right strip up to the arm
              // leftover height.
              CreateLShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), widthB - hallWayWidth + numberOfWholeRoomsNorth * roomWidth, width,
                width - widthC + hallWayWidth, frontMargin, depth - numberOfWholeRooms * roomWidth, widthA - hallWayWidth, floorBottomZ, floorTopZ,
                LShapeCove.NorthWest);

            }
            break;

          case HallwayLocation.Center:
            // Center: the hallway runs down the middle of each arm and across the middle of the
            // base. For example, widthB 6 and hallWayWidth 2 put the left leg at x 2..4; width 20
            // and widthC 6 put the right leg at x 16..18; widthA 8 puts the base run at y 3..5.
            double NorthHallwayXBegin = widthB / 2 - hallWayWidth / 2;
            double NorthHallwayXEnd = NorthHallwayXBegin + hallWayWidth;

            double WestHallwayXBegin = width - widthC + widthC / 2 - hallWayWidth / 2;
            double WestHallwayXEnd = WestHallwayXBegin + hallWayWidth;

            double YHallwayBegin = widthA / 2 - hallWayWidth / 2;
            double YHallwayEnd = YHallwayBegin + hallWayWidth;

            // Captured once and used only to name this floor's hallway.
            utilityNode = _cells.Count + 1;
            // The hallway U spans the outer edges of the centered runs and is cut out between
            // their inner edges, which divides the rooms into an outer ring and an inner ring.
            CreateUShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Hallway + utilityNode, NorthHallwayXBegin, WestHallwayXEnd, YHallwayBegin, depth, NorthHallwayXEnd, WestHallwayXBegin,
              YHallwayEnd, floorBottomZ, floorTopZ, UShapeCove.North);

            if (!UtilityData.DivideRooms)
            {
              // Undivided: one U for the outer ring, outside the hallway, and one for the inner
              // ring, between the hallway and the courtyard.
              CreateUShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, width, frontMargin, depth, NorthHallwayXBegin,
                WestHallwayXEnd, YHallwayBegin, floorBottomZ, floorTopZ, UShapeCove.North);
              CreateUShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXEnd, WestHallwayXBegin, YHallwayEnd, depth, widthB, width - widthC, widthA,
                floorBottomZ, floorTopZ, UShapeCove.North);
              break;
            }

            // Devide the rooms
            int numberOfWholeRoomsLeft = System.Convert.ToInt32(Math.Floor((depth - YHallwayBegin) / roomWidth));
            // Two counts are needed because the rings' arms start at different heights:
            // YHallwayBegin for the outer ring and widthA for the inner ring. Depth 20, widthA 8,
            // YHallwayBegin 3 and roomWidth 5 give floor(17 / 5) = 3 and floor(12 / 5) = 2.
            numberOfWholeRooms = System.Convert.ToInt32(Math.Floor((depth - widthA) / roomWidth));

            // Outer-ring arm rooms, x 0 to NorthHallwayXBegin and WestHallwayXEnd to width,
            // stacked down from depth.
            for (int numberOfWholeRoomCounter = 0; numberOfWholeRoomCounter < numberOfWholeRoomsLeft; numberOfWholeRoomCounter++)
            {
              CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, NorthHallwayXBegin, depth - (numberOfWholeRoomCounter + 1) * roomWidth,
                depth - numberOfWholeRoomCounter * roomWidth, floorBottomZ, floorTopZ);
              CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), WestHallwayXEnd, width, depth - (numberOfWholeRoomCounter + 1) * roomWidth,
                depth - numberOfWholeRoomCounter * roomWidth, floorBottomZ, floorTopZ);
            }

            // Inner-ring arm rooms, x NorthHallwayXEnd to widthB and width - widthC to
            // WestHallwayXBegin.
            for (int numberOfWholeRoomsCounter = 0; numberOfWholeRoomsCounter < numberOfWholeRooms; numberOfWholeRoomsCounter++)
            {
              CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXEnd, widthB, depth - (numberOfWholeRoomsCounter + 1) * roomWidth,
                depth - numberOfWholeRoomsCounter * roomWidth, floorBottomZ, floorTopZ);
              CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC, WestHallwayXBegin, depth - (numberOfWholeRoomsCounter + 1) * roomWidth,
                depth - numberOfWholeRoomsCounter * roomWidth, floorBottomZ, floorTopZ);
            }

            // unevenLeft flags a leftover in the outer arms; in the example 17 - 15 = 2 remains,
            // so it is true.
            bool unevenLeft = Math.Abs(numberOfWholeRoomsLeft * roomWidth - (depth - YHallwayBegin)) >= 0.0001;

            // The outer base is closed with the same choices as in the other cases, but through
            // if/else chains rather than break, because the inner ring on this floor is still to
            // be laid out below.
            if (roomWidth > NorthHallwayXBegin)
            {
              // Room wider than the whole span from 0 to WestHallwayXEnd: the outer-ring remainder
              // becomes a single cell.
              if (roomWidth > WestHallwayXEnd)
              {
                if (unevenLeft)
                {
                  CreateUShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, width, frontMargin, depth - numberOfWholeRoomsLeft * roomWidth,
                    NorthHallwayXBegin, WestHallwayXEnd, YHallwayBegin, floorBottomZ, floorTopZ, UShapeCove.North);
                }
                else
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, width, frontMargin, YHallwayBegin, floorBottomZ, floorTopZ);
                }
              }
              else // Roomsize NW
              {

                if (unevenLeft)
                {
                  // The corner L keeps roomWidth along the base from x 0 and takes the left outer
                  // strip up to NorthHallwayXBegin.
                  CreateLShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, roomWidth, NorthHallwayXBegin, frontMargin,
                    depth - numberOfWholeRoomsLeft * roomWidth, YHallwayBegin, floorBottomZ, floorTopZ, LShapeCove.NorthEast);
                }
                else
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, roomWidth, frontMargin, YHallwayBegin, floorBottomZ, floorTopZ);
                }

                // Outer base rooms are counted over 0..WestHallwayXEnd, which includes the right
                // outer strip's x range; the loop starts at 1 because the corner room holds slot
                // 0.
                int numberOfWholeRoomsNorth = System.Convert.ToInt32(Math.Floor(WestHallwayXEnd / roomWidth));

                // Between NW and NE
                for (int numberOfWholeRoomCounter = 1; numberOfWholeRoomCounter < numberOfWholeRoomsNorth; numberOfWholeRoomCounter++)
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), numberOfWholeRoomCounter * roomWidth,
                    (numberOfWholeRoomCounter + 1) * roomWidth, leftMargin, YHallwayBegin, floorBottomZ, floorTopZ);
                }

                // unevenNorth selects the closing cell on the right of the outer base, together
                // with unevenLeft.
                bool unevenNorth = Math.Abs(numberOfWholeRoomsNorth * roomWidth - WestHallwayXEnd) >= 0.0001;

                if (!unevenNorth && !unevenLeft)
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), WestHallwayXEnd, width, frontMargin, YHallwayBegin, floorBottomZ, floorTopZ);
                }
                else if (!unevenLeft)
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), numberOfWholeRoomsNorth * roomWidth, width, frontMargin, YHallwayBegin,
                    floorBottomZ, floorTopZ);
                }
                else if (!unevenNorth)
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), WestHallwayXEnd, width, frontMargin, depth - numberOfWholeRoomsLeft * roomWidth,
                    floorBottomZ, floorTopZ);
                }
                else
                {
                  CreateLShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), numberOfWholeRoomsNorth * roomWidth, width, WestHallwayXEnd,
                    frontMargin, depth - numberOfWholeRoomsLeft * roomWidth, YHallwayBegin, floorBottomZ, floorTopZ, LShapeCove.NorthWest);
                }
              }
            }
            else // Roomsize center
            {
              // Room fits the left outer strip: the corner is a rectangle from x 0 to
              // NorthHallwayXBegin.
              if (unevenLeft)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, NorthHallwayXBegin, frontMargin, depth - numberOfWholeRoomsLeft * roomWidth,
                    floorBottomZ, floorTopZ);
              }
              else
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), leftMargin, NorthHallwayXBegin, frontMargin, YHallwayBegin, floorBottomZ, floorTopZ);
              }

              // Base rooms start at NorthHallwayXBegin, below the hallway's left leg, and are
              // counted up to WestHallwayXEnd.
              int numberOfWholeRoomsNorth = System.Convert.ToInt32(Math.Floor((WestHallwayXEnd - NorthHallwayXBegin) / roomWidth));

              for (int numberOfWholeRoomsCounter = 0; numberOfWholeRoomsCounter < numberOfWholeRoomsNorth; numberOfWholeRoomsCounter++)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXBegin + numberOfWholeRoomsCounter * roomWidth,
                  NorthHallwayXBegin + (numberOfWholeRoomsCounter + 1) * roomWidth, leftMargin, YHallwayBegin, floorBottomZ, floorTopZ);
              }

              bool unevenNorth = Math.Abs(numberOfWholeRoomsNorth * roomWidth - (WestHallwayXEnd - NorthHallwayXBegin)) >= 0.0001;

              if (!unevenNorth && !unevenLeft)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), WestHallwayXEnd, width, frontMargin, YHallwayBegin, floorBottomZ, floorTopZ);
              }
              else if (!unevenLeft)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXBegin + numberOfWholeRoomsNorth * roomWidth, width, frontMargin, YHallwayBegin,
                  floorBottomZ, floorTopZ);
              }
              else if (!unevenNorth)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), WestHallwayXEnd, width, frontMargin, depth - numberOfWholeRoomsLeft * roomWidth,
                  floorBottomZ, floorTopZ);
              }
              else
              {
                CreateLShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXBegin + numberOfWholeRoomsNorth * roomWidth, width, WestHallwayXEnd,
                  frontMargin, depth - numberOfWholeRoomsLeft * roomWidth, YHallwayBegin, floorBottomZ, floorTopZ, LShapeCove.NorthWest);
              }
            }

            // unevenCenter flags a leftover in the inner arms, using the count from widthA
            // computed earlier; in the example 12 - 10 = 2 remains.
            bool unevenCenter = Math.Abs(numberOfWholeRooms * roomWidth - (depth - widthA)) >= 0.0001;

            // Inner-ring base, between y YHallwayEnd and widthA; the branch is chosen with the
            // same NorthHallwayXBegin test as the outer ring.
            if (roomWidth > NorthHallwayXBegin)
            {
              // Room wider than the inner base span from NorthHallwayXEnd to width - widthC: one
              // cell takes the whole inner remainder.
              if (roomWidth > width - widthC - NorthHallwayXEnd)
              {
                if (unevenCenter)
                {
                  CreateUShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXEnd, WestHallwayXBegin, YHallwayEnd,
                    depth - numberOfWholeRooms * roomWidth, widthB, width - widthC, widthA, floorBottomZ, floorTopZ, UShapeCove.North);
                }
                else
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXEnd, WestHallwayXBegin, YHallwayEnd, widthA, floorBottomZ, floorTopZ);
                }
              }
              else // Roomsize NE
              {

                if (unevenCenter)
                {
                  // The corner L starts at NorthHallwayXEnd, is roomWidth long along the base and
                  // includes the inner left strip up to widthB.
                  CreateLShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXEnd, NorthHallwayXEnd + roomWidth, widthB, YHallwayEnd,
                      depth - numberOfWholeRooms * roomWidth, widthA, floorBottomZ, floorTopZ, LShapeCove.NorthEast);
                }
                else
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXEnd, NorthHallwayXEnd + roomWidth, YHallwayEnd, widthA, floorBottomZ, floorTopZ);
                }

                // Inner base rooms are counted from NorthHallwayXEnd to width - widthC; slot 0 is
                // the corner, so the loop starts at 1.
                int numberOfWholeRoomsNorth = System.Convert.ToInt32(Math.Floor((width - widthC - NorthHallwayXEnd) / roomWidth));

                // Between NE and NW
                for (int numberOfWholeRoomCounter = 1; numberOfWholeRoomCounter < numberOfWholeRoomsNorth; numberOfWholeRoomCounter++)
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXEnd + numberOfWholeRoomCounter * roomWidth,
                    NorthHallwayXEnd + (numberOfWholeRoomCounter + 1) * roomWidth, YHallwayEnd, widthA, floorBottomZ, floorTopZ);
                }

                bool unevenNorth = Math.Abs(numberOfWholeRoomsNorth * roomWidth - (width - widthC - NorthHallwayXEnd)) >= 0.0001;

                if (!unevenNorth && !unevenCenter)
                {
                  // Closing cells on the inner ring end at WestHallwayXBegin, the hallway's right
                  // leg, rather than at width.
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC, WestHallwayXBegin, YHallwayEnd, widthA,
                    floorBottomZ, floorTopZ);
                }
                else if (!unevenCenter)
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXEnd + numberOfWholeRoomsNorth * roomWidth, WestHallwayXBegin, YHallwayEnd,
                    widthA, floorBottomZ, floorTopZ);
                }
                else if (!unevenNorth)
                {
                  CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC, WestHallwayXBegin, YHallwayEnd, depth - numberOfWholeRooms * roomWidth,
                    floorBottomZ, floorTopZ);
                }
                else
                {
                  CreateLShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXEnd + numberOfWholeRoomsNorth * roomWidth, WestHallwayXBegin,
                      width - widthC, YHallwayEnd, depth - numberOfWholeRooms * roomWidth, widthA, floorBottomZ, floorTopZ, LShapeCove.NorthWest);
                }
              }
            }
            else // Roomsize center
            {
              // Room fits the inner left strip: the corner rectangle spans NorthHallwayXEnd to
              // widthB.
              if (unevenCenter)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXEnd, widthB, YHallwayEnd, depth - numberOfWholeRooms * roomWidth,
                    floorBottomZ, floorTopZ);
              }
              else
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), NorthHallwayXEnd, widthB, YHallwayEnd, widthA, floorBottomZ, floorTopZ);
              }

              // Inner base rooms start at widthB and fill width - widthB - widthC.
              int numberOfWholeRoomsNorth = System.Convert.ToInt32(Math.Floor((width - widthB - widthC) / roomWidth));

              // First in line
              for (int numberOfWholeRoomsCounter = 0; numberOfWholeRoomsCounter < numberOfWholeRoomsNorth; numberOfWholeRoomsCounter++)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), widthB + numberOfWholeRoomsCounter * roomWidth,
                  widthB + (numberOfWholeRoomsCounter + 1) * roomWidth, YHallwayEnd, widthA, floorBottomZ, floorTopZ);
              }

              bool unevenNorth = Math.Abs(numberOfWholeRoomsNorth * roomWidth - (width - widthB - widthC)) >= 0.0001;

              if (!unevenNorth && !unevenCenter)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC, WestHallwayXBegin, YHallwayEnd,
                  widthA, floorBottomZ, floorTopZ);
              }
              else if (!unevenCenter)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), widthB + numberOfWholeRoomsNorth * roomWidth,
                  WestHallwayXBegin, YHallwayEnd, widthA, floorBottomZ, floorTopZ);
              }
              else if (!unevenNorth)
              {
                CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), width - widthC, WestHallwayXBegin, YHallwayEnd, depth - numberOfWholeRooms * roomWidth,
                  floorBottomZ, floorTopZ);
              }
              else
              {
                // Both leftovers: the L joins the inner base remainder to the inner right strip up
                // to its leftover height.
                CreateLShapeCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.Room + (_cells.Count + 1), widthB + numberOfWholeRoomsNorth * roomWidth,
                  WestHallwayXBegin, width - widthC, YHallwayEnd, depth - numberOfWholeRooms * roomWidth, widthA, floorBottomZ, floorTopZ,
                  LShapeCove.NorthWest);
              }
            }

            // Ends the Center case after both rings. A HallwayLocation value with no case here
            // adds no cells for that floor, since the switch has no default.
            break;
        }
      }

    }

  }
}
