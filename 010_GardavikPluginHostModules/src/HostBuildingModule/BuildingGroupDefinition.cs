/*
 * Group definition for buildings with a fixed type Guid and a resource caption. Its data
 * containers couple at room level, with a fresh specification built on each read, and it marks
 * calculated results as relevant.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostBuildingModule
{
    [VisibleAttribute(false, true)]
    public class BuildingGroupDefinition : GroupDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid(@"9415CCFD-503C-485A-A984-5C6851EC25E8");

        public override string Caption {
            get { return Resources.BuildingGroupDefinitionCaption; }
        }

        public override CouplingSpecification DataContainerCouplingSpecification {
            get { return CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room); }
        }

        public override bool CalculatedIsRelevant {
            get { return true; }
        }
    }
}
