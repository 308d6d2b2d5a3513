/*
 * Finds the project version's stored report part state for a definition by matching DefinitionId
 * to the definition's TypeId. The first match wins, and false means there is none.
 */
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost {
    public partial class ProjectVersionReportPartStateFacade {
        private bool TryGetReportPartState(DefinitionBase definition, out ReportPartState reportPartState) {
            reportPartState = _projectVersion.ReportPartStates.FirstOrDefault(x => x.DefinitionId == definition.TypeId);
            return reportPartState != null;
        }
    }
}
