namespace Gardavik.Elements.Presenters.Plugin
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Reflection;
    using NuoGui.DomainModel.Components.PluginFramework;
    using NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Plugin.Framework;

    /// <summary>
    /// Presenter for report definitions based on <see cref="TableDefinitionBase" />
    /// </summary>
    public class ReportTableDefinitionPresenter : TablePresenterBase<IReportTableView, MemberDefinition, DataDefinitionBase>
    {
        private readonly TableConfigurationFactory _tableConfigurationFactory;
        private TableDefinitionBase _tableDefinition;
        internal readonly Dictionary<string, ColumnConfiguration> ColumnConfigurations;
        private DataContainerContext _dataContainerContext;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportTableDefinitionPresenter" /> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="outputTypeFactory">The output type factory.</param>
        /// <param name="memberDefinitionFilter">The member definition filter.</param>
        /// <param name="projectVersion">The project version.</param>
        /// <param name="groupDefinitions">The group definitions.</param>
        /// <param name="tableConfigurationFactory">The table configuration factory.</param>
        public ReportTableDefinitionPresenter(IReportTableView view, DataTypeFactory outputTypeFactory, MemberDefinitionFilter memberDefinitionFilter, ProjectVersion projectVersion, ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions, TableConfigurationFactory tableConfigurationFactory, EventAggregator eventAggregator)
            : base(view, outputTypeFactory, memberDefinitionFilter, projectVersion, groupDefinitions, eventAggregator)
        {
            this._tableConfigurationFactory = tableConfigurationFactory;
            // The dictionary is keyed by property name. Rebuilding the columns overwrites existing
            // entries instead of adding duplicates.
            this.ColumnConfigurations = new Dictionary<string, Plugin.ColumnConfiguration>();
        }

        /// <summary>
        /// Gets or sets the table definition.
        /// </summary>
        /// <value>The table definition.</value>
        [SuppressMessage("Microsoft.Naming", "CA1721:Property names should not match get methods", Justification = "Not an issue, since the base class has no corresponding TableDefinition field")]
        public TableDefinitionBase TableDefinition
        {
            get => this._tableDefinition;
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(value));
                }

                // The table configuration is rebuilt only when the definition actually changes, so
                // assigning the same instance again keeps the current configuration.
                if (value != this._tableDefinition)
                {
                    this._tableDefinition = value;
                    this.TableConfiguration = this._tableConfigurationFactory.CreateTableConfiguration(this._tableDefinition);
                }
            }
        }

        /// <summary>Gets the data container context.</summary>
        /// <value>The data container context.</value>
        public override DataContainerContext DataContainerContext => this._dataContainerContext;

        /// <summary>
        /// Sets the view content.
        /// </summary>
        internal override void SetViewContent()
        {
            // The table is shown when there is output data, or when the definition has no
            // empty-table text. Otherwise the text replaces the table. When no data was found, the
            // short-circuit leaves text assigned.
            if (this.TryGetOutputData(out var data, out var isRawOutput) || !this.TableDefinition.TryGetEmptyTableText(out var text))
            {
                this.SetDataSource(this.TargetType);
                IEnumerable outputData;
                if (isRawOutput)
                {
                    // Raw output keeps the producer's order. Only typed output is sorted by the
                    // display-column attributes.
                    var values = data.Values;
                    outputData = values;
                }
                else
                {
                    outputData = this.SortData(data.Values, this.TargetType);
                }

                this.View.SetData(outputData);
            }
            else
            {
                this.View.SetText(text);
            }
        }

        /// <summary>
        /// Sets the data source
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        protected void SetDataSource(Type dataType)
        {
            // Create column configurations
            foreach (PropertyDescriptor propertyDescriptor in TypeDescriptor.GetProperties(dataType))
            {
                this.CreateColumnConfiguration(propertyDescriptor);
            }

            // A definition without a row style passes null, so the view uses its default styling.
            if (!this.TableDefinition.TryGetRowStyle(out var rowStyle))
            {
                rowStyle = null;
            }

            this.View.CreateMergeTable(this.ColumnConfigurations, this.TableDefinition.GetSuppressColumnHeaders(), rowStyle, this.TableDefinition.GetTableWidth(), this.TableDefinition.GetTableHeaderWidth());
        }

        /// <summary>
        /// Sets the data container context.
        /// </summary>
        /// <param name="dataContainerContext">The data container context.</param>
        public virtual void SetDataContainerContext(DataContainerContext dataContainerContext)
        {
            this._dataContainerContext = dataContainerContext;
        }

        /// <summary>
        /// Creates the column configuration.
        /// </summary>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        protected internal virtual void CreateColumnConfiguration(PropertyDescriptor propertyDescriptor)
        {
            if (propertyDescriptor == null)
            {
                throw new ArgumentNullException(nameof(propertyDescriptor));
            }

            var propertyName = propertyDescriptor.Name;
            var columnConfiguration = this.GetColumnConfiguration(propertyDescriptor);
            // The indexer replaces any configuration already stored for this property, so calling
            // this repeatedly is harmless.
            this.ColumnConfigurations[propertyName] = columnConfiguration;
        }

        /// <summary>
        /// Sorts the data.
        /// </summary>
        /// <param name="outputData">The output data.</param>
        /// <param name="type">The type.</param>
        /// <returns>The sorted data.</returns>
        protected internal virtual IEnumerable SortData(IEnumerable outputData, Type type)
        {
            var data = outputData;
            if (type != null)
            {
                // The attributes are applied in reverse, so the first declared attribute makes the
                // last sort and acts as the primary key. LINQ ordering is stable, so earlier sorts
                // remain as tie-breakers.
                foreach (var attribute in type.GetCustomAttributes(true)
                    .OfType<DisplayColumnAttribute>()
                    .Reverse())
                {
                    data = SortData(data, type, attribute.DisplayColumn, attribute.SortDescending);
                }
            }

            return data;
        }

        private static IEnumerable SortData(IEnumerable data, Type type, string propertyName, bool sortDescending)
        {
            object GetKey(KeyValuePair<object, object> pair) => pair.Key;
            string GetStringKey(KeyValuePair<object, object> pair) => (string)GetKey(pair);

            var sortableData = new List<KeyValuePair<object, object>>();
            // If the named property does not exist, the input is returned unsorted.
            var property = type.GetProperty(propertyName);
            if (property == null)
            {
                return data;
            }

            var isAlphaNumericSort = false;
            if (property != null)
            {
                isAlphaNumericSort = property.PropertyType == typeof(string);

                foreach (var item in data)
                {
                    // Items of other types are dropped from the result, not placed at the end.
                    if (type.IsInstanceOfType(item))
                    {
                        object value = property.GetValue(item);
                        sortableData.Add(new KeyValuePair<object, object>(value, item));
                    }
                }
            }

            // String keys use the alphanumeric comparer, so "Item2" sorts before "Item10". Other
            // keys use default ordering.
            if (isAlphaNumericSort)
            {
                var alphanumericComparer = new AlphanumericStringComparer();
                return sortDescending
                    ? sortableData.OrderByDescending(GetStringKey, alphanumericComparer).Select(GetPairValue)
                    : sortableData.OrderBy(GetStringKey, alphanumericComparer).Select(GetPairValue);
            }

            return sortDescending
                ? sortableData.OrderByDescending(GetKey).Select(GetPairValue)
                : sortableData.OrderBy(GetKey).Select(GetPairValue);
        }

        /// <summary>
        /// Returns a value indicating whether [suppress references].
        /// </summary>
        /// <returns>Value indicating whether [suppress references].</returns>
        protected internal override bool GetSuppressReferences()
        {
            return this.TableDefinition.GetSuppressReferences();
        }

        /// <summary>
        /// Test viewing member definition with ThreeD Visualization
        /// </summary>
        /// <returns>Result of test showing setting</returns>
        protected internal override bool ThreeDVisualizationIsAllowed(MemberDefinition memberDefinition)
        {
            // 3D visualization is never offered inside report tables, for members or for columns.
            return false;
        }

        /// <summary>
        /// Test viewing property descriptor with ThreeDVisualization
        /// </summary>
        /// <returns>Result of test showing setting</returns>
        protected internal override bool ThreeDVisualizationIsAllowed(PropertyDescriptor propertyDescriptor)
        {
            return false;
        }

        internal static object GetPairValue(KeyValuePair<object, object> pair)
        {
            return pair.Value;
        }
    }
}
