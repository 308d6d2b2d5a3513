/*
 * Keeps one Ihg investment cost as a double plus an IhgInvestmentCostUnit, and
 * IhgCost.InvestmentCost holds it. Both live in DomainProperty fields behind virtual properties,
 * and the number must be read against the unit stored with it.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{   
    [CalculationModuleUsage(CalculationModuleType.Ghg)]
    public class IhgInvestmentCost : DomainObject
    {
        #region Constructors
        
        public IhgInvestmentCost() {}

        #endregion

        #region Overridden functions

        public override string ToString()
        {
            // The inherited ID is the only content, e.g. [Id=41].
            return String.Format("[Id={0}]", ID);
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// Constant values are the property names themselves; the base DomainObject.PropertyNames
        /// names remain reachable through this class.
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
        
        protected readonly DomainProperty<IhgInvestmentCostUnit> _Unit = new DomainProperty<IhgInvestmentCostUnit>(PropertyNames.Unit, false);

        public virtual IhgInvestmentCostUnit Unit
        {
            get { return _Unit.Value; }
            set { _Unit.Value = value; }
        }
        
        #endregion
    }
}
