using System;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.ReverberationTime.Model;
using Gardavik.Plugin.ReverberationTime.ViewControl;

namespace Gardavik.Plugin.ReverberationTime
{
	/// <summary>
	/// The <see cref="ReverberationTemplateDefinition"/> class is the plug-in framework class that defines the calculation tool.
	/// </summary>
	public class ReverberationTemplateDefinition : AspectDefinition<ReverberationTemplate>
	{
		/// <summary>
		/// Gets the type ID.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("887DEF2E-74D6-4423-84A3-13C871E5F53A");

		/// <summary>
		/// Gets the caption.
		/// </summary>
		public override string Caption => ReverberationTemplateResource.TemplateReverberation;

		/// <summary>
		/// Gets a value that indicates whether the calculation tool is a template.
		/// </summary>
		/// <value><c>true</c> if the calculation tool is a template; otherwise, <c>false</c>.</value>
		public override bool IsTemplate => true;

		/// <summary>
		/// Gets the coupling specification.
		/// </summary>
		/// <value>The coupling specification.</value>
		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

		/// <summary>
		/// Creates the calculation view.
		/// </summary>
		/// <returns>The calculation view.</returns>
		public override IDataView CreateControl()
		{
			return new ReverberationTemplateControl();
		}

		/// <summary>
		/// Creates the calculation tool.
		/// </summary>
		/// <returns>The calculation tool.</returns>
		protected override ReverberationTemplate CreateTypedAspectData()
		{
			return new ReverberationTemplate();
		}
	}
}
