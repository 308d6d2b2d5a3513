/*
 * Proposes a name for a new PV panel from the named panels of the current project version,
 * resolved through the service locator, and falls back to a resource default when no panel has a
 * name.
 */
using System;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library.Properties;

namespace Gardavik.NuoGui.Presenters.Library.OgreCadDialogs
{
    public static class PvPanelNameCreator
    {
        public static string Create()
        {
            var names = CurrentProjectVersion.Geometry.PvPanels
                .Where(p => p.Name != null)
                .Select(p => p.Name);

            // With names "Panel 2" and "Panel 10", the natural comparer puts "Panel 10" last where
            // an ordinal sort would put "Panel 2" last, so the increase starts from the highest
            // number.
            var nameArr = names as string[] ?? names.ToArray();

            // Sort names to ensure alphanumeric natural sort order
            Array.Sort(nameArr, new AlphanumericStringComparer());

            // If any panels exist, increase the name of the last one
            if (nameArr.Any())
                return StringIncreaser.Increase(nameArr.Last());

            return Resources.DefaultPvPanelName;
        }

        private static ProjectVersion CurrentProjectVersion => ServiceLocator
            .Container
            .Resolve<IProjectManager>()
            .CurrentProjectVersion;
    }
}
