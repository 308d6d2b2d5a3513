namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// The aspect definition for company data.
	/// </summary>
	[Visible(false)]
	public abstract class CompanyAspectDefinition<TData> : AspectDefinition<TData>
		where TData : CompanyData, new()
	{
		/// <summary>
		/// Indication whether this aspect is to be used as template for new aspect data containers
		/// </summary>
		public override bool IsTemplate => false;

		#region Aspect type and aspect data access

		/// <summary>
		/// Calls the type's default constructor.
		/// </summary>
		/// <returns></returns>
		protected override TData CreateTypedAspectData()
		{
			// The new() constraint allows creation without reflection; instances stay
			// uninitialized until CompanyData.Init runs.
			return new TData();
		}

		#endregion

		/// <summary>
		/// Gets the coupling level
		/// </summary>
		public override CouplingSpecification CouplingSpecification { get; } = 
			CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
	}
}
