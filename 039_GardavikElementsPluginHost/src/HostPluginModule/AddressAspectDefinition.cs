namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System.ComponentModel.DataAnnotations;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// The aspect definition for address data.
	/// </summary>
	[Visible(false)]
	public abstract class AddressAspectDefinition<TData> : AspectDefinition<TData>
		where TData : AddressData, new()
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
			// The new() constraint allows creation without reflection; the address is only bound
			// once the data is initialized.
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
