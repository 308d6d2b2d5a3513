/*
 * Describes a building design requirement that adds one value, a maximum investment cost held as a
 * BuildingInvestmentCost object. MaxInvestmentCost forwards to a DomainProperty registered under
 * its PropertyNames constant, and the nested PropertyNames extends the base list so inherited
 * names stay reachable through this class.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.CostModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    public class InvestmentCostRequirement : BuildingDesignRequirement
    {
        public virtual BuildingInvestmentCost MaxInvestmentCost
        {
            get { return _MaxInvestmentCost.Value; }
            set { _MaxInvestmentCost.Value = value; }
        }

        protected readonly DomainProperty<BuildingInvestmentCost> _MaxInvestmentCost = new DomainProperty<BuildingInvestmentCost>(PropertyNames.MaxInvestmentCost, true);

        public class PropertyNames : BuildingDesignRequirement.PropertyNames
        {
            public const string MaxInvestmentCost = "MaxInvestmentCost";
        }

        public InvestmentCostRequirement()
        {

        }

        public override string ToString()
        {
            return string.Format("[Id={0}]", ID);
        }
    }
}
