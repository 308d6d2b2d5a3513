/*
 * Checks how the AutoCAD import turns lines and door inserts on one drawing layer into rooms and
 * errors, and checks the k-d tree kept beside it for nearest-key lookups. Every import case goes
 * through Process. Process puts all entities on a single layer named Plan, marks that layer as the
 * building layer, turns on subface import and runs the drawing's Process before the rooms and
 * errors are read. The tree case builds its expected answers by brute force, and a fixed seed
 * makes them repeatable.
 */
using System;
using System.Linq;
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;
using Gardavik.Elements.ExternalSystems.AutoCad.KdTree;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using WW.Math;
using Xunit;

namespace Gardavik.Elements.ExternalSystems.AutoCad.Tests
{
    public class ImportRulesTests
    {
        private static DxfLine Line(double x1, double y1, double x2, double y2)
        {
            return new DxfLine(new Point2D(x1, y1), new Point2D(x2, y2));
        }

        /// <summary>
        /// The layer is added to the model and given to every entity before AcDrawing is built,
        /// because drawing.Layers.Single() is read straight after construction and would throw if
        /// there were a second layer. UseAsBuildingLayer is set before drawing.Process runs.
        /// </summary>
        private static AcDrawingLayer Process(DxfModel model, params DxfEntity[] entities)
        {
            var dxfLayer = new DxfLayer("Plan");
            model.Layers.Add(dxfLayer);
            foreach (var entity in entities)
            {
                entity.Layer = dxfLayer;
                model.Entities.Add(entity);
            }
            var drawing = new AcDrawing(model) { ImportSubfaces = true };
            var layer = drawing.Layers.Single();
            layer.UseAsBuildingLayer = true;
            drawing.Process();
            return layer;
        }

        /// <summary>
        /// Uses a fresh model, for cases that need no blocks.
        /// </summary>
        private static AcDrawingLayer Process(params DxfEntity[] entities)
        {
            return Process(new DxfModel(), entities);
        }

        [Fact]
        public void KdTreeFindsTheNearestLiveKeysAndRefusesDuplicates()
        {
            // Seed 7 fixes the 300 points and the 50 queries; x is a whole number from 0 to 9999
            // and y a fraction of 10000.
            var random = new Random(7);
            var points = Enumerable.Range(0, 300).Select(i => new[] { random.Next(10000), random.NextDouble() * 10000 }).ToList();
            var tree = new Tree(2);
            points.ForEach(point => tree.insert(point, point));
            // Deleting the first point means every expected list skips it, so a nearest query must
            // never return a deleted key.
            tree.delete(points[0]);

            for (var i = 0; i < 50; i++)
            {
                var key = new[] { random.NextDouble() * 10000, random.NextDouble() * 10000 };
                // Sorts the 299 live points by squared distance to the key and takes three; for
                // key (0, 0) a point (3, 4) scores 9 + 16 = 25. Assert.Equal on sequences also
                // checks the order, nearest first.
                var expected = points.Skip(1).OrderBy(p => Math.Pow(p[0] - key[0], 2) + Math.Pow(p[1] - key[1], 2)).Take(3);
                Assert.Equal(expected, tree.nearest(key, 3).Cast<double[]>());
            }
            // A key that is already present is refused, and the key deleted above can't be deleted
            // a second time.
            Assert.Throws<KeyDuplicateException>(() => tree.insert(points[1], points[1]));
            Assert.Throws<KeyMissingException>(() => tree.delete(points[0]));
        }

        [Fact]
        public void LineEndsJoinOnlyWithinTheSnapGrid()
        {
            // The third line starts at (4006, 2996), 6 and 4 off the corner at (4000, 3000), yet
            // the outline still closes into one room with no errors.
            var snapped = Process(Line(0, 0, 4000, 0), Line(4000, 0, 4000, 3000), Line(4006, 2996, 0, 3000), Line(0, 3000, 0, 0));
            Assert.Single(snapped.Rooms);
            Assert.Empty(snapped.Errors);

            // Here the third line starts 50 above the corner, the outline stays open, no room is
            // made and LineNotConnected is counted four times.
            var open = Process(Line(0, 0, 4000, 0), Line(4000, 0, 4000, 3000), Line(4000, 3050, 0, 3000), Line(0, 3000, 0, 0));
            Assert.Empty(open.Rooms);
            Assert.Equal(4, open.Errors.Count(error => error.Error == AcImportErrorType.LineNotConnected));
        }

        [Fact]
        public void CrossingAndOverlappingLinesAreSplitWhereTheyMeet()
        {
            // The bottom wall is drawn as two overlapping lines; a wall crossing the rectangle divides it.
            var layer = Process(Line(0, 0, 4000, 0), Line(2000, 0, 6000, 0), Line(6000, 0, 6000, 3000), Line(6000, 3000, 0, 3000),
                Line(0, 3000, 0, 0), Line(3000, -1000, 3000, 4000));

            // Rooms are compared as min X, min Y, max X, max Y strings, sorted so the order of
            // layer.Rooms doesn't matter; the wall at x = 3000 divides 0..6000 into 0..3000 and
            // 3000..6000.
            Assert.Equal(new[] { "0 0 3000 3000", "3000 0 6000 3000" }, layer.Rooms.Select(room => string.Join(" ",
                room.Cell.MinXYZ().X, room.Cell.MinXYZ().Y, room.Cell.MaxXYZ().X, room.Cell.MaxXYZ().Y)).OrderBy(box => box));
            // The only free ends in this drawing are the crossing wall's ends at y = -1000 and y =
            // 4000.
            Assert.Equal(2, layer.Errors.Count(error => error.Error == AcImportErrorType.LineNotConnected));
        }

        [Fact]
        public void DoorsThatDoNotFitTheirWallAreReportedAndLeftOut()
        {
            var model = new DxfModel();
            // A block named deur with a HOOGTE attribute definition; each insert fills HOOGTE with
            // the door height as text.
            var block = new DxfBlock("deur");
            block.Entities.Add(new DxfAttributeDefinition { TagString = "HOOGTE" });
            model.Blocks.Add(block);
            // Places a door on the bottom wall at y = 0. The X scale factor sets its width and the
            // attribute sets its height.
            Func<double, double, double, DxfInsert> door = (x, width, height) =>
            {
                var insert = new DxfInsert { Block = block, InsertionPoint = new Point3D(x, 0, 0), ScaleFactor = new Vector3D(width, 1, 1) };
                insert.Attributes.Add(new DxfAttribute { TagString = "HOOGTE", Text = height.ToString() });
                return insert;
            };

            var layer = Process(model, Line(0, 0, 3000, 0), Line(3000, 0, 3000, 3000), Line(3000, 3000, 0, 3000), Line(0, 3000, 0, 0),
                door(1500, 3.5, 2100), door(1500, 0.9, 3300), door(2900, 0.9, 2100), door(1500, 0.9, 2100));

            // Errors come in insert order: scale 3.5 is too wide, height 3300 is too high, and the
            // door at x = 2900 doesn't fit. Only the last door, at x = 1500 and 2100 high, remains
            // as the room's single child face.
            Assert.Equal(new[] { AcImportErrorType.ChildFaceToWide, AcImportErrorType.ChildFaceToHigh, AcImportErrorType.ChildFaceDoesNotFit },
                layer.Errors.Select(error => error.Error).ToArray());
            Assert.Equal(new[] { 1500.0, 2100 }, new[] { layer.Rooms.Single().ChildFaces.Single().InsertionPoint.X, layer.Rooms.Single().ChildFaces.Single().Height });
        }
    }
}
