/*
 * Keeps one emission device maintenance cost as a double together with an
 * EmissionDeviceMaintenanceCostUnit, and EmissionDeviceCost.MaintenanceCost holds it. Both
 * properties forward to DomainProperty fields, and the stored number has to be read against the
 * unit kept beside it.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{   
    [CalculationModuleUsage(CalculationModuleType.Ghg)]
    public class EmissionDeviceMaintenanceCost : DomainObject
    {
        #region Constructors
        
        public EmissionDeviceMaintenanceCost() {}

        #endregion

        #region Overridden functions

        public override string ToString()
        {
            // Text output carries the inherited ID only, e.g. [Id=22].
            return String.Format("[Id={0}]", ID);
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// Each constant string is the same as the property name it labels; derived from
        /// DomainObject.PropertyNames so the base names are also reachable here.
        /// </summary>
        public class PropertyNames : DomainObject.PropertyNames
        {
            public const string Cost = "Cost";
            public const string Unit = "Unit";
        }
        
        protected readonly DomainProperty<double> _Cost = new DomainProperty<double>(PropertyNames.Cost, false);

        public virtual double Cost
        {
            get { return _Cost.Value; }
            set { _Cost.Value = value; }
        }
        
        protected readonly DomainProperty<EmissionDeviceMaintenanceCostUnit> _Unit = new DomainProperty<EmissionDeviceMaintenanceCostUnit>(PropertyNames.Unit, false);

        public virtual EmissionDeviceMaintenanceCostUnit Unit
        {
            get { return _Unit.Value; }
            set { _Unit.Value = value; }
        }
        
        #endregion
    }
}
