/*
 * Extends the base building module with three more definitions: a building complex group, a
 * building complex aspect and an air handling unit group. Init must run first. It lets the base
 * fill GroupDefinitions, then builds the complex group from the single building group found there,
 * and the complex aspect from that complex group. GetExposedDefinitions returns the base list
 * followed by the three fields, which are set only by Init. The base calls
 * CreateBuildingAspectDefinition to get this host's building aspect.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Guid("4CD63102-13AC-483D-9F91-3DB2A0A90ED1")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "BuildingModuleTypeName")]
    public class BuildingModule : BuildingModuleBase
    {
        private BuildingComplexGroupDefinition _buildingComplexGroupDefinition;
        private BuildingComplexAspectDefinition _buildingComplexAspectDefinition;
        private AhuGroupDefinition _ahuGroupDefinition;

        public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            // base.Init has to come first, because the Single lookup below reads the building
            // group that the base puts in GroupDefinitions. Single throws when there is none or
            // more than one.
            base.Init(externalDefinitions);
            _buildingComplexGroupDefinition = new BuildingComplexGroupDefinition(GroupDefinitions.OfType<BuildingGroupDefinition>().Single());
            GroupDefinitions.Add(_buildingComplexGroupDefinition);
            _buildingComplexAspectDefinition = new BuildingComplexAspectDefinition(_buildingComplexGroupDefinition);
            AspectDefinitions.Add(_buildingComplexAspectDefinition);
            _ahuGroupDefinition = new AhuGroupDefinition();
            GroupDefinitions.Add(_ahuGroupDefinition);
        }

        public override IEnumerable<DefinitionBase> GetExposedDefinitions()
        {
            return base.GetExposedDefinitions().Concat(new DefinitionBase[] { _buildingComplexGroupDefinition, _buildingComplexAspectDefinition, _ahuGroupDefinition });
        }

        protected override BuildingAspectDefinitionBase CreateBuildingAspectDefinition(BuildingGroupDefinition buildingGroupDefinition)
        {
            return new BuildingAspectDefinition(buildingGroupDefinition);
        }
    }
}
