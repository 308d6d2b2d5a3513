/*
 * Declares the ventilation check to the host. Init adds a room table and a habitable-space table
 * plus a cluster over both. The module requires the room ventilation and room organization aspect
 * definitions, and hands out a CalculationDefinition bound to itself. CalculatedResolved decides
 * which host objects that calculation handles: every room, and groups of its single
 * habitable-space definition.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostAccess;
using Gardavik.Plugin.HostModules.HostOrganizationModule;
using Gardavik.Plugin.HostModules.HostVentilationModule;
using Gardavik.Plugin.Ventilation.VentilationCheck.Properties;
using PublicResources = Gardavik.Plugin.Ventilation.VentilationCheck.Properties.PublicResources;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    /// <summary>
    /// Check of the ventilation in rooms and habitable spaces.
    /// </summary>
    [Guid("34EFE6BA-8ECB-437F-A555-48B53399E56E")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "VentilationCheckModule")]
    public class VentilationCheckModule : ModuleBase, IHostAccessProvider
    {
        #region Overrides of DefinitionBase

        /// <inheritdoc/>
        public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            base.Init(externalDefinitions);

            var roomVentilationCheckTableDefinition = new RoomVentilationCheckTableDefinition(this);
            TableDefinitions.Add(roomVentilationCheckTableDefinition);

            // Building this table fetches or builds its result definition on this module, whose
            // constructor calls GetOrCreateGroupDefinition for HabitableSpaceDefinition. The
            // calculation and CalculatedResolved later read that group definition with Single().
            var habitableSpaceVentilationCheckTableDefinition = new HabitableSpaceVentilationCheckTableDefinition(this);
            TableDefinitions.Add(habitableSpaceVentilationCheckTableDefinition);

            // The cluster receives the habitable-space table first and the room table second, the
            // reverse of the order in which they were added.
            VentilationCheckClusterDefinition clusterDefinition = new VentilationCheckClusterDefinition(
                habitableSpaceVentilationCheckTableDefinition, roomVentilationCheckTableDefinition);
            ClusterDefinitions.Add(clusterDefinition);
        }

        /// <inheritdoc/>
        public override IEnumerable<DefinitionBase> GetExposedDefinitions()
        {
            // The module exposes no definitions to other modules.
            return Enumerable.Empty<DefinitionBase>();
        }

        /// <inheritdoc/>
        public override IEnumerable<Type> RequiredExternalDefinitionTypes
        {
            get
            {
                yield return typeof(RoomVentilationAspectDefinitionBase);
                yield return typeof(RoomOrganizationAspectDefinitionBase);
            }
        }

        /// <inheritdoc/>
        public override CalculationDefinitionBase CalculationDefinition
        {
            // Each read builds a new CalculationDefinition bound to this module.
            get { return new CalculationDefinition(this); }
        }

        /// <inheritdoc/>
        public override ReportDefinitionBase DefaultReportDefinition => null;

        #endregion

        #region Implementation of ICalculatedResolver

        /// <inheritdoc />
        public override bool CalculatedResolved(ICalculated calculated)
        {
            // Single() runs before the type test, so it throws unless exactly one group definition
            // exists, even when the object is a room.
            var habitableSpaceDefinition = GroupDefinitions.Single();
            switch (calculated)
            {
                case RoomBase _:
                    return true;

                case GroupBase group:
                    if (group.GroupDefinitionId == habitableSpaceDefinition.TypeId)
                    {
                        return true;
                    }

                    // Groups of any other definition fall through to false, as do objects that are
                    // neither rooms nor groups.
                    break;
            }

            return false;
        }

        #endregion

        #region Implementation of IHostAccessProvider

        /// <inheritdoc />
        public CalculationHostBase CalculationHost { get; set; }

        #endregion
    }
}
