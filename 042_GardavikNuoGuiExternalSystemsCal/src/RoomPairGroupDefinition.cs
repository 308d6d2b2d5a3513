/*
 * Defines the group type used for room pairs, with no data container coupling and marked not
 * relevant to calculation. Creating a group for two room numbers and splitting a group name back
 * into two numbers are both handled by a RoomPairToGroupConverter. A new converter is built for
 * each call.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false, false)]
    public class RoomPairGroupDefinition : GroupDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("D42E134F-1C4F-47C6-BB35-1DB35338D7D6");
        public override string Caption => Properties.Resources.RoomPairGroupCaption;
        public override CouplingSpecification DataContainerCouplingSpecification =>
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None);

        public override bool CalculatedIsRelevant => false;

        public GroupBase GetOrCreateGroup(ModuleBase module, int roomNumber1, int roomNumber2)
        {
            return CreateConverter().GetOrCreateGroup(module, roomNumber1, roomNumber2);
        }

        /// <summary>
        /// The method is internal virtual, so a derived class in the same assembly can supply
        /// another converter. Both public methods pick it up through this call.
        /// </summary>
        internal virtual RoomPairToGroupConverter CreateConverter()
        {
            return new RoomPairToGroupConverter(this);
        }

        public (int roomNumber0, int roomNumber1) ParseName(string name)
        {
            return CreateConverter().ParseName(name);
        }
    }
}
