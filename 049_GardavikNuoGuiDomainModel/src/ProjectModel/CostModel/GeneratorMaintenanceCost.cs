/*
 * Records one generator maintenance cost as a double paired with a GeneratorMaintenanceCostUnit,
 * and GeneratorCost.MaintenanceCost holds it. The properties forward to DomainProperty fields, and
 * the bare Cost has no meaning without the Unit recorded beside it.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{   
    [CalculationModuleUsage(CalculationModuleType.Ghg)]
    public class GeneratorMaintenanceCost : DomainObject
    {
        #region Constructors
        
        public GeneratorMaintenanceCost() {}

        #endregion

        #region Overridden functions

        public override string ToString()
        {
            // Formats the inherited ID alone, e.g. [Id=32].
            return String.Format("[Id={0}]", ID);
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// Each constant holds the exact name of its property, and the base
        /// DomainObject.PropertyNames names are reachable through this class too.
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
        
        protected readonly DomainProperty<GeneratorMaintenanceCostUnit> _Unit = new DomainProperty<GeneratorMaintenanceCostUnit>(PropertyNames.Unit, false);

        public virtual GeneratorMaintenanceCostUnit Unit
        {
            get { return _Unit.Value; }
            set { _Unit.Value = value; }
        }
        
        #endregion
    }
}
