/*
 * Holds the Ihg cost data for the Ghg module: a nested IhgInvestmentCost, a nested
 * IhgMaintenanceCost and a LifeSpan quantity. Each public virtual property forwards to a
 * DomainProperty field named by its PropertyNames constant, and each nested object carries a
 * double Cost with its own unit type.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{   
    /// <summary>
    /// Marks the class with the Ghg calculation module type.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.Ghg)]
    public class IhgCost : DomainObject
    {
        #region Constructors
        
        public IhgCost() {}

        #endregion

        #region Overridden functions

        public override string ToString()
        {
            // Shows only the inherited ID, e.g. [Id=40].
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
        /// True is passed as the second DomainProperty argument for both nested cost objects; the
        /// LifeSpan quantity field below passes false.
        /// </summary>
        protected readonly DomainProperty<IhgInvestmentCost> _InvestmentCost = new DomainProperty<IhgInvestmentCost>(PropertyNames.InvestmentCost, true);

        public virtual IhgInvestmentCost InvestmentCost
        {
            get { return _InvestmentCost.Value; }
            set { _InvestmentCost.Value = value; }
        }
        
        protected readonly DomainProperty<IhgMaintenanceCost> _MaintenanceCost = new DomainProperty<IhgMaintenanceCost>(PropertyNames.MaintenanceCost, true);

        public virtual IhgMaintenanceCost MaintenanceCost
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
