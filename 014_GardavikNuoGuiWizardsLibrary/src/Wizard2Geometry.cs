/*
 * Builds building geometry from house or utility wizard input on a background worker, inside one
 * undo/redo command. Convert opens that command and starts the worker. The worker sets the
 * thread's UI culture and runs StartConvert, which steps through clearing the geometry, creating
 * cells for the roof type or shape, applying the extension and assigning templates, reporting
 * progress after each step. When the worker finishes, a successful run commits, synchronises the
 * world builder and searches for child faces in a second, invisible command, while a cancelled or
 * failed run only reports an unsuccessful exit. The partial class holds the Geometry, the wizard
 * data and the _cells list for the cell-building helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.Wizards.Library.Properties;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Wizards.Utility;
using Cell = Gardavik.NuoGui.DomainModel.GeometryModel.Cell;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Elements.ExternalSystems.WorldBuilder;

namespace Gardavik.NuoGui.Wizards.Library
{
    public partial class Wizard2Geometry
    {
        /// <summary>
        /// Passed to Math.Round so derived heights keep two decimals; for example, a first storey
        /// of 3 and a total of 8.333 give a middle storey height of 3 + 5.333 / 2 = 5.6665, which
        /// rounds to 5.67.
        /// </summary>
        private const int digitCount = 2;

        /// <summary>
        /// Both properties are filled with an 'as' cast of the same wizard object, so whichever
        /// type the object is not stays null; StartConvert tests HouseData first.
        /// </summary>
        private HouseData HouseData { get; set; }
        private UtilityData UtilityData { get; set; }
        private Geometry Geometry { get; set; }
        private ProjectVersion Project { get; set; }
        /// <summary>
        /// Resolved from the service container on every access rather than cached.
        /// </summary>
        private static UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();

        /// <summary>
        /// Cells created during this run; its Count supplies the number at the end of each room
        /// name.
        /// </summary>
        private readonly IList<Cell> _cells = new List<Cell>();

        private BackgroundWorker _engineBackgroundWorker;

        public Wizard2Geometry(ProjectVersion project, GeometryWizardDataObject wizardDataObject)
        {
            Project = project;
            Geometry = project.Geometry;
            HouseData = wizardDataObject as HouseData;
            UtilityData = wizardDataObject as UtilityData;
        }

        public event EventHandler<HasEndedEventArgs> HasExited;
        public event EventHandler<StatusEventArgs> StatusUpdated;

        /// <summary>
        /// The undo/redo command must exist before the worker starts so that all edits made on the
        /// worker thread fall under it. RunWorkerAsync throws if the worker is already running.
        /// </summary>
        public void Convert()
        {
            UndoRedoCommand = UndoRedoManager.Instance.Start(Resources.Wizard2Geometry_UndoRedo_Geometry_wizard);

            EngineBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Set by Convert and disposed at the end of the completion handler on every outcome.
        /// </summary>
        public IDisposable UndoRedoCommand { get; set; }

        /// <summary>
        /// Only requests cancellation; StartConvert polls CancellationPending between steps, so a
        /// step already running finishes before the loop stops.
        /// </summary>
        public void Kill()
        {
            if (EngineBackgroundWorker.IsBusy)
                EngineBackgroundWorker.CancelAsync();
        }

        /// <summary>
        /// Created lazily so the DoWork and completion handlers are attached once, and Convert and
        /// Kill share the same instance.
        /// </summary>
        private BackgroundWorker EngineBackgroundWorker
        {
            get
            {
                if (_engineBackgroundWorker == null)
                {
                    _engineBackgroundWorker = new BackgroundWorker {WorkerSupportsCancellation = true};

                    _engineBackgroundWorker.DoWork += EngineBackgroundWorkerDoWork;
                    _engineBackgroundWorker.RunWorkerCompleted += EngineBackgroundWorkerRunWorkerCompleted;
                }
                return _engineBackgroundWorker;
            }
        }

        private void EngineBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            // Progress runs from 0 to 1: 0 here, 0.2 per step in StartConvert, and 1 in the
            // completion handler.
            OnStatusUpdated(new StatusEventArgs(0));
            // Sets the worker thread's UI culture so resource strings used on this thread, such as
            // room names, follow the user's GUI culture.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(UserSettings.GuiCulture);
            StartConvert();
            // Setting e.Cancel makes RunWorkerCompleted see Cancelled as true, so a cancelled run
            // is not committed as a success.
            if (worker != null && worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        private void EngineBackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancellation and an exception thrown during the work are handled the same way:
            // progress completes and the exit is reported without committing.
            if (e.Cancelled)
            {
                OnStatusUpdated(new StatusEventArgs(1));
                OnHasExited(new HasEndedEventArgs(false));
            }
            else if (e.Error != null)
            {
                OnStatusUpdated(new StatusEventArgs(1));
                OnHasExited(new HasEndedEventArgs(false));
            }
            else
            {
                // The wizard's command is committed before the world builder sync, and the
                // child-face search then runs in its own invisible command that is committed
                // inside the using block.
                UndoRedoManager.Instance.Commit();
                WorldBuilderManager.Instance.FirstOrCreate(Geometry).Synchronise();

                using (UndoRedoManager.Instance.StartInvisible(Resources.generatingChildfaceDataFromWizard))
                {
                    SearchForChildFaces();
                    UndoRedoManager.Instance.Commit();
                }

                OnStatusUpdated(new StatusEventArgs(1));
                OnHasExited(new HasEndedEventArgs(false, true));
            }
            // Reached on all three paths, so the command opened in Convert is always disposed.
            UndoRedoCommand.Dispose();
        }

        protected virtual void OnHasExited(HasEndedEventArgs e)
        {
            HasExited?.Invoke(this, e);
        }

        protected virtual void OnStatusUpdated(StatusEventArgs e)
        {
            StatusUpdated?.Invoke(this, e);
        }

        /// <summary>
        /// Runs steps 0 to 4 in order, checking for cancellation before each one. Step 0 clears the
        /// geometry, step 1 builds the cells, step 2 applies the extension (houses only), step 3
        /// assigns templates, and step 4 only ends the loop.
        /// </summary>
        private void StartConvert()
        {
            var conversionStep = 0;

            while (!EngineBackgroundWorker.CancellationPending)
            {
                var abort = false;

                // Reported before the step runs; for example, step 0 reports 0.2, step 3 reports
                // 0.8, and step 4 reports 1.0 just before aborting.
                OnStatusUpdated(new StatusEventArgs(0.2*(conversionStep + 1)));
                
                switch (conversionStep)
                {
                    case 0:
                        ClearGeometry();
                        break;
                    case 1:
                        // House data takes precedence, and a roof type or shape not listed in the
                        // switch produces no cells at this step.
                        if (HouseData != null)
                        {
                            switch (HouseData.RoofType)
                            {
                                case RoofType.FlatRoof:
                                    ConvertFlatRoofHouse();
                                    break;
                                case RoofType.SingleSlantingRoof:
                                    ConvertSingleSlantingRoofHouse();
                                    break;
                                case RoofType.DoubleSlantingRoof:
                                    ConvertDoubleSlantingRoofHouse();
                                    break;
                                case RoofType.AsymmetricalSlantingRoof:
                                    ConvertAsymmetricalSlantingRoofHouse();
                                    break;
                                case RoofType.ThreeSidedSlantingRoof:
                                    ConvertThreeSidedSlantingRoofHouse();
                                    break;
                                case RoofType.FourSidedSlantingRoof:
                                    ConvertFourSidedSlantingRoofHouse();
                                    break;
                            }
                        }
                        else if (UtilityData != null)
                        {
                            switch (UtilityData.Shape)
                            {
                                case UtilityShape.Rectangle:
                                    ConvertRectangleUtility();
                                    break;
                                case UtilityShape.LShape:
                                    ConvertLShapeUtility();
                                    break;
                                case UtilityShape.UShape:
                                    ConvertUShapeUtility();
                                    break;
                                case UtilityShape.XShape:
                                    ConvertXShapeUtility();
                                    break;
                                case UtilityShape.ZShape:
                                    ConvertZShapeUtility();
                                    break;
                            }
                        }
                        break;
                    case 2:
                        if (HouseData!= null)
                        {
                            // The extension is applied to the first cell in the geometry, which is
                            // the ground-floor cell that step 1 created after step 0 cleared the
                            // geometry.
                            Extension(Geometry.Cells[0]);
                        }
                        break;
                    case 3:
                        if (HouseData != null)
                        {
                            AssignTemplatesToRoomsInHouse();
                        }
                        else if (UtilityData != null)
                        {
                            AssignTemplatesToRoomsInUtility();
                        }
                        break;
                    case 4:
                        abort = true;
                        break;
                }
                
                if (abort)
                    break;

                ++conversionStep;
            }
        }

        /// <summary>
        /// Stacks one rectangular box per storey, each spanning consecutive entries of the heights
        /// array. For example, with 3 storeys, a first storey of 3 and a total height of 8, the
        /// heights are [0, 3, 5.5, 8], giving boxes 0–3, 3–5.5 and 5.5–8.
        /// </summary>
        private void ConvertFlatRoofHouse()
        {
            double[] heights = null;
            switch (HouseData.Storeys)
            {
                case 1:
                    heights = new[] { 0, HouseData.Height };
                    break;
                case 2:
                    heights = new[] { 0, HouseData.HeightFirstStorey, HouseData.Height };
                    break;
                case 3:
                    heights = new[] { 0, HouseData.HeightFirstStorey, Math.Round(HouseData.HeightFirstStorey + (HouseData.Height - HouseData.HeightFirstStorey) / 2, digitCount), HouseData.Height };
                    break;
            }
            // Distinct removes repeated heights and keeps the first occurrence of each in order.
            double[] safeHeights = heights.Distinct().ToArray();

            for (var i = 0; i < HouseData.Storeys; ++i)
            {
                CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, HouseData.Width, 0, HouseData.Depth, safeHeights[i], safeHeights[i + 1]);
            }
            // The extension roof goes on the last cell in the geometry, which is the top storey
            // just created.
            if (HouseData.ExtensionRoof)
                CreateExtensionRoof(Geometry.Cells[Geometry.Cells.Count - 1]);
        }

        /// <summary>
        /// Builds the lower storeys as boxes and the top storey as one cell with a single sloped
        /// roof. The eave height is Height minus RidgeHeight, and startIndex points at the base
        /// height of the top cell. For example, 2 storeys with a first storey of 3, a total height
        /// of 7 and a ridge height of 2 give [0, 3, 5, 7] and startIndex 1: one box from 0 to 3,
        /// then the top cell from 3 with eaves at 5 and the ridge at 7.
        /// </summary>
        private void ConvertSingleSlantingRoofHouse()
        {
            var startIndex = 0;
            double[] heights = null;
            switch (HouseData.Storeys)
            {
                case 1:
                    heights = new[] { 0, Math.Round(HouseData.Height - HouseData.RidgeHeight, digitCount), HouseData.Height };
                    break;
                case 2:
                    startIndex = 1;
                    heights = new[] { 0, HouseData.HeightFirstStorey, Math.Round(HouseData.Height - HouseData.RidgeHeight, digitCount), HouseData.Height };
                    break;
                case 3:
                    startIndex = 2;
                    // Uses the same array as two storeys but starts the top cell one entry higher;
                    // with [0, 3, 5, 7] the boxes are 0–3 and 3–5, and the roof cell starts at the
                    // eave height 5.
                    heights = new[] { 0, HouseData.HeightFirstStorey, Math.Round(HouseData.Height - HouseData.RidgeHeight, digitCount), HouseData.Height };
                    break;
            }
            double[] safeHeights = heights.Distinct().ToArray();

            for (var i = 0; i < HouseData.Storeys - 1; ++i)
            {
                CreateRectangleCell(Resources.Room + (_cells.Count + 1), 0, HouseData.Width, 0, HouseData.Depth, safeHeights[i], safeHeights[i + 1]);
            }

            // The base ring runs (0,0), (0,D), (W,D), (W,0) at the top cell's base height, and
            // each face below uses these same vertex objects.
            var mainCell = new Cell(Geometry);
            var vertex1 = new Vertex(Geometry, 0, 0, safeHeights[startIndex]);
            var vertex2 = new Vertex(Geometry, 0, HouseData.Depth, safeHeights[startIndex]);
            var vertex3 = new Vertex(Geometry, HouseData.Width, HouseData.Depth, safeHeights[startIndex]);
            var vertex4 = new Vertex(Geometry, HouseData.Width, 0, safeHeights[startIndex]);

            // Vertices are laid out in an unrotated frame with x along the width and y along the
            // depth, then all turned by OrientationAngle before the faces are created.
            RotateVertices(HouseData.OrientationAngle, vertex1, vertex2, vertex3, vertex4);
            CreateMainFace(mainCell, vertex1, vertex2, vertex3, vertex4);

            // When the top cell starts at the eave height, it has no vertical walls under the
            // slope, so it becomes a wedge: two new vertices at ridge height rise above the
            // straight side, and the two ends become triangles.
            if (Math.Abs(safeHeights[startIndex] - (HouseData.Height - HouseData.RidgeHeight)) < 0.0001)
            {
                switch (HouseData.StraightSide)
                {
                    // On the left side, vertices 5 and 6 sit above vertices 1 and 2, so the left
                    // wall is a rectangle, the front and rear are triangles, and face 3-6-5-4 is
                    // the slope. RoofSupplements receives the opposite side together with that
                    // slope's vertices.
                    case Side.Left:
                        Vertex vertex5 = new Vertex(Geometry, 0, 0, safeHeights[startIndex + 1]);
                        Vertex vertex6 = new Vertex(Geometry, 0, HouseData.Depth, safeHeights[startIndex + 1]);

                        RotateVertices(HouseData.OrientationAngle, vertex5, vertex6);
                        CreateMainFace(mainCell, vertex1, vertex5, vertex6, vertex2);
                        CreateMainFace(mainCell, vertex2, vertex6, vertex3);
                        CreateMainFace(mainCell, vertex4, vertex5, vertex1);
                        CreateMainFace(mainCell, vertex3, vertex6, vertex5, vertex4);

                        RoofSupplements(mainCell, Side.Right, vertex3, vertex6, vertex5, vertex4);
                        break;
                    case Side.Rear:
                        vertex5 = new Vertex(Geometry, 0, HouseData.Depth, safeHeights[startIndex + 1]);
                        vertex6 = new Vertex(Geometry, HouseData.Width, HouseData.Depth, safeHeights[startIndex + 1]);

                        RotateVertices(HouseData.OrientationAngle, vertex5, vertex6);
                        CreateMainFace(mainCell, vertex1, vertex5, vertex2);
                        CreateMainFace(mainCell, vertex2, vertex5, vertex6, vertex3);
                        CreateMainFace(mainCell, vertex3, vertex6, vertex4);
                        CreateMainFace(mainCell, vertex4, vertex6, vertex5, vertex1);

                        RoofSupplements(mainCell, Side.Front, vertex4, vertex6, vertex5, vertex1);
                        break;
                    case Side.Right:
                        vertex5 = new Vertex(Geometry, HouseData.Width, HouseData.Depth, safeHeights[startIndex + 1]);
                        vertex6 = new Vertex(Geometry, HouseData.Width, 0, safeHeights[startIndex + 1]);

                        RotateVertices(HouseData.OrientationAngle, vertex5, vertex6);

                        CreateMainFace(mainCell, vertex2, vertex5, vertex3);
                        CreateMainFace(mainCell, vertex3, vertex5, vertex6, vertex4);
                        CreateMainFace(mainCell, vertex4, vertex6, vertex1);
                        CreateMainFace(mainCell, vertex1, vertex6, vertex5, vertex2);

                        RoofSupplements(mainCell, Side.Left, vertex1, vertex6, vertex5, vertex2);
                        break;
                    case Side.Front:
                        vertex5 = new Vertex(Geometry, HouseData.Width, 0, safeHeights[startIndex + 1]);
                        vertex6 = new Vertex(Geometry, 0, 0, safeHeights[startIndex + 1]);

                        RotateVertices(HouseData.OrientationAngle, vertex5, vertex6);

                        CreateMainFace(mainCell, vertex1, vertex6, vertex2);
                        CreateMainFace(mainCell, vertex3, vertex5, vertex4);
                        CreateMainFace(mainCell, vertex4, vertex5, vertex6, vertex1);
                        CreateMainFace(mainCell, vertex2, vertex6, vertex5, vertex3);

                        RoofSupplements(mainCell, Side.Rear, vertex2, vertex6, vertex5, vertex3);
                        break;
                }
            }
            else
            {
                // The top cell starts below the eaves, so it gets a full ring of four top
                // vertices: the straight side sits at the ridge height (startIndex + 2) and the
                // opposite side at the eave height (startIndex + 1).
                Vertex vertex5 = null, vertex6 = null, vertex7 = null, vertex8 = null;
                switch (HouseData.StraightSide)
                {
                    case Side.Left:
                        vertex5 = new Vertex(Geometry, 0, 0, safeHeights[startIndex + 2]);
                        vertex6 = new Vertex(Geometry, 0, HouseData.Depth, safeHeights[startIndex + 2]);
                        vertex7 = new Vertex(Geometry, HouseData.Width, HouseData.Depth, safeHeights[startIndex + 1]);
                        vertex8 = new Vertex(Geometry, HouseData.Width, 0, safeHeights[startIndex + 1]);
                        break;
                    case Side.Rear:
                        vertex5 = new Vertex(Geometry, 0, 0, safeHeights[startIndex + 1]);
                        vertex6 = new Vertex(Geometry, 0, HouseData.Depth, safeHeights[startIndex + 2]);
                        vertex7 = new Vertex(Geometry, HouseData.Width, HouseData.Depth, safeHeights[startIndex + 2]);
                        vertex8 = new Vertex(Geometry, HouseData.Width, 0, safeHeights[startIndex + 1]);
                        break;
                    case Side.Right:
                        vertex5 = new Vertex(Geometry, 0, 0, safeHeights[startIndex + 1]);
                        vertex6 = new Vertex(Geometry, 0, HouseData.Depth, safeHeights[startIndex + 1]);
                        vertex7 = new Vertex(Geometry, HouseData.Width, HouseData.Depth, safeHeights[startIndex + 2]);
                        vertex8 = new Vertex(Geometry, HouseData.Width, 0, safeHeights[startIndex + 2]);
                        break;
                    case Side.Front:
                        vertex5 = new Vertex(Geometry, 0, 0, safeHeights[startIndex + 2]);
                        vertex6 = new Vertex(Geometry, 0, HouseData.Depth, safeHeights[startIndex + 1]);
                        vertex7 = new Vertex(Geometry, HouseData.Width, HouseData.Depth, safeHeights[startIndex + 1]);
                        vertex8 = new Vertex(Geometry, HouseData.Width, 0, safeHeights[startIndex + 2]);
                        break;
                }
                // The new top vertices get the same rotation as the base ring so that all the
                // faces share one frame.
                RotateVertices(HouseData.OrientationAngle, vertex5, vertex6, vertex7, vertex8);

                // The four walls join each base edge to the top edge above it, and the last face,
                // 5-8-7-6, is the sloped roof.
                CreateMainFace(mainCell, vertex1, vertex5, vertex6, vertex2);
                CreateMainFace(mainCell, vertex2, vertex6, vertex7, vertex3);
                CreateMainFace(mainCell, vertex3, vertex7, vertex8, vertex4);
                CreateMainFace(mainCell, vertex4, vertex8, vertex5, vertex1);
                CreateMainFace(mainCell, vertex5, vertex8, vertex7, vertex6);
                // For each straight side, RoofSupplements gets the opposite (low) side and the
                // roof vertices in the order matching that case.
                switch (HouseData.StraightSide)
                {
                    case Side.Left:
                        RoofSupplements(mainCell, Side.Right, vertex7, vertex6, vertex5, vertex8);
                        break;
                    case Side.Rear:
                        RoofSupplements(mainCell, Side.Front, vertex8, vertex7, vertex6, vertex5);
                        break;
                    case Side.Right:
                        RoofSupplements(mainCell, Side.Left, vertex5, vertex8, vertex7, vertex6);
                        break;
                    case Side.Front:
                        RoofSupplements(mainCell, Side.Rear, vertex6, vertex5, vertex8, vertex7);
                        break;
                }

            }
            // The room is named after adding the cell, so its number equals the new count of
            // _cells.
            Geometry.AddCell(mainCell);
            _cells.Add(mainCell);
            mainCell.Room.Name = Resources.Room + _cells.Count;
        }
    }
}
