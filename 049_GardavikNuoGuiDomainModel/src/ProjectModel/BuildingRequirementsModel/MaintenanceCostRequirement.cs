/*
 * Describes a building design requirement whose added value is a maximum maintenance cost held as
 * a BuildingMaintenanceCost object. MaxMaintenanceCost forwards to a DomainProperty registered
 * under its PropertyNames constant, and the nested PropertyNames extends the base list so
 * inherited names stay reachable through this class.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.CostModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    public class MaintenanceCostRequirement : BuildingDesignRequirement
    {
        public virtual BuildingMaintenanceCost MaxMaintenanceCost
        {
            get { return _MaxMaintenanceCost.Value; }
            set { _MaxMaintenanceCost.Value = value; }
        }

        protected readonly DomainProperty<BuildingMaintenanceCost> _MaxMaintenanceCost = new DomainProperty<BuildingMaintenanceCost>(PropertyNames.MaxMaintenanceCost, true);

        public class PropertyNames : BuildingDesignRequirement.PropertyNames
        {
            public const string MaxMaintenanceCost = "MaxMaintenanceCost";
        }

        public MaintenanceCostRequirement()
        {

        }

        public override string ToString()
        {
            return string.Format("[Id={0}]", ID);
        }
    }
}
