/*
 * Serves as the base for the ventilation flows module. It exposes no definitions of its own,
 * requires the room and building-part ventilation aspect definitions from the host, and supplies
 * no report or calculation definition.
 */
using System;
using System.Collections.Generic;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostAccess;
using Gardavik.Plugin.HostModules.HostVentilationModule;

namespace Gardavik.Plugin.Ventilation.VentilationFlows
{
    public abstract class VentilationFlowsModule : ModuleBase, IHostAccessProvider
    {
        public override IEnumerable<DefinitionBase> GetExposedDefinitions()
        {
            //no definitions(don't expose anything)
            return new DefinitionBase[] { };
        }

        /// <summary>
        /// The definition classes fetch exactly these two types through GetExternalDefinition. Each
        /// yield runs lazily when the sequence is enumerated.
        /// </summary>
        public override IEnumerable<Type> RequiredExternalDefinitionTypes
        {
            get
            {
                yield return typeof(RoomVentilationAspectDefinitionBase);
                yield return typeof(BuildingPartVentilationAspectDefinitionBase);
            }
        }
        public override ReportDefinitionBase DefaultReportDefinition => null;
        public CalculationHostBase CalculationHost { get; set; }
        public override CalculationDefinitionBase CalculationDefinition => null;

        /// <summary>
        /// Returns true only for RoomBase instances, including subclasses. Any other ICalculated,
        /// or null, gives false.
        /// </summary>
        public override bool CalculatedResolved(ICalculated calculated)
        {
            if (calculated is RoomBase)
                return true;

            return false;
        }
    }
}
