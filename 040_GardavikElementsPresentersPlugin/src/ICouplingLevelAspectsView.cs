/*
 * View contract through which the coupling-level presenter adds and removes aspect definitions.
 */
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	public interface ICouplingLevelAspectsView : IView
	{
		void AddAspectType(AspectDefinitionBase aspectDefinition);

		void RemoveAspectType(AspectDefinitionBase aspectDefinition);
	}
}
