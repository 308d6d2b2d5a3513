/*
 * Builds the 3D model of a house with a double-slanting roof from HouseData: one rectangular cell
 * per lower storey, then a single top cell made of a floor, walls, gables and two roof slopes. A
 * list of level heights drives both parts, and startIndex picks the level where the top cell
 * begins. If that base already lies at the eaves, the top cell is the roof space alone. Otherwise
 * vertical walls rise from the base to the eaves before the roof starts. Each roof slope is passed
 * to RoofSupplements together with its side.
 */
using System;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Helpers;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.Wizards.Library.Properties;

namespace Gardavik.NuoGui.Wizards.Library
{
    public partial class Wizard2Geometry
    {
        /// <summary>
        /// The top cell is built last, after every lower storey, so its room number follows theirs.
        /// </summary>
        private void ConvertDoubleSlantingRoofHouse()
        {
            // Index of the top cell's base level: 0 (ground) for one storey, 1 (first storey
            // height) for two, 2 (the eaves) for three.
            var startIndex = 0;
            // A Storeys value other than 1, 2 or 3 leaves this null, and Distinct below then
            // throws ArgumentNullException.
            double[] heightsStoreys = null;
            switch (HouseData.Storeys)
            {
                case 1:
                    // Eaves height is Height minus RidgeHeight, rounded to digitCount so that an
                    // equal storey height compares exactly in Distinct. For example, Height 8.5
                    // and RidgeHeight 5.5 give eaves at 3.
                    heightsStoreys = new[]
                    {
                        0,
                        Math.Round(HouseData.Height - HouseData.RidgeHeight, digitCount),
                        HouseData.Height
                    };
                    break;
                case 2:
                    startIndex = 1;
                    heightsStoreys = new[]
                    {
                        0,
                        HouseData.HeightFirstStorey,
                        Math.Round(HouseData.Height - HouseData.RidgeHeight, digitCount),
                        HouseData.Height
                    };
                    break;
                // Three storeys use the two-storey level list but start the top cell at the eaves.
                // For example, HeightFirstStorey 3, Height 9 and RidgeHeight 3 give levels {0, 3,
                // 6, 9}: rooms 0–3 and 3–6, then a roof cell from 6 to 9.
                case 3:
                    startIndex = 2;
                    heightsStoreys = new[]
                    {
                        0,
                        HouseData.HeightFirstStorey,
                        Math.Round(HouseData.Height - HouseData.RidgeHeight, digitCount),
                        HouseData.Height
                    };
                    break;
            }

            // Distinct drops a repeated height, such as eaves equal to the first storey or a ridge
            // height of 0. This prevents a zero-height room. It also shifts the later levels down,
            // so startIndex + 1 points at the eaves that really exist, and the ridge is the last
            // level. For example, with 2 storeys, HeightFirstStorey 3 and eaves 3, the list
            // becomes {0, 3, 8.5}, and the ridge is at startIndex + 1.
            var paramHeightsStoreys = heightsStoreys.Distinct().ToArray();
            // Each iteration spans two consecutive levels; for one storey the loop runs zero
            // times.
            for (var i = 0; i < HouseData.Storeys - 1; i++)
                CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, HouseData.Width, 0, HouseData.Depth,
                    paramHeightsStoreys[i], paramHeightsStoreys[i + 1]);

            // All faces below go into this one cell. The faces reuse the same Vertex objects, so
            // corners and edges of neighbouring faces coincide.
            var cell = new Cell(Geometry);

            // Base corners in unrotated coordinates: first (0,0), second (0,Depth), third
            // (Width,Depth), fourth (Width,0), all at the top cell's base level.
            var firstVertex = new Vertex(Geometry, 0, 0, paramHeightsStoreys[startIndex]);
            var secondVertex = new Vertex(Geometry, 0, HouseData.Depth, paramHeightsStoreys[startIndex]);
            var thirdVertex = new Vertex(Geometry, HouseData.Width, HouseData.Depth, paramHeightsStoreys[startIndex]);
            var fourthVertex = new Vertex(Geometry, HouseData.Width, 0, paramHeightsStoreys[startIndex]);
            RotateVertices(HouseData.OrientationAngle, firstVertex, secondVertex, thirdVertex, fourthVertex);
            // The four base corners form the top cell's floor.
            CreateMainFace(cell, firstVertex, secondVertex, thirdVertex, fourthVertex);

            // A base that equals the eaves means the slopes start right at the floor and the
            // gables are triangles. The tolerance is needed because the stored eaves height was
            // rounded while this side is not.
            if (Math.Abs(paramHeightsStoreys[startIndex] - (HouseData.Height - HouseData.RidgeHeight)) < 0.0001)
            {
                // The ridge runs along the y axis at half the width. Gables stand on the y = 0 and
                // y = Depth walls, and the slopes fall to x = 0 (Left) and x = Width (Right).
                if (HouseData.RidgeInLengthDirection)
                {
                    var halfWidth = HouseData.Width / 2;
                    var firstRidge = new Vertex(Geometry, halfWidth, 0, paramHeightsStoreys[startIndex + 1]);
                    var secondRidge = new Vertex(Geometry, halfWidth, HouseData.Depth,
                        paramHeightsStoreys[startIndex + 1]);
                    RotateVertices(HouseData.OrientationAngle, firstRidge, secondRidge);

                    // Triangular gable on the y = Depth side; the next face closes the y = 0 side.
                    CreateMainFace(cell, secondVertex, secondRidge, thirdVertex);

                    CreateMainFace(cell, fourthVertex, firstRidge, firstVertex);

                    CreateMainFace(cell, firstVertex, firstRidge, secondRidge, secondVertex);
                    // RoofSupplements receives the slope's side and its corners in the same order
                    // as the face just created.
                    RoofSupplements(cell, Side.Left, firstVertex, firstRidge, secondRidge, secondVertex);

                    CreateMainFace(cell, thirdVertex, secondRidge, firstRidge, fourthVertex);
                    RoofSupplements(cell, Side.Right, thirdVertex, secondRidge, firstRidge, fourthVertex);
                }
                else
                {
                    // The ridge runs along the x axis at half the depth. Gables stand on x = 0 and
                    // x = Width, and the slopes face Rear (y = Depth) and Front (y = 0).
                    var halfDepth = HouseData.Depth / 2;
                    var firstRidge = new Vertex(Geometry, 0, halfDepth, paramHeightsStoreys[startIndex + 1]);
                    var secondRidge = new Vertex(Geometry, HouseData.Width, halfDepth,
                        paramHeightsStoreys[startIndex + 1]);
                    RotateVertices(HouseData.OrientationAngle, firstRidge, secondRidge);

                    CreateMainFace(cell, firstVertex, firstRidge, secondVertex);

                    CreateMainFace(cell, thirdVertex, secondRidge, fourthVertex);

                    CreateMainFace(cell, secondVertex, firstRidge, secondRidge, thirdVertex);
                    RoofSupplements(cell, Side.Rear, secondVertex, firstRidge, secondRidge, thirdVertex);

                    CreateMainFace(cell, fourthVertex, secondRidge, firstRidge, firstVertex);
                    RoofSupplements(cell, Side.Front, fourthVertex, secondRidge, firstRidge, firstVertex);
                }
            }
            else
            {
                // Eaves corners sit directly above the base corners at the next level, giving
                // vertical walls. For one storey with Height 6 and RidgeHeight 3, the levels are
                // {0, 3, 6}: walls run from 0 to 3 and the ridge is at 6.
                var firstEavesVertex = new Vertex(Geometry, 0, 0, paramHeightsStoreys[startIndex + 1]);
                var secondEavesVertex = new Vertex(Geometry, 0, HouseData.Depth, paramHeightsStoreys[startIndex + 1]);
                var thirdEavesVertex = new Vertex(Geometry, HouseData.Width, HouseData.Depth,
                    paramHeightsStoreys[startIndex + 1]);
                var fourthEavesVertex = new Vertex(Geometry, HouseData.Width, 0, paramHeightsStoreys[startIndex + 1]);
                // Every vertex is rotated by the same OrientationAngle, so eaves and ridge points
                // stay aligned with the base corners.
                RotateVertices(HouseData.OrientationAngle, firstEavesVertex, secondEavesVertex, thirdEavesVertex, fourthEavesVertex);

                if (HouseData.RidgeInLengthDirection)
                {
                    var halfWidth = HouseData.Width / 2;
                    // The ridge takes the last level, which is HouseData.Height whenever that
                    // value is not dropped as a duplicate.
                    var firstRidge = new Vertex(Geometry, halfWidth, 0, paramHeightsStoreys[paramHeightsStoreys.Length - 1]);
                    var secondRidge = new Vertex(Geometry, halfWidth, HouseData.Depth,
                        paramHeightsStoreys[paramHeightsStoreys.Length - 1]);
                    RotateVertices(HouseData.OrientationAngle, firstRidge, secondRidge);

                    CreateMainFace(cell, firstVertex, firstEavesVertex, secondEavesVertex, secondVertex);
                    // Gable walls are pentagons made of the base edge, both eaves corners and the
                    // ridge point between them; the long walls are plain rectangles.
                    CreateMainFace(cell, secondVertex, secondEavesVertex, secondRidge, thirdEavesVertex, thirdVertex);
                    CreateMainFace(cell, thirdVertex, thirdEavesVertex, fourthEavesVertex, fourthVertex);
                    CreateMainFace(cell, fourthVertex, fourthEavesVertex, firstRidge, firstEavesVertex, firstVertex);
                    CreateMainFace(cell, firstEavesVertex, firstRidge, secondRidge, secondEavesVertex);
                    RoofSupplements(cell, Side.Left, firstEavesVertex, firstRidge, secondRidge, secondEavesVertex);
                    CreateMainFace(cell, thirdEavesVertex, secondRidge, firstRidge, fourthEavesVertex);
                    RoofSupplements(cell, Side.Right, thirdEavesVertex, secondRidge, firstRidge, fourthEavesVertex);
                }
                else
                {
                    var halfDepth = HouseData.Depth / 2;
                    var firstRidge = new Vertex(Geometry, 0, halfDepth, paramHeightsStoreys[paramHeightsStoreys.Length - 1]);
                    var secondRidge = new Vertex(Geometry, HouseData.Width, halfDepth,
                        paramHeightsStoreys[paramHeightsStoreys.Length - 1]);
                    RotateVertices(HouseData.OrientationAngle, firstRidge, secondRidge);

                    // As above, but the pentagon gables stand on x = 0 and x = Width, and the
                    // rectangles form the y = 0 and y = Depth walls.
                    CreateMainFace(cell, firstVertex, firstEavesVertex, firstRidge, secondEavesVertex, secondVertex);
                    CreateMainFace(cell, secondVertex, secondEavesVertex, thirdEavesVertex, thirdVertex);
                    CreateMainFace(cell, thirdVertex, thirdEavesVertex, secondRidge, fourthEavesVertex, fourthVertex);
                    CreateMainFace(cell, fourthVertex, fourthEavesVertex, firstEavesVertex, firstVertex);
                    CreateMainFace(cell, secondEavesVertex, firstRidge, secondRidge, thirdEavesVertex);
                    RoofSupplements(cell, Side.Rear, secondEavesVertex, firstRidge, secondRidge, thirdEavesVertex);
                    CreateMainFace(cell, fourthEavesVertex, secondRidge, firstRidge, firstEavesVertex);
                    RoofSupplements(cell, Side.Front, fourthEavesVertex, secondRidge, firstRidge, firstEavesVertex);
                }
            }

            // The cell is registered only after all its faces exist. Its name uses the count after
            // the add, matching the Count + 1 that the loop reads before creating each rectangle
            // cell.
            Geometry.AddCell(cell);
            _cells.Add(cell);
            cell.Room.Name = Resources.Room + _cells.Count;
        }
    }
}
