/*
 * Extends a table configuration with a function that supplies the data containers for a context,
 * plus a flag for using that function's sorting. Neither value is persisted, so both exist only in
 * memory. The default constructor supplies a function that returns no containers, DoDomainCopy
 * carries both values onto a new copy, and Reset drops the function.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public class TableConfigurationWithDataContainers : TableConfiguration
    {
        public TableConfigurationWithDataContainers() : this(_ => Array.Empty<DataContainerBase>(), false)
        {
        }

        /// <summary>
        /// The function is stored exactly as given, including null.
        /// </summary>
        public TableConfigurationWithDataContainers(Func<DataContainerContext, IEnumerable<DataContainerBase>> dataContainersFunc, bool useContainersFuncSorting)
        {
            DataContainersFunc = dataContainersFunc;
            UseContainersFuncSorting = useContainersFuncSorting;
        }

        [Persistence(false)]
        public virtual Func<DataContainerContext, IEnumerable<DataContainerBase>> DataContainersFunc { get; private set; }

        [Persistence(false)]
        public virtual bool UseContainersFuncSorting { get; private set; }

        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            // When the base returns this same instance, nothing is copied. Otherwise the copy
            // shares the same delegate rather than a clone of it.
            var tableConfiguration = (TableConfigurationWithDataContainers)base.DoDomainCopy(container, deepCopy);
            if (tableConfiguration != this)
            {
                tableConfiguration.DataContainersFunc = DataContainersFunc;
                tableConfiguration.UseContainersFuncSorting = UseContainersFuncSorting;
            }
            return tableConfiguration;
        }

        public override void Reset()
        {
            base.Reset();
            // After Reset, DataContainersFunc is null while UseContainersFuncSorting keeps its
            // value, so callers must check the function before invoking it.
            DataContainersFunc = null;
        }
    }
}
