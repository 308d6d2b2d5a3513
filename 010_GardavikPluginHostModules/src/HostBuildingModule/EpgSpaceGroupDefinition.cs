/*
 * Group definition for Epg spaces, laid out by tag number, with a fixed type Guid and a resource
 * caption. Like the building group it couples data containers at room level, but it marks
 * calculated results as not relevant.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostBuildingModule
{
    [VisibleAttribute(false, true)]
    [GroupLayout(UseTagNumber = true)]
    public class EpgSpaceGroupDefinition : GroupDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid(@"3F1C73CC-FDD8-4EB8-932F-EB0021F19BA6");

        public override string Caption {
            get { return Resources.EpgSpaceGroupDefinitionCaption; }
        }

        public override CouplingSpecification DataContainerCouplingSpecification {
            get { return CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room); }
        }

        public override bool CalculatedIsRelevant {
            get { return false; }
        }
    }
}
