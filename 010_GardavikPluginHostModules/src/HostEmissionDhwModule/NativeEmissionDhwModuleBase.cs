/*
 * Module base whose Init creates the room emission Dhw aspect definition through the abstract
 * factory method and registers it, ignoring the external definitions. It exposes only that aspect,
 * requires no external types, and offers no calculation or default report.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostEmissionDhwModule
{
    public abstract class NativeEmissionDhwModuleBase : ModuleBase
    {
        private RoomEmissionDhwAspectDefinitionBase _roomEmissionDhwAspectDefinition;

        public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            _roomEmissionDhwAspectDefinition = CreateRoomEmissionDhwAspectDefinition();
            AspectDefinitions.Add(_roomEmissionDhwAspectDefinition);
        }

        protected internal abstract RoomEmissionDhwAspectDefinitionBase CreateRoomEmissionDhwAspectDefinition();

        /// <summary>
        /// Lazy iterator, so enumerating before Init yields a single null.
        /// </summary>
        public override IEnumerable<DefinitionBase> GetExposedDefinitions()
        {
            yield return _roomEmissionDhwAspectDefinition;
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
