/*
 * Holds a point or direction in 3D as three LengthInMeter coordinates. Each coordinate lives in
 * its own DomainProperty and is reached through the virtual X, Y and Z properties, which read and
 * write that property's Value. The type is a GeometryPart and implements IPosition.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
     [Serializable]
    public class BasicVector3D : GeometryPart, IPosition
    {
         private readonly DomainProperty<LengthInMeter> _x;

         private readonly DomainProperty<LengthInMeter> _y;

         private readonly DomainProperty<LengthInMeter> _z;

         /// <summary>
         /// Creates the three properties with no initial value argument and without a geometry. The
         /// other constructor hands the geometry to the base class and seeds each coordinate with
         /// the given length.
         /// </summary>
         public BasicVector3D()
         {
             _x = new DomainProperty<LengthInMeter>("X", false);
             _y = new DomainProperty<LengthInMeter>("Y", false);
             _z = new DomainProperty<LengthInMeter>("Z", false);
         }
         public BasicVector3D(Geometry geometry, LengthInMeter x, LengthInMeter y, LengthInMeter z)
             : base(geometry)
         {
             _x = new DomainProperty<LengthInMeter>("X", false, x);
             _y = new DomainProperty<LengthInMeter>("Y", false, y);
             _z = new DomainProperty<LengthInMeter>("Z", false, z);
         }

         public virtual LengthInMeter X
         {
             get { return _x.Value; }
             set { _x.Value = value; }
         }

         public virtual LengthInMeter Y
         {
             get { return _y.Value; }
             set { _y.Value = value; }
         }

         public virtual LengthInMeter Z
         {
             get { return _z.Value; }
             set { _z.Value = value; }
         }

    }

}
