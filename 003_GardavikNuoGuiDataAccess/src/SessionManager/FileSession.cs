using System;
using System.Globalization;
using System.IO;
using log4net;
using NHibernate;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DataAccess.Helpers;
using Gardavik.NuoGui.DataAccess.Properties;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;

namespace Gardavik.NuoGui.DataAccess.SessionManager
{
    /// <summary>
    /// File session manager.
    /// </summary>
    internal class FileSession : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(FileSession));

        private readonly SQLiteVacuumCleaner _vacuumCleaner;

        private ProjectFileZipper _projectFileZipper;

        private ISessionFactory _sessionFactory;
        private ISession _session;
        private bool _disposed;
        private bool _internallyExtracted;

        private static string RetrieveTempLocation()
        {
            string temp;

            // At design time the system temp folder is used; at runtime the configured temp folder
            // is created when it is missing.
            if (OperationInfoBase.IsInDesignMode)
            {
                temp = Path.GetTempPath();
            }
            else
            {
                temp = ApplicationSettings.TempLocation;

                if (!Directory.Exists(temp))
                {
                    Directory.CreateDirectory(temp);
                }
            }

            return temp;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="FileSession"/> class.
        /// </summary>
        internal FileSession()
            : this(new SQLiteVacuumCleaner())
        {
        }

        /// <summary>
        /// The time in milliseconds the session manager can wait for session factory.
        /// </summary>
        internal int ServiceContainerResolveMilliSecondsTimeout = 15000;

        /// <summary>
        /// Initializes a new instance of <see cref="FileSession"/> instance when unit testing.
        /// </summary>
        /// <param name="vacuumCleaner">Will clean up unused space in SQLite save files.</param>
        /// <param name="session">The <see cref="ISession"/> instance to use.</param>
        /// <param name="sessionFactory">The <see cref="ISessionFactory"/> instance to use.</param>
        internal FileSession(SQLiteVacuumCleaner vacuumCleaner, ISession session = null, ISessionFactory sessionFactory = null)
        {
            _vacuumCleaner = vacuumCleaner;
            _session = session;
            _sessionFactory = sessionFactory;
        }

        /// <summary>
        /// Gets or sets the project file path.
        /// </summary>
        internal string ProjectFilePath
        {
            get
            {
                return _projectFileZipper.FilePath;
            }

            set
            {
                _projectFileZipper.FilePath = value;
            }
        }

        /// <summary>
        /// Gets or sets the database file path.
        /// </summary>
        internal string DatabaseFilePath
        {
            get
            {
                return _projectFileZipper.SQLiteDbFilePath;
            }

            set
            {
                // The path can only change while no session is open, because the open session is
                // bound to the old database file.
                if (_projectFileZipper.SQLiteDbFilePath != value)
                {
                    if (IsSessionOpen)
                    {
                        throw new InvalidOperationException(Resources.PropertyChangedException_SessionIsOpen);
                    }

                    _projectFileZipper.SQLiteDbFilePath = value;
                }
            }
        }

        /// <summary>
        /// Gets the configuration file path.
        /// </summary>
        internal string ConfigurationFilePath
        {
            get
            {
                return _projectFileZipper.ConfigurationFilePath;
            }
        }

        /// <summary>
        /// Gets the <see cref="ISession"/> instance.
        /// </summary>
        internal ISession Session
        {
            get
            {
                // The session opens lazily on first access, so reading Session can create a
                // session factory.
                if (_session == null)
                {
                    OpenSession();
                }

                return _session;
            }

            private set
            {
                if (_session != value)
                {
                    _session = value;
                    // SessionChanged is raised only when the reference actually changes, including
                    // when it becomes null on close.
                    OnSessionChanged(new SessionEventArgs(_session));
                }
            }
        }

        private void OnSessionChanged(SessionEventArgs sessionEventArgs)
        {
            var handler = SessionChanged;
            if (handler != null)
            {
                handler(this, sessionEventArgs);
            }
        }

        /// <summary>
        /// Occurs when <see cref="Session"/> changed.
        /// </summary>
        public event EventHandler<SessionEventArgs> SessionChanged;

        /// <summary>
        /// Creates a SQLite based <see cref="ISession"/>, accessing a SQLite save file.
        /// </summary>
        internal void OpenSession()
        {
            // A leftover factory also blocks opening, so CloseSession must run before a session is
            // opened again.
            if (_session != null || _sessionFactory != null)
            {
                throw new InvalidOperationException(Resources.FileSession_OpenSession_Exception);
            }

            _sessionFactory = SessionFactoryFactory.CreateForSQLite(_projectFileZipper.SQLiteDbFilePath);

            var session = _sessionFactory.OpenSession();
            // Changes are written only when a transaction commits, not before each query.
            session.FlushMode = FlushMode.Commit;

            Session = session;
        }

        /// <summary>
        /// Closes the <see cref="ISession"/> if it was not null or dispose.
        /// </summary>
        internal void CloseSession()
        {
            if (_session != null)
            {
                // The session is disposed before the factory that created it.
                _session.Dispose();
                Session = null;
            }

            // During application close or ProjectUnloading this can be called when _sessionFactory already disposed.
            if (_sessionFactory != null)
            {
                _sessionFactory.Dispose();
                _sessionFactory = null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this session is dirty.
        /// </summary>
        internal bool IsDirty
        {
            get
            {
                // Checking dirtiness may load entities, so the load listeners' non-responsive mode
                // is held for the duration.
                using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
                {
                    return _session != null && _session.IsDirty();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [session is open].
        /// </summary>
        internal bool IsSessionOpen
        {
            get
            {
                return _session != null && _session.IsOpen;
            }
        }

        /// <summary>
        /// Creates a new session file.
        /// </summary>
        /// <param name="zipper">ZIP file to be used in the session</param>
        /// <returns>New instance of <see cref="FileSession"/></returns>
        internal static FileSession CreateWithDatabase(ProjectFileZipper zipper)
        {
            var session = new FileSession
            {
                _projectFileZipper = zipper
            };

            // A random file name in the temp folder keeps concurrent new projects from sharing one
            // database file.
            string databaseFileName = GetSQLiteDatabaseFilePath();
            session.DatabaseFilePath = databaseFileName;

            SQLiteFactory.CreateElementsDatabase(databaseFileName);

            return session;
        }

        /// <summary>
        /// Opens the file.
        /// </summary>
        /// <param name="zipper">ZIP file to be used in the session</param>
        internal void OpenFile(ProjectFileZipper zipper)
        {
            if (zipper == null)
            {
                throw new ArgumentNullException("zipper");
            }

            _projectFileZipper = zipper;

            var alreadyExtracted = _projectFileZipper.HasExtracted;

            // Only files this session extracted itself are removed again in Close.
            if (!alreadyExtracted)
            {
                _projectFileZipper.Extract(RetrieveTempLocation());
                _internallyExtracted = true;
            }
        }

        private static string GetSQLiteDatabaseFilePath()
        {
            var dbFileName = Path.GetRandomFileName();
            return GetSQLiteDatabaseFilePath(dbFileName);
        }

        /// <summary>
        /// Builds a database file path from given file name.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns>Full path to SQLite database file.</returns>
        internal static string GetSQLiteDatabaseFilePath(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException("filename");
            }

            // Any directory part is dropped and the extension replaced, so "a/b.db" becomes temp
            // path + "b.sqlite3".
            filename = Path.GetFileName(filename);
            filename = Path.ChangeExtension(filename, ".sqlite3");

            return Path.Combine(RetrieveTempLocation(), filename);
        }

        /// <summary>
        /// Saves the database and the configuration file. The <see cref="ActiveComponentSetting"/> will be stored as well.
        /// </summary>
        internal void Save(bool useCompression)
        {
            if (string.IsNullOrEmpty(ProjectFilePath))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_PropertyNotSetFormat, "ProjectFilePath"));
            }

            if (useCompression)
            {
                // VACUUM goes through the open connection when there is one, otherwise through the
                // file path.
                if (IsSessionOpen)
                {
                    _vacuumCleaner.Clean(_session.Connection);
                }
                else
                {
                    _vacuumCleaner.Clean(_projectFileZipper.SQLiteDbFilePath);
                }
            }

            Logger.Debug("FileSession.Save.Zip begin");
            // The database must be written before zipping; Zip packs the current files on disk.
            _projectFileZipper.Zip();
            Logger.Debug("FileSession.Save.Zip end");
        }

        /// <summary>
        /// Closes this instance.
        /// </summary>
        internal void Close()
        {
            Logger.DebugFormat("Close DatabaseFilePath {0} ProjectFilePath {1}", DatabaseFilePath, ProjectFilePath);

            CloseSession();

            if (_internallyExtracted)
            {
                // The project path is cleared before the extracted files are removed.
                _projectFileZipper.FilePath = null;
                _projectFileZipper.RemoveExtractedFiles();
                _internallyExtracted = false;
            }
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the specified disposing.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Subscribers are dropped first, so closing during dispose raises no
                    // SessionChanged to them.
                    SessionChanged = null;

                    CloseSession();
                }

                _disposed = true;
            }
        }

        private static ApplicationSettings ApplicationSettings
        {
            get
            {
                return ServiceLocator.Container.Resolve<ApplicationSettings>();
            }
        }

        /// <summary>
        /// Gets the session factory factory.
        /// </summary>
        protected internal SessionFactoryFactory SessionFactoryFactory
        {
            get
            {
                SessionFactoryFactory sessionFactoryFactory;
                // Waits up to ServiceContainerResolveMilliSecondsTimeout (15000 ms, 15 s) for the
                // factory to be registered, then throws.
                if (!ServiceLocator.Container.TryResolve(ServiceContainerResolveMilliSecondsTimeout, out sessionFactoryFactory))
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.FileSession_Factory_TimeOutExceptionFormat, typeof(SessionFactoryFactory)));
                }

                return sessionFactoryFactory;
            }
        }
    }
}
