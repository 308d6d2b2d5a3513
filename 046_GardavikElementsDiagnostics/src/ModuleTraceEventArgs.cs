using System;
using log4net;
using log4net.Appender;

namespace Gardavik.Elements.Diagnostics
{
    /// <summary>
    /// Provides a way to transfer information to the installed <see cref="ILog"/> implementation.
    /// </summary>
    public class ModuleTraceEventArgs : EventArgs
    {
        /// <summary>
        /// The data is stored as given, null included.
        /// </summary>
        public ModuleTraceEventArgs(ModuleTraceData moduleTraceData)
        {
            ModuleTraceData = moduleTraceData;
        }

        public ModuleTraceData ModuleTraceData { get; private set; }
    }
}
