/*
 * Room module: the base builds the room aspect through CreateRoomAspectDefinition. Init then adds
 * an editable room aspect, an editable rooms table and eight per-room actions. Only the editable
 * aspect joins the exposed definitions; the table and actions stay in the module's own
 * collections.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostRoomModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Guid("E1279199-561D-4597-AD05-63EE94D543A2")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "RoomModuleTypeName")]
    public class NativeRoomModule : RoomModuleBase
    {
        /// <summary>
        /// Set only by Init and read by GetExposedDefinitions, so Init must run before the
        /// definitions are exposed.
        /// </summary>
        private RoomEditableAspectDefinition _roomEditableAspectDefinition;

        /// <summary>
        /// Besides the room aspect, the module holds the editable rooms table and the per-room
        /// actions, as the building part module holds its table.
        /// </summary>
        public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            // The base initializes its own definitions first; everything below is added after
            // them.
            base.Init(externalDefinitions);
            _roomEditableAspectDefinition = GetOrCreateAspectDefinition<RoomEditableAspectDefinition>();
            // The table receives this module and is passed as a factory lambda rather than an
            // instance, so the helper controls when it is built.
            GetOrCreateTableDefinition(() => new RoomEditableTableDefinition(this));
            // The actions are appended in this order, which becomes their order in
            // ActionDefinitions. Each Init call appends all eight again.
            ActionDefinitions.Add(new OrganizationTemplatePerRoomActionDefinition());
            ActionDefinitions.Add(new VentilationTemplatePerRoomActionDefinition());
            ActionDefinitions.Add(new ArchitecturalTemplatePerRoomActionDefinition());
            ActionDefinitions.Add(new EmissionTemplatePerRoomActionDefinition());
            ActionDefinitions.Add(new EmissionDhwTemplatePerRoomActionDefinition());
            ActionDefinitions.Add(new RoomRequirementsTemplatePerRoomActionDefinition());
            ActionDefinitions.Add(new AhuPerRoomActionDefinition());
            ActionDefinitions.Add(new AreaPerConstructionActionDefinition());
        }

        public override IEnumerable<DefinitionBase> GetExposedDefinitions()
        {
            return base.GetExposedDefinitions().Concat(new DefinitionBase[] { _roomEditableAspectDefinition });
        }

        protected override RoomAspectDefinitionBase CreateRoomAspectDefinition()
        {
            return new RoomAspectDefinition();
        }
    }
}
