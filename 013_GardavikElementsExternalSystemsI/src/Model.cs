/*
 * Wraps a native IFC model handle: Open loads a file against the IFC2X3 and IFC4 schema files in
 * the configured common data folder, and Dispose releases the handle. A ModelId of zero means no
 * model is open.
 */
using System;
using System.IO;

using Gardavik.Elements.Common;
using Gardavik.Elements.Config;

namespace Gardavik.Elements.ExternalSystems.IFC.Import
{
    /// <summary>
    /// IFC model
    /// </summary>
    public sealed class Model : IDisposable
    {
        const string IFC2X3SchemaFile = "IFC2X3_TC1.exp";
        const string IFC4SchemaFile = "IFC4.exp";

        public long ModelId { get; private set; }

        public void Dispose()
        {
            Close();
        }

        public bool Open(string filename, double epsilon, bool mergeColumns)
        {
            var commondataFolder = ServiceLocator.Container.Resolve<ApplicationSettings>().CommonDataFolder;
            var ifc2x3 = Path.Combine(commondataFolder, IFC2X3SchemaFile);
            var ifc4 = Path.Combine(commondataFolder, IFC4SchemaFile);
            ModelId = BIMimport.BIMimportDLL.openModel(filename, ifc2x3, ifc4, 101, epsilon, mergeColumns);

            // Zero is treated as failure, and it is also the closed state that Close checks for.
            return (ModelId != 0);
        }

        private void Close()
        {
            if (ModelId != 0)
            {
                BIMimport.BIMimportDLL.closeModel(ModelId);
            }
            // Resetting to zero makes a second Dispose skip closeModel.
            ModelId = 0;
        }
    }
}
