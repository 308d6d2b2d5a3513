/*
 * Carries an item to activate, a settable request for a new view and a Deactivate flag.
 */
using Gardavik.NuoGui.DomainModel.Library.PluginFramework;

namespace Gardavik.Elements.PluginHost
{
    public interface IActivationPayload
    {
        IFrameworkItem Item { get; }

        bool ForceNewView { get; set; }

        bool Deactivate { get; }
    }
}
