/*
 * Holds one investment cost amount as a double together with its BuildingInvestmentCostUnit. Both
 * are kept in DomainProperty fields named by the nested PropertyNames constants, and the public
 * properties only forward to those fields.
 */
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CostModel
{
    /// <summary>
    /// The class-level tag ties the whole type to the cost calculation module.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.CostCalculation)]
    public class BuildingInvestmentCost : DomainObject
    {
        public virtual double Cost
        {
            get { return _Cost.Value; }
            set { _Cost.Value = value; }
        }

        public virtual BuildingInvestmentCostUnit Unit
        {
            get { return _Unit.Value; }
            set { _Unit.Value = value; }
        }

        protected readonly DomainProperty<double> _Cost = new DomainProperty<double>(PropertyNames.Cost, false);
        protected readonly DomainProperty<BuildingInvestmentCostUnit> _Unit = new DomainProperty<BuildingInvestmentCostUnit>(PropertyNames.Unit, false);

        public class PropertyNames : DomainObject.PropertyNames
        {
            public const string Cost = "Cost";
            public const string Unit = "Unit";
        }

        public BuildingInvestmentCost()
        {

        }

        /// <summary>
        /// An instance with ID 7 prints as [Id=7]; cost and unit are left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[Id={0}]", ID);
        }
    }
}
