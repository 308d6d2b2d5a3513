/*
 * Models a cell of the geometry that owns a collection of MainFace objects, an optional
 * CellGeometryEngine, and a Room and display Color both marked Persistence(false). Faces are made
 * through CreateMainFace, which builds each face with a reference back to the cell and adds it to
 * Faces. They are taken away through RemoveMainFace, which also clears the face. The engine
 * property keeps a two-way link: when it changes, the old engine's Cell is set to null and the new
 * engine's Cell is set to this cell. Clear undoes all of this, leaving the cell with no faces, no
 * geometry and no engine.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    [Serializable]
    public class Cell : GeometryPart
    {
        #region Cell
        private readonly DomainProperty<CellGeometryEngine> _cellGeometryEngine;
        public Cell()
        {
            _cellGeometryEngine = new DomainProperty<CellGeometryEngine>("CellGeometryEngine", true);
        }

        public Cell(Geometry geometry)
            : base(geometry)
        {
            // An engine is built only when a geometry is given, so a cell created with a null
            // geometry starts without one.
            CellGeometryEngine cellGeometryEngine = null;
            if (geometry != null) cellGeometryEngine = new CellGeometryEngine(this);

            _cellGeometryEngine = new DomainProperty<CellGeometryEngine>("CellGeometryEngine", true, cellGeometryEngine);
        }
        #endregion Cell

        #region Faces

        private readonly DomainProperty<IAssociationCollection<MainFace>> _faces =
                new DomainProperty<IAssociationCollection<MainFace>>("Faces", true);

        public virtual IAssociationCollection<MainFace> Faces
        {
            get { return _faces.Value; }
            set { _faces.Value = value; }
        }
        #endregion Faces

        #region Room

        private readonly DomainProperty<Room> _room =
                new DomainProperty<Room>("Room", false);

        [Persistence(false)]
        public virtual Room Room
        {
            get { return _room.Value; }
            set { _room.Value = value; }
        }
        #endregion Room

        #region CellGeometryEngine
        public virtual CellGeometryEngine CellGeometryEngine
        {
            get { return _cellGeometryEngine.Value; }
            set
            {
                // Assigning the current engine again does nothing. The old engine has to be read
                // and detached before the field is overwritten, or it would keep pointing at this
                // cell.
                if (CellGeometryEngine != value)
                {
                    if (CellGeometryEngine != null)
                    {
                        CellGeometryEngine.Cell = null;
                    }

                    _cellGeometryEngine.Value = value;

                    if (CellGeometryEngine != null)
                    {
                        CellGeometryEngine.Cell = (Cell)ThisOrProxy;
                    }
                }
            }
        }
        #endregion CellGeometryEngine

        #region Color

        private readonly DomainProperty<System.Drawing.Color> _color =
            new DomainProperty<System.Drawing.Color>("Color", false);

        /// <summary>
        /// The color to display this cell with, in the editor.
        /// </summary>
        [Persistence(false)]
        public virtual System.Drawing.Color Color
        {
            get { return _color.Value; }
            set { _color.Value = value; }
        }

        #endregion
        #region Methods

        public virtual MainFace CreateMainFace()
        {
            var mainFace = new MainFace((Cell)ThisOrProxy);
            Faces.Add(mainFace);
            return mainFace;
        }

        public virtual MainFace CreateMainFace(IList<Vertex> vertices)
        {
            var mainFace = new MainFace((Cell)ThisOrProxy, vertices);
            Faces.Add(mainFace);
            return mainFace;
        }

        public virtual void RemoveMainFace(MainFace face)
        {
            // Null is rejected up front, and the face is taken out of Faces before it is cleared.
            if (face == null) throw new ArgumentNullException("face");

            Faces.Remove(face);
            face.Clear();
        }

        public virtual void Clear()
        {
            // Always removes Faces[0] and checks Count again, because each RemoveMainFace call
            // shrinks the collection. With three faces the loop runs three times, each time on the
            // new first face.
            while (Faces.Count > 0)
            {
                RemoveMainFace(Faces[0]);
            }
            Geometry = null;
            if (CellGeometryEngine != null) CellGeometryEngine.Cell = null;
            CellGeometryEngine = null;
        }
        #endregion Methods
    }
}
