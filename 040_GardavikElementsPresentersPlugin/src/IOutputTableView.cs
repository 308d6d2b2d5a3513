/*
 * Extends ITableView, so rows still arrive through SetData. Columns are addressed by a band key
 * plus a column key, and bands by a band key alone. Three format-request events share
 * GridColumnFormatEventArgs. The view also offers a configurator dialog, 3D visualization
 * switches, help lookup and a CSV export path prompt.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IOutputTableView : ITableView
    {
        /// <summary>
        /// GetGridLayout returns the layout as an opaque byte array that SetGridLayout accepts
        /// back, so a layout can be stored and restored.
        /// </summary>
        byte[] GetGridLayout();
        void SetGridLayout(byte[] gridLayout);
        event EventHandler<GridColumnFormatEventArgs> GridColumnFormatRequested;
        void SetColumnVisibility(string bandKey, string columnKey, bool visible);
        void SetColumnCaption(string bandKey, string columnKey, string caption, string tooltip, string category, string unitOfMeasurement);
        void SetColumnValueFormat(string bandKey, string columnKey, string format, string nullDisplayText);
        
        /// <summary>
        /// Sets the column alignment.
        /// </summary>
        /// <param name="bandKey">The band key.</param>
        /// <param name="columnKey">The column key.</param>
        /// <param name="horizontalAlign">The horizontal align.</param>
        void SetColumnAlignment(string bandKey, string columnKey, HorizontalAlign horizontalAlign);
        void SetDataType(Type dataType);

        event EventHandler<GridColumnFormatEventArgs> GridBandFormatRequested;
        void SetHelpNamespace(string helpNamespace);
        void SetHelpKeyword(string keyword);

        void SetSortColumn(string sortColumnKey, bool sortDescending);
        void SetNesting(bool isNested);
        void SetBandNesting(string bandKey, bool isNested);
        void SetBandVisibility(string bandKey, bool visible);
        void SetBandCaption(string bandKey, string caption);

        /// <summary>
        /// The suppression justification says each call returns a different dialog object, so this
        /// stays a method rather than a property. ShowConfiguratorDialog reports its result as a
        /// bool.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Each call returns another object.")]
        IOutputTableConfiguratorView GetConfiguratorDialog();
        bool ShowConfiguratorDialog();
        void EnableEdit(bool enabled);
        void EnableDelete(bool enabled);
        void EnableClone(bool enabled);
        void EnableColumn3DVisualization(string bandKey, string columnKey, bool enabled);
        event EventHandler<GridColumnFormatEventArgs> GridColumn3DVisualizationRequested;

        /// <summary>
        /// Gets the output table grid view that contains the table data.
        /// </summary>
        IOutputTableGridView OutputTableGridView { get; }
        void Enable3DVisualization(bool enabled);
        /// <summary>
        /// Follows the Try pattern: when it returns false, no path was obtained and filePath should
        /// not be used.
        /// </summary>
        bool TryGetCsvExportFilePath(string suggestedFileName, out string filePath);
    }
}
