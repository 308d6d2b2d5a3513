/*
 * Declares the view contract for a cluster item tree: it shows the tree, exposes a configurator
 * dialog, raises copy, delete, edit and Excel export requests, enables or disables delete and
 * edit, and handles choosing and filling an Excel file.
 */
using System;
using System.IO;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IClusterView : IView
    {
        void SetClusterItemTree(ClusterItemBase clusterItem);
        IClusterConfiguratorView ConfiguratorDialog { get; }
        bool ShowConfiguratorDialog();

        event EventHandler<EventArgs> CopyRequested;
        event EventHandler<EventArgs> DeleteRequested;
        event EventHandler<EventArgs> ExportToExcelRequested;
        event EventHandler<EventArgs> EditRequested;
        void EnableDelete(bool enabled);
        void EnableEdit(bool enabled);
        
        /// <summary>
        /// Try pattern: the bool reports whether filePath was obtained.
        /// </summary>
        bool TryGetExcelFilePath(out string filePath);
        /// <summary>
        /// Writes the given cluster item into the stream; the bool reports the outcome.
        /// </summary>
        bool FillExcel(Stream stream, ClusterItemBase clusterItem);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
            Justification = "Return value might change between subsequent calls")]
        bool GetPermissionToOpenExcel();
    }
}
