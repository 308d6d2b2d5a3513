/*
 * Describes a point belonging to a Cell as a GeometryPart with a Number, the Cell itself and a 3D
 * Position in that cell's Geometry. Each of the three properties reads and writes through its own
 * named DomainProperty wrapper, so the class holds no plain state of its own. The full constructor
 * derives both the part's Geometry and the position vector's Geometry from the cell.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    [Serializable]
    public class ComfortPoint : GeometryPart
    {
        #region Private Member Fields

        private readonly DomainProperty<int> _number;
        private readonly DomainProperty<Cell> _cell;
        private readonly DomainProperty<BasicVector3D> _position;

        #endregion

        #region Constructors

        public ComfortPoint()
        {
            _number = new DomainProperty<int>("Number", false);
            _cell = new DomainProperty<Cell>("Cell", false);
            _position = new DomainProperty<BasicVector3D>("Position", true);
        }

        /// <summary>
        /// The base call runs before the null check below, so the conditional hands null to the
        /// base instead of dereferencing a null cell, and the ArgumentNullException is thrown
        /// afterwards.
        /// </summary>
        public ComfortPoint(int number, Cell cell, double x, double y, double z)
            : base(cell == null ? null : cell.Geometry)
        {
            if (cell == null)
            {
                throw new ArgumentNullException("cell");
            }
            _number = new DomainProperty<int>("Number", false, number);
            _cell = new DomainProperty<Cell>("Cell", false, cell);
            _position = new DomainProperty<BasicVector3D>("Position", true, new BasicVector3D(cell.Geometry, x, y, z));
        }
        #endregion

        #region Public Properties

        public virtual int Number
        {
            get { return _number.Value; }
            set { _number.Value = value; }
        }

        public virtual Cell Cell
        {
            get { return _cell.Value; }

            set { _cell.Value = value; }
        }

        public virtual BasicVector3D Position
        {
            get { return _position.Value; }

            set { _position.Value = value; }
        }

        #endregion
    }
}
