/*
 * Gives plugins access to an aspect's data in a container, looked up by aspect definition id or by
 * data type. Both GetAspectDataInternal overloads resolve the definition through the definition
 * filter and throw if it is unknown. FindAspect then checks the coupling level and returns the
 * container's aspect for that definition. When the container has no aspect for the definition,
 * FindAspect creates one through AddNewAspect, so a lookup with a known definition falls back to
 * creating an aspect rather than returning null.
 */
using System;
using System.Linq;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    ///     Simplified read/write access to aspects for plugins.
    /// </summary>
    public class AspectContainerFacade
    {
        private readonly IAspectContainer _aspectContainer;
        private readonly AspectDefinitionFilter _definitionFilter;

        public AspectContainerFacade(IAspectContainer aspectContainer, AspectDefinitionFilter definitionFilter)
        {
            _aspectContainer = aspectContainer;
            _definitionFilter = definitionFilter;
        }

        protected AspectContainerFacade()
        {
        }

        internal object GetAspectDataInternal(Guid aspectDefinitionId)
        {
            // An unknown id is treated as an error rather than a null result, and the message
            // carries the id.
            var aspectDefinition = _definitionFilter.FindAspectDefinition(aspectDefinitionId);
            if (aspectDefinition == null)
            {
                var msg = string.Format(CultureInfo.CurrentCulture,
                    Resources.AspectDefinitionWithIdNotFound, aspectDefinitionId);
                throw new GardavikException(msg);
            }

            var aspect = FindAspect(aspectDefinition);

            return aspect.Actual.Data;
        }

        internal object GetAspectDataInternal(Type aspectDataType)
        {
            // Follows the same path as the id overload, but here the error message names the data
            // type by its Name.
            var aspectDefinition = _definitionFilter.FindAspectDefinition(aspectDataType);
            if (aspectDefinition == null)
            {
                var msg = string.Format(CultureInfo.CurrentCulture,
                    Resources.AspectDefinitionWithDataTypeNotFound, aspectDataType.Name);
                throw new GardavikException(msg);
            }

            var aspect = FindAspect(aspectDefinition);

            return aspect.Actual.Data;
        }

        /// <summary>
        /// Returns the first module aspect whose DefinitionId equals the definition's TypeId,
        /// adding a new one when none matches. The level check runs only when the container level
        /// converts to a coupling level, and a mismatch throws before any search or creation
        /// happens.
        /// </summary>
        public AppliedAspectBase FindAspect(AspectDefinitionBase aspectDefinition)
        {
            CouplingLevel cLevel;

            if (_aspectContainer.ContainerLevel.TryConvertToCouplingLevel(out cLevel))
            {
                if (cLevel != aspectDefinition.CouplingSpecification.CouplingLevel)
                {
                    throw new GardavikException(Resources.DomainModelExtensions_AspectCouplingLevelMismatch);
                }
            }

            var aspectList = _aspectContainer.GetModuleAspects();
            var aspect = aspectList.FirstOrDefault(item => item.DefinitionId == aspectDefinition.TypeId) ??
                         AddNewAspect(aspectDefinition);
            return aspect;
        }

        internal AppliedAspectBase AddNewAspect(AspectDefinitionBase aspectDefinition)
        {
            AppliedAspectBase newAspect;
            // A default template for this definition takes priority. Only when there is none is a
            // bare ModuleAspect built, with fresh data from the definition's CreateData.
            var aspectTemplate = _aspectContainer.GetDefaultAspectTemplate(aspectDefinition.TypeId);
            if (aspectTemplate != null)
            {
                newAspect = _aspectContainer.AddNewAspect(aspectTemplate);
            }
            else
            {
                var aspectData = new ModuleAspect
                                     {
                                         DefinitionId = aspectDefinition.TypeId, 
                                         Data = aspectDefinition.CreateData()
                                     };
                newAspect = _aspectContainer.AddNewAspect(aspectData);
            }

            return newAspect;
        }
    }
}
