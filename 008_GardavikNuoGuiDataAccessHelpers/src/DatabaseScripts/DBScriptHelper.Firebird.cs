/*
 * Locates the SQL scripts and the empty project database embedded in this assembly and reads them.
 * The name properties and UpgradeScriptName build resource names relative to this class's
 * namespace. GetResourceText then opens a named resource as text, and CreateBinaryResourceReader
 * opens it as a binary reader. Both throw a NullReferenceException naming the file and namespace
 * when no resource matches.
 */
using System;
using System.IO;
using System.Reflection;

namespace Gardavik.NuoGui.DataAccess.Helpers.DatabaseScripts
{
    public static class DBScriptHelper
    {
        private const string NewprojectBase = "NewProject";
        public const string NewProjectFileName = "NewProject.fdb";
        public const string CreateScriptFileName = "CreateTables.sql";

        /// <summary>
        /// Resource names are looked up relative to this class's namespace, so the name must
        /// include any folder part below it.
        /// </summary>
        public static string GetResourceText(string resourceFileName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            using (var stream = assembly.GetManifestResourceStream(typeof(DBScriptHelper), resourceFileName))
            {
                // A missing resource is reported as a NullReferenceException naming the file and
                // namespace.
                if (stream == null)
                    throw new NullReferenceException(
                        String.Format("Resource File was '{0}' not found within namespace [{1}]", resourceFileName,
                                      typeof(DBScriptHelper).Namespace));

                using (TextReader sr = new StreamReader(stream))
                {
                    // StreamReader decodes as UTF-8 by default and also honours a byte-order mark.
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// The caller owns the returned reader and must dispose it, which also disposes the
        /// resource stream.
        /// </summary>
        public static BinaryReader CreateBinaryResourceReader(string resourceFileName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            var stream = assembly.GetManifestResourceStream(typeof(DBScriptHelper), resourceFileName);
            if (stream == null)
                throw new NullReferenceException(
                    String.Format("Resource File was '{0}' not found within namespace [{1}]", resourceFileName,
                                  typeof(DBScriptHelper).Namespace));
            return new BinaryReader(stream);
        }

        public static string NewProjectName
        {
            // Yields NewProject.NewProject.fdb, a folder part plus the file name, which is
            // resolved under this class's namespace.
            get { return String.Format("{0}.{1}", NewprojectBase, NewProjectFileName); }
        }

        public static string CreateScriptName
        {
            get { return String.Format("{0}.{1}", NewprojectBase, CreateScriptFileName); }
        }

        public static string HelperScriptName
        {
            get { return String.Format("{0}.HelperScript.sql", NewprojectBase); }
        }

        public static string UpgradeScriptName(Version from, Version to)
        {
            return String.Format("{0}.Upgrade_{1}_{2}.sql",
                                                     FormatVersionFolder(to),
                                                     FormatVersion(from), FormatVersion(to));
        }

        private static String FormatVersion(Version version)
        {
            // All four parts are written. A Version built with only two or three parts reports -1
            // for the missing ones, so new Version(2, 0) formats as 2.0.-1.-1.
            return String.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
        }

        private static String FormatVersionFolder(Version version)
        {
            // Only major and minor name the folder, so every 2.0 build shares v2._0.
            return String.Format("v{0}._{1}", version.Major, version.Minor);
        }
    }
}
