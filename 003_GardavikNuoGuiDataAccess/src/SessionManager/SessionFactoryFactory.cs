namespace Gardavik.NuoGui.DataAccess.SessionManager
{
    using System;
    using NHibernate;
    using NHibernate.Cfg;
    using NHibernate.Connection;
    using NHibernate.Dialect;
    using NHibernate.Driver;

    /// <summary>
    /// Factory class to get a unique <see cref="ISessionFactory"/>.
    /// </summary>
    public class SessionFactoryFactory
    {
        private readonly Configuration _configuration;

        /// <summary>
        /// Initializes a new instance of the <see cref="SessionFactoryFactory" /> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public SessionFactoryFactory(Configuration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SessionFactoryFactory" /> class, e.g. for creating a mock instance.
        /// </summary>
        protected SessionFactoryFactory()
        {
        }

        /// <summary>
        /// Creates a SQLite <see cref="ISessionFactory"/> with the specified SQLite database file.
        /// </summary>
        /// <param name="sqliteDbFileName">Name of the SQLite database file.</param>
        /// <returns>A SQLite session.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown when <paramref name="sqliteDbFileName"/> is null or empty.</exception>
        public virtual ISessionFactory CreateForSQLite(string sqliteDbFileName)
        {
            if (string.IsNullOrWhiteSpace(sqliteDbFileName))
            {
                throw new ArgumentNullException("sqliteDbFileName");
            }

            // This changes the shared Configuration, so every call points it at the latest
            // database file.
            _configuration.DataBaseIntegration(db =>
            {
                db.Dialect<SQLiteDialect>();
                db.Driver<SQLite20Driver>();
                db.ConnectionProvider<DriverConnectionProvider>();
                db.ConnectionString = DataAccess.Helpers.SQLiteFactory.CreateConnectionString(sqliteDbFileName);
                // One connection is held until the session closes, which SQLite file access and
                // VACUUM on the session connection rely on.
                db.ConnectionReleaseMode = ConnectionReleaseMode.OnClose;
                // HQL true and false are written as 1 and 0 in SQL.
                db.HqlToSqlSubstitutions = "true=1;false=0";
            });

            return _configuration.BuildSessionFactory();
        }
    }
}
