/*
 * Produces one document part from a definition index, a data container context and an integer
 * level.
 */
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.Elements.Presenters.Plugin
{
	public interface IReportPartProducer
	{
		DocumentPartBase CreatePart(int definitionIndex, DataContainerContext dataContainerContext, int level);
	}
}
