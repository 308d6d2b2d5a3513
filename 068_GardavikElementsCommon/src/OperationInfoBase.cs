using System;
using System.Diagnostics;
using System.IO;

namespace Gardavik.Elements.Common
{
    /// <summary>
    /// Base class of the program's operation information, registered in the service container.
    /// </summary>
    public abstract class OperationInfoBase
    {
        private static bool? _isInDesignMode;

        public abstract bool IsHandlingError { get; }

        public bool ProjectIsSaving { get; set; }

        /// <summary>
        /// True when running inside the forms designer (the process is devenv).
        /// </summary>
        public static bool IsInDesignMode
        {
            get
            {
                if (!_isInDesignMode.HasValue)
                {
                    _isInDesignMode = Process.GetCurrentProcess().ProcessName.Equals("devenv", StringComparison.OrdinalIgnoreCase);
                }
                return _isInDesignMode.Value;
            }
        }

        /// <summary>
        /// A relative path is taken against the application directory.
        /// </summary>
        public static string GetAbsolutePath(string path)
        {
            return Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }
    }
}
