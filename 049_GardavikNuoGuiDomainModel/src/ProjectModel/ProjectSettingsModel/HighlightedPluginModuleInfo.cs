/*
 * Concrete plugin module record that adds nothing to the inherited id and display name.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
    [Serializable]
    public class HighlightedPluginModuleInfo : PluginModuleInfoBase
    {
        public HighlightedPluginModuleInfo()
        {
        }
    }
}
