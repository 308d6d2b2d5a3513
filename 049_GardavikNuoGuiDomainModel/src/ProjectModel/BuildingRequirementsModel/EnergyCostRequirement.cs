/*
 * Describes a building design requirement that adds one value, a maximum energy cost held as a
 * BuildingEnergyCost object. The public property reads and writes through a DomainProperty named
 * by the nested PropertyNames constant, and ToString shows only the inherited ID.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.CostModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    public class EnergyCostRequirement : BuildingDesignRequirement
    {
        public virtual BuildingEnergyCost MaxEnergyCost
        {
            get { return _MaxEnergyCost.Value; }
            set { _MaxEnergyCost.Value = value; }
        }

        protected readonly DomainProperty<BuildingEnergyCost> _MaxEnergyCost = new DomainProperty<BuildingEnergyCost>(PropertyNames.MaxEnergyCost, true);
        
        public class PropertyNames : BuildingDesignRequirement.PropertyNames
        {
            public const string MaxEnergyCost = "MaxEnergyCost";
        }

        public EnergyCostRequirement()
        {

        }

        public override string ToString()
        {
            return string.Format("[Id={0}]", ID);
        }
    }
}
