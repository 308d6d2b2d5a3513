/*
 * Registers ReverberationTimeResultData as a room-level result with a fixed type ID and caption.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.ReverberationTime
{
	public class ReverberationTimeResultDefinition : ResultDefinition<ReverberationTimeResultData>
	{
		public override Guid TypeId { get; } = new Guid("C77AC8EF-E560-41C1-80CA-E6016D628884");

		public override string Caption => "Overview rooms (Reverberation time)";

		/// <summary>
		/// Coupled at room level, matching the per-room calculation.
		/// </summary>
		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
	}
}
