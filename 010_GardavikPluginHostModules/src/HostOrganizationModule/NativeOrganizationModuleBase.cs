/*
 * Module base whose Init creates the room organization aspect definition through the abstract
 * factory method and registers it, ignoring the external definitions. It exposes only that aspect,
 * requires no external types, and offers no calculation or default report.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostOrganizationModule
{
    public abstract class NativeOrganizationModuleBase : ModuleBase
    {
        private RoomOrganizationAspectDefinitionBase _roomOrganizationAspectDefinition;

        public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            _roomOrganizationAspectDefinition = CreateRoomOrganizationAspectDefinition();
            AspectDefinitions.Add(_roomOrganizationAspectDefinition);
        }

        protected internal abstract RoomOrganizationAspectDefinitionBase CreateRoomOrganizationAspectDefinition();

        /// <summary>
        /// Lazy iterator, so enumerating before Init yields a single null.
        /// </summary>
        public override IEnumerable<DefinitionBase> GetExposedDefinitions()
        {
            yield return _roomOrganizationAspectDefinition;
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
