namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Runtime.InteropServices;

	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// This module contains the native construction aspect definitions.
	/// </summary>
	[Guid("C8251469-743F-4E7E-9A5E-A91249BD9465")]
	[TypeName(ResourceType = typeof(Elements.PluginHost.Properties.PublicResources), Name = "ConstructionModuleTypeName")]
	public class NativeConstructionModule : ModuleBase
	{
		/// <summary>
		/// Both fields stay null until Init runs, so GetExposedDefinitions yields null entries if
		/// it is called before Init.
		/// </summary>
		private ConstructionAspectDefinition _constructionAspectDefinition;
		private ConstructionLayerAspectDefinition _constructionLayerAspectDefinition;

		/// <summary>
		/// Init method
		/// </summary>
		/// <param name="externalDefinitions"><see cref="ReadOnlyObservableCollection{T}"/></param>
		public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
		{
			// Each aspect definition is stored in a field and also added to AspectDefinitions, so
			// the instances this module exposes are the same objects it registers.
			_constructionAspectDefinition = new ConstructionAspectDefinition();
			AspectDefinitions.Add(_constructionAspectDefinition);

			_constructionLayerAspectDefinition = new ConstructionLayerAspectDefinition();
			AspectDefinitions.Add(_constructionLayerAspectDefinition);
		}

		/// <summary>
		/// Gets an <see cref="IEnumerable{T}"/> of <see cref="DefinitionBase"/> that are
		/// relevant to users of this module.
		/// </summary>
		/// <returns>An <see cref="IEnumerable{T}"/> of <see cref="DefinitionBase"/></returns>
		public override IEnumerable<DefinitionBase> GetExposedDefinitions()
		{
			// The exposed definitions are yielded in the same order they were registered in Init:
			// construction first, then construction layer.
			yield return _constructionAspectDefinition;
			yield return _constructionLayerAspectDefinition;
		}

		/// <summary>
		/// Gets an <see cref="IEnumerable{T}"/> of <see cref="Type"/> that denominates the
		/// required definition <see cref="Type"/>s for this <see cref="ModuleBase"/>.
		/// </summary>
		public override IEnumerable<Type> RequiredExternalDefinitionTypes => new Type[0];

		/// <summary>
		/// Gets this module's calculation definition, or null if it doesn't export one.
		/// </summary>
		public override CalculationDefinitionBase CalculationDefinition => null;

		/// <summary>
		/// Gets this module's default report definition, or null if it doesn't export one.
		/// </summary>
		public override ReportDefinitionBase DefaultReportDefinition => null;
	}
}
