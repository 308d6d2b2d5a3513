/*
 * Answers questions about project files: which extensions count as project files, how backup file
 * names are recognised, and which schema version a packed project holds. GetVersion extracts the
 * zipper into the temp location if it is not already extracted, opens its database and reads the
 * active version row through ReadVersionCommand. When no row is found it falls back to the oldest
 * released version, and afterwards it removes only the files it extracted itself. IsCurrentVersion
 * compares that result with the factory's current version.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DataAccess.Helpers.Properties;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public class ProjectFileInfo
    {
        internal static readonly HashSet<string> SupportedProjectExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            ProjectExtension,
            BimImportedProjectExtension,
            LibraryExtension
        };
        /// <summary>
        /// Matches exactly four digits directly after ".vbk", case-insensitively, that are not
        /// followed by another digit. For example, "plan.vbk0007" matches with sequence 0007, while
        /// "plan.vbk12345" and "plan.vbk12" do not match.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Library constants.")]
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "Library constants.")]
        public static readonly Regex BackupFileRegex = new Regex(@"(?<=\.vbk)(?<sequence>\d{4})(?!\d)", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);
        public const string ProjectExtension = ".vp";
        public const string BimImportedProjectExtension = ".vpbim";
        public const string LibraryExtension = ".vl";
        private const string ProjectBackupExtension = ".vbk";
        /// <summary>
        /// Pads the sequence to four digits, e.g. 7 gives ".vbk0007", which BackupFileRegex then
        /// recognises.
        /// </summary>
        public const string ProjectBackupExtensionFormat = ".vbk{0:0000}";
        public const string ProjectBackupSearchExtension = ".vbk????";
        private static ApplicationSettings ApplicationSettings => ServiceLocator.Container.Resolve<ApplicationSettings>();

        private readonly ReadVersionCommand _readVersionCommand = new ReadVersionCommand();

        public bool IsCurrentVersion(ProjectFileZipper zipper)
        {
            var version = GetVersion(zipper);
            return version == ProjectFileUpdaterFactory.CurrentVersion;
        }

        public Version GetVersion(ProjectFileZipper zipper)
        {
            if (zipper == null)
                throw new ArgumentNullException(nameof(zipper));

            // The extraction state is remembered so that a zipper which arrived already extracted
            // is left extracted when this method returns.
            bool extracted = zipper.HasExtracted;
            if (!extracted)
                zipper.Extract(ApplicationSettings.TempLocation);

            Version version;
            using (IDbConnection connection = zipper.OpenDbConnection())
            {
                _readVersionCommand.Connection = connection;
                if (!_readVersionCommand.TryRead(out Version activeVersion))
                    activeVersion = ProjectFileUpdaterFactory.OldestVersion;
                version = activeVersion;
            }

            if (!extracted)
                zipper.RemoveExtractedFiles();

            return version;
        }

        /// <summary>
        /// Validates whether the file name has the correct extension.
        /// </summary>
        /// <param name="projectFileName">Name of the project file.</param>
        /// <exception cref="ArgumentNullException">Throws if file name is null or empty.</exception>
        /// <exception cref="ArgumentException">Throws if file name does not have corrct extension.</exception>
        public static void ValidateFileName(string projectFileName)
        {
            if (string.IsNullOrEmpty(projectFileName))
                throw new ArgumentNullException(nameof(projectFileName));

            // A name passes when its extension is .vp, .vpbim or .vl, compared ignoring case, or
            // when it carries a backup sequence such as ".vbk0003". For example, "a.VP" passes,
            // while "a.txt" throws ArgumentException listing the supported extensions joined with
            // the current culture's list separator.
            if (!SupportedProjectExtensions.Contains(Path.GetExtension(projectFileName)) &&
                !BackupFileRegex.IsMatch(projectFileName))
            {
                string supportedFileExtensions = string.Join(CultureInfo.CurrentCulture.TextInfo.ListSeparator, SupportedProjectExtensions);
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_InvalidProjectFileExtension, supportedFileExtensions), nameof(projectFileName));
            }
        }
    }
}
