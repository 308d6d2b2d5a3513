// Stand-in for DataExchangeClr's importer and exporter: the native exchange files can't be read or written here, and no native importer or exporter stands behind them.
using System;

namespace DataExchangeClr
{
    public class Importer : IDisposable
    {
        private ModelProject _project;

        public void setProject(ModelProject project)
        {
            _project = project;
        }

        public ModelProject getProject()
        {
            return _project;
        }

        /// <summary>
        /// The exchange file format is read by the native library only, so no file opens here.
        /// </summary>
        public bool open(string fileName)
        {
            return false;
        }

        public unsafe void* getNativeImporter()
        {
            return null;
        }

        public void Dispose()
        {
            _project = null;
        }
    }

    public class Exporter
    {
        private readonly ModelProject _project = new ModelProject();

        public ModelProject getProject()
        {
            return _project;
        }

        /// <summary>
        /// The exchange file format is written by the native library only, so nothing is saved here.
        /// </summary>
        public bool save(string fileName)
        {
            return false;
        }

        public unsafe void* getNativeExporter()
        {
            return null;
        }
    }
}
