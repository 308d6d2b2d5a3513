namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using System.Drawing;

	using Gardavik.Elements.PluginHost.Properties;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;
	using Gardavik.Plugin.Host;

	/// <summary>
	/// An image definition that can contain a company logo.
	/// </summary>
	/// <typeparam name="TData">The type of data that is contained within the company.</typeparam>
	[Visible(false)]
	[Layout(SuppressCaption = true, SuppressPositionChange = true)]
	public abstract class CompanyLogoImageDefinition<TData> : ImageDefinitionBase
		where TData : CompanyData, new()
	{
		private readonly ModuleBase _module;
		private readonly CompanyAspectDefinition<TData> _companyAspectDefinition;
		private readonly ImageSupport _imageSupport;

		/// <summary>
		/// Initializes a new instance of a <see cref="CompanyLogoImageDefinition{TData}"/>.
		/// </summary>
		/// <param name="module">The owner of this definition.</param>
		/// <param name="relativeWidth">The relative width.</param>
		/// <param name="companyAspectDefinition"><see cref="CompanyAspectDefinition{TData}"/> to be used.</param>
		protected CompanyLogoImageDefinition(ModuleBase module, double relativeWidth, CompanyAspectDefinition<TData> companyAspectDefinition)
			: base(relativeWidth)
		{
			// module is not null-checked here; a null module only fails later, inside CreateImage.
			_module = module;
			_companyAspectDefinition = companyAspectDefinition;
			_imageSupport = new ImageSupport();
		}

		/// <summary>
		/// Gets the image's caption.
		/// </summary>
		public override string Caption => PublicResources.CompanyLogoCaption;

		#region Create image

		/// <summary>
		/// Creates an image.
		/// </summary>
		/// <param name="width">Width in pixels available on the 'paper' for the image.</param>
		/// <param name="dataContainerContext">The data container context, which carries the data containers for the current context, and a call back method to get data for a potential related calculation. Can not be null.</param>
		/// <returns>An <see cref="Image"/> of the specified dimensions.</returns>
		/// <exception cref="ArgumentNullException">The value of 'dataContainerContext' cannot be null. </exception>
		public override Image CreateImage(int width, DataContainerContext dataContainerContext)
		{
			if (dataContainerContext == null)
			{
				throw new ArgumentNullException(nameof(dataContainerContext));
			}

			// The cast assumes the host returns aspect data of type TData for this aspect
			// definition; a null result throws before the logo is read.
			Image image = ((TData) _module.Host.Project.GetAspectData(_companyAspectDefinition,
				dataContainerContext.CalculationProcess)).CompanyLogo;

			// No logo means null is returned, and no resizing is attempted.
			if (image != null)
			{
				// Width is passed as both the width and the height, so the logo fits a square box.
				// For example, 200 px of paper width gives a box of at most 200 × 200.
				image = _imageSupport.ResizeImageWithinBox(image, width, width, true);
			}

			return image;
		}

		/// <summary>
		/// This method isn't supported by this class.
		/// </summary>
		/// <returns>Throws <see cref="NotSupportedException"/></returns>
		public override Image CreateImage(int width, object settings, DataContainerContext dataContainerContext)
		{
			// Only the overload without settings is used for logos.
			throw new NotSupportedException();
		}

		#endregion
	}
}
