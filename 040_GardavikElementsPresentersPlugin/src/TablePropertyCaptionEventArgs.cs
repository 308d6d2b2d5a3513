/*
 * Event data that carries a TableProperty, fixed at construction, and a settable Caption, so a
 * handler can supply that property's caption text.
 */
using System;

using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class TablePropertyCaptionEventArgs : EventArgs
    {
        public TablePropertyCaptionEventArgs(TableProperty property)
        {
            Property = property;
        }

        public TableProperty Property { get; private set; }

        public string Caption { get; set; }
    }
}
