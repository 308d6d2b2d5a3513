using System;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.ReverberationTime.Model;
using Gardavik.Plugin.ReverberationTime.ViewControl;

namespace Gardavik.Plugin.ReverberationTime
{
	/// <summary>
	/// The <see cref="ConstructionsToolDefinition"/> class is the plug-in framework class that defines the calculation tool.
	/// </summary>
	public class ConstructionsToolDefinition : AspectDefinition<ConstructionsTool>
	{
		/// <summary>
		/// Gets the type ID.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("87B446A8-9D62-495D-A6EC-A65D4946E925");

		/// <summary>
		/// Gets the caption.
		/// </summary>
		public override string Caption => ConstructionsToolResource.Constructions;

		/// <summary>
		/// Gets a value that indicates whether the calculation tool is a template.
		/// </summary>
		/// <value><c>true</c> if the calculation tool is a template; otherwise, <c>false</c>.</value>
		public override bool IsTemplate => true;

		/// <summary>
		/// Gets the coupling specification.
		/// </summary>
		/// <value>The coupling specification.</value>
		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.BuildingPart);

		/// <summary>
		/// Creates the calculation view.
		/// </summary>
		/// <returns>The calculation view.</returns>
		public override IDataView CreateControl()
		{
			// A new view instance is returned on every call, so no view state is shared between
			// uses of the tool.
			return new ConstructionsToolControl();
		}

		/// <summary>
		/// Creates the calculation tool.
		/// </summary>
		/// <returns>The calculation tool.</returns>
		protected override ConstructionsTool CreateTypedAspectData()
		{
			// Each call returns a fresh ConstructionsTool with its default settings. Nothing is
			// copied from an existing instance.
			return new ConstructionsTool();
		}
	}
}
