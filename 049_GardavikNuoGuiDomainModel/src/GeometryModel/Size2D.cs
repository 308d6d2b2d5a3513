/*
 * Holds a two-dimensional extent as a Width and a Height in LengthInMeter on a GeometryPart. Each
 * length is backed by its own DomainProperty and exposed through a virtual property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    [Serializable]
    public class Size2D : GeometryPart
    {
        private readonly DomainProperty<LengthInMeter> _width;

        private readonly DomainProperty<LengthInMeter> _height;

        /// <summary>
        /// Creates both properties without a geometry or an initial value. The other constructor
        /// binds the size to a geometry and seeds both lengths.
        /// </summary>
        public Size2D()
        {
            _width = new DomainProperty<LengthInMeter>("Width", false);
            _height = new DomainProperty<LengthInMeter>("Height", false);
        }
        public Size2D(Geometry geometry, LengthInMeter width, LengthInMeter height)
            :base(geometry)
        {
            _width = new DomainProperty<LengthInMeter>("Width", false, width);
            _height = new DomainProperty<LengthInMeter>("Height", false, height);
        }

        public virtual LengthInMeter Width
        {
            get { return _width.Value; }
            set { _width.Value = value; }
        }

        public virtual LengthInMeter Height
        {
            get { return _height.Value; }
            set { _height.Value = value; }
        }
    }
}
