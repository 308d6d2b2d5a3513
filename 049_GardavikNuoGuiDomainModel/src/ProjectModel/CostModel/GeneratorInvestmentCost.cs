/*
 * Records one generator investment cost as a double next to a GeneratorInvestmentCostUnit, and
 * GeneratorCost.InvestmentCost holds it. Both properties forward to DomainProperty fields, so the
 * figure is only meaningful with the unit stored next to it.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{   
    [CalculationModuleUsage(CalculationModuleType.Ghg)]
    public class GeneratorInvestmentCost : DomainObject
    {
        #region Constructors
        
        public GeneratorInvestmentCost() {}

        #endregion

        #region Overridden functions

        public override string ToString()
        {
            // Only the inherited ID goes into the text, e.g. [Id=31].
            return String.Format("[Id={0}]", ID);
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// The constants match their property names exactly; deriving from
        /// DomainObject.PropertyNames keeps the base names available here.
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
        
        protected readonly DomainProperty<GeneratorInvestmentCostUnit> _Unit = new DomainProperty<GeneratorInvestmentCostUnit>(PropertyNames.Unit, false);

        public virtual GeneratorInvestmentCostUnit Unit
        {
            get { return _Unit.Value; }
            set { _Unit.Value = value; }
        }
        
        #endregion
    }
}
