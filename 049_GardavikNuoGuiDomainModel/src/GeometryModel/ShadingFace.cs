using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ShadingModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    /// <summary>
    /// This represents the boundary of a shading.
    /// </summary>
    [Serializable]
    public class ShadingFace : Face
    {
        /// <summary>
        /// IsAttachedToFace is stored on its own, so it can disagree with AttachedToFace; the
        /// getter checks this.
        /// </summary>
        private readonly DomainProperty<bool> _isAttachedToFace;
        private readonly DomainProperty<CellFace> _attachedToFace;
        private readonly DomainProperty<ShadingPart> _shadingPart;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShadingFace"/> class.
        /// This constructor only is needed by the framework itself.
        /// So regular users should not be able to use this constructor.
        /// </summary>
        public ShadingFace()
        {
            _shadingPart = new DomainProperty<ShadingPart>("ShadingPart", false);
            _attachedToFace = new DomainProperty<CellFace>("AttachedToFace", false);
            _isAttachedToFace = new DomainProperty<bool>("IsAttachedToFace", false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShadingFace"/> class with the specified geometry and vertices.
        /// </summary>
        /// <param name="geometry">The geometry.</param>
        /// <param name="vertices">The ordered vertices that make up this face.</param>
        /// <exception cref="ArgumentNullException"> One of the parameters is null. </exception>
        public ShadingFace(Geometry geometry, System.Collections.Generic.IEnumerable<Vertex> vertices)
            : this(geometry, vertices, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShadingFace"/> class with the specified geometry, vertices and cell face.
        /// </summary>
        /// <param name="geometry">The geometry.</param>
        /// <param name="vertices">The ordered vertices that make up this face.</param>
        /// <param name="attachedToFace">The cell face this shading face is attached to.</param>
        /// <exception cref="ArgumentNullException"> One of the parameters is null. </exception>
        public ShadingFace(Geometry geometry, System.Collections.Generic.IEnumerable<Vertex> vertices, CellFace attachedToFace)
            : base(geometry, vertices)
        {
            ProjectVersion projectVersion = geometry?.Project;
            // A shading part is made and added to the project only when the geometry belongs to a
            // project; otherwise it stays null.
            ShadingPart shadingPart = projectVersion != null ? CreateShadingPart(projectVersion, this) : null;

            _shadingPart = new DomainProperty<ShadingPart>("ShadingPart", false, shadingPart);
            _attachedToFace = new DomainProperty<CellFace>("AttachedToFace", false, attachedToFace);
            // The attached flag is set from the constructor argument, so only an explicit setter
            // call can make it disagree.
            _isAttachedToFace = new DomainProperty<bool>("IsAttachedToFace", false, attachedToFace != null);
        }

        private static ShadingPart CreateShadingPart(ProjectVersion projectVersion, ShadingFace shadingFace)
        {
            ShadingPart shadingPart = new ShadingPart(shadingFace);

            shadingPart.SetNumberedName(typeof(ShadingPart), projectVersion.ShadingParts);
            projectVersion.ShadingParts.Add(shadingPart);

            return shadingPart;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is attached to a cell face.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is attached to a cell face; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsAttachedToFace
        {
            get { return _isAttachedToFace.Value; }
            set { _isAttachedToFace.Value = value; }
        }

        /// <summary>
        /// Gets or sets the cell face this shading face is attached to.
        /// </summary>
        /// <value>
        /// The cell face this shading face is attached to.
        /// </value>
        public virtual CellFace AttachedToFace
        {
            // Throws when the face is flagged as attached but has no face, instead of returning
            // null.
            get
            {
                CellFace attachedToFace = _attachedToFace.Value;

                if (IsAttachedToFace && attachedToFace == null)
                {
                    throw new InvalidOperationException("The shading face is attached to an undefined cell face.");
                }

                return attachedToFace;
            }
            set { _attachedToFace.Value = value; }
        }

        /// <summary>
        /// Gets or sets the shading part this shading face is part of.
        /// </summary>
        /// <value>
        /// The shading part this shading face is part of.
        /// </value>
        public virtual ShadingPart ShadingPart
        {
            get { return _shadingPart.Value; }
            set { _shadingPart.Value = value; }
        }

        /// <summary>
        /// Removes all links to other objects, other than its geometry.
        /// </summary>
        public override void Clear()
        {
            // The reference is cleared before the flag; doing it the other way would not make the
            // getter throw either.
            FaceGeometryEngine.Clear();
            FaceGeometryEngine = null;
            AttachedToFace = null;
            IsAttachedToFace = false;

            // The part is taken off the project's list and both links are cut, so neither object
            // points at the other.
            if (ShadingPart != null)
            {
                Geometry.Project.ShadingParts.Remove(ShadingPart);
                ShadingPart.ShadingFace = null;
                ShadingPart = null;
            }
        }
    }
}
