using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using System;
using WW.Math;
using WW.Math.Geometry;
using Gardavik.NuoGui.DomainModel.Helpers.Mathematics;
using Gardavik.NuoGui.DomainModel.Helpers.Geometry;
using Gardavik.FileSystem.Path;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Profiling;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Helpers.Interpolation;
using Gardavik.NuoGui.Assets;
using Gardavik.NuoGui.DomainModel.DrawingModel;
using Gardavik.NuoGui.DomainModel.StratigraphyModel;
using Gardavik.NuoGui.DomainModel.PropertyModel;
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.GeometryModel.Presentation;
using Gardavik.NuoGui.DomainModel.Library.Queries;
using Gardavik.NuoGui.DomainModel.Library.Messaging;
using Gardavik.NuoGui.DomainModel.Helpers;
using Gardavik.NuoGui.DomainModel.MigrationModel;
using Gardavik.NuoGui.Assets.Constants;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    public class CellGeometryEngineExtended: CellGeometryEngine
    {
        /// <summary>
        /// Volume and height are stored values set from outside, not computed from the faces.
        /// </summary>
        protected readonly DomainProperty<VolumeInMeter3> _Volume = new DomainProperty<VolumeInMeter3>("Volume", false);
        protected readonly DomainProperty<LengthInMeter> _Height = new DomainProperty<LengthInMeter>("Height", false);

        #region C'tor & D'tor

        /// <summary>
        /// Basic c'tor used by factory and session 
        /// </summary>
        public CellGeometryEngineExtended(): base(null)
        {
        }


        /// <summary>
        /// C'tor used by proxy to instatiante the end node cell
        /// </summary>
        public CellGeometryEngineExtended(Cell cell): base(cell)
        {
        }


        #endregion C'tor & D'tor
        #region Presenters


        public override VolumeInMeter3 Volume
        {
            get
            {
                return _Volume.Value;
            }
            set
            {
                _Volume.Value = value;
            }
        }

        public override LengthInMeter Height
        {
            get
            {
                return _Height.Value;
            }
            set
            {
                _Height.Value = value;
            }
        }

        #endregion

        #region Searchers

        /// <summary>
        /// Gets the maximum coordinate of all main faces in the given direction.
        /// </summary>
        /// <returns>Maximum coodinate of the main faces.</returns>
        public virtual double GetMaxCoordinate(Direction direction)
        {
            // Starts at negative infinity so any face wins; a cell with no faces returns negative
            // infinity.
            double maxCor = Double.NegativeInfinity;
            foreach (MainFace mf in Cell.Faces)
            {
                // Every face engine is expected to be the extended type; any other type yields
                // null here and the call fails.
                double tempCor = (mf.FaceGeometryEngine as FaceGeometryEngineExtended).GetMaxCoordinate(direction);
                if (tempCor > maxCor)
                {
                    maxCor = tempCor;
                }
            }
            return maxCor;
        }

        /// <summary>
        /// Gets the minimum coordinate of all main faces in the given direction.
        /// </summary>
        /// <returns>Minimum coodinate of the main faces.</returns>
        public virtual double GetMinCoordinate(Direction direction)
        {
            // Starts at positive infinity so any face wins; a cell with no faces returns positive
            // infinity.
            double minCor = Double.PositiveInfinity;
            foreach (MainFace mf in Cell.Faces)
            {
                double tempCor = (mf.FaceGeometryEngine as FaceGeometryEngineExtended).GetMinCoordinate(direction);
                if (tempCor < minCor)
                {
                    minCor = tempCor;
                }
            }
            return minCor;
        }

        /// <summary>
        /// Finds the <see cref="MainFace"/> with a specified set of vertices.
        /// </summary>
        /// <param name="polygon">The set of vertices</param>
        /// <returns>The <see cref="MainFace"/> found. Null if not found.</returns>
        public MainFace FindMainFace(Polygon3D polygon)
        {
            foreach (MainFace mf in Cell.Faces)
            {
               // The first face whose corners match is returned, so with duplicate faces only the
               // earliest in the list is found.
               if(polygon.IsSimular(mf.GetPolygon3D()))
                   return mf;
            }
            return null;
        }

        /// <summary>
        /// Finds the <see cref="MainFace"/> with a specified set of vertices.
        /// </summary>
        /// <param name="vertices">The set of vertices</param>
        /// <returns>The <see cref="MainFace"/> found. Null if not found.</returns>

        public MainFace FindMainFace(params Vertex[] vertices)
        {
            return FindMainFace(vertices.GetPolygon3D());
        }

        /// <summary>
        /// Searches for another main face in the cell with opposite but exactly same vertices.
        /// </summary>
        /// <param name="face">The other main face to base the search.</param>
        /// <returns>The other main face with opposite but exactly same vertices.</returns>
        public MainFace SearchForMainFaceOtherSide(MainFace face)
        {
            double slopediff;
            double orientationdiff;
            
            foreach (MainFace mf in Cell.Faces)
            {
                //look for opposite of slope
                slopediff = Math.Abs(face.FaceGeometryEngine.Slope.Value + mf.FaceGeometryEngine.Slope.Value - 180);
                // A slope pair counts as opposite when the two slopes add up to 180 within 0.0005,
                // e.g. 30 and 150.
                if (slopediff < 0.0005)
                {
                    //look for opposite of direction

                    orientationdiff = Math.Abs(face.FaceGeometryEngine.Orientation.Value - mf.FaceGeometryEngine.Orientation.Value);
                    // Orientations match when they differ by 180 or by 0 within the same
                    // tolerance; the slope test above has already required the faces to point
                    // opposite ways.
                    if ((Math.Abs(orientationdiff - 180) < 0.0005) || (orientationdiff < 0.0005))
                    {

                        //look for same set of vertices
                        if (face.GetPolygon3D().IsSimular(mf.GetPolygon3D()))
                            return mf;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The point is offered to every face, so each face that holds the edge from v1 to v2 gets
        /// the new corner.
        /// </summary>
        public void InsertVertexOnEdge(Vertex insertVertex, Vertex v1, Vertex v2)
        {
            foreach (MainFace mf in Cell.Faces)
            {
                (mf.FaceGeometryEngine as FaceGeometryEngineExtended).InsertVertexOnEdge(insertVertex, v1, v2);
            }
        }

        /// <summary>
        /// Returns the first face holding the edge, or null; an edge shared by two faces yields
        /// only the earlier one.
        /// </summary>
        public MainFace SearchForMainFaceByEdge(Vertex startEdge, Vertex endEdge)
        {
            foreach (MainFace mf in Cell.Faces)
            {
                if ((mf.FaceGeometryEngine as FaceGeometryEngineExtended).IsEdgeOnFace(startEdge, endEdge))
                {
                    return mf;
                }
            }
            return null;
        }


        /// <summary>
        /// Merges this cell with the specified OtherCell creating an equivalent
        /// cell that has a set of faces equal to the Union of the original faces.
        /// </summary>
        /// <param name="otherCell">The other cell to merge.</param>
        /// <returns>TRUE if the cells have been merged. FALSE otherwise.</returns>
        public bool MergeCell(Cell otherCell)
        {
            bool stitched = false;

            //Check if cells can be Merged (they have to share at least one face).
            //If stich=null, a face has not been stiched.
            //We need to check at least one face is shared by both cells.

            foreach (MainFace face in this.Cell.Faces)
            {
                if (face.Stitch != null && face.Stitch.Cell == otherCell)
                {
                    stitched = true;
                    break;
                }
            }

            if (!stitched)
                return false;

            //If we get here, then both cell have a face in common, and can be merged.

            while (otherCell.Faces.Count > 0)
            {
                //We get one face of the other cell.
                MainFace otherFace = otherCell.Faces[0];

                //We check if We DON'T need to create a MainFace on this
                //cell (we can just remove the Stich - they are equal<
                if (otherFace.Stitch != null && otherFace.Stitch.Cell == Cell)
                {
                    this.Cell.RemoveMainFace(otherFace.Stitch);
                }

                // Since both Faces are not equal, we need to add a MainFace
                // equal to the other to the root Cell
                else
                {
                    // Every other face is rebuilt on this cell so the merged cell holds the union
                    // of both face sets.
                    Cell.Faces.Add(otherFace.ReCreateAndTransferData(Cell));
                }

                //otherCell has no use anymore, so remove the otherFace from OtherCell
                otherCell.RemoveMainFace(otherFace);
            };

            // Removal happens after the loop, when the other cell's faces are all gone, so no face
            // is left pointing at a removed cell.
            otherCell.Geometry.RemoveCell(otherCell);

            return true;
        }

        #endregion
    }
}
