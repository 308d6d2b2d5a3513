/*
 * Carries the framework item to activate, refusing null, along with two settable flags,
 * ForceNewView and Deactivate, which stay false until set.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.PluginFramework;

namespace Gardavik.Elements.PluginHost {
    public class ActivationPayload : IActivationPayload {

        public ActivationPayload(IFrameworkItem item) {
            if (item == null) {
                throw new ArgumentNullException("item");
            }

            Item = item;
        }

        public IFrameworkItem Item { get; }

        public bool ForceNewView { get; set; }

        public bool Deactivate { get; set; }
    }
}
