/*
 * Holds both the requirements module base and its room requirements aspect definition. The
 * module's Init creates the aspect through the abstract factory method and registers it, ignoring
 * the external definitions. The module exposes only that aspect, needs no external types, and has
 * no calculation or default report. The aspect definition, for RoomRequirementsDataBase data, has
 * a fixed type Guid, a resource caption and a room-level coupling specification.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostRequirementsModule
{
    public abstract class NativeRequirementsModuleBase : ModuleBase
    {
        private RoomRequirementsAspectDefinitionBase _roomRequirementsAspectDefinition;

        public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            _roomRequirementsAspectDefinition = CreateRoomRequirementsAspectDefinition();
            AspectDefinitions.Add(_roomRequirementsAspectDefinition);
        }

        protected internal abstract RoomRequirementsAspectDefinitionBase CreateRoomRequirementsAspectDefinition();

        /// <summary>
        /// Lazy iterator, so enumerating before Init yields a single null.
        /// </summary>
        public override IEnumerable<DefinitionBase> GetExposedDefinitions()
        {
            yield return _roomRequirementsAspectDefinition;
        }

        public override IEnumerable<Type> RequiredExternalDefinitionTypes { get; } = Array.Empty<Type>();

        public override CalculationDefinitionBase CalculationDefinition {
            get { return null; }
        }

        public override ReportDefinitionBase DefaultReportDefinition {
            get { return null; }
        }
    }

    [VisibleAttribute(false)]
    public abstract class RoomRequirementsAspectDefinitionBase : AspectDefinition<RoomRequirementsDataBase>
    {
        public override Guid TypeId { get; } = new Guid(@"98D5C524-22AC-4518-B5F6-D367CCE081B0");

        protected abstract override RoomRequirementsDataBase CreateTypedAspectData();

        /// <summary>
        /// Built once at construction, unlike the control module aspects, which rebuild theirs on
        /// every read.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

        public override bool IsTemplate {
            get { return false; }
        }

        public override string Caption {
            get { return Resources.RoomRequirementsAspect; }
        }
    }
}
