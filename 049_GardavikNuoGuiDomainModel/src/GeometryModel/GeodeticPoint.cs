/*
 * Holds a point as three double coordinates plus an integer code for its coordinate reference
 * system, each kept in a named DomainProperty. It derives from DomainObject rather than
 * GeometryPart, so, unlike the other points here, no Geometry is given to its base.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    [Serializable]
    public class GeodeticPoint : DomainObject
    {
        #region Private Member Fields

        private readonly DomainProperty<double> _x;
        private readonly DomainProperty<double> _y;
        private readonly DomainProperty<double> _z;
        private readonly DomainProperty<int> _coordinateReferenceSystem;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves all four wrappers without an initial value.
        /// </summary>
        public GeodeticPoint()
        {
            _coordinateReferenceSystem = new DomainProperty<int>("CoordinateReferenceSystem", true);
            _x = new DomainProperty<double>("X", true);
            _y = new DomainProperty<double>("Y", true);
            _z = new DomainProperty<double>("Z", true);
        }

        /// <summary>
        /// Values are stored exactly as given; nothing here checks the reference-system code or
        /// converts the coordinates into that system.
        /// </summary>
        public GeodeticPoint(double x, double y, double z, int coordinateReferenceSystem)
        {
            _coordinateReferenceSystem = new DomainProperty<int>("CoordinateReferenceSystem", true, coordinateReferenceSystem);
            _x = new DomainProperty<double>("X", true, x);
            _y = new DomainProperty<double>("Y", true, y);
            _z = new DomainProperty<double>("Z", true, z);
        }

        #endregion

        #region Public Properties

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

        /// <summary>
        /// Changing the code later only relabels the point: X, Y and Z keep their values and are
        /// not transformed.
        /// </summary>
        public virtual int CoordinateReferenceSystem
        {
            get { return _coordinateReferenceSystem.Value; }
            set { _coordinateReferenceSystem.Value = value; }
        }

        #endregion
    }
}
