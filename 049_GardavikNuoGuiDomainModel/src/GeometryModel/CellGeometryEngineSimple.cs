/*
 * Stores a cell's volume and height as two domain properties without computing them from geometry.
 * Each accessor just reads or writes its backing property. The constructor passes its cell, or
 * null in the parameterless form, straight to the base engine.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using WW.Math;
using WW.Math.Geometry;
using Gardavik.NuoGui.DomainModel.Helpers.Mathematics;
using Gardavik.NuoGui.DomainModel.Library;
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Helpers;


namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    public class CellGeometryEngineSimple : CellGeometryEngine
    {
        /// <summary>
        /// Readonly only fixes which property object backs Volume; the value itself still changes
        /// through the setter.
        /// </summary>
        protected readonly DomainProperty<VolumeInMeter3> _Volume = new DomainProperty<VolumeInMeter3>("Volume", false);
        protected readonly DomainProperty<LengthInMeter> _Height = new DomainProperty<LengthInMeter>("Height", false);

        #region C'tor & D'tor

        /// <summary>
        /// Basic c'tor used by factory and session 
        /// </summary>
        public CellGeometryEngineSimple() : base(null) { }

        /// <summary>
        /// C'tor used by proxy to instatiante the end node cell
        /// </summary>
        public CellGeometryEngineSimple(Cell cell) : base(cell) { }
        
        #endregion C'tor & D'tor

        #region Presenters

        /// <summary>
        /// Returns only what was last assigned; nothing here derives the volume from the cell's
        /// faces.
        /// </summary>
        public virtual VolumeInMeter3 Volume
        {
            get { return _Volume.Value; }
            set { _Volume.Value = value; }    
        }
        
        public virtual LengthInMeter Height
        {
            get { return _Height.Value; }
            set { _Height.Value = value; }
        }
    }
    #endregion
}
