/*
 * A GeometryPart that carries an opaque byte payload together with a quaternion rotation and a
 * translation vector. It follows the same pattern as Image3D: inline-initialised wrappers with no
 * value, and a second constructor that only forwards the Geometry to the base.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    [Serializable]

    public class LayerObject: GeometryPart
    {

        #region Private Member Fields

        private readonly DomainProperty<Quaternion3D> _rotation = new DomainProperty<Quaternion3D>("Rotation", true);
        private readonly DomainProperty<BasicVector3D> _translation = new DomainProperty<BasicVector3D>("Translation", true);
        /// <summary>
        /// The bytes are never read or parsed in this class; their format is left to the code that
        /// sets Data.
        /// </summary>
        private readonly DomainProperty<byte[]> _data = new DomainProperty<byte[]>("Data", true);

        #endregion

        #region Constructors

        public LayerObject()
        {
        }

        public LayerObject(Geometry geometry)
            : base(geometry)
        {
        }

        #endregion

        #region Public Properties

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

        public virtual byte[] Data
        {
            get { return _data.Value; }
            set { _data.Value = value; }
        }

        #endregion

    }
}
