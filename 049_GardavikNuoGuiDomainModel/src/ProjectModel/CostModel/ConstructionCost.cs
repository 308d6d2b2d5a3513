/*
 * Holds construction cost data for the Ghg module as quantity values instead of nested cost
 * objects: an investment cost as CostInEuroPerMeter2, a maintenance cost as
 * CostInEuroPerMeter2Year, and a LifeSpan. The unit is fixed by each property's type, so unlike
 * the Ahu, EmissionDevice, Generator and Ihg cost classes there is no separate Unit value to keep
 * in step with a number.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{   
    [CalculationModuleUsage(CalculationModuleType.Ghg)]
    public class ConstructionCost : DomainObject
    {
        #region Constructors
        
        public ConstructionCost() {}

        #endregion

        #region Overridden functions

        public override string ToString()
        {
            // Prints the inherited ID, so ID 5 gives [Id=5].
            return String.Format("[Id={0}]", ID);
        }

        #endregion
        
        #region Properties

        public class PropertyNames : DomainObject.PropertyNames
        {
            public const string InvestmentCost = "InvestmentCost";
            public const string MaintenanceCost = "MaintenanceCost";
            public const string LifeSpan = "LifeSpan";
        }
        
        /// <summary>
        /// All three fields here pass false as the second DomainProperty argument, the flag the
        /// other cost classes give their LifeSpan quantity, not the true they give nested cost
        /// objects.
        /// </summary>
        protected readonly DomainProperty<CostInEuroPerMeter2> _InvestmentCost = new DomainProperty<CostInEuroPerMeter2>(PropertyNames.InvestmentCost, false);

        public virtual CostInEuroPerMeter2 InvestmentCost
        {
            get { return _InvestmentCost.Value; }
            set { _InvestmentCost.Value = value; }
        }
        
        protected readonly DomainProperty<CostInEuroPerMeter2Year> _MaintenanceCost = new DomainProperty<CostInEuroPerMeter2Year>(PropertyNames.MaintenanceCost, false);

        public virtual CostInEuroPerMeter2Year MaintenanceCost
        {
            get { return _MaintenanceCost.Value; }
            set { _MaintenanceCost.Value = value; }
        }
        
        protected readonly DomainProperty<LifeSpan> _LifeSpan = new DomainProperty<LifeSpan>(PropertyNames.LifeSpan, false);

        public virtual LifeSpan LifeSpan
        {
            get { return _LifeSpan.Value; }
            set { _LifeSpan.Value = value; }
        }
        
        #endregion
    }
}
