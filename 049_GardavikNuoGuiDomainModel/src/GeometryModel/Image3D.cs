/*
 * Places a System.Drawing Image in 3D as a GeometryPart, recording its 2D size, a quaternion
 * rotation and a translation vector. All four wrappers are built by field initialisers, so both
 * constructors get the same unset properties and differ only in whether a Geometry is passed to
 * the base.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using System.Drawing;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    [Serializable]
    public class Image3D:GeometryPart
    {
        #region Private Member Fields

        /// <summary>
        /// Field initialisers run before the base constructor, so these wrappers already exist when
        /// it runs.
        /// </summary>
        private readonly DomainProperty<Size2D> _size = new DomainProperty<Size2D>("Size", true);
        private readonly DomainProperty<Quaternion3D> _rotation = new DomainProperty<Quaternion3D>("Rotation", true);
        private readonly DomainProperty<BasicVector3D> _translation = new DomainProperty<BasicVector3D>("Translation", true);
        private readonly DomainProperty<Image> _image = new DomainProperty<Image>("Image", true);

        #endregion

        #region Constructors

        public Image3D()
        {
        }

        /// <summary>
        /// The geometry goes only to the base; the translation vector is not tied to it here.
        /// </summary>
        public Image3D(Geometry geometry)
            : base(geometry)
        {
        }

        #endregion

        #region Public Properties

        public virtual Size2D Size
        {
            get { return _size.Value; }
            set { _size.Value = value; }
        }

        public virtual Quaternion3D Rotation
        {
            get { return _rotation.Value; }
            set { _rotation.Value = value; }
        }

        public virtual BasicVector3D Translation
        {
            get { return _translation.Value; }
            set { _translation.Value = value; }
        }

        public virtual Image Image
        {
            get { return _image.Value; }
            set { _image.Value = value; }
        }

        #endregion

    }
}
