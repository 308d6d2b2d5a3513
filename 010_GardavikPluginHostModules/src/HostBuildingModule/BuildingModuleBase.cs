/*
 * Module base whose Init creates and registers the building group, the building aspect and the Epg
 * space group, then exposes all three. It ignores the external definitions passed to Init,
 * requires no external types, and offers no calculation or default report.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.HostModules.HostBuildingModule
{
    public abstract class BuildingModuleBase : ModuleBase
    {
        private BuildingAspectDefinitionBase _buildingAspectDefinition;
        private BuildingGroupDefinition _buildingGroupDefinition;
        private EpgSpaceGroupDefinition _epgSpaceGroupDefinition;

        public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            _buildingGroupDefinition = new BuildingGroupDefinition();
            GroupDefinitions.Add(_buildingGroupDefinition);
            // The group must exist first because the aspect's constructor builds its coupling
            // specification from it.
            _buildingAspectDefinition = CreateBuildingAspectDefinition(_buildingGroupDefinition);
            AspectDefinitions.Add(_buildingAspectDefinition);
            _epgSpaceGroupDefinition = new EpgSpaceGroupDefinition();
            GroupDefinitions.Add(_epgSpaceGroupDefinition);
        }

        protected internal abstract BuildingAspectDefinitionBase CreateBuildingAspectDefinition(BuildingGroupDefinition buildingGroupDefinition);

        /// <summary>
        /// Lazy iterator over the fields, so enumerating before Init yields three nulls.
        /// </summary>
        public override IEnumerable<DefinitionBase> GetExposedDefinitions()
        {
            yield return _buildingAspectDefinition;
            yield return _buildingGroupDefinition;
            yield return _epgSpaceGroupDefinition;
        }

        public override IEnumerable<Type> RequiredExternalDefinitionTypes { get; } = Array.Empty<Type>();

        public override CalculationDefinitionBase CalculationDefinition {
            get { return null; }
        }

        public override ReportDefinitionBase DefaultReportDefinition {
            get { return null; }
        }
    }
}
