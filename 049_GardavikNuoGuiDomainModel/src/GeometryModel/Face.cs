using System;
using System.Collections.Generic;

using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    /// <summary>
    /// Base of every face: it holds the geometry engine and keeps that engine's link back to this
    /// face.
    /// </summary>
    [Serializable]
    public abstract class Face : GeometryPart
    {
        #region Fields

        /// <summary>
        /// Field for FaceGeometryEngine property.
        /// </summary>
        private readonly DomainProperty<FaceGeometryEngine> _faceGeometryEngine;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Face"/> class.
        /// </summary>
        protected Face()
        {
            _faceGeometryEngine = new DomainProperty<FaceGeometryEngine>("FaceGeometryEngine", true);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Face"/> class.
        /// </summary>
        /// <param name="geometry">The geometry.</param>
        protected Face(Geometry geometry)
            : this(geometry, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Face"/> class.
        /// </summary>
        /// <param name="geometry">The geometry.</param>
        /// <param name="vertices">The vertices.</param>
        protected Face(Geometry geometry, IEnumerable<Vertex> vertices)
            : base(geometry)
        {
            // No geometry means no engine, so FaceGeometryEngine may be null on faces without
            // geometry.
            FaceGeometryEngine d = geometry != null ? new FaceGeometryEngine(this, vertices) : null;
            _faceGeometryEngine = new DomainProperty<FaceGeometryEngine>("FaceGeometryEngine", true, d);
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// Gets the face geometry engine.
        /// </summary>
        public virtual FaceGeometryEngine FaceGeometryEngine
        {
            get { return _faceGeometryEngine.Value; }
            set
            {
                // Setting the same engine again does nothing. Otherwise the old engine's back link
                // is cut before the new one is set, so only one engine ever points at this face.
                if (FaceGeometryEngine != value)
                {
                    // Restore association
                    if (FaceGeometryEngine != null)
                    {
                        FaceGeometryEngine.Face = null;
                    }

                    _faceGeometryEngine.Value = value;

                    if (FaceGeometryEngine != null)
                    {
                        // Links back to ThisOrProxy, so the engine sees the same instance the rest
                        // of the model uses.
                        FaceGeometryEngine.Face = (Face) ThisOrProxy;
                    }
                }
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Subclasses detach the face from the model here.
        /// </summary>
        public abstract void Clear();
        #endregion
    }
}
