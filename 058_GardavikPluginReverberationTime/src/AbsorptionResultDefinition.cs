using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.ReverberationTime
{
	/// <summary>
	/// Result overview listing per-band absorption and its requirement, coupled at room
	/// level.
	/// </summary>
	public class AbsorptionResultDefinition : ResultDefinition<AbsorptionResultData>
	{
		public override Guid TypeId { get; } = new Guid("79BF00FE-6D37-4C15-8F2B-3F276E0B79D3");

		public override string Caption => "Overview rooms (Absorption)";

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
	}
}
