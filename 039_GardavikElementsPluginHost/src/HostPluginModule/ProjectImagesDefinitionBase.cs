namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using System.Collections.Generic;

	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// Definition of the result of a <see cref="ImageType.ProjectImages" /> .
	/// </summary>
	[Layout(InsertPageBreak = true)]
	public abstract class ProjectImagesDefinitionBase : DefinitionBase
	{
		/// <summary>
		/// Gets the image's caption.
		/// </summary>
		public override string Caption => Properties.Resources.Report_ProjectImagesCaption;

		/// <summary>
		/// Gets the definition's for hosting <see cref="T:FloorPlanFilterDefinition" /> .
		/// </summary>
		/// <param name="definitionIdentifiers">
		/// The hosted <see cref="T:FloorPlanFilterDefinition" /> 's identifiers. If none
		/// are defined, null is returned.
		/// </param>
		/// <returns>
		/// True if any <see cref="T:FloorPlanFilterDefinition" /> s are hosted, false
		/// otherwise.
		/// </returns>
		public abstract bool TryGetFloorPlanFilterDefinitions(out IEnumerable<Guid> definitionIdentifiers);
	}
}
