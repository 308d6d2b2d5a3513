/*
 * Opens, creates, saves and closes a project file and a central library file, each backed by a
 * FileSession over a database that a ProjectFileZipper extracts from or writes into a zipped file.
 * Opening extracts the archive to the temp location, upgrades an older file version after copying
 * a backup, opens the session, loads the first root object and hands it to the IProjectManager.
 * Saving runs the registered validators, repairs and persists the object graph in one transaction,
 * writes the file through the session and can add a numbered backup while pruning old ones. The
 * project session's SessionChanged event keeps the ISessionCleaner registered in the service
 * container in step with the current session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DataAccess.DataAccessObjects;
using Gardavik.NuoGui.DataAccess.Helpers;
using Gardavik.NuoGui.DataAccess.Properties;
using Gardavik.NuoGui.DataAccess.SessionManager;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.Aspects;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using INewProjectData = Gardavik.NuoGui.DomainModel.Interfaces.INewProjectData;

namespace Gardavik.NuoGui.DataAccess.ModelManager
{
	/// <summary>
	/// The central unit in charge of all data persistence.
	/// </summary>
	public class NHibernateModelManager : IModelManager
	{
		private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(NHibernateModelManager));

		/// <summary>
		/// Receives the loaded project and library, and is set to null when they are closed or fail
		/// to load.
		/// </summary>
		private readonly IProjectManager _projectManager;

		/// <summary>Flag to sign if this instance has already been disposed.</summary>
		private bool _disposed;
		/// <summary>
		/// Replaced on every create or open, and set to null by CloseProject after its extracted
		/// files are removed.
		/// </summary>
		private ProjectFileZipper _projectZipper;
		private ProjectFileZipper _centralLibraryZipper;
		/// <summary>
		/// Reused across library opens, because OpenFile is called on this same instance.
		/// </summary>
		private readonly FileSession _centralLibraryFileSession = new FileSession();
		/// <summary>
		/// Not readonly because CreateEmptyProject replaces it with a fresh database-backed
		/// session, so the SessionChanged handler has to be moved to each new instance.
		/// </summary>
		private FileSession _projectFileSession = new FileSession();
		/// <summary>
		/// Every validator runs on every internal project save, and their errors are collected
		/// together.
		/// </summary>
		private readonly List<IPersistValidator<Project>> _validators = new List<IPersistValidator<Project>>();

		/// <summary>
		/// Initializes a new instance of the <see cref="NHibernateModelManager"/> class.
		/// </summary>
		/// <param name="projectManager"></param>
		public NHibernateModelManager(IProjectManager projectManager)
		{
			_projectManager = projectManager;

			// Each session change re-registers the ISessionCleaner for the new session.
			_projectFileSession.SessionChanged += ProjectSessionSessionChanged;
		}

		/// <summary>
		/// Dispose method for Dispose pattern.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes object.
		/// </summary>
		/// <param name="disposing">decides wether its disposing.</param>
		protected virtual void Dispose(bool disposing)
		{
			// A second call does nothing.
			if (_disposed)
				return;

			if (disposing)
			{
				//no unmanaged resources to free:
				//free's managed objects:

				ServiceLocator.Container.Release(typeof(ISessionCleaner));
				// Detaches the handler before disposal, in the same way CreateEmptyProject does
				// when it swaps sessions.
				_projectFileSession.SessionChanged -= ProjectSessionSessionChanged;
				_projectFileSession.Dispose();
				_centralLibraryFileSession.Dispose();
			}

			_disposed = true;
		}

		/// <summary>
		/// Passed to GetFirstOrNull when a project is opened, while central library opens always
		/// pass false.
		/// </summary>
		public bool PreLoadProjects { get; set; }

		/// <summary>
		/// Returns null instead of throwing when no session is open.
		/// </summary>
		internal global::NHibernate.ISession ProjectSession
		{
			get
			{
				return _projectFileSession.IsSessionOpen ? _projectFileSession.Session : null;
			}
		}

		internal global::NHibernate.ISession LibrarySession
		{
			get
			{
				return _centralLibraryFileSession.IsSessionOpen ? _centralLibraryFileSession.Session : null;
			}
		}

		/// <summary>
		/// Checks the argument before touching the session, then replaces the session with an empty
		/// database, builds the project in memory, persists it in one transaction and publishes it
		/// as the current project.
		/// </summary>
		public Project CreateProject(INewProjectData newProjectData)
		{
			if (newProjectData == null)
				throw new ArgumentNullException("newProjectData");

			CreateEmptyProject();

			using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
			{
				var project = CreateProjectInstance(newProjectData);
				SaveOrUpdate(ProjectSession, project);
				_projectManager.CurrentProject = project;
				return project;
			}
		}

		/// <summary>
		/// The previous project session is disposed without saving. Only ProjectConfig is updated
		/// here, while CurrentProject in the settings keeps its old value.
		/// </summary>
		public void CreateEmptyProject()
		{
			_projectFileSession.SessionChanged -= ProjectSessionSessionChanged;
			_projectFileSession.Dispose();

			_projectZipper = new ProjectFileZipper();
			_projectFileSession = FileSession.CreateWithDatabase(_projectZipper);

			_projectFileSession.SessionChanged += ProjectSessionSessionChanged;
			_projectFileSession.OpenSession();


			UserSettings.ProjectConfig = _projectFileSession.ConfigurationFilePath;
		}

		/// <summary>
		/// Builds the object in memory only, with version "1.0", an empty version description and
		/// the local time as its creation date.
		/// </summary>
		private static Project CreateProjectInstance(INewProjectData newProjectData)
		{
			var project = new Project();

			project.Name = newProjectData.Name;
			project.Description = newProjectData.Description;
			project.ProjectData.ReferenceNumber = newProjectData.ReferenceNumber;

			var version = project.CurrentProjectVersion;
			var versionData = version.ProjectVersionData;

			versionData.Version = "1.0";
			versionData.Description = String.Empty;
			versionData.CreationDate = DateTime.Now;

			AddUsedPluginModules(version.Settings, newProjectData.UsedPluginModules);
			AddHighlightedPluginModules(version.Settings, newProjectData.HighlightedPluginModules);

			return project;
		}

		/// <summary>
		/// Clears the list first, so the settings end up holding exactly the passed modules, and an
		/// empty sequence leaves the list empty.
		/// </summary>
		private static void AddUsedPluginModules(DomainModel.ProjectModel.ProjectSettingsModel.ProjectSettings projectSettings,
			IEnumerable<DomainModel.ProjectModel.ProjectSettingsModel.PluginModuleInfoBase> pluginModules)
		{
			projectSettings.UsedPluginModules.Clear();

			foreach (var pluginModule in pluginModules)
				projectSettings.AddUsedPluginModule(pluginModule.ModuleId, pluginModule.DisplayName);
		}

		private static void AddHighlightedPluginModules(DomainModel.ProjectModel.ProjectSettingsModel.ProjectSettings projectSettings,
			IEnumerable<DomainModel.ProjectModel.ProjectSettingsModel.PluginModuleInfoBase> pluginModules)
		{
			projectSettings.HighlightedPluginModules.Clear();

			foreach (var pluginModule in pluginModules)
				projectSettings.AddHighlightedPluginModule(pluginModule.ModuleId, pluginModule.DisplayName);
		}

		/// <summary>
		/// Validates the path, obtains the database, upgrades it if needed, opens the session,
		/// loads the first Project and publishes it. An upgraded project is saved straight back.
		/// </summary>
		public Project OpenProject(string filePath)
		{
			ValidateProjectFilePath(filePath);

			using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
			{
				_projectZipper = new ProjectFileZipper();

				var sqliteDbFilePath = FileSession.GetSQLiteDatabaseFilePath(filePath);
				// A leftover SQLite database for the path recorded as the current project means
				// the last session was not closed. Its contents are zipped into recover.vp beside
				// the original and opened instead, and filePath is reassigned so the settings
				// later record recover.vp.
				if (File.Exists(sqliteDbFilePath) && UserSettings.CurrentProject == filePath)
				{
					filePath = Path.Combine(Path.GetDirectoryName(filePath) ?? String.Empty, "recover.vp");
					_projectZipper.FilePath = filePath;
					_projectZipper.SQLiteDbFilePath = sqliteDbFilePath;
					_projectZipper.Zip();
					Logger.NotifyUserFormat(new FileInfo(filePath), ErrorKey.Warning_AbortedProjectCloseKillsCurrentlyOpenDatabase, filePath);
				}
				else
				{
					_projectZipper.FilePath = filePath;
					var tempFilePath = ServiceLocator.Container.Resolve<ApplicationSettings>().TempLocation;
					Logger.Debug("NHibernateModelManager.OpenProject.ProjectZipper.Extract begin");
					_projectZipper.Extract(tempFilePath);
					Logger.Debug("NHibernateModelManager.OpenProject.ProjectZipper.Extract end");
				}

				string backupFilePath;
				// Runs on the extracted or re-zipped data before the session opens it.
				var updateTookPlace = TryUpgrade(_projectZipper, out backupFilePath);
				if (updateTookPlace)
					Logger.NotifyUserFormat(new FileInfo(backupFilePath), ErrorKey.Info_ProjectUpgraded, backupFilePath);

				_projectFileSession.OpenFile(_projectZipper);

				var dao = new NHibernateDao(_projectFileSession.Session);
				Logger.Debug("NHibernateModelManager.OpenProject.Dao.GetFirstOrNull begin");
				// Yields the first Project in the database, or null when there is none.
				var project = dao.GetFirstOrNull<Project>(PreLoadProjects);
				Logger.Debug("NHibernateModelManager.OpenProject.Dao.GetFirstOrNull end");

				// A GenericADOException during eager loading or publishing clears the current
				// project, closes the session and removes the extracted files. The open-session
				// check below then decides whether saving and the settings update still run.
				try
				{
					// Eager loading happens only after an upgrade, so that the whole graph is in
					// memory before the upgraded project is written back below.
					if (project != null && updateTookPlace)
						project.LoadEager();

					_projectManager.CurrentProject = project;
				}
				catch (global::NHibernate.Exceptions.GenericADOException)
				{
					project = null;
					_projectManager.CurrentProject = null;

					// cleanup
					_projectFileSession.CloseSession();
					_projectZipper.RemoveExtractedFiles();
				}

				if (_projectFileSession.IsSessionOpen)
				{
					if (updateTookPlace)
					{
						// SaveProjectInternal expects the persist lock, so it is taken here just
						// as the public save methods do.
						using (PersistEditLock.AcquirePersistLock())
						{
							SaveProjectInternal(project, true);
						}
					}

					SaveProjectInSettings(filePath);
				}

				return project;
			}
		}

		/// <summary>
		/// Checks the file name rules first, then existence, and raises a FileNotFoundException for
		/// a missing file.
		/// </summary>
		private static void ValidateProjectFilePath(string filePath)
		{
			ProjectFileInfo.ValidateFileName(filePath);

			if (!File.Exists(filePath))
				throw new FileNotFoundException(Resources.FileNotFoundDefault, filePath);
		}

		/// <summary>
		/// Equal versions return false with a null backup path. Otherwise the file is copied to
		/// "&lt;path&gt;_&lt;version&gt;.backup" before updating, for example C:\p\a.vp at version
		/// 5 becomes C:\p\a.vp_5.backup, so a failing update still leaves the copy behind.
		/// </summary>
		private static bool TryUpgrade(ProjectFileZipper zipper, out string backupFilePath)
		{
			var projectFileInfo = new ProjectFileInfo();
			var projectVersion = projectFileInfo.GetVersion(zipper);

			if (projectVersion == ProjectFileUpdaterFactory.CurrentVersion)
			{
				backupFilePath = null;
				return false;
			}

			var filePath = zipper.FilePath;
			backupFilePath = String.Format("{0}_{1}.backup", filePath, projectVersion);

			FileCopy(filePath, backupFilePath);

			var updater = ProjectFileUpdaterFactory.Create();
			updater.Update(zipper);

			return true;
		}

		/// <summary>
		/// Can be called with nothing open. The current project is cleared only when a session is
		/// open, while the project entries in the settings are always emptied and saved.
		/// </summary>
		public void CloseProject()
		{
			if (_projectFileSession.IsSessionOpen)
			{
				_projectManager.CurrentProject = null;
				_projectFileSession.Close();
			}

			if (_projectZipper != null && _projectZipper.HasExtracted)
				_projectZipper.RemoveExtractedFiles();

			_projectZipper = null;

			UserSettings.CurrentProject = String.Empty;
			UserSettings.ProjectConfig = string.Empty;
			UserSettings.Save();
		}

		public void Add(IPersistValidator<Project> validator)
		{
			_validators.Add(validator);
		}

		/// <summary>
		/// A TransientObjectException raised while checking is reported to the user, and the
		/// property then returns false.
		/// </summary>
		public bool ProjectHasChanges
		{
			get
			{
				var hasChanges = false;
				try
				{
					Logger.Debug("NHibernateModelManager.ProjectHasChanges.ProjectSession.IsDirty begin");
					hasChanges = _projectFileSession.IsDirty;
					Logger.Debug("NHibernateModelManager.ProjectHasChanges.ProjectSession.IsDirty end");
				}
				catch (global::NHibernate.TransientObjectException e)
				{
					Logger.NotifyUser(ErrorKey.Info_UnexpectedProgramChange, e);
				}

				return hasChanges;
			}
		}

		/// <summary>
		/// Holds one persist lock across both the main save and the optional backup save.
		/// </summary>
		public void SaveProject(Project project, bool useCompression)
		{
			using (PersistEditLock.AcquirePersistLock())
			{
				SaveProjectInternal(project, useCompression);
				BackupCopy(project, useCompression);
			}
		}

		/// <summary>
		/// Runs only when BackupWithSave is on and a backup folder and file name can be determined.
		/// The second save targets the backup path only temporarily, since SaveProjectInternal
		/// restores ProjectFilePath afterwards.
		/// </summary>
		private void BackupCopy(Project project, bool useCompression)
		{
			// We need to save the project a second time with changed name because the first save overwrote our database closed our session.
			if (UserSettings.BackupWithSave && TryGetNewBackupFilePath(_projectFileSession.ProjectFilePath, out var newBackupFilePath))
			{
				SaveProjectInternal(project, useCompression, newBackupFilePath);
				DeleteObsoleteBackups(_projectFileSession.ProjectFilePath);
			}
		}

		public void SaveProjectAs(Project project, string newFilePath, bool useCompression)
		{
			using (PersistEditLock.AcquirePersistLock())
			{
				// Here, we do not have a current project file (so we cannot create a backup)
				// and if we would change the order of ::SaveProjectInternal and ::SaveProjectInSettings
				// then the SaveProjectInternal would overwrite the current project.
				SaveProjectInternal(project, useCompression, newFilePath);
				// Set after writing, so later saves and backups go to the new path.
				_projectFileSession.ProjectFilePath = newFilePath;
				SaveProjectInSettings(newFilePath);

				BackupCopy(project, useCompression);
			}
		}

		private void SaveProjectInSettings(string filePath)
		{
			UserSettings.CurrentProject = filePath;
			UserSettings.ProjectConfig = _projectFileSession.ConfigurationFilePath;
			UserSettings.Save();
		}

		/// <summary>
		/// Releasing first leaves at most one cleaner registered, and a null session, as when a
		/// session closes, leaves none.
		/// </summary>
		private static void ProjectSessionSessionChanged(object sender, SessionEventArgs e)
		{
			ServiceLocator.Container.Release(typeof(ISessionCleaner));

			if (e.Session != null)
			{
				ServiceLocator.Container.Register<ISessionCleaner>(new NHibernateSessionCleaner(e.Session));
			}
		}

		/// <summary>
		/// Validates the configured path, then extracts, upgrades, opens and loads the first
		/// CentralLibrary without preloading. On failure it clears the library, removes the
		/// extracted files and rethrows as a DiagnosticException.
		/// </summary>
		public void OpenCentralLibrary()
		{
			ValidateCentralLibraryFilePath(UserSettings);

			using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
			{
				var centralLibraryFilePath = UserSettings.CentralLibraryFilePath;

				try
				{
					_centralLibraryZipper = new ProjectFileZipper();
					_centralLibraryZipper.FilePath = centralLibraryFilePath;

					var tempFilePath = ServiceLocator.Container.Resolve<ApplicationSettings>().TempLocation;
					_centralLibraryZipper.Extract(tempFilePath);

					string backupFilePath;
					var updateTookPlace = TryUpgrade(_centralLibraryZipper, out backupFilePath);
					if (updateTookPlace)
						Logger.NotifyUserFormat(new FileInfo(backupFilePath), ErrorKey.Info_CentralLibraryUpgraded, backupFilePath);

					_centralLibraryFileSession.OpenFile(_centralLibraryZipper);

					var dao = new NHibernateDao(_centralLibraryFileSession.Session);
					var library = dao.GetFirstOrNull<CentralLibrary>(false);

					_projectManager.CentralLibrary = library;

					// An upgraded library is loaded eagerly and saved back compressed right away.
					if (library != null && updateTookPlace)
					{
						library.LoadEager();
						SaveCentralLibrary(true);
					}
				}
				catch (DiagnosticException)
				{
					_projectManager.CentralLibrary = null;
					_centralLibraryZipper.RemoveExtractedFiles();
					throw;
				}
				catch (Exception exception)
				{
					_projectManager.CentralLibrary = null;
					_centralLibraryZipper.RemoveExtractedFiles();

					throw ConvertOpenLibraryExceptionToDiagnosticException(exception, centralLibraryFilePath);
				}
			}
		}

		/// <summary>
		/// The checks run in order: empty setting, then missing directory, then missing file, and
		/// each raises a DiagnosticException that carries the settings. A path with no directory
		/// part skips the directory check.
		/// </summary>
		private static void ValidateCentralLibraryFilePath(UserSettings userSettings)
		{
			var centralLibraryFilePath = userSettings.CentralLibraryFilePath;

			if (string.IsNullOrEmpty(centralLibraryFilePath))
				throw new DiagnosticException(ErrorKey.Info_NoLibraryEntryInSettings, userSettings);

			var directory = Path.GetDirectoryName(centralLibraryFilePath);
			if ((directory != null) && !Directory.Exists(directory))
				throw new DiagnosticException(ErrorKey.Info_LibraryDirectoryNotFound, new[] { directory }, userSettings);

			if (!File.Exists(centralLibraryFilePath))
				throw new DiagnosticException(ErrorKey.Info_LibraryFileNotFound, new[] { centralLibraryFilePath }, userSettings);
		}

		/// <summary>
		/// Maps version, upgrade and save failures to specific error keys, falls back to
		/// Info_InvalidLibraryVersion for anything else, and keeps the original exception as the
		/// inner cause.
		/// </summary>
		private static DiagnosticException ConvertOpenLibraryExceptionToDiagnosticException(Exception exception, string centralLibraryFilePath)
		{
			DiagnosticException diagnosticException;

			var projectVersionException = exception as ProjectVersionException;
			var projectUpgradeException = exception as ProjectUpgradeException;
			var projectSaveException = exception as ProjectSaveException;
			var centralLibraryFile = new FileInfo(centralLibraryFilePath);

			if (projectVersionException != null)
			{
				switch (projectVersionException.ComparisonResult)
				{
					case VersionValidationResult.NoLongerSupported:
						diagnosticException = new DiagnosticException(ErrorKey.Error_CentralLibraryIsNotUpToDate, new[] { projectVersionException.DatabaseVersion }, centralLibraryFile, projectVersionException);
						break;

					case VersionValidationResult.NewerThanCurrent:
						diagnosticException = new DiagnosticException(ErrorKey.Error_CentralLibraryDoesNotMatchSoftwareVersion, new[] { projectVersionException.DatabaseVersion }, centralLibraryFile, projectVersionException);
						break;

					default:
						diagnosticException = new DiagnosticException(ErrorKey.Info_InvalidLibraryVersion, new[] { projectVersionException.DatabaseVersion }, centralLibraryFile, projectVersionException);
						break;
				}
			}
			else if (projectUpgradeException != null)
			{
				diagnosticException = new DiagnosticException(ErrorKey.Info_UpdateNotAllowed, new[] { centralLibraryFilePath }, centralLibraryFile, projectUpgradeException);
			}
			else if (projectSaveException != null)
			{
				diagnosticException = new DiagnosticException(ErrorKey.Error_CentralLibraryBackupFailed, centralLibraryFile, projectSaveException);
			}
			else
			{
				diagnosticException = new DiagnosticException(ErrorKey.Info_InvalidLibraryVersion, centralLibraryFile, exception);
			}

			return diagnosticException;
		}

		/// <summary>
		/// Closes the library session unconditionally, while the project close checks IsSessionOpen
		/// first.
		/// </summary>
		public void CloseCentralLibrary()
		{
			_centralLibraryFileSession.Close();

			_projectManager.CentralLibrary = null;

			if (_centralLibraryZipper != null && _centralLibraryZipper.HasExtracted)
				_centralLibraryZipper.RemoveExtractedFiles();

			_centralLibraryZipper = null;
		}

		/// <summary>
		/// Persists the current library and then writes the file, without the persist lock or
		/// validators used for projects.
		/// </summary>
		public void SaveCentralLibrary(bool useCompression)
		{
			SaveOrUpdate(_centralLibraryFileSession.Session, _projectManager.CentralLibrary);
			_centralLibraryFileSession.Save(useCompression);
		}

		public bool CentralLibraryHasChanges
		{
			get { return _centralLibraryFileSession.IsDirty; }
		}

		/// <summary>
		/// The repairs and the SaveOrUpdate share one transaction, so an exception anywhere before
		/// Commit leaves the transaction uncommitted.
		/// </summary>
		private static void SaveOrUpdate(global::NHibernate.ISession session, object obj)
		{
			using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
			using (var transaction = session.BeginTransaction())
			{
				NHibernateSessionCleaner.RepairAspects(session);
				NHibernateSessionCleaner.RepairGeometry(session);
				NHibernateSessionCleaner.RemoveDanglingObjects(session);

				session.SaveOrUpdate(obj);
				transaction.Commit();
			}
		}

		/// <summary>
		/// The next number is the highest existing sequence plus one. With a.vbk0003 and a.vbk0007
		/// present the result is a.vbk0008, and with no backups the seed 0 gives a.vbk0001.
		/// </summary>
		private static bool TryGetNewBackupFilePath(string projectFilePath, out string newBackupFilePath)
		{
			var backupFolder = default(string);
			var backupFiles = default(IEnumerable<string>);

			if (TryGetBackupFolder(projectFilePath, out backupFolder) && TryDetermineBackupFiles(projectFilePath, backupFolder, out backupFiles))
			{
				var maxBackupSequence = backupFiles.Select(backupFile => ProjectFileInfo.BackupFileRegex.Match(backupFile).Groups["sequence"].Value).Select(int.Parse).Aggregate(0, Math.Max);

				var projectFileName = Path.GetFileNameWithoutExtension(projectFilePath);
				var backupFileNameBase = Path.Combine(backupFolder, projectFileName);

				maxBackupSequence++;

				var backupFileNameExtension = String.Format(CultureInfo.InvariantCulture, ".vbk{0:0000}", maxBackupSequence);
				newBackupFilePath = Path.ChangeExtension(backupFileNameBase, backupFileNameExtension);
			}
			else
			{
				newBackupFilePath = null;
			}

			return (newBackupFilePath != null);
		}

		/// <summary>
		/// Sorts paths descending, where the four-digit zero padding makes string order match
		/// sequence order. It keeps the first MaxNumberBackups and deletes the rest, so with a
		/// maximum of 3 and 0001 to 0005 present, 0002 and 0001 are deleted. With a maximum of 0 or
		/// less, every backup is deleted.
		/// </summary>
		private static void DeleteObsoleteBackups(string projectFilePath)
		{
			var backupFolder = default(string);
			var backupFiles = default(IEnumerable<string>);

			if (TryGetBackupFolder(projectFilePath, out backupFolder) && TryDetermineBackupFiles(projectFilePath, backupFolder, out backupFiles))
			{
				var obsoleteBackupFiles = (from backupFile in backupFiles.OrderByDescending(x => x) select backupFile)
										  .SkipWhile((value, index) => (index < UserSettings.MaxNumberBackups))
										  .ToArray();

				foreach (var obsoleteBackupFile in obsoleteBackupFiles)
				{
					try
					{
						File.Delete(obsoleteBackupFile);
					}
					catch (Exception ex) when (ex is DirectoryNotFoundException || ex is IOException || ex is UnauthorizedAccessException)
					{
						Logger.NotifyUserFormat(ErrorKey.Info_FileCouldNotBeDeletedDueToAnotherApplicationAccessingIt, ex, obsoleteBackupFile);
					}
				}
			}
		}

		/// <summary>
		/// An empty directory part, as for a bare file name, counts as no backup folder.
		/// </summary>
		private static bool TryGetBackupFolder(string projectFilePath, out string backupFolder)
		{
			backupFolder = Path.GetDirectoryName(projectFilePath);

			if (string.IsNullOrEmpty(backupFolder))
				backupFolder = null;

			return (backupFolder != null);
		}

		/// <summary>
		/// The wildcard narrows the directory listing, and BackupFileRegex then keeps only names
		/// whose "sequence" group the callers can parse. An empty folder or file name returns an
		/// empty array with false.
		/// </summary>
		private static bool TryDetermineBackupFiles(string projectFilePath, string backupFolder, out IEnumerable<string> backupFiles)
		{
			if (string.IsNullOrEmpty(backupFolder))
			{
				backupFiles = Array.Empty<string>();

				return false;
			}

			var projectFileName = Path.GetFileNameWithoutExtension(projectFilePath);

			if (string.IsNullOrEmpty(projectFileName))
			{
				backupFiles = Array.Empty<string>();

				return false;
			}

			var backupFilePattern = projectFileName + ".vbk????";

			backupFiles = Directory.GetFiles(backupFolder, backupFilePattern, SearchOption.TopDirectoryOnly)
								   .Where(x => ProjectFileInfo.BackupFileRegex.IsMatch(x))
								   .ToArray();

			return true;
		}

		/// <summary>
		/// The missing-lock check applies only in diagnostic mode. Validation errors do not stop
		/// the save: the target is redirected to a "_recover" path and the user is notified. A
		/// different target path, compared case-insensitively, is swapped in temporarily and
		/// restored in finally.
		/// </summary>
		private void SaveProjectInternal(Project project, bool useCompression, string alternativeProjectFilePath = null)
		{
			if (!PersistEditLock.IsPersistLockHeld && FeatureSwitch.IsDiagnosticModeEnabled)
				throw new InvalidOperationException(Resources.Exception_NoPersistentLockAcquired);

			var exceptions = _validators.SelectMany(x => x.Validate(project)).ToArray();

			if (exceptions.Any())
			{
				// The recover path is derived from the alternative path when one is given,
				// otherwise from the current project path.
				alternativeProjectFilePath = GetRecoverFilePath(string.IsNullOrEmpty(alternativeProjectFilePath)
					? _projectFileSession.ProjectFilePath
					: alternativeProjectFilePath);

				var aggregateException = new AggregateException(exceptions);
				Logger.NotifyUserFormat(aggregateException, new FileInfo(alternativeProjectFilePath), ErrorKey.Error_ProjectInvalid, alternativeProjectFilePath);
			}

			var oldFileName = default(string);
			if (!string.IsNullOrEmpty(alternativeProjectFilePath) && !alternativeProjectFilePath.Equals(_projectFileSession.ProjectFilePath, StringComparison.CurrentCultureIgnoreCase))
			{
				oldFileName = _projectFileSession.ProjectFilePath;
				_projectFileSession.ProjectFilePath = alternativeProjectFilePath;
			}

			try
			{
				var undoRedoAreaName = String.Format(CultureInfo.CurrentCulture, "Save project to file {0}.", _projectFileSession.ProjectFilePath);

				using (UndoRedoArea.StartInvisible(undoRedoAreaName))
				{
					Logger.Debug("NHibernateModelManager.SaveProjectInternally.SaveOrUpdate begin");
					SaveOrUpdate(_projectFileSession.Session, project);
					Logger.Debug("NHibernateModelManager.SaveProjectInternally.SaveOrUpdate end");

					_projectFileSession.Save(useCompression);
					UndoRedoArea.Commit();
				}
			}
			catch (global::NHibernate.Exceptions.GenericADOException e)
			{
				// Wraps the failure with the path being written, which may be the temporarily
				// swapped one.
				throw new ProjectDatabaseSaveException(_projectFileSession.ProjectFilePath, e);
			}
			finally
			{
				// Each element needs to be restored to be able to remove and add children
				// Thats the reason why we never clear the history but do it here.
				UndoRedoArea.ClearHistory();

				if (!string.IsNullOrEmpty(oldFileName))
					_projectFileSession.ProjectFilePath = oldFileName;
			}
		}

		/// <summary>
		/// Inserts "_recover" before the extension, so C:\p\a.vp becomes C:\p\a_recover.vp.
		/// </summary>
		private static string GetRecoverFilePath(string filePath)
		{
			var directoryName = Path.GetDirectoryName(filePath);
			var fileExtension = Path.GetExtension(filePath);
			var fileName = Path.GetFileNameWithoutExtension(filePath);

			filePath = Path.Combine(directoryName, fileName + "_recover" + fileExtension);
			return filePath;
		}

		/// <summary>
		/// Reads the whole file into memory, and a failure on either side becomes a
		/// DiagnosticException naming the path that failed.
		/// </summary>
		private static void FileCopy(string sourceFileName, string destinationFileName)
		{
			byte[] fileContent;

			try
			{
				fileContent = File.ReadAllBytes(sourceFileName);
			}
			catch (Exception e)
			{
				throw new DiagnosticException(ErrorKey.Info_FileCouldNotBeOpened, new[] { sourceFileName }, sourceFileName, e);
			}

			try
			{
				File.WriteAllBytes(destinationFileName, fileContent);
			}
			catch (Exception e)
			{
				throw new DiagnosticException(ErrorKey.Info_FileCouldNotBeOpened, new[] { destinationFileName }, destinationFileName, e);
			}
		}

		#region HelperProperties

		/// <summary>
		/// Resolved from the container on every access, not cached, as are the other helper
		/// properties.
		/// </summary>
		private static UserSettings UserSettings
		{
			get
			{
				return ServiceLocator.Container.Resolve<UserSettings>();
			}
		}

		private static UndoRedoArea UndoRedoArea
		{
			get
			{
				return ServiceLocator.Container.Resolve<UndoRedoArea>();
			}
		}

		private static PersistEditLock PersistEditLock
		{
			get
			{
				return ServiceLocator.Container.Resolve<PersistEditLock>();
			}
		}

		#endregion HelperProperties
	}
}
