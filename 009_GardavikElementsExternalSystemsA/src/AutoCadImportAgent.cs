/*
 * Loads a DXF or DWG drawing into an AcDrawing, previews its processed building layers, and turns
 * their rooms into cells of a Geometry. OpenFile produces the drawing. ProcessDrawing or
 * PrepareForPreview run its processing, and PrepareForPreview also hides every entity and re-shows
 * rooms in blue and import errors in red, orange or white. ModelToGeometry clears the target
 * geometry in one undo step. Inside a second, invisible undo step it then extrudes each room of
 * each ordered building layer into a cell, repeating a layer NumberOfBuildingLayers times and
 * stacking the copies upward. Progress goes out through the UpdateProgress event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;
using Gardavik.Elements.ExternalSystems.WorldBuilder;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using WW.Cad.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using log4net;

namespace Gardavik.Elements.ExternalSystems.AutoCad
{
    public class AutoCadImportAgent
    {
        /// <summary>
        /// The logger is named after the declaring type and is used only for the skipped window or
        /// door warning in CreateCell.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// White marks errors whose severity setting is neither Error nor Warning.
        /// </summary>
        private static readonly EntityColor ColorNotProcessed = EntityColors.White;
        private static readonly EntityColor ColorWarning = EntityColors.Orange;
        private static readonly EntityColor ColorError = EntityColors.Red;
        /// <summary>
        /// Blue is used for room outlines, room texts and child-face entities in the preview.
        /// </summary>
        private static readonly EntityColor ColorOkay = EntityColors.Blue;

        /// <summary>
        /// Opens the file and returns the AutoCadModel. It supports dxf and dwg files. 
        /// </summary>
        /// <param name="filename">the filename of the file to open</param>
        /// <returns></returns>
        /// <exception cref="FileLoadException"> When the file cannot be opened </exception>
        public AcDrawing OpenFile(string filename)
        {
            // Stays null unless the extension matches a reader below, and a null model makes the
            // method throw.
            DxfModel model = null;
            try
            {
                // FileShare.ReadWrite lets the file be read while another program still has it
                // open for writing.
                FileStream stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                string extention = Path.GetExtension(filename);
                if (extention != null)
                {
                    // Upper-casing makes ".dxf" and ".Dxf" match the same case; any other
                    // extension leaves the model null.
                    extention = extention.ToUpper();
                    switch (extention)
                    {
                        case ".DXF":
                            model = DxfReader.Read(stream);
                            break;
                        case ".DWG":
                            model = DwgReader.Read(stream);
                            break;
                    }
                }
                // Reached with null when the extension is neither .DXF nor .DWG.
                if (model == null)
                {
                    //something went wrong
                    throw new FileLoadException("Unable to read file!", filename);
                }
            }
            // Something happened trying to load the file, 
            //keep the original exception for debugging purpose, but throw the FileLoadException so this method has a predictable behaviour.
            catch (Exception e)
            {
                // This catch also receives the FileLoadException thrown just above, so callers
                // always see "Unable to open file!", with the read failure as the inner exception.
                throw new FileLoadException("Unable to open file!", filename, e);
            }

            return new AcDrawing(model);
        }

        /// <summary>
        /// Process the AutoCad drawing
        /// </summary>
        /// <param name="drawing">The Autocad drawing</param>
        /// <returns>the number of rooms</returns>
        public int ProcessDrawing(AcDrawing drawing)
        {
            // The handlers are raised directly, once at 0 and once at 100 percent, around the
            // single Process call.
            if (UpdateProgress != null)
            {
                UpdateProgress(this, new ProgressEventArgs("verwerken tekenlagen", 0));
            }
            // The room count returned by the drawing's own processing is passed on unchanged.
            int nRooms = drawing.Process();
            if (UpdateProgress != null)
            {
                UpdateProgress(this, new ProgressEventArgs("verwerken tekenlagen", 100));
            }
            return nRooms;
        }

        /// <summary>
        /// Process the drawing and make it visible and paint it for preview purpose 
        /// </summary>
        /// <param name="autocadDrawing"></param>
        public void PrepareForPreview(AcDrawing autocadDrawing)
        {
            // Processing runs first so that the building layers hold their rooms and errors before
            // they are drawn.
            autocadDrawing.Process();
            // makes all visible to false
            foreach (DxfEntity entity in autocadDrawing.AcModel.Entities)
            {
                // Every entity is hidden first, so that only the room and error entities re-shown
                // below stay visible.
                entity.Visible = false;
            }
            // make building layers visible
            IOrderedEnumerable<AcDrawingLayer> buildingLayers = autocadDrawing.GetOrderedBuildingLayers();
            foreach (AcDrawingLayer buildingLayer in buildingLayers)
            {
                foreach (AcImportError acImportError in buildingLayer.Errors)
                {
                    // Errors are drawn before rooms, each on the DxfLayer of the building layer it
                    // belongs to.
                    AddToPreview(buildingLayer.DxfLayer, acImportError);
                }

                foreach (AcRoom acRoom in buildingLayer.Rooms)
                {
                    AddToPreview(buildingLayer.DxfLayer, acRoom);
                }
            }
        }

        private void AddToPreview(DxfLayer resultLayer, AcRoom acRoom)
        {
            for (int i = 0; i < acRoom.Cell.Vectors.Count; i++)
            {
                Vector3D v0 = acRoom.Cell.Vectors[i];
                // While i is below Cell.Count - 1 the edge runs to the next vertex; otherwise it
                // runs back to vertex 0. For four corners, i = 3 pairs vertex 3 with vertex 0 and
                // closes the outline.
                Vector3D v1 = i < acRoom.Cell.Count - 1 ? acRoom.Cell.Vectors[i + 1] : acRoom.Cell.Vectors[0];
                // Only X and Y are used, so the outline is drawn in plan view.
                DxfLine newDxfLine = new DxfLine(new WW.Math.Point2D(v0.X, v0.Y), new WW.Math.Point2D(v1.X, v1.Y))
                                         {
                                             Color = ColorOkay,
                                             Visible = true,
                                             Layer = resultLayer
                                         };
                resultLayer.Model.Entities.Add(newDxfLine);
                // A room label with text is re-shown in blue, and when it is a DxfText it also
                // gets thickness 5.
                if (acRoom.Text != null && acRoom.Text.Text != string.Empty)
                {
                    acRoom.Text.source.Color = ColorOkay;
                    DxfText dxfText = acRoom.Text.source as DxfText;
                    if (dxfText != null)
                    {
                        dxfText.Thickness = 5;
                    }
                    acRoom.Text.source.Visible = true;
                }
                // The source entities of the room's child faces are re-shown in blue as well.
                foreach (AcChildFace childFace in acRoom.ChildFaces)
                {
                    childFace.Source.Color = ColorOkay;
                    childFace.Source.Visible = true;
                }
            }
        }

        private void AddToPreview(DxfLayer dxfLayer, AcImportError error)
        {
            // The colour comes from the severity configured for this error type: Error gives red,
            // Warning gives orange, and anything else gives white.
            AcImportErrorTypeSettings settings = AcImportErrorTypeSettings.SettingsByType(error.Error);

            EntityColor color;
            switch (settings.Severity)
            {
                case AcImportErrorSeverty.Error:
                    color = ColorError;
                    break;
                case AcImportErrorSeverty.Warning:
                    color = ColorWarning;
                    break;
                default:
                    color = ColorNotProcessed;
                    break;
            }

            // The radius of the marker circles at the line ends, in drawing units, is 200, or 100
            // when the error already points at an entity.
            int size = 200;

            // An error that refers to an existing entity shows that entity in the severity colour,
            // while the extra line and circles drawn for it switch to orange.
            if (error.Entity != null)
            {
                error.Entity.Color = color;
                error.Entity.Visible = true;
                color = ColorWarning;
                size = size / 2;
            }

            // ReferenceEquals tests for null by reference, whatever == the line's type defines.
            if (!ReferenceEquals(error.Line, null))
            {
                // The faulty segment is drawn with line weight 100 and a circle at each end, all
                // on the given layer.
                DxfLine line = new DxfLine(color, new WW.Math.Point2D(error.Line.V1.X, error.Line.V1.Y),
                                           new WW.Math.Point2D(error.Line.V2.X, error.Line.V2.Y))
                                   {
                                       Layer = dxfLayer,
                                       LineWeight = 100
                                   };
                DxfCircle startPoint = new DxfCircle(color, new WW.Math.Point2D(error.Line.V1.X, error.Line.V1.Y), size)
                                           {
                                               Layer = dxfLayer
                                           };
                DxfCircle endPoint = new DxfCircle(color, new WW.Math.Point2D(error.Line.V2.X, error.Line.V2.Y), size)
                                         {
                                             Layer = dxfLayer
                                         };
                dxfLayer.Model.Entities.Add(line);
                dxfLayer.Model.Entities.Add(startPoint);
                dxfLayer.Model.Entities.Add(endPoint);
                // An error without an entity gets the new line, so it now points at its drawn
                // marker.
                if (error.Entity == null)
                {
                    error.Entity = line;
                }
            }
        }

        public void ModelToGeometry(AcDrawing autocadDrawing, Geometry gardavikGeometry)
        {
            List<Cell> cellsToAdd = new List<Cell>();
            int totalNrOfRooms = 0;
            int nrOfCellsProcessed = 0;

            // This first pass only counts rooms for the progress percentage. A layer with 5 rooms
            // repeated 3 times adds 15.
            foreach (AcDrawingLayer buildingLayer in autocadDrawing.GetOrderedBuildingLayers())
            {
                buildingLayer.Process();
                totalNrOfRooms += buildingLayer.Rooms.Count * buildingLayer.NumberOfBuildingLayers;
            }

            //----------------------------------------------
            // start undo/redo agent
            //----------------------------------------------

            using (UndoRedoManager.Instance.Start(EnumResource.generatingGeometricDataFromWizard))
            {
                // Clearing is committed in its own named undo step, before the invisible import
                // step below.
                gardavikGeometry.ClearGeometryModel();
                UndoRedoManager.Instance.Commit();
            }
            //----------------------------------------------
            // end undo/redo agent
            //----------------------------------------------

            using (UndoRedoManager.Instance.StartInvisible("__cad_import__"))
            {
                // startZ keeps growing across all layers and repetitions. Heights 3000 twice and
                // then 2500 give storeys 0-3000, 3000-6000 and 6000-8500.
                int startZ = 0;
                foreach (AcDrawingLayer buildingLayer in autocadDrawing.GetOrderedBuildingLayers())
                {
                    buildingLayer.Process();

                    for (int i = 0; i < buildingLayer.NumberOfBuildingLayers; i++)
                    {
                        // z0 is this storey's bottom, and startZ becomes its top and the next
                        // storey's bottom.
                        int z0 = startZ;
                        startZ = startZ + buildingLayer.LayerHeight;
                        cellsToAdd.Clear();
                        foreach (AcRoom acRoom in buildingLayer.Rooms)
                        {
                            // The counter spans all layers and repetitions, so a room without a
                            // number gets its running position; the 7th room processed overall
                            // gets "7".
                            nrOfCellsProcessed++;
                            string roomNumber = acRoom.RoomNumber;
                            if (roomNumber.Length == 0)
                            {
                                roomNumber = nrOfCellsProcessed.ToString(CultureInfo.InvariantCulture);
                            }

                            string roomName = acRoom.RoomName;

                            // CreateCell returns null for a polygon without a usable normal, and
                            // such a room is left out.
                            Cell newCell = CreateCell(gardavikGeometry, acRoom.Cell, acRoom.ChildFaces, z0, startZ,
                                                      autocadDrawing.Center, autocadDrawing.UnitConversionFactor,
                                                      roomNumber, roomName, buildingLayer);
                            // The percentage is processed over total times 100; 7 of 20 gives 35.
                            // With no rooms this line never runs, so there is no division by zero.
                            DoUpdateProgress("aanmaken ruimten",
                                             (int)Math.Round(nrOfCellsProcessed / ((double)totalNrOfRooms) * 100));
                            if (newCell != null)
                            {
                                cellsToAdd.Add(newCell);
                            }
                        }
                    }
                }
                DoUpdateProgress(Properties.Resources.GeneratingBuildingParts, 100);

                // Synchronisation runs before Commit, so it falls inside the same invisible undo
                // step.
                WorldBuilderManager.Instance.Synchronise(SyncType.Init, 0.01);
                UndoRedoManager.Instance.Commit();
            }
        }

        private static Cell CreateCell(Geometry geometry, Polygon3D polygon, IEnumerable<AcChildFace> acChildFaces,
                                       double startZ, double endZ, Vector3D center, double unitConversionFactor,
                                       string roomNumber, string roomName, AcDrawingLayer layer)
        {
            // Floor and roof vertex lists share indices: entry i of each lies at the same plan
            // point, at the bottom and top height.
            List<Vertex> basePolygon = new List<Vertex>();
            List<Vertex> roofpolygon = new List<Vertex>();

            Cell newCell = new Cell(geometry);

            Vector3D normal = polygon.Normal();
            // A normal of length 0.01 or less means a degenerate outline. Null is returned and
            // nothing is added to the geometry.
            if (normal.Length() <= 0.01f)
            {
                return null;
            }
            normal.Normalize();
            // An outline whose normal points up (+Z) is reversed so the floor is always built with
            // the same winding. The list belongs to the caller's room and is reversed back after
            // the walls.
            bool reverseNormal = normal.Z > 0;
            if (reverseNormal)
            {
                polygon.Vectors.Reverse();
            }

            // Create floor of cell
            basePolygon.Clear();
            roofpolygon.Clear();
            foreach (Vector3D v in polygon.Vectors)
            {
                // Coordinates are shifted by the drawing center and then scaled. With v = (1200,
                // 500), center (200, 100) and factor 0.001, the vertex is (1.0, 0.4).
                Vertex basev = new Vertex(geometry, (v.X - center.X) * unitConversionFactor,
                                          (v.Y - center.Y) * unitConversionFactor,
                                          startZ * unitConversionFactor);
                basePolygon.Add(basev);
                roofpolygon.Add(new Vertex(geometry, (v.X - center.X) * unitConversionFactor,
                                           (v.Y - center.Y) * unitConversionFactor,
                                           endZ * unitConversionFactor));
            }

            MainFace floor = newCell.CreateMainFace(basePolygon);
            floor.BuildingPart.Name = "floor";
            floor.BuildingPart.BuildingPartType = BuildingPartType.Floor;

            // Create mesh for wall in cell
            bool skipped = false;
            // Each edge i to i+1 becomes a wall quad of base i, top i, top next and base next, and
            // the last edge wraps back to index 0.
            for (int i = 0; i < basePolygon.Count; i++)
            {
                Vertex first0 = basePolygon[i];
                Vertex first1 = roofpolygon[i];
                int second = (i < (basePolygon.Count - 1))
                                 ? i + 1
                                 : 0;

                Vertex second0 = basePolygon[second];
                Vertex second1 = roofpolygon[second];

                List<Vertex> polygon3 = new List<Vertex> { first0, first1, second1, second0 };
                MainFace mainface = newCell.CreateMainFace(polygon3);
                mainface.BuildingPart.Name = "wall";
                mainface.BuildingPart.BuildingPartType = BuildingPartType.Facade;
                // add childface
                foreach (AcChildFace childFace in acChildFaces)
                {
                    // A child face belongs to this wall when its base line endpoints equal the
                    // edge endpoints within Vector3D tolerance. For a reversed outline, V1 and V2
                    // swap roles to follow the new edge direction.
                    if (polygon.Vectors[i] == (reverseNormal ? childFace.BaseLine.V2 : childFace.BaseLine.V1))
                    {
                        if (polygon.Vectors[second] == (reverseNormal ? childFace.BaseLine.V1 : childFace.BaseLine.V2))
                        {
                            if (childFace.AcVertices != null)
                            {
                                // AcVertices is reversed only while the domain vertices are built
                                // and is restored afterwards, because the same child face is used
                                // again for every repetition of the layer.
                                if (reverseNormal)
                                {
                                    childFace.AcVertices.Reverse();
                                }
                                // Clearing matters because the same child face is converted once
                                // for each storey it is repeated on.
                                childFace.DomainVertices.Clear();
                                foreach (Vector3D v in childFace.AcVertices)
                                {
                                    // Heights are offset by the storey bottom and capped at its
                                    // top. With startZ 3000, endZ 6000 and v.Z 3500, the sum 6500
                                    // is capped to 6000 before scaling.
                                    double z = (v.Z + startZ) < endZ
                                                   ? ((v.Z + startZ) * unitConversionFactor)
                                                   : (endZ * unitConversionFactor);
                                    childFace.DomainVertices.Add(new Vertex(geometry,
                                                                            (v.X - center.X) *
                                                                            unitConversionFactor,
                                                                            (v.Y - center.Y) *
                                                                            unitConversionFactor, z));
                                }
                                if (reverseNormal)
                                {
                                    childFace.AcVertices.Reverse();
                                }
                                // On repeated layers the child face keeps a reference to the wall
                                // of the last storey processed.
                                childFace.MainFace = mainface;
                                mainface.CreateChildFace(childFace.DomainVertices, childFace.ChildFaceType);
                            }
                            else
                            {
                                // A matching child face without AcVertices is not created; it only
                                // sets the flag that triggers the warning below.
                                skipped = true;
                            }
                        }
                    }
                }
            }
            if (reverseNormal)
            {
                polygon.Vectors.Reverse();
            }
            // Mesh for roof
            roofpolygon.Reverse();
            MainFace newFace = newCell.CreateMainFace(roofpolygon);
            newFace.BuildingPart.Name = "roof";
            newFace.BuildingPart.BuildingPartType = BuildingPartType.Roof;
            // The cell enters the geometry only after all its faces exist.
            geometry.AddCell(newCell);

            // name
            if (roomName.Length != 0)
            {
                newCell.Room.Name = roomName;
            }
            else
            {
                // An empty name leaves the cell's default room name in place; the composed text is
                // used only in the log message.
                roomName = layer.Name + " : " + newCell.Room.Name;
            }
            // roomnumber
            if (roomNumber.Length != 0)
            {
                newCell.Room.RoomNumber = roomNumber;
            }
            // logging
            if (skipped)
            {
                Logger.WarnFormat("Er is in ruimte nummer {0} met naam {1} een raam/deur niet geimporteerd, omdat deze een hoogte van 0 mm en/of een oppervlakte van 0 m2  heeft.", roomNumber, roomName);
            }
            return newCell;
        }

        /// <summary>
        /// Handles update progress
        /// </summary>
        public event EventHandler<ProgressEventArgs> UpdateProgress;
        private void DoUpdateProgress(string caption, int percentage)
        {
            OnUpdateProgress(new ProgressEventArgs(caption, percentage));
        }

        /// <summary>
        /// Copying the event to a local keeps a handler removed between the null check and the call
        /// from causing a null reference.
        /// </summary>
        protected virtual void OnUpdateProgress(ProgressEventArgs e)
        {
            EventHandler<ProgressEventArgs> handler = UpdateProgress;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
