/*
 * Defines a hidden, non-template aspect that is coupled at room level and carries
 * RoomEmissionSetpointData. Each new aspect instance starts from a freshly constructed data
 * object.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{

#pragma warning disable 618
	[Visible(false)]
	public class RoomEmissionSetpointAspectDefinition : AspectDefinition<RoomEmissionSetpointData>
	{
		public override Guid TypeId { get; } = new Guid("CEDF5198-CE2A-4D2F-A661-DEF1B1F2CADF");
		public override bool IsTemplate => false;

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

		/// <summary>
		/// Every call returns a separate new RoomEmissionSetpointData, so aspects never share one
		/// data object.
		/// </summary>
		protected override RoomEmissionSetpointData CreateTypedAspectData()
		{
			return new RoomEmissionSetpointData();
		}
	}
#pragma warning restore 618
}
