/*
 * Stores one Ahu maintenance cost as a double plus an AhuMaintenanceCostUnit, and
 * AhuCost.MaintenanceCost holds it. The two properties forward to DomainProperty fields, and the
 * bare number only makes sense next to the unit held with it.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{   
    [CalculationModuleUsage(CalculationModuleType.Ghg)]
    public class AhuMaintenanceCost : DomainObject
    {
        #region Constructors
        
        public AhuMaintenanceCost() {}

        #endregion

        #region Overridden functions

        public override string ToString()
        {
            // Output holds the ID alone, e.g. [Id=4].
            return String.Format("[Id={0}]", ID);
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// Constant values match the property names they stand for; the base
        /// DomainObject.PropertyNames names stay reachable through this nested class.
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
        
        protected readonly DomainProperty<AhuMaintenanceCostUnit> _Unit = new DomainProperty<AhuMaintenanceCostUnit>(PropertyNames.Unit, false);

        public virtual AhuMaintenanceCostUnit Unit
        {
            get { return _Unit.Value; }
            set { _Unit.Value = value; }
        }
        
        #endregion
    }
}
