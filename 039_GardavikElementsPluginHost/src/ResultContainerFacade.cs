/*
 * Gives plugins write access to result data in a container, keyed by result definition id or by
 * data type. Both SetResultDataInternal overloads resolve the definition through the definition
 * filter, get the result through GetResult and assign the new Data. GetResult relies on
 * FindResult, which only looks up a result and returns null when none matches. When that happens,
 * GetResult adds a new result to the container.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    ///     Simplified read/write access to results for plugins
    /// </summary>
    public class ResultContainerFacade
    {
        private readonly IResultContainer _resultContainer;
        private readonly ResultDefinitionFilter _definitionFilter;

        public ResultContainerFacade(IResultContainer resultContainer, ResultDefinitionFilter definitionFilter)
        {
            _resultContainer = resultContainer;
            _definitionFilter = definitionFilter;
        }

        /// <summary>
        /// Leaves both fields null, so an instance built this way can only work through overridden
        /// virtual members.
        /// </summary>
        protected ResultContainerFacade()
        {
        }

        internal virtual void SetResultDataInternal(Guid resultDefinitionId, object resultData)
        {
            // An unknown id throws instead of creating anything, and the message carries the id.
            var resultDefinition = _definitionFilter.FindResultDefinition(resultDefinitionId);
            if (resultDefinition == null)
            {
                throw new GardavikException(string.Format(CultureInfo.CurrentCulture,
                    Resources.ResultDefinitionWithIdNotFound, resultDefinitionId));
            }

            var result = GetResult(resultDefinition);
            result.Data = resultData;
        }

        internal virtual void SetResultDataInternal(Type resultDataType, object resultData)
        {
            var resultDefinition = _definitionFilter.FindResultDefinition(resultDataType);
            if (resultDefinition == null)
            {
                throw new GardavikException(string.Format(CultureInfo.CurrentCulture,
                    Resources.ResultDefinitionWithDataTypeNotFound, resultDataType.Name));
            }

            var result = GetResult(resultDefinition);
            result.Data = resultData;
        }

        public virtual ResultBase FindResult(IResultDefinition resultDefinition)
        {
            if (resultDefinition == null)
            {
                throw new ArgumentNullException("resultDefinition");
            }

            CouplingLevel cLevel;

            // The level check runs only when the container level converts to a coupling level; a
            // mismatch throws before the search.
            if (_resultContainer.ContainerLevel.TryConvertToCouplingLevel(out cLevel))
            {
                if (cLevel != resultDefinition.CouplingSpecification.CouplingLevel)
                {
                    throw new GardavikException(Resources.DomainModelExtensions_ResultCouplingLevelMismatch);
                }
            }

            IList<ResultBase> resultContainer = _resultContainer.GetModuleResults();
            // Returns null when the container holds no result for this definition; creating one is
            // left to GetResult.
            return resultContainer.FirstOrDefault(item => item.DefinitionId == resultDefinition.TypeId);
        }

        internal virtual ResultBase GetResult(IResultDefinition resultDefinition)
        {
            // Falls back to AddNewResult, passing only the definition's TypeId, when FindResult
            // returns null.
            return FindResult(resultDefinition) ?? _resultContainer.AddNewResult(resultDefinition.TypeId);
        }
    }
}
