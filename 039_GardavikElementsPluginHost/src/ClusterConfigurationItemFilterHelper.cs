/*
 * Maps cluster configurations into the framework item filter as ClusterConfigurationItem objects,
 * finds them again for removal by ConfigurationId, and clears by removing every item of the
 * ClusterConfiguration activation type.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    using Gardavik.NuoGui.DomainModel.Library.DomainObject;

    internal class ClusterConfigurationItemFilterHelper : FrameworkItemFilterHelper<ClusterConfiguration>
    {
        public ClusterConfigurationItemFilterHelper(FrameworkItemFilter frameworkItemFilter)
            : base(frameworkItemFilter)
        {
        }

        /// <summary>
        /// Only constructs the item; its Init, which hooks the configuration's PropertyChanged
        /// event, is not called here.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Reliability",
            "CA2000:Dispose objects before losing scope",
            Justification = "The ownership of the framework item is passed to class FrameworkItemFilter; there, disposable framework items are properly disposed")]
        protected internal override IFrameworkItem CreateFrameworkItem(ClusterConfiguration definition)
        {
            return new ClusterConfigurationItem(definition);
        }

        /// <summary>
        /// Returns the same ConfigurationId that ClusterConfigurationItem reports as its TypeId, so
        /// removal ids line up with the items that were added.
        /// </summary>
        protected internal override Guid GetDefinitionId(ClusterConfiguration definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException(nameof(definition));
            }

            return definition.ConfigurationId;
        }

        protected internal override void Clear()
        {
            this.FrameworkItemFilter.Remove(ActivationType.ClusterConfiguration);
        }
    }
}
