/*
 * Stores a quaternion as four doubles, W, X, Y and Z, on a GeometryPart bound to a geometry. Each
 * component is held in its own DomainProperty and exposed through a virtual property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    [Serializable]
    public class Quaternion3D : GeometryPart
    {
        private readonly DomainProperty<double> _w;

        private readonly DomainProperty<double> _x;

        private readonly DomainProperty<double> _y;

        private readonly DomainProperty<double> _z;

        public Quaternion3D()
        {
            // W is seeded with 1.0 while X, Y and Z get no initial value argument. With X = Y = Z
            // = 0 the result, (1, 0, 0, 0), is the identity quaternion, which leaves every vector
            // unchanged.
            _w = new DomainProperty<double>("W", false, 1.0);
            _x = new DomainProperty<double>("X", false);
            _y = new DomainProperty<double>("Y", false);
            _z = new DomainProperty<double>("Z", false);
        }
        /// <summary>
        /// Stores the components exactly as given, with no normalization, so any unit-length
        /// requirement is left to the caller.
        /// </summary>
        public Quaternion3D(Geometry geometry, double w, double x, double y, double z)
            :base(geometry)
        {
            _w = new DomainProperty<double>("W", false, w);
            _x = new DomainProperty<double>("X", false, x);
            _y = new DomainProperty<double>("Y", false, y);
            _z = new DomainProperty<double>("Z", false, z);
        }

        public virtual double W
        {
            get { return _w.Value; }
            set { _w.Value = value; }
        }

        public virtual double X
        {
            get { return _x.Value; }
            set { _x.Value = value; }
        }

        public virtual double Y
        {
            get { return _y.Value; }
            set { _y.Value = value; }
        }

        public virtual double Z
        {
            get { return _z.Value; }
            set { _z.Value = value; }
        }
    }
}
