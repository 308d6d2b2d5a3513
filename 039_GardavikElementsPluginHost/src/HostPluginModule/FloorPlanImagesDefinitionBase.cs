namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// Definition of the result of a <see cref="ImageType.FloorPlanImages" /> .
	/// </summary>
	[Layout(InsertPageBreak = true)]
	public abstract class FloorPlanImagesDefinitionBase : DefinitionBase
	{
		/// <summary>
		/// Gets the image's caption.
		/// </summary>
		public override string Caption => Properties.Resources.Report_FloorPlanImagesCaption;
	}
}
