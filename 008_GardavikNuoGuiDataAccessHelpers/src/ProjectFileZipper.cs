/*
 * Packs a project's database and optional configuration file into one zip archive and unpacks them
 * into a working folder. FilePath names the project file; the working paths are either set
 * directly or derived lazily from the extract folder plus FilePath's file name with another
 * extension, and then cached in fields. Extract records the folder and writes the Firebird or
 * SQLite database and configuration under those derived names, or copies a non-zip project file as
 * a Firebird database. RemoveExtractedFiles deletes these files and resets all cached state, and
 * Extract calls it first when an earlier extraction is recorded.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Ionic.Zip;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DataAccess.Helpers.Properties;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public class ProjectFileZipper
    {
        /// <summary>
        /// Fixed entry names inside the archive; Zip renames files to these and extraction renames
        /// them back to the derived local names, so the archive layout does not depend on local
        /// file names.
        /// </summary>
        private const string ZippedFbDatabaseFileName = "db";
        private const string ZippedConfigurationFileName = "cfg";
        private const string ZippedSQLiteDatabaseFileName = "Elements.sqlite3";
        private const string ConfigurationFileExtension = ".cfg";
        private const string FirebirdFileExtension = ".fdb";
        public const string SQLiteFileExtension = ".sqlite3";
        private const string PropertyFilePath = "FilePath";
        /// <summary>
        /// Set by Extract, or taken from the directory of the first non-null database path
        /// assigned; cleared by RemoveExtractedFiles.
        /// </summary>
        private string _extractFolder;
        private string _filePath;
        private string _firebirdDbFilePath;
        private string _sqliteDbFilePath;
        private string _configurationFilePath;
        /// <summary>
        /// True only when Extract created the folder itself, so RemoveExtractedFiles deletes a
        /// folder it made and never one that already existed.
        /// </summary>
        private bool _extractFolderCreated;
        private static readonly ILog Logger = LogManager.GetLogger(typeof (ProjectFileZipper));

        public virtual string FilePath
        {
            get
            {
                return _filePath;
            }
            set
            {
                // The ordinal case-insensitive comparison means assigning the same path in another
                // casing keeps the old value and skips validation; null is stored without
                // validation.
                if (!string.Equals(_filePath, value, StringComparison.OrdinalIgnoreCase))
                {
                    if (value != null)
                    {
                        ProjectFileInfo.ValidateFileName(value);
                    }

                    _filePath = value;
                }
            }
        }

        public virtual string FirebirdDbFilePath
        {
            get
            {
                // A null cache triggers derivation; the out argument writes straight into the
                // field, so a successful derivation is cached and a failed one leaves it null to
                // be retried on the next read.
                return _firebirdDbFilePath
                    ?? (TryFormatExtractedFilePath(FirebirdFileExtension, out _firebirdDbFilePath) ? _firebirdDbFilePath : null);
            }
            set
            {
                if (_firebirdDbFilePath != value)
                {
                    // The first non-null path assigned also fixes the extract folder and, when
                    // none is known yet, a configuration path beside it with the .cfg extension.
                    AssureExtractFolderIsSet(value);
                    AssureConfigurationFilePathIsSet(value);
                    _firebirdDbFilePath = value;
                }
            }
        }

        public virtual string SQLiteDbFilePath
        {
            get
            {
                return _sqliteDbFilePath
                    ?? (TryFormatExtractedFilePath(SQLiteFileExtension, out _sqliteDbFilePath) ? _sqliteDbFilePath : null);
            }
            set
            {
                if (_sqliteDbFilePath != value)
                {
                    AssureExtractFolderIsSet(value);
                    AssureConfigurationFilePathIsSet(value);
                    _sqliteDbFilePath = value;
                    // Unlike the Firebird setter, assigning a different value here, null included,
                    // sets HasExtracted, so the next Extract calls RemoveExtractedFiles first.
                    HasExtracted = true;
                }
            }
        }

        public virtual string ConfigurationFilePath
        {
            get
            {
                // Has no setter; the value comes only from the database path setters or from the
                // same derivation as the other paths.
                return _configurationFilePath
                    ?? (TryFormatExtractedFilePath(ConfigurationFileExtension, out _configurationFilePath) ? _configurationFilePath : null);
            }
        }

        public bool HasExtracted { get; private set; }

        private void AssureExtractFolderIsSet(string value)
        {
            if ((_extractFolder == null) && (value != null))
            {
                _extractFolder = Path.GetDirectoryName(value);
            }
        }

        private void AssureConfigurationFilePathIsSet(string newDatabaseFileName)
        {
            if (string.IsNullOrEmpty(_configurationFilePath))
            {
                // Example: assigning work/Proj.sqlite3 gives work/Proj.cfg.
                _configurationFilePath = string.IsNullOrEmpty(newDatabaseFileName)
                                        ? null
                                        : Path.ChangeExtension(newDatabaseFileName, ConfigurationFileExtension);
            }
        }

        private bool TryFormatExtractedFilePath(string fileExtension, out string extractedFilePath)
        {
            // Needs both the folder and FilePath; e.g. folder T and FilePath D/Proj.prj with .fdb
            // yield T/Proj.fdb.
            if (!string.IsNullOrEmpty(_extractFolder) && !string.IsNullOrEmpty(FilePath))
            {
                var extractedFileName = Path.ChangeExtension(Path.GetFileName(FilePath), fileExtension);
                extractedFilePath = Path.Combine(_extractFolder, extractedFileName);
                // Compared without regard to case; throws when the derived path is the project
                // file itself, e.g. a Proj.fdb project extracted into its own folder, where the
                // working copy would take the project file's place.
                if (string.Equals(extractedFilePath, FilePath, StringComparison.CurrentCultureIgnoreCase))
                {
                    throw new InvalidOperationException(Resources.Exception_ZippedFilePathEqualsExtractedFilePath);
                }
            }
            else
            {
                extractedFilePath = null;
            }

            return extractedFilePath != null;
        }

        public virtual void Zip()
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_PropertyNotSetFormat, PropertyFilePath));
            }

            // Exactly one database file must exist: both present or both absent throws, so an
            // archive never holds two databases or none.
            if (File.Exists(FirebirdDbFilePath) && File.Exists(SQLiteDbFilePath))
            {
                throw new InvalidOperationException(string.Format(
                    CultureInfo.InvariantCulture, Resources.ZipException_MultipleDbExistsFormat, FirebirdDbFilePath, SQLiteDbFilePath));
            }
            else if (!File.Exists(FirebirdDbFilePath) && !File.Exists(SQLiteDbFilePath))
            {
                throw new InvalidOperationException(Resources.ZipException_NoDatabaseAvailable);
            }

            // Zip64 is forced on every save, whatever the archive size.
            using (var zipFile = new ZipFile {UseZip64WhenSaving = Zip64Option.Always})
            {
                if (File.Exists(FirebirdDbFilePath))
                {
                    zipFile.AddFile(FirebirdDbFilePath).FileName = ZippedFbDatabaseFileName;
                }
                else
                {
                    zipFile.AddFile(SQLiteDbFilePath).FileName = ZippedSQLiteDatabaseFileName;
                }

                // The configuration file is optional and is added only when it is present on disk.
                if (File.Exists(ConfigurationFilePath))
                {
                    zipFile.AddFile(ConfigurationFilePath).FileName = ZippedConfigurationFileName;
                }

                // Access and I/O failures while writing the archive are wrapped in
                // ProjectSaveException carrying FilePath; other exceptions pass through unchanged.
                try
                {
                    zipFile.Save(FilePath);
                }
                catch (UnauthorizedAccessException uae)
                {
                    throw new ProjectSaveException(FilePath, uae);
                }
                catch (IOException ioe)
                {
                    throw new ProjectSaveException(FilePath, ioe);
                }
            }
        }

        public virtual void Extract(string extractFolder)
        {
            // Cleanup of an earlier extraction runs before the arguments are checked, so a call
            // with an invalid folder still deletes the previous files.
            if (HasExtracted)
            {
                RemoveExtractedFiles();
            }

            if (string.IsNullOrWhiteSpace(extractFolder))
            {
                throw new ArgumentNullException("extractFolder");
            }
            if (string.IsNullOrEmpty(FilePath))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_PropertyNotSetFormat, PropertyFilePath));
            }

            // Stored before any extraction so the derived paths used by both extraction branches
            // point into this folder.
            _extractFolder = extractFolder;

            if (!Directory.Exists(_extractFolder))
            {
                _extractFolderCreated = true;
                Directory.CreateDirectory(_extractFolder);
            }

            // A project file that is not a zip archive is treated as a bare Firebird database.
            if (ZipFile.IsZipFile(FilePath))
            {
                ExtractZippedProjectFile();
            }
            else
            {
                ExtractNativeProjectFile();
            }

            HasExtracted = true;
        }

        public virtual void RemoveExtractedFiles()
        {
            // The getters are read before the fields are reset, so derived paths still resolve; a
            // null path makes File.Exists false and is skipped.
            RemoveExtractedFile(FirebirdDbFilePath);
            RemoveExtractedFile(SQLiteDbFilePath);
            RemoveExtractedFile(ConfigurationFilePath);
            if (_extractFolderCreated)
            {
                // Directory.Delete without recursion removes only an empty folder, so it throws if
                // anything else remains inside.
                Directory.Delete(_extractFolder);
            }

            _firebirdDbFilePath = null;
            _sqliteDbFilePath = null;
            _configurationFilePath = null;
            _extractFolder = null;
            _extractFolderCreated = false;
            HasExtracted = false;
        }

        private static void RemoveExtractedFile(string extractedFilePathField)
        {
            if (File.Exists(extractedFilePathField))
            {
                try
                {
                    File.Delete(extractedFilePathField);
                }
                catch (Exception e) when (e is DirectoryNotFoundException || e is IOException || e is UnauthorizedAccessException)
                {
                    // Deletion failures are reported to the user through the logger instead of
                    // thrown, so cleanup continues with the remaining files.
                    Logger.NotifyUserFormat(e, new FileInfo(extractedFilePathField), ErrorKey.UnableToDeleteTempFile, extractedFilePathField);
                }
            }
        }

        private void ExtractZippedProjectFile()
        {
            using (var zipFile = ZipFile.Read(FilePath))
            {
                // A SQLite entry takes precedence; the entry is renamed in memory only, as this
                // archive is never saved, so the file lands under the derived local name.
                var sqliteDbFile = zipFile.Entries.SingleOrDefault(entry => entry.FileName == ZippedSQLiteDatabaseFileName);
                if (sqliteDbFile != null)
                {
                    sqliteDbFile.FileName = Path.GetFileName(SQLiteDbFilePath);
                    sqliteDbFile.Extract(_extractFolder, ExtractExistingFileAction.OverwriteSilently);
                    // Removes a Firebird file left in the folder so a single database remains,
                    // which both Zip and OpenDbConnection require.
                    if (File.Exists(FirebirdDbFilePath))
                    {
                        File.Delete(FirebirdDbFilePath);
                    }
                }
                else
                {
                    // Without a SQLite entry exactly one db entry must exist; Single throws when
                    // it is missing or repeated.
                    var dbFile = zipFile.Entries.Single(entry => entry.FileName == ZippedFbDatabaseFileName);
                    dbFile.FileName = Path.GetFileName(FirebirdDbFilePath);
                    dbFile.Extract(_extractFolder, ExtractExistingFileAction.OverwriteSilently);
                }

                var configFile = zipFile.Entries.SingleOrDefault(entry => entry.FileName == ZippedConfigurationFileName);
                if (configFile != null)
                {
                    configFile.FileName = Path.GetFileName(ConfigurationFilePath);
                    configFile.Extract(_extractFolder, ExtractExistingFileAction.OverwriteSilently);
                }
            }
        }

        private void ExtractNativeProjectFile()
        {
            // Overwrites any existing working copy, then clears the read-only attribute so the
            // copy can be written.
            File.Copy(FilePath, FirebirdDbFilePath, true);
            var fileInfo = new FileInfo(FirebirdDbFilePath);
            fileInfo.IsReadOnly = false;
        }
    }
}
