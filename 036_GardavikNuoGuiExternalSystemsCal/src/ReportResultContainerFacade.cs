using System;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    /// <summary>
    /// Container for the <see cref="IReportResults"/> stored in the data container of a running <see cref="CalculationProcessBase"/>.
    /// </summary>
    public class ReportResultContainerFacade
    {
        private readonly IDataContainer _dataContainer;
        private readonly PluginModuleInfoContainer _moduleInfoContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportResultContainerFacade"/> class.
        /// </summary>
        /// <param name="dataContainer">The data container.</param>
        /// <param name="moduleInfoContainer">The module information.</param>
        public ReportResultContainerFacade(IDataContainer dataContainer, PluginModuleInfoContainer moduleInfoContainer)
        {
            _dataContainer = dataContainer;
            _moduleInfoContainer = moduleInfoContainer;
        }

        /// <summary>
        /// Gets the report result data.
        /// </summary>
        /// <param name="moduleId">The module identifier.</param>
        /// <returns></returns>
        public virtual ReportResultsBase GetReportResultData(Guid moduleId)
        {
            var reportResultDefinition = GetReportResultDefinition(moduleId);
            return reportResultDefinition != null ? GetReportResultData(reportResultDefinition) : null;
        }

        private ReportResultsBase GetReportResultData(ResultDefinitionBase resultDefinition)
        {
            // Use DataContainerFacade to have a method that correctly checks for existing IDataContainers
            // through the parent hierarchy. The GetData method however expects a DataDefinitionFilter.
            // Since we use a result definition it is expected that is't available.
            var dataContainerFacade = new DataContainerFacade(_dataContainer, null);
            // The as-cast gives null when the stored data is not a ReportResultsBase.
            return dataContainerFacade.GetData(resultDefinition) as ReportResultsBase;
        }

        private ResultDefinitionBase GetReportResultDefinition(Guid moduleId)
        {
            var module = _moduleInfoContainer.LicensedAndActiveModules.FirstOrDefault(m => m.TypeId == moduleId);
            if (module == null)
            {
                // The message is formatted with the current culture because it is shown to the
                // user.
                throw new GardavikException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ModuleWithIdNotFoundFormat, moduleId));
            }

            // Only the first matching definition is used when a module declares several.
            return module.ResultDefinitions.FirstOrDefault(IsReportResultDefinition);
        }

        /// <summary>
        /// Matches only types that derive directly from ResultDefinition&lt;T&gt; with T assignable
        /// to ReportResultsBase; a type deriving through one more class is not matched.
        /// </summary>
        private bool IsReportResultDefinition(ResultDefinitionBase resultDefinition)
        {
            var baseType = resultDefinition.GetType().BaseType;
            return baseType != null && baseType.IsGenericType && baseType.GetGenericTypeDefinition() == typeof(ResultDefinition<>) &&
                    typeof(ReportResultsBase).IsAssignableFrom(baseType.GetGenericArguments()[0]);
        }
    }
}
