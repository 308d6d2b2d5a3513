/*
 * Grid that shows one nullable double per data container, with captions for the container, value
 * and unit columns, a format string and a text for null values. ValuesSelected carries container
 * lists out of the view, and SelectValues pushes a selection into it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IValuesGridView : IView
    {
        event EventHandler<ContainerListEventArgs> ValuesSelected;
        
        [SuppressMessage( "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string", Justification = "STL: The name dataFormatString reflects the name of the originating attribute property." )]
        void SetData( IDictionary<IDataContainer, double?> dataContainerValues, string containerCaption, string valueCaption, string unitCaption, string dataFormatString, string nullDisplayText );

        void SelectValues( IList<IDataContainer> selectedContainers );
    }
}
