/*
 * Concrete plugin module record with no members beyond the inherited id and display name.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
    [Serializable]
    public class UsedPluginModuleInfo : PluginModuleInfoBase
    {
        public UsedPluginModuleInfo()
        {
        }
    }
}
