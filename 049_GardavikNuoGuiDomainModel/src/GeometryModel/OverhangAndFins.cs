using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Quantity = Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    /// <summary>
    /// Definition of overhang and fins. Always attached to a window.
    /// </summary>
    [Serializable]    
    public class OverhangAndFins : DomainObject
    {
        private readonly DomainProperty<Quantity.LengthInMeter> _leftFinDistance = 
            new DomainProperty<Quantity.LengthInMeter>("LeftFinDistance", false);

        private readonly DomainProperty<Quantity.LengthInMeter> _leftFinWidth = 
            new DomainProperty<Quantity.LengthInMeter>("LeftFinWidth", false);

        private readonly DomainProperty<Quantity.LengthInMeter> _overhangDistance = 
            new DomainProperty<Quantity.LengthInMeter>("OverhangDistance", false);

        private readonly DomainProperty<Quantity.LengthInMeter> _overhangWidth = 
            new DomainProperty<Quantity.LengthInMeter>("OverhangWidth", false);

        private readonly DomainProperty<Quantity.LengthInMeter> _rightFinDistance =
            new DomainProperty<Quantity.LengthInMeter>("RightFinDistance", false);

        private readonly DomainProperty<Quantity.LengthInMeter> _rightFinWidth =
            new DomainProperty<Quantity.LengthInMeter>("RightFinWidth", false);

        /// <summary>
        /// For the distance the fin on the left is above the window.
        /// </summary>
        public virtual Quantity.LengthInMeter LeftFinDistance
        {
            get { return _leftFinDistance.Value; }
            set { _leftFinDistance.Value = value; }
        }

        /// <summary>
        /// For the width of the fin on the left above the window.
        /// </summary>
        public virtual Quantity.LengthInMeter LeftFinWidth
        {
            get { return _leftFinWidth.Value; }
            set { _leftFinWidth.Value = value; }
        }

        /// <summary>
        /// Defines the distance the overhang is above the window.
        /// </summary>
        public virtual Quantity.LengthInMeter OverhangDistance
        {
            get { return _overhangDistance.Value; }
            set { _overhangDistance.Value = value; }
        }

        /// <summary>
        /// Defines the width the overhang is above the window.
        /// </summary>
        public virtual Quantity.LengthInMeter OverhangWidth
        {
            get { return _overhangWidth.Value; }
            set { _overhangWidth.Value = value; }
        }

        /// <summary>
        /// For the distance the fin on the right is above the window.
        /// </summary>
        public virtual Quantity.LengthInMeter RightFinDistance
        {
            get { return _rightFinDistance.Value; }
            set { _rightFinDistance.Value = value; }
        }

        /// <summary>
        /// For the width of the fin on the right above the window.
        /// </summary>
        public virtual Quantity.LengthInMeter RightFinWidth
        {
            get { return _rightFinWidth.Value; }
            set { _rightFinWidth.Value = value; }
        }
    }
}
