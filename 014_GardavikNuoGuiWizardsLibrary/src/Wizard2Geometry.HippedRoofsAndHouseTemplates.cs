using System;
using Gardavik.Elements.ExternalSystems.WorldBuilder;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Helpers;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.Wizards.Library
{
    /// <summary>
    /// Converts the house settings for this <see cref="Wizard2"/> into a geometry
    /// </summary>
    /// <remarks>Geometry is created directly in NuoModel. (<see cref="WorldBuilderFacade"/> is bypassed)</remarks>
    /// <remarks>
    ///Adjusting the height of the house is part of the addition of the wizard. It has been agreed that an automatic adjustment
    ///of height is not necessary at this time. The reason for this is that it is close to impossible to find an algorithm
    ///that supplies a good adjustment in heights in all cases. In certain cases no proper solution can be found, in other 
    ///the solution that is implemented deviate to much from expectations. The solution would be to give the option to the user
    ///to disable the adjusment of heights. For this option to be usefull, it must be documented clearly in the GUI what the result
    ///is when this option is disabled. It is rather hard to think of a usefull phrase that can be used with the checkbox.
    ///
    ///Implementation of building a skylight
    ///The implementation of building a skylight(s) is rather compact because many details can be omitted. The skylight that 
    ///is to be created does not have to be seen as two intirely absolved entities: skylight and roof. We can replace the roof
    ///directly, thus the a  awkward issue of chopping up the roof into several smaller roofs or rather (for big ductconstructions)
    ///a toppology that partially overlaps the original roof can be overcome: 4 new "small" roofs to the amount of cut out area.
    ///This can occur when the to be cut out roof constraint is missing. 
    ///
    ///With the very same philosophy the dormer can ce created. Also in this case partoial replacement is used as is described above.
    /// 
    ///</remarks>
    public partial class Wizard2Geometry
    {
        #region Private Methods

        /// <summary>
        /// Builds the storey cells and a roof cell whose ridge runs from the middle of the straight
        /// (gable) side to the centre of the plan. The other three sides slope down, and only those
        /// sloped faces get dormers or skylights. Example: Width 10 and Depth 8 with Side.Left give
        /// a ridge from (0,4) to (5,4) at HouseData.Height.
        /// </summary>
        private void ConvertThreeSidedSlantingRoofHouse()
        {
            var height = 0.0d;

            // One storey means the roof cell starts at 0. Two storeys add a ground cell up to
            // HeightFirstStorey. Three or more add a second cell up to eaves height (Height -
            // RidgeHeight), and higher storey counts add no further cells.
            if (HouseData.Storeys > 1)
            {
                // The name uses Count + 1 because the cell is added to _cells only after it is
                // named.
                CreateRectangleCell(Properties.Resources.Room + (_cells.Count + 1), 0, HouseData.Width, 0, HouseData.Depth, height, HouseData.HeightFirstStorey);
                height = HouseData.HeightFirstStorey;
                if (HouseData.Storeys > 2)
                {
                    CreateRectangleCell(Properties.Resources.Room + (_cells.Count + 1), 0, HouseData.Width, 0, HouseData.Depth, height, HouseData.Height - HouseData.RidgeHeight);
                    height = HouseData.Height - HouseData.RidgeHeight;
                }
            }
            var cell = new Cell(Geometry);
            var v1 = new Vertex(Geometry, 0.0d, 0.0d, height);
            var v2 = new Vertex(Geometry, 0.0d, HouseData.Depth, height);
            var v3 = new Vertex(Geometry, HouseData.Width, HouseData.Depth, height);
            var v4 = new Vertex(Geometry, HouseData.Width, 0.0d, height);
            // Every vertex is rotated by the same OrientationAngle before its faces are made, so
            // the floor, walls and roof stay aligned. Corners are created unrotated in the fixed
            // order (0,0), (0,D), (W,D), (W,0).
            RotateVertices(HouseData.OrientationAngle, v1, v2, v3, v4);
            CreateMainFace(cell, v1, v2, v3, v4);

            // Half width and half depth are the plan centre, where the ridge ends. Example: Width
            // 10 gives 5.
            var width = HouseData.Width / 2.0d;
            var depth = HouseData.Depth / 2.0d;

            #region Add middle layer

            // natuurlijk is dit overbodig als de dakhoogte en de hoogte van de verdieping overeenkomen.
            if (!(Math.Abs(height - (HouseData.Height - HouseData.RidgeHeight)) < 0.0001))
            {
                // The top ring sits at eaves height, so the walls of the roof cell run from the
                // current height up to Height - RidgeHeight.
                var v5 = new Vertex(Geometry, 0.0d, 0.0d, HouseData.Height - HouseData.RidgeHeight);
                var v6 = new Vertex(Geometry, HouseData.Width, 0.0d, HouseData.Height - HouseData.RidgeHeight);
                var v7 = new Vertex(Geometry, HouseData.Width, HouseData.Depth, HouseData.Height - HouseData.RidgeHeight);
                var v8 = new Vertex(Geometry, 0.0d, HouseData.Depth, HouseData.Height - HouseData.RidgeHeight);
                RotateVertices(HouseData.OrientationAngle, v5, v6, v7, v8);
                CreateMainFace(cell, v1, v5, v8, v2);
                CreateMainFace(cell, v2, v8, v7, v3);
                CreateMainFace(cell, v3, v7, v6, v4);
                CreateMainFace(cell, v4, v6, v5, v1);

                // The corner variables are moved onto the top ring with the same corner order (v2
                // = (0,D), v4 = (W,0)). The roof faces below therefore attach to the eaves and not
                // to the floor.
                v1 = v5;
                v2 = v8;
                v3 = v7;
                v4 = v6;
            }

            #endregion

            #region Add top layer
            // In each case the first face is the vertical triangle on the straight side and gets
            // no RoofSupplements. Next comes a trapezoid slope, then a triangular hip, then a
            // second trapezoid. A Side value not listed here leaves the cell without a roof.
            switch (HouseData.StraightSide)
            {
                case Side.Left:
                    {
                        var midLeft = new Vertex(Geometry, 0.0d, depth, HouseData.Height);
                        var midRight = new Vertex(Geometry, width, depth, HouseData.Height);
                        RotateVertices(HouseData.OrientationAngle, midLeft, midRight);
                        CreateMainFace(cell, v1, midLeft, v2);
                        CreateMainFace(cell, v2, midLeft, midRight, v3);
                        RoofSupplements(cell, Side.Rear, v2, midLeft, midRight, v3);
                        CreateMainFace(cell, v3, midRight, v4);
                        RoofSupplements(cell, Side.Right, v3, midRight, v4);
                        CreateMainFace(cell, v4, midRight, midLeft, v1);
                        RoofSupplements(cell, Side.Front, v4, midRight, midLeft, v1);
                        break;
                    }
                case Side.Rear:
                    {
                        // In this case midLeft is the gable point on the rear edge and midRight is
                        // the plan centre.
                        var midLeft = new Vertex(Geometry, width, HouseData.Depth, HouseData.Height);
                        var midRight = new Vertex(Geometry, width, depth, HouseData.Height);
                        RotateVertices(HouseData.OrientationAngle, midLeft, midRight);
                        CreateMainFace(cell, v2, midLeft, v3);
                        CreateMainFace(cell, v3, midLeft, midRight, v4);
                        RoofSupplements(cell, Side.Right, v3, midLeft, midRight, v4);
                        CreateMainFace(cell, v4, midRight, v1);
                        RoofSupplements(cell, Side.Front, v4, midRight, v1);
                        CreateMainFace(cell, v1, midRight, midLeft, v2);
                        RoofSupplements(cell, Side.Left, v1, midRight, midLeft, v2);
                        break;
                    }
                case Side.Right:
                    {
                        var midLeft = new Vertex(Geometry, HouseData.Width, depth, HouseData.Height);
                        var midRight = new Vertex(Geometry, width, depth, HouseData.Height);
                        RotateVertices(HouseData.OrientationAngle, midLeft, midRight);
                        CreateMainFace(cell, v3, midLeft, v4);
                        CreateMainFace(cell, v4, midLeft, midRight, v1);
                        RoofSupplements(cell, Side.Front, v4, midLeft, midRight, v1);
                        CreateMainFace(cell, v1, midRight, v2);
                        RoofSupplements(cell, Side.Left, v1, midRight, v2);
                        CreateMainFace(cell, v2, midRight, midLeft, v3);
                        RoofSupplements(cell, Side.Rear, v2, midRight, midLeft, v3);
                        break;
                    }
                case Side.Front:
                    {
                        var midLeft = new Vertex(Geometry, width, 0.0d, HouseData.Height);
                        var midRight = new Vertex(Geometry, width, depth, HouseData.Height);
                        RotateVertices(HouseData.OrientationAngle, midLeft, midRight);
                        CreateMainFace(cell, v4, midLeft, v1);
                        CreateMainFace(cell, v1, midLeft, midRight, v2);
                        RoofSupplements(cell, Side.Left, v1, midLeft, midRight, v2);
                        CreateMainFace(cell, v2, midRight, v3);
                        RoofSupplements(cell, Side.Rear, v2, midRight, v3);
                        CreateMainFace(cell, v3, midRight, midLeft, v4);
                        RoofSupplements(cell, Side.Right, v3, midRight, midLeft, v4);
                        break;
                    }
            }
            #endregion

            // Count is read after the Add, so it matches the Count + 1 used for the storey cells.
            Geometry.AddCell(cell);
            _cells.Add(cell);
            cell.Room.Name = Properties.Resources.Room + _cells.Count;
        }

        /// <summary>
        /// Hipped roof with four triangular slopes meeting at a single apex above the plan centre.
        /// Each slope can take a dormer or a skylight.
        /// </summary>
        private void ConvertFourSidedSlantingRoofHouse()
        {
            var height = 0.0d;

            // Storey stacking follows the same rules as in the three-sided house.
            if (HouseData.Storeys > 1)
            {
                CreateRectangleCell(Properties.Resources.Room + (_cells.Count + 1), 0, HouseData.Width, 0, HouseData.Depth, height, HouseData.HeightFirstStorey);
                height = HouseData.HeightFirstStorey;
                if (HouseData.Storeys > 2)
                {
                    CreateRectangleCell(Properties.Resources.Room + (_cells.Count + 1), 0, HouseData.Width, 0, HouseData.Depth, height, HouseData.Height - HouseData.RidgeHeight);
                    height = HouseData.Height - HouseData.RidgeHeight;
                }
            }
            var cell = new Cell(Geometry);
            var v1 = new Vertex(Geometry, 0.0d, 0.0d, height);
            var v2 = new Vertex(Geometry, 0.0d, HouseData.Depth, height);
            var v3 = new Vertex(Geometry, HouseData.Width, HouseData.Depth, height);
            var v4 = new Vertex(Geometry, HouseData.Width, 0.0d, height);
            RotateVertices(HouseData.OrientationAngle, v1, v2, v3, v4);
            CreateMainFace(cell, v1, v2, v3, v4);

            var width = HouseData.Width / 2.0d;
            var depth = HouseData.Depth / 2.0d;

            #region Add middle layer

            // natuurlijk is dit overbodig als de dakhoogte en de hoogte van de verdieping overeenkomen.
            if (!(Math.Abs(height - (HouseData.Height - HouseData.RidgeHeight)) < 0.0001))
            {
                var v5 = new Vertex(Geometry, 0.0d, 0.0d, HouseData.Height - HouseData.RidgeHeight);
                var v6 = new Vertex(Geometry, HouseData.Width, 0.0d, HouseData.Height - HouseData.RidgeHeight);
                var v7 = new Vertex(Geometry, HouseData.Width, HouseData.Depth, HouseData.Height - HouseData.RidgeHeight);
                var v8 = new Vertex(Geometry, 0.0d, HouseData.Depth, HouseData.Height - HouseData.RidgeHeight);
                RotateVertices(HouseData.OrientationAngle, v5, v6, v7, v8);

                CreateMainFace(cell, v1, v5, v8, v2);
                CreateMainFace(cell, v2, v8, v7, v3);
                CreateMainFace(cell, v3, v7, v6, v4);
                CreateMainFace(cell, v4, v6, v5, v1);

                v1 = v5;
                v2 = v8;
                v3 = v7;
                v4 = v6;
            }

            #endregion
            // All four slopes share this single apex at the full house height.
            var ridgeEnd = new Vertex(Geometry, width, depth, HouseData.Height);
            RotateVertices(HouseData.OrientationAngle, ridgeEnd);
            
            CreateMainFace(cell, v1, ridgeEnd, v2);
            RoofSupplements(cell, Side.Left, v1, ridgeEnd, v2);
            CreateMainFace(cell, v2, ridgeEnd, v3);
            RoofSupplements(cell, Side.Rear, v2, ridgeEnd, v3);
            CreateMainFace(cell, v3, ridgeEnd, v4);
            RoofSupplements(cell, Side.Right, v3, ridgeEnd, v4);
            CreateMainFace(cell, v4, ridgeEnd, v1);
            RoofSupplements(cell, Side.Front, v4, ridgeEnd, v1);

            Geometry.AddCell(cell);
            _cells.Add(cell);
            cell.Room.Name = Properties.Resources.Room + _cells.Count;
        }

        /// <summary>
        /// Adds at most one supplement per roof face. A dormer takes precedence over a skylight
        /// when both flags are set for a side. Vertices must be passed in face order, with 3 for a
        /// triangle or 4 for a trapezoid. Any other count adds nothing.
        /// </summary>
        private void RoofSupplements(Cell cell, Side side, params Vertex[] vertices)
        {
            var isDormer = false;
            var isSkyLight = false;
            // A side not listed leaves both flags false, so the face stays unchanged.
            switch (side)
            {
                case Side.Left:
                    isDormer = HouseData.DormerLeft;
                    isSkyLight = HouseData.DormerWindowLeft;
                    break;
                case Side.Right:
                    isDormer = HouseData.DormerRight;
                    isSkyLight = HouseData.DormerWindowRight;
                    break;
                case Side.Front:
                    isDormer = HouseData.DormerFront;
                    isSkyLight = HouseData.DormerWindowFront;
                    break;
                case Side.Rear:
                    isDormer = HouseData.DormerRear;
                    isSkyLight = HouseData.DormerWindowRear;
                    break;
            }

            if (isDormer)
            {
                if (vertices.Length == 4)
                    CreateDormer(cell, vertices.GetValue(0) as Vertex, vertices.GetValue(1) as Vertex, vertices.GetValue(2) as Vertex, vertices.GetValue(3) as Vertex, side);
                else if (vertices.Length == 3)
                    CreateDormer(cell, vertices.GetValue(0) as Vertex, vertices.GetValue(1) as Vertex, vertices.GetValue(2) as Vertex, side);
            }
            else if (isSkyLight)
            {
                if (vertices.Length == 4)
                    CreateSkylight(cell, vertices.GetValue(0) as Vertex, vertices.GetValue(1) as Vertex, vertices.GetValue(2) as Vertex, vertices.GetValue(3) as Vertex, side);
                else if (vertices.Length == 3)
                    CreateSkylight(cell, vertices.GetValue(0) as Vertex, vertices.GetValue(1) as Vertex, vertices.GetValue(2) as Vertex, side);
            }
        }

        private void Extension(Cell cell)
        {
            // Extensions are only added to a cell whose first face starts at ground level. Cells
            // stacked higher are skipped by checking the Z of the first node of face 0.
            if ((double) cell.Faces[0].FaceGeometryEngine.Nodes[0].Vertex.Z > 0.0d)
                return;

            // Extensions are created in the fixed order left, right, rear, front. Each is
            // independent of the others.
            if (HouseData.LeftFacadeExtension) CreateExtension(cell, Side.Left);
            if (HouseData.RightFacadeExtension) CreateExtension(cell, Side.Right);
            if (HouseData.RearFacadeExtension) CreateExtension(cell, Side.Rear);
            if (HouseData.FrontFacadeExtension) CreateExtension(cell, Side.Front);
        }

        private void AssignTemplatesToRoomsInHouse()
        {
            // This covers every room in the project, not only the rooms this wizard created. Any
            // existing room gets the house templates as well.
            foreach (Room room in Project.Rooms)
            {
                room.Organisation.TemplateData      = HouseData.OrganisationTemplate;
                room.Ventilation.TemplateData       = HouseData.VentilationTemplate;
                room.Emission.TemplateData          = HouseData.EmissionTemplate;
                room.EmissionDhw.TemplateData       = HouseData.EmissionDhwTemplate;
                room.Architectural.TemplateData     = HouseData.ArchitecturalTemplate;
                room.RoomRequirements.TemplateData  = HouseData.RoomRequirementsTemplate;

                AssignModuleTemplatesInHouse(room);
            }
        }

        private void AssignModuleTemplatesInHouse(Room room)
        {
            // One data container is used for all module templates of this room.
            var dcf = new DataContainerFacade(room, null);
            foreach (var item in HouseData.ModuleTemplates)
            {
                // The data for every key in ModuleTemplates is cast to AppliedAspectBase. A key
                // whose data is of another type throws here.
                var data = (AppliedAspectBase)dcf.GetAppliedData(item.Key);
                data.Template = item.Value;
                // The cast through object makes this a plain null test on the template. A null
                // module template marks the aspect as overridden.
                data.IsOverridden = ((DomainObject)(Object)item.Value) == null;
            }
        }
        #endregion
    }
}
