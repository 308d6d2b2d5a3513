/*
 * Wraps a member definition, its numeric output values and a table configuration as a framework
 * item whose activation opens a 3D column visualization. It also keeps the item it was made from.
 * Its identity is the definition's type id and its caption is the table name.
 */
namespace Gardavik.Elements.Presenters.Plugin {
    using System;
    using System.ComponentModel;
    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    public class Column3DVisualizationItem : IFrameworkItem {
        public Column3DVisualizationItem(MemberDefinition definition, OutputTableNumericValues propertyValues, TableConfiguration tableConfiguration, IFrameworkItem originalItem) {
            Definition = definition;
            PropertyValues = propertyValues;
            TableConfiguration = tableConfiguration;
            OriginalItem = originalItem;
        }

        public virtual MemberDefinition Definition { get; }

        public virtual OutputTableNumericValues PropertyValues { get; }

        public virtual TableConfiguration TableConfiguration { get; }

        public virtual IFrameworkItem OriginalItem { get; }

        #region Implementation of IFrameworkItem

        public ActivationType ActivationType => ActivationType.Column3DVisualization;

        /// <summary>
        /// Throws NullReferenceException if Definition is null, because the constructor accepts
        /// null without a check.
        /// </summary>
        public Guid TypeId => Definition.TypeId;

        /// <summary>
        /// Null when no table configuration was given.
        /// </summary>
        public string Caption => TableConfiguration?.Name;

        /// <summary>
        /// Init and both subscription methods do nothing. The item's own properties have no
        /// setters, so it never raises a change.
        /// </summary>
        public void Init() {
        }

        public void SubscribeToPropertyChanged(EventHandler<PropertyChangedEventArgs> eventHandler) {
        }

        public void UnsubscribeFromPropertyChanged(EventHandler<PropertyChangedEventArgs> eventHandler) {
        }

        #endregion
    }
}
