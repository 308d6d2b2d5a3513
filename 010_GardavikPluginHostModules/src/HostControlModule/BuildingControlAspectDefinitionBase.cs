/*
 * Base aspect definition for building control data of type BuildingControlDataBase, with a fixed
 * type Guid and a resource caption. Unlike BuildingAspectDefinitionBase, it rebuilds its coupling
 * specification on every read from the settable BuildingGroupDefinition. NativeControlModuleBase
 * sets that property when a building group appears and sets it back to null when the group goes.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostControlModule
{
    [VisibleAttribute(false)]
    public abstract class BuildingControlAspectDefinitionBase : AspectDefinition<BuildingControlDataBase>
    {
        private BuildingGroupDefinition _buildingGroupDefinition;

        public override Guid TypeId { get; } = new Guid(@"1CCBCC25-3E9B-415C-BD21-24A199A95EBE");

        protected abstract override BuildingControlDataBase CreateTypedAspectData();

        public override CouplingSpecification CouplingSpecification {
            get { return CouplingSpecificationFactory.CreateCouplingSpecification(BuildingGroupDefinition); }
        }

        public override bool IsTemplate {
            get { return false; }
        }

        public override string Caption {
            get { return Resources.BuildingControlAspect; }
        }

        public BuildingGroupDefinition BuildingGroupDefinition {
            get { return _buildingGroupDefinition; }
            set { _buildingGroupDefinition = value; }
        }
    }
}
