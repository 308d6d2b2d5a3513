/*
 * Base aspect definition for building photovoltaic data of type BuildingPhotovoltaicDataBase, with
 * a fixed type Guid and a resource caption. Its coupling specification is rebuilt on every read
 * from the settable BuildingGroupDefinition, so it follows the group that NativeControlModuleBase
 * links in or clears. Until a group is linked, that property is null.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostControlModule
{
    [VisibleAttribute(false)]
    public abstract class BuildingPhotovoltaicAspectDefinitionBase : AspectDefinition<BuildingPhotovoltaicDataBase>
    {
        private BuildingGroupDefinition _buildingGroupDefinition;

        public override Guid TypeId { get; } = new Guid(@"0DB2E6FA-114D-4563-8FAB-C9C61795FD02");

        protected abstract override BuildingPhotovoltaicDataBase CreateTypedAspectData();

        public override CouplingSpecification CouplingSpecification {
            get { return CouplingSpecificationFactory.CreateCouplingSpecification(BuildingGroupDefinition); }
        }

        public override bool IsTemplate {
            get { return false; }
        }

        public override string Caption {
            get { return Resources.BuildingPhotovoltaicAspect; }
        }

        public BuildingGroupDefinition BuildingGroupDefinition {
            get { return _buildingGroupDefinition; }
            set { _buildingGroupDefinition = value; }
        }
    }
}
