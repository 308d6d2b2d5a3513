/*
 * Computes cell-wide geometry by working over the main faces in Cell.Faces: coordinate extents,
 * finding a face by polygon similarity, finding a coincident face pointing the other way, and
 * inserting a vertex on an edge of every face. MergeCell absorbs a neighbouring cell that shares a
 * stitched wall, moving its other faces here and then removing it from the geometry. Every method
 * reads Cell.Faces, so Cell must be set before any call; the parameterless constructor leaves it
 * null.
 */
using System;
using System.Linq;

using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Helpers.Mathematics;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

using WW.Math.Geometry;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    [Serializable]
    public class CellGeometryEngine : DomainObject
    {
        #region Fields

        /// <summary>
        /// Backing store for Cell; it holds null until a cell is passed in or assigned.
        /// </summary>
        private readonly DomainProperty<Cell> _cell;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CellGeometryEngine"/> class.
        /// </summary>
        public CellGeometryEngine()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CellGeometryEngine"/> class.
        /// </summary>
        /// <param name="cell">The cell.</param>
        public CellGeometryEngine(Cell cell)
        {
            _cell = new DomainProperty<Cell>("Cell", false, cell);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the cell.
        /// </summary>
        [Persistence(false)]
        public virtual Cell Cell
        {
            get { return _cell.Value; }
            set { _cell.Value = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the maximum coordinate.
        /// </summary>
        /// <param name="direction">The direction.</param>
        public virtual double GetMaxCoordinate(Direction direction)
        {
            // if no faces are found, return negative infinity 
            return Cell.Faces.Select(face => face.FaceGeometryEngine.GetMaxCoordinate(direction)).Concat(new double[]
                                                                                                             {
                                                                                                                 double
                                                                                                                     .NegativeInfinity
                                                                                                             }).Max();
        }

        /// <summary>
        /// Gets the minimum coordinate.
        /// </summary>
        /// <param name="direction">The direction.</param>
        public virtual double GetMinCoordinate(Direction direction)
        {
            // if no faces are found, return infinity 
            return Cell.Faces.Select(face => face.FaceGeometryEngine.GetMinCoordinate(direction)).Concat(new double[]
                                                                                                             {
                                                                                                                 double
                                                                                                                     .PositiveInfinity
                                                                                                             }).Min();
        }

        /// <summary>
        /// Returns the first main face whose polygon IsSimilar to the given one, or null when no
        /// face matches.
        /// </summary>
        public virtual MainFace FindMainFace(Polygon3D polygon)
        {
            return Cell.Faces.FirstOrDefault(
                mainFace => polygon.IsSimilar(mainFace.GetPolygon3D()));
        }
        /// <summary>
        /// Builds the polygon from the vertices in the order given and reuses the polygon overload.
        /// </summary>
        public virtual MainFace FindMainFace(params Vertex[] vertices)
        {
            return FindMainFace(vertices.GetPolygon3D());
        }


        /// <summary>
        /// Finds a face of this cell that lies on the same plane as the given face but faces the
        /// opposite way, or null when there is none.
        /// </summary>
        public virtual MainFace SearchForMainFaceOtherSide(MainFace face)
        {
            if (face==null)
            {
                throw new ArgumentNullException("face");
            }
            // Slopes must sum to 180 and orientations must differ by 180 or 0, each within 0.0005.
            // For example, slope 30 with 150 and orientation 90 with 270 pass, while slope 30 with
            // 30 fails.
            foreach (
                MainFace otherface in 
                    Cell.Faces.Where(
                        otherface =>
                            Math.Abs(face.FaceGeometryEngine.Slope.Value + otherface.FaceGeometryEngine.Slope.Value - 180) <
                            0.0005 &&
                            (Math.Abs(Math.Abs(face.FaceGeometryEngine.Orientation.Value - otherface.FaceGeometryEngine.Orientation.Value) - 180)
                             < 0.0005 ||
                             Math.Abs(face.FaceGeometryEngine.Orientation.Value - otherface.FaceGeometryEngine.Orientation.Value) < 0.0005)))
            {
                // The angle filter only narrows the candidates; the polygons must also be similar,
                // and the first match is returned.
                if (face.GetPolygon3D().IsSimilar(otherface.GetPolygon3D()))
                {
                    return otherface;
                }
            }

            return null;
        }

        /// <summary>
        /// Inserts an inbetween vertex on edge.
        /// </summary>
        /// <param name="insertVertex">The intert vertex.</param>
        /// <param name="v1">The v1.</param>
        /// <param name="v2">The v2.</param>
        public virtual void InsertVertexOnEdge(Vertex insertVertex, Vertex v1, Vertex v2)
        {
            foreach (MainFace face in Cell.Faces)
            {
                // Each face's engine receives the same vertex and edge endpoints.
                face.FaceGeometryEngine.InsertVertexOnEdge(insertVertex, v1, v2);
            }
        }

        /// <summary>
        /// Returns false and changes nothing unless some face of this cell is stitched to a face of
        /// otherCell; otherwise it moves every face out of otherCell and returns true.
        /// </summary>
        public virtual bool MergeCell(Cell otherCell)
        {
            if (otherCell==null)
            {
                throw new ArgumentNullException("otherCell");
            }
            if (!Cell.Faces.Any(mainFace => mainFace.Stitch != null && mainFace.Stitch.Cell == otherCell))
            {
                return false;
            }
            // Reads index 0 each pass because RemoveMainFace below takes that face out of
            // otherCell.Faces; the loop ends only if that removal shrinks the list.
            while (otherCell.Faces.Count > 0)
            {
                var otherCellface = otherCell.Faces[0];
                // A face stitched back to this cell is the shared wall, so its partner here is
                // removed too and the wall disappears from the merged cell.
                if (otherCellface.Stitch != null && otherCellface.Stitch.Cell == Cell)
                {
                    Cell.RemoveMainFace(otherCellface.Stitch);
                }
                else
                {
                    // Any other face is re-created for this cell and added to it.
                    Cell.Faces.Add(otherCellface.ReCreateAndTransferData(Cell));
                }
                // The original face leaves otherCell in both branches.
                otherCell.RemoveMainFace(otherCellface);
            }
            // remove the cell
            otherCell.Geometry.RemoveCell(otherCell);
            // By this point otherCell has no faces left and has been removed from its geometry.
            return true;
        }
        #endregion
    }
}
