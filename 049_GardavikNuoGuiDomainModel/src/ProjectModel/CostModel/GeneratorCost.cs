/*
 * Collects generator cost data for the Ghg module: a nested GeneratorInvestmentCost, a nested
 * GeneratorMaintenanceCost and a LifeSpan quantity. The virtual properties forward reads and
 * writes to DomainProperty fields named by the PropertyNames constants, and each nested object
 * pairs a double Cost with its own unit type.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{   
    /// <summary>
    /// Tags the class with the Ghg calculation module type, like the other cost classes.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.Ghg)]
    public class GeneratorCost : DomainObject
    {
        #region Constructors
        
        public GeneratorCost() {}

        #endregion

        #region Overridden functions

        public override string ToString()
        {
            // Prints the inherited ID, so ID 30 shows as [Id=30].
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
        /// The nested cost objects pass true as the second DomainProperty argument, and LifeSpan
        /// below passes false.
        /// </summary>
        protected readonly DomainProperty<GeneratorInvestmentCost> _InvestmentCost = new DomainProperty<GeneratorInvestmentCost>(PropertyNames.InvestmentCost, true);

        public virtual GeneratorInvestmentCost InvestmentCost
        {
            get { return _InvestmentCost.Value; }
            set { _InvestmentCost.Value = value; }
        }
        
        protected readonly DomainProperty<GeneratorMaintenanceCost> _MaintenanceCost = new DomainProperty<GeneratorMaintenanceCost>(PropertyNames.MaintenanceCost, true);

        public virtual GeneratorMaintenanceCost MaintenanceCost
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
