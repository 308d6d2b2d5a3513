/*
 * Mirrors table configurations into the framework item filter as TableConfigurationItem objects,
 * identifies them for removal by ConfigurationId, and clears by removing every item of the
 * TableConfiguration activation type.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    using Gardavik.NuoGui.DomainModel.Library.DomainObject;

    internal class TableConfigurationItemFilterHelper : FrameworkItemFilterHelper<TableConfiguration>
    {
        public TableConfigurationItemFilterHelper(FrameworkItemFilter frameworkItemFilter)
            : base(frameworkItemFilter)
        {
        }

        /// <summary>
        /// Only constructs the item; the base Add collects it and hands it on to the filter.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Reliability",
            "CA2000:Dispose objects before losing scope",
            Justification = "The ownership of the framework item is passed to class FrameworkItemFilter; there, disposable framework item are properly disposed")]
        protected internal override IFrameworkItem CreateFrameworkItem(TableConfiguration definition)
        {
            return new TableConfigurationItem(definition);
        }

        /// <summary>
        /// A null definition throws ArgumentNullException. Configurations built by
        /// TableConfigurationFactory carry the table definition's TypeId as ConfigurationId, so
        /// that is the id removal uses for them.
        /// </summary>
        protected internal override Guid GetDefinitionId(TableConfiguration definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException(nameof(definition));
            }

            return definition.ConfigurationId;
        }

        protected internal override void Clear()
        {
            this.FrameworkItemFilter.Remove(ActivationType.TableConfiguration);
        }
    }
}
