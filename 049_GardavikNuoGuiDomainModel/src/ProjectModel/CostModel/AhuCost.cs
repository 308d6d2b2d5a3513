/*
 * Groups the Ahu cost data used by the Ghg module: a nested AhuInvestmentCost object, a nested
 * AhuMaintenanceCost object and a LifeSpan quantity. Each public property forwards to a
 * DomainProperty field named by the matching PropertyNames constant, and each nested cost object
 * carries its own Cost number and Unit.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{   
    /// <summary>
    /// Tags the class with the Ghg calculation module type, the same tag every cost class in this
    /// model carries.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.Ghg)]
    public class AhuCost : DomainObject
    {
        #region Constructors
        
        public AhuCost() {}

        #endregion

        #region Overridden functions

        public override string ToString()
        {
            // Shows the inherited ID and no cost values, e.g. [Id=12].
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
        /// Both nested-object fields pass true as the second DomainProperty argument, while
        /// LifeSpan, a quantity value, passes false.
        /// </summary>
        protected readonly DomainProperty<AhuInvestmentCost> _InvestmentCost = new DomainProperty<AhuInvestmentCost>(PropertyNames.InvestmentCost, true);

        public virtual AhuInvestmentCost InvestmentCost
        {
            get { return _InvestmentCost.Value; }
            set { _InvestmentCost.Value = value; }
        }
        
        protected readonly DomainProperty<AhuMaintenanceCost> _MaintenanceCost = new DomainProperty<AhuMaintenanceCost>(PropertyNames.MaintenanceCost, true);

        public virtual AhuMaintenanceCost MaintenanceCost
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
