/*
 * Keeps one emission device investment cost as a double alongside an
 * EmissionDeviceInvestmentCostUnit, and EmissionDeviceCost.InvestmentCost holds it. Both values
 * sit in DomainProperty fields behind virtual properties, and Cost is only meaningful together
 * with the Unit recorded next to it.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{   
    [CalculationModuleUsage(CalculationModuleType.Ghg)]
    public class EmissionDeviceInvestmentCost : DomainObject
    {
        #region Constructors
        
        public EmissionDeviceInvestmentCost() {}

        #endregion

        #region Overridden functions

        public override string ToString()
        {
            // Yields the inherited ID alone, e.g. [Id=21].
            return String.Format("[Id={0}]", ID);
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// The constants repeat the property names exactly, and inheriting
        /// DomainObject.PropertyNames exposes the base names through the same nested class.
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
        
        protected readonly DomainProperty<EmissionDeviceInvestmentCostUnit> _Unit = new DomainProperty<EmissionDeviceInvestmentCostUnit>(PropertyNames.Unit, false);

        public virtual EmissionDeviceInvestmentCostUnit Unit
        {
            get { return _Unit.Value; }
            set { _Unit.Value = value; }
        }
        
        #endregion
    }
}
