/*
 * Gathers the emission device cost data for the Ghg module: a nested EmissionDeviceInvestmentCost,
 * a nested EmissionDeviceMaintenanceCost and a LifeSpan quantity. The public properties only
 * forward to protected DomainProperty fields, each named by its PropertyNames constant. The two
 * nested objects each hold a double Cost and their own Unit type.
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
    public class EmissionDeviceCost : DomainObject
    {
        #region Constructors
        
        public EmissionDeviceCost() {}

        #endregion

        #region Overridden functions

        public override string ToString()
        {
            // Only the inherited ID appears in the text, e.g. [Id=9].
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
        /// Nested cost objects are registered with true as the second DomainProperty argument; the
        /// LifeSpan field below uses false.
        /// </summary>
        protected readonly DomainProperty<EmissionDeviceInvestmentCost> _InvestmentCost = new DomainProperty<EmissionDeviceInvestmentCost>(PropertyNames.InvestmentCost, true);

        public virtual EmissionDeviceInvestmentCost InvestmentCost
        {
            get { return _InvestmentCost.Value; }
            set { _InvestmentCost.Value = value; }
        }
        
        protected readonly DomainProperty<EmissionDeviceMaintenanceCost> _MaintenanceCost = new DomainProperty<EmissionDeviceMaintenanceCost>(PropertyNames.MaintenanceCost, true);

        public virtual EmissionDeviceMaintenanceCost MaintenanceCost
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
