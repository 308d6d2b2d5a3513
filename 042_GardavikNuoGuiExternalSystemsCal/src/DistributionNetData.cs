/*
 * Result data that exposes the distribution type of one distribution net. Init must succeed before
 * Type is read. Init resolves the net from a data container that must be a Group: it gets the
 * project manager through the service locator and takes the first net in the current project
 * version's distribution net library that is associated with the group. The net field is not
 * serialized, so after deserialization it stays null until Init runs again.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Serializable]    
    public class DistributionNetData : INativeAccess
    {
        private const string NullDisplayText = "---";

        [NonSerialized]
        private DistributionNet _net;

        [Display(Name = "DistributionTypeCaption", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = "---"), Visible(false, true)]
        public virtual DistributionType Type => _net.Data.DistributionType;

        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // Once a net is set, later calls return at once, so a different container passed later
            // is ignored.
            if (_net == null)
            {
                // Throws if the container is not a Group, if the project manager cannot be
                // resolved, or if no net is associated with the group.
                if (!(dataContainer is Group group) || !TryGetNet(group, out _net))
                {
                    throw new ArgumentException(Properties.Resources.DataContainerIsNotDistributionNetGroup, nameof(dataContainer));
                }
            }
        }

        internal virtual bool TryGetNet(Group group, out DistributionNet net)
        {
            net = null;
            bool success;
            IProjectManager projectManager;
            // success first records whether the project manager resolved and is then overwritten
            // with whether a net was found. If resolution fails, net stays null and false is
            // returned.
            if (success = ServiceLocator.Container.TryResolve(out projectManager))
            {
                net = projectManager.CurrentProjectVersion.Libraries.DistributionNetLibrary.FirstOrDefault(x => x.IsAssociatedToGroup(group));
                success = net != null;
            }

            return success;
        }
    }
}
